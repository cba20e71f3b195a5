/*
 * Loads the scene named "flipClock" as soon as this component starts.
 */
using UnityEngine;

[System.Serializable]
public class loadClock : MonoBehaviour {

	public virtual void Start () {
		Application.LoadLevel ("flipClock");
	}
	
	public virtual void Update () {
		
	}
	public virtual void Main() {
	}
}
