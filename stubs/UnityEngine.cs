// Stand-in for the Unity engine (UnityEngine): not the engine, which is not rebuilt here, but the members of it
// that the scripts, the example and the tests call, doing the engine's work on plain objects with no renderer,
// physics or sound. Engine.cs holds its player loop and the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public string name { get; set; }

		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead (a) ? Dead (b) : !Dead (b) && ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		internal Object Copy () { return (Object)MemberwiseClone (); }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var o = original as GameObject;
			GameObject c = Engine.Clone (o, position - o.transform.position);
			c.name = o.name + "(Clone)";
			c.transform.rotation = rotation;
			c.Wake ();
			return c as T;
		}

		/// <summary>
		/// Only a GameObject is handled, unlike Unity, where Destroy also removes a single
		/// component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) { Engine.doomed.Add ((obj as GameObject, Engine.now + t)); }
		/// <summary>
		/// Takes only a GameObject; Unity also accepts a component and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { (target as GameObject).kept = true; }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			if (c is MonoBehaviour b && !Engine.loading && activeInHierarchy)
				b.Wake ();
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		/// <summary>
		/// Inactive children are searched too, unlike Unity, which skips them by default.
		/// </summary>
		public T GetComponentInChildren<T> () where T : Component {
			T c = GetComponent<T> ();
			foreach (Transform t in transform)
				if (c is null)
					c = t.gameObject.GetComponentInChildren<T> ();
			return c;
		}

		public void SetActive (bool value) {
			if (active == value) return;
			active = value;
			// OnDisable goes only to this object's own scripts, unlike Unity, which also sends it
			// to the scripts of its active children.
			if (value)
				Wake ();
			else
				foreach (var b in Behaviours ())
					if (b.awoken) b.Call ("OnDisable");
		}

		/// <summary>
		/// A message that no script receives is dropped silently, unlike Unity, which logs an error
		/// by default.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			if (activeInHierarchy)
				foreach (var b in Behaviours ())
					b.Call (methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		internal List<MonoBehaviour> Behaviours () { return components.OfType<MonoBehaviour> ().ToList (); }

		// Awake (once) and OnEnable for every behaviour of an object that has become active, and of its children.
		internal void Wake () {
			if (Engine.loading || !activeInHierarchy) return;
			foreach (var b in Behaviours ())
				b.Wake ();
			foreach (Transform t in transform)
				t.gameObject.Wake ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage (methodName, value); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invoked { target = this, method = methodName, time = Engine.now + time, repeat = repeatRate });
		}
		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll (i => i.target == this && i.method == methodName); }
		public void StartCoroutine (string methodName) { Engine.Run (this, (IEnumerator)Call (methodName)); }
		public static void print (object message) { Debug.Log (message); }

		internal void Wake () {
			if (!awoken) {
				awoken = true;
				Call ("Awake");
			}
			if (enabled && gameObject.activeInHierarchy)
				Call ("OnEnable");
		}

		// Calls the script's method of that name, private ones too, as the engine does for its messages.
		internal object Call (string method, object value = null) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return null;
			return m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Transform : Component, IEnumerable {
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		/// <summary>
		/// A plain field: moving a parent leaves its children where they are, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}
		public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

		public Transform Find (string n) {
			Transform t = this;
			foreach (string part in n.Split ('/'))
				if ((t = t.children.Find (c => c.gameObject.name == part)) is null)
					return null;
			return t;
		}

		public Transform GetChild (int index) { return children[index]; }
		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static float Distance (Vector3 a, Vector3 b) { return N.Vector3.Distance (a.n, b.n); }
		internal N.Vector3 n { get { return new N.Vector3 (x, y, z); } }
	}

	public struct Quaternion {
		public float x, y, z, w;
		Quaternion (N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion n { get { return new N.Quaternion (x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }
		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion (a.n * b.n); }

		// Degrees; turns z about z, then x about x, then y about y.
		public static Quaternion Euler (float x, float y, float z) {
			const float r = MathF.PI / 180;
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * r, x * r, z * r));
		}

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection) {
			N.Vector3 f = N.Vector3.Normalize (fromDirection.n), t = N.Vector3.Normalize (toDirection.n);
			var q = new N.Quaternion (N.Vector3.Cross (f, t), 1 + N.Vector3.Dot (f, t));
			if (float.IsNaN (q.W)) return identity;
			if (q.W < 1e-6f) // opposite directions: half a turn about any axis across them
				q = new N.Quaternion (N.Vector3.Cross (f, MathF.Abs (f.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY), 0);
			return new Quaternion (N.Quaternion.Normalize (q));
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
		public static int frameCount { get; internal set; }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Held in memory only, unlike Unity, which keeps the values across sessions.
		/// </summary>
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue = 0) { return prefs.TryGetValue (key, out int v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void DeleteKey (string key) { prefs.Remove (key); }
	}

	public enum KeyCode { Space, G, Escape }

	// A key reads as held and pressed in the frame after the host presses it (Engine.Press).
	public static class Input {
		/// <summary>
		/// Reads true only in the one frame after the press, unlike Unity's GetKey, which stays
		/// true while the key is held.
		/// </summary>
		public static bool GetKey (string name) { return Engine.Pressed (name); }
		public static bool GetKeyDown (string name) { return Engine.Pressed (name); }
		public static bool GetKeyDown (KeyCode key) { return Engine.Pressed (key.ToString ().ToLower ()); }
	}

	public static class Screen {
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;
		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Application {
		// A blank 1x1 PNG stands for the picture, since no renderer is here.
		const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg==";

		/// <summary>
		/// Loads within this call, unlike Unity, which completes the load in the next frame.
		/// </summary>
		public static void LoadLevel (string name) { Engine.Load (name); }
		public static AsyncOperation LoadLevelAsync (string name) {
			var operation = new AsyncOperation { scene = name };
			Engine.loads.Add (operation);
			return operation;
		}
		// No store app is here: the address is printed.
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
		public static void CaptureScreenshot (string filename) { File.WriteAllBytes (filename, Convert.FromBase64String (BlankPng)); }
	}

	public class AsyncOperation {
		internal string scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class GL {
		public static bool invertCulling;
		public static void SetRevertBackfacing (bool revertBackFaces) { invertCulling = revertBackFaces; }
	}

	public class HideInInspector : Attribute { }
	public class AudioClip : Object { }
	public class RenderTexture : Object {
		public RenderTexture (int width, int height, int depth) { }
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		/// <summary>
		/// Stays true once Play is called, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue (name, out bool v) && v; }
	}

	public class Animation : Behaviour { }

	public class Camera : Behaviour {
		public RenderTexture targetTexture;
	}

	public class Collider : Component { }

	public class Collision {
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; private set; }
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		public static Scene GetActiveScene () { return new Scene { name = Engine.activeScene }; }
	}
}
