/*
 * Counts level time as seconds since level load minus the start mark and total paused time. Each
 * frame it writes the time left for the current level to the TimerDisplay text and the "time"
 * preference. Toggle reports when timeDelay has passed since its last true result, and Update then
 * shows game over message 1.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
  double start = -1;
  double startTime = -1;
  double seconds = -1;

  private bool isStarted;
  private bool isPaused;

  private double start_paused_seconds = -1;
  private double paused_seconds = -1;
  private float timeDelay;

  private GameObject TimeForDisplay;
  private TextMesh TM;

  public void reset(){
    isStarted = false;
    start_paused_seconds = 0;
    paused_seconds = 0;
    isPaused = false;
    start = Time.timeSinceLevelLoad;
    startTime = 0;
  }

  //Check if time exceeded 
  void Update()
  {
    if(Toggle() && !GameController.isGameover)
	{
		PlayerPrefs.SetInt("time",(int)seconds);
		GameObject.Find("UiCamera").GetComponent<GameController>().GameOverMessage(1); // To indicate u have lost the levels
	}

    //Timer Display also not called when the game is paused
    if(!isPaused && !GameController.isGameover) {
		// Toggle above has already refreshed seconds this frame; e.g. a level entry of 90 with
		// 30.4 seconds elapsed shows 60.
		int remainingTime = GameController.timePerLevel[Application.loadedLevel - 2] - (int)seconds;
		TM.text = "" + remainingTime;
		PlayerPrefs.SetInt("time",(int)seconds);
	}

    
  }

  /**
   * Start the timer on gamestart
   */
  public void Start()
  {
	TimeForDisplay = GameObject.Find("TimerDisplay");
	TM = TimeForDisplay.GetComponent<TextMesh>();
	TM.color = Color.white;

    // reset sets the pause totals to 0, so their -1 initial values never enter the elapsed sum.
    this.reset();

    startTime = 0;

    start = Time.timeSinceLevelLoad;

    isStarted = true;
    isPaused = false;
  }

  public void pause()
  {
    start_paused_seconds = Time.timeSinceLevelLoad;
    isPaused = true;
  }

  public void resume()
  {
    isPaused = false;
    Debug.Log("Resume Called");
    // Adds the length of the pause: paused at 10 and resumed at 14 adds 4.
    paused_seconds += (Time.timeSinceLevelLoad - start_paused_seconds);
   }

  public void SetTimeDuration(float t)
  {
    timeDelay = t;
  } 

  public void Increment(float t)
  {
    start += t;
    if (start > Time.timeSinceLevelLoad) {
      this.reset();
    }
  }

  public void Decrement(float t)
  {
    start -= t;
    if (start < 0) {
      this.reset();
    }
  }

  public int GetElapsedTime()
  {
    // While paused, the last computed value is returned, so elapsed time stays frozen.
    if(isPaused) {
      return (int)seconds;
    }

    seconds = Time.timeSinceLevelLoad - start - paused_seconds;
    return (int)seconds;
  }

  public float GetElapsedSeconds()
  {
	
    if(isPaused) {
      return (float)seconds;
    }

    seconds = Time.timeSinceLevelLoad - start - paused_seconds;
    return (float)seconds;
  }

  public bool Toggle()
  {
    if(isPaused) {
      return false;
    }

    seconds = Time.timeSinceLevelLoad - start - paused_seconds;

    // E.g. timeDelay 60, start 2, 5 seconds paused and 67 since load give seconds 60 and return
    // true; startTime moves to 60, so the next true needs 120.
    if(seconds - startTime >= timeDelay)
    {
      startTime = seconds;
      return true;
    } else {
      return false;
    }
  }
}
