/*
 * Drives the level countdown HUD and the settings, store, rate and share panels, keeping progress
 * in the PlayerPrefs keys CurrentLevel, MaxLevel and Level_Up_Count. Initialize loads count from
 * CurrentLevel, and each UpdateLabel call lowers it; at zero it advances CurrentLevel and raises
 * MaxLevel if that was passed. Opening a panel sets Game_Manager.isPaused, which makes Initialize
 * return early, and closing it clears the flag and calls Game_Manager.StartGame to reload the HUD.
 * Static members reach the panels through _instance, so Awake must have run first.
 */
using UnityEngine;

public class HUD_Manager : MonoBehaviour 
{
	private static HUD_Manager _instance;

	public UILabel countLabel;

	public GameObject CompleteText;

	/// <summary>
	/// Steps left in the current level; it is static, so every caller of UpdateLabel shares one
	/// value.
	/// </summary>
	public static int count = 0;

	public GameObject SettingObj;

	public UILabel levelText;

	public UILabel maxLevelText;

	public UILabel LevelupCountText;

	public GameObject storeObj;

	public GameObject buyBtn;

	public GameObject levelUpBtn;

	public UISprite VolumeBtn;

	public GameObject rateObj;

	/// <summary>
	/// Counts down EnableRate calls; the rate panel opens when it reaches zero, and DisableRate
	/// resets it to 10.
	/// </summary>
	private static int rateCounter;

	void Awake()
	{
		if (_instance == null)
						_instance = this;

		rateCounter = 10;

		SetVolume(PlayerPrefs.GetInt("Sound", 1));

		// Each launch starts at the highest level reached, or at 1 on a fresh install.
		PlayerPrefs.SetInt ("CurrentLevel", PlayerPrefs.GetInt ("MaxLevel", 1));
	}

	void  Update ()
	{
		// Escape quits the app at once, from any screen.
		if (Input.GetKeyUp (KeyCode.Escape))
			Application.Quit ();
	}

	public void Initialize()
	{
		// While a panel is open the HUD is not reset; the closing handler clears the flag and
		// calls StartGame again.
		if (Game_Manager.isPaused)
						return;
		
		SetVolume(PlayerPrefs.GetInt("Sound", 1));

		maxLevelText.text = "LEVEL : " + PlayerPrefs.GetInt ("MaxLevel", 1).ToString ("D2");

		LevelupCountText.text = PlayerPrefs.GetInt ("Level_Up_Count", 0).ToString ("D2");

		// One more than the level because UpdateLabel decrements first: CurrentLevel 3 gives count
		// 4, which is shown as 03.
		count = PlayerPrefs.GetInt ("CurrentLevel", 1) + 1;

		countLabel.gameObject.SetActive (true);
		
		CompleteText.SetActive (false);
		
		UpdateLabel ();
	}

	public static bool UpdateLabel()
	{
		count--;

		_instance.countLabel.text = count.ToString("D2");
		
		TweenScale myTween = _instance.countLabel.GetComponent<TweenScale> ();

		// Rewinding the tween to factor 0 replays the scale pulse on each change.
		myTween.tweenFactor = 0.0f;
		
		myTween.enabled = true;

		// Returns true only on the call that reaches zero; count is not reset here, so Initialize
		// must run before the next level.
		if(count == 0)
		{
			PlayerPrefs.SetInt ("CurrentLevel", PlayerPrefs.GetInt ("CurrentLevel", 1) + 1);

			// MaxLevel only grows, so replaying a lower level chosen in settings never lowers it.
			if(PlayerPrefs.GetInt ("MaxLevel", 1) < PlayerPrefs.GetInt ("CurrentLevel", 1))
			{
				PlayerPrefs.SetInt ("MaxLevel", PlayerPrefs.GetInt ("CurrentLevel", 1));
			}

			_instance.CompleteText.SetActive (true);

			return true;
		}

		return false;

	}

	public void LevelUp()
	{
		// The score sent is MaxLevel before this level-up is applied.
		Leaderboard.SendScoreLeaderboard (PlayerPrefs.GetInt ("MaxLevel", 1));

		// Uses one bought level-up: MaxLevel rises by 1, CurrentLevel jumps to it and the game
		// restarts; a zero or negative count is stored as 0.
		if (PlayerPrefs.GetInt ("Level_Up_Count", 0) > 0)
		{
			PlayerPrefs.SetInt ("Level_Up_Count",PlayerPrefs.GetInt ("Level_Up_Count", 0) - 1);

			PlayerPrefs.SetInt ("MaxLevel", PlayerPrefs.GetInt ("MaxLevel", 1) + 1);
			
			PlayerPrefs.SetInt ("CurrentLevel", PlayerPrefs.GetInt ("MaxLevel", 1));
	
			Game_Manager.isPaused = false;
			
			Game_Manager.StartGame ();
		
		}else{
			PlayerPrefs.SetInt ("Level_Up_Count", 0);
		}

		LevelupCountText.text = PlayerPrefs.GetInt ("Level_Up_Count", 0).ToString ("D2");
	}

	public void LevelUp_Buy_Btn_Select()
	{
		// Shows the level-up button when at least one level-up is owned, and the buy button
		// otherwise.
		if ( PlayerPrefs.GetInt ("Level_Up_Count", 0) > 0) {
			
			buyBtn.SetActive (false);

			LevelupCountText.text = PlayerPrefs.GetInt("Level_Up_Count", 0).ToString("D2");
			
			levelUpBtn.SetActive (true);
		
		}else{

			buyBtn.SetActive (true);
			
			levelUpBtn.SetActive (false);
		}
	}

	public void EnableSettings()
	{
		// Setting isPaused keeps Initialize from resetting the HUD until DisableSettings runs.
		levelText.text = "LEVEL : " + PlayerPrefs.GetInt ("CurrentLevel", 1).ToString ("D2");

		SettingObj.SetActive (true);
		Game_Manager.isPaused = true;
	}

	public void DisableSettings()
	{

		SettingObj.SetActive (false);
		Game_Manager.isPaused = false;
		Game_Manager.StartGame();
	}

	public void EnableStore ()
	{
		storeObj.SetActive (true);
		LevelUp_Buy_Btn_Select ();
		Game_Manager.isPaused = true;
	}
	
	public void DisableStore ()
	{
		storeObj.SetActive (false);
		Game_Manager.isPaused = false;
		Game_Manager.StartGame();
	}

	public void ShowLeaderBoard ()
	{
		Leaderboard.ShowLeaderboard();
	}

	public void IncreaseLevel()
	{

		// Wraps around: when CurrentLevel equals MaxLevel 5, the next step gives 1.
		if (PlayerPrefs.GetInt ("CurrentLevel", 1) < PlayerPrefs.GetInt ("MaxLevel", 1)) {

			PlayerPrefs.SetInt ("CurrentLevel", PlayerPrefs.GetInt ("CurrentLevel", 1) + 1);

		} else {

			PlayerPrefs.SetInt ("CurrentLevel", 1);

		}

		levelText.text = "LEVEL : " + PlayerPrefs.GetInt ("CurrentLevel", 1).ToString ("D2");
	}

	public void DecreaseLevel()
	{

		// Wraps the other way: from level 1 it goes to MaxLevel.
		if (PlayerPrefs.GetInt ("CurrentLevel", 1) > 1) 
		{
		
			PlayerPrefs.SetInt ("CurrentLevel", PlayerPrefs.GetInt ("CurrentLevel", 1) - 1);
		
		} else {

			PlayerPrefs.SetInt ("CurrentLevel", PlayerPrefs.GetInt ("MaxLevel", 1));
		}

		levelText.text = "LEVEL : " + PlayerPrefs.GetInt ("CurrentLevel", 1).ToString ("D2");
	}

	public void LevelUp1()
	{
		
		// This id must match a case in InAppPurchase.PurchaseProduct_Consumable, which maps the
		// three ids to 1, 5 and 10 level-ups.
		InAppPurchase.PurchaseProduct_Consumable ("com.purchase.1life");
	}

	public void LevelUp5()
	{

		InAppPurchase.PurchaseProduct_Consumable ("com.purchase.5life");
	}
	public void LevelUp10()
	{

		InAppPurchase.PurchaseProduct_Consumable ("com.purchase.10life");
	}

	public void RemoverAds()
	{
		
		InAppPurchase.PurchaseProduct_Non_Consumable ("com.purchase.removeads");
	}
	
	public void Restore()
	{
		InAppPurchase.RestoreProducts ();
	}

	public void ChangeVolume()
	{

		// Only a stored 0 counts as muted and is switched to 1; any other value is switched to 0.
		if (PlayerPrefs.GetInt ("Sound", 1) == 0) 
			PlayerPrefs.SetInt("Sound",1);
		else
			PlayerPrefs.SetInt("Sound",0);

		SetVolume(PlayerPrefs.GetInt("Sound",1));
	}

	/// <summary>
	/// Sets both the sprite and the button's normal sprite so the button returns to the matching
	/// icon; the volume itself is the global AudioListener level.
	/// </summary>
	private void SetVolume(int _value)
	{

		if ( _value == 0) 
		{

			VolumeBtn.spriteName = "Mute";
			VolumeBtn.transform.GetComponent<UIButton>().normalSprite = "Mute";

			AudioListener.volume = 0.0f;
	
		}
		else
		{
			VolumeBtn.spriteName = "Volume";
			VolumeBtn.transform.GetComponent<UIButton>().normalSprite = "Volume";

			AudioListener.volume = 1.0f;
		}
	}
	public static void EnableRate()
	{
		// Pre-decrement: starting from 10, the panel opens on the tenth call.
		if (--rateCounter > 0)
			return;

		Game_Manager.isPaused = true;

		_instance.rateObj.SetActive(true);
	}

	public void DisableRate()
	{

		rateCounter = 10;

		Game_Manager.isPaused = false;
		
		rateObj.SetActive(false);
		
		Game_Manager.StartGame();
	}

	public GameObject ShareObj;

	public static void EnableShare()
	{
		_instance.ShareObj.SetActive(true);
	}

	public static void DisableShare()
	{
		_instance.ShareObj.SetActive(false);
	}

	public void RateUs()
	{
		Application.OpenURL ("market://details?id=com.torberen.crackthelock");
	}
	
	public void Facebook()
	{
		
		// Appends a random number from 0 to 4999 as t, so the URL differs between calls.
		Application.OpenURL ("https://www.facebook.com/torberen?t=" + Random.Range (0, 5000));
	}
	
	public void Twitter()
	{
		
		Application.OpenURL ("https://twitter.com/torberen?t=" + Random.Range (0, 5000));
	}
	
	public void Share()
	{
		Debug.Log("Share called");

		// Needs a Custom_Sharing whose Start has already set instance.
		Custom_Sharing.instance.Share();
	}

}
