/*
 * Each test plays map 1 by running Play.Run command scripts and checks the text they return, which
 * holds screen listings and prefs dumps. Race sets the saved prefs first and starts the scene.
 * Every later Play.Run carries on from the state the previous call left, so the steps inside a
 * test depend on their order. The prefs strings and Laps are shared across tests.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The menu's jobs that run through a race on map 1 started by name: settings from the pause panel, the
/// new-player tutorial's race steps, the after-race offer and the super-car trial.</summary>
public class FinishTests
{
	/// <summary>
	/// The lines use the prefs file's own format of type, key and value separated by tabs. Done
	/// marks only the first tutorial as finished, so the new-player tutorial still runs. Seasoned
	/// also marks the new-player and shop tutorials as finished, so those tests go straight into
	/// the race.
	/// </summary>
	const string Done = "int\thas_finish_tutorial\t1\n", Seasoned = Done + "int\thas_finish_New_tutorial\t1\nint\thas_finish_Shop_tutorial\t1\n", Go = "wait 8.5";

	/// <summary>
	/// Setting FilePath drops PlayerPrefs' cached values, so the file written just above is read
	/// fresh and no values carry over from an earlier test.
	/// </summary>
	static string Race (string prefs, params string[] lines) {
		File.WriteAllText (Play.Prefs, prefs);
		PlayerPrefs.FilePath = Play.Prefs;
		Commands.Start ("scene_Map_data__map 1_L");
		return Play.Run (lines);
	}

	/// <summary>Two laps to the finish: checkpoints 31, 63 and 95, the start line, the finish line, each driven into twice.</summary>
	static readonly string[] Laps = Enumerable.Repeat (new[] { "0 0 60", "-60 0 0", "0 0 -60", "60 0 0", "55.43 0 22.96" }, 2).SelectMany (l => l)
		.SelectMany (p => new[] { "move Player_car " + p, "wait 0.2", "move Player_car " + p, "wait 0.2" }).ToArray ();

	/// <summary>
	/// It is used as Then(Laps.Prepend(...)): the opening wait comes first, then the 40 lap
	/// commands (10 points, each given as move, wait, move, wait), then the closing steps.
	/// </summary>
	static string[] Then (string[] first, params string[] lines) => first.Concat (lines).ToArray ();

	[Fact]
	public void Settings_from_the_pause_panel_hold_the_race_save_and_return_to_the_pause_panel () {
		Race (Seasoned, Go, "click Panel_gameBtn btn_pauseGame_new", "click Panel_pause_game btn_setup");
		float clock = scene01_control_net.instance.gameDuration;
		// Splitting on "[screen]" gives s[0] as output before the first show, s[1] as the setup
		// panel, and s[2] as the screen after returning, followed by the prefs dump.
		string[] s = Play.Run ("wait 1", "show", "click Panel_setup btn_toggel_backMusic", "click Panel_setup btn_return_total_all", "show", "prefs").Split ("[screen]");
		Assert.Contains ("Panel_setup/total_in_Game_need", s[1]);
		Assert.DoesNotContain ("Panel_setup", s[2]);
		Assert.Contains ("UI Root/Panel_pause_game", s[2]);
		Assert.Contains ("_back_Music = 0", s[2]);
		// The race clock must not move during the 1-second wait and the clicks made while the
		// pause panel is up.
		Assert.Equal (clock, scene01_control_net.instance.gameDuration);
		Play.Run ("click Panel_pause_game btn_continue", "wait 1");
		// After continuing, the 1-second wait must add between 1 and 1.1 seconds, which shows the
		// clock runs again at normal speed.
		Assert.InRange (scene01_control_net.instance.gameDuration - clock, 1, 1.1f);
	}

	[Fact]
	public void New_player_tutorial_steps_5_and_6_start_the_race_and_save_it_done_and_step_7_on_the_results_opens_the_shop () {
		// Done leaves has_finish_New_tutorial unset, so the tutorial's talk steps appear over the
		// race.
		Assert.Contains ("Panel_New_tutorial/talk__05_obj", Race (Done, "wait 4", "show"));
		Assert.Contains ("Panel_New_tutorial/talk__06_obj", Play.Run ("click Panel_New_tutorial btn_on_gameBtn_01", "show"));
		// The second tutorial button must already have saved the tutorial as finished before any
		// lap is driven.
		Assert.Contains ("has_finish_New_tutorial = 1", Play.Run ("click Panel_New_tutorial btn_on_gameBtn_02", "prefs"));
		string s = Play.Run (Then (Laps.Prepend ("wait 5").ToArray (), "wait 1.5", "show"));
		Assert.Contains ("Panel_New_tutorial/talk__07_obj", s);
		Assert.Contains ("Panel_New_tutorial/finger_obj_6", s);
		s = Play.Run ("click Panel_New_tutorial btn_Result_Shop", "wait 0.5", "show", "prefs");
		Assert.Contains ("UI Root/Panel_shop_01/page_1", s);
		Assert.Contains ("has_finish_Shop_tutorial = 1", s);
	}

	[Fact]
	public void After_a_fourth_race_the_map_select_offers_car_9_then_car_3_and_unpaid_grants_neither () {
		// your_play_times starts at 3, so this race is the fourth. Returning from the results
		// opens the offer panel instead of the map select.
		string s = Race (Seasoned + "int\tyour_play_times\t3\n", Then (Laps.Prepend (Go).ToArray (), "click Panel_result btn_return", "show"));
		Assert.Contains ("Panel_design_jifei/label_Ask_1", s);
		Assert.DoesNotContain ("UI Root/Panel_chooseMap/", s);
		s = Play.Run ("click Panel_design_jifei btn_sure", "click Panel_design_jifei btn_return", "show");
		Assert.Contains ("pay for item 6: unpaid", s);
		Assert.Contains ("Panel_design_jifei/label_Ask_2", s);
		s = Play.Run ("click Panel_design_jifei btn_sure", "click Panel_design_jifei btn_return", "show", "prefs");
		Assert.Contains ("pay for item 0: unpaid", s);
		Assert.DoesNotContain ("Panel_design_jifei", s);
		Assert.Contains ("UI Root/Panel_chooseMap/", s);
		// Neither a _Car3 nor a _Car9 key may appear in the dump, since both offers went unpaid.
		Assert.DoesNotMatch ("_Car[39] ", s);
	}

	[Fact]
	public void Super_car_trial_restarts_with_car_5_and_its_finish_asks_for_the_coins_missing_unpaid_grants_nothing () {
		Assert.Contains ("Panel_auto_jifei/Content_type_04", Race (Seasoned + "int\tyour_play_times\t2\n", Then (Laps.Prepend (Go).ToArray (), "click Panel_result btn_replay__total", "show")));
		// Accepting the trial restarts with a countdown, saves the super-car flag and puts a car 5
		// clone in the listing.
		string s = Play.Run ("click Panel_auto_jifei btn_sure_Total", "show", "prefs");
		Assert.Contains ("Panel_gameStart/Count_back", s);
		Assert.Contains ("_super_Car_blue = 1", s);
		Assert.Contains ("\n  player_car_05(Clone)", s);
		s = Play.Run (Then (Laps.Prepend (Go).ToArray (), "show"));
		Assert.Contains ("Panel_auto_jifei/Content_type_11", s);
		// Each number is read from the digits after its label's "[ffff00]" tag, and the two
		// numbers must add up to 28888.
		Assert.Equal (28888, new[] { "还需要获取", "您现在拥有" }.Sum (l => int.Parse (Regex.Match (s, Regex.Escape (l + "[ffff00]") + "(\\d+)").Groups[1].Value)));	// car 5's price
		// The money is read before the unpaid purchase, so finding the same amount in the prefs
		// afterwards shows nothing was charged or granted.
		string money = "_your_money = " + totalALL_net.your_money;
		s = Play.Run ("click Panel_auto_jifei btn_sure_Total", "click Panel_auto_jifei btn_cancel_Total", "show", "prefs");
		Assert.Contains ("pay for item 3: unpaid", s);
		Assert.DoesNotContain ("Panel_auto_jifei", s);
		Assert.Contains (money, s);
	}
}
