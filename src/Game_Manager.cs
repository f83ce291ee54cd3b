/*
 * Sets a 60 fps target and rescales the play area to the screen aspect ratio; StartGame resets the
 * HUD before the player.
 */
using UnityEngine;

public class Game_Manager : MonoBehaviour 
{
	private static Game_Manager _instance;

	public Player _player;

	public HUD_Manager _hudManager;

	public static bool isPaused;

	public GameObject _gameArea;
		
	void Start () 
	{
		Application.targetFrameRate = 60;
		isPaused = false;

		if (_instance == null)
			_instance = this;

		StartGame();

		// Adds 0.5 to the width/height ratio: 1920x1080 gives 1.78 + 0.5 = 2.28 on each axis.
		float ratio = (float)Screen.width / Screen.height + 0.5f;

		_gameArea.transform.localScale = new Vector3(ratio, ratio, ratio);
	}

	public static void StartGame()
	{
		_instance._hudManager.Initialize();
		_instance._player.Initialize();
	}
}
