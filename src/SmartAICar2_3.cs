using UnityEngine;

/// <summary>
/// The AI driver: steers the car toward its AIDriverController waypoint and drives it through
/// its AIDriverMotor at up to maxSpeed (km/h), gaining EngineTorque / 100 m/s each second.
/// Switched off (spun, caught, paused, finished), the car is left to itself.
/// </summary>
public class SmartAICar2_3 : MonoBehaviour {
	public float maxSpeed = 80f;
	public float EngineTorque = 1000f;
	public float turn_speed = 90f;	// degrees a second
	private float start_maxSpeed;
	private AIDriverController route;
	private AIDriverMotor motor;

	void Awake () {
		start_maxSpeed = maxSpeed;
	}
	void Start () {
		route = GetComponent<AIDriverController> ();
		motor = GetComponent<AIDriverMotor> ();
	}
	void FixedUpdate () {
		Vector3 p = transform.InverseTransformPoint (route.waypoint (route.currentWaypoint).position);
		float turn = turn_speed * Time.deltaTime;
		transform.Rotate (0, Mathf.Clamp (Mathf.Atan2 (p.x, p.z) * Mathf.Rad2Deg, -turn, turn), 0);
		motor.drive (maxSpeed / 3.6f, EngineTorque / 100f);
	}
	public void reset__currentWaypoint () {
		GetComponent<AIDriverController> ().currentWaypoint = 0;
	}
	public void reset_its_MaxSpeed () {
		maxSpeed = start_maxSpeed;
	}
}
