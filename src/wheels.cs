using UnityEngine;

/// <summary>
/// Drives the truck from on-screen buttons hit by a ray from hcamera. "Race" sets gas, "Brake"
/// clears it, and the steering buttons turn the front wheels while held.
/// </summary>
public class wheels : MonoBehaviour {
	
	
	/// <summary>
	/// whels needs at least four entries, each with a WheelCollider. Indices 2 and 3 are the
	/// steered pair and line up with fdisk 0 and 1.
	/// </summary>
	public Transform[] tyres;
	public Transform[] whels;
	public Transform[] fdisk;
	public Vector3 Center_of_Mass;
	public Vector3 Center_of_Mass_Break;
	
	public Camera hcamera;		//Camera to ray cast and detect button touch
	


	private bool gas;
	
	private bool rightmove;
	private bool leftmove;
	private Ray ray;
	private RaycastHit hit;
	
	// Use this for initialization
	void Start () {
		
		gas = false;
		
		rigidbody.centerOfMass = new Vector3(rigidbody.centerOfMass.x,-1.5f,rigidbody.centerOfMass.z);
		// Replaces the -1.5 Y set just above, so Center_of_Mass alone decides the result.
		rigidbody.centerOfMass=Center_of_Mass;
		
	}

	
	// Update is called once per frame
	void Update () {
		
		ray = hcamera.ScreenPointToRay(Input.mousePosition);
		// Presses count only when the ray hits some collider; a release counts anywhere.
		if(Physics.Raycast(ray,out hit))
		{
			if (Input.GetMouseButtonDown(0))
			{
				//To get which button is being pressed
				
				
				if(hit.collider.name == "Race")
				{		
					rigidbody.centerOfMass = Center_of_Mass;
					// gas stays set after the touch ends; only Brake clears it.
					gas = true;
					rightmove=false;
					leftmove=false;
				}
				if(hit.collider.name == "Brake")
				{
					rigidbody.centerOfMass = Center_of_Mass_Break;
					gas = false;
					rightmove=false;
					leftmove=false;
					
				}
				if(hit.collider.name == "rightsteering")
				{
					
					rightmove=true;
					leftmove=false;
				}
				if(hit.collider.name == "leftsteering")
				{
					leftmove=true;
					rightmove=false;
				}
			}
		}
			
			// Ending the touch stops steering but leaves gas or brake as it was.
			if (Input.GetMouseButtonUp(0))
			{
				rightmove=false;
				leftmove=false;
			}
			
		
		
		
		//Logic for Race and Break Implementation

		
		if(gas)
		{
			
			print("motor torque is calling ");
			
			//Adding motor torque to the wheel collider properties
			GetCollider(0).motorTorque = 10;
			GetCollider(1).motorTorque = 10;
			GetCollider(2).motorTorque = 10;
			GetCollider(3).motorTorque = 10;
			
			//Making brake torque as zero
			
			GetCollider(0).brakeTorque = 0;
			GetCollider(1).brakeTorque = 0;
			GetCollider(2).brakeTorque = 0;
			GetCollider(3).brakeTorque = 0;
			
			//Applying the rotation to the wheels

			tyres[0].Rotate ( GetCollider(0).rpm *15 * Time.deltaTime , 0 , 0 );
			tyres[1].Rotate ( GetCollider(1).rpm *15 * Time.deltaTime , 0 , 0 );
			tyres[2].Rotate ( GetCollider(2).rpm *15 * Time.deltaTime , 0 , 0 );
			tyres[3].Rotate ( GetCollider(3).rpm *15 * Time.deltaTime , 0 , 0 );
			

			
		}
		else
		{
			print("break torque is calling ");
			
			//Making motor torque as zero
			GetCollider(0).motorTorque = 0;
			GetCollider(1).motorTorque = 0;
			GetCollider(2).motorTorque = 0;
			GetCollider(3).motorTorque = 0;
			
			//Adding brake torque to the wheel collider properties
			
			GetCollider(0).brakeTorque = 50;
			GetCollider(1).brakeTorque = 50;
			GetCollider(2).brakeTorque = 50;
			GetCollider(3).brakeTorque = 50;

		}
		

		//Logic for left/right steering detection
		
		if(leftmove)
		{
		
			GetCollider(2).steerAngle=-6;
			GetCollider(3).steerAngle=-6;
			
			// The disks show the steer angle.
			fdisk[0].localRotation = Quaternion.Euler( 0, GetCollider(2).steerAngle ,0); 
			fdisk[1].localRotation = Quaternion.Euler( 0, GetCollider(3).steerAngle ,0); 

		}
		else if(rightmove)
		{
			GetCollider(2).steerAngle=6;
			GetCollider(3).steerAngle=6;

			fdisk[0].localRotation = Quaternion.Euler( 0, GetCollider(2).steerAngle ,0); 
			fdisk[1].localRotation = Quaternion.Euler( 0, GetCollider(3).steerAngle ,0); 

		}
		else
		{
			GetCollider(2).steerAngle=0;
			GetCollider(3).steerAngle=0;


			fdisk[0].localRotation = Quaternion.Euler( 0, GetCollider(2).steerAngle ,0); 
			fdisk[1].localRotation = Quaternion.Euler( 0, GetCollider(3).steerAngle ,0); 
		}
		
	}
	WheelCollider GetCollider(int n)
	{
		// Looks the component up again on every call, several times per frame.
		return whels[n].gameObject.GetComponent<WheelCollider>();
	}


	
}
