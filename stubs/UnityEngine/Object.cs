// Stand-in for the Unity engine, which is a host that is not rebuilt here: the scene objects,
// components and transforms that the scripts in src/ use, doing the work the scripts rely on.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Unity's implicit bool: false for null and for a destroyed object.
		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }

		public static void Destroy (Object obj, float t = 0f) {
			if (t > 0f) Engine.DestroyAt(obj, Time.time + t);
			else Engine.DestroyNow(obj);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent (System.Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
			var component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			// As Unity's serializer does, public array fields start empty rather than null.
			foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (field.FieldType.IsArray && field.GetValue(component) == null)
					field.SetValue(component, System.Array.CreateInstance(field.FieldType.GetElementType(), 0));
			components.Add(component);
			if (component is MonoBehaviour && activeInHierarchy) Engine.Call((MonoBehaviour)component, "Awake");
			return component;
		}

		// Calls the method, public or private, on each script of this object that has it.
		public void SendMessage (string methodName, object value) {
			foreach (var script in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(script, methodName, value);
		}

		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public static GameObject FindWithTag (string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }

		internal void DestroyTree () {
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
			transform.parent = null;
			foreach (var component in components) component.destroyed = true;
			destroyed = true;
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	// Position only: a child keeps its offset to its parent and so moves with it.
	public class Transform : Component, IEnumerable {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 offset;

		public Vector3 position {
			get { return parentTransform == null ? offset : parentTransform.position + offset; }
			set { offset = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				var world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		// Turns the position about the axis through point by angle degrees.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			var k = axis.normalized;
			var v = position - point;
			float c = (float)System.Math.Cos(angle * System.Math.PI / 180), s = (float)System.Math.Sin(angle * System.Math.PI / 180);
			var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			float dot = k.x * v.x + k.y * v.y + k.z * v.z;
			position = point + v * c + cross * s + k * (dot * (1 - c));
		}

		public IEnumerator GetEnumerator () { return children.ToArray().GetEnumerator(); }
	}
}
