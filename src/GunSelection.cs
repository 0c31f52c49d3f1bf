/*
 * Vehicle shop: the left and right arrows step through Guns, showing one at a time. Ownership of
 * each index is stored as "Car" plus the index set to 1, and buying spends the saved "Score".
 * Update checks that ownership every frame to show or hide the lock and buy button and to record
 * the shown vehicle as "SelectedCar". Select loads scene 2 only for an owned vehicle.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour {
	public TextMesh txTotalSocre;
	public GameObject Locked;
	public GameObject[] Guns;
	private int Currentindex;
	private bool IscurrentGunLocked;
	private int Totalscore;
	private int[] gunPoints;
	private int shownIndex;
	
	public GameObject right,left;
	private RaycastHit hit;
	
	public GameObject Select, buyButton, backButton;
	public Camera cam;
	public AudioClip buttonClick;
	
	public GameObject loading;
	public GameObject gunObj;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("SelectedTractor", "Tractor");
		Time.timeScale = 1;
		txTotalSocre.text = " "+PlayerPrefs.GetInt("Score").ToString()+"$";
		Totalscore = PlayerPrefs.GetInt("Score");
		// Prices by index; index 0 costs nothing and is marked owned in Start.
		gunPoints = new int[]{0,7500,9000};
		for(int i = 1; i < Guns.Length; i ++)
		{
			Guns[i].SetActive(false);
		}
		IscurrentGunLocked = false;
		Currentindex = 0;
		// shownIndex starts at 0, so this marks the first vehicle as owned.
		PlayerPrefs.SetInt("Car"+shownIndex,1);
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit))
		{
			audio.PlayOneShot (buttonClick);
			if(hit.collider.gameObject == left && Currentindex > 0)
			{
				Guns[Currentindex].SetActive(false);
				Currentindex --;
				Guns[Currentindex].SetActive(true);
				shownIndex = Currentindex;
			}
			if(hit.collider.gameObject == right && Currentindex < Guns.Length-1)
			{
				Guns[Currentindex].SetActive(false);
				Currentindex ++;
				Guns[Currentindex].SetActive(true);
				if(Currentindex > 0)
				{	shownIndex = Currentindex;	}
			}
			if(hit.collider.gameObject == Select && IscurrentGunLocked == false)
			{	
				loading.SetActive(true);
				Application.LoadLevel(2);	
				
			}
			if(hit.collider.gameObject == buyButton)
			{
				CheckLocked(shownIndex);
				Debug.Log(shownIndex);
			}
			if(hit.collider.gameObject == backButton)
			{
				Application.LoadLevel(0);
			}
			
		}
		// Polled every frame, so a purchase made above shows as unlocked on the next frame with no
		// extra call.
		if(PlayerPrefs.GetInt("Car"+shownIndex) == 1)
		{
			Locked.SetActive(false);
			buyButton.SetActive(false);
			IscurrentGunLocked = false;
			PlayerPrefs.SetString("SelectedCar", Guns [shownIndex].name);
		}
		else
		{
			IscurrentGunLocked = true;
			buyButton.SetActive(true);
			Locked.SetActive(true);	
		}
	}
	void CheckLocked(int current){
		
		// The score must be strictly greater than the price: with 8000, index 1 at 7500 is bought
		// and leaves 500, while index 2 at 9000 stays locked.
		if(Totalscore > gunPoints[current] && current > 0)
		{
			Debug.Log("here");
			Totalscore -= gunPoints[current];
			PlayerPrefs.SetInt("Score",Totalscore);
			txTotalSocre.text = " "+PlayerPrefs.GetInt("Score").ToString()+"$";
			
			IscurrentGunLocked = false;
			PlayerPrefs.SetInt("Car"+shownIndex,1);
			PlayerPrefs.SetString("SelectedCar", Guns [current].name);
		}
		else
		{
			IscurrentGunLocked = true;
		}
	}
}
