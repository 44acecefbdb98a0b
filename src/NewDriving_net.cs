using UnityEngine;

/// <summary>
/// The throttle of the player's car, from the gas and brake buttons: CarControllerV2 reads motor_input.
/// In the auto mode (Game_manipulate_type 2) the gas is held by itself. Nitro goes to Acceleration_net.
/// </summary>
public class NewDriving_net : MonoBehaviour {

	public static bool is_can_motor = true;	// off, the engine does not pull
	public bool can_drift = true;		// off while the brake is held

	bool is_throttle_forward, is_throttle_back;
	CarControllerV2 car_controller;
	Acceleration_net accel;

	void Awake () {
		car_controller = GetComponent<CarControllerV2>();
		accel = GetComponent<Acceleration_net>();
	}

	void Start () {
		handle_for__soundeffect();
	}

	// 1 forward, -1 brake and reverse, 0 none.
	public float motor_input () {
		if (!is_can_motor) return 0;
		if (is_throttle_back) return -1;
		if (is_throttle_forward || totalALL_net.Game_manipulate_type == 2) return 1;
		return 0;
	}

	public void ButtonPress_throttle_forward () {
		is_throttle_forward = true;
	}

	public void ButtonRelease_throttle_forward () {
		is_throttle_forward = false;
	}

	// A tap on the gas starts the engine.
	public void Button_click_throttle_Forward () {
		is_can_motor = true;
	}

	public void ButtonPress_throttle_back () {
		is_throttle_back = true;
		can_drift = false;
	}

	public void ButtonRelease_throttle_backward () {
		is_throttle_back = false;
	}

	// The nitro button: one nitro of the stock bought for the race.
	public void Button_accel () {
		accel.Button_accel_daoju_inGame();
	}

	// The nitro in the left item slot.
	public void Button_accel_left_daoju () {
		accel.Button_accel_left_daoju();
	}

	// The engine sounds only while sound effects are on in the settings.
	public void handle_for__soundeffect () {
		if (totalALL_net.sound_Effect == 1) {
			car_controller.engine_sound.Play();
		} else {
			car_controller.engine_sound.Stop();
		}
	}

	public void make_danqi_full_for_game_tutorial () {
		if (accel.danqi_num_from_drift < 1) {
			accel.reset_danqi_full();
		}
	}
}
