// Stand-in for the Flurry analytics SDK: prints each call it would make.
using UnityEngine;

public class FlurryAgent {

	static readonly FlurryAgent instance = new FlurryAgent();

	public static FlurryAgent Instance {
		get { return instance; }
	}

	public void onStartSession (string apiKey) {
		Debug.Log("[flurry] start session " + apiKey);
	}

	public void onEndSession () {
		Debug.Log("[flurry] end session");
	}

	public void logEvent (string eventName) {
		Debug.Log("[flurry] event " + eventName);
	}
}
