/*
 * Whole levels are played through the Play helpers to check the game's rules: the bus a purchase
 * leaves selected, the help dialog that stops time, the countdown and pause, the restart and
 * main-menu flows, running out of time, finishing by picking up passengers, unlocking levels and
 * the danger zones. Progress is read back from PlayerPrefs keys such as Score, levels and rateus.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play {

	[Fact]
	public void LevelStartKeepsTheSelectedBusSlidesTheNameAndHoldsForHelp () {
		Run("pref Score 6000", "scene 1", "click Next", "click Buy", "click Select", "scene 3");
		Assert.False(Active("Bus1"));
		Assert.True(Active("Bus2"));
		Assert.False(Active("Bus3"));
		Assert.Equal("l1", Obj("Names").GetComponent<SpriteRenderer>().sprite.name);
		Run("wait 2.6");
		Assert.InRange(Obj("Names").transform.position.x, 7f, 7.2f);
		Assert.Equal("98", Text("TimerDisplay"));
		Run("wait 1.5");
		Assert.True(Active("helpdialog"));
		// A time scale of 0 makes Host's deltaTime 0.02 × 0 = 0 on every frame, and the timer
		// reading then stays the same over the next 2 s.
		Assert.Equal(0, Time.timeScale);
		string frozen = Text("TimerDisplay");
		Run("wait 2");
		Assert.Equal(frozen, Text("TimerDisplay"));
		Run("click help", "wait 2.5");
		Assert.False(Active("helpdialog"));
		Assert.Equal(20.9f, Obj("Names").transform.position.x, 2);
		Assert.True(int.Parse(Text("TimerDisplay")) < int.Parse(frozen));
	}

	[Fact]
	public void PauseFreezesTheCountdownUntilResumed () {
		Level(3);
		PastHelp();
		Run("click Pausebutton", "wait 3");
		Assert.True(Active("PauseDialoge"));
		// Three paused seconds leave the count at 96; two running seconds then take it to 94, one
		// per second.
		Assert.Equal("96", Text("TimerDisplay"));
		Run("click ResumeButton", "wait 2");
		Assert.False(Active("PauseDialoge"));
		Assert.Equal("94", Text("TimerDisplay"));
	}

	[Fact]
	public void CameraButtonAndSirenToggle () {
		Level(3);
		Run("click camerabutton", "wait 0.1");
		Assert.True(Obj("Bus1_camera").GetComponent<Camera>().enabled);
		Assert.False(Obj("Main Camera").GetComponent<Camera>().enabled);
		Run("click camerabutton", "wait 0.1");
		Assert.False(Obj("Bus1_camera").GetComponent<Camera>().enabled);
		Run("click Siren");
		Assert.False(Obj("UiCamera").GetComponents<AudioSource>()[1].enabled);
		Run("click Siren");
		Assert.True(Obj("UiCamera").GetComponents<AudioSource>()[1].enabled);
	}

	[Fact]
	public void RestartOnAndroidShowsAnAdAndReloadsTheLevelRunning () {
		Run("platform Android");
		Level(3);
		Run("wait 1", "click Pausebutton", "click Restart");
		Assert.Contains("[ads] show video ad", log);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		// Under 0.1 s since load means at most four 0.02 s frames at time scale 1 have run since
		// the reload.
		Assert.True(Time.timeSinceLevelLoad < 0.1f);
	}

	[Fact]
	public void MainMenuCountsLevelExitsUpToTheRateUsPrompt () {
		Level(3);
		Run("click Pausebutton", "click MainMenu");
		Assert.Equal(0, Application.loadedLevel);
		// Each exit to the menu adds one to rateus: 1 here, 2 when the dialog first shows and 3
		// after answering yes, so the answer does not stop the count.
		Assert.Equal(1, PlayerPrefs.GetInt("rateus"));
		Assert.False(Active("rateUsDialoge"));
		Level(3);
		Run("click Pausebutton", "click MainMenu");
		Assert.True(Active("rateUsDialoge"));
		Run("click yes");
		Level(3);
		Run("click Pausebutton", "click MainMenu");
		Assert.Equal(3, PlayerPrefs.GetInt("rateus"));
	}

	[Fact]
	public void TimeUpShowsThiefEscapedAndBrakesTheBus () {
		Run("pref Score 700");
		Level(3);
		PastHelp();
		Run("hold Gas", "wait 96.1");
		Assert.False(Active("Gamedialoge"));
		Run("wait 2");
		Assert.Equal("ThiefEscaped", Obj("Gamedialoge").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Active("Nextbutton"));
		// TimeScore shows the full 100 seconds and MoneyScore the 700 set at the start, so running
		// out of time adds nothing.
		Assert.Equal("100 Sec", Text("TimeScore"));
		Assert.Equal("700", Text("MoneyScore"));
		// The bus is braked at 1800 with no drive, even though Gas is still held.
		Assert.Equal(1800, Wheel("Bus1_wheel0").brakeTorque);
		Assert.Equal(0, Wheel("Bus1_wheel0").motorTorque);
	}

	[Fact]
	public void PickingTheLastPassengerCompletesTheLevel () {
		Level(3);
		PastHelp();
		Run("move Bus1 40 0 0", "wait 0.1");
		Assert.True(Obj("Passenger1_man").GetComponent<Animator>().GetBool("MoveToRun"));
		Run("wait 2");
		Assert.False(Obj("Passenger1_man").activeSelf);
		Assert.False(Active("Passenger1"));
		Assert.True(Active("Passenger3"));
		Run("move Bus1 -40 0 0", "wait 1.6");
		Assert.False(Active("Passenger2"));
		Assert.False(Active("Gamedialoge"));
		Run("move Bus1 0 0 40", "wait 3.6");
		Assert.False(Active("Passenger2"));
		Assert.True(Active("Nextbutton"));
		Assert.Equal("1000", Text("MoneyScore"));
		// Completion both shows and saves 1000, raises levels to 2, and Next then loads scene 4,
		// one past the current scene 3.
		Assert.Equal(1000, PlayerPrefs.GetInt("Score"));
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Run("click Nextbutton");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void OnlyTheHighestUnlockedLevelUnlocksAnother () {
		Run("pref levels 2");
		Level(3);
		CompleteLevel();
		// With levels at 2, finishing scene 3 leaves it at 2 while finishing scene 4 raises it to
		// 3, so only one scene per saved count unlocks a new level.
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Level(4);
		CompleteLevel();
		Assert.Equal(3, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void NextIsShownUpToTheLastLevel () {
		Level(21);
		CompleteLevel();
		Assert.True(Active("Nextbutton"));
		Level(22);
		CompleteLevel();
		Assert.True(Active("Gamedialoge"));
		Assert.False(Active("Nextbutton"));
	}

	[Theory]
	[InlineData("0 0 150")]
	[InlineData("0 0 250")]
	[InlineData("0 0 -150")]
	public void TerrainDangerZoneOrObstacleKillsACivilian (string at) {
		Level(3);
		// Each InlineData position runs as its own case, and every one must end within 2.1 s with
		// the civilianKilled dialog and no Next.
		Run("move Bus1 " + at, "wait 2.1");
		Assert.Equal("civilianKilled", Obj("Gamedialoge").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Active("Nextbutton"));
	}

	[Fact]
	public void DangerZoneTriggersHoldTimeUntilTapped () {
		Level(3);
		Run("move Bus1 150 0 0", "wait 0.1");
		Assert.True(Active("carefully"));
		Assert.False(Active("Pausebutton"));
		Assert.Equal(0, Time.timeScale);
		Run("click care");
		Assert.False(Active("carefully"));
		Assert.True(Active("Pausebutton"));
		Assert.Equal(1, Time.timeScale);
		Run("move Bus1 0 0 0", "wait 0.1");
		Assert.True(Active("safenow"));
		Run("click safe");
		Assert.False(Active("safenow"));
		// After safe has been tapped, 250 0 0 brings safenow back with time scale 0, so the dialog
		// can show more than once.
		Run("move Bus1 250 0 0", "wait 0.1");
		Assert.True(Active("safenow"));
		Assert.Equal(0, Time.timeScale);
	}
}
