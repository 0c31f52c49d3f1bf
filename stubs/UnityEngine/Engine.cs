// Stand-in for the Unity engine: time, application, screen, input, saved preferences, logging,
// resources, physics queries and the Android bridge.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	// Unity's numbers for these platforms.
	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get; internal set; }
		public static bool isEditor { get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		/// <summary>
		/// Only prints the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Host.Print("[open url] " + url); }
	}

	public enum ScreenOrientation { LandscapeLeft = 3, Landscape = 3 }

	public static class Screen {
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host; on touch platforms the pointer also gives touch 0.
	public static class Input {
		internal static bool held, heldBefore;
		internal static Vector3 pointerBefore;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldBefore; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && heldBefore; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		static bool touchPlatform { get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; } }
		public static int touchCount { get { return touchPlatform && (held || heldBefore) ? 1 : 0; } }

		public static Touch GetTouch(int index) {
			if (index >= touchCount) throw new ArgumentOutOfRangeException("index");
			TouchPhase phase = GetMouseButtonDown(0) ? TouchPhase.Began : GetMouseButtonUp(0) ? TouchPhase.Ended
				: Vector3.Distance(mousePosition, pointerBefore) > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
			return new Touch { position = mousePosition, phase = phase };
		}
	}

	// Kept in memory for the whole run; level loads leave them alone.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		/// <summary>
		/// Does nothing here, unlike Unity, which writes the preferences to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Debug {
		public static void Log(object message) { Host.Print(message == null ? "Null" : message.ToString()); }
	}

	// Finds the file under Resources/ beside the build output, by its path without extension.
	public static class Resources {
		public static Object Load(string path) { return Load(path, null); }

		public static Object Load(string path, Type type) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder)) return null;
			string[] files = Directory.GetFiles(folder, Path.GetFileName(path) + ".*");
			if (files.Length == 0) return null;
			if (type == null) type = Path.GetExtension(files[0]) == ".wav" ? typeof(AudioClip) : typeof(Texture2D);
			if (type == typeof(Texture)) type = typeof(Texture2D);
			// Makes an empty object of the chosen type and reads nothing from the file, unlike
			// Unity, which loads the asset's content.
			Object loaded = (Object)Activator.CreateInstance(type);
			loaded.name = Path.GetFileName(path);
			return loaded;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public class ContactPoint {
		public Collider thisCollider, otherCollider;
	}

	public class Collision {
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);
		}

		// The nearest box collider of an active object along the ray, leaving out any that holds
		// the ray's start.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (BoxCollider box in Host.BoxColliders()) {
				float near = 0, far = float.PositiveInfinity;
				if (!Slab(origin.x, d.x, box.min.x, box.max.x, ref near, ref far)
					|| !Slab(origin.y, d.y, box.min.y, box.max.y, ref near, ref far)
					|| !Slab(origin.z, d.z, box.min.z, box.max.z, ref near, ref far)) continue;
				if (near > 0 && near <= distance && (hit.collider == null || near < hit.distance))
					hit = new RaycastHit { collider = box, distance = near };
			}
			return hit.collider != null;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far) {
			if (Mathf.Abs(d) < 1e-6f) return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	// The Android plug-in bridge: prints each call that would go to Java.
	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args) { Print(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args) {
			Print(methodName, args);
			// Whatever T is, this gives a new object of the same class name, where Unity calls the
			// Java method and returns its result.
			return (T)(object)new AndroidJavaObject(className);
		}

		void Print(string methodName, object[] args) { Host.Print("[android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
