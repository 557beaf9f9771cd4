// Stand-in for the Unity 4 engine (UnityEngine): only the members that the scripts, GameManager
// and the example call, and Engine, the host's frame loop that the example drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public override string ToString() { return name; }

		/// <summary>
		/// Copies a GameObject with its children and components into the scene. Fields that point
		/// inside the copied hierarchy are pointed at the copies.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)original, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object o in map.Values)
			{
				if (!(o is Component) || o is Transform) continue;
				for (Type t = o.GetType(); t != null; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object v = f.GetValue(o) as Object;
						if (v != null && map.ContainsKey(v)) f.SetValue(o, map[v]);
					}
				}
				Engine.Call(o as MonoBehaviour, "Awake");
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				var k = (Component)c.MemberwiseClone();
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		public static void Destroy(Object o)
		{
			var c = o as Component;
			if (c != null)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			Engine.scene.Remove(g);
			foreach (Transform child in g.transform.children) Destroy(child.gameObject);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			((GameObject)o).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public Transform transform;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c as MonoBehaviour, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var found = new List<T>();
			if (!activeInHierarchy) return found.ToArray();
			foreach (Component c in components) if (c is T) found.Add((T)c);
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		/// <summary>
		/// Finds an active object by name, or by a "parent/child" path.
		/// </summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/');
			foreach (GameObject g in Engine.scene)
			{
				if (g.name != parts[0] || !g.activeInHierarchy) continue;
				Transform t = g.transform;
				for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform Find(string childName)
		{
			return children.Find(c => c.name == childName);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }

		/// <summary>Nothing here is started by Invoke, so there is nothing to cancel.</summary>
		public void CancelInvoke(string methodName) { }
	}

	public class Collider : Component { public bool enabled = true; }
	public class Renderer : Component { public Material sharedMaterial; }
	public class Light : Component { public Color color; }
	public class TextMesh : Component { public string text; }
	public class Texture : Object { public byte[] bytes; }
	public class Material : Object { public Texture mainTexture; }

	public class AudioSource : Component
	{
		public void Play() { Debug.Log("play " + name); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	/// <summary>A rotation kept as its Euler angles.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static void LoadLevel(string level) { Engine.pending = level; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			GameObject prefab;
			return Engine.prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}
	}

	public static class RenderSettings
	{
		public static Color fogColor;
		public static Color ambientLight;
	}

	/// <summary>Fetches an http:// or file:// address when made.</summary>
	public class WWW
	{
		public string url, error;
		public Texture texture;

		public WWW(string url)
		{
			this.url = url;
			try
			{
				var uri = new Uri(url);
				byte[] bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : new HttpClient().GetByteArrayAsync(uri).Result;
				texture = new Texture { name = url, bytes = bytes };
				Console.WriteLine("WWW " + url + ": " + bytes.Length + " bytes");
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
				Console.WriteLine("WWW " + url + ": " + error);
			}
		}
	}

	/// <summary>
	/// The host's side: the scene, the prefabs, the clock and the frame loop.
	/// </summary>
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public float until; }

		public static List<GameObject> scene = new List<GameObject>();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static List<Routine> routines = new List<Routine>();
		public static float time, deltaTime = 1 / 30f;
		public static string pending;
		/// <summary>The host builds the named scene.</summary>
		public static Action<string> build;

		public static void Reset()
		{
			scene.Clear();
			prefabs.Clear();
			routines.Clear();
			time = 0;
			pending = null;
		}

		/// <summary>Takes an object and its children out of the scene: only copies of it live there.</summary>
		public static void MakePrefab(GameObject g)
		{
			Object.Destroy(g);
			prefabs[g.name] = g;
		}

		public static void Frame()
		{
			time += deltaTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started) continue;
				b.started = true;
				var steps = Call(b, "Start") as IEnumerator;
				if (steps != null) Run(b, steps);
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.started) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (time >= r.until && routines.Contains(r)) Step(r);
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.started) Call(b, "LateUpdate");
			if (pending != null) Load(pending);
		}

		/// <summary>Ends every object not kept by DontDestroyOnLoad and asks the host for the scene.</summary>
		public static void Load(string level)
		{
			pending = null;
			foreach (GameObject g in scene.ToArray()) if (!Kept(g)) Object.Destroy(g);
			Application.loadedLevelName = level;
			if (build != null) build(level);
		}

		static bool Kept(GameObject g)
		{
			return g.kept || (g.transform.parent != null && Kept(g.transform.parent.gameObject));
		}

		/// <summary>Sends a message to every active behaviour that has the method.</summary>
		public static void Send(string method, object argument)
		{
			foreach (MonoBehaviour b in Behaviours()) Call(b, method, argument);
		}

		static List<MonoBehaviour> Behaviours()
		{
			var found = new List<MonoBehaviour>();
			foreach (GameObject g in scene.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour) found.Add((MonoBehaviour)c);
			}
			return found;
		}

		/// <summary>Calls a method of a behaviour by name, as Unity does; a script's exception is printed.</summary>
		public static object Call(MonoBehaviour b, string method, params object[] arguments)
		{
			MethodInfo m = b == null ? null : b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != arguments.Length) return null;
			try
			{
				return m.Invoke(b, arguments);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
				return null;
			}
		}

		/// <summary>Runs a coroutine to its first yield; the loop resumes it. A null owner is never stopped.</summary>
		public static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		/// <summary>Resumes a coroutine; it ends when its owner has left the scene, it finishes or it throws.</summary>
		static void Step(Routine r)
		{
			bool more = false;
			try
			{
				more = (r.owner == null || scene.Contains(r.owner.gameObject)) && r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			var w = r.steps.Current as WaitForSeconds;
			r.until = w == null ? time + deltaTime / 2 : time + w.seconds;
		}
	}
}
