// Stand-in for the Standard Assets' SmoothFollow camera script, written from what the game calls: the camera stays distance behind its target and height above it, easing to it, and looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10, height = 5;
	public float heightDamping = 2;	// how fast the height follows; 20000 keeps it fixed at the target's
	float rotation_damping = 3;

	void LateUpdate () {
		if (target == null) return;
		Quaternion heading = Quaternion.Slerp (Quaternion.Euler (0, transform.eulerAngles.y, 0), Quaternion.Euler (0, target.eulerAngles.y, 0), rotation_damping * Time.deltaTime);
		Vector3 pos = target.position - heading * Vector3.forward * distance;
		pos.y = Mathf.Lerp (transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		transform.position = pos;
		transform.LookAt (target);
	}
}
