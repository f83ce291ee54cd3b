// The engine's frame loop and scene loading, the one piece that is the stand-in's own, and the
// engine's Time, Input, Screen (a 1080x1920 phone), Application, Debug and PlayerPrefs (kept in a
// small file under persistentDataPath, so that they last from one launch to the next).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static bool touch, quit;
		public static KeyCode? key;
		internal static int frames;
		internal static List<Object> objects = new List<Object> ();
		internal static List<(MonoBehaviour behaviour, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)> ();

		public static void Load (string scene)
		{
			foreach (Object o in objects)
			{
				if (o is MonoBehaviour b && b.awake && b.enabled)
					b.Call ("OnDisable");
				o.destroyed = true;
			}
			objects.Clear ();
			invokes.Clear ();
			Application.loadedLevelName = scene;
			scenes[scene] ();
		}

		/// <summary>
		/// One frame: new behaviours get Awake and OnEnable, then Start before their first Update,
		/// then Update on enabled behaviours of active objects, then the due Invokes. A touch or
		/// key lasts this frame only.
		/// </summary>
		public static void Frame ()
		{
			Time.time = ++frames * Time.deltaTime;
			MonoBehaviour[] all = objects.OfType<MonoBehaviour> ().ToArray ();
			foreach (MonoBehaviour b in all.Where (b => !b.awake))
			{
				b.awake = true;
				b.Call ("Awake");
				if (b.enabled)
					b.Call ("OnEnable");
			}
			foreach (MonoBehaviour b in all.Where (b => b.Runs && !b.started))
			{
				b.started = true;
				b.Call ("Start");
			}
			foreach (MonoBehaviour b in all)
				if (b.Runs)
					b.Call ("Update");
			foreach (var due in invokes.ToArray ())
				if (due.frame <= frames && invokes.Remove (due) && !due.behaviour.destroyed)
					due.behaviour.Call (due.method);
			touch = false;
			key = null;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1 / 60f, time;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown (int button) => Engine.touch;
		public static bool GetKeyUp (KeyCode key) => Engine.key == key;
	}

	public static class Screen
	{
		public static int width = 1080, height = 1920;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "lock-game");
		public static string loadedLevelName;
		public static void OpenURL (string url) => Debug.Log ("OpenURL " + url);
		public static void Quit () => Engine.quit = true;
		public static void LoadLevel (string name) => Engine.Load (name);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class PlayerPrefs
	{
		static string FilePath => Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, int> Read () => File.Exists (FilePath)
			? File.ReadAllLines (FilePath).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue) => Read ().TryGetValue (key, out int value) ? value : defaultValue;

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = Read ();
			prefs[key] = value;
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllLines (FilePath, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}
}
