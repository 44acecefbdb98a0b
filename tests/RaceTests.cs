/*
 * Drives whole races by typed commands and checks the printed screens, the prefs dump and live
 * scene objects. Most races are on map 1, with a few other stages. Race rewrites the shared prefs
 * file for a player past the tutorials and starts the stage, so each test begins from a known
 * save; Play.Run then feeds the lines and returns the printed text. Round turns the built track's
 * checkpoint triggers into move commands, so laps, ranks and finishes can be forced without
 * steering. Several tests read static state, such as lap values and control mode, straight after
 * the commands that set it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>Map 1 started by name for a player past the tutorials (and these PlayerPrefs lines), then the lines.</summary>
	static string Race (string prefs, params string[] lines) {
		// Overwriting the file drops whatever an earlier test saved; the extra prefs go last so a
		// test can add keys such as an owned companion or finished achievements.
		File.WriteAllText (Play.Prefs, "int\thas_finish_tutorial\t1\nint\thas_finish_New_tutorial\t1\nint\thas_finish_Shop_tutorial\t1\n" + prefs);
		PlayerPrefs.FilePath = Play.Prefs;
		// Commands.Start is called directly rather than through Play.Start, which would empty the
		// file and lose the tutorial flags written above.
		Commands.Start ("scene_Map_data__map 1_L");
		return Play.Run (lines);
	}

	/// <summary>
	/// 3.3 + 4 × 1.2 = 8.1 s, so 8.5 s lands just after GO.
	/// </summary>
	const string Go = "wait 8.5";	// the intro camera (3.3 s), then 3, 2, 1 and GO, 1.2 s apart
	static scene01_control_net Race_ => scene01_control_net.instance;
	static GameObject Car => Race_.Player_car;
	/// <summary>
	/// Takes the last speed label in the output, so with several show commands the latest screen
	/// wins; Last throws if no speed label was printed.
	/// </summary>
	static int Speed (string shown) => int.Parse (Regex.Matches (shown, "show_speed_UILabel \"(\\d+) Km/h\"").Last ().Groups[1].Value);

	/// <summary>A round of the built track for the car: into each checkpoint after the start line (on map 1: 31, 63 and 95, a
	/// quarter round apart), the start line's (0), then the finish line; put there twice, as an AI car drives on.</summary>
	static string[] Round (string car = "Player_car") => UnityEngine.Object.FindObjectsOfType (typeof (test_box_collider_trigger_net))
		.Select (b => ((Component)b).transform).OrderBy (b => int.Parse (b.name.Substring (14)) is int v && v > 0 ? v : int.MaxValue)
		.Append (GameObject.Find ("finish_trigger").transform)
		.Select (b => FormattableString.Invariant ($"move {car} {b.position.x} 0 {b.position.z}")).SelectMany (m => new[] { m, "wait 0.2", m, "wait 0.2" }).ToArray ();
	/// <summary>
	/// Rebuilt on each read from the current scene's triggers, so after a new map loads it follows
	/// that track. Each trigger gives four lines (move, wait, move, wait): Take(4) is the first
	/// checkpoint and Lap[0] its first move. The start line sorts after the other checkpoints
	/// because its index 0 maps to int.MaxValue.
	/// </summary>
	static string[] Lap => Round ();

	[Fact]
	public void Race_starts_on_the_born_point_with_the_intro_then_3_2_1_GO_and_the_clock_runs () {
		// Three seconds in is still inside the 3.3 s intro, so the camera animation is on screen.
		string intro = Race ("int\t_has_girl3\t1\n", "wait 3", "show");
		Assert.Contains ("scene_control/Camera_Animation", intro);
		Assert.Contains ("Panel_gameBtn/girl_face_2", intro);	// the gold companion's face
		Assert.Equal (GameObject.Find ("born_point").transform.position, Car.transform.position);
		// The shows fall at 4.7, 5.9, 7.1 and 8.3 s; splitting on the screen marker and dropping
		// the text before the first one leaves one chunk per show.
		string[] count = Play.Run ("wait 1.7", "show", "wait 1.2", "show", "wait 1.2", "show", "wait 1.2", "show").Split ("[screen]").Skip (1).ToArray ();
		string[] signs = { "[startnb3]", "[startnb2]", "[startnb1]", "[start]" };
		// Each chunk must hold its own sign and none of the other three.
		for (int i = 0; i < 4; i++) Assert.Equal (new[] { signs[i] }, signs.Where (count[i].Contains));
		// At the third sign the clock still reads zero.
		Assert.Contains ("game_time_label \"00\"00\"00\"", count[2]);
		Assert.Contains ("game_time_label \"00\"00\"5", Play.Run ("wait 1", "show"));
		// Freed after GO; pause freezes every car again, as the pause test checks.
		Assert.Equal (RigidbodyConstraints.None, Car.GetComponent<Rigidbody> ().constraints);
	}

	[Fact]
	public void Gas_brake_auto_mode_steering_drift_nitro_and_views_drive_the_car () {
		int gas = Speed (Race ("", Go, "click Panel_gameBtn btn_forward_onPress", "wait 2", "show"));
		Assert.InRange (gas, 90, 200);
		// Integer division: with a gas speed of 150, a second of braking must leave at most 50.
		Assert.InRange (Speed (Play.Run ("click Panel_gameBtn btn_backward_onPress", "wait 1", "show")), 0, gas / 3);
		int auto = Speed (Play.Run ("click Panel_gameBtn btn_backward_onRelease", "click Panel_gameBtn btn_toggle_Game_manipulate", "wait 1", "show"));
		// One toggle sets control type 2, the auto mode; the next step toggles back to manual
		// before steering.
		Assert.Equal (2, totalALL_net.Game_manipulate_type);
		Assert.InRange (auto, 40, 200);	// auto mode holds the gas
		float heading = Car.transform.eulerAngles.y;
		Play.Run ("click Panel_gameBtn btn_toggle_Game_manipulate", "click Panel_gameBtn btn_forward_onPress", "click Panel_gameBtn btn_turn_left_onPress", "wait 0.5");
		// (Δ + 540) % 360 − 180 folds the heading change into −180…180, e.g. 350° to 10° gives 10
		// − 350 + 540 = 200, 200 % 360 − 180 = 20; a left turn comes out negative.
		Assert.InRange ((Car.transform.eulerAngles.y - heading + 540) % 360 - 180, -40, -5);
		string full = Play.Run ("click Panel_gameBtn btn_drift_onPress", "wait 12", "show", "click Panel_gameBtn btn_drift_onRelease", "click Panel_gameBtn btn_turn_left_onRelease");
		// 12 × 30 = 360 marks, so over 300 leaves room for dropped frames.
		Assert.True (totalALL_net.instance.Skidmarks_new_script.mark_count > 300);	// a drift of 12 s at 30 frames a second
		Assert.Contains ("total_full_danqi_obj [total_full_danqi_obj]", full);
		string nitro = Play.Run ("wait 2", "show", "click Panel_gameBtn btn_accel_from_given_drift", "wait 1", "show");
		// Split index 1 is the screen before the nitro and Speed of the whole output reads the
		// last one; the nitro must add at least 50.
		Assert.InRange (Speed (nitro), Speed (nitro.Split ("[screen]")[1]) + 50, 999);
		// Spending the drift charge hides the full-gauge object.
		Assert.DoesNotContain ("total_full_danqi_obj", nitro.Split ("[screen]")[2]);
		Play.Run ("wait 3");
		// Three seconds later the charge has refilled only partly.
		Assert.InRange (Car.GetComponent<Acceleration_net> ().danqi_progress, 0, 50);
		SmoothFollow view = totalALL_net.instance.MainCamera.GetComponent<SmoothFollow> ();
		Assert.Equal (Car.GetComponent<camera_distance_gradient> ().Target_for_camera, view.target);
		Assert.InRange (Vector3.Distance (view.transform.position, Car.transform.position), 5, 20);
		Play.Run ("click Panel_gameBtn btn_toggleCamera_onClick");
		// After one toggle the camera type is 2 and the follow distance 6.6.
		Assert.Equal ((2, 6.6f), (Car_btn_contrl_net.camera_type, view.distance));
	}

	[Fact]
	public void Key_C_cycles_the_car_cameras_follow_orbit_and_still_views () {
		Race ("", Go, "click Panel_gameBtn btn_forward_onPress", "wait 1");
		Transform cam = ((CamManager)UnityEngine.Object.FindObjectOfType (typeof (CamManager))).transform;
		float Off () => Vector3.Distance (cam.position, Car.transform.position);
		// √(10² + (10/3)²) ≈ 10.54, hence 10.5 within 0.1.
		Assert.Equal (10.5, Off (), 0.1);	// follow: 10 behind and a third of that above
		Play.Run ("key C", "wait 0.5");
		Assert.Equal (10, Off (), 0.01);	// orbit: 10 off, level, at the angles it started with
		Assert.Equal (0, cam.position.y, 0.01);
		Play.Run ("key C");
		// The third view holds its position while the car drives on.
		Vector3 still = cam.position;
		Play.Run ("wait 1");
		Assert.Equal (still, cam.position);
		Assert.InRange (Off (), 20, 99);	// the car drove off
		// A fourth press wraps back to the follow view.
		Play.Run ("key C", "wait 0.5");
		Assert.InRange (Off (), 10, 11);
	}

	[Fact]
	public void On_tilt_the_phones_sideways_tilt_steers_times_the_gravity_sensitivity_and_on_touch_it_does_not () {
		// The save starts with control type 1; the first Manipulate toggle below switches to
		// touch.
		Race ("int\t_manipulate_type\t1\n", Go, "click Panel_gameBtn btn_forward_onPress", "wait 1");
		// Uses the same folded degrees as the gas test, with the gas still held.
		float Turn (params string[] first) {	// the heading's change in half a second after the lines
			Play.Run (first);
			float heading = Car.transform.eulerAngles.y;
			Play.Run ("wait 0.5");
			return (Car.transform.eulerAngles.y - heading + 540) % 360 - 180;
		}
		// Precision 3 means zero to three decimal places, so a −0.5 tilt must not steer at all on
		// touch.
		Assert.Equal (0, Turn ("click Panel_gameBtn btn_toggle_Manipulate", "tilt -0.5"), 3);	// touch: the buttons steer
		// Toggled back to tilt, the −0.5 tilt still set turns the car left by 10 to 20 degrees in
		// half a second.
		float tilt = Turn ("click Panel_gameBtn btn_toggle_Manipulate");
		Assert.InRange (tilt, -20, -10);
		Assert.Equal (0, Turn ("tilt 0"), 3);
		// The gravity slider is dragged to 1 through pause and setup, then the race resumes and
		// the same tilt is applied.
		float gravity_2 = Turn ("click Panel_gameBtn btn_pauseGame_new", "click Panel_pause_game btn_setup", "drag Garvity_ScrollBar 1",
			"click Panel_setup btn_return_total_all", "click Panel_pause_game btn_continue", "tilt -0.5");
		// Twice the first turn within a degree: a first turn of −14 allows −29 to −27.
		Assert.InRange (gravity_2, 2 * tilt - 1, 2 * tilt + 1);
	}

	[Fact]
	public void In_auto_mode_the_road_walls_keep_the_car_on_the_round_track_through_its_laps_to_the_results () {
		// 35 s of auto driving from GO, with no other input, has to reach the results.
		string done = Race ("", Go, "click Panel_gameBtn btn_toggle_Game_manipulate", "wait 35", "show");
		Assert.Contains ("Label_your_rank_only \"1\"", done);
		// The lap counter ends one past the race's two laps.
		Assert.Equal (3, Race_.player_Current_lap);
	}

	[Fact]
	public void Checkpoints_raise_progress_and_rank_a_round_counts_a_lap_and_the_wrong_way_puts_the_car_back () {
		// Five seconds after GO without gas, the player is behind the AI cars.
		string behind = Race ("", Go, "wait 5", "show");
		Assert.Contains ("ui_label_lap \"圈数: 1/2\"", behind);
		Assert.Contains ("rank_Num_5", behind);	// the AI cars are on to checkpoint 31
		// Driving into the first checkpoint alone changes the shown rank.
		Assert.Contains ("rank_Num_0", Play.Run (Lap.Take (4).Append ("show").ToArray ()));
		// The rest of the round, through the start line and the finish trigger, counts the lap and
		// resets progress to 0.
		string lap = Play.Run (Lap.Skip (4).Append ("show").ToArray ());
		Assert.Equal ((2, 0), (Race_.player_Current_lap, Race_.player_already_Value));
		Assert.Contains ("ui_label_lap \"圈数: 2/2\"", lap);
		Assert.Contains ("lastLap_tip [lastLap_tip]", lap);
		// Reversing with left held for 2.6 s turns the car against the track.
		string wrong = Play.Run ("click Panel_gameBtn btn_backward_onPress", "click Panel_gameBtn btn_turn_left_onPress", "wait 2.6",
			"click Panel_gameBtn btn_backward_onRelease", "click Panel_gameBtn btn_turn_left_onRelease", "wait 3", "show");
		Assert.Contains ("wrong_direction_tip [wrong_direction_tip]", wrong);
		Play.Run ("wait 8");
		// Eight seconds on, the car has been set back at (60, 3, 0), facing 0.
		Assert.Equal ((new Vector3 (60, 3, 0), 0f), (Car.transform.position, Car.transform.eulerAngles.y));
		Play.Run ("move Player_car 0 0 0", "wait 3.4", "move Player_car 0 0 60", "wait 0.5");	// put back once after 3 s off the road, then driven on
		Assert.Equal (new Vector3 (0, 0, 60), Car.transform.position);
	}

	[Fact]
	public void Finish_after_the_laps_shows_the_results_pays_the_coins_keeps_the_best_time_and_replay_next_and_return_go_on () {
		Race ("int\t_first\t1\nint\t_challege_yourself\t1\nint\t_man_of_man\t1\n", Go);	// achievements done: they pay too
		// Two full rounds finish the race; prefs dumps the saved values after the result screen.
		string first = Play.Run (Lap.Concat (Lap).Append ("show").Append ("prefs").ToArray ());
		Assert.Contains ("Label_your_rank_only \"1\"", first);
		Assert.Contains ("Star_bright_03", first);
		Assert.Contains ("gameTimeLabel_0 \"00:04:25\"", first);	// tool_type01: minutes, seconds, hundredths
		Assert.Contains ("gameTimeLabel_5 \"失败...\"", first);
		Assert.Contains ("incomeLabel_0 \"+200\"", first);
		Assert.Contains ("_your_money = 1202", first);	// 1000 + 200 for the first place + a silver coin a lap
		Assert.Contains ("_mapbestTimeString01 = 00:04:25", first);
		// Replay restarts the same stage from the countdown with no result panel.
		string replay = Play.Run ("click Panel_result btn_replay__total", "wait 0.5", "show");
		Assert.Contains ("Panel_gameStart/Count_back", replay);
		Assert.DoesNotContain ("Panel_result", replay);
		Assert.Equal (GameObject.Find ("born_point").transform.position, Car.transform.position);
		// The leading wait 8 lets the countdown run first, so this finish is slower and the saved
		// best keeps the earlier time.
		string slower = Play.Run (Lap.Concat (Lap).Prepend ("wait 8").Append ("show").Append ("prefs").ToArray ());
		Assert.Contains ("Label_your_time_only \"00\"07\"", slower);
		Assert.Contains ("_mapbestTimeString01 = 00:04:25", slower);
		// After map 1, next level loads map 8_R.
		Assert.Contains ("scene \"scene_Map_data__map 8_R\" loaded", Play.Run ("click Panel_result btn_next_lv", "wait 0.1"));
		// Fifteen steps of 0.034 s, about half a second, each followed by a born-point check.
		Vector3 born = GameObject.Find ("born_point").transform.position;
		Assert.All (Enumerable.Range (0, 15), f => { Play.Run ("wait 0.034"); Assert.Equal (born, Car.transform.position); });	// a map loaded late: no reposition at once
		Play.Run ("wait 7.9");
		// On the map select, map 8_R is shown map 2.
		Assert.Equal (2, chooseMap02.current_showMap);
		// Returning from the results unloads the race into the menu scene at the car select, with
		// no player car left.
		string back = Play.Run (Lap.Concat (Lap).Append ("click Panel_result btn_return_01_directly").Append ("wait 0.1").Append ("show").ToArray ());
		Assert.Contains ("scene \"nullForSecne\" loaded", back);
		Assert.Contains ("UI Root/Panel_chooseCar", back);
		Assert.DoesNotContain ("Player_car", back);
	}

	[Fact]
	public void A_coin_driven_into_hides_and_adds_a_silver_coin_and_is_back_on_the_next_lap () {
		Race ("", Go);
		// Lap[0] puts the car at the first checkpoint, where coin_2 is taken: it hides and the
		// silver count goes to 1.
		string got = Play.Run (Lap[0], "wait 0.1", "show");
		Assert.DoesNotContain ("total_sliver/coin_2", got);
		Assert.Contains ("total_sliver/coin_1", got);
		Assert.Equal (1, Race_.sliver_count);
		// The next twelve lines are three more checkpoints (on map 1: 63, 95, then the start
		// line), which begin the next lap and bring the coin back.
		Assert.Contains ("total_sliver/coin_2", Play.Run (Lap.Skip (4).Take (12).Append ("show").ToArray ()));
		// Taking it again on the new lap counts a second coin.
		Assert.DoesNotContain ("total_sliver/coin_2", Play.Run (Lap[0], "wait 0.1", "show"));
		Assert.Equal (2, Race_.sliver_count);
	}

	[Fact]
	public void Pause_holds_the_clock_and_cars_resume_goes_on_restart_counts_down_again_and_leave_goes_to_the_car_select () {
		// The speed after one second of gas is the baseline for the resume check.
		int speed = Speed (Race ("", Go, "click Panel_gameBtn btn_forward_onPress", "wait 1", "show"));
		string paused = Play.Run ("click Panel_gameBtn btn_pauseGame_new", "show");
		Assert.Contains ("UI Root/Panel_pause_game", paused);
		Assert.DoesNotContain ("Panel_gameBtn", paused);
		(float clock, Vector3 at) = (Race_.gameDuration, Car.transform.position);
		Play.Run ("wait 2");
		Assert.Equal ((clock, at), (Race_.gameDuration, Car.transform.position));
		// The AI cars and the player are all frozen while paused.
		Assert.All (Race_.AI_car.Append (Car), c => Assert.Equal (RigidbodyConstraints.FreezeAll, c.GetComponent<Rigidbody> ().constraints));
		Assert.InRange (Speed (Play.Run ("click Panel_pause_game btn_continue", "show")), speed, speed + 5);	// one frame on
		Play.Run ("wait 1");
		// One second running again must add one second to the clock, with 0.1 s of slack for the
		// step.
		Assert.InRange (Race_.gameDuration - clock, 1, 1.1f);
		// Restart asks first; yes puts the cars back on their born points and shows the countdown.
		string restart = Play.Run ("click Panel_gameBtn btn_pauseGame_new", "click Panel_pause_game btn_restart", "click Panel_reStartGameRace_Ask btn_yes_reStart_GameRace__original", "show");
		Assert.Contains ("Panel_gameStart/Count_back", restart);
		Assert.Equal (GameObject.Find ("born_point").transform.position, Car.transform.position);
		Assert.Equal (GameObject.Find ("AI_born_point_4").transform.position, Race_.AI_car[4].transform.position);
		// Five seconds after the restart, the GO sign is up.
		Assert.Contains ("Panel_gameStart/start [start]", Play.Run ("wait 5", "show"));
		// Main menu also asks first, then loads the menu scene.
		string left = Play.Run ("click Panel_gameBtn btn_pauseGame_new", "click Panel_pause_game btn_mainMenu", "click Panel_quitGameRace_Ask btn_yes_quit_GameRace", "wait 0.1", "show");
		Assert.Contains ("scene \"nullForSecne\" loaded", left);
		Assert.Contains ("UI Root/Panel_chooseCar", left);
	}

	[Fact]
	public void A_lap_counts_at_the_start_line_once_progress_has_reached_the_maps_lap_value () {
		// Reaches map 8_R through the menus: cover, car select, map 2, then start.
		MenuTests.Menu (MenuTests.Saved ("ann", "has_finish_tutorial=1", "has_finish_Shop_tutorial=1", "ann_open_map_lv=2", "ann_Map_has_Bought2=1"), "click Panel_Cover btn_StartGame",
			"click Panel_chooseCar btn_new_startGame_01", "click Panel_chooseMap btn_chooseMap map_02", "click Panel_before_StartGame btn_startGame", Go);
		Assert.Equal (("scene_Map_data__map 8_R", 200), (Application.loadedLevelName, totalALL_net.lap_add_need_already_Value));
		Play.Run (Lap.Take (20).Concat (Lap.Skip (24)).ToArray ());	// checkpoints 33 to 166, then the start line
		// Take(20) and Skip(24) leave out the sixth trigger's four lines, so reaching the start
		// line leaves the lap at 1.
		Assert.Equal ((1, 0), (Race_.player_Current_lap, Race_.player_already_Value));
		// A full round then counts the lap.
		Play.Run (Lap);
		Assert.Equal ((2, 0), (Race_.player_Current_lap, Race_.player_already_Value));
	}

	[Fact]
	public void A_map_started_by_name_is_the_map_whose_stage_it_is () {
		Play.Start ("scene_Map_data__map 6_L");
		// Starting 6_L by name sets the shown map to 9.
		Assert.Equal (9, chooseMap02.current_showMap);
	}

	[Fact]
	public void Rank_is_one_more_than_the_cars_ahead_by_laps_then_progress_a_tie_is_not_ahead () {
		Race ("", "wait 0.1");
		(Race_.player_Current_lap, Race_.player_already_Value) = (2, 7);
		(Race_.AI_Current_lap, Race_.AI_Current_already_Value) = (new[] { 3, 2, 2, 1, 2 }, new[] { 0, 9, 7, 20, 5 });
		// Player at lap 2 with progress 7: AI 0 is ahead by lap and AI 1 by progress 9; AI 2 ties
		// at 7, AI 3 is a lap behind and AI 4 has only 5. That makes two cars ahead, so rank 3.
		Assert.Equal (3, Race_.get_player_ranking ());
	}

	[Fact]
	public void The_reward_goes_by_place_200_100_and_50_coins_on_map_1_then_none () {
		Race ("", Go);
		// AI_car1 is moved through two rounds first, so it finishes ahead and the player comes
		// second.
		string second = Play.Run (Round ("AI_car1").Concat (Round ("AI_car1")).Concat (Lap).Concat (Lap).Append ("show").Append ("prefs").ToArray ());
		Assert.Contains ("Label_your_rank_only \"2\"", second);
		Assert.Contains ("incomeLabel_0 \"+200\"", second);
		Assert.Contains ("incomeLabel_1 \"+100\"", second);
		Assert.Contains ("gold_get__uiLabel \"100\"", second);
		// gold_get(place, map) pays 200, 100 and 50 for the first three places on map 1, then 0.
		Assert.Equal (new[] { 200, 100, 50, 0, 0, 0 }, Enumerable.Range (1, 6).Select (place => finish_trigger.gold_get (place, 1)));
	}

	[Fact]
	public void The_control_mode_start_loads_the_shown_maps_race_with_its_own_lap_value_and_auto_mode_drives_it_to_the_results () {
		MenuTests.Menu (MenuTests.Saved ("ann", "has_finish_tutorial=1", "has_finish_Shop_tutorial=1"), "click Panel_Cover btn_StartGame",
			"click Panel_chooseCar btn_startGame_02", "click Panel_choose_Mode_manipulate btn_auto_contrl", Go);
		// The control-mode path loads rushan_data_new_ok 1 with lap value 183 and control type 2.
		Assert.Equal (("rushan_data_new_ok 1", 183, 2), (Application.loadedLevelName, totalALL_net.lap_add_need_already_Value, totalALL_net.Game_manipulate_type));
		// Sixteen more seconds are enough for auto mode to reach the results.
		Assert.Contains ("Panel_result/Label_your_time_only", Play.Run ("wait 16", "show"));
	}

	[Fact]
	public void The_newcomer_box_shows_achievement_1_and_pays_220_coins_once () {
		// Each crossing puts the car on the box's point, then away at (0, 0, 60).
		string[] cross = { "move Player_car 22.96 0 55.43", "wait 0.5", "move Player_car 0 0 60", "wait 0.5" };
		// The box is crossed twice, but the money rises once: 1000 + 220 = 1220.
		string s = Race ("string\tplayerLoginName\tann\nint\tann_your_money\t1000\n", cross.Prepend (Go).Append ("show").Concat (cross).Append ("prefs").ToArray ());
		Assert.Contains ("Panel_achieve_for_parent/T1___achieve_newComer_prefab(Clone)", s);
		Assert.Contains ("ann_new_comer = 1", s);
		Assert.Contains ("ann_your_money = 1220", s);
	}

	[Fact]
	public void The_race_effects_run_coins_turn_item_boxes_bob_the_gauge_pulses_the_start_effects_go_the_trace_follows () {
		// 0.9 s in, still inside the intro.
		Race ("", "wait 0.9");
		// The coin, item box and gauge are sampled before 0.3 s more.
		Transform coin = GameObject.Find ("coin_0").transform, box = GameObject.Find ("daoju_box_0").transform;
		UISprite gauge = GameObject.Find ("danqi_fore__obj").GetComponent<UISprite> ();
		(float yaw, float y, float alpha) = (coin.eulerAngles.y, box.position.y, gauge.alpha);
		Assert.Contains ("track/start_sparks/sparks", Play.Run ("wait 0.3", "show"));	// a second after the start
		// 0.3 s at that rate gives 3 degrees.
		Assert.Equal (3, coin.eulerAngles.y - yaw, 0.01);	// 10 degrees a second
		Assert.NotEqual (y, box.position.y);
		Assert.InRange (box.position.y, 0, 1);
		Assert.NotEqual (alpha, gauge.alpha);
		Assert.InRange (gauge.alpha, 0.5f, 1);
		Assert.DoesNotContain ("start_sparks", Play.Run ("wait 3", "show"));	// gone at 4 s
		// 0.9 + 0.3 + 3 + 4.3 = 8.5 s, the same point as Go, then gas with a left turn.
		Play.Run ("wait 4.3", "click Panel_gameBtn btn_forward_onPress", "click Panel_gameBtn btn_turn_left_onPress", "wait 1");
		Transform trace = GameObject.Find ("trace_02").transform;
		// The trace object sits on the car and shares its rotation.
		Assert.Equal (0, Vector3.Distance (Car.transform.position, trace.position), 0.01);
		Assert.Equal (0, Quaternion.Angle (Car.transform.rotation, trace.rotation), 0.1);
		Play.Run ("click Panel_gameBtn btn_turn_left_onRelease");
		// The car is pitched 13 degrees by hand.
		Car.transform.eulerAngles = new Vector3 (13, Car.transform.eulerAngles.y, 0);
		Play.Run ("wait 1");
		Assert.InRange (totalALL_net.instance.MainCamera.GetComponent<Camera> ().fieldOfView, 69, 72);	// a tilt of 13 widens the view toward 72
	}
}
