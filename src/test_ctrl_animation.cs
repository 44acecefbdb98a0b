/*
 * Drives the camera animation at the end of a race. Start places the object at Pos__on_Start and
 * slows the four end clips to 0.3 speed. One of the Animation__ methods then plays a clip and
 * records its name, and Update watches that clip until it passes 99 percent, then tells
 * scene01_control_net it has finished. This report happens once until reset_Position is called.
 */
using UnityEngine;

public class test_ctrl_animation : MonoBehaviour {
	
	private scene01_control_net scene01_control;
	
	public Transform Pos__on_Start;
	
	public SmoothFollow_new smooth_follow;
	
	public Skybox skybox_on_mainCamera;
	
	bool do_once;
	
	private string current_Ani_clip_name = string.Empty; // 当前播放的动画段。
	
	public int /*Animation Type*/ ani_Type = 1;
	
	// Use this for initialization
	void Start () {
		
		assign_skybox_mat();
		
		scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		transform.position = Pos__on_Start.position;
		transform.rotation = Pos__on_Start.rotation;
		
		
		animation[ "End_R__from_R" ].speed = 0.3f;
		animation[ "End_L__from_R" ].speed = 0.3f;
		animation[ "End_R__from_L" ].speed = 0.3f;
		animation[ "End_L__from_L" ].speed = 0.3f;
	}
	
	// Update is called once per frame
	void Update () {
	
		auto_check_handle_on_Finish();
		
	}
	
	void assign_skybox_mat() {
		
		// Folds current_showMap into the range 1 to 10: 23 gives 3, and 20 gives 10.
		int map_id = 1;
		if(chooseMap02.current_showMap % 10 == 0) {
			map_id = 10;
		} else {
			map_id = chooseMap02.current_showMap % 10;
		}
		
		skybox_on_mainCamera.material = totalALL_net.instance.Scene_skybox[map_id];
		
	}
	
	void assign_skybox_mat__old() {
		
		skybox_on_mainCamera.material = totalALL_net.instance.Scene_skybox[chooseMap02.current_showMap];
		
	}
	
	void auto_check() {
	
		if(animation["camer_View_R__Left"].normalizedTime > 0.99f && !do_once) {
			
			do_once = true;
			
			if(smooth_follow!=null) {
				smooth_follow.enabled = true;
			}
		}
	}
	
	public void auto_check_handle_on_Finish() {
		
		// Nothing is checked until one of the Animation__ methods names a clip that this Animation
		// holds.
		if(animation[current_Ani_clip_name] == null) {
			
			return;
		}
		
		// do_once makes the finish handler run once per clip; reset_Position clears it for the
		// next run.
		if(animation[current_Ani_clip_name].normalizedTime > 0.99f && !do_once) {
			
			do_once = true;
			
			handle_on_finish();
		}
		
	}
	
	void handle_on_finish() {
		
		// A flag of 1 means the new tutorial is done and takes the normal finish; any other value
		// takes the tutorial finish.
		if(totalALL_net.has_finish_New_tutorial == 1) {
			
			scene01_control.handle_Camera_ANi_on_Finish();
			
		} else {
			
			scene01_control.handle_Camera_ANi_on_Finish__Tutorial();
			
		}
		
	}
	
	/// <summary>
	/// Puts the camera back at the start pose and clears do_once, so the next clip's finish is
	/// reported.
	/// </summary>
	public void reset_Position() {
		
		transform.position = Pos__on_Start.position;
		transform.rotation = Pos__on_Start.rotation;
		
		do_once = false;
		
	}
	
	public void Animation__End_L__from_R() {
		
		animation.Play("End_L__from_R");
		
		// ani_Type records which of the four clips was chosen, 1 to 4 in the order of these
		// methods.
		ani_Type = 1;
		
		current_Ani_clip_name = "End_L__from_R";
		
		
	}
	
	public void Animation__End_L__from_L() {
		
		animation.Play("End_L__from_L");
		
		ani_Type = 2;
		
		current_Ani_clip_name = "End_L__from_L";
		
		
		
	}
	
	public void Animation__End_R__from_R() {
		
		animation.Play("End_R__from_R");
		
		ani_Type = 3;
		
		current_Ani_clip_name = "End_R__from_R";
		
		
	}
	
	public void Animation__End_R__from_L() {
		
		animation.Play("End_R__from_L");
		
		ani_Type = 4;
		
		current_Ani_clip_name = "End_R__from_L";
		
		
	}
	
	void OnGUI() {
		
	}
	
	
}
