// Stand-in for iMove, the waypoint mover of a paid asset-store package: walks its object along its
// waypoints, offsets from where it starts, looping, at its speed; Stop halts it.
using UnityEngine;

public class iMove : MonoBehaviour {
	public Vector3[] waypoints = new Vector3[0];
	public float speed = 1;
	private Vector3 start;
	private int next;
	private bool stopped;

	void Start () {
		start = transform.position;
	}

	void Update () {
		if (stopped || waypoints.Length == 0)
			return;
		Vector3 way = start + waypoints[next] - transform.position;
		float step = speed * Time.deltaTime;
		if (way.magnitude <= step) {
			transform.position = start + waypoints[next];
			next = (next + 1) % waypoints.Length;
		} else {
			transform.position = transform.position + way * (step / way.magnitude);
		}
	}

	public void Stop () {
		stopped = true;
	}
}
