// Stand-in for the Chartboost ad SDK: prints the call it would make.
using UnityEngine;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public static class CBExternal {
		public static void showInterstitial (CBLocation location) {
			Debug.Log("[chartboost] show interstitial at " + location);
		}
	}
}
