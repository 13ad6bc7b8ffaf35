// Stand-in of Unity's player loop and its static services (Application, Time, Input, GUI, Screen,
// PlayerPrefs, Random). Engine is the stand-in's own entry for the host: it holds the scene, loads
// levels through the host's loader and runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		public static Action<int> loader;	// builds scene n into the emptied scene
		public static bool quit;
		public static Vector2? click;		// the host's GUI click of this frame, origin top left
		internal static int pendingLevel = -1;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();

		// Takes an object out of the scene, so that it serves as a prefab for Instantiate.
		public static GameObject Prefab (GameObject g) {
			Leave(g);
			return g;
		}

		internal static void Leave (GameObject g) {
			scene.Remove(g);
			foreach (Transform child in g.transform.children)
				Leave(child.gameObject);
		}

		// One frame: Start for new behaviours, then FixedUpdate, Update, coroutines and OnGUI; the
		// frame's touches and click end with it, and a level asked for is loaded.
		public static void Frame () {
			Load();
			Each("Start");
			Each("FixedUpdate");
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!scene.Contains(c.owner.gameObject) || !c.owner.gameObject.activeInHierarchy)
					coroutines.Remove(c);
				else if (Time.time >= c.resumeAt)
					Step(c);
			}
			Each("OnGUI");
			Input.touches = new Touch[0];
			click = null;
			Time.time += Time.deltaTime;
			Load();
		}

		static void Each (string message) {
			foreach (GameObject g in scene.ToArray())
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !b.enabled || !g.activeInHierarchy || !scene.Contains(g))
						continue;
					if (message == "Start" ? started.Add(b) : started.Contains(b))
						b.Send(message);
				}
		}

		static void Load () {
			if (pendingLevel < 0)
				return;
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			scene.Clear();
			started.Clear();
			coroutines.Clear();
			loader(Application.loadedLevel);
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			Step(c);
			return c;
		}

		static void Step (Coroutine c) {
			coroutines.Remove(c);
			if (!c.routine.MoveNext())
				return;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.time + (wait != null ? wait.seconds : 0);
			coroutines.Add(c);
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The level is loaded at the end of the frame, or by the next frame when the host asks.
		public static void LoadLevel (int index) { Engine.pendingLevel = index; }
		public static void Quit () { Engine.quit = true; }
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector2 position;	// screen point, origin bottom left
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches { get; set; } = new Touch[0];
	}

	public class GUIStyle {
		public static GUIStyle none { get; } = new GUIStyle();
	}

	public static class GUI {
		public static bool Button (Rect position, string text) { return Engine.click.HasValue && position.Contains(Engine.click.Value); }
		public static bool Button (Rect position, Texture image) { return Button(position, ""); }
		public static bool Button (Rect position, Texture image, GUIStyle style) { return Button(position, ""); }
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen {
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static ScreenOrientation orientation { get; set; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static bool HasKey (string key) { return prefs.ContainsKey(key); }
		public static int GetInt (string key) { int value; prefs.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear(); }
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float value { get { return (float)random.NextDouble(); } }
		public static float Range (float min, float max) { return min + (max - min) * value; }
	}
}
