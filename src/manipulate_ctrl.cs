/*
 * Carries out the corrections for the player car that the trigger scripts request through this
 * class's static fields. When a wrong-direction flag has lasted over one second, it triggers the
 * reposition handler on Car_btn_contrl_net. While a wall is touched, it yaws the car by turn_speed
 * degrees per second. The car, its front-left wheel and the button script are looked up on the
 * first Update rather than in Start, and scene01_control_net must have a Player_car by then.
 * is_Car_turn_over is a polled check that reports a car stuck slow with its front-left wheel off
 * the ground.
 */
using UnityEngine;

public class manipulate_ctrl : MonoBehaviour {

	private scene01_control_net scene01_ctrl_net;

	public GameObject Player_car_for_auto;

	private WheelCollider wheel_Collider_frontLeft;
	private bool do_once;

	private Car_btn_contrl_net Car_btn_contrl_net___script;

	//------------------------------------------------
	public static bool is_in_Normal_BoxCollider;
	public static float time_On_leave_BoxCollider;
	public static bool is_direction_wrong;
	public static float time_On_direction_wrong;
	private float time_interval=1;

	// Trigger 路标 牌
	public static bool is_trigger_road_wall;
	public static bool is_turn_right;
	public float turn_speed=10f;


	private bool is_Turn_over;
	private float Time_on_turn_over;
	private float time_interval_for_turn_over=2f;
	private bool can_start_count_Time=true;

	public static float between_Angle;

	/// <summary>
	/// The number of seconds a wrong-direction flag must last before a reposition. It is also the
	/// spacing between repeated repositions.
	/// </summary>
	private float time_interval_for_wrong_Direction = 1;

	/// <summary>
	/// Set in Start, so it stays null until this component has started.
	/// </summary>
	public static manipulate_ctrl instance=null;
	/**
	 * 操作，车辆生成后进行的操作
	 * 
	 * 初始化各种component
	 */
	public void handle_after_create_Car(){
		GameObject all_sound_obj = GameObject.FindGameObjectWithTag ("ALL_game_SOUND");
		GameObject Car_btn_contrl_obj = all_sound_obj.GetComponent<totalALL_net> ().Panel_gameBtn;
		Car_btn_contrl_net___script = Car_btn_contrl_obj.GetComponent<Car_btn_contrl_net> ();

		scene01_ctrl_net =  GameObject.FindGameObjectWithTag ("sceneControl").GetComponent<scene01_control_net> ();
		Player_car_for_auto = scene01_ctrl_net.Player_car;

		// The player car must carry CarControllerV2 with Wheel_FL set, because is_Car_turn_over
		// reads this wheel.
		wheel_Collider_frontLeft = Player_car_for_auto.GetComponent<CarControllerV2>().Wheel_FL;

	}
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		if (do_once == false) {
			handle_after_create_Car ();
			do_once = true;
			return;
		}

		// The flag is not cleared here; only its timestamp restarts. While the flag stays set, the
		// car is repositioned about once a second until a box collider sees it heading the right
		// way.
		if (is_direction_wrong && Time.time - time_On_direction_wrong > time_interval_for_wrong_Direction) {
			reposition_Car ();

			time_On_direction_wrong = Time.time;
		}

		if (is_trigger_road_wall) {
			if (is_turn_right) {
				Player_car_for_auto.transform.eulerAngles=new Vector3(Player_car_for_auto.transform.eulerAngles.x,Player_car_for_auto.transform.eulerAngles.y+turn_speed*Time.deltaTime,Player_car_for_auto.transform.eulerAngles.z);
			}else{
				Player_car_for_auto.transform.eulerAngles=new Vector3(Player_car_for_auto.transform.eulerAngles.x,Player_car_for_auto.transform.eulerAngles.y-turn_speed*Time.deltaTime,Player_car_for_auto.transform.eulerAngles.z);
			}
		}
	}
	public void reposition_Car(){
		Car_btn_contrl_net___script.auto_btn_reposition_onClick ();
	}
	// --------------test---------------
	private bool decide_turn_direction(float between_angle){
		bool _direction = false;
		// Any angle from 0 to 180 inclusive gives true; negative values or values above 180 give
		// false.
		if (between_angle>=0 && between_angle<=180) {
			_direction = true;
		} else {
			_direction = false;
		}
		return _direction;
	}
	public bool is_Car_turn_over(){
		bool is_Turn_over = false;

		// 1.在速度<20 且前轮离地状态,累计
		if (Car_btn_contrl_net.current_carSpeed < 20 && wheel_Collider_frontLeft.isGrounded == false) {
			// The timer starts on the first slow frame with the wheel off the ground. Any grounded
			// or fast frame re-arms it through the else branch.
			if (can_start_count_Time) {
				can_start_count_Time = false;
				Time_on_turn_over = Time.time;
			}
			// 2.时间满足
			if (Time.time - Time_on_turn_over > time_interval_for_turn_over) {
				// 2.1 返回翻转
				is_Turn_over = true;
				// Restarting the timer spaces out repeated reports. For example, stuck from 10.0
				// s, the first true comes after 12.0 s, and the next one comes 2 s later if the
				// car is still stuck.
				Time_on_turn_over = Time.time;
				return is_Turn_over;
			}
		} else {
			can_start_count_Time = true;
		}
		return is_Turn_over;
	}
}
