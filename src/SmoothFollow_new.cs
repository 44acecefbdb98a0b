using UnityEngine;

/// <summary>
/// Camera follow: the camera stays distance behind its target and height above it, easing round to the
/// target's heading and up or down to its height, and looks at it.
/// </summary>
public class SmoothFollow_new : MonoBehaviour {

	public Transform target;
	public float distance = 10;
	public float height = 5;

	void LateUpdate () {
		if (target == null) return;
		Quaternion heading = Quaternion.Slerp(Quaternion.Euler(0, transform.eulerAngles.y, 0), Quaternion.Euler(0, target.eulerAngles.y, 0), 3 * Time.deltaTime);
		Vector3 pos = target.position - heading * Vector3.forward * distance;
		pos.y = Mathf.Lerp(transform.position.y, target.position.y + height, 2 * Time.deltaTime);
		transform.position = pos;
		transform.LookAt(target);
	}
}
