/*
 * Covers the menu's other panels, reusing Saved, Menu and Again from MenuTests through using
 * static. Post hands race records straight to the Billboard component, so the leaderboard tests
 * get data without racing. Shows asserts several parts of one dump. Restarts with Play.Quit and
 * Again check what the PlayerPrefs file keeps for each login. One test goes through the login
 * scene against a local web server so that the menu shows the server's notice.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static MenuTests;

/// <summary>The menu's other panels in new_UI_01 as the player builds it: settings, help, about, rate-us, quit,
/// achievements, leaderboard, notice and name, the new-player tutorial and the labels.</summary>
public class PanelTests
{
	/// <summary>
	/// These are the commands to open car select from the cover, map select from car select, and
	/// the leaderboard from car select.
	/// </summary>
	const string Car = "click Panel_Cover btn_StartGame", Map = "click Panel_chooseCar btn_new_startGame_01", Board = "click Panel_chooseCar btn_paihang";

	/// <summary>Records as finish_trigger posts them after a race: name|time|track of ten|car.</summary>
	static void Post (params string[] records) {
		// Records are posted one by one in the given order, and the dedup test depends on that
		// order.
		foreach (string r in records) GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<Billboard> ().post_your_Record (r);
	}

	static void Shows (string screen, params string[] parts) {
		foreach (string p in parts) Assert.Contains (p, screen);
	}

	[Fact]
	public void Settings_are_saved_back_after_a_restart_and_return_to_where_they_opened () {
		// After the toggles, the volume button and a half-way drag of the gravity bar, returning
		// from settings goes back to the cover.
		Menu (Saved ("ann"), "click Panel_Cover btn_setup", "click Panel_setup btn_toggel_backMusic", "click Panel_setup btn_toggel_sound_effect",
			"click Panel_setup btn_soundVolume btn_soundVolume__2", "click Panel_setup btn_toggel_manipulate_type", "click Panel_setup btn_toggle_special_Effect", "drag Garvity_ScrollBar 0.5");
		Assert.Contains ("Panel_Cover/", Play.Run ("click Panel_setup btn_return_total_all", "show"));
		Play.Quit ();
		string s = Again ("click Panel_Cover btn_setup", "show");
		Shows (s, "Panel_setup/back_music_sign_close", "Panel_setup/sound_effect_sign_close", "Panel_setup/show_soundVolume_1", "Panel_setup/manipulate_gravity");
		Assert.DoesNotContain ("show_soundVolume_2", s);
		// After the restart the gravity bar's half-way position reads back as a gravity rate of
		// 1.1, and special effects are off.
		Assert.Equal (1.1f, totalALL_net.gravity_Rate, 3);
		Assert.Equal (0, totalALL_net.SpecialEffects);
		// Settings opened from car select or from map select return there rather than to the
		// cover. The help panel then opens at page 0.
		s = Play.Run ("click Panel_setup btn_return_total_all", Car, "click Panel_chooseCar btn_setUp", "click Panel_setup btn_return_total_all", Map,
			"click Panel_chooseMap btn_setup", "click Panel_setup btn_return_total_all", "click Panel_chooseMap btn_help", "show");
		Assert.DoesNotContain ("Panel_setup", s);
		Assert.DoesNotContain ("Panel_Cover/", s);
		Assert.Contains ("Panel_help/help_page_0", s);
	}

	[Fact]
	public void Help_pages_about_rate_us_once_and_quit_from_the_car_and_map_select () {
		Assert.Contains ("Panel_help/help_page_2", Menu (Saved ("ann"), Car, "click Panel_chooseCar btn_help", "click Panel_help btn_next_page", "click Panel_help btn_next_page", "show"));
		// Three steps back from page 2 land on page 3, so going back past page 0 wraps to the end.
		Assert.Contains ("Panel_help/help_page_3", Play.Run ("click Panel_help btn_last_page", "click Panel_help btn_last_page", "click Panel_help btn_last_page", "show"));
		Assert.Contains ("Panel_about/", Play.Run ("click Panel_help btn_return", "click Panel_chooseCar btn_about", "wait 1.5", "show"));
		// About is opened first from car select and then from map select. Rating is confirmed
		// twice.
		string s = Play.Run ("click Panel_about btn_return", Map, "click Panel_chooseMap btn_about", "click Panel_about btn_return", "click Panel_chooseMap btn_praise",
			"click Panel_praise btn_sure", "click Panel_chooseMap btn_praise", "click Panel_praise btn_sure", "click Panel_chooseMap btn_quit", "click Panel_quit btn_return___danji", "show", "prefs");
		foreach (string panel in new[] { "Panel_about", "Panel_praise", "Panel_quit" }) Assert.DoesNotContain (panel, s);
		Shows (s, "ann_darling = 1", "ann_your_money = 1650");	// 1000 + 150 for the first about + 500 for rating, once
		Assert.Contains ("Application.Quit", Play.Run ("click Panel_chooseMap btn_quit", "click Panel_quit btn_sure___danji"));
	}

	[Fact]
	public void A_first_car_shows_its_achievement_pays_it_and_the_list_marks_it_with_its_detail () {
		// Buying the first car spawns an achievement prefab. After 2.5 s it is gone and the 660
		// reward is in the money.
		Assert.Contains ("T24___achieve_new_car_prefab(Clone)", Menu (Saved ("ann", "ann_your_money=6000"), Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "show"));
		string s = Play.Run ("wait 2.5", "click Panel_chooseCar btn_achieve_02", "wait 0.6", "show", "prefs");
		Assert.DoesNotContain ("(Clone)", s);
		Shows (s, "Panel_achieve_list/ScrollView_obj", "Panel_achieve_list/sign_YES_reached_23", "Panel_achieve_list/sign_NO_unreached_22", "ann_your_money = 772");	// 6000 - 5888 + 660
		// The detail button numbered 24 opens detail 23, the same number as the reached sign.
		// Returning from the detail goes back to the list.
		s = Play.Run ("click Panel_achieve_list btn_show_introduce btn_achieve_introduce____24", "click Panel_achieve_list btn_return", "show");
		Shows (s, "Panel_achieve_small_introduce/thing_for_introduce_23", "Panel_achieve_list/");
		Assert.DoesNotContain ("Panel_achieve_list", Play.Run ("click Panel_achieve_small_introduce btn_sure", "click Panel_achieve_list btn_return", "wait 0.1", "show"));
	}

	[Fact]
	public void Leaderboard_shows_each_track_best_first_and_empty_tracks_as_none () {
		Menu (Saved ("ann"));
		// Fields are name|time|track|car. The car label is the index plus one, so 2 shows "car 3"
		// and 9 shows "car 10". Track 0 is shown first.
		Post ("bob|01:10:00|0|0", "ann|01:05:20|0|2", "cat|02:00:00|1|9");
		Shows (Play.Run (Car, Board, "wait 0.6", "show"), "ScrollView_obj/rank_1_name \"ann\"", "rank_1_time \"01:05:20\"", "rank_1_car \"car 3\"",
			"rank_2_name \"bob\"", "rank_2_car \"car 1\"", "rank_3_name \"暂 无\"", "label_your_rank \"1\"", "map_name_Label \"入侵金字塔\"");
		// Each toggle moves to the next track. Track 1 has only another name, so the saved login
		// has no rank there, and track 2 has no records at all.
		Shows (Play.Run ("click Panel_ranking_list btn_toggle_map", "show"), "rank_1_name \"cat\"", "rank_1_car \"car 10\"", "label_your_rank \"暂无\"");
		Shows (Play.Run ("click Panel_ranking_list btn_toggle_map", "show"), "rank_1_time \"暂 无\"", "map_name_Label \"小镇惊魂\"");
		Assert.DoesNotContain ("Panel_ranking_list", Play.Run ("click Panel_ranking_list btn_return", "wait 0.1", "show"));
	}

	[Fact]
	public void Notice_from_the_server_shows_opens_its_link_and_scrolls_off_and_a_typed_name_is_masked () {
		using WebServer server = WebServer.Start (0);
		string accounts = Path.GetTempFileName ();
		File.WriteAllText (server.AccountsFile = accounts, "1 alice pw1 Ali 0\n");
		Environment.SetEnvironmentVariable ("GAME_WEB_SERVER", server.Url);
		// The word list in the test output's Resources folder is rewritten with a line break at
		// its end. The finally block puts back the original text.
		string keys = Path.Combine (AppContext.BaseDirectory, "Resources", "forbidenKey.txt"), list = File.ReadAllText (keys);
		File.WriteAllText (keys, list + "\r\n");	// the word list ending with a line break
		try { Play.Start ("LoginScene", "wait 0.1", "type input_loginName alice", "type input_loginPwd pw1", "click UIControl clickLoginGame", "wait 0.1", Car); }
		finally { File.WriteAllText (keys, list); }
		// Each listed word in the typed name becomes one asterisk, and the rest of the text is
		// kept.
		Assert.Contains ("input_playerName <* me, *>", Play.Run ("type input_playerName fuck me, shit", "submit input_playerName", "show"));
		// The notice shows the server's text, and clicking it opens the server URL. The masked
		// name is saved under alice_player_name. After 30 s the notice has scrolled off.
		Shows (Play.Run ("wait 0.3", "click Panel_New_tutorial btn_on_ChooseCar", "show", "click notice btn_notice", "prefs"),
			"notice \"欢迎来到本机测试服务器\"", "Application.OpenURL " + server.Url, "alice_player_name = * me, *");
		Assert.DoesNotContain ("notice", Play.Run ("wait 30", "show"));
		File.Delete (accounts);
	}

	[Fact]
	public void New_player_tutorial_leads_from_the_car_select_to_the_map_select_and_the_pre_race_panel () {
		// With only a login name saved, the new-player tutorial starts, and the leaderboard button
		// is ignored.
		string s = Menu ("string\tplayerLoginName\tann\n", Car, "wait 0.3", Board, "show");
		Assert.Contains ("Panel_New_tutorial/talk__01_obj", s);
		Assert.DoesNotContain ("Panel_ranking_list", s);
		Shows (Play.Run ("click Panel_New_tutorial btn_on_ChooseCar", "wait 0.4", "show"), "Panel_New_tutorial/talk__02_obj", "Panel_chooseMap/");
		Shows (Play.Run ("click Panel_New_tutorial btn_on_ChooseMap", "wait 0.4", "show"), "Panel_New_tutorial/talk__03_obj", "Panel_before_StartGame/");
		// At the items step the pre-race panel shows 850 coins. Starting the game removes the
		// tutorial and asks for map 1.
		Shows (Play.Run ("click Panel_New_tutorial btn_Daoju_on_Before_StartGame", "show"), "Panel_New_tutorial/finger_obj_3", "Panel_before_StartGame/label_money \"850\"");
		s = Play.Run ("click Panel_New_tutorial btn_StartGame_on_Before_StartGame", "show", "wait 0.1");
		Assert.DoesNotContain ("Panel_New_tutorial", s);
		Assert.Contains ("\"scene_Map_data__map 1_L\"", s);
	}

	[Fact]
	public void Map_select_labels_show_the_money_best_time_and_rank_of_the_shown_map () {
		// The saved best-time string and a posted record on track 0 give map 1 its best time and
		// rank 1.
		Menu (Saved ("ann", "ann_your_money=5000") + "string\tann_mapbestTimeString01\t01:05:20\n");
		Post ("ann|01:05:20|0|0");
		Shows (Play.Run (Car, Map, "show"), "Panel_chooseMap/label_best_time \"01:05:20\"", "Panel_chooseMap/label_your_rank \"1\"");
		// Map 2 has no records, so the saved login has no rank on it.
		Shows (Play.Run ("click Panel_chooseMap btn_return", "click Panel_chooseCar btn_new_startGame_old", "click Panel_chooseMap btn_unlock_map unlock_map_2", "show"), "Panel_chooseMap/label_your_rank \"暂无\"",
			"Panel_chooseMap/label_money \"4500\"");	// 5000 - 800 for map 2 + 300 for the first unlock
	}

	[Fact]
	public void Settings_are_kept_per_login () {
		// One login's music and control mode stay with it. Another login gets the open music and
		// touch control after a restart, while the first still gets its own settings back.
		Menu (Saved ("ann"), "click Panel_Cover btn_setup", "click Panel_setup btn_toggel_backMusic", "click Panel_setup btn_toggel_manipulate_type");
		foreach ((string login, string music, string mode) in new[] { ("bob", "open", "touch_contrl"), ("ann", "close", "gravity") }) {
			Play.Quit ();
			PlayerPrefs.SetString ("playerLoginName", login);
			PlayerPrefs.Save ();
			Shows (Again ("click Panel_Cover btn_setup", "show"), "Panel_setup/back_music_sign_" + music, "Panel_setup/manipulate_" + mode);
		}
	}

	[Fact]
	public void An_achievement_is_paid_once_also_after_a_restart () {
		// Cars 2 and 3 are bought before the restart. Three steps from car 1 reach car 4, whose
		// purchase after the restart spawns no achievement and pays nothing more.
		Menu (Saved ("ann", "ann_your_money=40000"), Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car");
		Play.Quit ();
		string s = Again (Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "show", "prefs");
		Assert.DoesNotContain ("(Clone)", s);
		Assert.Contains ("ann_your_money = 2996", s);	// 40000 - 5888 - 12888 - 18888 + 660 once
	}

	[Fact]
	public void Leaderboard_keeps_each_name_once_at_its_best_time_best_first () {
		Menu (Saved ("ann"));
		// The login posts three times on track 0. The board keeps one row for it at 01:05:00 with
		// car index 2, which shows as "car 3", and the rows are still there after the restart.
		Post ("ann|01:20:00|0|1", "bob|01:10:00|0|0", "ann|01:30:00|0|3", "ann|01:05:00|0|2");
		Play.Quit ();
		Shows (Again (Car, Board, "wait 0.6", "show"), "rank_1_name \"ann\"", "rank_1_time \"01:05:00\"", "rank_1_car \"car 3\"", "rank_2_name \"bob\"", "rank_3_name \"暂 无\"");
	}
}
