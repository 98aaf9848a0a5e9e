// The start: does the engine's part for the game's first scenes on the engine stand-in (stubs/).
// It builds the splash (level 0) and the menu (level 1) as their scenes hold them, with blank
// placeholder textures for the skins, runs frames, taps the daily bonus's button, then Play, and
// prints what the player sees and what was sent to the phone and the ad SDK.
using System;
using System.IO;
using UnityEngine;

static class Program
{
	static GameObject splash;
	static GameObject play;

	static void Main()
	{
		// A new save file, so every start is a first run.
		PlayerPrefs.path = Path.GetTempFileName();
		Engine.levels[0] = BuildSplash;
		Engine.levels[1] = BuildMenu;

		Application.LoadLevel(0);
		Step("level 0, the splash, loads");
		Step("splash");
		// The splash animation's last event.
		splash.SendMessage("ActivateButtons");
		Step("the splash's end calls ActivateButtons");
		Step("menu, first run");
		// The bonus dialogue's button: 800 x 480 layout, dialogue 400 x 300 centred 20 up, button at 130, 300 in it.
		Touch(new Vector2(380, Screen.height - 395));
		Step("tap the daily bonus's button");
		Step("menu");
		Touch(Camera.main.WorldToScreenPoint(play.transform.position));
		Step("tap Play");
	}

	static void Touch(Vector2 position)
	{
		Touch touch = new Touch();
		touch.position = position;
		touch.phase = TouchPhase.Began;
		Engine.touches.Add(touch);
	}

	static void Step(string what)
	{
		int sent = Engine.log.Count;
		Engine.Frame();
		Console.WriteLine("== " + what);
		foreach (string label in Engine.labels)
			Console.WriteLine("   drawn: " + label);
		if (AppController.isDialogue)
			Console.WriteLine("   a dialogue is open");
		for (int i = sent; i < Engine.log.Count; i++)
			Console.WriteLine("   sent: " + Engine.log[i]);
		Console.WriteLine("   level loaded: " + Application.loadedLevel + ", coins: " + AppController.totalGARVAVEXNs);
	}

	static void BuildSplash()
	{
		splash = new GameObject("Splash");
		splash.AddComponent<SoundPoolInit>();
		splash.AddComponent<GoogleAnalytics>();
		splash.AddComponent<ChartBoostInit>();
		splash.AddComponent<InitUnlockedArrays>();
		splash.AddComponent<ButtonActivation>();
	}

	static void BuildMenu()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<bgMultiRes>();

		GameObject menu = new GameObject("Menu");
		(menu.AddComponent<Back>()).currentLvl = 1;
		(menu.AddComponent<GAScreenLog>()).screenName = "MainMenu";
		GameObject adMob = new GameObject("AdMobInt");
		adMob.AddComponent<AdMobInterstitial>();
		(menu.AddComponent<CharBoostCall>()).AdMobInt = adMob;

		GARVAVEXNsLoad coins = new GameObject("Coins").AddComponent<GARVAVEXNsLoad>();
		coins.newSkin = new GUISkin();
		coins.newSkin.label.normal.background = new Texture2D(400, 300);
		coins.newSkin.customStyles = new GUIStyle[] { Style(100, 50), Style(100, 50), Style(150, 60) };
		coins.fontSkin = Style(100, 40);
		coins.cart = new GameObject("Cart");
		play = coins.btnPlay = Button("Play", 0, -1, 0, 2);
		coins.btnShop = Button("Shop", 2, -1, 0, 8);
		coins.btnPlayMore = Button("MoreGames", -2, -1, 1, 0);
		coins.btnRateUs = Button("RateUs", -2, -2, 1, 1);
		play.AddComponent<AudioSource>();
	}

	static GameObject Button(string name, float x, float y, int btnType, int lvlNumber)
	{
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		button.AddComponent<BoxCollider2D>();
		Touchbtn touchbtn = button.AddComponent<Touchbtn>();
		touchbtn.btnType = btnType;
		touchbtn.lvlNumber = lvlNumber;
		return button;
	}

	// A style with a blank placeholder background of the given size.
	static GUIStyle Style(int width, int height)
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = new Texture2D(width, height);
		return style;
	}
}
