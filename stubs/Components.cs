// Stand-in for the game engine's built-in components (UnityEngine): camera, 2D colliders and point
// tests, renderers with bounds, sprites and textures with real pixels, and the animator, audio and
// vibration, which record what they are asked. Nothing is rendered, played or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Orthographic, 100 screen pixels a world unit around the camera's position.
	/// </summary>
	public class Camera : Behaviour
	{
		public float aspect;

		public static Camera main
		{
			get
			{
				GameObject o = Engine.objects.Find(g => g.activeInHierarchy && g.GetComponent(typeof(Camera)) != null);
				return o == null ? null : o.GetComponent(typeof(Camera)) as Camera;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) / 100, c.y + (position.y - Screen.height / 2f) / 100, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) * 100 + Screen.width / 2f, (position.y - c.y) * 100 + Screen.height / 2f, position.z - c.z);
		}
	}

	public class Collider2D : Component
	{
	}

	/// <summary>
	/// A box of the given size, in world units, around its object's position.
	/// </summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Holds(Vector2 point)
		{
			return Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The colliders of active objects that hold the point.
		/// </summary>
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			List<Collider2D> hits = new List<Collider2D>();
			foreach (GameObject o in Engine.objects)
			{
				BoxCollider2D box = o.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
				if (box != null && o.activeInHierarchy && box.Holds(point))
					hits.Add(box);
			}
			return hits.ToArray();
		}

		/// <summary>
		/// The hit nearest the camera (lowest z).
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			Collider2D nearest = null;
			foreach (Collider2D hit in OverlapPointAll(point))
				if (nearest == null || hit.transform.position.z < nearest.transform.position.z)
					nearest = hit;
			return nearest;
		}
	}

	/// <summary>
	/// Its bounds are a box of the set size, in world units, around its object's position.
	/// </summary>
	public class Renderer : Component
	{
		public Vector3 size;

		public Bounds bounds
		{
			get { return new Bounds(transform.position, size); }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			Sprite sprite = new Sprite();
			sprite.texture = texture;
			sprite.rect = rect;
			return sprite;
		}
	}

	/// <summary>
	/// Real pixels, row by row from the bottom left; a new texture is blank (all zero).
	/// </summary>
	public class Texture2D : Object
	{
		public readonly int width;
		public readonly int height;
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		public Color GetPixel(int x, int y)
		{
			return pixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			pixels[y * width + x] = color;
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
			return block;
		}

		public void SetPixels(Color[] colors)
		{
			pixels = (Color[])colors.Clone();
		}

		public void Apply()
		{
		}
	}

	public class Animator : Behaviour
	{
		public List<string> triggers = new List<string>();

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip.name);
		}

		public void Stop()
		{
			played.Add("Stop");
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Engine.log.Add("Vibrate");
		}
	}
}
