// Stand-in for the AdMob ad SDK: prints the call it would make.
using UnityEngine;

public static class AdMob {

	public static void showInterstitial () {
		Debug.Log("[admob] show interstitial");
	}
}
