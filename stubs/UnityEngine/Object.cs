// Stand-in of Unity's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, RectTransform): objects join the running scene, components get their messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		// Copies the original's object, with its components and children, into the scene there.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component component = original as Component;
			GameObject copy = Copy(component != null ? component.gameObject : (GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return component != null ? copy.GetComponent(component.GetType()) : copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name, original.transform.GetType());
			copy.tag = original.tag;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
				if (!(c is Transform))
					copy.Attach(c.Copy());
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		// Takes an object out of the scene.
		public static void Destroy (Object obj) {
			// This acts at once, handles only a GameObject and sends no OnDisable or OnDestroy.
			// Any other Object fails the cast, unlike Unity, which also destroys components and
			// waits until the end of the frame.
			Engine.Leave((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject () : this("New Game Object") {}

		// Joins the running scene; a Transform type among the components takes the place of the plain Transform.
		public GameObject (string name, params Type[] components) {
			this.name = name;
			Type transformType = typeof(Transform);
			foreach (Type t in components)
				if (typeof(Transform).IsAssignableFrom(t))
					transformType = t;
			transform = (Transform)Attach((Component)Activator.CreateInstance(transformType));
			foreach (Type t in components)
				if (t != transformType)
					AddComponent(t);
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && parentActive; } }
		bool parentActive { get { return transform.parent == null || transform.parent.gameObject.activeInHierarchy; } }

		public void SetActive (bool value) {
			if (value == activeSelf)
				return;
			if (!value && parentActive)
				Message(this, "OnDisable");
			activeSelf = value;
			if (value && parentActive)
				Message(this, "OnEnable");
		}

		static void Message (GameObject g, string message) {
			if (!g.activeSelf)
				return;
			foreach (Component c in g.components.ToArray())
				if (c is Behaviour && ((Behaviour)c).enabled)
					c.Send(message);
			foreach (Transform child in g.transform.children.ToArray())
				Message(child.gameObject, message);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.requiredComponent) == null)
					AddComponent(r.requiredComponent);
			return Attach((Component)Activator.CreateInstance(type));
		}

		// Awake and OnEnable come at once, as they do for a component added while the game runs.
		internal Component Attach (Component c) {
			c.gameObject = this;
			components.Add(c);
			c.Send("Awake");
			if (c is Behaviour && activeInHierarchy)
				c.Send("OnEnable");
			return c;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent (Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public static GameObject Find (string name) {
			foreach (GameObject g in Engine.scene)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) {
			foreach (GameObject g in Engine.scene)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag(tag); }
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		public T GetComponentInParent<T> () where T : Component {
			for (Transform t = transform; t != null; t = t.parent)
				if (t.GetComponent<T>() != null)
					return t.GetComponent<T>();
			return null;
		}

		/// <summary>
		/// Children are searched whether they are active or not, unlike Unity's default, which
		/// skips inactive objects.
		/// </summary>
		public T GetComponentInChildren<T> () where T : Component {
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				if (found == null)
					found = child.GetComponentInChildren<T>();
			return found;
		}

		internal virtual Component Copy () { return (Component)MemberwiseClone(); }

		// Calls the message's method by name, as Unity does, if the component's class has one.
		internal void Send (string message) {
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				((Action)Delegate.CreateDelegate(typeof(Action), this, m))();
		}
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (value == on)
					return;
				on = value;
				if (gameObject.activeInHierarchy)
					Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Keeps the local values, so the object moves with its new parent.
		public Transform parent {
			get { return parentTransform; }
			// Unity's parent setter keeps the world position, rotation and scale instead.
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint (Vector3 point) { return position + rotation * Vector3.Scale(LossyScale(), point); }
		public Vector3 TransformPoint (float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

		public Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 local = Quaternion.Inverse(rotation) * (point - position);
			Vector3 scale = LossyScale();
			return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
		}

		Vector3 LossyScale () { return parent == null ? localScale : Vector3.Scale(parent.LossyScale(), localScale); }

		public void LookAt (Transform target, Vector3 worldUp) { rotation = Quaternion.LookRotation(target.position - position, worldUp); }

		// Follows a path of child names, such as "a/b/c".
		public Transform Find (string name) {
			Transform t = this;
			foreach (string part in name.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null)
					return null;
			}
			return t;
		}
	}

	public class RectTransform : Transform {
		public Rect rect;
	}
}
