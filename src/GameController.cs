/*
 * Runs one driving level. Start resets the static pause and game-over flags, starts a countdown
 * sized from the scene index, slides the level name in and out, and keeps only the chosen vehicle
 * active. Update shows a help dialog once, copies camera and button flags set by the car code, and
 * turns each click on a raycast-hit object into pause, resume, restart, next level, menu or siren
 * actions. GameOverMessage stops the timer, steering and cars, then a coroutine shows the result
 * dialog. Time.timeScale is the shared pause switch, and each path that loads another scene sets
 * it back to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
	public GameObject helpdialog;
	/// <summary>
	/// Statics keep their values across scene loads, which is why Start resets both flags.
	/// </summary>
	public static bool isPaused, isGameover;
	/// <summary>
	/// Indexed by scene index minus 2, so its 21 entries cover scenes 2 to 22; scene 3 reads entry
	/// 1, which is 100.
	/// </summary>
	public static int[] timePerLevel;
	
	private RaycastHit hit;
	public Camera Hcamera;
	public GameObject Pausebutton, camerabutton, PauseDialoge, Gamedialoge, ResumeButton,
	MainMenu, Restart, Nextbutton, RestartGameDailog, Mainmenudialog;
	
	public Sprite ThiefEscaped,civilianKilled;
	public TextMesh MoneyScore, TimeScore;
	public AudioClip TouchSound, Fail, Win;
	
	private Timer t;
	private bool showads, helpShown;
	private GameObject Siren;
	private bool sirenMuted;
	public AudioSource[] sirensource;      
	private AudioListener listener;
	private SpriteRenderer levelName;
	public SmoothFollow smoothfollow;
	private GameObject[] Cars;
	private bool helpClosed, temp1=false, temp2=false;
	
	void Start ()
	{
		helpClosed = false;
		helpdialog.SetActive(false);
		smoothfollow = GameObject.Find("Main Camera").GetComponent<SmoothFollow>();
		
		showads = false;
		Time.timeScale = 1;
		isPaused = false;
		isGameover = false;
		timePerLevel = new int[] {10000,100,100,100,100,100,100,100,150,150,150,150,150,200,200,250,250,250,250,250,250};
		CreateTimer();
		Siren = GameObject.Find("Siren");
		sirensource = GetComponents<AudioSource>();
		MoveTheLevelNumber();
		listener = GameObject.Find("Main Camera").GetComponent<AudioListener>();
		
		// FindGameObjectsWithTag returns only active objects, so every vehicle must start active;
		// the loop then keeps just the one named by "SelectedTractor", which the vehicle shop's
		// Start sets to "Tractor". If no name matches, all of them are deactivated.
		Cars = GameObject.FindGameObjectsWithTag("Car");
		
		
		Debug.Log(PlayerPrefs.GetString("SelectedTractor"));
		
		foreach (GameObject item in Cars)
		{
			if(item.name == PlayerPrefs.GetString("SelectedTractor"))
			{				
				item.SetActive(true);
			}
			else
			{
				item.SetActive(false);
			}
		}
	}
	
	/* Creates the game timer */
	void CreateTimer(){
		GameObject timer = new GameObject("TimerGame");
		t = timer.AddComponent<Timer>();
		// Requires a scene index from 2 to 22; outside that range the lookup throws.
		t.SetTimeDuration(timePerLevel[Application.loadedLevel-2]);
		t.Start();
	}
	
	void OnApplicationQuit ()
	{
		FlurryAgent.Instance.logEvent("End Of Session");
		FlurryAgent.Instance.onEndSession();
	}
	
	void MoveTheLevelNumber ()
	{
		
		levelName = GameObject.Find("Names").GetComponent<SpriteRenderer>();
		levelName.sprite = Resources.Load("Names/l"+(Application.loadedLevel-2),typeof(Sprite)) as Sprite;
		
		// oncompletetarget sends the MoveBack callback to this controller rather than to the
		// sprite, so the name slides to x 7.06 and then out to x 20.9, 2.5 seconds each way.
		iTween.MoveTo(levelName.gameObject, iTween.Hash("x", 7.06f, "time", 2.5f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "MoveBack", "oncompletetarget", gameObject));
	}
	
	void MoveBack ()
	{
		iTween.MoveTo(levelName.gameObject, iTween.Hash("x", 20.9f, "time", 2.5f, "easetype", iTween.EaseType.easeInOutElastic));
	}
	
	void Update()
	{
		// Runs once, after three seconds: it freezes time and shows the help dialog until "help"
		// is tapped, which sets helpClosed.
		if((int) Time.timeSinceLevelLoad > 3 && helpClosed==false && helpShown==false){
			StopSteer();
			helpShown = true;
			helpdialog.SetActive(true);
			Pausebutton.SetActive(false);
			camerabutton.SetActive(false);
			Time.timeScale=0;
		}
		
		// Checked every frame, so while this flag stays set the outer camera is forced back on;
		// the camera button clears it before toggling for that reason.
		if(PassengerPick.activeoutercamera){
			CarController.outercamera = true;
		}
		
		if(CarController.hidebuttons)
		{
			Pausebutton.SetActive(false);
			camerabutton.SetActive(false);
		}
		
		Ray ray = Hcamera.ScreenPointToRay(Input.mousePosition);
		// The checks below are separate ifs, so every one runs against the same hit.
		if (Physics.Raycast (ray,out hit) && Input.GetMouseButtonDown(0))
		{
			if(hit.collider.gameObject == Pausebutton && !isGameover && !isPaused)
			{
				GamePause();
				listener.enabled = false;
				audio.PlayOneShot(TouchSound);
			}
			if(hit.collider.gameObject.name == "camerabutton")
			{
				audio.PlayOneShot(TouchSound);
				PassengerPick.activeoutercamera = false;
				if(CarController.outercamera == false)
				{
					CarController.outercamera = true;
				}
				else
				{
					CarController.outercamera = false;
				}
			}
			if(hit.collider.gameObject == Restart)
			{
				audio.PlayOneShot(TouchSound);
				if (Application.platform == RuntimePlatform.Android) {
					StartCoroutine(AdNetworkID_Android.ShowUnityAds());
				}
				RestartGame();
			}
			if(hit.collider.gameObject == ResumeButton)
			{
				audio.PlayOneShot(TouchSound);
				listener.enabled = true;
				ResumeGame();
			}
			if(hit.collider.gameObject == Nextbutton)
			{
				audio.PlayOneShot(TouchSound);	
				if (Application.platform == RuntimePlatform.Android) {
					AdMob.showInterstitial();
				}
				NextButton();
			}
			if(hit.collider.gameObject == MainMenu)
			{
				audio.PlayOneShot(TouchSound);
				RateUS();
				MainMenuDialoge();
			}
			if(hit.collider.gameObject == Mainmenudialog)
			{
				audio.PlayOneShot(TouchSound);
				RateUS();
				MainMenuDialoge();
			}
			if(hit.collider.gameObject == RestartGameDailog)
			{
				audio.PlayOneShot(TouchSound);
				if (Application.platform == RuntimePlatform.Android) {
					AdNetworkID_Android.initializeUnityad(false);
				}
				RestartGame();
			}
			if(hit.collider.gameObject == Siren)
			{
				if(!sirenMuted)
				{	
					// sirensource comes from GetComponents on this object, so it needs at least
					// two AudioSources; the second is the one muted by disabling it.
					sirensource[1].enabled = false;
					sirenMuted = true;
				}
				else
				{
					sirensource[1].enabled = true;
					sirenMuted = false;
				}
			}
			
			
			if(hit.collider.gameObject.name == "care"){
				audio.PlayOneShot(TouchSound);
				// Both dialogs are cleared the same way: time resumes, the named object is hidden,
				// and the hide flag is lowered so the check above stops hiding the buttons.
				Time.timeScale=1;
				GameObject.Find("carefully").SetActive(false);
				CarController.hidebuttons = false;
				StopSteer();
				Pausebutton.SetActive(true);
				camerabutton.SetActive(true);
			}
			if(hit.collider.gameObject.name == "safe"){
				audio.PlayOneShot(TouchSound);
				Time.timeScale=1;
				GameObject.Find("safenow").SetActive(false);
				CarController.hidebuttons = false;
				StopSteer();
				Pausebutton.SetActive(true);
				camerabutton.SetActive(true);
			}
			if(hit.collider.gameObject.name == "help"){
				audio.PlayOneShot(TouchSound);
				Pausebutton.SetActive(true);
				camerabutton.SetActive(true);
				Time.timeScale=1;
				helpdialog.SetActive(false);
				helpClosed = true;
				StopSteer();
			}
			
		}
	}
	
	/* Pauses the game */
	void GamePause ()
	{
		PauseDialoge.SetActive(true);
		StopSteer();
		Time.timeScale=0;
		isPaused = true;
	}
	
	// Centres every steering wheel; pause, the dialogs and game over call it
	public static void StopSteer(){
		Rotation[] objrot = GameObject.FindObjectsOfType (typeof(Rotation)) as Rotation[];
		
		foreach (Rotation p in objrot){
			p.PauseThegame();
		}
	}
	
	// Brakes every car when the game is over
	void BrakesTheCar(){
		
		CarController[] objCar = GameObject.FindObjectsOfType(typeof(CarController)) as CarController[];
		Debug.Log(objCar.Length) ;
		foreach(CarController c in objCar)
		{
			c.Pause(true);
		}
	}
	
	void RateUS ()
	{
		// Counts menu exits up to 2. The main menu shows its rate prompt when it reads 2 and
		// resets the count to 0, and a yes there stores 3, which stops this counting for good.
		if(PlayerPrefs.GetInt("rateus") < 2)
		{	
			PlayerPrefs.SetInt("rateus", PlayerPrefs.GetInt("rateus")+1);
			PlayerPrefs.SetInt("ad_flag",2);
		}
	}
	
	private void NextButton(){
		// GameComplete hides this button on scene 22, so no load past the last level is offered.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	private void MainMenuDialoge(){
		// timeScale survives a scene load; from the pause dialog it is 0 here, so without this
		// reset the next scene would open frozen. RestartGame resets it for the same reason.
		Time.timeScale=1;
		Application.LoadLevel(0);
	}
	
	// This function resumes the game after pause is clicked
	void ResumeGame ()
	{
		PauseDialoge.SetActive(false);
		StopSteer();
		Time.timeScale=1;
		isPaused = false;
	}
	
	// This function restarts the game
	void RestartGame ()
	{
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	// This is what gets called when the game says game is over
	public void GameOverMessage (int val)
	{
		// Code 1 shows the thief-escaped result, 2 a completed level and 3 a civilian-killed
		// result. Any other value does nothing and shows no ad. Setting isGameover makes Update
		// ignore the pause button.
		if(val==1){
			Pausebutton.SetActive(false);
			camerabutton.SetActive(false);
			StartCoroutine(TimesUp());
			isGameover = true;
			
			showads = true;
			
			t.pause();
			StopSteer();
			BrakesTheCar();
			audio.PlayOneShot(Fail);
		}
		if(val==2){
			Pausebutton.SetActive(false);
			camerabutton.SetActive(false);
			StartCoroutine(GameComplete());
			isGameover = true;
			Debug.Log("Chart");
			
			showads = true;
			
			t.pause();
			StopSteer();
			BrakesTheCar();
			audio.PlayOneShot(Win);
		}
		if(val==3){
			Pausebutton.SetActive(false);
			camerabutton.SetActive(false);
			StartCoroutine(CivilianKilled());
			isGameover = true;
			
			showads = true;
			
			t.pause();
			StopSteer();
			BrakesTheCar();
			audio.PlayOneShot(Fail);
		}
		
		// showads is set and cleared in this same call, so each call requests at most one
		// interstitial, and only on Android.
		if(showads)
		{
			if (Application.platform == RuntimePlatform.Android) {
				ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
			}
			showads = false;
		}
		
	}
	
	IEnumerator TimesUp(){
		yield return new WaitForSeconds (2);
		Gamedialoge.SetActive(true);
		Gamedialoge.GetComponent<SpriteRenderer>().sprite = ThiefEscaped;
		Nextbutton.SetActive(false);
		TimeScore.gameObject.SetActive(true);
		// Shows the stored "time" and "Score" unchanged; only a completed level adds to the score.
		TimeScore.text = PlayerPrefs.GetInt("time").ToString()+" Sec";	
		MoneyScore.gameObject.SetActive(true);
		MoneyScore.text = PlayerPrefs.GetInt("Score").ToString();	
		listener.enabled = false;
		
	}
	
	IEnumerator GameComplete (){
		yield return new WaitForSeconds (2);
		Gamedialoge.SetActive(true);
		t.pause();
		// Unlocks the next level only when this one is the furthest reached. Scene 3 is level 1:
		// with "levels" at 1, finishing it stores 2, while replaying it with "levels" at 2 leaves
		// the value alone.
		if(PlayerPrefs.GetInt("levels") <= Application.loadedLevel-2)
			PlayerPrefs.SetInt("levels", PlayerPrefs.GetInt("levels")+1);
		
		// Scene 22, the last level, has no next level, so the Next button is hidden there.
		if(Application.loadedLevel<22){
			Nextbutton.SetActive(true);
		}
		else{
			Nextbutton.SetActive(false);
		}
		
		TimeScore.gameObject.SetActive(true);
		MoneyScore.gameObject.SetActive(true);
		MoneyScore.text = ScoreCalculate().ToString();
		TimeScore.text = PlayerPrefs.GetInt("time").ToString()+" Sec";
		listener.enabled = false;
	}
	
	IEnumerator CivilianKilled(){
		yield return new WaitForSeconds (2);
		t.pause();
		Gamedialoge.SetActive(true);
		
		Gamedialoge.GetComponent<SpriteRenderer>().sprite = civilianKilled;
		
		Nextbutton.SetActive(false);
		TimeScore.gameObject.SetActive(true);
		TimeScore.text = PlayerPrefs.GetInt("time").ToString()+" Sec";
		MoneyScore.gameObject.SetActive(true);
		MoneyScore.text = PlayerPrefs.GetInt("Score").ToString();
		listener.enabled = false;
		
	}
	
	int ScoreCalculate ()
	{
		// Both branches yield 1000 plus the stored score: 2500 becomes 3500, and 0 gives 1000. The
		// result is saved back as "Score", which the vehicle shop spends.
		int points = 1000;
		if(PlayerPrefs.GetInt("Score") == 0)
		{   points = 1000;  }
		else
		{	points = 1000 + (PlayerPrefs.GetInt("Score"));   }	
		PlayerPrefs.SetInt("Score", points);
		return points;
	}
	
}
