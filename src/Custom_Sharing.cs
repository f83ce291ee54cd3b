using System;
using System.IO;
using UnityEngine;

public class Custom_Sharing : MonoBehaviour
{
	public Texture2D iconShare;

	public static Custom_Sharing instance;

	void Start ()
	{
	if (instance == null)
			instance = this;
	}
	
	public void Share ()
	{
#if UNITY_ANDROID
		Debug.Log("Share called Done");
		// Encode texture into PNG
		byte[] bytes = iconShare.EncodeToPNG();
		string filelocation = Application.persistentDataPath + "/screenshot.png";
		
		if (!File.Exists(filelocation))
		{
			File.WriteAllBytes (filelocation, bytes);
		}
		
		string shareMessage = "I have cleared : " + PlayerPrefs.GetInt ("MaxLevel", 0) + " Levels in Smash The Lock\n\n";

		shareMessage += "Download Smash The Lock now : http://play.google.com/store/apps/details?id=com.torberen.crackthelock";

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "image/*");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Smash The Lock");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), "Smash The Lock");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareMessage);

		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaClass fileClass = new AndroidJavaClass("java.io.File");
		
		AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File",filelocation);
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject> ("fromFile", fileObject);
		bool result = fileObject.Call<bool>("exists");
		if (result) {

			Debug.Log("File Existing.");
		}
		
		
		if (File.Exists(filelocation)) {

			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string> ("EXTRA_STREAM"), uriObject);
			Debug.Log("Sharing with iamges");

		}
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		
		
		currentActivity.Call ("startActivity", intentObject);
#endif
	}
}
