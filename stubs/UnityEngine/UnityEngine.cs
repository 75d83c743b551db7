// Stand-in for the Unity engine: only the members the game's scripts call, doing plain work in
// memory (objects, transforms, prefs, time, input), plus the host calls in Engine that do the
// engine's part (frames, messages, contacts, prefabs). No physics, rendering, sound or animation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object o) { return (object)o != null && !o.IsDestroyed(); }

		internal virtual bool IsDestroyed() { return destroyed; }

		public static void Destroy(Object o) { Destroy(o, 0f); }

		public static void Destroy(Object o, float t)
		{
			if ((object)o != null) Engine.destroys.Add(new KeyValuePair<Object, float>(o, t));
		}

		/// <summary>
		/// Only a GameObject is copied here: a component or any other original throws as if it were
		/// null, while Unity also clones a component along with its object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject;
			if (go == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = go.Copy(map, null);
			copy.name = go.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Object && map.ContainsKey(v)) f.SetValue(c, map[v]);
					}
			foreach (Component c in map.Values.OfType<Component>()) Engine.Call(c, "Awake", null);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene) Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T && !c.destroyed) return (T)(object)c;
			return default(T);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (Engine.scene.Contains(this)) Engine.Call(c, "Awake", null);
			return c;
		}

		/// <summary>
		/// Any tag string is accepted here and an unknown one just gives null; Unity throws for a
		/// tag not defined in the project.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(g => g && g.tag == tag);
		}

		internal GameObject Copy(Dictionary<object, object> map, Transform parent)
		{
			GameObject copy = new GameObject(name, true);
			copy.tag = tag;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localRotation = transform.localRotation;
			if (parent != null) { copy.transform.parent_ = parent; parent.children.Add(copy.transform); }
			foreach (Component c in components.Skip(1))
			{
				Component cc = c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(map, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool IsDestroyed() { return destroyed || gameObject.destroyed; }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.started = false;
			return c;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;
		internal Transform parent_;
		internal List<Transform> children = new List<Transform>();

		public int childCount { get { return children.Count; } }

		internal Vector3 World() { return parent_ != null ? parent_.World() + localPosition : localPosition; }

		// Setting the parent keeps the world position (translation only); a child of a prefab
		// leaves the scene with it.
		public Transform parent
		{
			get { return parent_; }
			set
			{
				Vector3 w = World();
				if (parent_ != null) parent_.children.Remove(this);
				parent_ = value;
				if (value != null) value.children.Add(this);
				localPosition = value != null ? w - value.World() : w;
				if (value != null && !Engine.scene.Contains(value.gameObject)) Engine.Unlist(gameObject);
			}
		}

		/// <summary>
		/// Only a direct child with exactly this name matches; Unity's lookup also follows a path
		/// of names joined by '/'.
		/// </summary>
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		public void Translate(float x, float y, float z) { localPosition = localPosition + new Vector3(x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			double r = Math.PI / 360;
			double cx = Math.Cos(x * r), sx = Math.Sin(x * r), cy = Math.Cos(y * r), sy = Math.Sin(y * r), cz = Math.Cos(z * r), sz = Math.Sin(z * r);
			return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class SerializeField : Attribute { }

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}

	// No sound device: Play only counts.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public int plays;
		public void Play() { plays++; }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1;
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetBool(string name, bool value) { bools[name] = value; }

		internal override Component Copy()
		{
			Animator a = (Animator)base.Copy();
			a.bools = new Dictionary<string, bool>(bools);
			return a;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	// Screen units are world units.
	public class Camera : Behaviour
	{
		public static Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool mouseDown;
		internal static List<KeyCode> keys = new List<KeyCode>();
		public static Vector3 mousePosition;
		/// <summary>
		/// Only the left button is ever reported down here; Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Time
	{
		internal static float step = 1f / 60;
		public static float timeScale = 1;
		public static float deltaTime { get { return step * timeScale; } }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with a fixed value, and reseeded by Engine.Reset, so each run repeats; Unity
		/// seeds its generator afresh at each start.
		/// </summary>
		internal static System.Random generator = new System.Random(1);

		public static int Range(int min, int max)
		{
			return min <= max ? generator.Next(min, max) : generator.Next(max + 1, min + 1);
		}

		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen
	{
		public static int width, height;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Application
	{
		internal static string pending;
		public static string loadedLevelName = "";
		public static bool quit;
		public static void LoadLevel(string name) { pending = name; }
		public static void Quit() { quit = true; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live only in this dictionary and end with the process; Unity keeps them on disk
		/// from run to run.
		/// </summary>
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { prefs.Remove(key); }
	}

	public static class Resources
	{
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// The prefab the host registered for the path, else a blank placeholder outside the scene.
		public static Object Load(string path)
		{
			GameObject go;
			// Unity returns null for a path with no asset; here the path gets a blank object, kept
			// outside the scene for later loads.
			if (!prefabs.TryGetValue(path, out go)) prefabs[path] = go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
			return go;
		}
	}

	// The host's part: what the engine does from its scenes, assets and devices.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

		// The live objects of the scene.
		public static IEnumerable<GameObject> Objects { get { return scene.Where(g => g).ToList(); } }

		public static void Reset(int seed = 1)
		{
			scene.Clear();
			destroys.Clear();
			PlayerPrefs.prefs.Clear();
			Resources.prefabs.Clear();
			Time.timeScale = 1;
			Time.step = 1f / 60;
			Random.generator = new System.Random(seed);
			Application.loadedLevelName = "";
			Application.pending = null;
			Application.quit = false;
			Input.mouseDown = false;
			Input.keys.Clear();
			Input.mousePosition = new Vector3(0, 0, 0);
			Advertisements.Advertisement.Prepare(null);
		}

		// Registers a prefab for a Resources path: an object outside the scene with these components.
		public static GameObject Prefab(string path, params Type[] components)
		{
			GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
			foreach (Type t in components) go.AddComponent(t);
			Resources.prefabs[path] = go;
			return go;
		}

		// Input for the next frame: a press of the left button at a screen point, or a key.
		public static void Click(Vector3 position) { Input.mousePosition = position; Input.mouseDown = true; }

		public static void Key(KeyCode key) { Input.keys.Add(key); }

		// Runs frames of the given step: Start where due, Update on every live object, then the
		// frame's destroys and level load.
		public static void Frame(int count = 1, float step = 1f / 60)
		{
			for (int i = 0; i < count; i++)
			{
				Time.step = step;
				List<MonoBehaviour> live = scene.Where(g => g).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
				foreach (MonoBehaviour b in live) Begin(b);
				foreach (MonoBehaviour b in live) if (b) Call(b, "Update", null);
				Input.mouseDown = false;
				Input.keys.Clear();
				EndFrame(true);
			}
		}

		// Sends a message (an animation event, or an engine message) to every script of an object.
		public static void Send(GameObject go, string message, object arg = null)
		{
			Deliver(go, message, arg);
			EndFrame(false);
		}

		// A tap on the object: the pointer is at its position, press then release.
		public static void Tap(GameObject go)
		{
			Input.mousePosition = go.transform.World();
			Send(go, "OnMouseDown");
			Send(go, "OnMouseUp");
		}

		// A contact between two objects: each gets the other's collider.
		public static void Touch(GameObject a, GameObject b)
		{
			Begin(b);
			Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
			Deliver(a, "OnTriggerEnter2D", cb);
			Deliver(b, "OnTriggerEnter2D", ca);
			EndFrame(false);
		}

		// As in the engine, a script's Start has run before it gets any message.
		static void Deliver(GameObject go, string message, object arg)
		{
			Begin(go);
			foreach (Component c in go.components.ToArray()) if (c) Call(c, message, arg);
		}

		static void Begin(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Begin(b);
		}

		static void Begin(MonoBehaviour b)
		{
			if (b && !b.started) { b.started = true; Call(b, "Start", null); }
		}

		internal static void Call(Component c, string name, object arg)
		{
			MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		// The frame's destroys (timed ones count down only on a frame) and level load.
		static void EndFrame(bool tick)
		{
			List<KeyValuePair<Object, float>> due = destroys;
			destroys = new List<KeyValuePair<Object, float>>();
			foreach (KeyValuePair<Object, float> d in due)
			{
				if (d.Value > 0) destroys.Add(new KeyValuePair<Object, float>(d.Key, tick ? d.Value - Time.deltaTime : d.Value));
				else Remove(d.Key);
			}
			if (Application.pending != null)
			{
				Application.loadedLevelName = Application.pending;
				Application.pending = null;
				// A load here only destroys every scene object and renames the level; unlike
				// Unity, it creates none of the named scene's objects.
				foreach (GameObject g in scene) g.destroyed = true;
				scene.Clear();
			}
		}

		static void Remove(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null) { o.destroyed = true; if (o is Component) ((Component)o).gameObject.components.Remove((Component)o); return; }
			if (go.transform.parent_ != null) go.transform.parent_.children.Remove(go.transform);
			Mark(go);
		}

		internal static void Unlist(GameObject go)
		{
			scene.Remove(go);
			foreach (Transform c in go.transform.children) Unlist(c.gameObject);
		}

		static void Mark(GameObject go)
		{
			go.destroyed = true;
			scene.Remove(go);
			foreach (Transform c in go.transform.children) Mark(c.gameObject);
		}
	}
}
