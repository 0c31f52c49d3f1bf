using UnityEngine;

/// <summary>
/// Rescales this object's X scale and X position once, at start, by the ratio of the current aspect
/// (width/height) to the 800x480 reference aspect.
/// </summary>
public class MultiresolutionObject : MonoBehaviour
{

	/*
	 * Class to change object positions, according the screen resolutions 
	 * Presently it handle only X - axis movements for landscape orientation
	 */

	public float x;
	public float y;

	private SpriteRenderer render;

	// Use this for initialization
	void Start ()
	{  
		//Setting the screen orientation to landscape left 

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		render = gameObject.GetComponent<SpriteRenderer>();

		Vector3 wsPoint = Camera.main.WorldToScreenPoint (render.transform.localScale); 
		float width = Screen.width;
		float height = Screen.height;

		float xScale = transform.localScale.x;

		float newXScale = xScale * 480 / 800 * width / height;

		// Only the X scale changes. For example, on a 1280x720 screen, 480/800*1280/720 ≈ 1.067,
		// so an X scale of 3 becomes 3.2.
		transform.localScale = new Vector3(newXScale , transform.localScale.y , transform.localScale.z);
		
		//Multiply the original position with the screen resolution to get the multiresolutional position
		
		float posWidth800x480 = transform.localPosition.x * 480 / 800 * width / height;
						
		transform.localPosition = new Vector3( posWidth800x480, transform.localPosition.y , transform.localPosition.z);
	}

	/// <summary>
	/// Applies the same ratio to the current local X, so calling it twice on one object applies the
	/// ratio twice.
	/// </summary>
	public static void MultiScaleX(GameObject obj)
	{
		// The float position comes first, so the whole expression stays in float; starting with
		// Screen.width / Screen.height would divide integers.
		float posWidth800x480 = obj.transform.localPosition.x * 480 / 800 * Screen.width / Screen.height;
		
		obj.transform.localPosition = new Vector3( posWidth800x480, obj.transform.localPosition.y , obj.transform.localPosition.z);
	}
}
