// Stand-in for the Unity engine, which is a host that is not rebuilt here: the frame loop,
// coroutines, scene loading, saved settings and the log.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	// The stand-in's own frame call (Unity has none): the host runs the game one frame at a time.
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float due;
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (var script in Scripts()) if (!script.started) { script.started = true; Call(script, "Start"); }
			foreach (var script in Scripts()) Call(script, "Update");
			foreach (var routine in routines.ToArray()) if (Time.time >= routine.due) Step(routine);
			foreach (var script in Scripts()) Call(script, "OnGUI");
			foreach (var destroy in destroys.ToArray())
				if (Time.time >= destroy.Value) { destroys.Remove(destroy); DestroyNow(destroy.Key); }
		}

		// Enabled scripts on active objects, checked one by one as the pass reaches them.
		static IEnumerable<MonoBehaviour> Scripts () {
			return objects.ToArray().Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(s => s && s.enabled);
		}

		internal static void Call (MonoBehaviour script, string method, params object[] args) {
			var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null)
				found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : args, null);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		// Runs to the next yield; a coroutine ends with its object.
		static void Step (Routine routine) {
			if (!routine.owner || !routine.body.MoveNext()) { routines.Remove(routine); return; }
			var wait = routine.body.Current as WaitForSeconds;
			routine.due = Time.time + (wait == null ? 0f : wait.seconds);
		}

		internal static void DestroyAt (Object obj, float due) { destroys.Add(new KeyValuePair<Object, float>(obj, due)); }

		internal static void DestroyNow (Object obj) {
			if (obj is GameObject) ((GameObject)obj).DestroyTree();
			else if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class RequireComponent : System.Attribute {
		internal readonly System.Type type;

		public RequireComponent (System.Type type) { this.type = type; }
	}

	public static class Debug {
		public static void Log (object message) { System.Console.WriteLine(message); }
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// Build indices and scene names are not linked here: loading by one leaves the other unknown.
	public static class Application {
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel (int index) { Load(index, ""); }

		public static void LoadLevel (string name) { Load(-1, name); }

		// As in Unity, loading a level empties the scene.
		static void Load (int index, string name) {
			Debug.Log("Application.LoadLevel " + (index < 0 ? name : index.ToString()));
			foreach (var o in Engine.objects.ToArray()) if (o) o.DestroyTree();
			loadedLevel = index;
			loadedLevelName = name;
		}

		public static void OpenURL (string url) { Debug.Log("Application.OpenURL " + url); }

		public static void Quit () { Debug.Log("Application.Quit"); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) { ints[key] = value; }

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}
	}
}
