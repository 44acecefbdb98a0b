/*
 * Forwards on-screen driving buttons to the CarControllerV2 on the player car, which Start looks
 * up from player_Car. It also flips the global control mode between hand and button input.
 */
using UnityEngine;

public class Panel___gameBtn : MonoBehaviour {
	
	public GameObject player_Car;
	
	private CarControllerV2 Car_Controller;
	
	// Use this for initialization
	void Start () {
		
		assign_player__CarController(player_Car);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	/// <summary>
	/// Can be called again to point the buttons at another car; the press and release handlers use
	/// whatever controller was set last.
	/// </summary>
	public void assign_player__CarController(GameObject car_obj) {
		
		Car_Controller = car_obj.GetComponent<CarControllerV2>();
	}
	
	void btn_toggle_Manipu_mode() {
		
		// Any mode other than HAND becomes HAND, so repeated presses alternate between the two
		// modes.
		if(totalALL_net.manipulate_type == SXType.MANIPULATE_TYPE.HAND) {
			
			totalALL_net.manipulate_type = SXType.MANIPULATE_TYPE.BUTTON;
			
		}else {
			
			totalALL_net.manipulate_type = SXType.MANIPULATE_TYPE.HAND;
			
		}
		
	}

	
	 void btn_turn_left_onPress() {
		
		if(!check_button_can_Response()) {return;}
		
		Car_Controller.btn_for_turn_left_onPress();
	}
	
	void btn_turn_left_onRelease() {
		
		if(!check_button_can_Response()) {return;}
		
	  	Car_Controller.btn_for_turn_left_onRelease();
	}
	
	 void btn_turn_right_onPress() {
		
		if(!check_button_can_Response()) {return;}
		
		Car_Controller.btn_for_turn_right_onPress();
	}
	
	void btn_turn_right_onRelease() {
		
		if(!check_button_can_Response()) {return;}
		
	  	Car_Controller.btn_for_turn_right_onRelease();
	}
	
	void btn_gas_pedal() {
		
		if(!check_button_can_Response()) {return;}
		
		Car_Controller.auot_for__btn_gas_Pedal(/*1*/ (int) SXType.SWITCH_STATE.ON);
	}
	
	/// <summary>
	/// Returns true, so each button handler forwards its call.
	/// </summary>
	public bool check_button_can_Response() {
		
		return true;
		
	}
}
