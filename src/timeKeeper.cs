/*
 * Keeps the screen awake and sends flip to the object named "3" two seconds after start, then once
 * every 60 seconds.
 */
using UnityEngine;

[System.Serializable]
public class timeKeeper : MonoBehaviour {
    public virtual void Start() {
        InvokeRepeating("timeUpdate", 2, 60);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void timeUpdate() {
		// Each call advances by one step; no time value is read here.
		GameObject.Find("3").SendMessage("flip");
	}
	public virtual void Main() {
	}
}
