/*
 * Holds the settings for one claw instance: its skybox, the car it lifts, the spot where it drops
 * that car, who launched it and two progress indices. assign_target_objects passes the cars on to
 * the child trigger_of_claw, which reads from_index___danji, to_index___danji and camera_obj when
 * the drop finishes.
 */
using UnityEngine;

public class claw_compent : MonoBehaviour {
	
	public GameObject child_trigger_box;
	
	public Skybox skybox_on_mainCamera;
	
	public GameObject camera_obj;
	
	public int the_id_of_who_start = 1 ; // 999 for player
	
	public int from_index___danji = 1;
	public int to_index___danji = 1;
	
	
	// Use this for initialization
	void Start () {
		
		assign_skybox_mat();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	void assign_skybox_mat() {
		
		// Uses current_showMap directly as the skybox index.
		skybox_on_mainCamera.material = totalALL_net.instance.Scene_skybox[chooseMap02.current_showMap];
		
	}
	
	public void assign_target_objects(GameObject obj_claw_from, GameObject obj_claw_to) {
		
		child_trigger_box.GetComponent<trigger_of_claw>().assign_targets_objects(obj_claw_from, obj_claw_to);
		
	}
	
	public void assign_the_id_of_who_start(int player_id) {
		
		 the_id_of_who_start = player_id; 
		
	}
	
	public void assign_index___danji(int from_index, int to_index) {
		
		from_index___danji = from_index;
		to_index___danji = to_index;
		
	}
	
	/// <summary>
	/// An active camera makes trigger_of_claw remove the claw after 2 s instead of 4 s.
	/// </summary>
	public void enable__Camera() {
		
		camera_obj.SetActive(true);
		
	}
	
	
}
