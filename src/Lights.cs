using UnityEngine;

public class Lights : MonoBehaviour {
	public GameObject light;
	public float DipperDelay;
	private float onStart,offStart,temp2;
	// Use this for initialization
	void Start () {
		onStart = Time.time;
		offStart = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// For DipperDelay seconds the light stays on, then it stays off for DipperDelay seconds,
		// and the cycle restarts.
		if(onStart+DipperDelay>Time.time){
			light.SetActive(true);
			offStart = Time.time;
		}
		else if(onStart<Time.time){
			if(offStart+DipperDelay>Time.time){
				light.SetActive(false);
			}
			else{
				onStart = Time.time;
			}	
		}
	}
}
