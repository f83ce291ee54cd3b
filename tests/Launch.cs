using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a newly installed game: its own data folder, stand-ins as a fresh process
/// has them, the log captured; Launch then plays the splash into GamePlay through the host.
/// </summary>
public abstract class Launch
{
	protected StringWriter log = new StringWriter ();

	protected Launch ()
	{
		Console.SetOut (log);
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "game-tests", Guid.NewGuid ().ToString ());
		AdMobAndroid.bannerShown = AdMobAndroid.interstitialReady = false;
		AdMobAndroid.interstitialsDisplayed = 0;
		IAP.paid = false;
		IAP.owned.Clear ();
		Social.scores.Clear ();
		Engine.quit = false;
		Host.Register ();
	}

	protected void Start ()
	{
		Application.LoadLevel ("Splash");
		Do ("wait 62");
	}

	protected static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Host.Command (command);
	}

	// Steps frames until the pointer is close to the dot, then taps: a hit.
	protected static void TapOnDot ()
	{
		for (int i = 0; i < 200 && Mathf.Abs (PointerToDot) > 9; i++)
			Do ("wait 1");
		Do ("tap");
	}

	protected static float PointerToDot => Mathf.DeltaAngle (Host.dot.localEulerAngles.z, Host.player.transform.localEulerAngles.z);
}
