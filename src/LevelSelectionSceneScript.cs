/*
 * Level picker: the saved "levels" count, set to 1 when absent so the first level is always open,
 * decides which pictures can be played and which locks are shown. A click on picture i loads scene
 * i+3 only when i is below that count; Back returns to scene 1 after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelSelectionSceneScript : MonoBehaviour {

	private int totalLevels = 20;

	public AudioClip sound_touch;
	private RaycastHit hit; 
	public GameObject[] LevelPictures;
	public GameObject levelLockedDialogue;
	public GameObject[] Locks;
	public GameObject Backbutton;

	public GameObject loading;

	int unlockedLevels;
	int selectedLevel;
	
	bool IsShowLevelLockDialogue;
	// Use this for initialization
	void Start () {

		if (Application.platform == RuntimePlatform.Android) {	LeadBoltWrapper.LoadAlert();	}

		if(PlayerPrefs.GetInt("levels",0)==0){
			PlayerPrefs.SetInt("levels",1);
		}
		unlockedLevels = PlayerPrefs.GetInt("levels");
		Debug.Log(unlockedLevels);
		LevelLockDisplay(unlockedLevels);
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			if(Physics.Raycast (ray,out hit))
			{
				for (int i = 0; i < LevelPictures.Length; i++)
				{
					if(hit.collider.gameObject == LevelPictures[i] && IsShowLevelLockDialogue == false)
					{
	
						CheckLevelLocked(i);
					}
				}
				if(hit.collider.gameObject == Backbutton)
				{
					audio.PlayOneShot (sound_touch);
					StartCoroutine(WaitForLevel());
				}
			}
		}
	}
	
	public void sound_click () {
		audio.PlayOneShot(sound_touch);		
	}
	public void CheckLevelLocked(int index)
	{
		Debug.Log(unlockedLevels);
		audio.PlayOneShot(sound_touch);
		// With "levels" at 2, pictures 0 and 1 load scenes 3 and 4, and picture 2 only logs. The
		// 1-based "level" value is saved before the load.
		if(index<unlockedLevels)
		{
			if (Application.platform == RuntimePlatform.Android) {
				if(!Application.isEditor)
					FlurryAgent.Instance.logEvent("selectedLevel"+index);
			}
			PlayerPrefs.SetInt("level",index+1);
			PlayerPrefs.Save();
			loading.SetActive(true);
			Application.LoadLevel(index+3);
		}
		else
		{
			Debug.Log(index);
		}
	}
	public void LevelLockDisplay(int unlocked){
		// Turns locks on from the first locked index upward; lower locks keep the state the scene
		// gave them.
		for (int i = unlocked; i < Locks.Length;i++) {
			Locks[i].SetActive(true);
		}

	}
	
	IEnumerator WaitForLevel () {
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel(1);
	}
}
