/*
 * Reports road-wall contact to manipulate_ctrl's static flags, and manipulate_ctrl's Update then
 * yaws the player car. A collider on road_wall_Right asks for a left turn and one on
 * road_wall_Left asks for a right turn.
 */
using UnityEngine;

public class auto_mani_trigger_ctrl : MonoBehaviour {

	private int count_can_do;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay(Collider other){
		count_can_do++;
		// Enter sets the flags on first contact, so Stay only re-asserts them on every tenth call.
		if(count_can_do%10!=1){
			return;
		}
		if(count_can_do>20000){
			count_can_do=0;
		}

		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Right"){
			manipulate_ctrl.is_trigger_road_wall = true;
			manipulate_ctrl.is_turn_right = false;
		}
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Left"){
			manipulate_ctrl.is_trigger_road_wall = true;
			manipulate_ctrl.is_turn_right = true;
		}
	}
	void OnTriggerEnter(Collider other){
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Right"){
			manipulate_ctrl.is_trigger_road_wall = true;
			manipulate_ctrl.is_turn_right = false;
		}
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Left"){
			manipulate_ctrl.is_trigger_road_wall = true;
			manipulate_ctrl.is_turn_right = true;
		}
	}
	/// <summary>
	/// Leaving either wall clears the contact flag but leaves is_turn_right as it was last set.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Right"){
			manipulate_ctrl.is_trigger_road_wall = false;
		}
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Left"){
			manipulate_ctrl.is_trigger_road_wall = false;
		}
	}
}
