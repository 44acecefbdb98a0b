using UnityEngine;

/// <summary>
/// An AI car's route: the children of the scene object named "waypoints", in order, round and
/// round. currentWaypoint is the one the car heads for; it moves on once the car has passed it.
/// </summary>
public class AIDriverController : MonoBehaviour {
	public int currentWaypoint = 0;
	private Transform waypoints;

	void Start () {
		waypoints = GameObject.Find ("waypoints").transform;
	}
	void Update () {
		// Passed: the car is beyond the waypoint, seen along the way to the next one.
		Transform p = waypoint (currentWaypoint);
		if (Vector3.Dot (transform.position - p.position, waypoint (currentWaypoint + 1).position - p.position) > 0) {
			currentWaypoint = (currentWaypoint + 1) % waypoints.childCount;
		}
	}
	public Transform waypoint (int i) {
		int n = waypoints.childCount;
		return waypoints.GetChild ((i % n + n) % n);
	}
}
