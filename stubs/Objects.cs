// Stand-in for the game engine (UnityEngine): objects, components and scripts, with the life cycle
// that the engine runs by method name (Engine.cs runs the frames). Nothing is rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies the object with its components' field values; the copy wakes as a new object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			bool building = Engine.building;
			Engine.building = true;
			GameObject copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			// Only the object's own components are copied, and the rotation is ignored; Unity's
			// Instantiate also copies the children under it.
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Add(c.Clone());
			Engine.building = building;
			if (!building)
				Engine.Wake();
			return copy;
		}

		/// <summary>
		/// Removes the object and everything under it from the scene.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Objects are removed at once here, unlike Unity, which destroys them only after the
			// current frame's Update loop, so its scripts can still reach them until then.
			foreach (GameObject o in Engine.objects.ToArray())
				if (o.IsUnder((GameObject)obj))
				{
					o.destroyed = true;
					Engine.objects.Remove(o);
				}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;
		internal bool destroyed;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool IsUnder(GameObject other)
		{
			return this == other || (transform.parent != null && transform.parent.gameObject.IsUnder(other));
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public Renderer renderer
		{
			get { return GetComponent(typeof(Renderer)) as Renderer; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (!Engine.building && activeInHierarchy)
				Engine.Wake();
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!Engine.building)
				Engine.Wake();
		}

		public void SendMessage(string methodName)
		{
			// A method name that no component has is silently skipped here, unlike Unity, whose
			// default SendMessage logs an error when there is no receiver.
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken;
		internal bool enabledSent;
		internal bool started;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Collider2D collider2D
		{
			get { return GetComponent(typeof(Collider2D)) as Collider2D; }
		}

		public AudioSource audio
		{
			get { return GetComponent(typeof(AudioSource)) as AudioSource; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		internal Component Clone()
		{
			Component copy = (Component)MemberwiseClone();
			copy.awoken = copy.enabledSent = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>
	/// Position in world units; children keep their own positions. An object is active only while
	/// its parents are.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}
}
