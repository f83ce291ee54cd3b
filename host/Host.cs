// The host's part: what the engine does on the device. It registers the scenes "Splash" and
// "GamePlay" with the objects and fields that the engine's editor would set (placeholder art:
// named blank clips, computed colours), loads "Splash", runs the frames, turns typed commands into
// touches and button presses, and prints one line of what the screen shows after each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static HUD_Manager hud;
	public static Player player;
	public static Transform dot;
	public static UISprite bg;
	public static AudioSource music;
	static Collider bgCollider;
	static List<GameObject> panels = new List<GameObject> ();

	public static void Main ()
	{
		Register ();
		Application.LoadLevel ("Splash");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
		{
			Command (line);
			Console.WriteLine (Show ());
		}
	}

	public static void Register ()
	{
		Engine.scenes["Splash"] = () => new GameObject ("Splash").AddComponent<Splash> ();
		Engine.scenes["GamePlay"] = GamePlay;
	}

	/// <summary>
	/// tap: a touch on MainBG in the middle of the screen; wait N: N frames; press NAME: the button
	/// that calls HUD_Manager's public method NAME; back: Android's back key.
	/// </summary>
	public static void Command (string line)
	{
		string[] words = line.Split (' ');
		switch (words[0])
		{
			case "tap":
				UICamera.lastHit.collider = bgCollider;
				Input.mousePosition = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
				Engine.touch = true;
				Engine.Frame ();
				break;
			case "wait":
				for (int i = int.Parse (words[1]); i > 0; i--)
					Engine.Frame ();
				break;
			case "press":
				typeof (HUD_Manager).GetMethod (words[1])?.Invoke (hud, null);
				break;
			case "back":
				Engine.key = KeyCode.Escape;
				Engine.Frame ();
				break;
		}
	}

	public static string Show ()
	{
		if (Application.loadedLevelName != "GamePlay")
			return Application.loadedLevelName;
		Color32 c = bg.color;
		return $"GamePlay | best {hud.maxLevelText.text} | count {hud.countLabel.text} | skips {hud.LevelupCountText.text} | settings {hud.levelText.text}"
			+ $" | pointer {Angle (player.transform)} target {Angle (dot)} | bg {c.r},{c.g},{c.b} | music {OnOff (music.isPlaying)} | banner {OnOff (AdMobAndroid.bannerShown)}"
			+ " | open " + string.Join (",", panels.Where (panel => panel.activeSelf).Select (panel => panel.name));
	}

	static string Angle (Transform t) => ((t.localEulerAngles.z % 360 + 360) % 360).ToString ("0");

	static string OnOff (bool on) => on ? "on" : "off";

	static void GamePlay ()
	{
		GameObject area = new GameObject ("GameArea");
		GameObject lockObject = Child ("Lock", area);
		lockObject.AddComponent<ShakeEffect> ().shakeDefaultValue = 0.3f;
		lockObject.AddComponent<TweenPosition> ().enabled = false;
		player = Child ("Pointer", lockObject).AddComponent<Player> ();
		player.Collectible = Child ("Collectible", lockObject);
		dot = player.Collectible.transform;
		TweenScale grow = Child ("Dot", player.Collectible).AddComponent<TweenScale> ();
		grow.to = new Vector3 (1, 1, 1);
		grow.duration = 0.3f;

		GameObject mainBG = new GameObject ("MainBG");
		bg = mainBG.AddComponent<UISprite> ();
		bgCollider = mainBG.AddComponent<Collider> ();

		panels.Clear ();
		hud = new GameObject ("HUD_Manager").AddComponent<HUD_Manager> ();
		hud.countLabel = new GameObject ("countLabel").AddComponent<UILabel> ();
		TweenScale pop = hud.countLabel.gameObject.AddComponent<TweenScale> ();
		pop.from = new Vector3 (1.5f, 1.5f, 1.5f);
		pop.to = new Vector3 (1, 1, 1);
		pop.duration = 0.2f;
		hud.levelText = new GameObject ("levelText").AddComponent<UILabel> ();
		hud.maxLevelText = new GameObject ("maxLevelText").AddComponent<UILabel> ();
		hud.LevelupCountText = new GameObject ("LevelupCountText").AddComponent<UILabel> ();
		hud.CompleteText = Panel ("CompleteText", false);
		hud.SettingObj = Panel ("SettingObj", false);
		hud.storeObj = Panel ("storeObj", false);
		hud.rateObj = Panel ("rateObj", false);
		hud.ShareObj = Panel ("ShareObj", false);
		hud.buyBtn = Panel ("buyBtn", true);
		hud.levelUpBtn = Panel ("levelUpBtn", false);
		hud.VolumeBtn = new GameObject ("VolumeBtn").AddComponent<UISprite> ();
		hud.VolumeBtn.gameObject.AddComponent<UIButton> ();

		AudioManager audioManager = new GameObject ("AudioManager").AddComponent<AudioManager> ();
		Clips (audioManager);
		music = audioManager.GetComponent<AudioSource> ();
		music.clip = new AudioClip { name = "BGMusic" };
		Clips (new GameObject ("GameSoundHandler").AddComponent<GameSoundHandler> ());

		Color_Handler colors = new GameObject ("Color_Handler").AddComponent<Color_Handler> ();
		colors._bgObject = bg;
		colors._redColor = new Color32 (255, 0, 0, 255);
		colors._colorsArray = Enumerable.Range (0, 20).Select (i => new Color32 ((byte)(i * 12), 160, (byte)(240 - i * 12), 255)).ToArray ();

		Game_Manager game = new GameObject ("Game_Manager").AddComponent<Game_Manager> ();
		game._player = player;
		game._hudManager = hud;
		game._gameArea = area;

		new GameObject ("AdNetwork").AddComponent<AdNetwork> ();
		new GameObject ("InAppPurchase").AddComponent<InAppPurchase> ()._hudManager = hud;
		new GameObject ("Custom_Sharing").AddComponent<Custom_Sharing> ().iconShare = new Texture2D ();
	}

	static GameObject Child (string name, GameObject parent)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Panel (string name, bool active)
	{
		GameObject panel = new GameObject (name);
		panel.SetActive (active);
		panels.Add (panel);
		return panel;
	}

	// Each AudioClip field gets a blank clip named after the field.
	static void Clips (Component component)
	{
		foreach (FieldInfo field in component.GetType ().GetFields ().Where (field => field.FieldType == typeof (AudioClip)))
			field.SetValue (component, new AudioClip { name = field.Name });
	}
}
