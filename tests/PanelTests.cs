using System;
using System.IO;
using UnityEngine;
using Xunit;
using static MenuTests;

/// <summary>The menu's other panels as the player builds new_UI_01: settings, help, about, rate-us, quit, achievements,
/// leaderboard, notice and name, the new-player tutorial and the labels.</summary>
public class PanelTests
{
	const string Car = "click Panel_Cover btn_StartGame", Map = "click Panel_chooseCar btn_new_startGame_01", Board = "click Panel_chooseCar btn_paihang";

	/// <summary>Records as finish_trigger posts them after a race: name|time|track of ten|car.</summary>
	static void Post (params string[] records) {
		foreach (string r in records) GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<Billboard> ().post_your_Record (r);
	}

	[Fact]
	public void Settings_are_saved_back_after_a_restart_and_return_to_where_they_opened () {
		Menu (Saved ("ann"), "click Panel_Cover btn_setup", "click Panel_setup btn_toggel_backMusic", "click Panel_setup btn_toggel_sound_effect",
			"click Panel_setup btn_soundVolume btn_soundVolume__2", "click Panel_setup btn_toggel_manipulate_type", "click Panel_setup btn_toggle_special_Effect", "drag Garvity_ScrollBar 0.5");
		Assert.Contains ("Panel_Cover/", Play.Run ("click Panel_setup btn_return_total_all", "show"));
		Play.Quit ();
		string s = Again ("click Panel_Cover btn_setup", "show");
		foreach (string sign in new[] { "back_music_sign_close", "sound_effect_sign_close", "show_soundVolume_1", "manipulate_gravity" })
			Assert.Contains ("Panel_setup/" + sign, s);
		Assert.DoesNotContain ("show_soundVolume_2", s);
		Assert.Equal (1.1f, totalALL_net.gravity_Rate, 3);
		Assert.Equal (0, totalALL_net.SpecialEffects);
		s = Play.Run ("click Panel_setup btn_return_total_all", Car, "click Panel_chooseCar btn_setUp", "click Panel_setup btn_return_total_all", Map,
			"click Panel_chooseMap btn_setup", "click Panel_setup btn_return_total_all", "click Panel_chooseMap btn_help", "show");
		Assert.DoesNotContain ("Panel_setup", s);
		Assert.DoesNotContain ("Panel_Cover/", s);
		Assert.Contains ("Panel_help/help_page_0", s);
	}

	[Fact]
	public void Help_pages_about_rate_us_once_and_quit_from_the_car_and_map_select () {
		Assert.Contains ("Panel_help/help_page_2", Menu (Saved ("ann"), Car, "click Panel_chooseCar btn_help", "click Panel_help btn_next_page", "click Panel_help btn_next_page", "show"));
		Assert.Contains ("Panel_help/help_page_3", Play.Run ("click Panel_help btn_last_page", "click Panel_help btn_last_page", "click Panel_help btn_last_page", "show"));
		Assert.Contains ("Panel_about/", Play.Run ("click Panel_help btn_return", "click Panel_chooseCar btn_about", "wait 1.5", "show"));
		string s = Play.Run ("click Panel_about btn_return", Map, "click Panel_chooseMap btn_about", "click Panel_about btn_return", "click Panel_chooseMap btn_praise",
			"click Panel_praise btn_sure", "click Panel_chooseMap btn_praise", "click Panel_praise btn_sure", "click Panel_chooseMap btn_quit", "click Panel_quit btn_return___danji", "show", "prefs");
		Assert.DoesNotContain ("Panel_about", s);
		Assert.DoesNotContain ("Panel_praise", s);
		Assert.DoesNotContain ("Panel_quit", s);
		Assert.Contains ("ann_darling = 1", s);
		Assert.Contains ("ann_your_money = 1650", s);	// 1000 + 150 for the first about + 500 for rating, once
		Assert.Contains ("Application.Quit", Play.Run ("click Panel_chooseMap btn_quit", "click Panel_quit btn_sure___danji"));
	}

	[Fact]
	public void A_first_car_shows_its_achievement_pays_it_and_the_list_marks_it_with_its_detail () {
		Assert.Contains ("T24___achieve_new_car_prefab(Clone)", Menu (Saved ("ann", "ann_your_money=6000"), Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "show"));
		string s = Play.Run ("wait 2.5", "click Panel_chooseCar btn_achieve_02", "wait 0.6", "show", "prefs");
		Assert.DoesNotContain ("(Clone)", s);
		Assert.Contains ("Panel_achieve_list/ScrollView_obj", s);
		Assert.Contains ("Panel_achieve_list/sign_YES_reached_23", s);
		Assert.Contains ("Panel_achieve_list/sign_NO_unreached_22", s);
		Assert.Contains ("ann_your_money = 772", s);	// 6000 - 5888 + 660
		s = Play.Run ("click Panel_achieve_list btn_show_introduce btn_achieve_introduce____24", "click Panel_achieve_list btn_return", "show");
		Assert.Contains ("Panel_achieve_small_introduce/thing_for_introduce_23", s);
		Assert.Contains ("Panel_achieve_list/", s);
		Assert.DoesNotContain ("Panel_achieve_list", Play.Run ("click Panel_achieve_small_introduce btn_sure", "click Panel_achieve_list btn_return", "wait 0.1", "show"));
	}

	[Fact]
	public void Leaderboard_shows_each_track_best_first_and_empty_tracks_as_none () {
		Menu (Saved ("ann"));
		Post ("bob|01:10:00|0|0", "ann|01:05:20|0|2", "cat|02:00:00|1|9");
		string s = Play.Run (Car, Board, "wait 0.6", "show");
		foreach (string row in new[] { "rank_1_name \"ann\"", "rank_1_time \"01:05:20\"", "rank_1_car \"car 3\"", "rank_2_name \"bob\"", "rank_2_car \"car 1\"",
			"rank_3_name \"暂 无\"", "label_your_rank \"1\"", "map_name_Label \"入侵金字塔\"" })
			Assert.Contains ("Panel_ranking_list/" + (row.StartsWith ("rank") ? "ScrollView_obj/" : "") + row, s);
		s = Play.Run ("click Panel_ranking_list btn_toggle_map", "show");
		Assert.Contains ("rank_1_name \"cat\"", s);
		Assert.Contains ("rank_1_car \"car 10\"", s);
		Assert.Contains ("label_your_rank \"暂无\"", s);
		s = Play.Run ("click Panel_ranking_list btn_toggle_map", "show");
		Assert.Contains ("rank_1_time \"暂 无\"", s);
		Assert.Contains ("map_name_Label \"小镇惊魂\"", s);
		Assert.DoesNotContain ("Panel_ranking_list", Play.Run ("click Panel_ranking_list btn_return", "wait 0.1", "show"));
	}

	[Fact]
	public void Notice_from_the_server_shows_opens_its_link_and_scrolls_off_and_a_typed_name_is_masked () {
		using WebServer server = WebServer.Start (0);
		string accounts = Path.GetTempFileName ();
		File.WriteAllText (server.AccountsFile = accounts, "1 alice pw1 Ali 0\n");
		Environment.SetEnvironmentVariable ("GAME_WEB_SERVER", server.Url);
		Play.Start ("LoginScene", "wait 0.1", "type input_loginName alice", "type input_loginPwd pw1", "click UIControl clickLoginGame", "wait 0.1", Car);
		Assert.Contains ("input_playerName <* me, *>", Play.Run ("type input_playerName fuck me, shit", "submit input_playerName", "show"));
		string s = Play.Run ("wait 0.3", "click Panel_New_tutorial btn_on_ChooseCar", "show", "click notice btn_notice", "prefs");
		Assert.Contains ("notice \"欢迎来到本机测试服务器\"", s);
		Assert.Contains ("Application.OpenURL " + server.Url, s);
		Assert.Contains ("alice_player_name = * me, *", s);
		Assert.DoesNotContain ("notice", Play.Run ("wait 30", "show"));
		File.Delete (accounts);
	}

	[Fact]
	public void New_player_tutorial_leads_from_the_car_select_to_the_map_select_and_the_pre_race_panel () {
		string s = Menu ("string\tplayerLoginName\tann\n", Car, "wait 0.3", Board, "show");
		Assert.Contains ("Panel_New_tutorial/talk__01_obj", s);
		Assert.DoesNotContain ("Panel_ranking_list", s);
		s = Play.Run ("click Panel_New_tutorial btn_on_ChooseCar", "wait 0.4", "show");
		Assert.Contains ("Panel_New_tutorial/talk__02_obj", s);
		Assert.Contains ("Panel_chooseMap/", s);
		s = Play.Run ("click Panel_New_tutorial btn_on_ChooseMap", "wait 0.4", "show");
		Assert.Contains ("Panel_New_tutorial/talk__03_obj", s);
		Assert.Contains ("Panel_before_StartGame/", s);
		s = Play.Run ("click Panel_New_tutorial btn_Daoju_on_Before_StartGame", "show");
		Assert.Contains ("Panel_New_tutorial/finger_obj_3", s);
		Assert.Contains ("Panel_before_StartGame/label_money \"850\"", s);
		s = Play.Run ("click Panel_New_tutorial btn_StartGame_on_Before_StartGame", "show");
		Assert.DoesNotContain ("Panel_New_tutorial", s);
		Assert.Contains ("\"scene_Map_data__map 1_L\"", s);
	}

	[Fact]
	public void Map_select_labels_show_the_money_best_time_and_rank_of_the_shown_map () {
		Menu (Saved ("ann", "ann_your_money=5000") + "string\tann_mapbestTimeString01\t01:05:20\n");
		Post ("ann|01:05:20|0|0");
		string s = Play.Run (Car, Map, "show");
		Assert.Contains ("Panel_chooseMap/label_best_time \"01:05:20\"", s);
		Assert.Contains ("Panel_chooseMap/label_your_rank \"1\"", s);
		s = Play.Run ("click Panel_chooseMap btn_unlock_map unlock_map_2", "show");
		Assert.Contains ("Panel_chooseMap/label_your_rank \"暂无\"", s);
		Assert.Contains ("Panel_chooseMap/label_money \"4500\"", s);	// 5000 - 800 for map 2 + 300 for the first unlock
	}

	[Fact]
	public void Settings_are_kept_per_login () {
		Menu (Saved ("ann"), "click Panel_Cover btn_setup", "click Panel_setup btn_toggel_backMusic", "click Panel_setup btn_toggel_manipulate_type");
		Play.Quit ();
		PlayerPrefs.SetString ("playerLoginName", "bob");
		PlayerPrefs.Save ();
		string bob = Again ("click Panel_Cover btn_setup", "show");
		Assert.Contains ("Panel_setup/back_music_sign_open", bob);
		Assert.Contains ("Panel_setup/manipulate_touch_contrl", bob);
		Play.Quit ();
		PlayerPrefs.SetString ("playerLoginName", "ann");
		PlayerPrefs.Save ();
		string ann = Again ("click Panel_Cover btn_setup", "show");
		Assert.Contains ("Panel_setup/back_music_sign_close", ann);
		Assert.Contains ("Panel_setup/manipulate_gravity", ann);
	}

	[Fact]
	public void An_achievement_is_paid_once_also_after_a_restart () {
		Menu (Saved ("ann", "ann_your_money=40000"), Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car");
		Play.Quit ();
		string s = Again (Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "show", "prefs");
		Assert.DoesNotContain ("(Clone)", s);
		Assert.Contains ("ann_your_money = 2996", s);	// 40000 - 5888 - 12888 - 18888 + 660 once
	}

	[Fact]
	public void Leaderboard_keeps_each_name_once_at_its_best_time_best_first () {
		Menu (Saved ("ann"));
		Post ("ann|01:20:00|0|1", "bob|01:10:00|0|0", "ann|01:30:00|0|3", "ann|01:05:00|0|2");
		Play.Quit ();
		string s = Again (Car, Board, "wait 0.6", "show");
		Assert.Contains ("rank_1_name \"ann\"", s);
		Assert.Contains ("rank_1_time \"01:05:00\"", s);
		Assert.Contains ("rank_1_car \"car 3\"", s);
		Assert.Contains ("rank_2_name \"bob\"", s);
		Assert.Contains ("rank_3_name \"暂 无\"", s);
	}
}
