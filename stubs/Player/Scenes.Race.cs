// Stand-in for the ten race map scenes that chooseMap02 loads: one plain round track laid in code with the objects
// the race scripts look up, the ten player car prefabs and five AI cars; art, sound, skyboxes and effects are blank.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The track: a circle of this radius round the origin, driven anticlockwise; the start line is at (R, 0, 0).</summary>
	const float R = 60;

	/// <summary>The names that the control-mode start (chooseCar03) loads for maps 1 to 10.</summary>
	static readonly string[] ModeStart = { "rushan_data_new_ok 1", "dishini_data_ok", "beijing_data_ok", "wuyuan_mapState_002", "chongqing_mapState_005",
		"nanchang mapState_000", "eight_commit____tian_ma_shan", "night_commit____Inter_Sai", "ten_commit____beijing_jinggang", "seven_commit ___hong_gu_tan" };

	static partial void RegisterRace () {
		for (int i = 1; i <= 10; i++) Host.Builders["scene_Map_data__map " + i + "_" + "LRRLLLRRLR"[i - 1]] = Host.Builders[ModeStart[i - 1]] = Race;
		Host.Builders["nullForSecne"] = () => { };	// the empty scene that leaving a race loads: only the kept UI root stays
	}

	/// <summary>An object on the track at this angle (degrees from the start line, R + side from the centre), facing
	/// the way the cars go; with a size, a trigger box of that width.</summary>
	static GameObject OnTrack (string name, float angle, GameObject parent = null, float size = 0, float side = 0) {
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

	/// <summary>Makes the object a trigger box round the road (half 5: the road; 21: with its walls) from half the arc before it to half after.</summary>
	static GameObject Cover (GameObject g, float arc, float half = 5) {
		float at = -g.transform.eulerAngles.y, x0 = 1e9f, x1 = -1e9f, z0 = 1e9f, z1 = -1e9f;
		for (float a = at - arc / 2; a <= at + arc / 2 + 0.01f; a += 1)
			for (float r = R - half; r <= R + half; r += 2 * half) {
				float x = r * Mathf.Cos (a * Mathf.Deg2Rad), z = r * Mathf.Sin (a * Mathf.Deg2Rad);
				x0 = Mathf.Min (x0, x); x1 = Mathf.Max (x1, x); z0 = Mathf.Min (z0, z); z1 = Mathf.Max (z1, z);
			}
		BoxCollider box = g.AddComponent<BoxCollider> ();
		box.isTrigger = true;
		box.center = g.transform.InverseTransformPoint (new Vector3 (x0 + x1, 0, z0 + z1) / 2);
		box.size = new Vector3 (x1 - x0, 10, z1 - z0);
		return g;
	}

	static void Race () {
		if (GameObject.FindWithTag ("ALL_game_SOUND") == null) {
			// Started by name: the main menu's UI root, left on the map select, and what its start button does.
			MenuRoot ().transform.Find ("Panel_Cover").gameObject.SetActive (false);
			chooseMap02.instance = MenuRoot ().GetComponentsInChildren<chooseMap02> (true)[0];
			Panel_before_StartGame.instance = MenuRoot ().GetComponentsInChildren<Panel_before_StartGame> (true)[0];
			chooseMap02.is_Camera_ANI_end_L = Application.loadedLevelName.EndsWith ("L");
			int mode = System.Array.IndexOf (ModeStart, Application.loadedLevelName) + 1;	// the map whose stage this is
			chooseMap02.current_showMap = mode > 0 ? mode : new[] { 1, 8, 10, 3, 5, 9, 6, 2, 4, 7 }[int.Parse (Application.loadedLevelName.Split (' ', '_')[5]) - 1];
			MenuRoot ().GetComponent<totalALL_net> ().decide_things_for_CD ();
		}
		GameObject root = MenuRoot ();
		RacePanels (root.GetComponent<totalALL_net> ());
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

		// The checkpoints cover the road, one arc each, their values at most 34 apart up to the map's lap value; the lap
		// box (0) holds the grid and, a quarter of its arc on, the finish line.
		int v = totalALL_net.lap_add_need_already_Value, n = (v + 33) / 34;
		float arc = 360f / (n + 1);
		GameObject track = Obj ("track");
		for (int k = 0; k <= n; k++) {
			test_box_collider_trigger_net box = Cover (OnTrack ("checkpoint_box" + k * v / n, k * arc, track), arc).AddComponent<test_box_collider_trigger_net> ();
			box.check_lap_add = k == 0;
			box.transform_for_reposition = box.transform;
		}
		RaceWalls (track);
		control.finish_trigger__obj = Cover (OnTrack ("finish_trigger", arc / 4, track), 2, 21);	// from wall to wall
		control.finish_trigger__obj.AddComponent<finish_trigger> ();
		// newComer_trigger's boxes: the newcomer's a little way on, then a tunnel's entry and exit, where the camera switches.
		for (int t = 1; t <= 3; t++) OnTrack ("newComer_trigger_" + t, new[] { 67.5f, 215, 240 }[t - 1], track, 10).AddComponent<newComer_trigger> ().Box_type = t;
		GameObject waypoints = Obj ("waypoints");
		for (int k = 0; k < 24; k++) OnTrack ("waypoint_" + k, k * 15, waypoints);
		control.total_sliver = Obj ("total_sliver", track);
		for (int k = 0; k < 5; k++) {
			GameObject coin = OnTrack ("coin_" + k, arc + 4 * k - 8, control.total_sliver, 2);
			coin.tag = "money_trigger";
			coin.AddComponent<gold_trigger> ();
		}
		control.total_daoju_obj = Obj ("total_daoju", track);
		for (int k = 0; k < 3; k++) {
			GameObject box = OnTrack ("daoju_box_" + k, 2 * arc, control.total_daoju_obj, 3, 4 * k - 4);
			box.AddComponent<daoju_box> ().obj_to_hide = box;
		}
		TrackEffects (control, track);

		// The grid, two abreast behind the start line: the player in front, the AI cars behind.
		control.Player_car_bornPoints = Enumerable.Repeat (OnTrack ("born_point", -5, scene, 0, -3).transform, 11).ToArray ();
		for (int i = 1; i <= 10; i++)
			typeof (scene01_control_net).GetField ("player_car_" + i.ToString ("00") + "_prefabs_new").SetValue (control, PlayerCar (i));
		for (int i = 0; i < 5; i++)
			control.transform_AI_bornPoint[i] = OnTrack ("AI_born_point_" + i, -5 - 5 * ((i + 1) / 2), scene, 0, (i + 1) % 2 == 0 ? -3 : 3).transform;
		GameObject ai = AICar ();
		for (int i = 0; i < 5; i++) {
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
		// The race makes the player's car from its prefab: not the blank the Inspector stand-in gave.
		Object.DestroyImmediate (control.Player_car);
		control.Player_car = null;
	}

	/// <summary>Auto mode's guides: the road's walls, trigger squares on the layers road_wall_Left (inside) and road_wall_Right
	/// (outside), laid round it clear of the road and 16 deep; and the road boxes over the road, facing the way the cars go.</summary>
	static void RaceWalls (GameObject track) {
		GameObject walls = Obj ("road_walls", track);
		for (int k = 0; k < 36; k++) {
			OnTrack ("road_wall_Left_" + k, k * 10, walls, 16, -16.3f).layer = 8;
			OnTrack ("road_wall_Right_" + k, k * 10, walls, 16, 16.3f).layer = 9;
		}
		for (int k = 0; k < 8; k++) Cover (OnTrack ("road_box_" + k, k * 45, walls), 45).AddComponent<Auto_manipulate_BoxCollider> ();
	}

	/// <summary>Player car prefab number i: a wrapper (total_new_car) round the car tagged carPlayer.</summary>
	static GameObject PlayerCar (int i) {
		GameObject wrapper = Host.Prefab ("player_car_" + i.ToString ("00"));
		GameObject car = Host.Prefab ("Player_car");
		car.transform.parent = wrapper.transform;
		car.tag = "carPlayer";
		wrapper.AddComponent<total_new_car> ().Player_car_obj = car;
		CarBody (car, typeof (CarControllerV2), typeof (NewDriving_net), typeof (Acceleration_net), typeof (handle_other_things),
			typeof (camera_distance_gradient), typeof (reposition_Control_net), typeof (PlayerCar_boxCollider_trigger), typeof (auto_mani_trigger_ctrl));
		auto_rotate_on_RunintoWall wall_turn = car.AddComponent<auto_rotate_on_RunintoWall> ();
		(wall_turn.playerCar_obj, wall_turn.turn_speed) = (car, 100);	// turns the car it is on by its walls, fast enough for the round track
		Acceleration_net accel = car.GetComponent<Acceleration_net> ();
		accel.toggle_Camera.AddComponent<Camera> ();
		accel.toggle_Camera.AddComponent<Skybox> ();
		accel.toggle_Camera.AddComponent<AudioListener> ();
		foreach (Transform dust in new[] { accel.start_DustL, accel.start_DustR }) dust.gameObject.AddComponent<ParticleEmitter> ();
		CarEffects (wrapper, car);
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

	/// <summary>What the race's panels on the UI root show with: labels, the countdown's pop, the gauge's blink.</summary>
	static void RacePanels (totalALL_net all) {
		Car_btn_contrl_net buttons = all.Panel_gameBtn.GetComponent<Car_btn_contrl_net> ();
		Needs<UILabel> (buttons.game_time_label);
		Needs<auto_toggle> (buttons.total_full_danqi_obj);
		Needs<contrl_lastLap_tip> (buttons.lastLap_tip);
		foreach (GameObject g in new[] { buttons.lastLap_tip, buttons.wrong_direction_tip, buttons.total_full_danqi_obj }) Needs<UISprite> (g).spriteName = g.name;
		startMatch start = all.Panel_gameStart.GetComponent<startMatch> ();
		foreach (GameObject g in new[] { start.startnb3, start.startnb2, start.startnb1, start.start }) {
			Needs<UISprite> (g).spriteName = g.name;
			Needs<scale_contrl> (g);
		}
		Panel_result result = all.Panel_result_obj.GetComponent<Panel_result> ();
		foreach (GameObject g in result.nameLabel.Concat (result.gameTimeLabel).Concat (result.incomeLabel)) Needs<UILabel> (g);
		result.update_Label_of_Result.ui_label = Needs<UILabel> (result.update_Label_of_Result.gameObject);
		Needs<Camera> (all.Camera_small_map);
		Needs<camer_mini_map> (all.Camera_small_map);
	}

	/// <summary>The object's script of this type, added and wired if it has none.</summary>
	static T Needs<T> (GameObject g) where T : Component {
		T c = g.GetComponent<T> ();
		if (c == null) Inspector.Wire (c = g.AddComponent<T> ());
		return c;
	}
}
