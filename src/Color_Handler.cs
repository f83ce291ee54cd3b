/*
 * Tints the background sprite red on game over. Otherwise it uses a palette color chosen from the
 * saved level: one color per five levels, wrapping after twenty colors.
 */
using UnityEngine;

public class Color_Handler : MonoBehaviour
{
	public UISprite 	_bgObject;
	private static Color_Handler _instance;
	public Color32[] 	_colorsArray;
	public Color32 		_redColor;



	// Use this for initialization
	void Start () 
	{
		if( _instance == null)
			_instance 	= this;
	}

	public static void SetGameOverColor ()
	{
		_instance._bgObject.color 	= _instance._redColor;
	}

	public static void setBGColor ()
	{
			// For level 7: 7/5 = 1.4, ceil gives 2, so the index is 1. Levels 1 to 5 give index 0.
			float levelFloat 	= PlayerPrefs.GetInt("CurrentLevel", 1) / 5f;
		int roundedLevel 		= (int)Mathf.Ceil(levelFloat) - 1;


		roundedLevel %= 20;

		_instance._bgObject.color 	= _instance._colorsArray[roundedLevel] ;
	}
}
