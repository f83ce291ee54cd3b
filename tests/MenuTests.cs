using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Launch
{
	[Fact]
	public void SettingsPauseAndCycleTheLevelWithinTheBest ()
	{
		PlayerPrefs.SetInt ("MaxLevel", 3);
		Start ();
		Do ("press EnableSettings", "tap");
		Assert.Equal ("LEVEL : 03", Host.hud.levelText.text);
		Assert.False (Host.music.isPlaying);
		string levels = "";
		foreach (string button in new[] { "IncreaseLevel", "IncreaseLevel", "IncreaseLevel", "IncreaseLevel", "DecreaseLevel", "DecreaseLevel" })
		{
			Do ("press " + button);
			levels += Host.hud.levelText.text.Substring (8) + " ";
		}
		Assert.Equal ("01 02 03 01 03 02 ", levels);
		Do ("press DisableSettings", "tap");
		Assert.False (Host.hud.SettingObj.activeSelf);
		Assert.Equal ("02", Host.hud.countLabel.text);
		Assert.True (Host.music.isPlaying);
	}

	[Fact]
	public void TheSoundToggleMutesAndIsKeptAcrossLaunches ()
	{
		Start ();
		Do ("press ChangeVolume");
		Assert.Equal ("Mute", Host.hud.VolumeBtn.spriteName);
		Assert.Equal ("Mute", Host.hud.VolumeBtn.GetComponent<UIButton> ().normalSprite);
		Assert.Equal (0, AudioListener.volume);
		Start ();
		Assert.Equal ("Mute", Host.hud.VolumeBtn.spriteName);
		Do ("press ChangeVolume");
		Assert.Equal ("Volume", Host.hud.VolumeBtn.GetComponent<UIButton> ().normalSprite);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void TheLeaderboardButtonShowsTheReportedBest ()
	{
		PlayerPrefs.SetInt ("MaxLevel", 6);
		Start ();
		Do ("press LevelUp", "press ShowLeaderBoard");
		Assert.Contains ("Leaderboard: YOUR_LEADERBOARD_ID 6", log.ToString ());
	}

	[Fact]
	public void ShareWritesTheImageOnceAndStartsTheShareIntent ()
	{
		PlayerPrefs.SetInt ("MaxLevel", 4);
		Start ();
		Do ("press Share");
		string image = Application.persistentDataPath + "/screenshot.png";
		Assert.Contains ("EXTRA_TEXT, I have cleared : 4 Levels", log.ToString ());
		Assert.Contains ("EXTRA_STREAM, android.net.Uri.fromFile(java.io.File(" + image + "))", log.ToString ());
		File.WriteAllText (image, "kept");
		Do ("press Share");
		Assert.Equal ("kept", File.ReadAllText (image));
	}

	[Fact]
	public void LinksOpenTheStorePageFacebookAndTwitter ()
	{
		Start ();
		Do ("press RateUs", "press Facebook", "press Twitter");
		Assert.Contains ("OpenURL market://details?id=", log.ToString ());
		Assert.Contains ("OpenURL https://www.facebook.com/", log.ToString ());
		Assert.Contains ("OpenURL https://twitter.com/", log.ToString ());
	}

	[Fact]
	public void TheBackKeyQuits ()
	{
		Start ();
		Assert.False (Engine.quit);
		Do ("back");
		Assert.True (Engine.quit);
	}
}
