/*
 * Runs one round of a timing game: this object rotates, and each click reverses it and must land
 * within 12 degrees of the collectible's angle. The thisUpdate delegate holds the state.
 * Initialize sets takeFirstInput, and a valid first click switches to getInput. A win or loss
 * clears the delegate, and after a loss GameOver later sets ReInitialize so the next click
 * restarts the game. When HUD_Manager.UpdateLabel returns true the round is won, and the parent's
 * ShakeEffect slides the scene away.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{
	public delegate void ThisUpdate();
	/// <summary>
	/// Called by Update each frame; when null, no input is handled.
	/// </summary>
	public ThisUpdate thisUpdate;
	int _direction;
	public GameObject Collectible;

	Transform CollectibleChild;
	float yPos;
	void Awake()
	{
		// Clicks in the top eighth of the screen are ignored, so an 800-pixel-high screen gives
		// 700.
		yPos = Screen.height - Screen.height/8f;
		CollectibleChild = Collectible.transform.GetChild (0);
	}

	void Update () 
	{
		if(thisUpdate != null)
		{
			thisUpdate();
		}
	}
	
	void takeFirstInput()
	{
       if(Input.GetMouseButtonDown(0))
		{
			if(UICamera.lastHit.collider.name != "MainBG")
				return;
				
			if (!Game_Manager.isPaused)
			{
				if (Input.mousePosition.y < yPos)
				{
					if (Mathf.Abs(transform.parent.localPosition.x) < 5 )
					{
					
						HUD_Manager.DisableShare();
						thisUpdate = getInput;
                        AudioManager.PlayBGSound();
					}
				}
			}
		}
	}

    void ReInitialize()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (!Game_Manager.isPaused)
            {
                if (Input.mousePosition.y < yPos)
                {                   
                    Game_Manager.StartGame();
                }
            }
        }
    }
	
	public void Initialize()
	{
		if (Game_Manager.isPaused)
			return;

		if(Random.Range(0,2) == 0)
		{
			_direction = 1;
		}
		else
		{
			_direction = -1;
		}
		
		AdNetwork.Request_Admob_Ad(); //Request Admob AD
		
		CollectibleChild.localScale = Vector3.zero;
		CollectibleChild.GetComponent<TweenScale>().tweenFactor = 0; 
		CollectibleChild.GetComponent<TweenScale>().enabled =true;
		transform.localEulerAngles = Vector3.zero;
		// Range(7,30) on ints yields 7 to 29, so the collectible sits 35 to 145 degrees away, on
		// the side this object is about to turn toward.
		Collectible.transform.localEulerAngles = new Vector3(0,0,Random.Range(7,30) * 5 *_direction);
		thisUpdate = takeFirstInput;
        Color_Handler.setBGColor();

	}
	void getInput()
	{
		transform.localEulerAngles += new Vector3(0,0,_direction * 2.2f);
		
		if(Input.GetMouseButtonDown(0))
		{
			_direction = - _direction;
			// DeltaAngle returns the signed shortest difference, so 350 and 5 degrees count as 15
			// apart.
			float angle = Mathf.DeltaAngle(Collectible.transform.localEulerAngles.z,transform.localEulerAngles.z);
			
			if(Mathf.Abs(angle) < 12) 
			{
                AudioManager.PlayPointCollectSound();

				CollectibleChild.localScale = Vector3.zero;
				// The new target is placed 50 to 160 degrees ahead in the reversed direction.
				Collectible.transform.localEulerAngles += new Vector3(0,0,Random.Range(5,17) * 10 * _direction);	
				
				if(HUD_Manager.UpdateLabel())
				{
					//Show Admob AD
					AdNetwork.Show_Admob_Ad();
					AudioManager.StopMusic();

					thisUpdate = null;
					
					AudioManager.PlayGameWinSound();
                    transform.parent.GetComponent<ShakeEffect>().GameWinTween();
					HUD_Manager.EnableShare();
                    Leaderboard.SendScoreLeaderboard(PlayerPrefs.GetInt("MaxLevel",1));
				}
				else
				{					
					CollectibleChild.GetComponent<TweenScale>().tweenFactor = 0; 
					CollectibleChild.GetComponent<TweenScale>().enabled =true;
				}
			}
			else
			{
				GameOver();
			}
			
		}
		else
		{
			CheckForGameOver();
		}
		
	}
	void CheckForGameOver()
	{
		float angle = Mathf.DeltaAngle(Collectible.transform.localEulerAngles.z,transform.localEulerAngles.z);
			if(_direction == 1)
				{
					if(angle > 12 * _direction)
					{
						GameOver();
					}
				}
				else
				{
					if(angle < 12 *_direction)
					{
						GameOver();
					}
				}
	}
	void GameOver()
	{
		AudioManager.StopMusic ();  // Stops the deafult BG Music        	
	
		//Show Admob AD.
		AdNetwork.Show_Admob_Ad();
		
		transform.parent.GetComponent<ShakeEffect>().EnableShake();
		Color_Handler.SetGameOverColor();

		thisUpdate = null;
		
		AudioManager.PlayGameLoseSound();

		HUD_Manager.EnableRate();
    	
    	Invoke("GameReset",0.2f);
    	
	}
    void GameReset()
    {
        thisUpdate = ReInitialize;
    }
}
