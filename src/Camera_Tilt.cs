/*
 * Moves the camera by the device accelerometer's x and y tilt, keeping its x and y inside the
 * inspector bounds and pinning z at 24.8.
 */
using UnityEngine;

public class Camera_Tilt : MonoBehaviour {
	public float cameraRightPosition;
	public float cameraLeftPosition;
	public float cameraBottomPosition;
	public float cameraUperPosition;
	public float smooth = 12.0F;
	public float tiltAngle = 90.0F;
	public float speed = 1;
	
	void Update() {
		
		Vector3 dir = Vector3.zero;
		
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;
		
		// clamp acceleration vector to unit sphere
		if (dir.sqrMagnitude > 1)
			dir.Normalize();


		// The clamp runs before Translate, so a step that leaves the bounds is pulled back on the
		// following frame.
		transform.position = new Vector3 (Mathf.Clamp(transform.position.x, cameraLeftPosition, cameraRightPosition),
		                                 Mathf.Clamp(transform.position.y, cameraBottomPosition, cameraUperPosition),24.8f);




		transform.Translate (dir * speed);

	}
}
