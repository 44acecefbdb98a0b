// Stand-in for the ten race map scenes that chooseMap02 loads: one plain round track laid in code with the objects
// the race scripts look up, the ten player car prefabs and five AI cars; art, sound, skyboxes and effects are blank.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The track: a circle of this radius round the origin, driven anticlockwise; the start line is at (R, 0, 0).</summary>
	public const float R = 60;

	static partial void RegisterRace () {
		for (int i = 1; i <= 10; i++) Host.Builders["scene_Map_data__map " + i + "_" + "LRRLLLRRLR"[i - 1]] = Race;
	}

	/// <summary>An object on the track at this angle (degrees from the start line, R + side from the centre), facing
	/// the way the cars go; with a size, a trigger box of that width.</summary>
	public static GameObject OnTrack (string name, float angle, GameObject parent = null, float size = 0, float side = 0) {
		GameObject g = Obj (name, parent);
		float a = angle * Mathf.Deg2Rad;
		g.transform.position = new Vector3 ((R + side) * Mathf.Cos (a), 0, (R + side) * Mathf.Sin (a));
		g.transform.rotation = Quaternion.Euler (0, -angle, 0);
		if (size > 0) {
			BoxCollider box = g.AddComponent<BoxCollider> ();
			box.isTrigger = true;
			box.size = new Vector3 (size, 10, size);
		}
		return g;
	}

	static void Race () {
		GameObject root = GameObject.FindWithTag ("ALL_game_SOUND");
		if (root == null) {
			// Started by name: the main menu's UI root, and what its start button does before it loads the map.
			root = RaceRoot ();
			chooseMap02.is_Camera_ANI_end_L = Application.loadedLevelName.EndsWith ("L");
			root.GetComponent<totalALL_net> ().decide_things_for_CD ();
		}
		// The Inspector stand-in gave the race buttons a controller of their own; the race sets the scene's.
		foreach (scene01_control_net stray in root.GetComponentsInChildren<scene01_control_net> (true)) Object.DestroyImmediate (stray.gameObject);
		GameObject scene = Obj ("scene_control");
		scene.tag = "sceneControl";
		scene01_control_net control = scene.AddComponent<scene01_control_net> ();
		need_alive_for_script alive = Obj ("need_alive_for_script").AddComponent<need_alive_for_script> ();
		alive.tag = "need_alive_for_script";
		totalALL_as_btn sounds = Obj ("totalALL_as_btn").AddComponent<totalALL_as_btn> ();
		Obj ("manipulate_ctrl").AddComponent<manipulate_ctrl> ();
		GameObject camera = Obj ("Camera_Animation", scene);
		camera.AddComponent<Animation> ();
		test_ctrl_animation intro = camera.AddComponent<test_ctrl_animation> ();
		intro.skybox_on_mainCamera = root.GetComponent<totalALL_net> ().MainCamera.GetComponent<Skybox> ();
		control.Camera_Animation_obj = camera;

		// Checkpoints every at most 34 of progress up to the map's lap value, the lap box (0) on the start line.
		int v = totalALL_net.lap_add_need_already_Value, n = (v + 33) / 34;
		GameObject track = Obj ("track");
		for (int k = 0; k <= n; k++) {
			test_box_collider_trigger_net box = OnTrack ("checkpoint_box" + k * v / n, 360f * k / (n + 1), track, 16).AddComponent<test_box_collider_trigger_net> ();
			box.check_lap_add = k == 0;
			box.transform_for_reposition = box.transform;
		}
		control.finish_trigger__obj = OnTrack ("finish_trigger", 20, track, 16);
		control.finish_trigger__obj.AddComponent<finish_trigger> ();
		GameObject waypoints = Obj ("waypoints");
		for (int k = 0; k < 24; k++) OnTrack ("waypoint_" + k, k * 15, waypoints);
		control.total_sliver = Obj ("total_sliver", track);
		for (int k = 0; k < 5; k++) {
			GameObject coin = OnTrack ("coin_" + k, 100 + 4 * k, control.total_sliver, 2);
			coin.tag = "money_trigger";
			coin.AddComponent<gold_trigger> ();
		}
		control.total_daoju_obj = Obj ("total_daoju", track);
		for (int k = 0; k < 3; k++) {
			GameObject box = OnTrack ("daoju_box_" + k, 160, control.total_daoju_obj, 3, 4 * k - 4);
			box.AddComponent<daoju_box> ().obj_to_hide = box;
		}

		// The grid behind the start line, two abreast: the player's born point in front, the AI cars behind.
		control.Player_car_bornPoints = Enumerable.Repeat (OnTrack ("born_point", -10, scene, 0, -3).transform, 11).ToArray ();
		for (int i = 1; i <= 10; i++)
			typeof (scene01_control_net).GetField ("player_car_" + i.ToString ("00") + "_prefabs_new").SetValue (control, PlayerCar (i));
		GameObject ai = AICar ();
		for (int i = 0; i < 5; i++) {
			control.transform_AI_bornPoint[i] = OnTrack ("AI_born_point_" + i, -10 - 6 * ((i + 1) / 2), scene, 0, (i + 1) % 2 == 0 ? -3 : 3).transform;
			GameObject car = (GameObject)Object.Instantiate (ai, control.transform_AI_bornPoint[i].position, control.transform_AI_bornPoint[i].rotation);
			car.name = car.tag = "AI_car" + (i + 1);
			car.GetComponent<ctrl_AI_speed_property> ().ai_car_id = i + 1;
			car.GetComponent<AI_repositon_ctrl> ().AI_car_id = i + 1;
			car.GetComponent<AI_Handle_banana> ().ai_id = i;
			car.GetComponent<handle_AI_car_name> ().name_type = i + 1;
			control.AI_car[i] = car;
		}
		RaceItems (control, sounds);
		foreach (var f in typeof (scene01_control_net).GetFields ().Where (f => f.Name.Contains ("prefab") && f.GetValue (control) == null)) f.SetValue (control, Host.Prefab (f.Name));
		Inspector.Wire (control, alive, sounds, intro);
		Object.DestroyImmediate (control.Player_car);
		control.Player_car = null;
	}

	/// <summary>Player car prefab number i: a wrapper (total_new_car) round the car tagged carPlayer.</summary>
	static GameObject PlayerCar (int i) {
		GameObject wrapper = Host.Prefab ("player_car_" + i.ToString ("00"));
		GameObject car = Host.Prefab ("Player_car");
		car.transform.parent = wrapper.transform;
		car.tag = "carPlayer";
		wrapper.AddComponent<total_new_car> ().Player_car_obj = car;
		CarBody (car, typeof (CarControllerV2), typeof (NewDriving_net), typeof (Acceleration_net), typeof (handle_other_things),
			typeof (camera_distance_gradient), typeof (reposition_Control_net), typeof (PlayerCar_boxCollider_trigger));
		car.GetComponent<Acceleration_net> ().toggle_Camera.AddComponent<Camera> ();
		car.GetComponent<Acceleration_net> ().toggle_Camera.AddComponent<Skybox> ();
		car.GetComponent<Acceleration_net> ().toggle_Camera.AddComponent<AudioListener> ();
		return wrapper;
	}

	static GameObject AICar () =>
		CarBody (Host.Prefab ("AI_car"), typeof (SmartAICar2_3), typeof (AIDriverController), typeof (AIDriverMotor), typeof (AIRespawnController),
			typeof (ctrl_AI_speed_property), typeof (AI_repositon_ctrl), typeof (handle_AI_car_name), typeof (AI_Handle_banana), typeof (handle_ai_explosion));

	static GameObject CarBody (GameObject car, params System.Type[] scripts) {
		car.AddComponent<Rigidbody> ();
		car.AddComponent<BoxCollider> ().size = new Vector3 (2, 1.5f, 4);
		Inspector.Wire (scripts.Select (t => car.AddComponent (t)).ToArray ());
		car.GetComponent<handle_AI_car_name> ()?.carName_3d_text.AddComponent<TextMesh> ();
		return car;
	}

	/// <summary>Until the main menu's builder lands: the UI root with what a race takes from it.</summary>
	static GameObject RaceRoot () {
		GameObject root = Obj ("UI Root");
		root.tag = "ALL_game_SOUND";
		totalALL_net all = root.AddComponent<totalALL_net> ();
		root.AddComponent<total_second> ();
		root.AddComponent<Billboard> ();
		all.MainCamera = Obj ("MainCamera", root);
		foreach (System.Type t in new[] { typeof (Camera), typeof (SmoothFollow), typeof (Skybox), typeof (AudioListener) }) all.MainCamera.AddComponent (t);
		all.Camera_small_map = Obj ("Camera_small_map", root);
		all.Camera_small_map.AddComponent<Camera> ();
		all.Camera_small_map.AddComponent<camer_mini_map> ();
		all.Panel_gameBtn = Obj ("Panel_gameBtn", root, false);
		Car_btn_contrl_net buttons = all.Panel_gameBtn.AddComponent<Car_btn_contrl_net> ();
		buttons.game_time_label = Obj ("game_time_label", all.Panel_gameBtn);
		buttons.game_time_label.AddComponent<UILabel> ();
		all.Panel_gameStart = Obj ("Panel_gameStart", root, false);
		startMatch start = all.Panel_gameStart.AddComponent<startMatch> ();
		foreach (string s in new[] { "startnb3", "startnb2", "startnb1", "start" }) {
			GameObject g = Obj (s, all.Panel_gameStart);
			g.AddComponent<UISprite> ().spriteName = s;
			g.AddComponent<scale_contrl> ();
			typeof (startMatch).GetField (s).SetValue (start, g);
		}
		all.Panel_result_obj = Obj ("Panel_result", root, false);
		all.Panel_result_obj.AddComponent<Panel_result> ();
		GameObject pause = Obj ("Panel_pause_game", root, false);
		pause.AddComponent<pause_game_contrl> ();
		buttons.Panel_pause_game_obj = pause;
		Obj ("Panel_quitGameRace_Ask", root, false).AddComponent<quitGameRace_Ask> ();
		Obj ("Panel_reStartGameRace_Ask", root, false).AddComponent<reStartGameRace_Ask> ();
		all.Panel_tutorial = Obj ("Panel_tutorial", root, false);
		all.Panel_tutorial.AddComponent<Panel_tutorial> ();
		Inspector.Wire (root.GetComponentsInChildren<MonoBehaviour> (true).Where (s => !(s is UIWidget)).ToArray ());
		return root;
	}
}
