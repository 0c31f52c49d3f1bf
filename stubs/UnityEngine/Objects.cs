// Stand-in for the Unity engine: objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Destruction takes effect at once here; Unity defers it until after the current frame's
		/// Update loop, so the object stays usable until then.
		/// </summary>
		public static void Destroy(Object o) {
			Component c = o as Component;
			if (c != null) {
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			GameObject g = o as GameObject;
			if (g != null) {
				Host.objects.Remove(g);
				g.destroyed = true;
				foreach (Component k in g.components) k.destroyed = true;
				foreach (Transform child in g.transform.children.ToArray()) Destroy(child.gameObject);
			}
		}

		// Components of that type on active objects, as an array of that very type.
		public static Object[] FindObjectsOfType(Type type) {
			List<Component> found = new List<Component>();
			foreach (GameObject g in Host.objects.ToArray())
				if (g.activeInHierarchy) found.AddRange(g.FindAll(type));
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity, and a newly
		/// active script's Awake waits for Host's next pass.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		internal List<Component> FindAll(Type type) {
			return components.FindAll(c => type.IsInstanceOfType(c));
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy) { b.awoken = true; Host.Send(b, "Awake", null); }
			return c;
		}

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component { return FindAll(typeof(T)).ConvertAll(c => (T)c).ToArray(); }

		// Searches this object and its active children, depth first.
		public T GetComponentInChildren<T>() where T : Component {
			if (!activeInHierarchy) return null;
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>
		/// Sent even to an inactive object, and quietly skipped where no script has the method;
		/// Unity sends nothing to inactive objects and by default logs an error when there is no
		/// receiver.
		/// </summary>
		public void SendMessage(string methodName) { Host.SendAll(this, methodName, null); }

		public static GameObject Find(string name) {
			// Matches the whole name only; Unity also accepts a slash-separated path.
			return Host.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// An unknown tag gives null here, where Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Keeps the local values, as the example sets them after parenting.
		public Transform parent {
			get { return parentTransform; }
			// Unity's setter keeps the world position instead.
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition); }
			set {
				if (parent == null) { localPosition = value; return; }
				Vector3 p = Quaternion.Inverse(parent.rotation) * (value - parent.position), s = parent.lossyScale;
				localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field, so changing it sends no OnEnable or OnDisable, unlike Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int resumeFrame;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started, awoken;

		// Runs to the first yield now; the frame loop resumes it after each Update.
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (Host.Advance(c)) Host.coroutines.Add(c);
			return c;
		}

		public void Invoke(string methodName, float time) {
			Host.invokes.Add(new Host.Pending { owner = this, method = methodName, at = Time.time + time });
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
