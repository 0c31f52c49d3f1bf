/*
 * Drives the menu, shop and level-selection scenes with the text commands of the Play base, then
 * checks the captured log, PlayerPrefs and Application.loadedLevel. Each test sets prefs, platform
 * or shop before its scene command, and later Run calls carry on from the state earlier ones left.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Play {

	[Fact]
	public void MoreAppsOpensItsPageAndPlayOpensTheShop () {
		Run("click MoreApps", "click PlayButton");
		Assert.Contains("[open url] " + AdNetworkID_Android.MORE_APPS_URL, log);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RateUsShowsAtTwoAndBlocksTheMenuUntilAnswered () {
		Run("pref rateus 1", "scene 0");
		Assert.False(Active("rateUsDialoge"));
		// Reloading scene 0 with rateus at 2 shows the dialog it hid at 1; while it is open, Play
		// and MoreApps clicks do nothing, so the level stays 0 and no URL is opened.
		Run("pref rateus 2", "scene 0", "click PlayButton", "click MoreApps");
		Assert.True(Active("rateUsDialoge"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain(log, line => line.StartsWith("[open url]"));
		Run("click yes");
		Assert.Contains("[open url] market://details?id=" + AdNetworkID_Android.PACKAGE_NAME, log);
		// Answering yes raises rateus to 3, so the dialog no longer blocks and Play loads scene 1.
		Assert.Equal(3, PlayerPrefs.GetInt("rateus"));
		Run("click PlayButton");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OnAndroidFeedbackMailsAndEscapeShowsTheExitDialog () {
		Run("platform Android", "scene 0", "click FeedBack", "key Escape", "quit");
		Assert.Contains("[flurry] start session " + AdNetworkID_Android.FLURRY_ID, log);
		Assert.Contains("[android] com.unity.exitdialog.MainActivity.CreateExitDialog()", log);
		Assert.Contains(log, line => line.StartsWith("[android] com.fenrevel.emailcompose.EmailActivity.sendEmail(" + AdNetworkID_Android.EMAIL_SUBJECT));
		Assert.Contains("[admob] show interstitial", log);
		Assert.Contains("[android] com.unity.exitdialog.MainActivity.ShowExitDialog()", log);
		// The quit command must close the Flurry session as the very last log entry.
		Assert.Equal("[flurry] end session", log[log.Count - 1]);
	}
}

public class ShopTests : Play {

	[Fact]
	public void BuyingBus2CostsItsPriceAndSelectOpensLevelSelection () {
		// One Next reaches Bus2; 6000 less its price leaves 1000, so Bus2 costs 5000.
		Run("pref Score 6000", "scene 1", "click Next", "click Buy");
		Assert.Equal(1000, PlayerPrefs.GetInt("Score"));
		Assert.False(Active("Locked"));
		Assert.Same(Obj("Bus2").transform, Obj("Main Camera").GetComponent<SmoothFollow>().target);
		Run("click Select");
		Assert.Equal("Bus2", PlayerPrefs.GetString("SelectedTractor"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void TooLittleScoreStaysLockedAndSelectStaysInTheShop () {
		// Two Nexts reach the third bus, which 11999 cannot buy, so Score is unchanged and Select
		// stays in scene 1.
		Run("pref Score 11999", "scene 1", "click Next", "click Next", "click Buy", "click Select");
		Assert.Equal(11999, PlayerPrefs.GetInt("Score"));
		Assert.True(Active("Locked"));
		Assert.Equal(1, Application.loadedLevel);
		Run("click BackButton");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void VehicleShopBuysAboveThePriceAndSelectOpensLevelSelection () {
		// In the gun shop, 7501 buys the 7500 vehicle and leaves 1, while exactly 7500 is refused
		// below.
		Run("shop gun", "pref Score 7501", "scene 1", "click Right", "click Buy");
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
		Assert.False(Active("Locked"));
		Run("click Select");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void VehicleShopRefusesAScoreEqualToThePrice () {
		Run("shop gun", "pref Score 7500", "scene 1", "click Right", "click Buy", "click Select");
		Assert.Equal(7500, PlayerPrefs.GetInt("Score"));
		Assert.True(Active("Locked"));
		Assert.Equal(1, Application.loadedLevel);
		Run("click BackButton");
		Assert.Equal(0, Application.loadedLevel);
	}
}

public class LevelSelectionTests : Play {

	[Fact]
	public void UnlockedLevelOpensItsSceneAndALockedOneStays () {
		Run("platform Android", "pref levels 2", "scene 2");
		Assert.Contains("[leadbolt] load alert", log);
		Assert.False(Active("Lock2"));
		Assert.True(Active("Lock3"));
		// Level3 is locked at levels 2, so clicking it leaves scene 2 loaded.
		Run("click Level3");
		Assert.Equal(2, Application.loadedLevel);
		Run("click Level2");
		// The Flurry event is named selectedLevel1 while the level pref is set to 2 and scene 4
		// loads.
		Assert.Contains("[flurry] event selectedLevel1", log);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void BackOpensTheShopAfterHalfASecond () {
		// After 0.4 s scene 2 is still loaded, and after 0.6 s scene 1 is, so the delay lies
		// between the two.
		Run("scene 2", "click Back", "wait 0.4");
		Assert.Equal(2, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}
}
