using UnityEngine;

public class distanceActivateBar : MonoBehaviour {
	public Transform heap;
	public GameObject Bars;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(heap && transform) {
			// Bars is shown only within 15 units of heap. Once heap is destroyed, the check is
			// skipped and Bars keeps its last state.
			if(Vector3.Distance(transform.position,heap.position) <15f) {
				Bars.SetActive(true);
			}
			else {
				Bars.SetActive(false);
			}
		}
		
	}
}
