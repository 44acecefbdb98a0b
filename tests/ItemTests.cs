/*
 * Scripts races on map 1 and checks what each item does to the player and the AI cars. Race writes
 * a PlayerPrefs file, points PlayerPrefs at it, fixes the random seed, starts the scene by name
 * and runs the command lines through Play.Run. Each test then keeps calling Play.Run on the same
 * running scene, so every assert depends on the game time already waited. AI, Max and Held read
 * the race controller's AI cars. Most item tests set cur_daoju_index__Left themselves and click
 * btn_daoju_Left, which fires that item without picking it up from a box.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;
using Xunit;

public class ItemTests
{
	/// <summary>
	/// Done keeps the in-race tutorial away: the tutorial test passes an empty string instead and
	/// gets the tutorial. Go is the 8.5 s lead-in the item tests wait before they act.
	/// </summary>
	const string Done = "int\thas_finish_tutorial\t1\n", Go = "wait 8.5";

	/// <summary>Map 1 started by name for a player past the new-player tutorial (and these PlayerPrefs lines), then the lines.</summary>
	static string Race (string prefs, params string[] lines) {
		// The file is written fresh on each call, so nothing an earlier test saved carries over;
		// the extra prefs lines go after the fixed first line.
		File.WriteAllText (Play.Prefs, "int\thas_finish_New_tutorial\t1\n" + prefs);
		PlayerPrefs.FilePath = Play.Prefs;
		// A fixed seed makes random picks, such as which item a box gives, repeat from run to run,
		// and the exact speeds and positions in the asserts rely on that.
		Random.seed = 1;
		Commands.Start ("scene_Map_data__map 1_L");
		return Play.Run (lines);
	}

	/// <summary>
	/// This is the scene's singleton, so it only points at the current race after Race has started
	/// the scene.
	/// </summary>
	static scene01_control_net Race_ => scene01_control_net.instance;
	static GameObject AI (int i) => Race_.AI_car[i];
	/// <summary>
	/// The tests read slowdowns and speed-ups from maxSpeed: a missile sets it to 35, and the
	/// position checks raise or lower it around the slot speed.
	/// </summary>
	static float Max (int i) => AI (i).GetComponent<SmartAICar2_3> ().maxSpeed;
	/// <summary>
	/// The tests treat a car whose Rigidbody is frozen on every axis as held: on the grid before
	/// the start, caught by a spider, or while the purchase panel pauses the race.
	/// </summary>
	static bool Held (GameObject car) => car.GetComponent<Rigidbody> ().constraints == RigidbodyConstraints.FreezeAll;
	static readonly float[] Slots = { 83, 80, 77, 74, 71 };	// the AI cars' speeds on map 1, by slot

	[Fact]
	public void Five_named_AI_cars_start_at_GO_at_their_slot_speed_lap_to_the_finish_and_a_lost_one_is_put_back () {
		// At 5 s all cars are still frozen on the grid. After 4 s more each has its slot's
		// maxSpeed and is moving faster than 1.
		Race (Done, "wait 5");
		Assert.All (Race_.AI_car, car => Assert.True (Held (car)));
		Play.Run ("wait 4");
		Assert.Equal (Slots, Enumerable.Range (0, 5).Select (Max));
		// Each car's floating TextMesh label must equal its handle_AI_car_name.car_Name and must
		// not be empty.
		Assert.All (Race_.AI_car, car => Assert.Equal (car.GetComponent<handle_AI_car_name> ().car_Name, car.GetComponentInChildren<TextMesh> ().text));
		Assert.All (Race_.AI_car, car => Assert.NotEmpty (car.GetComponentInChildren<TextMesh> ().text));
		Assert.All (Race_.AI_car, car => Assert.True (car.GetComponent<Rigidbody> ().velocity.magnitude > 1));
		// This throws the first AI car far off the track to (500, 0, 500). Six seconds later its
		// distance from the origin in the ground plane is 55–65 again, so it was put back.
		Play.Run ("move AI_car1 500 0 500", "wait 6");
		Assert.InRange (Vector3.Scale (AI (0).transform.position, new Vector3 (1, 0, 1)).magnitude, 55, 65);	// on the road again
		// Forty-five seconds more lets every AI car finish. The show dump then contains the fifth
		// rank label.
		string end = Play.Run ("wait 45", "show");
		Assert.Equal (new[] { true, true, true, true, true }, Race_.AI_car_hasFinish.Take (5));
		Assert.Contains ("rank_Num_5", end);
	}

	[Fact]
	public void Item_box_gives_an_item_and_hides_and_with_none_left_a_paid_item_button_opens_the_purchase_paused_and_unpaid () {
		// The prefs grant one missile. Moving the player 60 units along -x drives it through box
		// 1, which plays the hit sound and leaves the dump.
		string box = Race (Done + "int\t_missile_inGame_Num\t1\n", Go, "move Player_car -60 0 0", "show");
		Assert.Contains ("[audio] audio__hit_daoju_Box", box);
		Assert.DoesNotContain ("daoju_box_1", box);
		Assert.Contains (Race_.cur_daoju_index__Left, new[] { 2, 4 });	// map 1 gives a shield or a nitro
		Assert.Single (box.Split ('\n'), l => l.Contains ("total_daoju_Left__obj/daoju_sign_"));	// the slot shows that one item
		// The first click spends the one missile: the saved count drops to 0 and one AI car's
		// maxSpeed falls to 35.
		string missile = Play.Run ("click Panel_gameBtn btn_daoju_01_missile", "wait 4", "prefs");
		Assert.Contains ("[audio] audio_for_missile", missile);
		Assert.Contains ("_missile_inGame_Num = 0", missile);
		Assert.Contains (35f, Enumerable.Range (0, 5).Select (Max));	// the car it hit
		// With no missiles left, the same button opens the Panel_auto_jifei purchase, type 03.
		// Confirming it only gets an unpaid answer.
		string buy = Play.Run ("click Panel_gameBtn btn_daoju_01_missile", "click Panel_auto_jifei btn_sure_Total", "wait 1", "show");
		Assert.Contains ("Panel_auto_jifei/Content_type_03", buy);
		Assert.Contains ("unpaid", buy);
		// While that answer stands, the player car and the AI cars are frozen and is_pause_game is
		// set. Cancel undoes all three, and no missile is granted.
		Assert.True (Held (Race_.Player_car) && Held (AI (4)) && Car_btn_contrl_net.is_pause_game);
		Play.Run ("click Panel_auto_jifei btn_cancel_Total", "wait 0.5");
		Assert.False (Held (Race_.Player_car) || Held (AI (4)) || Car_btn_contrl_net.is_pause_game);
		Assert.Equal (0, totalALL_net.missile_inGame_Num);
	}

	[Fact]
	public void First_race_tutorials_go_step_by_step_and_their_end_pays_once_and_saves_the_flag () {
		// Empty prefs bring up the first-race tutorial at page 0. Pausing and continuing does not
		// move it on.
		string old = Race ("", Go, "click Panel_gameBtn btn_pauseGame_new", "click Panel_pause_game btn_continue", "show");
		Assert.Contains ("Panel_tutorial/label_page_0", old);
		Assert.DoesNotContain ("Panel_tutorial/label_page_1", old);
		// Twelve clicks of the next button step it from page 0 to page 12, and only one page label
		// is shown at a time.
		string last = Play.Run (Enumerable.Repeat ("click Panel_tutorial btn_next_step", 12).Append ("show").ToArray ());
		Assert.Contains ("Panel_tutorial/label_page_12", last);
		Assert.DoesNotContain ("Panel_tutorial/label_page_11", last);
		// Finishing from the last page loads the "nullForSecne" scene, sets the money to 1100 and
		// saves the tutorial flag.
		string quit = Play.Run ("click Panel_tutorial btn_on_finish_tutorial", "wait 0.1", "prefs");
		Assert.Contains ("\"nullForSecne\" loaded", quit);
		Assert.Contains ("_your_money = 1100", quit);
		Assert.Contains ("has_finish_tutorial = 1", quit);
		// A new Race rewrites the prefs without the flag. After 6.1 s this brings up the other
		// tutorial, Panel_game_tutorial.
		Assert.Contains ("Panel_game_tutorial/btn_next_step__obj", Race ("", Go, "wait 6.1", "show"));
		// Names ending in _step or _know are buttons on Panel_game_tutorial, and the rest are race
		// buttons on Panel_gameBtn.
		string[] clicks = { "next_step", "already_know", "toggleCamera_onClick", "next_step", "already_know", "already_know", "already_know", "turn_left_onPress", "next_step",
			"toggle_Manipulate", "next_step", "drift_onPress", "next_step", "accel_from_given_drift", "next_step", "reposition_onClick", "next_step", "daoju_Left", "next_step",
			"already_know", "daoju_01_missile", "daoju_02_invincible", "daoju_03_spider", "daoju_04_danqi" };
		// Select is lazy, so these clicks and waits run only when Assert.Equal enumerates steps,
		// once and in order.
		var steps = clicks.Select (c => {
			Play.Run ("click " + (c.EndsWith ("_step") || c.EndsWith ("_know") ? "Panel_game_tutorial" : "Panel_gameBtn") + " btn_" + c, "wait 2.1");
			return Panel_game_tutorial.current_step;
		});
		// A repeated number means that action button did not advance the step; only the next
		// button did. For example, toggleCamera_onClick leaves it at 3, and the next click moves
		// it to 4. The four item buttons at the end each advance one step, from 15 to 18.
		Assert.Equal (new[] { 2, 3, 3, 4, 5, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 14, 15, 16, 17, 18 }, steps);
		// The end of this tutorial brings the fresh prefs to 1888 coins, compared with 1100 for
		// quitting the first tutorial early.
		string end = Play.Run ("wait 1", "click Panel_game_tutorial btn_finish_tutorial", "prefs");
		Assert.Contains ("_your_money = 1888", end);
		Assert.Contains ("has_finish_tutorial = 1", end);
		// Restarting the scene without rewriting the prefs keeps the saved flag, so the tutorial
		// stays away and the 1888 is not paid again.
		Commands.Start ("scene_Map_data__map 1_L");
		string again = Play.Run (Go, "wait 6.1", "show", "prefs");
		Assert.DoesNotContain ("Panel_game_tutorial/", again);
		Assert.Contains ("_your_money = 1888", again);
	}

	[Fact]
	public void OnGUI_test_launchers_launch_ink_a_shield_and_a_spider () {
		// The "gui" lines press the OnGUI launch buttons, named "lauch" as in the scene.
		string shown = Race (Done, Go, "gui lauch ink", "gui lauch invincible", "gui lauch spider", "wait 1.2", "show");
		Assert.Contains ("  ink(Clone)", shown);
		Assert.Contains ("Player_car/invincible(Clone)", shown);
		Assert.Contains ("  spider_test(Clone)", shown);
	}

	[Fact]
	public void Race_effects_grow_fade_shrink_and_go_on_game_time () {
		// Setting is_ink_show by hand makes the ink screen effect start as though an AI had thrown
		// ink. Item 7 then drops a barrel tagged daoju.
		Race (Done, Go, "click Panel_gameBtn btn_forward_onPress");
		scene01_control_net.is_ink_show = true;	// an AI's ink reaching the player
		Race_.cur_daoju_index__Left = 7;
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 2.9");
		GameObject barrel = GameObject.FindGameObjectsWithTag ("daoju").First (g => g.name.StartsWith ("obstacle")), ink = GameObject.Find ("ink_daoju");
		// At 2.9 s the barrel plays "disappear", and by 3.2 s it is destroyed.
		Assert.True (barrel.GetComponent<Animation> ().IsPlaying ("disappear"));
		Play.Run ("wait 0.3");
		// Unity's overloaded == treats a destroyed object as null, while Assert.Null would still
		// see a live C# reference.
		Assert.True (barrel == null);
		Race_.cur_daoju_index__Left = 4;
		// Item 4 is the nitro. At 0.8 s its wind object no longer has its 0.15 scale.
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 0.8");
		Assert.NotEqual (0.15f, Race_.Player_car.GetComponent<Acceleration_net> ().Wind_effect__L_obj.transform.localScale.x);	// the nitro's wind pulses
		Play.Run ("wait 3.7");
		// About 4.5 s after the nitro, the ink is partly faded and grown past scale 1. Eight
		// seconds later it is destroyed.
		Assert.InRange (ink.GetComponent<UITexture> ().alpha, 0.1f, 0.74f);
		Assert.True (ink.transform.localScale.x > 1);
		Play.Run ("wait 8");
		Assert.True (ink == null);
	}

	[Fact]
	public void Spider_net_holds_each_AI_car_it_catches_3_s_and_goes_after_10_s () {
		// Placed just ahead of the grid, the spider fired 1.4 s earlier has caught the first AI
		// car: it is frozen and its AI is off. By 2.9 s every AI car is held.
		Race (Done, Go, "wait 3.5", "move Player_car 10.4 0 59.1");	// just ahead of the AI cars
		Race_.cur_daoju_index__Left = 3;
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 1.4");
		Assert.True (Held (AI (0)) && !AI (0).GetComponent<SmartAICar2_3> ().enabled);
		Play.Run ("wait 1.5");
		Assert.All (Race_.AI_car, car => Assert.True (Held (car)));
		Play.Run ("wait 1.6");
		// At 4.5 s the first car is free again and driving, about 3 s after it was caught.
		Assert.False (Held (AI (0)));
		Assert.True (AI (0).GetComponent<SmartAICar2_3> ().enabled);
		Play.Run ("wait 5");
		// The net is still there 9.5 s after firing and gone by 10.5 s. Here Find returns a real
		// null, so Assert.Null works.
		Assert.NotNull (GameObject.Find ("spider(Clone)"));
		Play.Run ("wait 1");
		Assert.Null (GameObject.Find ("spider(Clone)"));
	}

	[Fact]
	public void A_missile_slows_its_AI_car_to_35_for_12_s_and_an_ink_5_s_later_for_10_s_from_the_ink () {
		Race (Done, Go, "wait 3.5");
		Race_.cur_daoju_index__Left = 1;
		// Three seconds after item 1, the missile, the first AI car is down to 35.
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 3");
		Assert.Equal (35, Max (0));
		Race_.cur_daoju_index__Left = 6;
		// The ink, item 6, is fired at about 8 s into the missile. The dump must contain its
		// thrown message.
		Assert.Contains ("投掷了油漆桶", Play.Run ("wait 5", "click Panel_gameBtn btn_daoju_Left", "show"));
		Play.Run ("wait 9.8");
		// At 9.8 s after the ink the car is still at most 35, even though the missile's 12 s ended
		// earlier. At 10.2 s it is back to 83, slot 0's speed.
		Assert.InRange (Max (0), 0, 35);
		Play.Run ("wait 0.4");
		Assert.Equal (83, Max (0));
	}

	[Fact]
	public void A_banana_spins_the_car_behind_3_s_the_claw_brings_the_car_ahead_down_on_the_player_and_confuse_lasts_10_s () {
		Race (Done, Go, "wait 3.5", "move Player_car 14.3 0 62");	// just ahead of the AI cars
		Race_.cur_daoju_index__Left = 9;
		// Item 9 is the banana. After 1 s exactly one AI car is spinning with its AI off, and 3 s
		// later its AI is back on.
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 1");
		AI_Handle_banana spun = Race_.AI_car.Select (c => c.GetComponent<AI_Handle_banana> ()).Single (b => b.is_being_rotate___from_banana);
		Assert.False (spun.GetComponent<SmartAICar2_3> ().enabled);
		Play.Run ("wait 3");
		Assert.True (spun.GetComponent<SmartAICar2_3> ().enabled);
		Race_.cur_daoju_index__Left = 8;
		// Item 8 is the claw. After 2.5 s some AI car stands at the player's exact x and z.
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 2.5");
		Vector3 player = Race_.Player_car.transform.position;
		// The tuple compares exact floats, so the claw must place the car at exactly the player's
		// x and z.
		Assert.Contains (Race_.AI_car, c => (c.transform.position.x, c.transform.position.z) == (player.x, player.z));
		Race_.cur_daoju_index__Left = 5;
		Play.Run ("click Panel_gameBtn btn_daoju_Left", "wait 9.9");
		// Item 5 leaves five confuse clones at 9.9 s and none at 10.1 s.
		Assert.Equal (5, GameObject.FindGameObjectsWithTag ("daoju").Count (g => g.name == "confuse(Clone)"));
		Play.Run ("wait 0.2");
		Assert.DoesNotContain (GameObject.FindGameObjectsWithTag ("daoju"), g => g.name == "confuse(Clone)");
	}

	/// <summary>The player's car moved onto the item, as driving there would.</summary>
	static string Onto (string item) {
		Vector3 p = GameObject.Find (item).transform.position;
		// Invariant formatting writes a '.' decimal point whatever the current culture. Only x and
		// z are kept, with y set to 0.
		return FormattableString.Invariant ($"move Player_car {p.x} 0 {p.z}");
	}

	[Fact]
	public void A_shielded_player_is_untouched_by_the_AI_s_spider_claw_and_banana_for_8_s_then_the_spider_holds_him () {
		Race (Done, Go, "wait 3.5");
		// Item 2 is the shield. The AI-to-player fire method is then called directly with three
		// item numbers, and the player is driven onto the spider and the banana they leave.
		Race_.cur_daoju_index__Left = 2;
		Play.Run ("click Panel_gameBtn btn_daoju_Left");
		Race_.car_btn_contrl.btn_fire_daoju_02___for_AI_to_player (5);
		Race_.car_btn_contrl.btn_fire_daoju_02___for_AI_to_player (6);
		Play.Run ("wait 0.2");
		Play.Run (Onto ("spider(Clone)"), "wait 0.2");
		Race_.car_btn_contrl.btn_fire_daoju_02___for_AI_to_player (8);
		Play.Run ("wait 0.04");
		// Once the player is moved away to the origin, it must be neither held nor spinning, the
		// banana and claw must be gone, and the shield must still be on.
		Play.Run (Onto ("daoju_banana1"), "wait 4.3", "move Player_car 0 0 0");
		Assert.False (Held (Race_.Player_car) || Race_.is_being_rotate___from_banana);
		Assert.Null (GameObject.Find ("daoju_banana1"));
		Assert.Null (GameObject.Find ("claw(Clone)"));
		Assert.True (Race_.yourself_is_invincible);
		Play.Run ("wait 3.5");
		// About 8 s after it was raised the shield is off, and then the spider left on the road
		// holds the player.
		Assert.False (Race_.yourself_is_invincible);
		Play.Run (Onto ("spider(Clone)"), "wait 0.2");
		Assert.True (Held (Race_.Player_car));
	}

	[Fact]
	public void AI_cars_speed_up_at_their_checks_when_behind_the_player_and_slow_down_when_ahead () {
		// These four 60-unit legs drive the player around the track ahead of the field. After 40 s
		// every AI car is at or above its slot speed, and at least one is above it.
		Race (Done, Go, "move Player_car 0 0 60", "wait 0.4", "move Player_car -60 0 0", "wait 0.4", "move Player_car 0 0 -60", "wait 0.4",
			"move Player_car 60 0 0", "wait 0.4", "move Player_car 0 0 60", "wait 40");	// a lap ahead of them all
		Assert.All (Enumerable.Range (0, 5), i => Assert.InRange (Max (i), Slots[i], 999));
		Assert.Contains (Enumerable.Range (0, 5), i => Max (i) > Slots[i]);
		// A new Race resets the prefs and the scene. With the player left standing, after 40 s
		// every AI car is between 40 and its slot speed, and at least one is below it.
		Race (Done, Go, "wait 40");	// standing on the grid
		Assert.All (Enumerable.Range (0, 5), i => Assert.InRange (Max (i), 40, Slots[i]));
		Assert.Contains (Enumerable.Range (0, 5), i => Max (i) < Slots[i]);
	}
}
