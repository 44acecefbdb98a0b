using UnityEngine;

/// <summary>
/// Puts a stuck AI car back on the track: when its driver is on and the car is not held (frozen by
/// an item or at the finish) but it has not passed a waypoint for stuck_time seconds, the car goes
/// to the last waypoint it passed, facing the next, at rest.
/// </summary>
public class AIRespawnController : MonoBehaviour {
	public float stuck_time = 10f;
	private float time_on_waypoint = 0f;
	private int last_waypoint = -1;
	private AIDriverController route;
	private SmartAICar2_3 driver;

	void Start () {
		route = GetComponent<AIDriverController> ();
		driver = GetComponent<SmartAICar2_3> ();
	}
	void Update () {
		if (!driver.enabled || rigidbody.constraints != RigidbodyConstraints.None || route.currentWaypoint != last_waypoint) {
			last_waypoint = route.currentWaypoint;
			time_on_waypoint = 0f;
			return ;
		}
		time_on_waypoint += Time.deltaTime;
		if (time_on_waypoint > stuck_time) {
			time_on_waypoint = 0f;
			transform.position = route.waypoint (last_waypoint - 1).position;
			transform.LookAt (route.waypoint (last_waypoint));
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
		}
	}
}
