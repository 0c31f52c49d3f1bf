/*
 * Keeps a snow heap at its starting height once it has been pushed, and lets physics move it only
 * while the ploughtruck is near and the wheel is turning.
 */
using UnityEngine;

public class SnowHeap : MonoBehaviour {

	private Vector3 currentPosition;
	private float startScaleY;
	public Transform snoweffects;
	private bool isCollided;
	public WheelCollider Wheelcol;
	private float t;
	// Use this for initialization
	void Start () {
		currentPosition = transform.position;
		startScaleY = transform.localScale.y;
		t = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if((transform.position - currentPosition).magnitude > 0.01f) {
			if(transform.lossyScale.y < 80.0498f) {
				transform.localScale = new Vector3(transform.localScale.x,startScaleY,transform.localScale.z);
				isCollided = true;
			} 
		}

		currentPosition = transform.position;

		// Within 12 units and above 0.1 rpm the body turns non-kinematic; otherwise it is
		// kinematic and physics no longer moves it.
		if(Vector3.Distance(transform.position,GameObject.FindGameObjectWithTag("ploughtruck").transform.position) <12f &&Wheelcol.rpm > 0.1f) {
			transform.rigidbody.isKinematic = false;
		}
		else {
			transform.rigidbody.isKinematic = true;
		}
		
		
	}
}
