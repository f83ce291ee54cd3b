// Stand-in for the ad plugin: there is no ad network here. It keeps whether a banner shows,
// whether an interstitial is loaded and how many were displayed, and raises the plugin's events:
// received when a banner is created or an interstitial requested, presenting then dismissing when
// one is displayed.
using System;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static bool bannerShown, interstitialReady;
	public static int interstitialsDisplayed;

	public static void setTestDevices (string[] testDevices) { }

	public static void createBanner (string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		bannerShown = true;
		AdMobAndroidManager.receivedAdEvent?.Invoke ();
	}

	public static void destroyBanner () => bannerShown = false;

	public static void requestInterstital (string adUnitId)
	{
		interstitialReady = true;
		AdMobAndroidManager.interstitialReceivedAdEvent?.Invoke ();
	}

	public static bool isInterstitalReady () => interstitialReady;

	public static void displayInterstital ()
	{
		interstitialReady = false;
		interstitialsDisplayed++;
		AdMobAndroidManager.interstitialPresentingScreenEvent?.Invoke ();
		AdMobAndroidManager.interstitialDismissingScreenEvent?.Invoke ();
	}
}

public static class AdMobAndroidManager
{
	public static Action dismissingScreenEvent, leavingApplicationEvent, presentingScreenEvent, receivedAdEvent;
	public static Action interstitialDismissingScreenEvent, interstitialLeavingApplicationEvent, interstitialPresentingScreenEvent, interstitialReceivedAdEvent;
	public static Action<string> failedToReceiveAdEvent, interstitialFailedToReceiveAdEvent;
}
