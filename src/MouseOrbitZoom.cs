/*
 * Orbits this transform around target from mouse movement each LateUpdate, with pitch held between
 * yMinLimit and yMaxLimit, and zooms with the scroll wheel, with distance held between 1.5 and 5
 * units. Start seeds yaw and pitch from the current rotation so the first frame doesn't jump.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
[System.Serializable]
public class MouseOrbitZoom : MonoBehaviour{
	
	public Transform target;
	public float distance = 10.0f;
	
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	
	float x = 0.0f;
	float y = 0.0f;

    public virtual void Start(){
		var angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}

public virtual void LateUpdate(){
		if (!target) return;
		x += Input.GetAxis("Mouse X") * this.xSpeed * 0.02f;
		y -= Input.GetAxis("Mouse Y") * this.ySpeed * 0.02f;
			
		y = ClampAngle(y, yMinLimit, yMaxLimit);
			
		Quaternion rotation = Quaternion.Euler(y, x, 0);
			
		// The scroll change below is applied after this position is computed, so a zoom moves the
		// camera from the next frame on.
		Vector3 position = rotation * (new Vector3(0.0f, 0.0f, -distance)) + target.position;
		distance +=  Input.GetAxis("Mouse ScrollWheel");
		distance = Mathf.Clamp(distance, 1.5f, 5.0f);
		transform.rotation = rotation;
		transform.position = position;
	}
	
	/// <summary>
	/// Wraps the angle by at most one turn, then clamps it: -370 becomes -10 and stays, while 100
	/// is clamped to 80 with the default limits.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if(angle < -360)
			angle += 360;
		if(angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
	public virtual void Main() {
	}
}
