// Stand-in for the game engine's platform side (UnityEngine): input from the host's touches and
// keys, the screen, level loading, saved preferences in a file, and the immediate-mode GUI, which
// hit-tests buttons against the frame's new touch and records the labels drawn.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Input
	{
		public static int touchCount
		{
			get { return Engine.touches.Count; }
		}

		public static Touch[] touches
		{
			get { return Engine.touches.ToArray(); }
		}

		public static Touch GetTouch(int index)
		{
			return Engine.touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}

		/// <summary>
		/// The mouse follows the first touch, as the engine's touch-to-mouse does.
		/// </summary>
		public static Vector3 mousePosition
		{
			get { return touchCount > 0 ? GetTouch(0).position : new Vector2(); }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && touchCount > 0 && GetTouch(0).phase == TouchPhase.Began;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>
	/// Levels load at the end of the frame; quitting and opened URLs are recorded in Engine.log.
	/// </summary>
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.nextLevel = index;
		}

		public static void LoadLevelAdditive(int index)
		{
			Engine.additiveLevels.Add(index);
		}

		public static void Quit()
		{
			Engine.log.Add("Quit");
		}

		public static void OpenURL(string url)
		{
			Engine.log.Add("OpenURL " + url);
		}
	}

	/// <summary>
	/// Kept in a file (one key=value a line) that Save writes and a new run reads; setting path
	/// reads that file anew.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values = null;
			}
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
							values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>
	/// GUI space: y counts from the top of the screen. A button is hit by the frame's new touch;
	/// the first button hit takes the touch.
	/// </summary>
	public static class GUI
	{
		static Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		static bool used;

		internal static void Begin()
		{
			groups.Clear();
			offset = new Vector2();
			used = false;
		}

		public static void BeginGroup(Rect position, string text, GUIStyle style)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup()
		{
			offset = groups.Pop();
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (used || !Input.GetMouseButtonDown(0))
				return false;
			Vector2 touch = Input.GetTouch(0).position;
			used = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height).Contains(new Vector2(touch.x, Screen.height - touch.y));
			return used;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.labels.Add(text);
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle[] customStyles;

		public GUIStyle GetStyle(string styleName)
		{
			return styleName == "label" ? label : System.Array.Find(customStyles, s => s.name == styleName);
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}
}
