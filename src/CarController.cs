/*
 * Drives one vehicle with WheelColliders from on-screen gas, brake and gear pads that are picked
 * by raycasts from hcamera. Start places the pads against the right screen edge, reads steering
 * and four-wheel-drive settings from PlayerPrefs and starts a looping idle sound. Each Update does
 * three things: it points the follow camera at the bus chosen by CarSelectionControll.carnumber,
 * reads the mouse in the editors or touches elsewhere into apply_gas and apply_brakes, and turns
 * those into motor and brake torque. Trigger and collision callbacks report game over through the
 * GameController on "UiCamera", or freeze time with a warning panel. The iscollided flag marks
 * which car instance does crash checks.
 */
using UnityEngine;


public class CarController : MonoBehaviour {

	public Transform[] wheels;
	public Transform[] frdisks;
	public Transform[] tyre;
	public Transform[] trailerTyres;
	GameObject car;
	
	public Vector3 Center_of_Mass;
	public Vector3 Center_of_Mass_Break;

	public float enginePower;
	/// <summary>
	/// power and brake are zeroed at the top of each Update and rebuilt from input. steer is not
	/// changed by this class; Update copies it to the front colliders each frame.
	/// </summary>
	public float power=0f,brake=0f,steer=0f;
	public bool isForwardGear;
	private string gearstring = "Forward";
	public float maxSteer=30f;
	public float divider = 30f;
	private int keypressed;
	public bool isTrailer;
	private bool isCollisionEnable = true;
	
	public GameObject gas,breakpad,gear,gear_base;
	public Camera hcamera;
	 
	bool front = false;
	bool back = false;

	bool apply_gas = false;
	bool apply_brakes = false;
	bool isPaused = false;
	bool animat;
	
	CarController carscript;


	Vector3 v3StartRot;
	Vector2 v2Axis;
	float fStartAngle;
	bool flag;
	
	Vector2 lastMousePosition;
	public float totalRotation = 0f;
	bool reachedMaxRotation;
	
	bool isMouseUp;
	private bool EngineStart = true;
	

	RuntimePlatform platform;
	RaycastHit hitt;
	public int i = 0;
	RaycastHit hit;
	RaycastHit hit2;
	Ray ray;
	bool isGameOver = false;
	WheelHit whit;

	public bool isFourWheelDrive = false;
	public bool isGameStart = false;
	public AudioClip sound_carIdle;
	public AudioSource carIdle_audio;

	public AudioClip crashsound;
	public bool soundPlay = true;
	public bool soundStopFlag = true;

	/// <summary>
	/// Time since level load when the level started, or when the last collision that was not a
	/// crash check happened. Update sets isCollisionEnable back on 0.5 s after this time.
	/// </summary>
	float timeToCollide;
	 string previousCollider = string.Empty;

	Texture2D handleTexture;


	void  Start ()
	{

		// Resets the static flags shared by all instances, starts with both cameras and both
		// warning panels off, and selects the outer camera.
		hidebuttons = false;
		outercamera = true;
		
		innercamera.enabled = false;
		outcamera.enabled = false;
		
		PleasedoCare.SetActive (false);
		Safenow.SetActive (false);
		
		// outercamera was set to true just above, so only the SmoothFollow lookup runs here.
		if (outercamera) {
			smoothfollow = GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ();
		} else {
			
			outcamera.enabled = false;
			innercamera.enabled = true;
		}


		TruckContorls = (Texture)Resources.Load ("Truck", typeof(Texture));
		ExcuvatorControls = (Texture)Resources.Load ("Excuvator", typeof(Texture));
		
		timeToCollide = Time.timeSinceLevelLoad;

		isCollisionEnable = true;
		
		// Update restores this centre of mass each frame. Braking swaps in Center_of_Mass_Break
		// for that frame.
		rigidbody.centerOfMass = Center_of_Mass;
		isForwardGear = true;
		apply_gas = false;
		apply_brakes = false;
		platform = Application.platform;
	
		carscript = GetComponent<CarController>();
		flag = false;



		gas = GameObject.Find ("Gas");
		breakpad = GameObject.Find ("Break");
		gear = GameObject.Find ("Gearlevel");
		gear_base = GameObject.Find ("Gear_Base");
		
		
		breakpad.transform.localScale = new Vector3 (7.5f, 7.5f, 7f);
		gas.transform.localScale = new Vector3 (4, 4, 4);
		
		{
			
			
			// Each pad is projected to the screen, its x is replaced by an offset from the right
			// edge, and it is projected back with the same depth so it keeps its distance from the
			// camera. Example: on a 1280-wide screen the gas pad's x becomes 1280 −
			// Utils.getX(70).
			Vector3 screenPoint = hcamera.WorldToScreenPoint (gas.transform.position);
			screenPoint.x = Screen.width - Utils.getX (70f);
			
			Vector3 worldPoint = hcamera.ScreenToWorldPoint (screenPoint);
			gas.transform.position = worldPoint;
			
			
			
			screenPoint = hcamera.WorldToScreenPoint (breakpad.transform.position);
			screenPoint.x = Screen.width - Utils.getX (180);
			
			
			worldPoint = hcamera.ScreenToWorldPoint (screenPoint);
			breakpad.transform.position = worldPoint;
			

			screenPoint = hcamera.WorldToScreenPoint (GameObject.Find ("gear").transform.position);
			screenPoint.x = Screen.width - Utils.getX (80);
			
			worldPoint = hcamera.ScreenToWorldPoint (screenPoint);
			GameObject.Find ("gear").transform.position = worldPoint;
			
		}
		

		
		// The saved "steer" setting defaults to 15, which gives 270 / 15 = 18.
		divider = 270f / PlayerPrefs.GetInt ("steer", 15);
		// GetInt without a default returns 0 when the key is missing, so four-wheel drive is off
		// unless it was saved as 1.
		isFourWheelDrive =PlayerPrefs.GetInt ("fourwheeldrive")==1;

		sound_carIdle = 	(AudioClip)Resources.Load ("Sounds/Car Idle", typeof(AudioClip));
		handleTexture = (Texture2D)Resources.Load ("handle", typeof(Texture2D));


		// A new AudioSource is added per Start. It loops the idle clip at volume 0.2 and begins
		// after 2 seconds. Update later raises its pitch while gas is held.
		carIdle_audio = transform.gameObject.AddComponent<AudioSource>();
		carIdle_audio.clip = sound_carIdle;
		carIdle_audio.playOnAwake = false;
		carIdle_audio.rolloffMode = AudioRolloffMode.Linear;
		carIdle_audio.volume = 0.2f;
		carIdle_audio.loop = true;
		carIdle_audio.PlayDelayed (2);

		// Only the car flagged iscollided gets the pad textures here. ChangeTexture applies the
		// same choice on demand.
		if (iscollided) {
				
				switch (CT) {
						
				case ControlsTexture.Truck:
						gas.renderer.material.mainTexture = TruckContorls;
						breakpad.renderer.material.mainTexture = TruckContorls;
						break;
				
				
				case ControlsTexture.Excuvator:
						gas.renderer.material.mainTexture = ExcuvatorControls;
						breakpad.renderer.material.mainTexture = ExcuvatorControls;
						break;
				
				}
		}


	}
	/// <summary>
	/// Puts the texture for the CT style on both pads. Both pads share one texture.
	/// </summary>
	public void ChangeTexture(){
		
		switch (CT) {
			
		case ControlsTexture.Truck:
			gas.renderer.material.mainTexture = TruckContorls;
			breakpad.renderer.material.mainTexture = TruckContorls;
			break;
		
		
		case ControlsTexture.Excuvator:
			gas.renderer.material.mainTexture = ExcuvatorControls;
			breakpad.renderer.material.mainTexture = ExcuvatorControls;
			break;
		
		}
		
	}

	/// <summary>
	/// SoundPlayOneTime and SoundStop flip soundPlay and soundStopFlag in opposite directions;
	/// SoundStop also halts the idle loop.
	/// </summary>
	public void SoundPlayOneTime(){
		soundPlay = false;
		soundStopFlag = true;
	}

	public void SoundStop() {

				carIdle_audio.Stop ();
				soundStopFlag = false;
			    soundPlay = true;
		}

	public void isGameStarted(bool temp){

				isGameStart = temp;
		}

	/// <summary>
	/// Only resets the lever's look; isForwardGear is left as it is.
	/// </summary>
	public void Default(){



		gear.animation.Play ("GearUpAnimation");

	}

	void Update () {

		// Runs every frame, so changing the static outercamera switches the view on the next
		// Update. SmoothFollow is found again each time.
		if (outercamera) {
				
				outcamera.enabled = true;
				smoothfollow = GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ();
				
				
				
				innercamera.enabled = false;
		} else {
				
				
				
				outcamera.enabled = false;
				innercamera.enabled = true;
		}

		// Sets the follow target to Bus1–Bus3 at distance 13 and height 3.5. Any other carnumber
		// leaves the target unchanged.
		switch (CarSelectionControll.carnumber) {

		case 0:
				
				if (outercamera) {
						
						outcamera.enabled = true;
						smoothfollow.SetTarget (GameObject.Find ("Bus1").transform);
						smoothfollow.distance = 13;
						smoothfollow.height = 3.5f;
						
				} else {
						
						
						
						innercamera.enabled = true;
						outcamera.enabled = false;
				}
				
				break;
		case 1:
				
				if (outercamera) {
						
						outcamera.enabled = true;
						smoothfollow.SetTarget (GameObject.Find ("Bus2").transform);
						smoothfollow.distance = 13;
						smoothfollow.height = 3.5f;
						
				} else {
						
						
						
						innercamera.enabled = true;
						outcamera.enabled = false;
				}
				
				break;
				
		case 2:
				
				if (outercamera) {
						
						outcamera.enabled = true;
						smoothfollow.SetTarget (GameObject.Find ("Bus3").transform);
						smoothfollow.distance = 13;
						smoothfollow.height = 3.5f;
						
				} else {
						
						
						
						innercamera.enabled = true;
						outcamera.enabled = false;
				}
				
				break;
				
		
		
		}




		// Once the game is over, no input, torque or wheel animation is processed.
		if (!GameController.isGameover) {
				
				// The mouse ray is replaced by one from the first touch when a touch exists.
				ray = hcamera.ScreenPointToRay (Input.mousePosition);
				
				if (Input.touchCount > 0) {
						
						ray = hcamera.ScreenPointToRay (Input.GetTouch (0).position);
						
						
				}
				
				// Resets the centre of mass, the unpressed pad pose and the torque inputs, so only
				// this frame's input produces torque.
				rigidbody.centerOfMass = Center_of_Mass;
				
				gas.transform.localRotation = Quaternion.Euler (90f, 180, 0f);
				breakpad.transform.localRotation = Quaternion.Euler (90f, 180, 0f);
				
				power = 0f;
				brake = 0f;
				

				int i = 0;
				
				Touch touch;
				int touchCount = Input.touchCount;

				if (touchCount == 0) {
						// With no touches on Android and iPhone both pads are released.
						if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
								power = 0f;
								brake = 0f;
								apply_brakes = false;
								apply_gas = false;
						}
				}

				// Set again below when gas is held this frame. It drives the idle pitch.
				touchDown = false;

				#region Touch and Click for apply gas and apply brakes
				
				// Mouse path in the Mac and Windows editors; every other platform uses the touch
				// loops below.
				if (platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor) {

						#region MouseKeys
						ray = hcamera.ScreenPointToRay (Input.mousePosition);
						
						if (Physics.Raycast (ray, out hit)) {

								// Gas reacts while the button is held. Brake and gear react only
								// on the press frame. apply_brakes then stays on until the button
								// is released.
								if (Input.GetMouseButton (0)) {

										if (hit.collider.gameObject == hornButton && !EngineStart) {
												audio.PlayOneShot (hornSound);
										}

										if (hit.collider.gameObject.name == "Gas") {
												
												apply_gas = true;
												apply_brakes = false;
												touchDown = true;
										}
								}

								if (Input.GetMouseButtonDown (0)) {

										if (hit.collider.gameObject.name == "Break") {
												
												apply_brakes = true;
												apply_gas = false;
										}

										if (hit.collider.gameObject.name == "Gearlevel") {
												
												// The animation is chosen from the gear before the
												// flip. Forward plays the down animation and
												// switches to reverse.
												if (isForwardGear) {
														hit.collider.gameObject.animation.Play ("GearDownAnimation");  
												} else {
														hit.collider.gameObject.animation.Play ("GearUpAnimation");
												}
												
												
												isForwardGear = !isForwardGear;
										}
								}
						}

								#region Mouse Up Events
								
								// Releasing the button anywhere lets go of gas and brake.
								if (Input.GetMouseButtonUp (0)) {
												
												power = 0f;
												brake = 0f;
												
												apply_brakes = false;
												apply_gas = false;
								}
								#endregion
						#endregion


						#region soundControls
						
						// Pitch rises 0.01 per frame while gas is held, until it passes 1.4.
						// Starting from 1.0 that takes about 41 frames. Otherwise it falls 0.02
						// per frame back to about 1.0.
						if (touchDown) {
								
								if (carIdle_audio.pitch <= 1.4f) {
										carIdle_audio.pitch += 0.01f;
								}
						}
						else {
								if (carIdle_audio.pitch > 1.0f) {
										
										carIdle_audio.pitch -= 0.02f;
								} else if (carIdle_audio.pitch < 0f) {
										carIdle_audio.pitch = 0f;
								}
						}

						#endregion

				} 
				// Mobile Click and touch controls
				else {

						// First pass over touches: a touch that begins on a pad presses gas, brake
						// or gear, and a touch that ends over gas or brake releases both.
						for (i = 0; i < touchCount && !isGameOver; i++) {
								
								touch = Input.GetTouch (i);
								ray = hcamera.ScreenPointToRay (touch.position);
								
								
								if (Physics.Raycast (ray, out hit)) {

										if (touch.phase == TouchPhase.Began) {

												#region MobileHornControl
												if (hit.collider.gameObject == hornButton && StartTheCar) {
														audio.PlayOneShot (hornSound);
												}
												#endregion

												if (hit.collider.gameObject.name == "Gas") {
														
														apply_gas = true;
														apply_brakes = false;
														touchDown = true;
												}
												
												
												if (hit.collider.gameObject.name == "Break") {
														
														apply_brakes = true;
														apply_gas = false;
												}
												
												
												if (hit.collider.gameObject.name == "Gearlevel") {
														
														if (isForwardGear) {
																hit.collider.gameObject.animation.Play ("GearDownAnimation");  
														} else {
																hit.collider.gameObject.animation.Play ("GearUpAnimation");
														}
														
														
														isForwardGear = !isForwardGear;
												}
										}

										if (touch.phase == TouchPhase.Ended) {

												if (hit.collider.gameObject.name == "Gas" || hit.collider.gameObject.name == "Break") {
														
														power = 0f;
														brake = 0f;
														
														apply_brakes = false;
														apply_gas = false;
												}
										}
								}
						}
								

						// Second pass: touchDown is true if any touch, in any phase, is over Gas.
						// The loop stops at the first such touch.
						touchDown = false;

						i = 0;


						
						for ( i=0; i < touchCount && !isGameOver; i++) {
								
								
								touch = Input.GetTouch (i);
								ray = hcamera.ScreenPointToRay (touch.position);


								if (Physics.Raycast (ray, out hit) && hit.collider.gameObject.name == "Gas") {
										
										touchDown = true;

										break;
								}

						}	


						// While the idle sound plays, holding gas keeps apply_gas on only while
						// pitch ≤ 1.4. Releasing it clears gas while pitch is at least 1.0.
						if (carIdle_audio.isPlaying && touchDown) {
							
							if (carIdle_audio.pitch <= 1.4f) {
								carIdle_audio.pitch += 0.01f;
								apply_gas = true;
								apply_brakes = false;
							}
							
						} else if (carIdle_audio.isPlaying && !touchDown && carIdle_audio.pitch >= 1f) {
								carIdle_audio.pitch -= 0.02f;
								power = 0f;
								brake = 0f;
								apply_gas = false;
						}
						

				}

				#endregion
						
				#region ApplyGasBreak
				// Gas takes priority over brake. power is ±0.6 depending on gear. Brake is 5 % of
				// the mass, so a 1000 kg body gets 50, and the brake centre of mass is used for
				// that frame.
				if (apply_gas) {
						
						gas.transform.localRotation = Quaternion.Euler (65f, 180, 0f);
						if (isForwardGear) {
								power = 0.6f;
						} else {
								power = -0.6f;
								
						}
				} 

				else if (apply_brakes) {
						breakpad.transform.localRotation = Quaternion.Euler (65f, 180, 0f);
						rigidbody.centerOfMass = Center_of_Mass_Break;
						brake = rigidbody.mass * 0.05f;
						
				}

			

				#endregion ApplyGasBreak
				
				// Example: enginePower 1000 in reverse gives −0.6 × 1000 = −600 motor torque.
				power = power * enginePower;
				
				// Colliders 0 and 1 are the steered wheels. MoveTheTyres also turns frdisks 0 and
				// 1 from them.
				GetCollider (0).steerAngle = steer;
				GetCollider (1).steerAngle = steer;
				
				
				// Any brake clears motor torque on all four colliders.
				if (brake > 0) {
						
						GetCollider (0).brakeTorque = brake;
						GetCollider (1).brakeTorque = brake;
						GetCollider (2).brakeTorque = brake;
						GetCollider (3).brakeTorque = brake;
						
						
						GetCollider (0).motorTorque = 0;
						GetCollider (1).motorTorque = 0;
						GetCollider (2).motorTorque = 0;
						GetCollider (3).motorTorque = 0;
						
						
				} else {
						
						// With no brake, any brake torque left from an earlier frame or from Pause
						// is cleared, and power drives all four colliders.
						GetCollider (0).brakeTorque = 0;
						GetCollider (1).brakeTorque = 0;
						GetCollider (2).brakeTorque = 0;
						GetCollider (3).brakeTorque = 0;
						
						GetCollider (0).motorTorque = power;
						GetCollider (1).motorTorque = power;
						GetCollider (2).motorTorque = power;
						GetCollider (3).motorTorque = power;
						
						if (isFourWheelDrive) {
								GetCollider (0).motorTorque = power;
								GetCollider (1).motorTorque = power;
						}
				}
				

				// rpm × 6 converts revolutions per minute to degrees per second. Example: 100 rpm
				// at a 0.02 s frame gives 100 × 6 × 0.02 = 12 for the chain animation speed.
				switch (SetStyleofvehicle) {
				case SetCarStyle.Simple:
						
						MoveTheTyres ();
						
						
						break;
				
				case SetCarStyle.Chain:
						
						transform.animation["chainAnimation"].wrapMode = WrapMode.Loop;
						transform.animation["chainAnimation"].layer = 0;
						transform.animation.Play ("chainAnimation");
						transform.animation["chainAnimation"].speed = GetCollider (0).rpm * 6 * Time.deltaTime;
						
						break;

				}
				
				// isCollisionEnable comes back on once 0.5 s have passed since timeToCollide.
				if (Time.timeSinceLevelLoad - timeToCollide > 0.5f && isCollisionEnable == false) {
					isCollisionEnable = true;
				}



				
		}

		
	}


	
	

	/// <summary>
	/// Entering "terrin" or "dangerzone1" ends the game with message 3. The two zone triggers
	/// instead show a panel, freeze time with timeScale 0, hide the buttons and stop steering.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		
		if (other.collider.name == "terrin") {
			 
            GameObject.Find ("UiCamera").GetComponent<GameController>().GameOverMessage(3);
					
		}


		

		if (other.collider.name == "dangerzone1") {
			GameObject.Find ("UiCamera").GetComponent<GameController>().GameOverMessage(3);
		}

		if (other.collider.name == "zoneTriger1") {
			PleasedoCare.SetActive(true);
			Time.timeScale = 0;
			hidebuttons = true;
			GameController.StopSteer ();
		}
		if (other.collider.name == "zoneTriger2") {
			Safenow.SetActive(true);
			Time.timeScale = 0;
			hidebuttons = true;
			GameController.StopSteer ();
		}
	}


	/// <summary>
	/// Leaving the first zone shows the Safenow panel with the same freeze.
	/// </summary>
	void OnTriggerExit(Collider other) {


	
		
		if (other.collider.name == "zoneTriger1") {
			Safenow.SetActive(true);
			Time.timeScale = 0;
			hidebuttons = true;
			GameController.StopSteer ();
		}
	}

	public void stopAllSounds() {

						carIdle_audio.Stop ();

		}


	/// <summary>
	/// The front disks yaw to the colliders' steer angles. The tyres spin about x by rpm × 6 ×
	/// deltaTime degrees per frame.
	/// </summary>
	public void MoveTheTyres()
	{
		frdisks[0].localRotation = Quaternion.Euler(0, GetCollider (0).steerAngle, 0);
		frdisks[1].localRotation = Quaternion.Euler(0, GetCollider (1).steerAngle, 0);

			tyre[0].Rotate (GetCollider(0).rpm*6*Time.deltaTime,0,0);
			tyre[1].Rotate (GetCollider(1).rpm*6*Time.deltaTime,0,0);
			tyre[2].Rotate (GetCollider(1).rpm*6*Time.deltaTime,0,0);
			tyre[3].Rotate (GetCollider(1).rpm*6*Time.deltaTime,0,0);

	}


	/// <summary>
	/// GetComponent runs on every call. wheels must hold at least four entries, because indexes 0–3
	/// are used throughout.
	/// </summary>
	WheelCollider GetCollider(int  n)
	{
		return wheels[n].gameObject.GetComponent<WheelCollider>();
	}
	
	/// <summary>
	/// Holds the car with brake torque of 0.9 times mass on all four wheels and cuts motor torque.
	/// </summary>
	public void Pause(bool val)
	{
		// Pause(false) also applies the hold torque. The next Update that reaches the torque step
		// with no brake sets brakeTorque back to zero.
		isPaused = val;
		
		power = 0;
		brake = 0;
		apply_brakes= false;
		apply_gas = false;
		GetCollider(0).brakeTorque = rigidbody.mass*0.9f;
		GetCollider(1).brakeTorque = rigidbody.mass*0.9f;
		GetCollider(2).brakeTorque = rigidbody.mass*0.9f;
		GetCollider(3).brakeTorque = rigidbody.mass*0.9f;
		GetCollider(0).motorTorque = 0;
		GetCollider(1).motorTorque = 0;
		GetCollider(2).motorTorque = 0;
		GetCollider(3).motorTorque = 0;
	}
	
	void SetGameOverWithCrash(bool val)
	{
		isGameOver = val;
	}

	/// <summary>
	/// Marks the car that is in play. It gates crash detection and the pad textures in Start, and
	/// CameraSwitch uses it to find the inner camera. It is cleared after the first crash, so game
	/// over fires once per car.
	/// </summary>
	public bool iscollided = false;

	/// <summary>
	/// Only the active car checks non-Terrain hits. The first contact where either collider is
	/// tagged "Collider" ends the game, plays the crash sound and stops the loop. Every other
	/// collision just records timeToCollide.
	/// </summary>
	void OnCollisionEnter(Collision collision) {

		if(iscollided && collision.collider.tag != "Terrain"){
			
				for(int i = 0;i<collision.contacts.Length;i++){
							ContactPoint contact = collision.contacts[i];					
						
							if(contact.thisCollider.tag == "Collider" || contact.otherCollider.tag == "Collider" ){

				
							GameObject.Find("UiCamera").GetComponent<GameController>().GameOverMessage(3);
								audio.PlayOneShot (crashsound);
																 iscollided = false;
								break;

									}
					}
				  
			
		
	
		}else{
			timeToCollide = Time.timeSinceLevelLoad;
		}


	}
	
	void OnCollisionStay(Collision collision) {
		
	}

	RaycastHit hitinside;
	bool StartTheCar = false;
	public AudioClip Carignition;
	public GameObject StartTheCarText;
	public GameObject hornButton;
	public AudioClip hornSound;


	/// <summary>
	/// These helpers look only at the first touch and return false when there are no touches.
	/// </summary>
	bool isTouchDown(){
		
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				return true;
			}
		}
		return false;
	}
	
	bool isTouchMoved(){
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				return true;
			}
		}
		return false;
	}
	
	bool isTouchEnded(){
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				return true;
			}
		}
		return false;
	}
	
	public float Brake;


	public Texture TruckContorls;
	public Texture ExcuvatorControls;

	public SetCarStyle SetStyleofvehicle;
	public ControlsTexture  CT;

	public SmoothFollow smoothfollow;
	public  GameObject PleasedoCare;
	public  GameObject Safenow;
	

	/// <summary>
	/// Static, so every CarController shares it. The zone triggers set it, and Start clears it.
	/// </summary>
	public static bool hidebuttons;
	

	public Camera innercamera;
	public Camera outcamera;
	
	/// <summary>
	/// Static camera mode shared by all instances. true follows the vehicle with the outer camera,
	/// false uses the inside one.
	/// </summary>
	public static bool outercamera;

	private bool touchDown;


	public enum ControlsTexture{
		Truck,Excuvator
	}

	public enum SetCarStyle{
		Simple,Chain
	}

}
