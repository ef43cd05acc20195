// Stand-in for the Unity engine: the members the game's scripts call, and Host.Frame for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Destruction takes effect at once here; Unity waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			Host.objects.Remove(o as GameObject);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component c in original.components.Skip(1)) {
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new();
		public string name, tag;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeInHierarchy { get; private set; } = true;
		public void SetActive(bool value) { activeInHierarchy = value; }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject FindWithTag(string tag) { return Host.objects.Find(g => g.tag == tag); }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) received |= b.Call(methodName, value);
			if (!received) Debug.Log("Error: no script on " + name + " has " + methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		internal bool Call(string name, object value = null) {
			MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return m != null;
		}
	}

	public class Collider : Component {}

	public class Animator : Behaviour {
		public void SetTrigger(string name) {}
	}

	public class AudioSource : Behaviour {
		public bool mute;
	}

	public class Camera : Behaviour {
		/// <summary>
		/// With no object tagged MainCamera this throws, where Unity returns null.
		/// </summary>
		public static Camera main { get { return GameObject.FindWithTag("MainCamera").GetComponent<Camera>(); } }
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
	}

	public struct Quaternion {}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { float m = magnitude; return new Vector3(x / m, y / m, z / m); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b + a * -1) * Math.Clamp(t, 0, 1); }
		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public static class Time {
		/// <summary>
		/// A fixed step here; Unity's deltaTime is the measured length of the last frame.
		/// </summary>
		public static readonly float deltaTime = 0.02f;
	}

	public static class Random {
		static readonly System.Random random = new();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory only here, unlike Unity, which stores the values between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new();
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public enum RuntimePlatform { WindowsEditor, IPhonePlayer, Android }

	public static class Application {
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		public static void OpenURL(string url) { Console.WriteLine("Opened " + url); }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
	}

	public static class Host {
		public static readonly List<GameObject> objects = new();

		public static void Frame() {
			foreach (GameObject g in objects.ToArray()) {
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray()) {
					if (!g || !g.activeInHierarchy || !b.enabled) continue;
					if (!b.started) b.Call("Start");
					b.started = true;
					// FixedUpdate runs once per frame here; Unity may run it zero or several
					// times.
					b.Call("FixedUpdate");
					b.Call("Update");
				}
				Rigidbody rb = g.GetComponent<Rigidbody>();
				if (g && g.activeInHierarchy && rb) g.transform.position += rb.velocity * Time.deltaTime;
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(string sceneName) {
			foreach (GameObject g in Host.objects.ToArray()) Object.Destroy(g);
			Application.loadedLevelName = sceneName;
		}
	}
}
