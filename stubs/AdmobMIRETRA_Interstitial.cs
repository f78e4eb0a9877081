// Stand-in for the ad service's interstitial component: it shows no ad, it only reports the request.
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour {

	public void showInterstitial () {
		print("Interstitial requested (stand-in: no ad is shown)");
	}
}
