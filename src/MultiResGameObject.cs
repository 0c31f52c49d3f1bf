using UnityEngine;

/**
* MultiResGameObject class is responsible for adjusting the Game Objects according to fit any size window
* This class is applied once a prefab.
*/
public class MultiResGameObject : MonoBehaviour {

	public bool MultiresPosition = true;
	public bool MultiresScale = true;
	// Use this for initialization
	void Start () {

		float width = Screen.width;
		float height = Screen.height;
		
		float xScale = transform.localScale.x;
		// Rescales from an 800x480 design aspect; at 1280x720 a scale of 1 becomes 0.6 * 1.778 ≈
		// 1.07.
		float newXScale = xScale * 480/800 * width / height;
		
		
		if (MultiresScale == true)
		{
			transform.localScale = new Vector3(newXScale,transform.localScale.y,transform.localScale.z);
		}
		if(MultiresPosition == true)
		{
			float newX = transform.localPosition.x*480/800 * width / height;
			transform.localPosition = new Vector3(newX,transform.localPosition.y, transform.localPosition.z);

		}

	}
}
