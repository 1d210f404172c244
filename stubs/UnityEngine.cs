// Stand-in for the Unity engine: the members the game calls, and MonoBehaviour.Run for its frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
#pragma warning disable 660, 661
	public class Object {
		internal const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public string name;
		internal bool dead;

		/// <summary>
		/// A destroyed object equals null, as in Unity.
		/// </summary>
		public static bool operator ==(Object a, Object b) => a is null || a.dead ? b is null || b.dead : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Copies a GameObject with its children and components, pointing references within it at the copies.
		/// </summary>
		public static Object Instantiate(Object original) {
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)original, null, map);
			foreach (var c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (var f in t.GetFields(members | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var m)) f.SetValue(c, m);
			// Unlike Unity, which keeps the clone of an inactive original inactive, this stub
			// always activates the copy's root.
			copy.SetActive(true);
			return copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map) {
			// The copy keeps the original name, where Unity appends (Clone).
			var c = new GameObject(g.name) { tag = g.tag, activeSelf = g.activeSelf };
			map[g] = c;
			map[g.transform] = c.transform;
			c.transform.parent = parent;
			c.transform.localPosition = g.transform.localPosition;
			c.transform.localScale = g.transform.localScale;
			c.transform.localRotation = g.transform.localRotation;
			foreach (var k in g.components) {
				var n = (Component)k.MemberwiseClone();
				n.gameObject = c;
				c.components.Add(n);
				map[k] = n;
			}
			foreach (var t in g.transform.children) Copy(t.gameObject, c.transform, map);
			return c;
		}

		/// <summary>
		/// Takes a GameObject and its children out of the scene at once.
		/// </summary>
		public static void Destroy(Object o) {
			// Unlike Unity, which also destroys components and waits until the end of the frame,
			// this stub ignores anything but a GameObject and removes it at once.
			if (o is not GameObject g || g.dead) return;
			foreach (var t in g.transform.children) Destroy(t.gameObject);
			g.dead = true;
			g.components.ForEach(c => c.dead = true);
			GameObject.all.Remove(g);
		}

		/// <summary>
		/// Empty here; Unity keeps the object through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { }
	}

	public class GameObject : Object {
		public static List<GameObject> all = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			activeSelf = value;
			Wake();
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Wake();
			return c;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

		/// <summary>
		/// Awake, once, on each behaviour of an active object and of its children.
		/// </summary>
		void Wake() {
			if (!activeInHierarchy) return;
			foreach (var b in components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) {
				b.awoken = true;
				b.Call("Awake");
			}
			foreach (var t in transform.children.ToList()) t.gameObject.Wake();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 localPosition, localScale = Vector3.one;
		public Quaternion localRotation;
		public List<Transform> children = new();
		Transform p;
		/// <summary>
		/// Unlike Unity, which keeps the world position when the parent changes, this stub leaves
		/// localPosition as it was.
		/// </summary>
		public Transform parent { get => p; set { p?.children.Remove(this); p = value; p?.children.Add(this); } }
		public Transform root => p is null ? this : p.root;
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static float time;
		public static List<(float t, MonoBehaviour b, string m)> due = new();
		internal bool awoken, started;

		internal void Call(string method) => GetType().GetMethod(method, members)?.Invoke(this, null);

		public void Invoke(string method, float seconds) => due.Add((time + seconds, this, method));

		/// <summary>
		/// Lets the seconds pass: Start on each new active behaviour, then each Invoke due, frame by frame.
		/// </summary>
		public static void Run(float seconds) {
			for (float end = time + seconds; ; ) {
				foreach (var b in GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && !b.started).ToList()) {
					b.started = true;
					b.Call("Start");
				}
				var next = due.OrderBy(d => d.t).FirstOrDefault();
				if (next.b is null || next.t > end) { time = end; return; }
				due.Remove(next);
				time = next.t;
				if (!next.b.dead) next.b.Call(next.m);
			}
		}
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 one => new(1, 1, 1);
		public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	/// <summary>
	/// Stores the Euler angles as given: Euler(0, -90, 0) keeps -90, where Unity's eulerAngles
	/// would read 270.
	/// </summary>
	public record struct Quaternion(Vector3 eulerAngles) {
		public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60, nearClipPlane = 0.3f;
	}

	public class Animator : Behaviour {
		public string state;
		public void Play(string stateName) => state = stateName;
	}

	public static class Resources {
		public static Dictionary<string, Object> assets = new();
		public static Object Load(string path) => assets.GetValueOrDefault(path);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new();
		public static int GetInt(string key, int value = 0) => int.TryParse(GetString(key), out int i) ? i : value;
		public static void SetInt(string key, int value) => prefs[key] = value.ToString();
		public static string GetString(string key, string value = "") => prefs.GetValueOrDefault(key, value);
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float value;
	}
}
