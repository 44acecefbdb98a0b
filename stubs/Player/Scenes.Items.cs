// Stand-in for what the race scenes hold for items: the item prefabs with their scripts and trigger boxes, the
// parts of each car that items look for by name, and the OnGUI test launchers. Art, sound and effects are blank.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The prefabs that scene01_control_net fires; a car part that the banana and the claw look for; the launchers.</summary>
	static void RaceItems (scene01_control_net control, totalALL_as_btn sounds) {
		sounds.Missile_explode_Effect__prefab = Item ("Missile_explode_Effect", 0, typeof (auto_destroy_01));
		GameObject missile = control.missile_prefab = Item ("missile", 0, typeof (missile_auto_Move), typeof (missile_trace_net));
		missile.GetComponent<missile_trace_net> ().enabled = false;
		missile_auto_Move move = missile.GetComponent<missile_auto_Move> ();
		move.BoxCol_for_rigidbody.enabled = move.BoxCol_for_check_invincible.enabled = false;
		move.camera_obj.SetActive (false);
		control.missile_prefab_to_sky = Item ("missile_to_sky", 0, typeof (missile_towards_sky), typeof (auto_destroy_01));
		control.invincible_prefab = Item ("invincible", 0, typeof (auto_disappear_in_game));
		control.invincible_prefab.GetComponent<auto_disappear_in_game> ().use_type = 5;
		GameObject web = Item ("spider_surround", 0, typeof (Animation), typeof (animation_ctrl_has_car), typeof (auto_destroy_01));
		control.spider_prefab = Item ("spider", 6, typeof (trigger_spider_net), typeof (auto_disappear_in_game));
		control.spider_prefab.GetComponent<trigger_spider_net> ().spider_surround_prefab = web;
		control.spider_prefab.GetComponent<trigger_spider_net> ().camera_obj.SetActive (false);
		control.confuse_prefab = Item ("confuse", 0, typeof (Animation), typeof (animation_ctrl), typeof (confuse_destroy));
		control.banana_prefab_01 = Item ("banana", 2, typeof (trigger_banana));
		control.ink_prefab = Item ("ink", 0, typeof (UITexture), typeof (auto_scale03));
		for (int i = 1; i <= 3; i++) {
			GameObject barrel = Item ("obstacle_" + i, 0, typeof (Animation), typeof (animation_ctrl_has_car), typeof (auto_disappear_in_game));
			barrel.GetComponent<auto_disappear_in_game> ().use_type = 101;
			barrel.AddComponent<BoxCollider> ().size = new Vector3 (1.6f, 5, 1.6f);
			barrel.layer = 14;
			typeof (scene01_control_net).GetField ("obstacle_prefab_0" + i).SetValue (control, barrel);
		}

		// The claw: a frame that carries the car, with the box that grabs it below.
		GameObject claw = control.claw_prefab = Item ("claw", 0, typeof (claw_compent));
		claw_compent parts = claw.GetComponent<claw_compent> ();
		parts.camera_obj.SetActive (false);
		parts.child_trigger_box.AddComponent<BoxCollider> ().isTrigger = true;
		trigger_of_claw grab = parts.child_trigger_box.AddComponent<trigger_of_claw> ();
		grab.claw___compent = parts;
		grab.claw_obj = claw;
		grab.animator = parts.child_trigger_box.AddComponent<Animator> ();

		// The parts of a car that a banana and a claw look for by name; the nitro's wind on the player's car.
		foreach (GameObject car in control.AI_car) Parts (car);
		for (int i = 1; i <= 10; i++) {
			GameObject car = ((GameObject)typeof (scene01_control_net).GetField ("player_car_" + i.ToString ("00") + "_prefabs_new").GetValue (control)).GetComponent<total_new_car> ().Player_car_obj;
			Parts (car);
			car.AddComponent<onGui_invincible> ().invincible_prefab = control.invincible_prefab;
			car.GetComponent<Acceleration_net> ().Wind_effect__L_obj.AddComponent<wind_auto_scale> ();
			car.GetComponent<Acceleration_net> ().Wind_effect__R_obj.AddComponent<wind_auto_scale> ();
		}

		// What the race buttons say when an item hits.
		totalALL_net all = MenuRoot ().GetComponent<totalALL_net> ();
		Car_btn_contrl_net buttons = all.Panel_gameBtn.GetComponent<Car_btn_contrl_net> ();
		foreach (GameObject label in new[] { buttons.label_info_of_Missile_hit, buttons.label_info_of_Spider_hit, buttons.label_info_of_ink_hit }) Needs<UILabel> (label);
		// The left item slot shows its frame and one item sign: they sit in the slot.
		foreach (var f in typeof (Car_btn_contrl_net).GetFields ().Where (f => f.Name.StartsWith ("daoju_sign") || f.Name == "daoju_btn__left_back__obj"))
			((GameObject)f.GetValue (buttons)).transform.parent = buttons.total_daoju_Left__obj.transform;

		// Started by name, the car select never woke; the in-race purchase asks it about its gift camera.
		if (chooseCar03.instance == null) chooseCar03.instance = all.GetComponentsInChildren<chooseCar03> (true)[0];
		// The in-race tutorial's pages: 1 to 13, then 14 with the reward.
		Panel_game_tutorial tutorial = all.Panel_game_tutorial_obj.GetComponent<Panel_game_tutorial> ();
		if (tutorial.Labels__for_introduce == null) {
			tutorial.Labels__for_introduce = new GameObject[15];
			Inspector.Wire (tutorial);
		}

		// The OnGUI test launchers; the spider launcher's spider is the trigger_spider kind.
		GameObject test = Obj ("test_launchers");
		onGui_ink ink = test.AddComponent<onGui_ink> ();
		ink.ink_prefab = control.ink_prefab;
		ink.ink_born_position = control.ink_born_position = Obj ("ink_born_position", control.gameObject).transform;
		test.AddComponent<onGui_claw> ().claw_prefab = control.claw_prefab;
		GameObject spider = test.AddComponent<onGui_spider> ().spider_prefab = Item ("spider_test", 6, typeof (trigger_spider));
		spider.GetComponent<trigger_spider> ().spider_surround_prefab = web;
	}

	/// <summary>An item prefab tagged daoju, as the race clears them, with a trigger box of this size if any; obj_to_destroy is itself.</summary>
	static GameObject Item (string name, float box, params Type[] scripts) {
		GameObject g = Host.Prefab (name);
		g.tag = "daoju";
		if (box > 0) Trigger (g, new Vector3 (box, 2, box));
		foreach (Type t in scripts) {
			Component c = g.AddComponent (t);
			t.GetField ("obj_to_destroy")?.SetValue (c, g);
		}
		Inspector.Wire (g.GetComponents<MonoBehaviour> ());
		return g;
	}

	/// <summary>The car's parts that a banana and a claw look for by name: trigger boxes as big as the car, out of the scene on a prefab.</summary>
	static void Parts (GameObject car) {
		foreach (string name in new[] { "Collider_trigger_banana", "body_for_claw" }) {
			GameObject g = Host.Objects.Contains (car) ? new GameObject (name) : Host.Prefab (name);
			g.transform.SetParent (car.transform, false);
			Trigger (g, new Vector3 (2, 1.5f, 4));
		}
	}

	static void Trigger (GameObject g, Vector3 size) {
		BoxCollider c = g.AddComponent<BoxCollider> ();
		c.isTrigger = true;
		c.size = size;
	}
}
