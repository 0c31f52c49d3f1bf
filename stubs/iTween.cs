// Replacement for the iTween tween library: MoveTo slides an object's x along an elastic ease,
// then sends "oncomplete" to "oncompletetarget" (the moved object where none is given).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType {
		easeInOutElastic
	}

	Hashtable args;
	float fromX, elapsed;

	public static Hashtable Hash(params object[] pairs) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fromX = target.transform.position.x;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float time = System.Convert.ToSingle(args["time"]);
		float t = time > 0 ? Mathf.Clamp01(elapsed / time) : 1;
		Vector3 p = transform.position;
		transform.position = new Vector3(fromX + (System.Convert.ToSingle(args["x"]) - fromX) * EaseInOutElastic(t), p.y, p.z);
		if (t < 1)
			return;
		Destroy(this);
		if (args.ContainsKey("oncomplete")) {
			GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			receiver.SendMessage((string)args["oncomplete"]);
		}
	}

	// Overshoots and settles at both ends; 0 at t = 0 and 1 at t = 1.
	static float EaseInOutElastic(float t) {
		if (t <= 0 || t >= 1)
			return t;
		const float period = 0.45f;
		float u = t * 2 - 1;
		float wave = Mathf.Sin((u - period / 4) * 2 * Mathf.PI / period);
		return u < 0 ? -0.5f * Mathf.Pow(2, 10 * u) * wave : 0.5f * Mathf.Pow(2, -10 * u) * wave + 1;
	}
}
