// Replacement for the SmoothFollow camera script: keeps the camera distance behind and height
// above its target, moving there smoothly, and looking at the target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	const float damping = 3f;

	public void SetTarget(Transform t) {
		target = t;
	}

	void LateUpdate () {
		if (!target)
			return;
		Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt(target);
	}
}
