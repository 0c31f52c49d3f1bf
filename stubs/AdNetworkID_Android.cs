// Stand-in for the ad network setup of the Android build: neutral ids, and each call prints what
// it would do.
using System.Collections;
using UnityEngine;

public static class AdNetworkID_Android {

	public const string FLURRY_ID = "flurry-id";
	public const string PACKAGE_NAME = "com.example.game";
	public const string EMAIL_SUBJECT = "Feedback";
	public const string EMAIL_VERSION = "1.0";
	public const string EMAIL_ID = "feedback@example.com";
	public const string MORE_APPS_URL = "https://example.com/more-apps";

	public static void LoadAdNetworks () {
		Debug.Log("[ads] load ad networks");
	}

	public static void loadMainMenu () {
		Debug.Log("[ads] load main menu ads");
	}

	public static void initializeUnityad (bool show) {
		Debug.Log("[ads] initialize video ads, show " + show);
	}

	public static IEnumerator ShowUnityAds () {
		Debug.Log("[ads] show video ad");
		yield return null;
	}
}
