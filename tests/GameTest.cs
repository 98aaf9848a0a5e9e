using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a new run: the engine, the save file and the game's statics clean, then level 0
/// loaded as the game starts, which takes the phone's activity and sets up the ads and the locks.
/// </summary>
public class GameTest
{
	protected GameObject cam;

	public GameTest()
	{
		Engine.Clear();
		Screen.height = 480;
		PlayerPrefs.path = Path.GetTempFileName();
		foreach (FieldInfo field in typeof(AppController).GetFields())
			field.SetValue(null, field.FieldType == typeof(string) ? null : Activator.CreateInstance(field.FieldType));
		GARVAVEXNsLoad.isLoaded = false;
		RewardBox.showReward = false;
		Load(0, () =>
		{
			GameObject start = new GameObject("Start");
			start.AddComponent<SoundPoolInit>();
			start.AddComponent<GoogleAnalytics>();
			start.AddComponent<ChartBoostInit>();
			start.AddComponent<InitUnlockedArrays>();
			start.AddComponent<ButtonActivation>();
		});
	}

	/// <summary>
	/// Registers a level as build makes it, beside a camera at the origin.
	/// </summary>
	protected void Level(int level, Action build)
	{
		Engine.levels[level] = () =>
		{
			cam = new GameObject("Main Camera");
			cam.transform.position = new Vector3(0, 0, -10);
			cam.AddComponent<Camera>();
			build();
		};
	}

	protected void Load(int level, Action build)
	{
		Level(level, build);
		Application.LoadLevel(level);
		Engine.Frame();
	}

	/// <summary>
	/// An object at x, y with a 1 x 1 collider and renderer.
	/// </summary>
	protected static GameObject Thing(string name, float x, float y, Transform parent = null)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, 0);
		thing.transform.parent = parent;
		thing.AddComponent<BoxCollider2D>();
		thing.AddComponent<SpriteRenderer>().size = new Vector3(1, 1, 0);
		return thing;
	}

	protected static T Add<T>(string name, float x, float y, Transform parent = null) where T : Component, new()
	{
		return Thing(name, x, y, parent).AddComponent<T>();
	}

	protected static GameObject Hidden(string name, Transform parent = null)
	{
		GameObject hidden = new GameObject(name);
		hidden.transform.parent = parent;
		hidden.SetActive(false);
		return hidden;
	}

	protected static Animator Animated(string name)
	{
		return new GameObject(name).AddComponent<Animator>();
	}

	/// <summary>
	/// One frame with a touch at a world point.
	/// </summary>
	protected static void Touch(float x, float y, TouchPhase phase = TouchPhase.Began)
	{
		TouchScreen(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)), phase);
	}

	protected static void TouchScreen(Vector2 position, TouchPhase phase)
	{
		Touch touch = new Touch();
		touch.position = position;
		touch.phase = phase;
		Engine.touches.Add(touch);
		Engine.Frame();
	}

	/// <summary>
	/// A finger put down on the object and lifted, then a frame without touches.
	/// </summary>
	protected static void Tap(Component target)
	{
		Vector2 finger = Camera.main.WorldToScreenPoint(target.transform.position);
		TouchScreen(finger, TouchPhase.Began);
		TouchScreen(finger, TouchPhase.Ended);
		Engine.Frame();
	}

	/// <summary>
	/// A tap on a GUI point (y from the top of the 800 x 480 screen).
	/// </summary>
	protected static void TapGui(float x, float y)
	{
		TouchScreen(new Vector2(x, Screen.height - y), TouchPhase.Began);
		Engine.Frame();
	}

	protected static void Drag(Component item, float x, float y)
	{
		Vector3 p = item.transform.position;
		Touch(p.x, p.y);
		Touch(x, y, TouchPhase.Moved);
		Touch(x, y, TouchPhase.Ended);
		Engine.Frame();
	}

	protected static void Escape()
	{
		Engine.keys.Add(KeyCode.Escape);
		Engine.Frame();
	}

	protected static int Sent(string call)
	{
		return Engine.log.FindAll(c => c == call).Count;
	}

	/// <summary>
	/// Dialogues 400 x 300, so the GUI's buttons land at fixed points; blank placeholder textures.
	/// </summary>
	protected static GUISkin Skin()
	{
		GUISkin skin = new GUISkin();
		skin.label.normal.background = new Texture2D(400, 300);
		skin.customStyles = new GUIStyle[] { Style(), Style(), Style(), Style() };
		return skin;
	}

	protected static GUIStyle Style()
	{
		GUIStyle style = new GUIStyle();
		style.normal.background = new Texture2D(100, 50);
		return style;
	}

	/// <summary>
	/// The menu's coin counter and daily bonus, with its cart and buttons.
	/// </summary>
	protected static GARVAVEXNsLoad Coins()
	{
		GARVAVEXNsLoad coins = new GameObject("Coins").AddComponent<GARVAVEXNsLoad>();
		coins.newSkin = Skin();
		coins.fontSkin = Style();
		coins.cart = new GameObject("Cart");
		coins.btnPlay = new GameObject("Play");
		coins.btnShop = new GameObject("Shop");
		coins.btnPlayMore = new GameObject("MoreGames");
		coins.btnRateUs = new GameObject("RateUs");
		return coins;
	}
}
