using UnityEngine;

/// <summary>
/// The steering wheel of a level: pressed through hcamera and dragged around its centre, it turns
/// up to 270 degrees either way and steers the active car by its angle over that car's divider.
/// Letting go, or PauseThegame, centres it.
/// </summary>
public class Rotation : MonoBehaviour {

	public Camera hcamera;
	const float maxRotation = 270f;

	private RaycastHit hit;
	private bool isHeld;
	private float lastAngle;
	// Clockwise on screen is positive and steers right.
	private float totalRotation;

	void Update () {
		if (Input.GetMouseButtonDown (0) && Physics.Raycast (hcamera.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject == gameObject) {
			isHeld = true;
			lastAngle = PointerAngle ();
		}

		if (!isHeld)
			return;

		if (!Input.GetMouseButton (0)) {
			PauseThegame ();
			return;
		}

		float angle = PointerAngle ();
		float delta = lastAngle - angle;
		if (delta > 180f)
			delta -= 360f;
		else if (delta < -180f)
			delta += 360f;
		lastAngle = angle;

		totalRotation = Mathf.Clamp (totalRotation + delta, -maxRotation, maxRotation);
		Steer ();
	}

	// Angle of the pointer around the wheel's centre on screen, counter-clockwise in degrees.
	float PointerAngle () {
		Vector3 centre = hcamera.WorldToScreenPoint (transform.position);
		return Mathf.Atan2 (Input.mousePosition.y - centre.y, Input.mousePosition.x - centre.x) * Mathf.Rad2Deg;
	}

	void Steer () {
		transform.localRotation = Quaternion.Euler (0, 0, -totalRotation);
		CarController[] cars = FindObjectsOfType (typeof(CarController)) as CarController[];
		foreach (CarController car in cars) {
			car.steer = totalRotation / car.divider;
		}
	}

	/// <summary>
	/// Centres the wheel and the steer, for pause, the dialogs and game over.
	/// </summary>
	public void PauseThegame () {
		isHeld = false;
		totalRotation = 0f;
		Steer ();
	}
}
