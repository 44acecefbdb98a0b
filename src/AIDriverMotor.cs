using UnityEngine;

/// <summary>
/// An AI car's engine: drive() brings the car's speed toward the asked speed (m/s) by at most
/// acceleration m/s each second, along the car's heading. Switched off, it does nothing.
/// </summary>
public class AIDriverMotor : MonoBehaviour {

	public void drive (float speed, float acceleration) {
		if (!enabled) {
			return ;
		}
		float v = Mathf.MoveTowards (rigidbody.velocity.magnitude, speed, acceleration * Time.deltaTime);
		rigidbody.velocity = transform.forward * v;
	}
}
