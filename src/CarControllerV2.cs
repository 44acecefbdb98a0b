using UnityEngine;

/// <summary>
/// The player's car, on plain physics: its speed follows the throttle (NewDriving_net) up to maxSpeed,
/// steering (the buttons, or the phone's tilt) turns it, the brake and the hand brake slow it. The hand brake at speed is a drift: the gas
/// still pulls, to four fifths of the speed; it turns harder, lays skid marks and fills the nitro gauge faster, and let go after a second it gives the short
/// drift push of Acceleration_net. A nitro push may take the car over maxSpeed; it then slows back.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

	public WheelCollider Wheel_FL;
	public AudioSource engine_sound;
	public float EngineTorque = 700;	// pulls EngineTorque / 80 m/s a second
	public float maxSpeed = 120;		// km/h
	public int Test__gas_lv = 1;		// the car's gas level, 1..10

	bool is_turn_left, is_turn_right, is_hand_brake, is_gas_pedal, is_drifting;
	float drift_time, engine_volume;
	float turn_speed = 60;		// degrees a second
	NewDriving_net new_driving;
	Acceleration_net accel;

	void Awake () {
		new_driving = GetComponent<NewDriving_net>();
		accel = GetComponent<Acceleration_net>();
		engine_volume = engine_sound.volume;
	}

	void FixedUpdate () {
		if (rigidbody.constraints == RigidbodyConstraints.FreezeAll) return;

		float dt = Time.fixedDeltaTime;
		float max_speed = maxSpeed / 3.6f;
		float speed = Vector3.Dot(rigidbody.velocity, transform.forward);
		float motor = new_driving.motor_input();
		if (is_gas_pedal && motor == 0) motor = 1;

		// Coasting slows the car by 3 m/s a second; braking while going forward by 25.
		float target = 0, rate = 3;
		if (motor > 0) { target = max_speed; rate = EngineTorque / 80; }
		if (motor < 0) { target = -max_speed / 4; rate = speed > 0 ? 25 : EngineTorque / 160; }
		if (is_drifting) target *= 0.8f;
		else if (is_hand_brake) { target = 0; rate = 15; }
		if (speed > max_speed) rate = Mathf.Max(rate, 8);
		speed = Mathf.Min(Mathf.MoveTowards(speed, target, rate * dt), max_speed * 1.6f);

		// On tilt (manipulate_type 1) the phone's sideways tilt steers, by the settings' gravity sensitivity; else the buttons.
		float steer = totalALL_net.manipulate_type == SXType.MANIPULATE_TYPE.HAND ? Input.acceleration.x * totalALL_net.gravity_Rate : (is_turn_right ? 1 : 0) - (is_turn_left ? 1 : 0);
		float turn = steer * turn_speed * Mathf.Clamp(speed / 8, -1, 1) * dt;
		transform.Rotate(0, is_drifting ? turn * 1.6f : turn, 0);
		rigidbody.velocity = transform.forward * speed + Vector3.up * rigidbody.velocity.y;
		engine_sound.pitch = 0.7f + Mathf.Abs(speed) / max_speed;

		if (is_drifting) {
			drift_time += dt;
			totalALL_net.instance.Skidmarks_new_script.add_skid_mark(transform.position);
			if (speed < 3) end_drift();
		}
	}

	public void btn_for_turn_left_onPress () {
		is_turn_left = true;
	}

	public void btn_for_turn_left_onRelease () {
		is_turn_left = false;
	}

	public void btn_for_turn_right_onPress () {
		is_turn_right = true;
	}

	public void btn_for_turn_right_onRelease () {
		is_turn_right = false;
	}

	// The gas pedal of the auto mode: 1 (SXType.SWITCH_STATE.ON) holds the gas, 0 lets it go.
	public void auot_for__btn_gas_Pedal (int _state) {
		is_gas_pedal = _state == 1;
	}

	public void handBrake__press_down () {
		is_hand_brake = true;
		if (new_driving.can_drift && rigidbody.velocity.magnitude > 5) {
			is_drifting = true;
			drift_time = 0;
			totalALL_net.instance.Skidmarks_new_script.is_can_adding_daqi = true;
		}
	}

	public void handBrake__release_up () {
		is_hand_brake = false;
		if (is_drifting && drift_time >= 1) {
			accel.can__drift_danqi_Accelerate = true;
		}
		end_drift();
	}

	void end_drift () {
		is_drifting = false;
		totalALL_net.instance.Skidmarks_new_script.is_can_adding_daqi = false;
	}

	// At the finish: the drift and the hand brake end, with no push.
	public void handle__auto_release_dirft () {
		is_hand_brake = false;
		end_drift();
	}

	// Clawed or confused: the steering is let go too, as the held button may never send its release.
	public void handle__auto_release_dirft_02_for_Claw () {
		handle__auto_release_dirft();
		is_turn_left = false;
		is_turn_right = false;
	}

	public void Volume_down_engine () {
		engine_sound.volume = engine_volume * 0.3f;
	}

	// A replay starts from a standing car with every control let go.
	public void reset_motor_for_replay_game () {
		handle__auto_release_dirft_02_for_Claw();
		is_gas_pedal = false;
		new_driving.ButtonRelease_throttle_forward();
		new_driving.ButtonRelease_throttle_backward();
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		engine_sound.volume = engine_volume;
	}
}
