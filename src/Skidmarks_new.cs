using UnityEngine;

/// <summary>
/// The skid marks of the drifting car: the points it slid over, the last max_marks of them. While a
/// drift lays marks, is_can_adding_daqi is on and Acceleration_net fills the nitro gauge faster.
/// </summary>
public class Skidmarks_new : MonoBehaviour {

	public int max_marks = 256;
	public bool is_can_adding_daqi;
	public Vector3[] marks;
	public int mark_count;

	public void add_skid_mark (Vector3 _pos) {
		if (marks == null) marks = new Vector3[max_marks];
		marks[mark_count % max_marks] = _pos;
		mark_count++;
	}
}
