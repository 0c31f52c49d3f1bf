/*
 * Main menu: Start resets timeScale and loads the ad networks. On Android it also starts an
 * analytics session and builds a native exit dialog, which Escape later shows. A rate prompt may
 * open at start; while it is open, isDisable blocks Play, Feedback and More Apps, and only its yes
 * and no buttons close it.
 */
using UnityEngine;

public class MainMenuScene : MonoBehaviour {

	public GameObject backGroundImage;
	public GameObject PlayButton, FeedBack, MoreApps;
	private	RaycastHit hit; 
	public AudioClip Click;

	
	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;
	

	public GameObject rateUsDialoge;
	public GameObject yes, No;
	bool isDisable;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		AdNetworkID_Android.LoadAdNetworks ();
		AdNetworkID_Android.loadMainMenu();

		AdNetworkID_Android.initializeUnityad (false);

		isDisable = false;

		if (Application.platform == RuntimePlatform.Android) {
			FlurryAgent.Instance.onStartSession (AdNetworkID_Android.FLURRY_ID);
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
		}
		ShowDailoge();
	}
	void ShowDailoge(){
		// The count reaches 2 after two exits through the game scene's menu buttons; the prompt
		// then opens and the count restarts at 0.
		if(PlayerPrefs.GetInt("rateus") > 1 && PlayerPrefs.GetInt("rateus") < 3)
		{
			rateUsDialoge.SetActive(true);
			PlayerPrefs.SetInt("rateus", 0);
			isDisable = true;
		}
		else if(PlayerPrefs.GetInt("rateus") == 2)
		{	
			PlayerPrefs.SetInt("rateus", 0);
		}
	}
	void OnApplicationQuit()
	{
		FlurryAgent.Instance.logEvent("End Of Session");
		FlurryAgent.Instance.onEndSession();
	}
	void LikeUS(){
		Application.OpenURL("market://details?id="+AdNetworkID_Android.PACKAGE_NAME);
	}
	// Update is called once per frame
	void Update () {
		
		//if buttons are clicked perform actions 
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// exitClassObject is created in Start only on Android, and this branch uses it under
			// the same check.
			if (Application.platform == RuntimePlatform.Android) {
				AdMob.showInterstitial();
				exitClassObject.Call("ShowExitDialog");	
			}
		}
		Ray ray=gameObject.camera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit) && Input.GetMouseButtonDown(0)){
			if(hit.collider.gameObject==PlayButton && isDisable==false)
			{
				Debug.Log("play clicked");
				audio.PlayOneShot(Click);
				Application.LoadLevel(1);
			}
			if(hit.collider.gameObject==FeedBack && isDisable==false)
			{
				audio.PlayOneShot(Click);
				AndroidJavaObject email;
				AndroidJavaClass jc = new AndroidJavaClass("com.fenrevel.emailcompose.EmailActivity");
				email = jc.CallStatic<AndroidJavaObject>("instance");
				email.Call("sendEmail", AdNetworkID_Android.EMAIL_SUBJECT, AdNetworkID_Android.PACKAGE_NAME, AdNetworkID_Android.EMAIL_VERSION, AdNetworkID_Android.EMAIL_ID);
			}
			if(hit.collider.gameObject==MoreApps && isDisable==false){
				audio.PlayOneShot(Click);
				Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
			}
			if(hit.collider.gameObject == yes){
				rateUsDialoge.SetActive(false);
				audio.PlayOneShot(Click);
				LikeUS();
				// Storing 3 stops the game scene from counting exits, so the prompt never returns
				// after a yes.
				PlayerPrefs.SetInt("rateus", 3);
				isDisable=false;
			}
			if(hit.collider.gameObject == No){
				rateUsDialoge.SetActive(false);
				audio.PlayOneShot(Click);
				isDisable=false;
			}
		}
	}
}
