/*
 * Asks the scene object named "mainAd" to show its ad on start; the admob coroutine shows it,
 * waits 50 seconds, then hides it again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActivateAdMob : MonoBehaviour{
	// Use this for initialization
	public virtual void Start () {
		GameObject.Find("mainAd").SendMessage("showAd");
	}

	public virtual IEnumerator admob() {
		GameObject.Find("mainAd").SendMessage("showAd");
		yield return new WaitForSeconds(50);
		GameObject.Find("mainAd").SendMessage("hideAd");
	}
	public virtual void Main() {
	}
}
