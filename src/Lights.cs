using UnityEngine;

public class Lights : MonoBehaviour {
	public GameObject light;
	public float DipperDelay;
	private float current,temp,temp2;
	// Use this for initialization
	void Start () {
		current = Time.time;
		temp = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// For DipperDelay seconds the light stays on, then it stays off for DipperDelay seconds,
		// and the cycle restarts.
		if(current+DipperDelay>Time.time){
			light.SetActive(true);
			temp = Time.time;
		}
		else if(current<Time.time){
			if(temp+DipperDelay>Time.time){
				light.SetActive(false);
			}
			else{
				current = Time.time;
			}	
		}
	}
}
