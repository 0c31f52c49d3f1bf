// Stand-in for the LeadBolt ad SDK wrapper: prints the call it would make.
using UnityEngine;

public static class LeadBoltWrapper {

	public static void LoadAlert () {
		Debug.Log("[leadbolt] load alert");
	}
}
