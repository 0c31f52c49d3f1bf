using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/** Handles the visualization of the help string, used to visualize the objectives for that level*/
public class HelpString : MonoBehaviour {

	/**Refers to list of strings of objectives attached to levels*/
	private string[] objectives;
	/**Refers to the text in mesh for text displaying the objective*/
	public TextMesh myFont;
	/**Stores level objective from objectives list*/
	private string LevelObjective;
	/**counter for tracking letters displayed*/
	private int counter;
	/**sound effect made when typing and text appearing*/
	private AudioClip characterSound;
	
	/**gameobject for the help string, used to switch the help string off after delay*/
	private GameObject helpText;
	
	/**initializes the values comprising any needed variables for Helpstring class*/
	void Start () {

		//adds an audiosource the Helpstring gameobject
		transform.gameObject.AddComponent<AudioSource>();
		//retrieves the typewriter sound and stores it in characterSound
		characterSound = Resources.Load("Sounds/typewriter") as AudioClip;

		//Finds the gameobject by the name "help" and assigns it to helpText
		helpText = GameObject.Find("help");

		//Sets the helpText gameobject off after 7 seconds
		Invoke ("endText", 7);


		//assigns the objectives to the appropriate level index in the objectives array
		objectives = new string[]{ "You are in Danger Zone  \n Please Drive Safely.","You are in Danger Zone  \n Please Drive Safely.", 
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely.",
			"You are in Danger Zone  \n Please Drive Safely.", "You are in Danger Zone  \n Please Drive Safely."};
		//assigns the objectives[] at the appropriate index which is current scene minus three (since index 0 is level 1 in scene 3), into LevelObjective
		LevelObjective = objectives[Application.loadedLevel-3];

		//Types the level objective into the help text one letter at a time to let the player know the level objective
		StartCoroutine (Displaycharacter ());
	}

	/**empty function - no frame update needed here*/
	void Update () {
		
	}

	/** IEnumerator for displaying the help text similar to text being typed one letter at a time */
	IEnumerator Displaycharacter ()
    {
        // Each call waits 0.1 s, adds one character, and then starts a new coroutine, so a
        // 40-character text takes about 4 s.
        yield return new WaitForSeconds(0.1f);

        // If the current letter count is less than the total letter count of the objective string continue
        if (counter < LevelObjective.Length)
        {
            // Print the current letter
            myFont.text = myFont.text + LevelObjective[counter];
            counter++;
            // Play the typing sound
            audio.PlayOneShot(characterSound);
            // Start coroutine again
            StartCoroutine(Displaycharacter());
        }
    }

	/**sets the helptext gameobject inactive so the help text disappears*/
	void endText(){
		// Runs 7 s after Start; longer objectives are cut off before they finish typing.
		helpText.SetActive(false);
	}
}
