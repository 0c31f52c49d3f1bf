// Stand-in for the Unity engine: the built-in components the scripts use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	// Projects simply, orthographically along +z; rotation is left out.
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		float pixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * pixelsPerUnit + Screen.width / 2f, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (s.x - Screen.width / 2f) / pixelsPerUnit, c.y + (s.y - Screen.height / 2f) / pixelsPerUnit, c.z + s.z);
		}

		public Ray ScreenPointToRay(Vector3 s) {
			return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward);
		}
	}

	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public float mass = 1;
		public bool isKinematic;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 min { get { return Centre - Half; } }
		internal Vector3 max { get { return Centre + Half; } }
		Vector3 Centre { get { return transform.position + Vector3.Scale(center, transform.lossyScale); } }
		Vector3 Half {
			get {
				Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2;
				return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			}
		}
	}

	public struct WheelHit { }

	// Takes no hits; its rpm follows its torques.
	public class WheelCollider : Collider {
		public float motorTorque, brakeTorque, steerAngle;
		public float rpm { get; internal set; }

		internal void Step(float dt) {
			rpm += motorTorque * dt;
			float slow = brakeTorque * dt;
			rpm = rpm > slow ? rpm - slow : rpm < -slow ? rpm + slow : 0;
		}
	}

	public enum AudioRolloffMode { Linear = 1 }

	public class AudioClip : Object { }

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true, loop;
		public AudioRolloffMode rolloffMode;
		public float volume = 1, pitch = 1;
		bool playing;
		float playAt;

		public bool isPlaying { get { return playing && Time.time >= playAt; } }
		public void PlayDelayed(float delay) { playing = true; playAt = Time.time + delay; }
		public void Stop() { playing = false; }
		/// <summary>
		/// Plays nothing here, unlike Unity, which plays the clip once.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public enum WrapMode { Loop = 2 }

	public class AnimationState {
		public string name;
		public bool enabled;
		public WrapMode wrapMode;
		public int layer;
		public float speed = 1;
	}

	public class Animation : Behaviour, IEnumerable {
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] {
			get {
				AnimationState s = states.Find(a => a.name == name);
				// An unknown name adds a new state here, where Unity's indexer gives null.
				if (s == null) states.Add(s = new AnimationState { name = name });
				return s;
			}
		}

		public bool Play(string name) {
			foreach (AnimationState s in states) s.enabled = false;
			this[name].enabled = true;
			// Always true here; Unity returns false when the animation cannot be played.
			return true;
		}

		public bool IsPlaying(string name) { return this[name].enabled; }
		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
	}
}
