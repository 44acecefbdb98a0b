/*
 * Checks the menu's shop and offers for the account bob: each test starts the menu scene on a
 * rewritten prefs file, clicks through panels and reads shown labels and the prefs dump. Billing
 * goes through CmBillingAndroid, whose Paid flag decides whether a purchase prints paid or unpaid
 * and whether it grants anything. The paid test sets the flag and restores it in finally, so the
 * other tests see unpaid buys. Coins also stamps today's date, so the daily reward panel stays
 * shut unless a test leaves that key out.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The menu's shop, paid offers, items and companions, daily reward and new-comer gift, for the account bob.</summary>
public class ShopTests
{
	/// <summary>
	/// Local date in the yyyy-MM-dd form that the dump shows for the last reward date, so the daily
	/// test's assertion matches.
	/// </summary>
	static readonly string Today = DateTime.Now.ToString ("yyyy-MM-dd");

	/// <summary>Saved coins, and today's daily reward already taken.</summary>
	static string Coins (int n) => "int\tbob_your_money\t" + n + "\nstring\tbob_last_GiveMoney_Date\t" + Today + "\n";

	/// <summary>The menu started on these saved values (tutorial done), at the car select.</summary>
	static string Menu (string saved, params string[] lines) {
		// Overwrites the shared file so nothing from an earlier test carries over; keys for the
		// account are prefixed with bob.
		File.WriteAllText (Play.Prefs, "string\tplayerLoginName\tbob\nint\thas_finish_New_tutorial\t1\n" + saved);
		PlayerPrefs.FilePath = Play.Prefs;
		Commands.Start ("new_UI_01");
		// The half-second waits let the cover and the car select settle around the start click.
		return Play.Run (new[] { "wait 0.5", "click Panel_Cover btn_StartGame", "wait 0.5" }.Concat (lines).ToArray ());
	}

	static void Has (string s, params string[] parts) { foreach (string p in parts) Assert.Contains (p, s); }

	[Fact]
	public void Shop_pages_turn_both_ways_with_prices_and_unpaid_buys_grant_nothing () {
		Has (Menu (Coins (1000), "click Panel_chooseCar btn_shop_01", "show"), "page_1/btn_buy_money4/label_coins \"38888\"", "btn_buy_money4/label_price \"¥ 15\"");
		Assert.Contains ("page_3/btn_buy_worth_gift", Play.Run ("click Panel_shop_01 btn_last_page", "show"));
		string s = Play.Run ("click Panel_shop_01 btn_buy_ultimate_gift", "click Panel_shop_01 btn_next_page", "click Panel_shop_01 btn_buy_money btn_buy_money2",
			"click Panel_shop_01 btn_next_page", "click Panel_shop_01 btn_buy_skill_clip btn_buy_all_skill_clip1", "click Panel_shop_01 btn_buy_gold_month", "show", "prefs");
		// Four buy clicks, four unpaid results.
		Assert.Equal (4, Regex.Matches (s, ": unpaid").Count);
		// The money stays at 1000.
		Has (s, "page_2/btn_buy_all_skill_clip1/label_price \"2 RMB\"", "bob_your_money = 1000");
		Assert.DoesNotMatch ("clip_Num|gold_month_left|Car9", s);
	}

	[Fact]
	public void Top_up_offer_shows_the_pack_for_the_coins_missing_and_its_cancel_frees_the_car_select () {
		string s = Menu (Coins (5000), "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car",
			"click Panel_chooseCar btn_lastCar", "show");
		// The offer shows the 8888 pack, and lastCar does not move the car select while the offer
		// is open.
		Has (s, "Label_get_gold_Num \"8888\"", "Label_need_money \"5\"", "label_car_name \"car 3\"");
		// After cancel, the same click works and shows car 2.
		s = Play.Run ("click Panel_auto_jifei btn_cancel_Total", "click Panel_chooseCar btn_lastCar", "show");
		Assert.DoesNotContain ("Panel_auto_jifei", s);
		Assert.Contains ("label_car_name \"car 2\"", s);
	}

	[Fact]
	public void Paid_each_panels_item_reaches_its_own_success_handler () {
		CmBillingAndroid.Paid = true;
		try {
			// The first coin pack adds 1500: 1000 to 2500.
			Has (Menu (Coins (1000), "click Panel_chooseCar btn_shop_01", "click Panel_shop_01 btn_buy_money btn_buy_money1", "prefs"), "bob_your_money = 2500");
			Has (Play.Run ("click Panel_shop_01 btn_next_page", "click Panel_shop_01 btn_buy_skill_clip btn_buy_all_skill_clip1", "click Panel_shop_01 btn_buy_gold_month", "prefs"),
				"bob_your_money = 3500", "bob_all_skill__clip_Num = 1", "bob_gold_month_left_days = 29");
			Has (Play.Run ("click Panel_shop_01 btn_next_page", "click Panel_shop_01 btn_buy_new_comer_gift", "click Panel_shop_01 btn_buy_worth_gift", "click Panel_shop_01 btn_buy_ultimate_gift", "prefs"),
				"bob_has_buy_new_comer_gift = 1", "bob_Car3 = 1", "bob_missile_inGame_Num = 10", "bob_Car9 = 1", "bob_all_skill__clip_Num = 27", "bob_gold_month_left_days = 59");

			// The car select's top-up, then the super-car offer after a trial race: coin packs 2 and 4.
			Has (Menu (Coins (1000), "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "click Panel_auto_jifei btn_sure_Total", "prefs"), "bob_your_money = 9888");
			totalALL_net.instance.auto_jifei_buy_SuperCar_Ask (11);
			// Asked directly, the offer wants 19000 more coins for 15.
			Has (Play.Run ("wait 0.1", "show"), "还需要获取[ffff00]19000[-]金币", "需支付[ffff00]15[-]元");
			// Coin pack 4 adds 38888: 9888 + 38888 = 48776.
			Has (Play.Run ("click Panel_auto_jifei btn_sure_Total", "prefs"), "bob_your_money = 48776");
			// After a race: the offers of car 3 (item 0) and car 9 (item 6); item 6 on the car select is car 6.
			Panel_design_jifei offer = Commands.Find ("Panel_design_jifei").GetComponent<Panel_design_jifei> ();
			offer.contrl_show_on_enter ();
			// After return and then sure, item 0 is paid and car 9 is not granted.
			string s = Play.Run ("wait 0.1", "click Panel_design_jifei btn_return", "click Panel_design_jifei btn_sure", "prefs");
			Assert.DoesNotContain ("Car9", s);
			Has (s, "pay for item 0: paid", "bob_Car3 = 1");
			offer.contrl_show_on_enter ();
			// The second showing pays item 6, car 9, and moves on to the map select.
			Has (Play.Run ("wait 0.1", "click Panel_design_jifei btn_sure", "show", "prefs"), "pay for item 6: paid", "bob_Car9 = 1", "UI Root/Panel_chooseMap");
			Has (Play.Run ("click Panel_chooseCar btn_buy_car06_RMB", "prefs"), "bob_Car6 = 1");
			// Item 13 from the new-comer panel, item 8 on the companion screen.
			Has (Play.Run ("click Panel_chooseCar btn_buy_comer_gift", "click Panel_new_comer btn_buy_comer_gift", "wait 0.1", "show", "prefs"), "bob_has_buy_new_comer_gift = 1");
			// The new-comer panel closes after the purchase.
			Assert.DoesNotContain ("Panel_new_comer", Play.Run ("show"));
			Has (Play.Run ("click Panel_chooseCar btn_daoju", "click Panel_daoju_girl btn_last_girl", "click Panel_daoju_girl btn_buy_girl_RMB", "show", "prefs"),
				"pay for item 8: paid", "bob_has_girl4 = 1", "Panel_daoju_girl/girl_04");
		} finally { CmBillingAndroid.Paid = false; }
	}

	[Fact]
	public void Item_upgrades_and_coin_companions_are_paid_and_saved_and_too_few_coins_open_the_top_up () {
		// Two upgrades and the second companion bought with coins leave 36 of 10100 and use up
		// both item clips.
		string s = Menu (Coins (10100) + "int\tbob_danqi__clip_Num\t2\n", "click Panel_chooseCar btn_daoju", "click Panel_daoju_girl btn_up_line_01",
			"click Panel_daoju_girl btn_up_line_02", "click Panel_daoju_girl btn_next_girl", "click Panel_daoju_girl btn_buy_girl", "prefs");
		Has (s, "bob_danqi__CD_lv = 1", "bob_danqi__lv = 1", "bob_danqi__clip_Num = 0", "bob_has_girl2 = 1", "bob_your_money = 36");
		// The next companion costs 18888, more than the 36 left, so the top-up opens with the
		// 38888 pack and nothing is spent.
		s = Play.Run ("click Panel_daoju_girl btn_next_girl", "click Panel_daoju_girl btn_buy_girl", "show", "prefs");
		Has (s, "Panel_auto_jifei/Label_get_gold_Num \"38888\"", "bob_your_money = 36", "btn_buy_girl_obj/label_price \"18888\"", "label_clips_danqi \"0\"", "line_01/label_price \"588\"");
		Assert.DoesNotContain ("has_girl3", s);
		// With zero coins, the old item panel still shows the missile upgrade price.
		Assert.Contains ("Panel_up_daoju/btn_up__missile/label_price \"18500\"", Menu (Coins (0), "click Panel_chooseCar btn_daoju_old", "show"));
	}

	[Fact]
	public void Daily_reward_of_the_day_is_added_and_saved_once_a_day () {
		// No reward date is saved, so the daily panel opens; a saved count of 2 shows the third
		// day's gold, adds 1000 and raises the count to 3.
		string s = Menu ("int\tbob_your_money\t1000\nint\tbob_is_give_Money__countNum\t2\n", "show", "click Panel_give_money btn_return_02", "prefs");
		Has (s, "Panel_give_money/gold_yellow_back_3", "bob_your_money = 2000", "bob_is_give_Money__countNum = 3", "bob_last_GiveMoney_Date = " + Today);
		// Restarts the menu on the same file without rewriting it, so today's saved date keeps the
		// panel shut.
		PlayerPrefs.FilePath = Play.Prefs;
		Commands.Start ("new_UI_01");
		Assert.DoesNotContain ("Panel_give_money", Play.Run ("wait 0.5", "click Panel_Cover btn_StartGame", "wait 0.5", "show"));
	}

	[Fact]
	public void New_comer_gift_opens_from_the_car_select_goes_to_billing_and_closes () {
		Has (Menu (Coins (1000), "show", "click Panel_chooseCar btn_buy_comer_gift", "show"), "Panel_chooseCar/btn_comer_gift_obj", "Panel_new_comer/itween_obj");
		string s = Play.Run ("click Panel_new_comer btn_buy_comer_gift", "click Panel_new_comer btn_close", "wait 0.1", "show");
		// With billing unpaid, closing still removes the panel.
		Assert.Contains ("pay for item 13: unpaid", s);
		Assert.DoesNotContain ("Panel_new_comer", s);
	}
}
