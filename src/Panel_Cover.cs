/*
 * Runs the title menu: it moves a corner group to fit the screen's aspect ratio, switches between
 * the single-player and network child groups, and hands control to the other panels. Awake adjusts
 * the layout on the iPhone build only. Start publishes the static instance, resets the car and map
 * selections to 1, and shows the panel without animation. Each button handler turns this panel
 * off, turns on a sub-panel and sets that panel's static show_state to 101 before calling its
 * enter routine. The static is_showing_2nd_screen flag blocks the about, help and setup buttons
 * while a second screen is open.
 */
using UnityEngine;

public class Panel_Cover : MonoBehaviour {

	#region var
	/// <summary>
	/// Assigned only in Start, so other scripts that read it before this object's Start runs do not
	/// get this panel.
	/// </summary>
	public static Panel_Cover instance = null ;
	
	public GameObject total_down_right_01 ;
	
	/// <summary>
	/// Set by btn_about, btn_help and btn_setup, and cleared only by
	/// handle_on_Return_from_other_Screen; btn_StartGame reads it but never sets it.
	/// </summary>
	public static bool is_showing_2nd_screen = false ;
	
	public GameObject Panel_ChooseCar_obj ;
	public GameObject Panel_quit_obj ;
	public GameObject Panel_about_obj ;
	public GameObject Panel_help_obj ;
	public GameObject Panel_setup_obj ;
	
	public	GameObject	total_itween_obj ;
	
	public	GameObject	danji_child__obj ;		
	public	GameObject	net_child__obj ;		

	/// <summary>
	/// 999 means the aspect ratio matched none of the ranges below.
	/// </summary>
	private	int			phone_type = 999 ;
	
	public Vector3 begin_localScale = new Vector3(0.7f , 0.7f , 0.7f);
	public Vector3 end_localScale = new Vector3(0.9f , 0.9f , 0.9f);
	public float  do_iTween_time = 0.5f ;
	
	#endregion

	#region unity main function
	
	/// <summary>
	/// Divides width by height and tests narrow ranges in order. 1136x640 gives 1.775, which is
	/// type 1; 2048x1536 gives 1.333, which matches nothing and returns 999. A portrait size gives
	/// a ratio below 1, which also returns 999.
	/// </summary>
	private int decide___phone_type(int Screen_width , int Screen_height )
	{
		int type = 999 ;
		float current_resolution = (float)Screen_width /(float)Screen_height;
		
		if(current_resolution >= 1.77f && current_resolution <= 1.78f )  //(5s  5c   5)
			type = 1 ;
		else if(current_resolution >= 1.7f && current_resolution <= 1.71f )  // (7  8 6s 6)
			type = 2 ;
		else if(current_resolution >= 1.66f && current_resolution <= 1.67f )  // (4, 4s)
			type = 3 ;
		else if(current_resolution >= 1.49f && current_resolution <= 1.51f )  // (IPAD3 , ipad4)
			type = 4 ;
		else if(current_resolution >= 1.59f && current_resolution <= 1.61f )  // 两个手机除不开
			type = 5 ;
		return type ;
	}
	
	void Awake()
	{
		// On other builds the corner group keeps the position set in the scene.
		if(!totalALL_net.is_iPhone_Version)
			return ;
		

		int Screen_width = Screen.width ;
		int Screen_height = Screen.height ;
		phone_type = decide___phone_type( Screen_width , Screen_height) ;
		
		// Types 4 and 5 share one offset; 999, 9999 and any other value leave the position
		// unchanged.
		switch(phone_type )
		{
		case 1:
			total_down_right_01.transform.localPosition =  new Vector3(125, 0 , 0) ;
			break ;
		case 2:
			total_down_right_01.transform.localPosition =  new Vector3(95, 0 , 0) ;
			break ;
		case 3:
			total_down_right_01.transform.localPosition =  new Vector3(89, 0 , 0) ;
			break ;
		case 4:case 5:
			total_down_right_01.transform.localPosition =  new Vector3(15, 0 , 0) ;
			break ;
		case 9999:
			break ;
		default:
			break ;	
		}
	}	
	/// <summary>
	/// Passing 0 shows the panel without the scale animation on first entry.
	/// </summary>
	void Start () {
		// 所有手机都适用的逻辑
		instance = this ;
		additional_ctrl();
		contrl_show_on_enter( 0 );
	}
	

	void Update () {
	}
	#endregion
	#region normal ctrl function
	/// <summary>
	/// The selections are 1-based, because the car chooser indexes its info objects with
	/// current_showCar - 1, so 1 is the first car and the first map.
	/// </summary>
	private void additional_ctrl()
	{
		chooseCar03.current_showCar = 1;
		chooseMap02.current_showMap = 1 ;
	}
	/// <summary>
	/// Runs the car panel's enter routine; the _already variants only activate the panel and keep
	/// whatever state it already had.
	/// </summary>
	public void handle___btn_StartGame()
	{
		this.gameObject.SetActive( false );
		Panel_ChooseCar_obj.SetActive( true );
		Panel_ChooseCar_obj.GetComponent<chooseCar03>().contrl_show_on_enter();
	}
	public void handle___btn_StartGame_already()
	{
		this.gameObject.SetActive( false );
		Panel_ChooseCar_obj.SetActive( true );
	}
	public void handle___btn_StartGame_already_old()
	{
		this.gameObject.SetActive( false );
		Panel_ChooseCar_obj.SetActive( true );
		if(chooseCar03.is_showing_ChooseMap)
		{
			Panel_ChooseCar_obj.GetComponent<chooseCar03>().enable__ChooseMap();
		}
		if(chooseCar03.is_showing_daoju_girl)
		{
			Panel_ChooseCar_obj.GetComponent<chooseCar03>().enable__Panel_daoju_girl();
		}
	}
	/// <summary>
	/// Unlike the other handlers, this one leaves the cover active, so the quit panel appears on
	/// top of it.
	/// </summary>
	public void handle___btn_quit()
	{
		Panel_quit.show_state = 101 ;
		Panel_quit_obj.SetActive( true );
		Panel_quit_obj.GetComponent<Panel_quit>().contrl_show_on_enter();
	}
	public void handle___btn_about()
	{
			Panel_about.show_state = 101 ;
			this.gameObject.SetActive( false );
			Panel_about_obj.SetActive( true );
			Panel_about_obj.GetComponent<Panel_about>().contrl_show_on_enter();
	}
	public void handle___btn_help()
	{
		Panel_help.show_state = 101 ;
		this.gameObject.SetActive( false );
		Panel_help_obj.SetActive( true );
		Panel_help_obj.GetComponent<Panel_help>().contrl_show_on_enter();
	}
	/// <summary>
	/// Besides show_state, setup also gets enter_state 1 and passes 1 to its enter routine.
	/// </summary>
	public void handle___btn_setup()
	{
		Panel_setup.show_state = 101 ;
		Panel_setup.enter_state = 1 ;
		this.gameObject.SetActive( false );
		Panel_setup_obj.SetActive( true );
		Panel_setup_obj.GetComponent<Panel_setup>().contrl_show_on_enter( 1 );
	}
	/// <summary>
	/// The network UI is hidden on every entry; an argument of 0 skips the animation and any other
	/// value plays it.
	/// </summary>
	public void contrl_show_on_enter( int _can_do_animation )
	{
		this.gameObject.SetActive( true );
		
		add_ctrl_Net_thing();
		decide_danji_or_net();
		
		if(_can_do_animation == 0 )
			return ;
		do_iTween_for_enter_Show();
	}
	/// <summary>
	/// Clearing the flag lets the about, help and setup buttons work again.
	/// </summary>
	public void handle_on_Return_from_other_Screen()
	{
		is_showing_2nd_screen = false;
		this.gameObject.SetActive( true );
	}
	#endregion

	#region sub function
	/// <summary>
	/// Resetting to begin_localScale first makes every entry animate from 0.7 to 0.9; without it, a
	/// second entry would start at 0.9 and nothing would visibly change.
	/// </summary>
	private void do_iTween_for_enter_Show()
	{
		total_itween_obj.transform.localScale = begin_localScale ;
		start_iTween();
	}
	public void start_iTween()
	{
		iTween.ScaleTo(total_itween_obj, end_localScale , do_iTween_time);
	}
	/// <summary>
	/// Version_is_Danji_or_Net equal to 0 selects the single-player child; any other value selects
	/// the network child.
	/// </summary>
	private void decide_danji_or_net()
	{
		if(totalALL_net.Version_is_Danji_or_Net == 0 )
		{
			danji_child__obj.SetActive(true);
			net_child__obj.SetActive(false);
		}else{
			danji_child__obj.SetActive(false);
			net_child__obj.SetActive(true);
		}
	}
	#endregion

	#region net
	private void add_ctrl_Net_thing()
	{
		if( total_all__Login.instance != null)
		{
			total_all__Login.instance.hide_Net_things();
		}
	}
	/// <summary>
	/// Shows the network UI again and tears down the single-player objects before loading the scene
	/// by name.
	/// </summary>
	private void btn_cancel()
	{
		if( total_all__Login.instance != null)
		{
			total_all__Login.instance.show_Net_things();
		}
		totalALL_net.instance.destroy_Danji_things();
		Application.LoadLevel("nullForSecne");
	}
	private void btn_StartGame()
	{
		if(is_showing_2nd_screen )
			return ;
		
		handle___btn_StartGame();
	}
	private void btn_StartGame_old()
	{
		if(is_showing_2nd_screen )
			return ;
		
		if(chooseCar03.is_showing_ChooseMap)
		{
			handle___btn_StartGame_already();
		}else if(chooseCar03.is_showing_daoju_girl){
			handle___btn_StartGame_already();
		}else{
			handle___btn_StartGame();
		}
	}
	private void btn_quit()
	{
		BuyTools.Instance.doExit();
	}
	private void btn_moreGame()
	{
		CmBillingAndroid.Instance.ShowMoreGames();			
	}
	/// <summary>
	/// Sets the flag before opening the panel, so a repeated press in the same moment is ignored.
	/// </summary>
	private void btn_about()
	{
		if(is_showing_2nd_screen )
			return ;
		is_showing_2nd_screen = true;
		
		handle___btn_about();
		handle_for_about();
	}
	private void btn_help()
	{
		if(is_showing_2nd_screen )
			return ;
		is_showing_2nd_screen = true;
		
		handle___btn_help();
	}
	private void btn_setup()
	{
		if(is_showing_2nd_screen )
			return ;
		is_showing_2nd_screen = true;
		
		handle___btn_setup();
	}
	/// <summary>
	/// Runs only the first time, when about_Us is 0: it shows the achievement sign, then stores the
	/// value both in memory and in PlayerPrefs under the login name plus "_about_Us" (login "abc"
	/// gives key "abc_about_Us").
	/// </summary>
	public void handle_for_about()
	{
		if(totalALL_net.about_Us == 0 )
		{
			total_second.instance.handle_total__show_achieve_Sign( total_achieve_Name.enter_about_Us );//about_Us
			totalALL_net.about_Us = 1 ;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_about_Us" , 1 );
			PlayerPrefs.Save();
		}
	}

	#endregion

}
