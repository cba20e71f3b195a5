// Stand-in for the AdMob banner plug-in that "mainAd" carries, which can't be had here:
// it records whether the banner shows. No network, no ad.
using UnityEngine;

public class AdMobBanner : MonoBehaviour {
	public bool shown;

	public void showAd() {
		shown = true;
	}

	public void hideAd() {
		shown = false;
	}
}
