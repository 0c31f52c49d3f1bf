// Stand-in for the Unity engine: the player's frame loop. Host is this stand-in's own API (not
// Unity's), through which the example and the tests build scenes, set input and step frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		public const float FrameTime = 0.02f;

		// Makes the objects of scene n, as a scene file would.
		public static Action<int> sceneBuilder;
		// Where Debug.Log and the printing stand-ins write.
		public static Action<string> log = Console.WriteLine;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static int pendingLevel = -1;
		static int frame;
		static HashSet<Tuple<Rigidbody, BoxCollider, BoxCollider>> contacts = new HashSet<Tuple<Rigidbody, BoxCollider, BoxCollider>>();

		internal class Pending {
			public MonoBehaviour owner;
			public string method;
			public float at;
		}

		public static void Reset() {
			Load(-1);
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.WindowsEditor;
			Screen.width = 1280;
			Screen.height = 720;
			Time.timeScale = 1;
			Time.time = 0;
			PlayerPrefs.values.Clear();
			Input.held = Input.heldBefore = false;
			Input.keysDown.Clear();
			log = Console.WriteLine;
		}

		public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }

		// Loads a scene at once, as the player does at start.
		public static void LoadLevel(int index) { Load(index); }

		public static void SetPointer(Vector3 screenPoint) { Input.mousePosition = screenPoint; }
		public static void SetButton(bool held) { Input.held = held; }
		public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

		// Every object of the scene, active or not.
		public static GameObject FindAny(string name) { return objects.Find(g => g.name == name); }

		public static void Quit() {
			foreach (MonoBehaviour b in Live()) Send(b, "OnApplicationQuit", null);
		}

		public static void Frame() {
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			// Physics runs once per frame here, at the frame's scaled time step; Unity steps it in
			// FixedUpdate at its own fixed rate, which can be zero, one or several times in one
			// frame.
			StepPhysics();
			foreach (MonoBehaviour b in Live())
				if (!b.started && IsLive(b)) { b.started = true; Send(b, "Start", null); }
			foreach (MonoBehaviour b in Live())
				if (b.started && IsLive(b)) Send(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (frame >= c.resumeFrame && Time.time >= c.resumeAt && !Advance(c)) coroutines.Remove(c);
			}
			foreach (Pending p in invokes.ToArray()) {
				if (Time.time < p.at) continue;
				invokes.Remove(p);
				if (p.owner) Send(p.owner, p.method, null);
			}
			foreach (MonoBehaviour b in Live())
				if (b.started && IsLive(b)) Send(b, "LateUpdate", null);

			Input.heldBefore = Input.held;
			Input.pointerBefore = Input.mousePosition;
			Input.keysDown.Clear();
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		static void Load(int index) {
			pendingLevel = -1;
			foreach (GameObject g in objects.ToArray()) Object.Destroy(g);
			coroutines.Clear();
			invokes.Clear();
			contacts.Clear();
			if (index < 0) return;
			Application.loadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			sceneBuilder(index);
		}

		static bool IsLive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Live() {
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray()) {
						MonoBehaviour b = c as MonoBehaviour;
						// A disabled script is skipped before Awake here, so it wakes only once
						// enabled; Unity calls Awake on a disabled script of an active object.
						if (b == null || !b.enabled) continue;
						if (!b.awoken) { b.awoken = true; Send(b, "Awake", null); }
						live.Add(b);
					}
			return live;
		}

		internal static List<BoxCollider> BoxColliders() {
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy) boxes.AddRange(g.GetComponents<BoxCollider>());
			return boxes;
		}

		// Turns the wheels, then sends trigger and collision events for each rigidbody's box
		// colliders (its own and its children's) that overlap another.
		static void StepPhysics() {
			foreach (WheelCollider w in (WheelCollider[])Object.FindObjectsOfType(typeof(WheelCollider))) w.Step(Time.deltaTime);
			List<BoxCollider> boxes = BoxColliders();
			HashSet<Tuple<Rigidbody, BoxCollider, BoxCollider>> now = new HashSet<Tuple<Rigidbody, BoxCollider, BoxCollider>>();
			foreach (Rigidbody rb in (Rigidbody[])Object.FindObjectsOfType(typeof(Rigidbody))) {
				List<BoxCollider> own = boxes.FindAll(b => b.transform == rb.transform || b.transform.parent == rb.transform);
				foreach (BoxCollider mine in own)
					foreach (BoxCollider other in boxes) {
						if (own.Contains(other) || !Overlap(mine, other)) continue;
						Tuple<Rigidbody, BoxCollider, BoxCollider> pair = Tuple.Create(rb, mine, other);
						now.Add(pair);
						if (contacts.Contains(pair)) continue;
						// Only the rigidbody's own object is told, and only Enter and trigger Exit
						// are sent; Unity also tells the other collider's object and sends Stay
						// events and OnCollisionExit.
						if (mine.isTrigger || other.isTrigger) SendAll(rb.gameObject, "OnTriggerEnter", other);
						else SendAll(rb.gameObject, "OnCollisionEnter", new Collision { collider = other, contacts = new[] { new ContactPoint { thisCollider = mine, otherCollider = other } } });
					}
			}
			foreach (Tuple<Rigidbody, BoxCollider, BoxCollider> old in contacts)
				if (!now.Contains(old) && old.Item1 && (old.Item2.isTrigger || old.Item3.isTrigger)) SendAll(old.Item1.gameObject, "OnTriggerExit", old.Item3);
			contacts = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b) {
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			return amin.x < bmax.x && amax.x > bmin.x && amin.y < bmax.y && amax.y > bmin.y && amin.z < bmax.z && amax.z > bmin.z;
		}

		internal static void SendAll(GameObject target, string method, object arg) {
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour) Send((MonoBehaviour)c, method, arg);
		}

		// Calls the script's method by name, as the engine does; an exception is logged and the
		// frame goes on.
		internal static void Send(MonoBehaviour b, string method, object arg) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				IEnumerator routine = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }) as IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Print("[error] " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + b.GetType().Name + "." + method + ")");
			}
		}

		// Runs a coroutine to its next yield; false once it has ended.
		internal static bool Advance(Coroutine c) {
			if (!c.routine.MoveNext()) return false;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeFrame = frame + 1;
			c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}

		internal static void Print(string line) {
			if (log != null) log(line);
		}
	}
}
