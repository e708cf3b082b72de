/*
 * Switches the camera between a normal view and a zoomed aim view. A right-button release over a
 * collider tagged "Hit" moves the camera to the cursor's world point and shows Aim. Calling
 * ZoomButtonClicked makes the next Update restore the start position.
 */
using UnityEngine;

public class CameraScript2 : MonoBehaviour {

	private Vector3 mousePosition;
	private Vector3 targetPosition;
	private Vector3 CameraPosition;
	private float distance=10;
	public float speed = 10;
	public Camera cam;
	public static bool iszoom=false;
	public GameObject Aim;
	public float smooth = 2F;
	public float tiltAngle = 90.0F;
	public bool zoomOut;

	// Use this for initialization
	void Start(){
		CameraPosition = cam.transform.position;

	
	}
	// Update is called once per frame
	void Update () {

		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		mousePosition = Input.mousePosition;
		// This is the point 10 units (distance) in front of the main camera along the cursor ray,
		// and it becomes the zoomed camera position.
		targetPosition = Camera.main.ScreenToWorldPoint (new Vector3 (mousePosition.x, mousePosition.y, distance));
		
		RaycastHit hit;
		

		if (Input.GetMouseButtonUp (1) && iszoom == false) {
			Camera_Tilt script = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Tilt>();
			script.enabled = true;
			
			if (Physics.Raycast (ray, out hit,Mathf.Infinity) && hit.collider.gameObject.tag=="Hit") {
				
				print (hit.point);

				Aim.SetActive (true);

				cam.transform.position = targetPosition;
				iszoom = true;
				zoomOut = true;
			
			}
		} 
		
		// This runs once for each ZoomButtonClicked call, because zoomOut is set back to true
		// here.
		if (zoomOut == false && iszoom == true) {

			
			Aim.SetActive (false);
			iszoom = false;
			zoomOut = true;
			cam.transform.position =CameraPosition;

		} 
	


	}
	public void ZoomButtonClicked(){
		zoomOut=false;
	}


}
