/*
 * Drives the player car's speed boosts, the gauge that earns boost charges, and camera switching.
 * Buttons and other scripts only raise flags. Update turns each flag into a timed phase, shows the
 * emitter and starts the coroutine that ends the phase. FixedUpdate adds forward velocity for
 * every phase still active. Each phase start and end moves camera_distance_gradient.current_State
 * through numeric codes and calls its forward or backward setup. danqi_progress fills over time,
 * faster while drifting, grants one charge at 100 and drains toward 1 once spent. Start must run
 * first, because it looks up the objects the other methods use.
 */
using UnityEngine;
using System.Collections;


public class Acceleration_net : MonoBehaviour {
	
	public int air_num = 9999; // how many air balloon you have.
	public int air_num_limit = 9999; // your air balloon limit
	/// <summary>
	/// Start overwrites this with a per-car value, so the inspector value only survives for a car
	/// index outside 1–10.
	/// </summary>
	public float Start_accelerate_Value = 6; // by this, the car accelerate when starting
	public float accelerate_Value = 5; // by this, the car accelerate , it has effect when collect air balloon and fire time of skidmarks
	/// <summary>
	/// Holds only until Start calls decide__time_Acceleration. It sets how long can_Accelerate
	/// stays on, and it also times the trail and wind effects.
	/// </summary>
	private float time_Acceleration = 3; // the fire time of accelerate
	public Transform start_DustL;
	public Transform start_DustR;
	/// <summary>
	/// The order matters. scene01_control, smo_follow and Camera_distance_gradient must be set
	/// before any button, camera or gauge method runs, because those methods dereference them
	/// without null checks.
	/// </summary>
	void Start ()
	{
		// the length of the fire time by weather player buy it.
		decide__time_Acceleration ();
		
		// the distance between player car and the front car
		Camera_distance_gradient = gameObject.GetComponent<camera_distance_gradient> ();

		// some parameter of car
		scene01_control = GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net> ();
		// Collected once here. FindGameObjectsWithTag returns only active objects, so WheelSlip
		// objects that are inactive at this point, or spawned later, are never toggled by
		// ctrl_player_WheelSlip.
		assign__car_WheelSlip ();

		// the main camera
		mainCamera = totalALL_net.instance.MainCamera;
		smo_follow = mainCamera.GetComponent<SmoothFollow> ();

		// Both lookups replace the inspector values with table values for the selected car.
		decide_accelerate_Value_from_Info (chooseCar03.current_showCar);
		decide_Start_accelerate_Value_from_Info (chooseCar03.current_showCar);

		// The emitter, trail and toggle camera are hidden first, so that ensure__toggle_Camera
		// starts from a known state when it applies the saved camera type.
		progress = 0;
		emit_obj.SetActiveRecursively (false);
		trail_obj.SetActiveRecursively (false);
		toggle_Camera.SetActiveRecursively (false);
		Car_btn_contrl_net.instance.ensure__toggle_Camera (Car_btn_contrl_net.camera_type);
		
		// Records the type just applied, for later restoration; toggle_Camera_from_type refreshes
		// this record on every switch.
		Car_btn_contrl_net.Camera_type_before_tunnel = Car_btn_contrl_net.camera_type;
	}
	
	/// <summary>
	/// Turns on both dust emitters for one second. Each call starts its own timer, so a second call
	/// within that second is switched off by the first call's timer.
	/// </summary>
	public void open___start_dust ()
	{
		start_DustL.particleEmitter.emit = true;
		start_DustR.particleEmitter.emit = true;
		StartCoroutine (auto_close___start_dust ());
	}

	IEnumerator auto_close___start_dust ()
	{
		yield return new WaitForSeconds (1f);
		start_DustL.particleEmitter.emit = false;
		start_DustR.particleEmitter.emit = false;

	}
	
	public GameObject trail_obj;
	public GameObject emit_obj; // the particle of accelerate
	/// <summary>
	/// Clears the timed-boost state and the gauge for a restart, and sets air_num to 0. It leaves
	/// the start, drift and road boost flags alone, so any of their coroutines still running will
	/// finish and turn the emitter off themselves.
	/// </summary>
	public void reset_parameter ()
	{
		progress = 0;
		air_num = 0;
		can_do_accelerate = false;
		time_on_start_Acceleration = 0f;
		start_Accelerat_Time = false;
		is_counting_time = false;
		can_Accelerate = false;
		emit_obj.SetActiveRecursively (false);
		trail_obj.SetActiveRecursively (false);

		reset_danqi ();
	}

	/// <summary>
	/// Car index n from 1 to 10 maps to n + 9; for example, car 4 gets 13. Any other index keeps
	/// the current value. The value is applied in FixedUpdate as a per-step velocity change while
	/// can__start_danqi_Accelerate is set.
	/// </summary>
	private void decide_Start_accelerate_Value_from_Info (int current_showCar)
	{
		switch (current_showCar) {
		case 1:
			Start_accelerate_Value = 10;
			break;
		case 2:
			Start_accelerate_Value = 11;
			break;
		case 3:
			Start_accelerate_Value = 12;
			break;
		case 4:
			Start_accelerate_Value = 13;
			break;
		case 5:
			Start_accelerate_Value = 14;
			break;
		case 6:
			Start_accelerate_Value = 15;
			break;
		case 7:
			Start_accelerate_Value = 16;
			break;
		case 8:
			Start_accelerate_Value = 17;
			break;
		case 9:
			Start_accelerate_Value = 18;
			break;
		case 10:
			Start_accelerate_Value = 19;
			break;
		}
	}

	/// <summary>
	/// The outer switch picks the car and the inner switch picks its level from
	/// totalALL_net.car_total_lv. Each car's base rises with the car index, levels 1–6 add 0.1 per
	/// level, and levels 7–9 share the top value. The result is then raised by 1. Example: car 3 at
	/// level 2 gives 3.9 + 1 = 4.9, and car 10 at level 4 gives 5.65 + 1 = 6.65. If the car or
	/// level is not listed, the previous value is kept and still incremented.
	/// </summary>
	private void decide_accelerate_Value_from_Info (int current_showCar)
	{
		// weather player has buyed accelerate daoju.
		
		switch (current_showCar) {
		case 1:
			// The level is indexed by chooseCar03.current_showCar rather than by the parameter;
			// Start passes that same value, so both agree there.
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value =3.2f;
				break;
			case 2:
				accelerate_Value = 3.3f;
				break;
			case 3:
				accelerate_Value = 3.4f;
				break;
			case 4:
				accelerate_Value = 3.5f;
				break;
			case 5:
				accelerate_Value = 3.6f;
				break;
			case 6:
				accelerate_Value = 3.7f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 3.8f;
				break;
			}
			break;		
		case 2:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 3.4f;
				break;
			case 2:
				accelerate_Value = 3.5f;
				break;
			case 3:
				accelerate_Value = 3.6f;
				break;
			case 4:
				accelerate_Value = 3.7f;
				break;
			case 5:
				accelerate_Value = 3.8f;
				break;
			case 6:
				accelerate_Value = 3.9f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 4.0f;
				break;
			}
			break;		
		case 3:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 3.8f;
				break;
			case 2:
				accelerate_Value = 3.9f;
				break;
			case 3:
				accelerate_Value = 4.0f;
				break;
			case 4:
				accelerate_Value = 4.1f;
				break;
			case 5:
				accelerate_Value = 4.2f;
				break;
			case 6:
				accelerate_Value = 4.3f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 4.4f;
				break;
			}
			break;		
		case 4:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 4.2f;
				break;
			case 2:
				accelerate_Value = 4.3f;
				break;
			case 3:
				accelerate_Value = 4.4f;
				break;
			case 4:
				accelerate_Value = 4.5f;
				break;
			case 5:
				accelerate_Value = 4.6f;
				break;
			case 6:
				accelerate_Value = 4.7f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 4.8f;
				break;
			}
			break;		
		case 5:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 4.4f;
				break;
			case 2:
				accelerate_Value = 4.5f;
				break;
			case 3:
				accelerate_Value = 4.6f;
				break;
			case 4:
				accelerate_Value = 4.7f;
				break;
			case 5:
				accelerate_Value = 4.8f;
				break;
			case 6:
				accelerate_Value = 4.9f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 5.0f;
				break;
			}
			break;		
		case 6:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 4.6f;
				break;
			case 2:
				accelerate_Value = 4.7f;
				break;
			case 3:
				accelerate_Value = 4.8f;
				break;
			case 4:
				accelerate_Value = 4.9f;
				break;
			case 5:
				accelerate_Value = 5.0f;
				break;
			case 6:
				accelerate_Value = 5.1f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 5.2f;
				break;
			}
			break;		
		case 7:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 4.8f;
				break;
			case 2:
				accelerate_Value = 4.9f;
				break;
			case 3:
				accelerate_Value = 5.0f;
				break;
			case 4:
				accelerate_Value = 5.1f;
				break;
			case 5:
				accelerate_Value = 5.2f;
				break;
			case 6:
				accelerate_Value = 5.3f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 5.4f;
				break;
			}
			break;		
		case 8:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 5.0f;
				break;
			case 2:
				accelerate_Value = 5.1f;
				break;
			case 3:
				accelerate_Value = 5.2f;
				break;
			case 4:
				accelerate_Value = 5.3f;
				break;
			case 5:
				accelerate_Value = 5.4f;
				break;
			case 6:
				accelerate_Value = 5.5f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 5.6f;
				break;
			}
			break;		
		case 9:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 5.2f;
				break;
			case 2:
				accelerate_Value = 5.3f;
				break;
			case 3:
				accelerate_Value = 5.4f;
				break;
			case 4:
				accelerate_Value = 5.5f;
				break;
			case 5:
				accelerate_Value = 5.6f;
				break;
			case 6:
				accelerate_Value = 5.7f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 5.8f;
				break;
			}
			break;
		case 10:
			switch (totalALL_net.car_total_lv [chooseCar03.current_showCar]) {
			case 1:
				accelerate_Value = 5.35f;
				break;
			case 2:
				accelerate_Value = 5.45f;
				break;
			case 3:
				accelerate_Value = 5.55f;
				break;
			case 4:
				accelerate_Value = 5.65f;
				break;
			case 5:
				accelerate_Value = 5.75f;
				break;
			case 6:
				accelerate_Value = 5.85f;
				break;
			case 7:
			case 8:
			case 9:
				accelerate_Value = 5.95f;
				break;
			}
			break;
		}

		// Runs for every input, including unmatched cases, so an unmatched call still raises the
		// previous value by 1.
		accelerate_Value ++;
	}
	private void decide_accelerate_Value_from_Info__old (int current_showCar)
	{
		// weather player has buyed accelerate daoju.
		
		switch (current_showCar) {
		case 1:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			
			case 0:
				accelerate_Value =3.2f;
				break;
			case 1:
				accelerate_Value = 3.3f;
				break;
			case 2:
				accelerate_Value = 3.4f;
				break;
			case 3:
				accelerate_Value = 3.5f;
				break;
			case 4:
				accelerate_Value = 3.6f;
				break;
			case 5:
				accelerate_Value = 3.7f;
				break;
			}
			
			break;
		case 2:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			
			case 0:
				accelerate_Value = 3.4f;
				break;
			case 1:
				accelerate_Value = 3.5f;
				break;
			case 2:
				accelerate_Value = 3.6f;
				break;
			case 3:
				accelerate_Value = 3.7f;
				break;
			case 4:
				accelerate_Value = 3.8f;
				break;
			case 5:
				accelerate_Value = 3.9f;
				break;
			}
			
			break;
		case 3:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			
			case 0:
				accelerate_Value = 3.8f;
				break;
			case 1:
				accelerate_Value = 3.9f;
				break;
			case 2:
				accelerate_Value = 4.0f;
				break;
			case 3:
				accelerate_Value = 4.1f;
				break;
			case 4:
				accelerate_Value = 4.2f;
				break;
			case 5:
				accelerate_Value = 4.3f;
				break;
			}
			
			break;
		case 4:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			case 0:
				accelerate_Value = 4.2f;
				break;
			case 1:
				accelerate_Value = 4.3f;
				break;
			case 2:
				accelerate_Value = 4.4f;
				break;
			case 3:
				accelerate_Value = 4.5f;
				break;
			case 4:
				accelerate_Value = 4.6f;
				break;
			case 5:
				accelerate_Value = 4.7f;
				break;
			}
			
			break;
		case 5:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			case 0:
				accelerate_Value = 4.4f;
				break;
			case 1:
				accelerate_Value = 4.5f;
				break;
			case 2:
				accelerate_Value = 4.6f;
				break;
			case 3:
				accelerate_Value = 4.7f;
				break;
			case 4:
				accelerate_Value = 4.8f;
				break;
			case 5:
				accelerate_Value = 4.9f;
				break;
			}
			
			break;
		case 6:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			case 0:
				accelerate_Value = 4.6f;
				break;
			case 1:
				accelerate_Value = 4.7f;
				break;
			case 2:
				accelerate_Value = 4.8f;
				break;
			case 3:
				accelerate_Value = 4.9f;
				break;
			case 4:
				accelerate_Value = 5.0f;
				break;
			case 5:
				accelerate_Value = 5.1f;
				break;
			}
			
			break;
		case 7:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			case 0:
				accelerate_Value = 4.8f;
				break;
			case 1:
				accelerate_Value = 4.9f;
				break;
			case 2:
				accelerate_Value = 5.0f;
				break;
			case 3:
				accelerate_Value = 5.1f;
				break;
			case 4:
				accelerate_Value = 5.2f;
				break;
			case 5:
				accelerate_Value = 5.3f;
				break;
			}
			
			break;
		case 8:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			case 0:
				accelerate_Value = 5.0f;
				break;
			case 1:
				accelerate_Value = 5.1f;
				break;
			case 2:
				accelerate_Value = 5.2f;
				break;
			case 3:
				accelerate_Value = 5.3f;
				break;
			case 4:
				accelerate_Value = 5.4f;
				break;
			case 5:
				accelerate_Value = 5.5f;
				break;
			}
			
			break;
		case 9:
			switch (totalALL_net.Car_NO2_Speed [chooseCar03.current_showCar]) {
			case 0:
				accelerate_Value = 5.2f;
				break;
			case 1:
				accelerate_Value = 5.3f;
				break;
			case 2:
				accelerate_Value = 5.4f;
				break;
			case 3:
				accelerate_Value = 5.5f;
				break;
			case 4:
				accelerate_Value = 5.6f;
				break;
			case 5:
				accelerate_Value = 5.7f;
				break;
			}
			
			break;
		}
	}

	/// <summary>
	/// Only enables or disables the Camera component. The toggle camera's active state and
	/// AudioListener are left unchanged.
	/// </summary>
	public void enable_toggle_Camera_component ()
	{
		toggle_Camera.GetComponent<Camera> ().enabled = true;
	}

	public void disable_toggle_Camera_component ()
	{
		toggle_Camera.GetComponent<Camera> ().enabled = false;
	}

	private SmoothFollow smo_follow;
	public GameObject toggle_Camera; // the camera which will toggle and their position is the same with the player car's camera.
	private scene01_control_net scene01_control;
	public GameObject mainCamera; // the normal camera
	private camera_distance_gradient Camera_distance_gradient; // attach to player car model to spawn distance between two play car.
			
	private void assign_skybox_material_of_toggle_Camera ()
	{
		totalALL_net ALL_game_SOUND = GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL_net> ();
		switch (totalALL_net.skybox_type) {
		case 1:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [1];
			break;
		case 2:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [2];
			break;
		case 3:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [3];
			break;
		case 4:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [4];
			break;
		case 5:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [5];
			break;
		case 6:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [6];
			break;
		case 7:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [7];
			break;
		case 8:
			toggle_Camera.GetComponent<Skybox> ().material = ALL_game_SOUND.Scene_skybox [8];
			break;
		}
	}

	/// <summary>
	/// Activates or deactivates the toggle camera together with its AudioListener, so that only an
	/// active toggle camera contributes a listener.
	/// </summary>
	public void toggle_Camera_contrl (bool is_Active)
	{
		if (!is_Active) {
			toggle_Camera.SetActiveRecursively (false);
			toggle_Camera.GetComponent<AudioListener> ().enabled = false;
		} else {
			toggle_Camera.SetActiveRecursively (true);
			toggle_Camera.GetComponent<AudioListener> ().enabled = true;
		}
	}
	
	/// <summary>
	/// Acts only if the toggle camera object is itself active; otherwise its listener is left as it
	/// is.
	/// </summary>
	public void disable_AudioListener_of_toggle_Camera ()
	{
		if (toggle_Camera.activeSelf) {
			toggle_Camera.GetComponent<AudioListener> ().enabled = false;
		}
	}
	

		/// <summary>
		/// Applies camera type 1 (far chase), 2 (close chase) or 3 (toggle camera), and writes the
		/// type to Car_btn_contrl_net. Any other value changes no camera, but the current type is
		/// still copied to Camera_type_before_tunnel below.
		/// </summary>
		public void toggle_Camera_from_type (int current_type)
		{
			switch (current_type) {
			case 1:
			
				if (toggle_Camera != null) {
					toggle_Camera.SetActiveRecursively (false);
					toggle_Camera.GetComponent<AudioListener> ().enabled = false;
				}
				mainCamera.SetActive (true);
				smo_follow.distance = 10;
				smo_follow.height = 5;
				// If the main camera is more than 20 units from the car, it jumps to 10 units
				// above the car and 5 units behind it, so SmoothFollow does not sweep across the
				// track. Example: a car at the origin facing +z puts the camera at (0, 10, -5).
				if (Vector3.Distance (transform.position, mainCamera.transform.position) > 20) {
					mainCamera.transform.position = transform.position + new Vector3 (0f, 10f, 0f) - 5f * transform.TransformDirection (Vector3.forward);
				}
				Car_btn_contrl_net.camera_type = 1;
				break;
			// This case only adjusts the main camera. ensure__toggle_Camera_to_type_2 also hides
			// the toggle camera and its listener.
			case 2:
				mainCamera.SetActive (true);
				smo_follow.distance = 6.6f;
				smo_follow.height = 0.36f;
				Car_btn_contrl_net.camera_type = 2;
			
				break;
			case 3:
				// The main camera is deactivated before the toggle camera's listener is enabled,
				// so only one listener is left on.
				mainCamera.SetActive (false);
				toggle_Camera.SetActiveRecursively (true);
				toggle_Camera.GetComponent<AudioListener> ().enabled = true;
				Car_btn_contrl_net.camera_type = 3;
			
				break;
			}
			Car_btn_contrl_net.Camera_type_before_tunnel = Car_btn_contrl_net.camera_type;
		}
	
	
		/// <summary>
		/// These ensure__ variants apply a camera type like toggle_Camera_from_type, but they do
		/// not update Camera_type_before_tunnel.
		/// </summary>
		public void ensure__toggle_Camera_to_type_2 ()
		{
			if (toggle_Camera != null) {
				toggle_Camera.SetActiveRecursively (false);
				toggle_Camera.GetComponent<AudioListener> ().enabled = false;
			}
			mainCamera.SetActive (true);
			smo_follow.distance = 6.6f;
			smo_follow.height = 0.36f;
			Car_btn_contrl_net.camera_type = 2;
		}
	
	
		public void ensure__toggle_Camera_to_type_1 ()
		{
			if (toggle_Camera != null) {
				toggle_Camera.SetActiveRecursively (false);
				toggle_Camera.GetComponent<AudioListener> ().enabled = false;
			}
			mainCamera.SetActive (true);
			smo_follow.distance = 10;
			smo_follow.height = 5;
			Car_btn_contrl_net.camera_type = 1;
		}
	
		public void ensure__toggle_Camera_to_type_3 ()
		{
			mainCamera.SetActive (false);
			toggle_Camera.SetActiveRecursively (true);
			toggle_Camera.GetComponent<AudioListener> ().enabled = true;
			Car_btn_contrl_net.camera_type = 3;
		}

	/// <summary>
	/// Pulls the camera target to -7 and raises the road boost flag. Update turns the flag into a
	/// 1.5 s push of 8 per physics step.
	/// </summary>
	public void trigger___road_acclerate ()
	{
		Camera_distance_gradient.forward_target_value = -7;
		can_danqi_Accel___from_road = true;
	}
	
	
	
	// danqi control
	public bool can_do_accelerate;
	private float time_on_start_Acceleration;
	private bool start_Accelerat_Time;
	public bool is_counting_time;
	private bool can_Accelerate;
	public bool can__start_danqi_Accelerate;
	private bool do_once_start_danqi_01;
	public bool can__drift_danqi_Accelerate;
	private bool do_once_drift_danqi_01;
	public bool can_danqi_Accel___from_road;
	private bool do_once_danqi_Accel___from_road;
	public float danqi_progress;
	public int danqi_num_from_drift;
	public bool is_gradient_mask_value;
	public bool can_add_danqi_progress = true;
	/// <summary>
	/// The same request path as the buttons, but it does not check is_counting_time. It also pulls
	/// the camera target further, to -14. Update consumes can_do_accelerate on its next pass.
	/// </summary>
	public void trigger_danqi ()
	{
		Camera_distance_gradient.forward_target_value = -14;
		can_do_accelerate = true;
	}

	/// <summary>
	/// Works only when the left item slot holds index 4. The slot is cleared to -1 only if a timed
	/// boost is not already running, so the item is kept for a later press otherwise.
	/// </summary>
	public void Button_accel_left_daoju ()
	{
		if (scene01_control.cur_daoju_index__Left != 4) {
			return;
		}
		if (!is_counting_time) {
			can_do_accelerate = true;
			scene01_control.cur_daoju_index__Left = -1;
			scene01_control.reset__show_daoju__Left ();
		}
	}

	/// <summary>
	/// Spends one in-game charge, gives an immediate +10 forward velocity, and starts a timed
	/// boost. The decremented count is written to PlayerPrefs under the login name plus
	/// "_danqi_inGame_Num", so it persists. A press while a timed boost is running does nothing and
	/// costs nothing.
	/// </summary>
	public void Button_accel_daoju_inGame ()
	{
		if (totalALL_net.danqi_inGame_Num <=0)
			return;

		if (!is_counting_time) {
			Car_btn_contrl_net.instance.handle_CD_btn_danqi ();
			can_do_accelerate = true;
			totalALL_as_btn.instance.audio_for_daoju_danqi ();
			totalALL_net.danqi_inGame_Num--;
			
			add_Car_Speed_type_01();
			
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi_inGame_Num", totalALL_net.danqi_inGame_Num);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Starts a timed boost without spending any stored count and without the immediate speed kick.
	/// </summary>
	public void handle_daoju_danqi_for_Tutorial ()
	{
		
		if (!is_counting_time) {
			can_do_accelerate = true;
			totalALL_as_btn.instance.audio_for_daoju_danqi ();
			
		}
	}
	
	/// <summary>
	/// Spends the gauge charge earned by auto_add_danqi or auto_add_danqi__drift. It starts a timed
	/// boost, adds +10 velocity, and sets is_gradient_mask_value so that gradient_mask_value drains
	/// the gauge. Returns early when no charge is held.
	/// </summary>
	public void Button_accel_from_given_drift ()
	{
		if (danqi_num_from_drift <= 0) {
			return;
		}
		// The one-off achievement check runs before the is_counting_time guard. When velocity is 0
		// and the tutorial is finished, it shows achievement 5 and stores velocity = 1 for the
		// login name, so it does not fire again.
		if(totalALL_net.velocity == 0 && totalALL_net.has_finish_tutorial == 1){
			total_second.instance.handle_total__show_achieve_Sign(5);
			
			totalALL_net.velocity = 1;
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_velocity", 1);
			PlayerPrefs.Save();
		}
		if (!is_counting_time) {
			can_do_accelerate = true;

			danqi_num_from_drift--;
			Car_btn_contrl_net.instance.disappear_full_danqi ();
			
			add_Car_Speed_type_01();

			is_gradient_mask_value = true;
		}
		
	}
	/// <summary>
	/// Passed to iTween.FloatUpdate as the drain speed while the gauge falls back toward 1.
	/// </summary>
	public float gradient_mask_value_speed = 0.04f;
	private float auto_add_danqi_speed = 2.23f;
	private float auto_add_danqi_speed_drift = 6f;
	/// <summary>
	/// Called every frame from Update. It fills the gauge at 2.23 per second, so 0 to 100 takes
	/// about 45 s. Filling stops while the gauge is draining, while the game clock is not counting,
	/// while state_Value is 997, 998 or 999, while a charge is already held, or while the boost
	/// emitter is visible.
	/// </summary>
	public void auto_add_danqi ()
	{
		if (is_gradient_mask_value) {
			return;
		}
		
		if (!scene01_control.canCount_gameTime000) {
			return;
		}
		if (totalALL_net.state_Value == 999 || totalALL_net.state_Value == 998 || totalALL_net.state_Value == 997) {
			return;
		}
		if (danqi_num_from_drift >= 1) {
			return;
		}
		if (emit_obj.activeSelf) {
			return;
		}
		danqi_progress += Time.deltaTime * auto_add_danqi_speed;
		// At 100 the gauge is clamped and one charge is granted. The danqi_num_from_drift guard
		// above then stops further filling until the charge is spent.
		if (danqi_progress >= 100) {
			danqi_progress = 100;
			danqi_num_from_drift ++;
			Car_btn_contrl_net.instance.appear_full_danqi ();
		}
	}
	
	/// <summary>
	/// Adds 6 per second on top of auto_add_danqi whenever the skidmark script allows it. Both run
	/// in the same frame, so a drift fills at 8.23 per second, about 12 s from 0 to 100. All other
	/// guards match auto_add_danqi.
	/// </summary>
	public void auto_add_danqi__drift ()
	{
		
		if (!totalALL_net.instance.Skidmarks_new_script.is_can_adding_daqi) {
			return;
		}
		
		if (is_gradient_mask_value) {
			return;
		}
		if (!scene01_control.canCount_gameTime000) {
			return;
		}
		if (totalALL_net.state_Value == 999 || totalALL_net.state_Value == 998 || totalALL_net.state_Value == 997){
			return;
		}
		if (danqi_num_from_drift >= 1) {
			return;
		}
		if (emit_obj.activeSelf) {
			return;
		}
		
		danqi_progress += Time.deltaTime * auto_add_danqi_speed_drift;
		if (danqi_progress >= 100) {
			danqi_progress = 100;
			danqi_num_from_drift ++;
			Car_btn_contrl_net.instance.appear_full_danqi ();
		}
	}
	/// <summary>
	/// Drains the gauge each frame after a charge is spent, moving it toward 1 with
	/// iTween.FloatUpdate. The (int) cast drops the fraction, and for these positive values that
	/// rounds down, so 99.94 becomes 99.
	/// </summary>
	private void gradient_mask_value ()
	{
		if (!is_gradient_mask_value) {
			return;
		}
		if (totalALL_net.state_Value == 999 || totalALL_net.state_Value == 998 || totalALL_net.state_Value == 997) {
			return;
		}
		if(is_gradient_mask_value){
			danqi_progress = (int)iTween.FloatUpdate(danqi_progress,1f,gradient_mask_value_speed) ;

		}
		// Once the gauge is at or below 2, it snaps to 1 and draining ends, which lets the auto
		// fill methods run again.
		if (danqi_progress <= 2) {
			is_gradient_mask_value = false;
			danqi_progress = 1;
		}
	}
	/// <summary>
	/// Fills the gauge and grants a charge at once. The count is incremented unconditionally, so
	/// calling this while a charge is already held gives 2.
	/// </summary>
	public void reset_danqi_full ()
	{
		danqi_progress = 100;
		danqi_num_from_drift ++;
		Car_btn_contrl_net.instance.appear_full_danqi ();
	}

	
	public void reset_danqi ()
	{
		danqi_progress = 0;
		danqi_num_from_drift = 0;
		Car_btn_contrl_net.instance.disappear_full_danqi ();
		
	}

	
	/// <summary>
	/// Passes the gauge to the UI each frame, truncated to an int.
	/// </summary>
	private void decide_show__danqi_progress ()
	{
		Car_btn_contrl_net.instance.decide__UI_panel___danqi_fore_02 ((int)danqi_progress);
	}

	// drift for danqi
	
	public bool check_can_fire_drift_01;
	public bool check_can_fire_drift_02;
	
	/// <summary>
	/// A drift boost may push the camera forward only when camera_distance_gradient is in state 0,
	/// meaning no other boost phase has moved it.
	/// </summary>
	private bool check_for_can_fire_drift_01 ()
	{
		if (Camera_distance_gradient.current_State == 0) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The backward move is allowed only if the forward move happened and its 0.6 s flag has not
	/// been cleared yet.
	/// </summary>
	private bool check_for_can_fire_drift_02 ()
	{
		if (check_can_fire_drift_01) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Called when a drift boost starts. If the camera moved forward, a 0.6 s timer is started,
	/// after which the backward move is no longer allowed.
	/// </summary>
	private void check_for_fire_drift_forward ()
	{
		check_can_fire_drift_01 = check_for_can_fire_drift_01 ();
		
		if (check_can_fire_drift_01) {
			Camera_distance_gradient.set_para_for_start_forward ();
			StartCoroutine (reset_check_can_fire_drift_01 ());
		} 

	}
	/// <summary>
	/// Called 0.52 s after the drift boost starts, from contrl_can__drift_danqi_Accelerate. That is
	/// before the 0.6 s reset, so a drift that moved the camera forward normally also moves it
	/// back.
	/// </summary>
	private void check_for_fire_drift_backward ()
	{
		check_can_fire_drift_02 = check_for_can_fire_drift_02 ();
		
		if (check_can_fire_drift_02) {
			Camera_distance_gradient.set_para_for_start_backward ();
			check_can_fire_drift_01 = false;
			check_can_fire_drift_02 = false;
		}
		
	}
	private float test_drift_time = 0.6f;
	IEnumerator reset_check_can_fire_drift_01 ()
	{
		yield return new WaitForSeconds (test_drift_time);
		check_can_fire_drift_01 = false;
	}
	
	public GameObject Wind_effect__L_obj;
	public GameObject Wind_effect__R_obj;
	private GameObject[] car_WheelSlip;
	public int progress;
	/// <summary>
	/// The order of work each frame is: wheel-slip check, road boost start, start boost, drift
	/// boost, timed-boost countdown, consuming a new timed request, and finally the gauge. A
	/// request raised in one frame is consumed at the end of that frame, and its countdown begins
	/// on the next frame.
	/// </summary>
	private void Update ()
	{
		auto_check_Ctrl_WheelSlip ();

		// The do_once flag keeps this start block from repeating while the road flag stays set. It
		// is cleared 1.8 s later by contrl_Accel___from_road.
		if (can_danqi_Accel___from_road && !do_once_danqi_Accel___from_road) {
			emit_obj.SetActiveRecursively (true);
			do_once_danqi_Accel___from_road = true;
			StartCoroutine (contrl_Accel___from_road ());
			// Camera codes for the road boost: state 0 becomes 1, a timed-boost state 10 becomes
			// 1000, and the after-timed state 20 becomes 1100. The checks run in sequence, but no
			// new value matches a later test, so at most one transition happens.
			if (Camera_distance_gradient.current_State == 0) {
				Camera_distance_gradient.current_State = 1;
				Camera_distance_gradient.set_para_for_start_forward ();
			}
			if (Camera_distance_gradient.current_State == 10) {
				Camera_distance_gradient.current_State = 1000;
				Camera_distance_gradient.set_para_for_start_forward_02 ();
			}
			if (Camera_distance_gradient.current_State == 20) {
				Camera_distance_gradient.current_State = 1100;
				Camera_distance_gradient.set_para_for_start_forward_03 ();
			}
		}

		if (can__start_danqi_Accelerate && !do_once_start_danqi_01) {
			emit_obj.SetActiveRecursively (true);
			do_once_start_danqi_01 = true;
			StartCoroutine (contrl_can__start_danqi_Accelerate ());
		}
		if (can__drift_danqi_Accelerate && !do_once_drift_danqi_01) {
			emit_obj.SetActiveRecursively (true);
			do_once_drift_danqi_01 = true;
			check_for_fire_drift_forward ();
			StartCoroutine (contrl_can__drift_danqi_Accelerate ());
		}

		// The timed boost runs in two steps. On the first pass it records the start time and turns
		// on can_Accelerate. Afterwards it ends once time_Acceleration seconds have passed.
		// Example: with time_Acceleration 3.9, a start at 10.0 s stops at the first frame after
		// 13.9 s.
		if (is_counting_time) {
			if (start_Accelerat_Time) {
				emit_obj.SetActiveRecursively (true);
				// Camera codes for a timed-boost start: state 0 becomes 10, a road state 1 becomes
				// 100, and 2 becomes 110.
				if (Camera_distance_gradient.current_State == 0) {
					Camera_distance_gradient.current_State = 10;
					Camera_distance_gradient.set_para_for_start_forward ();
				}
				if (Camera_distance_gradient.current_State == 1) {
					Camera_distance_gradient.current_State = 100;
					Camera_distance_gradient.set_para_for_start_forward_02 ();
				}
				if (Camera_distance_gradient.current_State == 2) {
					Camera_distance_gradient.current_State = 110;
					Camera_distance_gradient.set_para_for_start_forward_03 ();
				}
				
				// Set just before the expiry check below, so on the starting frame the elapsed
				// time is 0 and the boost cannot expire at once.
				time_on_start_Acceleration = Time.time;

				start_Accelerat_Time = false;
				can_Accelerate = true;

			}
			
			if (Time.time - time_on_start_Acceleration > time_Acceleration) {
				can_Accelerate = false;
				is_counting_time = false;
				emit_obj.SetActiveRecursively (false);
				
				if (Camera_distance_gradient.current_State == 0) {
					Camera_distance_gradient.current_State = 0;
					Camera_distance_gradient.set_para_for_start_backward ();
				}
				// Camera codes at the end of a timed boost: 10 becomes 20, 100 becomes 200, 110
				// becomes 210, and 1001 becomes 1002, each followed by the backward setup. 1000
				// becomes 1003 without it, because a road boost is still running.
				// contrl_Accel___from_road later moves 1003 to 1004.
				if (Camera_distance_gradient.current_State == 10) {
					Camera_distance_gradient.current_State = 20;
					Camera_distance_gradient.set_para_for_start_backward ();
				}
				if (Camera_distance_gradient.current_State == 100) {
					Camera_distance_gradient.current_State = 200;
					Camera_distance_gradient.set_para_for_start_backward ();
				}
				if (Camera_distance_gradient.current_State == 110) {
					Camera_distance_gradient.current_State = 210;
					Camera_distance_gradient.set_para_for_start_backward ();
				}
				if (Camera_distance_gradient.current_State == 1001) {
					Camera_distance_gradient.current_State = 1002;
					Camera_distance_gradient.set_para_for_start_backward ();
				}	
				if (Camera_distance_gradient.current_State == 1000) {
					Camera_distance_gradient.current_State = 1003;
				}
			}
		}

		// Consumes the one-shot request from the buttons or trigger_danqi. The countdown block
		// above begins on the next frame.
		if (can_do_accelerate) {
			can_do_accelerate = false;
			is_counting_time = true;
			start_Accelerat_Time = true;
			
			StartCoroutine (show_trail_special_effect ());

			if (Wind_effect__L_obj != null) {
				StartCoroutine (show_wind_small_effect ());
			}
		}
		
		gradient_mask_value ();
		auto_add_danqi ();
		auto_add_danqi__drift ();
		decide_show__danqi_progress ();
	}
	
	
	/// <summary>
	/// Shows the trail from 0.5 s after the request until 0.5 + time_Acceleration + 1 s. For
	/// example, with 3.9 s it is off at 5.4 s.
	/// </summary>
	IEnumerator show_trail_special_effect ()
	{
		
		yield return new WaitForSeconds (0.5f);
		trail_obj.SetActiveRecursively (true);
		yield return new WaitForSeconds (time_Acceleration + 1f);
		trail_obj.SetActiveRecursively (false);
	}
	
	/// <summary>
	/// Started only when the left wind object is assigned. It uses the same timing as the trail.
	/// </summary>
	IEnumerator show_wind_small_effect ()
	{
		
		yield return new WaitForSeconds (0.5f);
		
		turn_on_Wind_small_effect ();
		yield return new WaitForSeconds (time_Acceleration + 1f);
		
		turn_off_Wind_small_effect ();
	}
	private float rigidbody_playerCar_Velocity;
	/// <summary>
	/// Each boost flag is checked on its own, so several boosts can add velocity in the same
	/// physics step. ForceMode.VelocityChange adds directly to velocity, whatever the body's mass,
	/// on every step the flag is set.
	/// </summary>
	private void FixedUpdate ()
	{
		if (can_Accelerate) {
			rigidbody.AddRelativeForce (Vector3.forward * accelerate_Value, ForceMode.VelocityChange);
		}

		if (can__start_danqi_Accelerate) {
			rigidbody.AddRelativeForce (Vector3.forward * Start_accelerate_Value, ForceMode.VelocityChange);

		}

		// The drift boost gives a larger push the slower the car is going: under 5 it adds 20, 5–8
		// adds 15, 8–11 adds 12, 11–14 adds 9, 14–16 adds 7, and 16 or more adds 2. Example: at
		// speed 9 each step adds 12. The flag is on for 0.12 s, which is about six steps if the
		// fixed step is 0.02 s.
		if (can__drift_danqi_Accelerate) {
			rigidbody_playerCar_Velocity = rigidbody.velocity.magnitude;
			if (rigidbody_playerCar_Velocity < 5) {
				rigidbody.AddRelativeForce (Vector3.forward * 20, ForceMode.VelocityChange);
			} else if (rigidbody_playerCar_Velocity >= 5  && rigidbody_playerCar_Velocity < 8) {
				rigidbody.AddRelativeForce (Vector3.forward * 15, ForceMode.VelocityChange);
			} else if (rigidbody_playerCar_Velocity >= 8  && rigidbody_playerCar_Velocity < 11) {
				rigidbody.AddRelativeForce (Vector3.forward * 12, ForceMode.VelocityChange);
			} else if (rigidbody_playerCar_Velocity >= 11 && rigidbody_playerCar_Velocity < 14) {
				rigidbody.AddRelativeForce (Vector3.forward * 9, ForceMode.VelocityChange);
			} else if (rigidbody_playerCar_Velocity >= 14 && rigidbody_playerCar_Velocity < 16) {
				rigidbody.AddRelativeForce (Vector3.forward * 7, ForceMode.VelocityChange);
			} else {
				rigidbody.AddRelativeForce (Vector3.forward * 2, ForceMode.VelocityChange);
			}

		}
		if (can_danqi_Accel___from_road) {
			rigidbody.AddRelativeForce (Vector3.forward * 8, ForceMode.VelocityChange);
		}
	}
	
	/// <summary>
	/// The start boost pushes for 0.8 s. After that the do_once flag is cleared, so another start
	/// boost can be raised.
	/// </summary>
	IEnumerator contrl_can__start_danqi_Accelerate ()
	{
		yield return new WaitForSeconds (0.8f);
		can__start_danqi_Accelerate = false;
		do_once_start_danqi_01 = false;
		emit_obj.SetActiveRecursively (false);
	}

	/// <summary>
	/// The push lasts 0.12 s, and the emitter stays on 0.4 s longer. The backward camera check
	/// comes last, so it runs after the drift flag is cleared.
	/// </summary>
	IEnumerator contrl_can__drift_danqi_Accelerate ()
	{
		yield return new WaitForSeconds (0.12f);
		can__drift_danqi_Accelerate = false;
		yield return new WaitForSeconds (0.4f);
		do_once_drift_danqi_01 = false;
		emit_obj.SetActiveRecursively (false);
		check_for_fire_drift_backward ();
	}
	/// <summary>
	/// The road boost pushes for 1.5 s, and the emitter stays on 0.3 s longer before the camera is
	/// released.
	/// </summary>
	IEnumerator contrl_Accel___from_road ()
	{
		yield return new WaitForSeconds (1.5f);
		can_danqi_Accel___from_road = false;
		yield return new WaitForSeconds (0.3f);
		do_once_danqi_Accel___from_road = false;
		emit_obj.SetActiveRecursively (false);
		if (Camera_distance_gradient.current_State == 0) {
			Camera_distance_gradient.current_State = 0;
			Camera_distance_gradient.set_para_for_start_backward ();
		}
		// Camera codes at the end of a road boost: 1 becomes 2, and 1100 becomes 2100. For 1000,
		// the result depends on whether the timed boost is still running. If it is, the state
		// becomes 1001 and the timed boost's end does the backward move later. If it is not, the
		// state becomes 1004 at once. State 1003, left by a timed boost that already ended, also
		// becomes 1004.
		if (Camera_distance_gradient.current_State == 1) {
			Camera_distance_gradient.current_State = 2;
			Camera_distance_gradient.set_para_for_start_backward ();
		}
		if (Camera_distance_gradient.current_State == 1000 && can_Accelerate) {
			Camera_distance_gradient.current_State = 1001;
		}
		if (Camera_distance_gradient.current_State == 1000 && !can_Accelerate) {
			Camera_distance_gradient.current_State = 1004;
			Camera_distance_gradient.set_para_for_start_backward ();
		}
		if (Camera_distance_gradient.current_State == 1003) {
			Camera_distance_gradient.current_State = 1004;
			Camera_distance_gradient.set_para_for_start_backward ();
		}
		if (Camera_distance_gradient.current_State == 1100) {
			Camera_distance_gradient.current_State = 2100;
			Camera_distance_gradient.set_para_for_start_backward ();
		}
		
	}

	public void turn_on_emitter ()
	{
		emit_obj.SetActiveRecursively (true);
	}

	public void turn_off_emitter ()
	{
		emit_obj.SetActiveRecursively (false);
	}




	/// <summary>
	/// Converts danqi__lv into the timed-boost length. Level 0 gives 3 s, then the length rises 0.3
	/// s per two levels up to level 10. Example: level 5 matches the &lt;= 6 branch and gives 3.9
	/// s. Level 11 gives 4.7 s and level 12 gives 5 s. A negative level falls into the &lt;= 2
	/// branch, and a level above 12 keeps the current value.
	/// </summary>
	private void decide__time_Acceleration ()
	{
		if (totalALL_net.danqi__lv == 0) {
			time_Acceleration = 3f;
		} else if (totalALL_net.danqi__lv <= 2) {
			time_Acceleration = 3.3f;
		} else if (totalALL_net.danqi__lv <= 4) {
			time_Acceleration = 3.6f;
		} else if (totalALL_net.danqi__lv <= 6) {
			time_Acceleration = 3.9f;
		} else if (totalALL_net.danqi__lv <= 8) {
			time_Acceleration = 4.2f;
		} else if (totalALL_net.danqi__lv <= 10) {
			time_Acceleration = 4.5f;
		} else if (totalALL_net.danqi__lv <= 11) {
			time_Acceleration = 4.7f;
		} else if (totalALL_net.danqi__lv <= 12) {
			time_Acceleration = 5f;
		}
	}

	private void decide__time_Acceleration__old ()
	{
		if (totalALL_net.Up_daoju_danqi == 0) {
			time_Acceleration = 3;
		} else if (totalALL_net.Up_daoju_danqi == 1) {
			time_Acceleration = 4;
		} else if (totalALL_net.Up_daoju_danqi == 2) {
			time_Acceleration = 5;
		}
	}
	
	
	/// <summary>
	/// Resets each wind_auto_scale after activation, so the effect starts from its initial scale on
	/// every boost.
	/// </summary>
	public void turn_on_Wind_small_effect ()
	{
		Wind_effect__L_obj.SetActive (true);
		Wind_effect__R_obj.SetActive (true);
		Wind_effect__L_obj.GetComponent<wind_auto_scale> ().reset ();
		Wind_effect__R_obj.GetComponent<wind_auto_scale> ().reset ();
	}
	
	public void turn_off_Wind_small_effect ()
	{
		
		Wind_effect__L_obj.SetActive (false);
		Wind_effect__R_obj.SetActive (false);
	}
	
	#region ////////// assign and ctrl WheelSlip  ((some unity terrain error.)) /////////////
	public void assign__car_WheelSlip ()
	{
		car_WheelSlip = GameObject.FindGameObjectsWithTag ("WheelSlip");
	}
	public void ctrl_player_WheelSlip (bool _active)
	{
		if (_active) {
			for (int i = 0; i < car_WheelSlip.Length; i++) {
				car_WheelSlip [i].SetActive (true);
			} 
		} else {
			for (int i = 0; i < car_WheelSlip.Length; i++) {
				car_WheelSlip [i].SetActive (false);
			} 
		}
	}
	private int count_for_WheelSlip;
	/// <summary>
	/// Runs every frame, but acts only when the counter modulo 20 is 1, so once every 20 frames.
	/// The counter wraps from 30001 to 0, which keeps it small. It hides every collected WheelSlip
	/// object while the car's rigidbody is fully frozen, and shows them otherwise.
	/// </summary>
	private void auto_check_Ctrl_WheelSlip ()
	{
		count_for_WheelSlip++;
		if (count_for_WheelSlip > 30000) {
			count_for_WheelSlip = 0;
		}
		if (count_for_WheelSlip % 20 == 1) {
			
				if (rigidbody.constraints == RigidbodyConstraints.FreezeAll) {
				ctrl_player_WheelSlip (false);
			} else {
				ctrl_player_WheelSlip (true);
			}
		}
	}
	#endregion

	/// <summary>
	/// Changes velocity directly along the car's forward direction. Unlike the FixedUpdate boosts,
	/// this is a single immediate kick.
	/// </summary>
	public void add_Car_Speed (float speed_add_num)
	{
		rigidbody.velocity += speed_add_num * transform.TransformDirection (Vector3.forward);
	}
	/// <summary>
	/// Every listed car gets 10, and so does any other index through the default, so the switch
	/// does not change the result. It is used for the +10 kick when a charge is spent.
	/// </summary>
	public void add_Car_Speed_type_01 ()
	{
		float speed_add_num = 10;
		switch (chooseCar03.current_showCar) {
		case 1:
			speed_add_num = 10;
			break;
		case 2:
			speed_add_num = 10;
			break;
		case 3:
			speed_add_num = 10;
			break;
		case 4:
			speed_add_num = 10;
			break;
		case 5:
			speed_add_num = 10;
			break;
		case 6:
			speed_add_num = 10;
			break;
		case 7:
			speed_add_num = 10;
			break;
		case 8:
			speed_add_num = 10;
			break;
		case 9:
			speed_add_num = 10;
			break;
		case 10:
			speed_add_num = 10;
			break;
		}
		add_Car_Speed (speed_add_num);
	}
	/// <summary>
	/// Identical in form to add_Car_Speed_type_01, but every car index gets 5.
	/// </summary>
	public void add_Car_Speed_type_02 ()
	{
		float speed_add_num = 5;
		switch (chooseCar03.current_showCar) {
		case 1:
			speed_add_num = 5;
			break;
		case 2:
			speed_add_num = 5;
			break;
		case 3:
			speed_add_num = 5;
			break;
		case 4:
			speed_add_num = 5;
			break;
		case 5:
			speed_add_num = 5;
			break;
		case 6:
			speed_add_num = 5;
			break;
		case 7:
			speed_add_num = 5;
			break;
		case 8:
			speed_add_num = 5;
			break;
		case 9:
			speed_add_num = 5;
			break;
		case 10:
			speed_add_num = 5;
			break;
		}
		add_Car_Speed (speed_add_num);
	}
	public float add_up_Speed = 10f;

	void OnGUI ()
	{
	}
}
