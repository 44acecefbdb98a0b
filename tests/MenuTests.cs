/*
 * Tests the menu scene new_UI_01 by writing a PlayerPrefs file and starting the scene on it. Saved
 * builds the file's tab-separated type, key and value lines; Menu writes them, and Again points
 * PlayerPrefs at the file, starts the scene and runs a 0.1 s wait before the given lines.
 * Per-login values such as money, cars and levels sit under keys prefixed with the login name, so
 * the tests set and check them as ann_your_money and the like. A test can call Play.Quit, or save
 * PlayerPrefs itself, and then Again to see what the restarted menu reads back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>Saved PlayerPrefs of a login that has done the new-player tutorial and had today's reward, plus key=value ints.</summary>
	internal static string Saved (string login, params string[] ints) =>
		"string\tplayerLoginName\t" + login + "\nstring\t" + login + "_last_GiveMoney_Date\t" + DateTime.Now.ToString ("yyyy-MM-dd")
		+ "\nint\thas_finish_New_tutorial\t1\n" + string.Concat (ints.Select (i => "int\t" + i.Replace ("=", "\t") + "\n"));

	/// <summary>The player started on the menu with these PlayerPrefs, then the lines.</summary>
	internal static string Menu (string prefs, params string[] lines) {
		File.WriteAllText (Play.Prefs, prefs);
		return Again (lines);
	}

	/// <summary>The player started again on the PlayerPrefs file as the last run left it; its first frame shows before any click.</summary>
	internal static string Again (params string[] lines) {
		// The path has to be set before the scene starts so that it reads this file. Again never
		// rewrites the file, so it sees whatever the last run saved.
		PlayerPrefs.FilePath = Play.Prefs;
		Commands.Start ("new_UI_01");
		return Play.Run (lines.Prepend ("wait 0.1").ToArray ());
	}

	/// <summary>
	/// Car is the cover button that opens car select.
	/// </summary>
	const string Car = "click Panel_Cover btn_StartGame";

	[Fact]
	public void Coins_and_cars_bought_are_kept_for_their_login_and_a_new_login_starts_anew () {
		// With 7000 coins the second car is bought. After Quit and restart it still shows as
		// owned, with the modify button instead of unlock.
		Menu (Saved ("ann", "ann_your_money=7000"), Car, "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car");
		Play.Quit ();
		string ann = Again (Car, "click Panel_chooseCar btn_nextCar", "show");
		Assert.Contains ("Panel_chooseCar/btn_modify_car", ann);
		Assert.DoesNotContain ("btn_unlock", ann);
		Assert.Contains ("label_money \"1772\"", ann);	// 7000 - 5888 + 660 for the first car bought
		// Saving another login name into the same file makes the restarted menu load that login's
		// values, which start at 1000 coins with car 0.
		PlayerPrefs.SetString ("playerLoginName", "bob");
		PlayerPrefs.Save ();
		string bob = Again (Car, "show");
		Assert.Contains ("label_money \"1000\"", bob);
		Assert.Contains ("Panel_chooseCar/car_Model_0", bob);
	}

	[Fact]
	public void Cover_opens_car_select_about_help_settings_quit_and_more_games () {
		Assert.Contains ("Panel_about/", Menu (Saved ("ann"), "click Panel_Cover btn_about", "show"));
		Assert.Contains ("Panel_help/", Play.Run ("click Panel_about btn_return", "click Panel_Cover btn_help", "show"));
		Assert.Contains ("Panel_setup/", Play.Run ("click Panel_help btn_return", "click Panel_Cover btn_setup", "show"));
		string cover = Play.Run ("click Panel_setup btn_return", "click Panel_Cover btn_moreGame", "click Panel_Cover btn_quit");
		Assert.Contains ("[billing] ShowMoreGames", cover);
		Assert.Contains ("Application.Quit", cover);
		Assert.Contains ("Panel_chooseCar/label_car_name \"car 1\"", Play.Run (Car, "show"));
	}

	[Fact]
	public void Car_select_shows_each_car_buys_it_with_coins_and_offers_a_top_up_when_short () {
		// Going back from car 1 wraps to car 10, as the next test's car-10 button shows. Two steps
		// forward then land on car 2.
		string car2 = Menu (Saved ("ann", "ann_your_money=7000"), Car, "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "show");
		Assert.Contains ("label_car_name \"car 2\"", car2);
		Assert.Contains ("label_car_price \"5888\"", car2);
		Assert.Contains ("Panel_chooseCar/car_Model_1", car2);
		Assert.Contains ("label_money \"1772\"", Play.Run ("click Panel_chooseCar btn_buy_car", "show"));
		// Car 3 costs more than the 1772 left, so buying it opens top-up type 01, leaves the money
		// alone and saves only ann_Car2.
		string short_ = Play.Run ("click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "show");
		Assert.Contains ("Panel_auto_jifei/Content_type_01", short_);
		Assert.Contains ("label_money \"1772\"", short_);
		Assert.Contains ("ann_Car2 = 1", Play.Run ("prefs"));
		Assert.DoesNotContain ("ann_Car3", Play.Run ("prefs"));
		Assert.Contains ("Panel_Car_introduce/car_introduce_info_2", Play.Run ("click Panel_auto_jifei btn_cancel_Total", "click Panel_chooseCar btn_Car_introduce", "show"));
		Assert.DoesNotContain ("Panel_Car_introduce", Play.Run ("click Panel_Car_introduce btn_return", "show"));
	}

	[Fact]
	public void Cars_6_and_10_go_to_billing_and_an_unpaid_answer_leaves_them_unbought () {
		// From car 1, one step back reaches car 10 and four more reach car 6. Both go to billing,
		// as items 7 and 6. The unpaid answers leave the coins, the unlock button and every
		// ann_Car key unchanged.
		string billed = Menu (Saved ("ann", "ann_your_money=200000"), Car, "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_buy_car10_RMB",
			"click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_buy_car06_RMB", "show", "prefs");
		Assert.Contains ("pay for item 7: unpaid", billed);
		Assert.Contains ("pay for item 6: unpaid", billed);
		Assert.Contains ("Panel_chooseCar/total_about_buy_car/btn_unlock_car06_RMB", billed);
		Assert.Contains ("ann_your_money = 200000", billed);
		Assert.DoesNotContain ("ann_Car", billed);
	}

	[Fact]
	public void Upgrade_takes_the_level_price_even_to_the_last_coin_then_offers_a_top_up () {
		// Level 1 to 2 costs exactly 588, which leaves 0 coins. The next upgrade opens top-up, and
		// the saved level stays at 2.
		string up = Menu (Saved ("ann", "ann_your_money=588"), Car, "click Panel_chooseCar btn_Modify", "click Panel_Modify_Car btn_up_level show_up_lv__total_obj", "show");
		Assert.Contains ("label_current_lv \"lv2-->\"", up);
		Assert.Contains ("Panel_Modify_Car/label_money \"0\"", up);
		string short_ = Play.Run ("click Panel_Modify_Car btn_up_level show_up_lv__total_obj", "show", "prefs");
		Assert.Contains ("Panel_auto_jifei/Content_type_01", short_);
		Assert.Contains ("ann_car_total_lv1 = 2", short_);
	}

	[Fact]
	public void Upgrade_stops_at_the_top_of_the_table () {
		// From level 8 one upgrade reaches 9 for 1688 coins. The second click only shows the
		// full-level marker and charges nothing.
		string top = Menu (Saved ("ann", "ann_your_money=5000", "ann_car_total_lv1=8"), Car, "click Panel_chooseCar btn_Modify",
			"click Panel_Modify_Car btn_up_level show_up_lv__total_obj", "click Panel_Modify_Car btn_up_level show_up_lv__total_obj", "show", "prefs");
		Assert.Contains ("Panel_Modify_Car/show_full_lv__total_obj", top);
		Assert.Contains ("show_up_lv__total_obj is hidden", top);
		Assert.Contains ("ann_car_total_lv1 = 9", top);
		Assert.Contains ("ann_your_money = 3312", top);	// 5000 - 1688
	}

	[Fact]
	public void Control_mode_sets_manual_or_auto_and_the_label_says_which () {
		// The static Game_manipulate_type holds 2 after the auto button and 1 after the manual
		// button.
		string auto = Menu (Saved ("ann", "has_finish_tutorial=1"), Car, "click Panel_chooseCar btn_startGame_02", "click Panel_choose_Mode_manipulate btn_auto_contrl", "show");
		Assert.Contains ("label_mode \"当前模式:自动\"", auto);
		Assert.Equal (2, totalALL_net.Game_manipulate_type);
		Menu (Saved ("ann", "has_finish_tutorial=1"), Car, "click Panel_chooseCar btn_startGame_02", "click Panel_choose_Mode_manipulate btn_man_contrl");
		Assert.Equal (1, totalALL_net.Game_manipulate_type);
	}

	[Fact]
	public void Map_select_pages_unlocks_maps_with_coins_and_ignores_locked_maps () {
		// With ann_open_map_lv at 5, the sign for map 4 shows open and the one for map 5 shows
		// locked.
		string map = Menu (Saved ("ann", "ann_your_money=1000", "ann_open_map_lv=5"), Car, "click Panel_chooseCar btn_new_startGame_01", "show");
		Assert.Contains ("page_01_obj/map_open_sign_4", map);
		Assert.Contains ("page_01_obj/map_locked_sign_5", map);
		Assert.DoesNotContain ("unlock_map_", map);	// shown only once contrl_show_on_enter (not _02) sets them
		Play.Run ("wait 1.2");
		Assert.InRange (chooseMap02.instance.map_open_sign_just[0].transform.localPosition.y, 0.1f, 0.5f);	// the shown map's arrow goes up and back, between its marks
		// Unlocking map 2 costs 800 and pays 300 for the first unlock, as the panel test shows, so
		// 1000 becomes 500. That is too little for map 3, whose unlock opens top-up.
		map = Play.Run ("click Panel_chooseMap btn_return", "click Panel_chooseCar btn_new_startGame_old",
			"click Panel_chooseMap btn_unlock_map unlock_map_2", "click Panel_chooseMap btn_unlock_map unlock_map_3", "show", "prefs");
		Assert.Contains ("ann_Map_has_Bought2 = 1", map);
		Assert.DoesNotContain ("ann_Map_has_Bought3", map);
		Assert.Contains ("Panel_auto_jifei/Content_type_01", map);
		Assert.Contains ("Panel_chooseMap/unlock_map_3", map);
		Assert.DoesNotContain ("Panel_chooseMap/unlock_map_2", map);
		// On page 2, choosing a locked map does not open the pre-race panel.
		string page2 = Play.Run ("click Panel_auto_jifei btn_cancel_Total", "click Panel_chooseMap btn_next_page", "click Panel_chooseMap btn_chooseMap map_05", "show");
		Assert.Contains ("page_02_obj/map_locked_sign_Page_02_4", page2);
		Assert.DoesNotContain ("Panel_before_StartGame", page2);
		Assert.Contains ("Panel_Introduce_pics/introduce_pics_map_02_0", Play.Run ("click Panel_chooseMap btn_chooseCar_02", "wait 0.1", "show"));
	}

	[Fact]
	public void Challenge_takes_its_fee_and_start_shows_loading_and_asks_for_the_race_map () {
		// The challenge fee is 1500, so 1499 coins only open top-up.
		string refused = Menu (Saved ("ann", "has_finish_tutorial=1", "ann_open_map_lv=2", "ann_your_money=1499"), Car, "click Panel_chooseCar btn_new_startGame_02", "click Panel_chooseMap btn_chooseMap map_02", "show");
		Assert.Contains ("Panel_auto_jifei/Content_type_01", refused);
		Assert.DoesNotContain ("Panel_before_StartGame", refused);
		// With 1650 coins, one missile is bought for 150 before the start, which takes the 1500
		// fee.
		string before = Menu (Saved ("ann", "has_finish_tutorial=1", "ann_open_map_lv=2", "ann_your_money=1650"), Car, "click Panel_chooseCar btn_new_startGame_02",
			"click Panel_chooseMap btn_chooseMap map_02", "click Panel_before_StartGame btn_buy_missile_Num", "show");
		Assert.Contains ("map_name_Label \"西伯利亚\"", before);
		Assert.Contains ("map_1st_gold_Label \"奖金:2000\"", before);
		Assert.Contains ("label_count_0 \"1\"", before);
		string start = Play.Run ("click Panel_before_StartGame btn_startGame", "show", "prefs", "wait 0.1");
		Assert.Contains ("\"scene_Map_data__map", start);
		Assert.Contains ("Panel_Loading/", start);
		Assert.Contains ("ann_your_money = 0", start);	// 1650 - 150 for the missile - 1500 fee
	}
}
