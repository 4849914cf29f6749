// Stand-in for the Unity engine's player loop and for the host around it: the host registers scenes as code
// (AddScene), presses keys and on-screen buttons for the next frame (Press) and steps frames (Frame, Run); a load
// destroys the old scene's objects, but those kept by DontDestroyOnLoad, and builds the new one. Reset starts over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Advertisements;

namespace UnityEngine {
	public static class Engine {
		public const int FramesPerSecond = 60;

		internal class Invoked {
			public MonoBehaviour target;
			public string method;
			public double time;
			public float repeat;
		}

		internal class Routine {
			public MonoBehaviour target;
			public IEnumerator steps;
			public int frame;
			public double until;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invoked> invokes = new List<Invoked> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<(GameObject target, double time)> doomed = new List<(GameObject, double)> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		static readonly OrderedDictionary<string, Action> scenes = new OrderedDictionary<string, Action> ();
		static readonly Dictionary<string, int> pressed = new Dictionary<string, int> ();
		internal static double now;
		internal static bool loading;
		internal static string activeScene = "";

		public static void AddScene (string name, Action build) { scenes[name] = build; }

		public static void Press (string name) { pressed[name] = Time.frameCount + 1; }
		public static void Press (KeyCode key) { Press (key.ToString ().ToLower ()); }
		internal static bool Pressed (string name) { return pressed.TryGetValue (name, out int frame) && frame == Time.frameCount; }

		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds * FramesPerSecond); i > 0; i--)
				Frame ();
		}

		// One frame: Start for the new behaviours, Update, due invokes and coroutines, due destroys, then loading.
		public static void Frame () {
			Time.frameCount++;
			// Every frame lasts a fixed 1/60 s of game time times timeScale, unlike Unity, whose
			// frame times vary.
			Time.deltaTime = Time.timeScale / FramesPerSecond;
			now += Time.deltaTime;
			foreach (var b in Behaviours ())
				if (!b.started && b.awoken && Runs (b)) {
					b.started = true;
					if (b.Call ("Start") is IEnumerator steps)
						Run (b, steps);
				}
			foreach (var b in Behaviours ())
				if (b.started && Runs (b))
					b.Call ("Update");
			foreach (var i in invokes.ToList ())
				if (invokes.Contains (i) && i.time <= now) {
					if (i.repeat < 0 || i.target.destroyed)
						invokes.Remove (i);
					else
						i.time += i.repeat;
					if (!i.target.destroyed)
						i.target.Call (i.method);
				}
			foreach (var r in routines.ToList ())
				if (r.target.destroyed)
					routines.Remove (r);
				else if (r.frame < Time.frameCount && r.until <= now && r.target.gameObject.activeInHierarchy)
					Step (r);
			foreach (var d in doomed.ToList ())
				if (d.time <= now) {
					doomed.Remove (d);
					Kill (d.target);
				}
			foreach (var operation in loads.ToList ())
				if ((operation.progress += 0.25f) >= 1) {
					loads.Remove (operation);
					Load (operation.scene);
					operation.isDone = true;
				}
		}

		public static void Reset () {
			foreach (var g in objects.ToList ())
				Kill (g);
			invokes.Clear ();
			routines.Clear ();
			doomed.Clear ();
			loads.Clear ();
			scenes.Clear ();
			pressed.Clear ();
			PlayerPrefs.prefs.Clear ();
			Advertisement.isInitialized = false;
			Time.frameCount = 0;
			Time.timeScale = 1;
			now = 0;
			activeScene = "";
		}

		internal static void Load (string name) {
			int index = scenes.IndexOf (name);
			if (index < 0) {
				Debug.Log ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (var g in objects.ToList ())
				if (!g.transform.root.gameObject.kept)
					Kill (g);
			activeScene = name;
			int kept = objects.Count;
			loading = true;
			try {
				scenes.GetAt (index).Value ();
			} finally {
				loading = false;
			}
			foreach (var g in objects.Skip (kept).ToList ())
				if (g.transform.parent is null)
					g.Wake ();
			foreach (var g in objects.ToList ())
				g.SendMessage ("OnLevelWasLoaded", index);
		}

		internal static void Run (MonoBehaviour target, IEnumerator steps) {
			var r = new Routine { target = target, steps = steps };
			routines.Add (r);
			Step (r);
		}

		// WaitForSeconds waits game time; anything else yielded waits for the next frame.
		static void Step (Routine r) {
			if (!r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			r.frame = Time.frameCount;
			r.until = r.steps.Current is WaitForSeconds w ? now + w.seconds : 0;
		}

		internal static GameObject Clone (GameObject original, Vector3 shift) {
			var c = new GameObject (original.name) { tag = original.tag, active = original.active };
			c.transform.position = original.transform.position + shift;
			c.transform.rotation = original.transform.rotation;
			foreach (var k in original.components)
				if (!(k is Transform)) {
					// A shallow copy: the clone's scripts keep references to the original's child
					// objects, unlike Unity's Instantiate, which points them at the clone's own
					// copies.
					var copy = (Component)k.Copy ();
					copy.gameObject = c;
					if (copy is MonoBehaviour b)
						b.awoken = b.started = false;
					c.components.Add (copy);
				}
			foreach (Transform t in original.transform)
				Clone (t.gameObject, shift).transform.parent = c.transform;
			return c;
		}

		static void Kill (GameObject g) {
			if (g.destroyed) return;
			foreach (Transform t in g.transform)
				Kill (t.gameObject);
			foreach (var b in g.Behaviours ())
				if (b.awoken) b.Call ("OnDestroy");
			g.transform.parent = null;
			g.destroyed = true;
			foreach (var k in g.components)
				k.destroyed = true;
			objects.Remove (g);
		}

		static List<MonoBehaviour> Behaviours () { return objects.ToList ().SelectMany (g => g.Behaviours ()).ToList (); }
		static bool Runs (MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }
	}
}
