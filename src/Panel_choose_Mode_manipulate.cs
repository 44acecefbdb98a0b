/*
 * Lets the player pick manual or automatic control before a race. It records the choice in
 * totalALL_net.Game_manipulate_type, hides this panel and then hands off to the screen named by
 * the static current_type, either chooseCar03 or modify_Car.
 */
using UnityEngine;

public class Panel_choose_Mode_manipulate  : MonoBehaviour {
	
	/// <summary>
	/// Must be set before a button is pressed. Any value other than 1 or 2 still records the mode,
	/// but the panel stays visible and nothing starts.
	/// </summary>
	public static int current_type = 1; // 1 : from chooseCar03    2 : modify_Car
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public chooseCar03 chooseCar03_script;
	public modify_Car modify_Car_script;
	
	public void contrl_show_on_enter()  {  
		gameObject.SetActiveRecursively(true); 
	} 
	
	void btn_man_contrl() {  
		totalALL_net.Game_manipulate_type = 1;
		// Runs after the mode is written so it can overwrite it: until the tutorial is finished,
		// even the auto button yields manual mode (1).
		check_for_has_finish_tutorial();
		switch(current_type)  {
		   case 1 :
		       handle_btn_common_01();
			   break;
		   case 2 :
		       handle_btn_common_02();
			   break;
		}
	} 
	
	void btn_auto_contrl() {  
		totalALL_net.Game_manipulate_type = 2;
		check_for_has_finish_tutorial();
		switch(current_type)  {
		   case 1 :
		       handle_btn_common_01();
			   break;
		   case 2 :
		       handle_btn_common_02();
			   break;
		}
	} 
	
	void handle_btn_common_01() {
		gameObject.SetActive(false);  
		chooseCar03.is_showing_2rd_screen = false; 
		chooseCar03_script.btn_startGame_for_choose_mode();
	}
	
	void handle_btn_common_02() {
	    gameObject.SetActive(false); 
		modify_Car.is_showing_2rd_screen = false; 
		modify_Car_script.btn_startGame_for_choose_mode();
	} 
	
	void check_for_has_finish_tutorial() {
		 if (totalALL_net.has_finish_tutorial == 0) {
		     totalALL_net.Game_manipulate_type = 1;
		 }
	} 
	
	void btn_return() {  
		gameObject.SetActive(false);
		chooseCar03.is_showing_2rd_screen = false; 
		modify_Car.is_showing_2rd_screen = false; 
	}
}
