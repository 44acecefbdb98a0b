/*
 * Detects the player car going the wrong way through this trigger volume and reports it through
 * static fields on manipulate_ctrl, whose Update repositions the car. It also reports whether the
 * car is inside the volume and when it left. The car reference is copied from scene01_control_net
 * on the first Update, so checks made before that find a null reference and return early.
 */
using UnityEngine;

public class Auto_manipulate_BoxCollider : MonoBehaviour {
	private bool do_once;

	private scene01_control_net scene01_ctrl_net;
	public GameObject Player_car_for_auto;

	private bool start_counting_time;

	private int count_can_do;

	// Use this for initialization
	void Start () {
		scene01_ctrl_net = GameObject.FindGameObjectWithTag ("sceneControl").GetComponent<scene01_control_net> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (do_once==false) {
			do_once = true;
			Player_car_for_auto = scene01_ctrl_net.Player_car;
			return;
		}
	}
	void OnTriggerStay(Collider other){
		count_can_do++;
		// The check runs only on calls 1, 11, 21 and so on, and the counter is shared by every
		// collider staying inside. Once the count passes 20000 it restarts at 0.
		if(count_can_do%10!=1){
			return;
		}
		if(count_can_do>20000){
			count_can_do=0;
		}

		if (Player_car_for_auto == null) {
			return;
		}
		if (other.transform.root.gameObject == Player_car_for_auto) {
			manipulate_ctrl.is_in_Normal_BoxCollider = true;
			float between_angle = Vector3.Angle (other.transform.root.forward, transform.forward);
			// 只要中了:就证明方向错了:
			if(between_angle>100&&between_angle<=180){

				// The wrong-way flag is set only after a correct-direction reading has armed
				// start_counting_time. This way its timestamp is set once per wrong-way episode
				// and not refreshed on every check.
				if (start_counting_time) {
					start_counting_time = false;
					manipulate_ctrl.is_direction_wrong = true;
					manipulate_ctrl.time_On_direction_wrong = Time.time;
				}
			}else{
				manipulate_ctrl.is_direction_wrong = false;
				start_counting_time = true;
			}
		}
	}
	void OnTriggerExit(Collider other){
		if (Player_car_for_auto == null) {
			return;
		}
		if (other.transform.root.gameObject == Player_car_for_auto) {
			manipulate_ctrl.is_in_Normal_BoxCollider = false;
			manipulate_ctrl.time_On_leave_BoxCollider = Time.time;
		}
	}
}
