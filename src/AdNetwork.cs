/*
 * Runs AdMob on Android. On start it registers test devices, records a timestamp and creates a
 * bottom-centered smart banner unless the stored purchase flag says otherwise. Other code calls
 * the static methods to request and show interstitials. Showing is throttled to one passing
 * attempt per 60 seconds, measured from the shared _dateTime. OnEnable and OnDisable attach and
 * detach handlers for the plugin manager's banner and interstitial events, and those handlers only
 * log.
 */
using UnityEngine;

public class AdNetwork : MonoBehaviour
{
	public static int	adTimer;
	/// <summary>
	/// Time of the last show attempt that passed the throttle. Start seeds it, so Show_Admob_Ad
	/// does nothing for the first 60 seconds after start.
	/// </summary>
	public static System.DateTime 	_dateTime;

	// Use this for initialization
	void Start () 
	{
		AdMobAndroid.setTestDevices(new string[] {"YOUR_TEST_DEVICE_ID"});
		adTimer 	= 7;
		_dateTime 	= System.DateTime.Now;
		CreateBannerAd();
	}

	public static void CreateBannerAd ()
	{
		// The banner is created only when the stored value is 0, which is also the default when
		// the key has never been saved.
		if( PlayerPrefs.GetInt("Remove_Ads_Purchased", 0) == 0)		AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
	}

	public static void DestroyBanner ()
	{
		AdMobAndroid.destroyBanner();
	}

	public static void Show_Admob_Ad()
	{
		if( PlayerPrefs.GetInt("Remove_Ads_Purchased", 0) == 1)		return;

		// With 45 seconds elapsed the call returns here. With 75 seconds it goes on.
		if( (System.DateTime.Now - _dateTime).TotalSeconds < 60)
			return;

		// The clock resets before the readiness check, so a call made while no interstitial is
		// loaded still starts a new 60-second wait.
		_dateTime 	= System.DateTime.Now;

		if(AdMobAndroid.isInterstitalReady())
			AdMobAndroid.displayInterstital();
		Debug.Log("Admob Show called");
	}

	public static void Request_Admob_Ad()
	{
		if( PlayerPrefs.GetInt("Remove_Ads_Purchased", 0) == 1)		return;

		// A load is requested only when none is ready, so repeated calls don't replace an
		// interstitial that is already loaded.
		if(!AdMobAndroid.isInterstitalReady())
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		Debug.Log("Admob request called");
	}

	// Client events
	void OnEnable()
	{
		// Listen to all impression-related events
		AdMobAndroidManager.dismissingScreenEvent 					+= dismissingScreenEvent;
		AdMobAndroidManager.failedToReceiveAdEvent					+= failedToReceiveAdEvent;
		AdMobAndroidManager.leavingApplicationEvent					+= leavingApplicationEvent;
		AdMobAndroidManager.presentingScreenEvent					+= presentingScreenEvent;
		AdMobAndroidManager.receivedAdEvent							+= receivedAdEvent;

		AdMobAndroidManager.interstitialDismissingScreenEvent		+= interstitialDismissingScreenEvent;
		AdMobAndroidManager.interstitialFailedToReceiveAdEvent		+= interstitialFailedToReceiveAdEvent;
		AdMobAndroidManager.interstitialLeavingApplicationEvent		+= interstitialLeavingApplicationEvent;
		AdMobAndroidManager.interstitialPresentingScreenEvent		+= interstitialPresentingScreenEvent;
		AdMobAndroidManager.interstitialReceivedAdEvent				+= interstitialReceivedAdEvent;
	}


	/// <summary>
	/// Mirrors OnEnable one for one. Every handler added there must be removed here, or the static
	/// manager events keep referencing this object after it is disabled.
	/// </summary>
	void OnDisable()
	{
		// Remove all event handlers
		AdMobAndroidManager.dismissingScreenEvent 					-= dismissingScreenEvent;
		AdMobAndroidManager.failedToReceiveAdEvent					-= failedToReceiveAdEvent;
		AdMobAndroidManager.leavingApplicationEvent					-= leavingApplicationEvent;
		AdMobAndroidManager.presentingScreenEvent					-= presentingScreenEvent;
		AdMobAndroidManager.receivedAdEvent							-= receivedAdEvent;

		AdMobAndroidManager.interstitialDismissingScreenEvent		-= interstitialDismissingScreenEvent;
		AdMobAndroidManager.interstitialFailedToReceiveAdEvent		-= interstitialFailedToReceiveAdEvent;
		AdMobAndroidManager.interstitialLeavingApplicationEvent		-= interstitialLeavingApplicationEvent;
		AdMobAndroidManager.interstitialPresentingScreenEvent		-= interstitialPresentingScreenEvent;
		AdMobAndroidManager.interstitialReceivedAdEvent				-= interstitialReceivedAdEvent;
	}


	#region banner events

	void dismissingScreenEvent()
	{
		Debug.Log( "dismissingScreenEvent" );
	}


	void failedToReceiveAdEvent( string error )
	{
		Debug.Log( "failedToReceiveAdEvent: " + error );
	}


	void leavingApplicationEvent()
	{
		Debug.Log( "leavingApplicationEvent" );
	}


	void presentingScreenEvent()
	{
		Debug.Log( "presentingScreenEvent" );
	}


	void receivedAdEvent()
	{
		Debug.Log( "receivedAdEvent" );
	}

	#endregion


	#region interstitial events

	/// <summary>
	/// These handlers only log. Nothing here requests the next interstitial, so reloading depends
	/// on callers of Request_Admob_Ad.
	/// </summary>
	void interstitialDismissingScreenEvent()
	{
		Debug.Log( "interstitialDismissingScreenEvent" );
	}


	void interstitialFailedToReceiveAdEvent( string error )
	{
		Debug.Log( "interstitialFailedToReceiveAdEvent: " + error );
	}


	void interstitialLeavingApplicationEvent()
	{
		Debug.Log( "interstitialLeavingApplicationEvent" );
	}


	void interstitialPresentingScreenEvent()
	{
		Debug.Log( "interstitialPresentingScreenEvent" );
	}


	void interstitialReceivedAdEvent()
	{
		Debug.Log( "interstitialReceivedAdEvent" );
	}
	#endregion
}
