using UnityEngine;

/// <summary>
/// Toggles the enabled state of the inner camera of the car whose iscollided flag is set, when this
/// object is clicked outside game over and pause.
/// </summary>
public class CameraSwitch : MonoBehaviour {

		public GameObject MainCamera;
		public Camera InsideCamera;
		public Camera hcamera;
		RaycastHit hit;
		bool inside;
	// Use this for initialization
		void Start () {
		InsideCamera = CheckWhichCarIsEnabled ();
		}
	
	// Update is called once per frame
		void Update () {
		InsideCamera = CheckWhichCarIsEnabled ();

	
		Ray ray = hcamera.ScreenPointToRay (Input.mousePosition);

		if (InsideCamera != null && Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hit) && hit.collider.gameObject == gameObject && !GameController.isGameover && !GameController.isPaused) {
			if (!inside) {

				InsideCamera.enabled = false;
					Debug.Log ("enter");

				inside = true;

			} else { 

				InsideCamera.enabled = true;
				inside = false;

			}
		}


		
	}

	/// <summary>
	/// Returns the first child camera of a CarController with iscollided set, or null if none;
	/// Update ignores clicks while it is null.
	/// </summary>
	public Camera CheckWhichCarIsEnabled(){

		CarController[] carScriptArray = FindObjectsOfType (typeof(CarController)) as CarController[];
		foreach (CarController car in carScriptArray){

			if(car.iscollided){
			
				return car.gameObject.GetComponentInChildren<Camera>();
			}

		}


		return null;
	}	
}
