// Stand-in for the Standard Assets' MouseOrbit camera script, written from what the game calls: the camera circles its target at distance, looking at it; with no mouse here it keeps the angles it started with.
using UnityEngine;

public class MouseOrbit : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	Vector3 angles;

	void Start () { angles = transform.eulerAngles; }

	void LateUpdate () {
		if (target == null) return;
		transform.rotation = Quaternion.Euler (angles.x, angles.y, 0);
		transform.position = target.position - transform.forward * distance;
	}
}
