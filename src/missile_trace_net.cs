using UnityEngine;

/// <summary>
/// The homing part of a missile, turned on by missile_auto_Move: it flies to target and hits it.
/// target_property_id is the target's AI_car index (0-4), or 999 for the player's car. A hit
/// shows the explosion and stops the car, and an AI car is slowed as by a bomb; a shielded car,
/// or one held by the claw, is untouched.
/// </summary>
public class missile_trace_net : MonoBehaviour {
	public Transform target;
	public int target_property_id;
	public float speed = 60f;

	void Update () {
		if (Car_btn_contrl_net.is_pause_game) {
			return ;
		}
		if (target == null) {
			Destroy (gameObject);
			return ;
		}
		transform.position = Vector3.MoveTowards (transform.position, target.position, speed * Time.deltaTime);
		transform.LookAt (target);
		if (transform.position == target.position) {
			hit ();
		}
	}
	void hit () {
		Destroy (gameObject);
		totalALL_as_btn.instance.show__Missile_explode_Effect (target.position);
		scene01_control_net scene01 = GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net> ();
		if (scene01.dictionary_from_drop_claw.ContainsKey (target_property_id) && scene01.dictionary_from_drop_claw[target_property_id]) {
			return ;
		}
		if (target_property_id == 999) {
			if (!scene01.yourself_is_invincible) {
				target.rigidbody.velocity = Vector3.zero;
			}
			return ;
		}
		if (scene01.AI_is_invincible[target_property_id]) {
			return ;
		}
		target.rigidbody.velocity = Vector3.zero;
		target.GetComponent<ctrl_AI_speed_property> ().handle__slow_down (1);
		Car_btn_contrl_net.instance.handle_show_CarName_on_missile_Hit ("我方导弹击中 [ffff00]" + target.GetComponent<handle_AI_car_name> ().car_Name);
	}
}
