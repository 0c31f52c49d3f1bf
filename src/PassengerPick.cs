using UnityEngine;
using System.Collections;

/// <summary>
/// A pick happens when a downward ray of up to 10 units from this object hits one of Passengers.
/// The passenger then walks until it is hidden 1.5 seconds later.
/// </summary>
public class PassengerPick : MonoBehaviour {
	
	public GameObject [] Passengers;		//Array to hold passengers
	
	private RaycastHit hit;					//Holds the data of the ray cast
	private int currentIndex;				//To identify the current passenger
	private bool picking;					//To identify a passenger is clicked already or not
	public bool Ismoving;
	private float DelayTime;
	public int totalpassengers;
	/// <summary>
	/// Static so other scripts can read it; set true once a picked passenger starts walking.
	/// </summary>
	public static bool activeoutercamera;
	// Use this for initialization
	void Start ()
	{
		activeoutercamera = false;
		currentIndex = 0;
		picking = false;
		Ismoving = false;
		// Only the first passenger starts visible; DeactivateTimer shows the others again after
		// each pick.
		for(int i=1;i<Passengers.Length;i++) {
			Passengers[i].SetActive(false);
		}
	}

	//Method detects user touch on the passenger and plays animations
	void Update(){
		for(int i=0;i<Passengers.Length;i++)
		{
			//This "If" statement detects the touch of a passenger and toggles the value of "picking"

			if(Physics.Raycast(transform.position,transform.TransformDirection(Vector3.down),out hit,10))
			{
				// picking blocks a new pick until DeactivateTimer clears it, so only one pick runs at
				// a time.
				if(!picking) {
					if ( hit.collider.gameObject == Passengers[i])
					{ 
						// Held kinematic during the pick; DeactivateTimer restores physics.
						transform.rigidbody.isKinematic=true;
						picking = true;
						DelayTime = Time.time;//Capturing a timestamp, Soon after passenger was clicked/
						currentIndex = i; //current Index of passengers
						StartCoroutine(DeactivateTimer());
						StartCoroutine(MovePassengers());
					}
				}
			}
		}
	}

	//Method is called with in 1.5 seconds of passenger being clicked, Actvates the passegner and moves the passenger 
	//away by using translate
	IEnumerator MovePassengers() {

		// Moves each child forward at 2 units per second in its own frame, once per frame, until the
		// passenger is hidden 1.5 seconds after the pick.
		while(DelayTime+1.5f > Time.time) {
			for(int i=0;i<Passengers[currentIndex].transform.childCount;i++) {
				//Actvating the passenger
				if(!Passengers[currentIndex].transform.GetChild(i).gameObject.activeSelf) {
						Passengers[currentIndex].transform.GetChild(i).gameObject.SetActive(true);
				}

				//Playing animations by calling the methods in TEST.cs
				Passengers[currentIndex].transform.GetChild(i).GetComponent<TEST>().IdletoWalk();
				Passengers[currentIndex].transform.GetChild(i).transform.Translate(0,0,2*Time.deltaTime);
				activeoutercamera = true;
			}
			yield return null;
		}
	}

	//Method deactivates the children of the current passenger
	private void DeactivatePassenger() {
		for(int i=0;i<Passengers[currentIndex].transform.childCount;i++) {
			Passengers[currentIndex].transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	//Timer Method for hiding the passenger after some seconds
	IEnumerator DeactivateTimer() {
		yield return new WaitForSeconds(1.5f);
		DeactivatePassenger();
		rigidbody.isKinematic=false;
		// The first pick, always index 0 as only it starts visible, shows the other passengers;
		// the one just picked is then hidden.
		for(int i=1;i< Passengers.Length && currentIndex == 0;i++) {			
			Passengers[i].SetActive(true);
		}
		picking = false;
		Passengers[currentIndex].SetActive(false);

		//Call message method to take care , If the passenger is the last one.
		if ( totalpassengers ==1 ){
		GameObject.Find("UiCamera").GetComponent<GameController>().GameOverMessage(2);
		}
		else{
			totalpassengers--;
		}
	}
}
