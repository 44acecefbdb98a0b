/*
 * Runs one claw that grabs a car and carries it to another place, using moveState as a state
 * machine. The claw descends until the target car's body enters its trigger, waits 0.5 s, then
 * rises 10 units carrying the car. It jumps to 10 units above the drop target, descends to 2.5
 * above it, waits 1 s and releases the car. It then rises while updating race progress and freeing
 * the claw in the scene control. Waits use scene01_control_net.gameDuration, and
 * assign_targets_objects must be called before the trigger can fire.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class trigger_of_claw : MonoBehaviour {
	
	public claw_compent claw___compent;
	
	private scene01_control_net scene01_control_Net;
	
	public Animator animator;
	
	public Transform Born_position_for_transfer;
	/// <summary>
	/// Car height plus 10, set on grab; the rise ends once the claw passes it.
	/// </summary>
	private float temp_height_for_transfer;
	
	public Transform Target_position_for_drop_car;
	/// <summary>
	/// Drop target height plus 2.5, set when the claw jumps to the target; the descent ends below
	/// it.
	/// </summary>
	private float temp_height_for_drop_car;

	/// <summary>
	/// 1 descend, 2 grabbed, 3 rise, 4 descend to drop, 5 wait to release, 6 released and rising.
	/// </summary>
	private int moveState = 1; // idle
	
	public GameObject claw_obj;
	
	private GameObject car_claw_from;
	
	private bool do_once;
	
	// Use this for initialization
	void Start () {
		
		scene01_control_Net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// While paused, the timer checks and all claw movement are skipped.
		if(Car_btn_contrl_net.is_pause_game) {return;}
		
		auto_for___claw_move_up();
		
		auto_for___drop_car_from_claw();
		
		switch(moveState) {
			case 1: //  ready to shoot to look for player'car..
				
				// Half speed while searching: 5 units per second, against 10 when carrying a car.
				claw_obj.transform.Translate(Vector3.down * Time.deltaTime * 10f * 0.5f);
				
				break;
			case 2: // has shoot, ready to auto rize to height..
				
				break;
			case 3: // auto rize, but stop it when reach the temp_height_for_transfer..
				
				claw_obj.transform.Translate(Vector3.up * Time.deltaTime * 10f);
				
				// Snaps the car to this trigger's position every frame, which is how the claw
				// carries it.
				Born_position_for_transfer.position = transform.position; // transform is different with claw_obj.transform
				
				if(claw_obj.transform.position.y > temp_height_for_transfer) {
					
					moveState = 4;
					
					// Moves the claw instantly above the drop target rather than flying it there.
					claw_obj.transform.position = Target_position_for_drop_car.position + Vector3.up * 10f;
					
					temp_height_for_drop_car = Target_position_for_drop_car.position.y + 2.5f; 
								
					
				}
				
				break;
			case 4: // have shoot to Target_position_for_drop_car position, try and search player's car..
				
				claw_obj.transform.Translate(Vector3.down * Time.deltaTime * 10f);
				
				Born_position_for_transfer.position = transform.position; // transform is different with claw_obj.transform
				
				// Example: a target at y 4 sets the limit to 6.5, so the claw starting at 14
				// descends for about 0.75 s.
				if(claw_obj.transform.position.y < temp_height_for_drop_car) { // triggered..
				
						animator.SetInteger("claw_state",3);
					
						time_point_02_drop_car_from_claw = scene01_control_Net.gameDuration;
					
						moveState = 5; // has trigger with player_car..
					
				}
				
				break;
			case 5: // waite 1s respond to let player's car has velocity..
				
				break;
			case 6: // drop car already.., but still move it up..
				
				claw_obj.transform.Translate(Vector3.up * Time.deltaTime * 10f);
				
				// do_once makes the progress copy and the disassign happen on the first state-6
				// frame only.
				if(!do_once) {
					
					do_once = true;
					handle_already_value___danji(claw___compent.from_index___danji, claw___compent.to_index___danji);
					scene01_control_Net.disassign_claw(claw___compent.from_index___danji, claw___compent.to_index___danji);
					
				}
				
				break;
		}
		
	}

	void handle_AI_waypoint___danji(int from_index, int to_index) {
		
		if(from_index == 999) {// it's player's claw..

		}else if (to_index == 999) {// it's from ai's claw, then change player's waypoint..
			
			scene01_control_Net.AI_car[from_index].GetComponent<AIDriverController>().currentWaypoint = scene01_control_Net.player_for_AI___waypoint_value;
				
		}else {
			
			scene01_control_Net.AI_car[from_index].GetComponent<AIDriverController>().currentWaypoint = scene01_control_Net.AI_car[to_index].GetComponent<AIDriverController>().currentWaypoint;
			
		}
		
		
	}
	
	/// <summary>
	/// 999 stands for the player. The from car's value is set to one less than the to car's value.
	/// Example: the player's claw to AI 2, with AI_Current_already_Value[2] at 14, sets
	/// player_already_Value to 13.
	/// </summary>
	void handle_already_value___danji(int from_index, int to_index) {
		
		if(from_index == 999) {// it's player's claw..

			  scene01_control_Net.player_already_Value = scene01_control_Net.AI_Current_already_Value[to_index] - 1;
			
		}else if (to_index == 999) {// it's from ai's claw..
			
			scene01_control_Net.AI_Current_already_Value[from_index] = scene01_control_Net.player_already_Value - 1;
				
		}else {
			
			scene01_control_Net.AI_Current_already_Value[from_index] = scene01_control_Net.AI_Current_already_Value[to_index] - 1;
			
		}
		
	}
	
	void handle_AIRespawnController(int from_index) { 
		
		if(from_index == 999) {
			// nothing to do..
		} else {
			
			StartCoroutine(reset_AI_AIRespawnController(from_index));
		}
		
	}
	
	/// <summary>
	/// Re-enables AIRespawnController after 2 s, unless that car is marked finished.
	/// </summary>
	IEnumerator reset_AI_AIRespawnController(int ai_id) {
		
		yield return new WaitForSeconds(2f);
		
		if(scene01_control_Net.AI_car_hasFinish[ai_id] == false) {
			
			scene01_control_Net.AI_car[ai_id].GetComponent<AIRespawnController>().enabled = true;
			
		}
		
	}
	
	float time_point_01_claw_move_up;
	float time_point_02_drop_car_from_claw;
	float time_point_03;
	bool doOnce = false;
	
	void OnTriggerEnter(Collider other) {
		
		// doOnce limits the grab to one per claw.
		if(other.transform.root.gameObject == Born_position_for_transfer.gameObject && !doOnce 
			&& other.name.EndsWith("body_for_claw")) { // 这样可以确定触发的是玩家的车子本身，而不是其他gameObject..
			
			temp_height_for_transfer = Born_position_for_transfer.position.y + 10f;
			
			time_point_01_claw_move_up = scene01_control_Net.gameDuration;
			
			// Without gravity, the car stays where states 3 and 4 place it each frame.
			Born_position_for_transfer.gameObject.rigidbody.useGravity = false;
			
			animator.SetInteger("claw_state",2);
			
			moveState = 2;
			
			doOnce = true;
			
		}
	}
	
	IEnumerator claw_move_up() {
  		
		yield return new WaitForSeconds(0.5f);
		
		moveState = 3;
	}

	void auto_for___claw_move_up() {
	
		// Counts from the grab time recorded in OnTriggerEnter; the state moves on after 0.5 of
		// game time.
		if(moveState == 2 && scene01_control_Net.gameDuration - time_point_01_claw_move_up > 0.5f) {
			
			moveState = 3;
			
		}
	}

	
	IEnumerator drop_car_from_claw() {
  		
		yield return new WaitForSeconds(1f);
		
		Born_position_for_transfer.gameObject.rigidbody.useGravity = true;
		
		Born_position_for_transfer.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
		
		moveState = 6; // already dropped..
		
		StartCoroutine(destroy_claw());
	}
	
	void auto_for___drop_car_from_claw() {
		
		if(moveState == 5 && scene01_control_Net.gameDuration - time_point_02_drop_car_from_claw > 1f) {
			
			// Restores gravity and clears constraints so the car falls and moves freely again.
			Born_position_for_transfer.gameObject.rigidbody.useGravity = true;
			
			Born_position_for_transfer.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
			
			moveState = 6; // already dropped..
			
			decide__destroy_time();
			
		}
		
		
	}
	
	void decide__destroy_time() {
		
		// A claw showing its camera is removed after 2 s; one without it is removed after 4 s.
		if(claw___compent.camera_obj.activeSelf) {
			
			StartCoroutine(destroy_claw___from_player());
			
		} else {
			
			StartCoroutine(destroy_claw());
			
		}
		
	}
	
	IEnumerator destroy_claw() {
  		
		yield return new WaitForSeconds(4f);
		
		Destroy(claw_obj);
	}
	
	
	IEnumerator destroy_claw___from_player() {
  		
		yield return new WaitForSeconds(2f);
		
		Destroy(claw_obj);
	}
	

	/// <summary>
	/// Sets the car to lift and the place to drop it; called through
	/// claw_compent.assign_target_objects.
	/// </summary>
	public void assign_targets_objects(GameObject obj_claw_from, GameObject obj_claw_to) {
		
		car_claw_from = obj_claw_from;
		
		Born_position_for_transfer = car_claw_from.transform;
		
		Target_position_for_drop_car = obj_claw_to.transform;
		
	}
	
}
