/*
 * Runs the vehicle selection screen. Clicks are raycast from Hcamera onto the Next, Back, buy,
 * back and Select objects. The static carnumber picks which of the three models is shown and
 * followed, and CarController reads it in the next scene. Ownership is stored in PlayerPrefs as
 * "Car"+number = 1. Buying subtracts the price from the saved "Score".
 */
using UnityEngine;

public class CarSelectionControll : MonoBehaviour {

	/// <summary>
	/// Static, so the value survives LoadLevel(2) for CarController. Start resets it to 0.
	/// </summary>
	public static int carnumber = 0;

	
	public GameObject next;
	public GameObject back;

	public Camera Hcamera;
	RaycastHit hit;

	public SmoothFollow smoothfollow;
	
	public TextMesh txTotalSocre;
	public GameObject Locked;
	public GameObject[] Guns ;
	
	int Currentindex = 0;
	bool IscurrentGunLocked = false;
	private int Totalscore = 0;
	private int[] gunPoints;
	
	private int temp=0;


	public GameObject right;
	public GameObject left;
	public GameObject Select;
	public GameObject buyButton;
	public GameObject backButton;

	public Camera cam;

	public AudioClip buttonClick;
	private GameObject selectedCar;


	void Start () {

		smoothfollow= GameObject.Find ("Main Camera").GetComponent<SmoothFollow> ();

		carnumber = 0;

		Time.timeScale = 1;
	 
		txTotalSocre.text = " "+PlayerPrefs.GetInt("Score").ToString()+ "$";

		Totalscore = PlayerPrefs.GetInt("Score");

		// Prices are indexed by carnumber; car 0 is free.
		gunPoints = new int[]{0,5000,12000};
		
		IscurrentGunLocked  = false;
		
		Currentindex = 0;
	
		
		// Car 0 is always marked owned.
		PlayerPrefs.SetInt ("Car"+carnumber, 1);
		
		
	}

	void Update(){

		
		Ray ray = Hcamera.ScreenPointToRay (Input.mousePosition);
		
		
		if (Physics.Raycast (ray, out hit)) {
				
				
				if (Input.GetMouseButtonDown (0) == true) {
						
						
						if (hit.collider.gameObject.name == "Next") {
								
							print("next");
							
							// Next and Back move carnumber by one. The switch below hides Back at
							// 0 and Next at 2.
							carnumber ++;
							
							print (carnumber);
								
						}
						
						if (hit.collider.gameObject.name == "Back") {
								print ("back");
								carnumber--;
								print (carnumber);
						}
												
						
						if (hit.collider.gameObject == buyButton) {
								
								CheckLocked (carnumber);

						}
						
						
						if(hit.collider.gameObject == backButton) {
								
								Application.LoadLevel(0);
								
						}
						
						// Only an unlocked car can be chosen. Its name comes from selectedCar,
						// which the switch below set on an earlier frame.
						if (hit.collider.gameObject == Select){

								if(!IscurrentGunLocked){
								Debug.Log(selectedCar.name);
								PlayerPrefs.SetString("SelectedTractor",selectedCar.name);
								
								Application.LoadLevel(2);
							}
						}
				}
		}
		

		switch (carnumber) {

		case 0:
				
				// Bus1
		Guns [0].SetActive (true);
		Guns [1].SetActive (false);
		Guns [2].SetActive (false);
				
		selectedCar = GameObject.Find ("Bus1");
		smoothfollow.SetTarget (GameObject.Find ("Bus1").transform);
		smoothfollow.distance = 19;
		smoothfollow.height = 6;
		   

		back.SetActive(false);
				break;

		case 1:
				
				// Bus2
		Guns [0].SetActive (false);
		Guns [1].SetActive (true);
		Guns [2].SetActive (false);
				

		selectedCar = GameObject.Find ("Bus2");
		
		smoothfollow.SetTarget (GameObject.Find ("Bus2").transform);
		smoothfollow.distance = 19;
		smoothfollow.height = 6;

		next.SetActive(true);
		back.SetActive(true);
				break;
				
		case 2:
				
				// Bus3
		Guns [0].SetActive (false);
		Guns [1].SetActive (false);
		Guns [2].SetActive (true);
				

		selectedCar = GameObject.Find ("Bus3");
		smoothfollow.SetTarget (GameObject.Find ("Bus3").transform);
		smoothfollow.distance = 19;
		smoothfollow.height = 6;
		
		next.SetActive(false);
				break;
				
		}


		// The lock display is rebuilt from PlayerPrefs every frame, so a purchase shows up on the
		// next Update.
		if(PlayerPrefs.GetInt("Car"+carnumber)==1){

			Locked.SetActive(false);
			buyButton.SetActive(false);
			
			IscurrentGunLocked =   false;
			
			PlayerPrefs.SetString("SelectedCar",Guns[carnumber].name);
		}else{
			IscurrentGunLocked =  true;
			buyButton.SetActive(true);
			Locked.SetActive(true);
		}


	}

	/// <summary>
	/// Example: with Totalscore 6000 and current 1, 6000 ≥ 5000, so the score becomes 1000, "Car1"
	/// is saved as owned and the car unlocks. Car 0 is never bought here because current must be
	/// greater than 0.
	/// </summary>
	void CheckLocked(int current){
		
		
		Debug.Log (Totalscore + "    " + gunPoints[current] + "   "+ current);
		
		if (Totalscore >= gunPoints [current] && current > 0) {
			
			Debug.Log ("here");
			
			Totalscore = Totalscore - gunPoints[current];
			
			
			PlayerPrefs.SetInt ("Score", Totalscore);
			
			txTotalSocre.text = " "+PlayerPrefs.GetInt("Score").ToString()+ "$";
			
			IscurrentGunLocked = false;
			
			PlayerPrefs.SetInt ("Car"+carnumber, 1);
			
			
			PlayerPrefs.SetString("SelectedCar",Guns[current].name);
			
			
		} else {
			
			IscurrentGunLocked = true;
			
		}
		
		
		
	}
}
