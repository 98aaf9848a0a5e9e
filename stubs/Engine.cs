// Stand-in for the game engine's player loop (UnityEngine): the host's side of the engine stand-in.
// A host (the example, a test) registers a builder per level, sets the touches and keys of the next
// frame, runs frames and reads what was drawn and recorded. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scene builders by level number, as the engine would load the scenes.</summary>
		public static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		/// <summary>The touches and keys of the next frame.</summary>
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();
		/// <summary>The texts drawn by GUI.Label in the last frame.</summary>
		public static List<string> labels = new List<string>();
		/// <summary>What was sent outside the scripts: calls to the phone and the ad SDKs, quit, URLs, vibration.</summary>
		public static List<string> log = new List<string>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static int nextLevel = -1;
		internal static List<int> additiveLevels = new List<int>();

		/// <summary>
		/// One frame: Start where not yet run, Update, then OnGUI, for every active script; then the
		/// levels asked for are loaded.
		/// </summary>
		public static void Frame()
		{
			labels.Clear();
			GUI.Begin();
			List<Component> scripts = new List<Component>();
			foreach (GameObject o in objects)
				scripts.AddRange(o.components);
			foreach (Component s in scripts)
				if (!s.started && s.gameObject.activeInHierarchy)
				{
					s.started = true;
					Call(s, "Start");
				}
			foreach (string method in new[] { "Update", "OnGUI" })
				foreach (Component s in scripts)
					if (s.started && s.gameObject.activeInHierarchy)
						Call(s, method);
			touches.Clear();
			keys.Clear();
			if (nextLevel >= 0)
			{
				foreach (GameObject o in objects.ToArray())
					if (!o.kept && o.transform.parent == null)
						Object.Destroy(o);
				Application.loadedLevel = nextLevel;
				Build(nextLevel);
				nextLevel = -1;
			}
			foreach (int level in additiveLevels.ToArray())
				Build(level);
			additiveLevels.Clear();
		}

		static void Build(int level)
		{
			building = true;
			Action build;
			if (levels.TryGetValue(level, out build))
				build();
			building = false;
			Wake();
		}

		/// <summary>
		/// Awake, then OnEnable, for the scripts of active objects that have not had them.
		/// </summary>
		internal static void Wake()
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
				{
					if (!o.activeInHierarchy)
						c.enabledSent = false;
					else
					{
						if (!c.awoken)
						{
							c.awoken = true;
							Call(c, "Awake");
						}
						if (!c.enabledSent && o.activeInHierarchy)
						{
							c.enabledSent = true;
							Call(c, "OnEnable");
						}
					}
				}
		}

		internal static void Call(Component script, string method)
		{
			if (!(script is MonoBehaviour))
				return;
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>
		/// Starts a new run: no objects, levels, input or records; the default screen and platform;
		/// billing unpaid and no ads cached.
		/// </summary>
		public static void Clear()
		{
			objects.Clear();
			levels.Clear();
			touches.Clear();
			keys.Clear();
			labels.Clear();
			log.Clear();
			additiveLevels.Clear();
			nextLevel = -1;
			Screen.width = 800;
			Screen.height = 480;
			Application.platform = RuntimePlatform.Android;
			AndroidJavaObject.billingPaid = false;
			ChartBoostAndroid.cached.Clear();
		}
	}
}
