using System;
using UnityEngine;
using Xunit;

public class RoundTests : Launch
{
	static Color32 red = new Color32 (255, 0, 0, 255);

	[Fact]
	public void ATapStartsTheSpinAndATapOnTheDotScores ()
	{
		PlayerPrefs.SetInt ("MaxLevel", 3);
		Start ();
		Do ("tap", "wait 1");
		Assert.True (Host.music.isPlaying);
		float step = Host.player.transform.localEulerAngles.z;
		float target = Host.dot.localEulerAngles.z;
		TapOnDot ();
		Assert.Equal ("pointCollectSound", Host.music.lastOneShot);
		Assert.Equal ("02", Host.hud.countLabel.text);
		Assert.True (Host.hud.countLabel.GetComponent<TweenScale> ().enabled);
		float ahead = Mathf.DeltaAngle (target, Host.dot.localEulerAngles.z);
		Assert.Equal (-Math.Sign (step), Math.Sign (ahead));
		Assert.InRange (Math.Abs (ahead), 50, 160);
		float before = Host.player.transform.localEulerAngles.z;
		Do ("wait 1");
		Assert.Equal (-step, Host.player.transform.localEulerAngles.z - before, 3);
	}

	[Fact]
	public void AMissOrARunPastLosesAndEveryTenthLossAsksForARating ()
	{
		Start ();
		Color32 levelColour = Host.bg.color;
		Do ("tap", "tap");
		Assert.False (Host.music.isPlaying);
		Assert.Equal ("loseSound", Host.music.lastOneShot);
		Assert.Equal (red, Host.bg.color);
		Assert.True (Host.player.transform.parent.GetComponent<ShakeEffect> ().enabled);
		Do ("tap");
		Assert.Equal (red, Host.bg.color);
		Do ("wait 13", "tap");
		Assert.Equal (levelColour, Host.bg.color);

		Do ("tap", "wait 100");
		Assert.Equal (red, Host.bg.color);
		Assert.False (Host.music.isPlaying);

		for (int loss = 3; loss <= 10; loss++)
			Do ("wait 13", "tap", "tap", "tap");
		Assert.True (Host.hud.rateObj.activeSelf);
		Do ("wait 13", "tap");
		Assert.Equal (red, Host.bg.color);
		Do ("press DisableRate");
		Assert.False (Host.hud.rateObj.activeSelf);
		Assert.Equal (levelColour, Host.bg.color);
	}

	[Fact]
	public void ClearingTheLevelRaisesItAndTheNextRoundFollows ()
	{
		Start ();
		Do ("tap");
		TapOnDot ();
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentLevel", 1));
		Assert.Equal (2, PlayerPrefs.GetInt ("MaxLevel", 1));
		Assert.True (Host.hud.CompleteText.activeSelf);
		Assert.True (Host.hud.ShareObj.activeSelf);
		Assert.Equal ("winSound", Host.music.lastOneShot);
		Assert.Equal (2, Social.scores["YOUR_LEADERBOARD_ID"]);
		Transform lockTransform = Host.player.transform.parent;
		Do ("wait 55");
		Assert.Equal (-500, lockTransform.localPosition.x);
		Do ("wait 25");
		Assert.Equal (0, lockTransform.localPosition.x);
		Assert.Equal ("02", Host.hud.countLabel.text);
		Assert.False (Host.hud.CompleteText.activeSelf);
	}

	[Fact]
	public void TheBackgroundTakesANewColourEveryFiveLevelsAndWrapsAfterTwenty ()
	{
		Start ();
		Color32 first = Host.bg.color;
		Color32 Level (int level)
		{
			PlayerPrefs.SetInt ("CurrentLevel", level);
			Color_Handler.setBGColor ();
			return Host.bg.color;
		}
		Assert.Equal (first, Level (5));
		Assert.NotEqual (first, Level (6));
		Assert.Equal (Level (6), Level (10));
		Assert.Equal (first, Level (101));
	}
}
