// Stand-in for the effects that the scenes hold: the scripts that move, turn, scale, fade, blink or remove a sign or an
// effect, each on the object it animates; and the player car prefab's own parts: its anti-roll bar, its view that widens
// on a slope, its trace that follows it and the camera on which key C cycles the follow, orbit and still views.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>On the player car prefab: the car's own scripts, and beside the car the objects that follow it (its target).</summary>
	static void CarEffects (GameObject wrapper, GameObject car) {
		Needs<AntiRollBar> (car).is_player_Car = true;
		car.AddComponent<auto_check_camera_field> ();
		Part ("trace_02", wrapper).AddComponent<auto_eulerAngles> ().target = car.transform;
		Part ("CamManager_camera", wrapper, typeof (Camera), typeof (SmoothFollow_new), typeof (MouseOrbit)).AddComponent<CamManager> ().target = car;
	}

	/// <summary>On the track: the coins turn (gold_trigger starts each at its own yaw), the item boxes bob a metre; at the
	/// start line the effects of the race's first seconds, which go by themselves.</summary>
	static void TrackEffects (scene01_control_net control, GameObject track) {
		foreach (gold_trigger coin in control.total_sliver.GetComponentsInChildren<gold_trigger> ()) coin.gameObject.AddComponent<auto_rotate> ().use_type = 3;
		foreach (daoju_box box in control.total_daoju_obj.GetComponentsInChildren<daoju_box> ()) On<auto_move_up_down> (box.gameObject, m => { m.transform_down = Mark (box, 0); m.transform_up = Mark (box, 1); });
		Obj ("sparks", OnTrack ("start_sparks", 0, track).AddComponent<auto_particle_show> ().gameObject, false);
		OnTrack ("start_flash", 0, track).AddComponent<auto_scale_01> ();
		On<auto_animation_show> (OnTrack ("start_frames", 0, track), a => { a.ani_obj = new GameObject[3]; a.obj_to_destroy = a.gameObject; });
	}

	/// <summary>On the UI root's screens: the race's nitro gauge pulses, its wrong-way tip blinks, its item slot's frame turns;
	/// the results' highlight of your place pulses; the new-comer gift button pulses, the tutorial's fingers slide; the
	/// achievement detail pops in when its button says so; the car stage is layered among the windows.</summary>
	static void UiEffects (GameObject root) {
		totalALL_net all = root.GetComponent<totalALL_net> ();
		Car_btn_contrl_net buttons = all.Panel_gameBtn.GetComponent<Car_btn_contrl_net> ();
		Needs<UISprite> (buttons.danqi_fore__obj).gameObject.AddComponent<auto_change_alph> ();
		buttons.wrong_direction_tip.AddComponent<auto_aphalp_change> ().ui_sprite = Needs<UISprite> (buttons.wrong_direction_tip);
		buttons.daoju_btn__left_back__obj.AddComponent<auto_self_rotate> ();
		foreach (GameObject g in all.Panel_result_obj.GetComponent<Panel_result> ().high_lights) Needs<UISprite> (g).gameObject.AddComponent<itween_vlaueTo> ();
		root.GetComponentsInChildren<chooseCar03> (true)[0].btn_comer_gift_obj.AddComponent<auto_pingPong_scale> ();
		foreach (GameObject g in all.Panel_New_tutorial_obj.GetComponent<Panel_New_tutorial> ().finger_obj) g.AddComponent<auto_pingPong_move> ();
		root.GetComponentsInChildren<achieve_small_introduce> (true)[0].gameObject.AddComponent<contrl_show_transform> ();
		Needs<Renderer> (root.GetComponentsInChildren<about_CarModels> (true)[0].car_Stage_back_obj).gameObject.AddComponent<SZUIRenderQueue> ();
	}

	/// <summary>A script added with these fields set, the others as the Inspector stand-in fills them.</summary>
	static T On<T> (GameObject g, Action<T> fields) where T : Component {
		T c = g.AddComponent<T> ();
		fields (c);
		Inspector.Wire (c);
		return c;
	}

	/// <summary>A part of a prefab (out of the scene until the prefab is instantiated), with these scripts.</summary>
	static GameObject Part (string name, GameObject prefab, params Type[] scripts) {
		GameObject g = Host.Prefab (name);
		g.transform.SetParent (prefab.transform, false);
		foreach (Type t in scripts) g.AddComponent (t);
		return g;
	}

	/// <summary>A mark beside the item box, this high above it.</summary>
	static Transform Mark (Component box, float up) {
		Transform t = Obj (box.name.Replace ("box", "mark") + (up > 0 ? "_up" : "_down"), box.transform.parent.gameObject).transform;
		t.position = box.transform.position + Vector3.up * up;
		return t;
	}
}
