// Stand-in for the Unity scene new_UI_01 (the main menu): the UI root tagged ALL_game_SOUND, kept across scenes,
// with the game state, every menu panel and the race panels that live on it, and the store tagged jifei.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterMenu () {
		Host.Builders["new_UI_01"] = () => MenuRoot ();
	}

	/// <summary>The menu's UI root; a race scene started directly calls this too. Built once: kept by DontDestroyOnLoad.</summary>
	public static GameObject MenuRoot () {
		GameObject root = GameObject.FindWithTag ("ALL_game_SOUND");
		if (root != null) return root;
		root = Obj ("UI Root");
		root.tag = "ALL_game_SOUND";
		root.AddComponent<totalALL_net> ();
		root.AddComponent<total_second> ();
		root.AddComponent<Billboard> ();
		root.AddComponent<CheckInput> ();
		Obj ("IAPTools", root).AddComponent<IAPTools> ().tag = "jifei";
		GameObject camera = Obj ("MainCamera", root);
		foreach (Type t in new[] { typeof (Camera), typeof (SmoothFollow), typeof (Skybox), typeof (AudioListener) }) camera.AddComponent (t);

		// Panels: those that a script shows with SetActive(true) start hidden. Only the cover shows itself.
		Panel (root, "Panel_Cover", true, typeof (Panel_Cover));
		GameObject car = Panel (root, "Panel_chooseCar", false, typeof (chooseCar03));
		UIInput name = root.GetComponent<CheckInput> ().inputField = Obj ("input_playerName", car).AddComponent<UIInput> ();
		car.GetComponent<chooseCar03> ().input_playerName = name;
		Commands.Submits[name] = ("OnSubmitInputName", root);
		car.GetComponent<chooseCar03> ().all_car_name.AddRange (Enumerable.Range (1, 10).Select (i => "car " + i));
		Panel (root, "About_show_CarModels", true, typeof (about_CarModels));
		Panel (root, "Panel_Car_introduce", false, typeof (car_introduce)).GetComponent<car_introduce> ().car_introduce_info = new GameObject[10];
		GameObject modify = Panel (root, "Panel_Modify_Car", false, typeof (modify_Car_02));
		Panel (root, "Panel_modify_Car_old", false, typeof (modify_Car));
		Panel (root, "Panel_choose_Mode_manipulate", false, typeof (Panel_choose_Mode_manipulate));
		chooseMap02 map = Panel (root, "Panel_chooseMap", false, typeof (chooseMap02)).GetComponent<chooseMap02> ();
		map.unlock_map = Enumerable.Range (1, 10).Select (i => Obj ("unlock_map_" + i, map.gameObject)).ToArray ();
		map.Money__unlock_map = new GameObject[10];
		map.map_locked = new GameObject[10];
		map.each_map_Trans = new Transform[10];
		Panel (root, "Panel_Introduce_pics", false, typeof (Panel_Introduce_pics));
		GameObject before = Panel (root, "Panel_before_StartGame", false, typeof (Panel_before_StartGame));
		Panel (root, "Panel_daoju_before_StartGame", false, typeof (Panel_daoju_before_StartGame));
		GameObject loading = Panel (root, "Panel_Loading", false, typeof (Panel_Loading));
		// The shops' three pages: coin packs, the skill pack and month card, the gift packs; the buy buttons with their prices.
		foreach (string s in new[] { "Panel_shop_01", "Panel_shop_02" }) {
			GameObject shop = Panel (root, s, false, typeof (Panel_shop));
			GameObject[] pages = shop.GetComponent<Panel_shop> ().page_obj = new GameObject[3];
			for (int i = 0; i < 3; i++) pages[i] = Obj ("page_" + (i + 1), shop);
			for (int i = 1; i <= 4; i++) {
				GameObject b = Obj ("btn_buy_money" + i, pages[0]);
				Label<update_map_price> (b, "label_coins").show_use_type = 30 + i;
				Label<update_map_price> (b, "label_price").show_use_type = 40 + i;
			}
			GameObject clip = Obj ("btn_buy_all_skill_clip1", pages[1]);
			Label<update_UiLabel_Text> (clip, "label_clips").show_use_type = 203;
			Label<update_UiLabel_Text> (clip, "label_price").show_use_type = 204;
			Obj ("btn_buy_gold_month", pages[1]);
			foreach (string g in new[] { "new_comer", "worth", "ultimate" }) Obj ("btn_buy_" + g + "_gift", pages[2]);
		}
		Panel (root, "Panel_auto_jifei", false, typeof (Panel_auto_jifei));
		Panel (root, "Panel_design_jifei", false, typeof (Panel_design_jifei));
		Panel (root, "Panel_new_comer", false, typeof (Panel_new_comer));
		// The item screen's upgrade buttons sit in the rows that hide at the top level, the hire buttons in the hire group.
		Panel_daoju_girl items = Panel (root, "Panel_daoju_girl", false, typeof (Panel_daoju_girl)).GetComponent<Panel_daoju_girl> ();
		Obj ("btn_up_line_01", items.total_not_full_lv__line_01 = Obj ("total_not_full_lv__line_01", items.gameObject));
		Obj ("btn_up_line_02", items.total_not_full_lv__line_02 = Obj ("total_not_full_lv__line_02", items.gameObject));
		items.total_about__hire_girl = Obj ("total_about__hire_girl", items.gameObject);
		items.btn_buy_girl_obj = Obj ("btn_buy_girl_obj", items.total_about__hire_girl);
		items.btn_buy_girl_RMB_obj = Obj ("btn_buy_girl_RMB_obj", items.total_about__hire_girl);
		Panel_up_daoju up = Panel (root, "Panel_up_daoju", false, typeof (Panel_up_daoju)).GetComponent<Panel_up_daoju> ();
		Panel (root, "Panel_girl_ctrl", false, typeof (Panel_girl_ctrl));
		Panel_give_money give = Panel (root, "Panel_give_money", false, typeof (Panel_give_money)).GetComponent<Panel_give_money> ();
		give.Each_Day__auto_scale = new auto_scale_pingPong[8];
		give.Each_Day__BoxCol = new BoxCollider[8];
		Panel (root, "Panel_setup", false, typeof (Panel_setup), typeof (handle_volume));
		Panel (root, "Panel_help", false, typeof (Panel_help));
		Panel (root, "Panel_about", false, typeof (Panel_about));
		Panel (root, "Panel_praise", false, typeof (Panel_praise));
		Panel (root, "Panel_quit", false, typeof (Panel_quit));
		Panel (root, "Panel_achieve_list", false, typeof (achieve_list));
		achieve_small_introduce detail = Panel (root, "Panel_achieve_small_introduce", false, typeof (achieve_small_introduce)).GetComponent<achieve_small_introduce> ();
		detail.other_thing_for_show = new GameObject[1];
		detail.thing_for_introduce = new GameObject[30];
		ranking_list rank = Panel (root, "Panel_ranking_list", false, typeof (ranking_list)).GetComponent<ranking_list> ();
		Panel (root, "Panel_New_tutorial", false, typeof (Panel_New_tutorial));
		GameObject news = Panel (root, "notice", false, typeof (UILabel), typeof (update_Notice_text), typeof (notice), typeof (horizontal_move), typeof (trigger_destroy));
		news.GetComponent<trigger_destroy> ().obj_to_destroy = news;
		Panel (root, "Panel_gameBtn", false, typeof (Car_btn_contrl_net));
		Panel (root, "Panel___gameBtn_old", false, typeof (Panel___gameBtn));
		Panel (root, "Panel_gameStart", false, typeof (startMatch));
		Panel (root, "Panel_result", false, typeof (Panel_result));
		Panel (root, "Panel_pause_game", false, typeof (pause_game_contrl));
		Panel (root, "Panel_quitGameRace_Ask", false, typeof (quitGameRace_Ask));
		Panel (root, "Panel_reStartGameRace_Ask", false, typeof (reStartGameRace_Ask));
		Panel_tutorial tutorial = Panel (root, "Panel_tutorial", false, typeof (Panel_tutorial)).GetComponent<Panel_tutorial> ();
		Panel (root, "Panel_game_tutorial", false, typeof (Panel_game_tutorial));

		// The labels: what each shows is its type number (update_map_price, update_UiLabel_Text, update_label).
		Label<update_map_price> (car, "label_money").show_use_type = 6;
		Label<update_map_price> (car, "label_car_name").show_use_type = 4;
		Label<update_map_price> (car, "label_car_price").show_use_type = 3;
		Label<update_map_price> (modify, "label_money").show_use_type = 6;
		update_label mode_label = Label<update_label> (loading, "label_mode");
		mode_label.use_type = 1;
		mode_label.UILabel_script = mode_label.GetComponent<UILabel> ();
		Label<update_map_price> (map.gameObject, "label_money").show_use_type = 6;
		Label<update_UiLabel_Text> (map.gameObject, "label_challenge_fee").show_use_type = 301;
		Label<update_map_price> (before, "label_money").show_use_type = 6;
		for (int i = 0; i < 4; i++) Label<update_map_price> (before, "label_count_" + i).show_use_type = 11 + i;
		// The item screen: the hire price on the coin hire button, each row's coins and chips for its next level, the chips held.
		Label<update_map_price> (items.btn_buy_girl_obj, "label_price").show_use_type = 4001;
		Label<update_map_price> (items.total_not_full_lv__line_01, "label_price").show_use_type = 5001;
		Label<update_map_price> (items.total_not_full_lv__line_02, "label_price").show_use_type = 5002;
		Label<update_map_price> (items.total_not_full_lv__line_01, "label_clips").show_use_type = 5003;
		Label<update_map_price> (items.total_not_full_lv__line_02, "label_clips").show_use_type = 5004;
		for (int i = 0; i < 5; i++) Label<update_UiLabel_Text> (items.gameObject, "label_clips_" + new[] { "danqi", "invincible", "spider", "missile", "all" }[i]).show_use_type = 21 + i;
		// The older item panel: each upgrade button with its price.
		Label<update_map_price> (up.btn_up__missile = Obj ("btn_up__missile", up.gameObject), "label_price").show_use_type = 21;
		Label<update_map_price> (up.btn_up__danqi = Obj ("btn_up__danqi", up.gameObject), "label_price").show_use_type = 22;
		Label<update_map_price> (up.btn_up__invincible = Obj ("btn_up__invincible", up.gameObject), "label_price").show_use_type = 23;
		// The leaderboard's rows in its scroll view: name, time and car of each place (types 1-3); your place on the track.
		rank.ScrollView_obj = Obj ("ScrollView_obj", rank.gameObject);
		for (int i = 1; i <= Billboard.Rank_num; i++)
			for (int t = 1; t <= 3; t++) {
				update_UiLabel_Text row = Label<update_UiLabel_Text> (rank.ScrollView_obj, "rank_" + i + "_" + new[] { "name", "time", "car" }[t - 1]);
				row.show_use_type = t;
				row.your_rank = i;
			}
		Label<update_Uilabel> (rank.gameObject, "label_your_rank").show_use_type = 1;
		Label<update_Uilabel> (map.gameObject, "label_your_rank").show_use_type = 2;
		Label<update_UiLabel_Text> (map.gameObject, "label_best_time").show_use_type = 5;

		// Fields that name a panel (Panel_chooseCar_obj, Panel_shop_01, ...) point at it; prefabs are not in the scene.
		Dictionary<string, GameObject> panels = root.transform.Cast<Transform> ().ToDictionary (t => Key (t.name), t => t.gameObject);
		panels["totalallnet"] = root;
		panels["totalall"] = panels["allgamesound"] = root;
		panels["shop"] = panels["shop01"];
		MonoBehaviour[] scripts = root.GetComponentsInChildren<MonoBehaviour> (true).Where (s => !(s is UIWidget)).ToArray ();
		foreach (MonoBehaviour s in scripts)
			foreach (FieldInfo f in s.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.FieldType == typeof (GameObject) && f.GetValue (s) == null))
				if (panels.TryGetValue (Key (f.Name), out GameObject p)) f.SetValue (s, p);
				else if (s is total_second) f.SetValue (s, Popup (f.Name));
		Inspector.Wire (scripts);
		// The map signs of each page sit in that page.
		foreach (FieldInfo f in typeof (chooseMap02).GetFields ().Where (f => f.FieldType == typeof (GameObject[]) && (f.Name.StartsWith ("map_arrows") || f.Name.StartsWith ("map_open_sign") || f.Name.StartsWith ("map_current_just") || f.Name.StartsWith ("map_locked_sign"))))
			foreach (GameObject g in (GameObject[])f.GetValue (map))
				g.transform.parent = (f.Name.Contains ("03") ? map.page_03_obj : f.Name.Contains ("02") ? map.page_02_obj : map.page_01_obj).transform;
		// The map pictures sit in their panel; the unlock signs start hidden; each map button pulses while its map is shown.
		foreach (FieldInfo f in typeof (chooseMap02).GetFields ().Where (f => f.Name.StartsWith ("introduce_pics_map")))
			foreach (GameObject g in (GameObject[])f.GetValue (map)) g.transform.parent = map.Panel_Introduce_pics.transform;
		foreach (GameObject g in map.unlock_map.Concat (map.Money__unlock_map)) g.SetActive (false);
		for (int i = 0; i < 10; i++) {
			map.each_map_Trans[i].gameObject.AddComponent<auto_scale> ();
			map.each_map_Trans[i].gameObject.AddComponent<auto_scale_pingPong> ().your_map_index = i + 1;
		}
		// The in-race tutorial starts on its first page, with no arrow and no finish button.
		foreach (GameObject g in tutorial.label_page.Skip (1).Concat (tutorial.arrow_of_direct).Append (tutorial.btn_finish)) g.SetActive (false);
		// Objects that the scripts ask for a component of: these fields get it, and it gets its own fields.
		var needs = new Dictionary<string, Type> {
			["map_open_sign_just"] = typeof (auto_move_arrow), ["map_open_sign_just_Page_02"] = typeof (auto_move_arrow),
			["map_open_sign_just_Page_03"] = typeof (auto_move_arrow), ["touch_BoxCollider"] = typeof (BoxCollider),
			["total_property_obj"] = typeof (auto_move_up), ["sign_of_car_Level"] = typeof (auto_move),
			["Scroll_View_Modify_info"] = typeof (UIPanel), ["Scroll_View_Map_info"] = typeof (UIPanel), ["Garvity_ScrollBar"] = typeof (UIScrollBar),
		};
		List<Component> added = new List<Component> ();
		foreach (MonoBehaviour s in scripts)
			foreach (FieldInfo f in s.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => needs.ContainsKey (f.Name)))
				foreach (GameObject g in f.GetValue (s) is GameObject[] a ? a : new[] { (GameObject)f.GetValue (s) })
					if (g.GetComponent (needs[f.Name]) == null) added.Add (g.AddComponent (needs[f.Name]));
		// The car level signs slide out to their place and hand over to the next or last car's sign.
		chooseCar03 cars = car.GetComponent<chooseCar03> ();
		// The unlock buttons belong to the buy group, which hides for a bought car.
		foreach (GameObject b in new[] { cars.btn_unlock_car_gold, cars.btn_unlock_car06_RMB, cars.btn_unlock_car10_RMB }) b.transform.parent = cars.total_about_buy_car.transform;
		for (int i = 0; i < 10; i++) {
			auto_move sign = cars.sign_of_car_Level[i].GetComponent<auto_move> ();
			sign.sign__Next_car_Level = cars.sign_of_car_Level[(i + 1) % 10];
			sign.sign__Last_car_Level = cars.sign_of_car_Level[(i + 9) % 10];
			sign.right_posi = cars.right_posi;
			sign.left_posi = cars.left_posi;
		}
		Inspector.Wire (added.ToArray ());
		// The map arrows bob up from their place to the end mark and back; the marks stay where they are.
		foreach (auto_move_arrow a in added.OfType<auto_move_arrow> ()) {
			a.my_type = auto_move_arrow.move_TYPE.type_go_and_back;
			a.move_type = a.limit_type = 5;
			a.transform_begin.parent = a.transform_end.parent = a.transform.parent;
			a.transform_end.localPosition = a.transform.localPosition + Vector3.up * 0.5f;
		}
		UiEffects (root);
		return root;
	}

	/// <summary>A field's or panel's name without Panel, _obj, underscores and case: Panel_ChooseCar__obj is choosecar.</summary>
	static string Key (string name) {
		string k = name.Replace ("_", "").ToLowerInvariant ();
		if (k.StartsWith ("panel")) k = k.Substring (5);
		return k.EndsWith ("obj") ? k.Substring (0, k.Length - 3) : k;
	}

	/// <summary>An achievement popup prefab: it shrinks in from twice its size, stays a second, then grows and goes.</summary>
	static GameObject Popup (string name) {
		GameObject p = Host.Prefab (name);
		auto_for_achieve a = p.AddComponent<auto_for_achieve> ();
		a.begin_scale_01 = Vector3.one * 2;
		a.end_scale_01 = Vector3.one;
		a.end_scale__total = Vector3.one * 1.5f;
		return p;
	}

	static GameObject Panel (GameObject root, string name, bool shown, params Type[] scripts) {
		GameObject p = Obj (name, root, shown);
		foreach (Type t in scripts) p.AddComponent (t);
		return p;
	}

	static T Label<T> (GameObject panel, string name) where T : Component {
		GameObject g = Obj (name, panel);
		g.AddComponent<UILabel> ();
		return g.AddComponent<T> ();
	}
}
