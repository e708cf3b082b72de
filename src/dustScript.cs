using UnityEngine;

public class dustScript : MonoBehaviour {
	public float DestroyTime = 1.0f;
	// Use this for initialization
	void Start () {
		// Removes this object DestroyTime seconds after it spawns.
		Destroy(gameObject,DestroyTime);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
