/*
 * On the iPhone build, chooses a horizontal squeeze for the introduction panel from the screen
 * width or from a forced type. Each frame, a new left-button press or touch sends the current map
 * number to the map chooser.
 */
using UnityEngine;


public class Panel_Introduce_pics : MonoBehaviour {


	#region var

	public	Transform Panel_Introduce_pics_transform ;
	public	chooseMap02 choose_Map02 ;
	private int		phone_type = 999 ;
	#endregion
	/// <summary>
	/// Only the exact width is compared and the height is ignored. 1136 gives type 2, which becomes
	/// an X scale of 0.95; any width not listed gives 999 and no scaling.
	/// </summary>
	private int decide___phone_type(int Screen_width , int Screen_height )
	{
		int type = 999 ;
		if(Screen_width == 960 )  // iphone 4
			type = 1 ;
		else if(Screen_width == 1136 )  // iphone 5,6
			type = 2 ;
		else if(Screen_width == 1024 )  // ipad
			type = 3 ;
		else if(Screen_width == 2048 )  // ipad 3
			type = 4 ;
		return type ;
	}
	void Awake()
	{
		if(!totalALL_net.is_iPhone_Version)
			return ;
		

		int Screen_width = Screen.width ;
		int Screen_height = Screen.height ; 
		phone_type = decide___phone_type( Screen_width , Screen_height) ;

		
		// When the check flag is set, the forced type replaces the detected one.
		if(totalALL_net.is_check_iPhone_resolution)
		{
			phone_type =  totalALL_net.check_iPhone_Type;
		} 
		switch(phone_type )
		{
		case 1:
			Panel_Introduce_pics_transform.localScale = new Vector3(0.8f, 1.0f, 1.0f) ;
			break ;
		case 2:
			Panel_Introduce_pics_transform.localScale = new Vector3(0.95f, 1.0f, 1.0f) ;
			break ;
		case 3:
			Panel_Introduce_pics_transform.localScale = new Vector3(0.75f, 1.0f, 1.0f) ;
			break ;
		case 4:
			Panel_Introduce_pics_transform.localScale = new Vector3(0.75f, 1.0f, 1.0f) ;
			break ;
		default:
			break ;	
		}
	}	
	void Start () {
	}
	

	void Update () {
	
		// GetMouseButtonDown is true only on the frame a press begins, so a held press sends one
		// call.
		if (Input.GetMouseButtonDown(0))
		{
			choose_Map02.btn_touch_screen__on_introduce( chooseMap02.current_showMap );
		}
	}
}
