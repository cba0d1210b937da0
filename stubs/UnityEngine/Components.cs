// Stand-in for the Unity engine, which is a host that is not rebuilt here: the built-in
// components and assets the scripts use. What the player would see or hear is one line on
// standard output.
using System.Collections.Generic;
using static System.FormattableString;

namespace UnityEngine {

	public class Collider : Component {
		public bool enabled = true;
	}

	public class CharacterController : Collider { }

	public class Font : Object { }

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	// A pinhole camera at its object's position looking along +Z, with a field of view of 60.
	public class Camera : Behaviour {
		public Vector3 WorldToScreenPoint (Vector3 position) {
			var d = position - transform.position;
			float focal = Screen.height / 2f / (float)System.Math.Tan(30 * System.Math.PI / 180);
			return new Vector3(Screen.width / 2f + d.x * focal / d.z, Screen.height / 2f + d.y * focal / d.z, d.z);
		}
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Debug.Log(Invariant($"AudioSource.PlayOneShot {clip.name} volume {volumeScale}"));
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Debug.Log($"AudioSource.PlayClipAtPoint {clip.name} at {position}");
		}
	}

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;

		public AnimationState this[string name] {
			get {
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public void AddClip (AnimationClip clip, string newName) { states[newName] = new AnimationState(); }

		// Plays the default clip at its state's speed.
		public bool Play () {
			var state = clip == null ? null : this[clip.name];
			if (state == null) return false;
			Debug.Log(Invariant($"Animation.Play {clip.name} speed {state.speed}"));
			return true;
		}
	}

	public class GUIStyle {
		public Font font;
		public int fontSize;
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Color contentColor = new Color(1f, 1f, 1f, 1f);

		public static void Label (Rect position, string text) {
			Debug.Log(Invariant($"GUI.Label \"{text}\" at ({position.x}, {position.y}) size {skin.label.fontSize} {contentColor}"));
		}
	}

	public static class GUILayout {
		public static void Label (string text) { Debug.Log("GUILayout.Label \"" + text + "\""); }
	}
}
