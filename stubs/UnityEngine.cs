// Stand-in for the Unity engine (UnityEngine): only what the game's scripts call, and what a host
// needs to drive them. Engine.Frame runs one frame as Unity does: Awake and OnEnable in the first
// frame an object is active, Start once before its first Update, then Update, then coroutines.
// Objects have no parents: position and localPosition are one value. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool(Object exists) {
			return !ReferenceEquals(exists, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.Run(new Engine.Routine { owner = this, body = routine, frame = Engine.frameCount });
		}

		internal bool Call(string method) {
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info != null) {
				info.Invoke(this, null);
			}
			return info != null;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(c => c is T) as T;
		}

		/// <summary>
		/// Deactivating stops the object's coroutines; activating a woken object calls OnEnable.
		/// </summary>
		public void SetActive(bool value) {
			if (active == value) {
				return;
			}
			active = value;
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!value) {
					Engine.routines.RemoveAll(r => r.owner == behaviour);
				} else if (behaviour.awoken) {
					behaviour.Call("OnEnable");
				}
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (MonoBehaviour behaviour in Behaviours()) {
				received |= behaviour.Call(methodName);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.active && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(o => o.active && o.tag == tag);
		}

		internal List<MonoBehaviour> Behaviours() {
			return components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
		}
	}

	public enum Space { World, Self }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 localEulerAngles { get { return rotation.eulerAngles; } }

		public void Rotate(Vector3 eulers, Space relativeTo) {
			Vector3 e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + eulers.x, e.y + eulers.y, e.z + eulers.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator *(Vector3 v, float d) {
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta) {
				return target;
			}
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + (target.x - current.x) * step, current.y + (target.y - current.y) * step, current.z + (target.z - current.z) * step);
		}
	}

	/// <summary>
	/// Keeps the Euler angles it was made from, each brought into 0 to 360 as Unity reports them.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
		}

		static float Wrap(float angle) {
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public class Texture2D : Object {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>
	/// Kept in memory for the life of the process.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		/// <summary>
		/// Set by the host.
		/// </summary>
		public static NetworkReachability internetReachability;
		public static string loadedLevelName { get; internal set; }
		internal static string levelToLoad;

		/// <summary>
		/// Takes effect at the end of the frame. The host builds the new scene's objects.
		/// </summary>
		public static void LoadLevel(string name) {
			levelToLoad = name;
		}

		public static void OpenURL(string url) {
			Debug.Log("OpenURL " + url);
		}

		public static void Quit() {
			Debug.Log("Application quits");
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		/// <summary>
		/// The keys the host holds down.
		/// </summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}
	}

	public static class Random {
		/// <summary>
		/// The host may put a seeded or fixed generator here.
		/// </summary>
		public static System.Random generator = new System.Random();

		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Debug {
		/// <summary>
		/// Every line logged since the last Engine.Reset.
		/// </summary>
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message) {
			lines.Add(message.ToString());
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The host's side of the engine: the frame loop and the scene's objects.
	/// </summary>
	public static class Engine {
		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal int frame;
			internal float wait;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static int frameCount;

		/// <summary>
		/// Runs one frame of the given seconds, scaled by Time.timeScale.
		/// </summary>
		public static void Frame(float seconds) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!behaviour.awoken && behaviour.gameObject.activeSelf) {
					behaviour.awoken = true;
					behaviour.Call("Awake");
					behaviour.Call("OnEnable");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.awoken && !behaviour.started && behaviour.gameObject.activeSelf) {
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.started && behaviour.gameObject.activeSelf) {
					behaviour.Call("Update");
				}
			}
			foreach (Routine routine in routines.ToArray()) {
				if (routine.frame == frameCount || !routines.Contains(routine)) {
					continue;
				}
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 0) {
					routines.Remove(routine);
					Run(routine);
				}
			}
			if (Application.levelToLoad != null) {
				objects.Clear();
				routines.Clear();
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
			}
		}

		/// <summary>
		/// Clears the scene and everything the engine keeps, as a new start of the app would.
		/// </summary>
		public static void Reset(string levelName) {
			objects.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Debug.lines.Clear();
			Input.held.Clear();
			Time.timeScale = 1;
			Application.loadedLevelName = levelName;
			Application.levelToLoad = null;
		}

		/// <summary>
		/// Advances the routine to its next yield; WaitForSeconds holds it back that many scaled seconds.
		/// </summary>
		internal static void Run(Routine routine) {
			if (routine.body.MoveNext() && routine.owner.gameObject.activeSelf) {
				WaitForSeconds delay = routine.body.Current as WaitForSeconds;
				routine.wait = delay == null ? 0 : delay.seconds;
				routines.Add(routine);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray()) {
				all.AddRange(o.Behaviours());
			}
			return all;
		}
	}
}
