// Stand-in for the Unity engine: only what the scripts call (../shared/DESIGN.md). Engine runs the frames for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
		public static Vector3 operator *(float f, Vector3 a) => new Vector3(f * a.x, f * a.y, f * a.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + Math.Clamp(t, 0, 1) * (b - a);
		/// <summary>
		/// Prints at most two decimals and drops trailing zeros, giving (0, 10, 0), unlike Unity,
		/// which writes a fixed number of decimals.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public bool Contains(Vector3 p) => Math.Abs(p.x - center.x) * 2 <= size.x && Math.Abs(p.y - center.y) * 2 <= size.y && Math.Abs(p.z - center.z) * 2 <= size.z;
	}

	public class Object
	{
		public virtual string name { get; set; }
		public override string ToString() => name;
		public static Object Instantiate(Object original) => Engine.Copy(original);
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it only at the end of the
		/// current frame.
		/// </summary>
		public static void Destroy(Object o) => Engine.Destroy(o);
		public static void DestroyImmediate(Object o) => Engine.Destroy(o);
		/// <summary>
		/// Takes only a GameObject, so a component fails the cast here, unlike Unity, which keeps
		/// the component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) => ((GameObject)o).keep = true;
		public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
		public static Object[] FindObjectsOfType(Type t)
		{
			Object[] found = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(t.IsInstanceOfType).ToArray();
			Array typed = Array.CreateInstance(t, found.Length);
			found.CopyTo(typed, 0);
			return (Object[])typed;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, keep;
		public GameObject(string name) { this.name = name; Engine.objects.Add(this); AddComponent<Transform>(); }
		public Transform transform => (Transform)components[0];
		public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			components.Add(c);
			if (!Engine.building) Engine.Awake(c);
			return c;
		}
		public static GameObject Find(string path) => Engine.objects.FirstOrDefault(g => g.activeInHierarchy && ("/" + g.transform.path).EndsWith("/" + path));
		public void SendMessage(string method, object value = null) { foreach (Component c in components.ToList()) Engine.Send(c, method, value); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
			=> transform.descendants.Where(d => includeInactive || d.gameObject.activeInHierarchy).SelectMany(d => d.gameObject.GetComponents<T>()).ToArray();
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		public Vector3 localPosition;
		public Transform parent { get => parentTransform; set { Vector3 p = position; parentTransform = value; position = p; } }
		/// <summary>
		/// Only adds up the parents' positions, unlike Unity, which also applies their rotation and
		/// scale.
		/// </summary>
		public Vector3 position { get => localPosition + (parent?.position ?? Vector3.zero); set => localPosition = value - (parent?.position ?? Vector3.zero); }
		public string path => parent == null ? name : parent.path + "/" + name;
		internal IEnumerable<Transform> descendants => children.SelectMany(c => c.descendants).Prepend(this);
		internal IEnumerable<Transform> children => Engine.objects.Select(g => g.transform).Where(t => t.parent == this);
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);
		public void InvokeRepeating(string method, float time, float rate) => Engine.invokes.Add(new Engine.Call { target = this, method = method, time = Time.time + time, rate = rate });
	}

	public class RequireComponent : Attribute { public Type type; public RequireComponent(Type type) { this.type = type; } }

	public class Camera : Behaviour { }
	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Bounds bounds => new Bounds { center = transform.position, size = size };
	}
	public class TextMesh : Component { public string text; }
	public class AudioClip : Object { }
	public class Texture2D : Object { }
	public class ParticleEmitter : Component { }
	public class WWW { }

	public enum QueueMode { CompleteOthers }
	public class Animation : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// Only prints and never sets isPlaying, unlike Unity, which starts the clip and sets
		/// isPlaying.
		/// </summary>
		public void Play(string animation = "default") => Console.WriteLine($"animation {name} {animation}");
		/// <summary>
		/// Plays at once, unlike Unity, which waits for the other animations to finish first.
		/// </summary>
		public void PlayQueued(string animation, QueueMode mode = QueueMode.CompleteOthers) => Play(animation);
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Only prints the clip's name and plays no sound, unlike Unity.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip);
	}

	public enum KeyCode { Escape }
	public enum ScreenOrientation { LandscapeLeft }
	public enum SystemLanguage { English }

	public static class Input
	{
		public static KeyCode? keyUp;
		public static bool mouseButton;
		public static Vector3 mousePosition;
		public static bool GetKeyUp(KeyCode key) => keyUp == key;
		/// <summary>
		/// Ignores which button is asked for, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) => mouseButton;
	}

	public static class Screen { public static ScreenOrientation orientation; }

	public class TouchScreenKeyboard
	{
		public static TouchScreenKeyboard current;
		public string text;
		public bool done;
		public static TouchScreenKeyboard Open(string text) { Console.WriteLine("keyboard " + text); return current = new TouchScreenKeyboard { text = text }; }
	}

	public static class Application
	{
		internal static string levelToLoad;
		public static string loadedLevelName, persistentDataPath;
		public static void LoadLevel(string name) => levelToLoad = name;
		public static void OpenURL(string url) => Console.WriteLine("url " + url);
	}

	public static class Time { public static float deltaTime = 1 / 30f, time; }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public static class Mathf
	{
		public static float Abs(float value) => Math.Abs(value);
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static int RoundToInt(float value) => (int)Math.Round(value);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int value) => ints.GetValueOrDefault(key, value);
		/// <summary>
		/// Keeps values in memory for this run only, unlike Unity, which saves them on the device.
		/// </summary>
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Engine
	{
		public class Call { public MonoBehaviour target; public string method; public float time, rate; }
		public static Action<string> buildScene;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Call> invokes = new List<Call>();
		internal static bool building;

		public static void Load(string level)
		{
			Application.levelToLoad = null;
			Destroy(objects.Where(g => g.transform.parent == null && !g.keep).ToList());
			Console.WriteLine("level " + (Application.loadedLevelName = level));
			building = true;
			buildScene(level);
			building = false;
			foreach (Component c in objects.ToList().SelectMany(g => g.components.ToList())) Awake(c);
		}

		public static void Quit()
		{
			Destroy(objects.ToList());
		}

		public static void Frame()
		{
			List<MonoBehaviour> all = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (string method in new[] { "Start", "Update", "LateUpdate" })
				foreach (MonoBehaviour b in all.Where(b => b.enabled && b.gameObject.components.Contains(b) && objects.Contains(b.gameObject) && b.gameObject.activeInHierarchy))
				{
					Awake(b);
					if (method != "Start") Send(b, method);
					else if (!b.started) { b.started = true; Send(b, method); }
				}
			Time.time += Time.deltaTime;
			foreach (Call call in invokes.Where(i => i.time <= Time.time + 0.001f).ToList())
			{
				if (call.rate > 0) call.time += call.rate; else invokes.Remove(call);
				Send(call.target, call.method);
			}
			Input.keyUp = null;
			if (Application.levelToLoad != null) Load(Application.levelToLoad);
		}


		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Send(b, "Awake"); }
		}

		// Calls the method by its name, with the value where it takes one, as Unity's SendMessage does.
		internal static void Send(Component c, string method, object value = null)
		{
			// A message that no component handles is dropped silently, unlike Unity's SendMessage,
			// which by default logs an error for it.
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);

			try { m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Console.WriteLine("error " + e.InnerException); }
		}

		internal static Object Copy(Object original)
		{
			GameObject source = (original as Component)?.gameObject ?? (GameObject)original;
			building = true;
			GameObject copy = CopyTree(source, null);
			copy.name += "(Clone)";
			building = false;
			foreach (Component c in copy.transform.GetComponentsInChildren<Component>()) Awake(c);
			return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name) { activeSelf = source.activeSelf };
			copy.components = source.components.Select(c => (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null)).ToList();
			foreach (Component c in copy.components) { c.gameObject = copy; if (c is MonoBehaviour b) b.awoken = b.started = false; }
			copy.transform.parentTransform = parent;
			foreach (Transform child in source.transform.children.ToList()) CopyTree(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Destroy(Object o)
		{
			if (o is GameObject g) Destroy(new List<GameObject> { g });
			Component c = o as Component;
			if (c?.gameObject.components.Remove(c) == true && c is MonoBehaviour b) { invokes.RemoveAll(i => i.target == b); Send(c, "OnDestroy"); }
		}

		// Every behaviour of these trees gets OnDestroy while all of them are still there, then they go.
		static void Destroy(List<GameObject> roots)
		{
			List<GameObject> gone = roots.SelectMany(g => g.transform.descendants).Select(t => t.gameObject).Distinct().ToList();
			foreach (MonoBehaviour b in gone.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) Send(b, "OnDestroy");
			objects.RemoveAll(gone.Contains);
			invokes.RemoveAll(i => gone.Contains(i.target.gameObject));
		}
	}
}
