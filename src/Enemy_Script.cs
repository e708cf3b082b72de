/*
 * Makes an enemy face the Player-tagged object every frame and fire a 100-unit ray along its
 * facing every delayTime seconds. A hit on the player sets the static count to 1, which
 * HealthController consumes as one hit. It also raises bloodPicture for 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Script : MonoBehaviour {
	public Transform target;
	public float delayTime = 5f;


	public static int count=0;
	private float counter;
	private GameObject gos;
	public static bool bloodPicture = false;

	// Use this for initialization
	void Start () {

		bloodPicture = false;

	}

	void FixedUpdate() {

		Debug.DrawRay(transform.position, transform.forward * 60f, Color.green);

		// counter accumulates elapsed time, so with delayTime 5 a shot is tried about every 5
		// seconds. It resets whether or not the ray hits.
		if (counter > delayTime) {

			bloodPicture = false;
			RaycastHit rayhit = new RaycastHit();
			Ray ray = new Ray(transform.position, transform.forward);//The position and direction from which the ray casts out.

			if(Physics.Raycast(ray, out rayhit, 100f))
			{
				if(rayhit.transform.gameObject.tag=="Player")
				{
				
					count=1;
					bloodPicture=true;
					audio.Play();
					StartCoroutine("StopBloodPicture");
				
				}
				
			} 
			counter = 0;
		}
		counter += Time.deltaTime;
		
	}

	IEnumerator StopBloodPicture(){
		
		yield return new WaitForSeconds (0.2f);

		bloodPicture = false;

	
	}


	// Update is called once per frame
	void Update () {
		gos = GameObject.FindGameObjectWithTag ("Player");
		transform.LookAt (gos.transform);

	}
}
