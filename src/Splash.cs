/*
 * Loads the GamePlay scene one second after this object starts.
 */
using UnityEngine;

public class Splash : MonoBehaviour 
{
	void Start()
	{
		Invoke("GoToGamePlay",1);
	}

	void GoToGamePlay()
    {
        Application.LoadLevel("GamePlay");
	}
}
