using System;
using UnityEngine;
using Xunit;

public class ServiceTests : Launch
{
	[Fact]
	public void AudioCallsClampTheVolumeAndPlayTheirOwnClips ()
	{
		Start ();
		AudioManager.SetVolume (1.5f);
		Assert.Equal (1, Host.music.volume);
		AudioManager.SetVolume (-0.2f);
		Assert.Equal (0, Host.music.volume);
		AudioManager.PlayMusic ();
		AudioManager.PauseMusic ();
		Assert.False (Host.music.isPlaying);
		GameSoundHandler.coin_Sound ();
		Assert.Equal ("coinSound", Host.music.lastOneShot);
	}

	[Fact]
	public void AnInterstitialShowsOnALossAtMostOnceAMinute ()
	{
		Start ();
		Assert.True (AdMobAndroid.interstitialReady);
		AdNetwork._dateTime = DateTime.Now.AddSeconds (-61);
		Do ("tap", "tap");
		Assert.Equal (1, AdMobAndroid.interstitialsDisplayed);
		Assert.Contains ("interstitialPresentingScreenEvent", log.ToString ());
		Do ("wait 13", "tap", "tap", "tap");
		Assert.True (AdMobAndroid.interstitialReady);
		Assert.Equal (1, AdMobAndroid.interstitialsDisplayed);
	}

	[Fact]
	public void NoAdIsShownOnceAdsAreRemoved ()
	{
		PlayerPrefs.SetInt ("Remove_Ads_Purchased", 1);
		Start ();
		AdNetwork._dateTime = DateTime.Now.AddSeconds (-61);
		Do ("tap", "tap");
		Assert.False (AdMobAndroid.bannerShown);
		Assert.False (AdMobAndroid.interstitialReady);
		Assert.Equal (0, AdMobAndroid.interstitialsDisplayed);
	}
}
