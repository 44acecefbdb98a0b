/*
 * Shows the about panel with a scale-in from 0.7 to 0.9 over do_iTween_time seconds, and closes it
 * on return in a way chosen by the static show_state, which other code sets. While
 * totalALL_net.show_give_money is true the return button does nothing. Awake reads the screen
 * aspect ratio only on the iPhone build.
 */
using UnityEngine;

public class Panel_about : MonoBehaviour {
	public GameObject Middle__01;
	
	public GameObject Panel_login_01;
	public GameObject Panel_login_register_01;
	
	public GameObject total_back_pic____new;
	public Vector3 begin_localScale = new Vector3(0.7f, 0.7f, 0.7f);
	public Vector3 end_localScale = new Vector3(0.9f, 0.9f, 0.9f);
	public float do_iTween_time = 0.5f;
	
	public GameObject total_itween_obj;
	
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;

	public static int show_state = 1;
	
	private int phone_type = 999;
//=============
//for android define
	int decide___phone_type(int Screen_width, int Screen_height)
	{
		// Same ratio-to-case mapping as in the tutorial panel: width divided by height,
		// non-overlapping ranges, and 999 when none match (1920x1080 gives 1.777 and case 1).
		int return_Value = 999;
		float scale_value = ((float)Screen_width)/((float)Screen_height);
		
		if(scale_value >= 1.77f && scale_value <= 1.78f )
		{
			return_Value = 1;
		}
		else if(scale_value >= 1.7f && scale_value <= 1.71f)
		{
			return_Value = 2;
		}
		else if(scale_value >= 1.66f && scale_value <= 1.67f)
		{
			return_Value = 3;
		}
		else if(scale_value >= 1.49f && scale_value <= 1.51f )
		{
			return_Value = 4;
		}
		else if(scale_value >= 1.59f && scale_value <= 1.61f)
		{
			return_Value = 5;
		}
		
		return return_Value;
	}//end function decide___phone_type
//=============	
	void Awake()
	{
	if(!totalALL_net.is_iPhone_Version){return;}
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		phone_type = decide___phone_type( Screen_width, Screen_height);
		
phone_type = 9999;
		
		switch(phone_type)
		{
			case 1:
				Middle__01.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				break;
			case 2:
				Middle__01.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				break;
			case 3:
				Middle__01.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				break;
				
			case 4:
			case 5:
				Middle__01.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				break;
				
			case 9999:
				
				break;
				
			default:
				break;
		}
	}//end Awake
	
	
	
	public void contrl_show_on_enter()
	{
		do_iTween_for_enter_Show();
	}//end contrl_show_on_enter
	
	void do_iTween_for_enter_Show()
	{
		total_itween_obj.transform.localScale = begin_localScale;
		start_iTween();
	}//end do_iTween_for_enter_Show
	public void start_iTween()
	{
		
		iTween.ScaleTo(total_itween_obj, end_localScale, do_iTween_time);
	}//end start_iTween
	// Use this for initialization
	void Start () 
	{
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}//end Start

	// Update is called once per frame
	void Update () 
	{
	}//end Update

	void btn_return()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}//end if
		
		// Case 2 leaves the panel open; case 101 hides only this object and lets Panel_Cover
		// handle the return; states 1, 999 and any other value all take the default close.
		switch(show_state)
		{
			case 1:
				handle_btn_return();
			break;
			
			case 2:
			break;
				
			case 101:
				handle___btn_return__new();
				Panel_Cover.instance.handle_on_Return_from_other_Screen();
				break;
				
			case 999:
				handle_btn_return();
				break;
				
			default:
				handle_btn_return();
				break;
		}//end switch
		
	}//end btn_return
	
	void handle___btn_return__new()
	{
		gameObject.SetActive(false);
	}
	
	void handle_btn_return()
	{
		// Recursive deactivation also switches off every child, unlike the plain SetActive used
		// for state 101; the two shared flags are then cleared so choose-car and choose-map treat
		// their second screens as closed.
		gameObject.SetActiveRecursively(false);
		
		// 代金券和带支拿的关闭
		chooseCar03.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
		
	}//end_handle_btn_return
}//end Panel_about
