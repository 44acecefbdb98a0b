/*
 * Runs the end-of-race result panel. contrl_show_on_enter fills the standings rows, shows win or
 * lose signs and stars from the player's finishing position, credits gold and skill fragments to
 * totalALL_net, saves them to PlayerPrefs under keys prefixed with the login name, and picks which
 * replay and next-stage buttons are visible. The button handlers then restart the race, advance
 * chooseMap02.current_showMap and start the next stage, or return to car or map selection, and
 * each hides this panel after a short coroutine delay. The static is_showing_2rd_screen flag is
 * set when the Panel_auto_jifei popup opens, and while it is true the handlers return early.
 * has_finish_Shop_tutorial == 0 blocks every handler except the two return paths without that
 * check.
 */
using UnityEngine;
using System.Collections;

public class Panel_result : MonoBehaviour {
	
	public GameObject Middle__01;
	
	/// <summary>
	/// Stays 999 unless Awake runs on the iPhone version and decide___phone_type matches one of its
	/// ratio bands.
	/// </summary>
	private int phone_type = 999;
	
	public GameObject Panel_chooseCar_obj;
	public reStartGameRace_Ask reStartGameRace_Ask__script;
	
	public GameObject btn_replay_pro_life__obj;
	public GameObject btn_replay_challege__obj;
	public GameObject Panel_auto_jifei_obj;
	
	public GameObject Danji_show_obj;
	public GameObject Net_show_obj;
	
	public GameObject total_down_01_obj;
	
	public GameObject total_down_02_obj;
	
	public Transform Position_show_02;
	
	public Transform Position_show_03;
	
	public GameObject total_sliver_count_obj;
	
	public UILabel Label_your_time_and_rank;
	public UILabel Label_your_time_only;
	public UILabel Label_your_rank_only;
	
	public GameObject win_sign;
	public GameObject win_sign_title;
	public GameObject lose_sign_title;
	
	public GameObject Star_bright_01;
	public GameObject Star_bright_02;
	public GameObject Star_bright_03;
	
	public UILabel gold_get__uiLabel;
	public GameObject total_gold_award_obj;
	
	public UILabel clip_get__uiLabel;
	public GameObject total_Clip_obj;
	
	public UILabel Label_stage_goal;
	
	public GameObject clip_01_sign;
	public GameObject clip_02_sign;
	public GameObject clip_03_sign;
	public GameObject clip_04_sign;
	public GameObject clip_05_sign;
	
	public update_label_of_result update_Label_of_Result;
	/// <summary>
	/// Set by assign___sliver_value; decide_show_total_sliver_count hides the silver row when this
	/// is zero or below, so assign it before contrl_show_on_enter.
	/// </summary>
	private int my_sliver_Count ;
	
	public GameObject Panel_gameBtn;
	public GameObject Panel_chooseMap;
	
	public Panel_design_jifei Panel_design___jifei;
	
	
	
	
	
	
	/// <summary>
	/// Sorts the width/height ratio into narrow bands, for example 1136x640 = 1.775 gives 1 and
	/// 960x640 = 1.5 gives 4. A ratio outside every band, such as 1024x768 = 1.333 or any portrait
	/// size below 1, returns 999. The bands do not overlap, so the order of the checks does not
	/// change the result.
	/// </summary>
	private int decide___phone_type(int Screen_width, int Screen_height)
	{
		int return_Type = 999;
		float Screen_ratio = (float)Screen_width / (float)Screen_height;
		
		if( Screen_ratio >= 1.77f && Screen_ratio <= 1.78f )
		{
			return_Type = 1 ;
		}
		
		else if( Screen_ratio >= 1.7f && Screen_ratio <= 1.71f )
		{
			return_Type = 2 ;
		}
		
		else if( Screen_ratio >= 1.66f && Screen_ratio <= 1.67f )
		{
			return_Type = 3 ;
		}
		
		else if( Screen_ratio >= 1.49f && Screen_ratio <= 1.51f )
		{
			return_Type = 4 ;
		}
		
		else if( Screen_ratio >= 1.59f && Screen_ratio <= 1.61f )
		{
			return_Type = 5 ;
		}
		
		return return_Type ;
	}
	
	
	
	/// <summary>
	/// Only type 1 changes the layout, scaling Middle__01 by 1.1; every other type, including 999,
	/// leaves it untouched.
	/// </summary>
	void Awake()
	{
		if(totalALL_net.is_iPhone_Version == false)
		{
			return ;
		}
		
		int Screen_width = Screen.width ;
		int Screen_height = Screen.height ;
		
		phone_type = decide___phone_type( Screen_width , Screen_height);
		switch(phone_type)
		{
				
			case 1:
				Middle__01.transform.localScale = new Vector3(1.1f , 1.1f , 1.1f) ;
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
			case 5:
				break;
				
			default:
				break;
		}
	}
	
	
	/// <summary>
	/// Six rows, one per finisher. The display loops run over Finishname.Length and index these
	/// arrays with it, so the assigned arrays must not be longer than these.
	/// </summary>
	public GameObject[] nameLabel = new GameObject[6] ;
	public GameObject[] gameTimeLabel = new GameObject[6] ;
	public GameObject[] incomeLabel = new GameObject[6] ;
	public GameObject[] high_lights = new GameObject[6] ;
	
	public string[] Finishname = new string[ 6 ];
	public string[] Finishgametime = new string[ 6 ];
	public string[] Finish_income = new string[ 6 ];
	
	
	/// <summary>
	/// Static, so it is shared by every instance; this class only sets it to true, and while it is
	/// true the button handlers return without acting.
	/// </summary>
	public static bool is_showing_2rd_screen = false ;
	
	
	
	// Use this for initialization
	void Start () 
	{
		decide_show_New_Tutorial();
	}
	
	
	/// <summary>
	/// With the shop tutorial unfinished, it moves the tutorial to step 7 and asks totalALL_net to
	/// show it after one second.
	/// </summary>
	public void decide_show_New_Tutorial()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			Panel_New_tutorial.current_step = 7 ;
			
			totalALL_net.instance.delay_show_Tutorial(1.0f);
			
		}
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	
	/// <summary>
	/// The stage index rises only while below Map_nb; with Map_nb 30 and current stage 30 it stays
	/// at 30. The index is raised before the start call, then the panel hides and the main camera
	/// is disabled.
	/// </summary>
	private void btn_next_lv()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			return ;
		}
		
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		if( chooseMap02.current_showMap < totalALL_net.Map_nb )
		{
			chooseMap02.current_showMap += 1 ;
		}
		Panel_before_StartGame.instance.btn_startGame_for_Panel_result();
		
		StartCoroutine( handle_hide_Panel_result() );
		totalALL_net.instance.disable_MainCamera();
	}
	





	/// <summary>
	/// Only match type 2 can use this path.
	/// </summary>
	private void btn_challege_next_lv()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			return ;
		}

		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		if( totalALL_net.game_Match_type != 2 )
		{// cant challege
			return ;
		}
		
		// Compares money with the entry cost of the following stage, index current_showMap+1; no
		// money is taken on this path.
		if( totalALL_net.your_money >= total_second.challege_need__Money[chooseMap02.current_showMap+1] )
		{
			handle_OK_next_lv();
		}
		else
		{
			money_not_enough_for_challege_next_lv();
		}
	}





	/// <summary>
	/// Same sequence as btn_next_lv but without the tutorial and popup guards.
	/// </summary>
	public void handle_OK_next_lv()
	{
		if( chooseMap02.current_showMap < totalALL_net.Map_nb )
		{
			chooseMap02.current_showMap += 1 ;
		}
		Panel_before_StartGame.instance.btn_startGame_for_Panel_result();
		
		StartCoroutine( handle_hide_Panel_result() );
		
		totalALL_net.instance.disable_MainCamera();
	}
	
	
	/// <summary>
	/// Same as handle_OK_next_lv but leaves the main camera enabled.
	/// </summary>
	public void handle_OK_next_lv__old()
	{
		if( chooseMap02.current_showMap < totalALL_net.Map_nb )
		{
			chooseMap02.current_showMap += 1 ;
		}
		Panel_before_StartGame.instance.btn_startGame_for_Panel_result();
		
		StartCoroutine( handle_hide_Panel_result() );
	}
	
	/// <summary>
	/// Tutorial variant: it skips the tutorial guard and, after the normal car-panel setup, also
	/// calls enter_shop_Tutorial. The hide coroutine waits 0.03 s, so the rest of this method runs
	/// while the panel is still active.
	/// </summary>
	public void btn_return_01_directly_Tutorial_Shop()
	{
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		StartCoroutine( handle_hide_Panel_result() );
		
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().do_things_for_quit_GameRace();
		
		
		Panel_chooseCar_obj.SetActiveRecursively(true);
		Panel_chooseCar_obj.GetComponent<chooseCar03>().contrl_show_on_enter();
		Panel_chooseCar_obj.GetComponent<chooseCar03>().enter_shop_Tutorial();
		
		totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
		
		Application.LoadLevelAsync("nullForSecne");
	}
	
	/// <summary>
	/// Same return to car selection as the tutorial variant, minus enter_shop_Tutorial, and blocked
	/// until the shop tutorial is finished.
	/// </summary>
	public void btn_return_01_directly()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			return ;
		}
		
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		StartCoroutine( handle_hide_Panel_result() );
		
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().do_things_for_quit_GameRace();
		
		
		Panel_chooseCar_obj.SetActiveRecursively(true);
		Panel_chooseCar_obj.GetComponent<chooseCar03>().contrl_show_on_enter();
		
		totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
		
		Application.LoadLevelAsync("nullForSecne");
	}
	
	
	
	
	
	
	
	/// <summary>
	/// After three plays without the blue super car: if car 5 is not bought, the blue offer opens;
	/// if car 5 is bought but car 9 is not and the black car is not granted, the black offer opens.
	/// From 25 plays onward the black offer also opens on its own, for example with super_Car_blue
	/// 1, car 9 unbought and super_Car_black 0. Otherwise this is a plain replay.
	/// </summary>
	private void btn_replay__total()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			return ;
		}
		
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		if( totalALL_net.super_Car_blue == 0 && totalALL_net.your_play_times >= 3)
		{
			if(totalALL_net.yourCar_has_Bought[5] == 0)
			{
				if( totalALL_net.super_Car_blue == 0)
				{
					auto_Super_for_blue();
					return ;
				}
			}
			
			else if( totalALL_net.yourCar_has_Bought[5] == 1 && totalALL_net.yourCar_has_Bought[9] == 0 && totalALL_net.super_Car_black == 0)
			{
				auto_Super_for_black();
				return ;
			}
		}
		
		if( totalALL_net.your_play_times >= 25 )
		{
			if( totalALL_net.yourCar_has_Bought[9] == 0 && totalALL_net.super_Car_black == 0)
			{
				auto_Super_for_black();
				return ;
			}
		}
		
		
		btn_replay();
	}
	
	
	
	/// <summary>
	/// Replays only in match type 1.
	/// </summary>
	private void btn_replay__total__NO_SuperCar()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			return ;
		}
		
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		if( totalALL_net.game_Match_type != 1 )
		{
			return ;
		}
		
		btn_replay();
	}
	
	
	
	
	
	
	/// <summary>
	/// In challenge mode (type 2) each replay costs the current stage's entry money, which is taken
	/// and saved before the restart. Without enough money the purchase popup opens instead.
	/// </summary>
	private void btn_replay__challege()
	{
		if( totalALL_net.has_finish_Shop_tutorial == 0 )
		{
			return ;
		}
		
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		if( totalALL_net.game_Match_type != 2 )
		{// only challege
			return ;
		}
		
		
		
		if( totalALL_net.your_money >= total_second.challege_need__Money[ chooseMap02.current_showMap ] )
		{
			totalALL_net.your_money -= total_second.challege_need__Money[ chooseMap02.current_showMap ];
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money) ;
			PlayerPrefs.Save();
			
			
			btn_replay();
		}
		else
		{
			money_not_enough_for_challege();
		}
	}
	
	
	
	
	
	
	
	private void money_not_enough_for_challege()
	{
		is_showing_2rd_screen = true ;
		
		// The shortfall, for example 500 needed with 300 held gives 200, is passed to the popup in
		// mode 1.
		int need_Money = -(totalALL_net.your_money - total_second.challege_need__Money[ chooseMap02.current_showMap ]);
		
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1, need_Money );
	}
	
	private void money_not_enough_for_challege_next_lv()
	{
		is_showing_2rd_screen = true ;
		
		// Same shortfall sum as above, but against the next stage's entry cost.
		int need_Money = -(totalALL_net.your_money - total_second.challege_need__Money[ chooseMap02.current_showMap+1 ]);
		
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1, need_Money );
	}
	
	/// <summary>
	/// For a match type other than 1 or 2, both buttons keep their previous state.
	/// </summary>
	private void decide_btn_replay_type()
	{
		if( totalALL_net.game_Match_type == 1 )
		{
			btn_replay_pro_life__obj.SetActive(true);
			btn_replay_challege__obj.SetActive(false);
		}
		else if( totalALL_net.game_Match_type == 2 )
		{
			btn_replay_pro_life__obj.SetActive(false);
			btn_replay_challege__obj.SetActive(true);
		}
	}
	
	
	
	
	/// <summary>
	/// Opens the popup in mode 4 with amount 0 and locks the other buttons through the static flag.
	/// </summary>
	private void auto_Super_for_blue()
	{
		is_showing_2rd_screen = true ;
		
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(4, 0 );
	}
	
	
	
	
	/// <summary>
	/// Mode 5 of the same popup, with the same lock.
	/// </summary>
	private void auto_Super_for_black()
	{
		is_showing_2rd_screen = true ;
		
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(5, 0 );
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Passes false to the restart; the two super-car variants below pass true after setting
	/// chooseCar03.current_showCar to 5 or 9.
	/// </summary>
	private void btn_replay()
	{
		StartCoroutine( handle_hide_Panel_result() );

		reStartGameRace_Ask__script.btn_yes_reStart_GameRace(false);
	}
	
	public void btn_replay__super_Car_blue()
	{
		chooseCar03.current_showCar = 5 ;
		
		StartCoroutine( handle_hide_Panel_result() );
		
		reStartGameRace_Ask__script.btn_yes_reStart_GameRace(true);
	}
	
	public void btn_replay__super_Car_black()
	{
		chooseCar03.current_showCar = 9 ;
		
		StartCoroutine( handle_hide_Panel_result() );
		
		reStartGameRace_Ask__script.btn_yes_reStart_GameRace(true);
	}
	
	
	/// <summary>
	/// Stores the caller's array references, not copies, so later changes the caller makes to those
	/// arrays show up in the next display.
	/// </summary>
	public void assign_all_values(string[] name , string[] gametime , string[] income )
	{
		Finishname = name ;
		Finishgametime = gametime ;
		Finish_income = income ;
	}

	public void contrl_show_on_enter__old()
	{
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().inactive__finish_trigger();
		
		
		this.gameObject.SetActiveRecursively(true);
		
		for( int i = 0 ; i < high_lights.Length ; i++ )
		{
			high_lights[i].SetActive(false);
		}
		
		// The position is 1-based: position 1 lights high_lights[0], so it must lie between 1 and
		// high_lights.Length.
		high_lights[ totalALL_net.playerCar_current_PaiMing - 1 ].SetActive( true );
		
		for( int i = 0 ; i < Finishname.Length ; i++ )
		{
			nameLabel[ i ].GetComponent<UILabel>().text = string.Empty + Finishname[ i ] ;
			gameTimeLabel[ i ].GetComponent<UILabel>().text = string.Empty + Finishgametime[ i ] ;
			incomeLabel[ i ].GetComponent<UILabel>().text = "+" + Finish_income[ i ] ;
		}
	}
	
	
	/// <summary>
	/// Same row filling as contrl_show_on_enter__old, without turning off the finish trigger.
	/// </summary>
	public void handle_net_Mode__things()
	{
		this.gameObject.SetActiveRecursively(true);
		
		for( int i = 0 ; i < high_lights.Length ; i++ )
		{
			high_lights[i].SetActive(false);
		}
		
		high_lights[ totalALL_net.playerCar_current_PaiMing - 1 ].SetActive( true );
		
		for( int i = 0 ; i < Finishname.Length ; i++ )
		{
			nameLabel[ i ].GetComponent<UILabel>().text = string.Empty + Finishname[ i ] ;
			gameTimeLabel[ i ].GetComponent<UILabel>().text = string.Empty + Finishgametime[ i ] ;
			incomeLabel[ i ].GetComponent<UILabel>().text = "+" + Finish_income[ i ] ;
		}
	}
	
	/// <summary>
	/// The order matters. Layout and signs come first, then gold and fragments are credited and
	/// saved. The repositioning comes last because it reads the silver row's activeSelf, which
	/// decide_show_total_sliver_count sets. Each call credits gold and fragments again.
	/// </summary>
	public void contrl_show_on_enter()
	{
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().inactive__finish_trigger();
		
		
		this.gameObject.SetActiveRecursively(true);
		
		handle_net_Mode__things() ;
		
		
		decide_add_1st_batch();
		
		decide_1st_batch_from__PaiMing( totalALL_net.playerCar_current_PaiMing );
		
		decide_2nd_batch_from__PaiMing( totalALL_net.playerCar_current_PaiMing );
		
		decide_3rd_batch_from__PaiMing( totalALL_net.playerCar_current_PaiMing );
		
		decide_4th_batch_from__PaiMing( totalALL_net.playerCar_current_PaiMing );
		
		decide_5th_batch_from__stage( chooseMap02.current_showMap );
		
		decide_6th_batch();
		
		
		decide_clip_sign_from__stage( chooseMap02.current_showMap );
		
		decide_show_total_sliver_count();
		
		decide_btn_replay_type();
		
		reset_adjust__Show_total___later();
	}
	
	
	private void decide_add_1st_batch()
	{
		// A value of 1 selects the net layout; any other value selects the Danji layout.
		if( totalALL_net.Version_is_Danji_or_Net == 1 )
		{
			handle_Net_show();
		}
		else
		{
			handle_danji_show();
		}
	}
	
	
	
	private void handle_danji_show()
	{
		Danji_show_obj.SetActive(true);
		Net_show_obj.SetActive(false);
		
		total_down_01_obj.transform.localPosition = new Vector3(0 , 0 , 0);
		total_down_01_obj.transform.localScale = new Vector3(1.0f , 1.0f , 1.0f);
		
		total_down_02_obj.transform.localPosition = new Vector3(0 , 0 , 0);
	}

	
	private void handle_Net_show()
	{
		Danji_show_obj.SetActive(false);
		Net_show_obj.SetActive(true);
		
		// The net layout moves total_down_01 down 40 units and shrinks it to 0.95; the Danji
		// layout puts it back at the origin with scale 1.
		total_down_01_obj.transform.localPosition = new Vector3(0 , -40 , 0);
		total_down_01_obj.transform.localScale = new Vector3(0.95f , 0.95f , 0.95f);
		
		total_down_02_obj.transform.localPosition = new Vector3(0 , 0 , 0);
	}
	
	
	
	private void reset_adjust__Show_total___later()
	{
        // The silver row sits in slot 02 and the fragment row in slot 03. When the silver row is
        // hidden, the fragment row moves up into slot 02 so no gap is left.
        total_sliver_count_obj.transform.position = Position_show_02.position ;
		
		total_Clip_obj.transform.position = Position_show_03.position ;
		if( total_sliver_count_obj.activeSelf == false )
		{
			total_Clip_obj.transform.position = Position_show_02.position ;
		}
	}
	
	private void decide_show_total_sliver_count()
	{
		if( my_sliver_Count > 0 )
		{
			total_sliver_count_obj.SetActive(true);
		}
		else
		{
			total_sliver_count_obj.SetActive(false);
		}
	}
	
	public void assign__Label_your_time_and_rank(string _time , int _rank )
	{
		// [00f000] and [-] are NGUI color tags, so the time and the rank show in green and the
		// text after each returns to the previous color.
		Label_your_time_and_rank.text = "比赛用时:[00f000]" + _time + ",[-]您的名次:[00f000]" + _rank ;
		
		Label_your_time_only.text = string.Empty + _time ;
		
		Label_your_rank_only.text = string.Empty + _rank ;
	}
	
	
	
	/// <summary>
	/// Only position 1 counts as a win.
	/// </summary>
	private void decide_1st_batch_from__PaiMing(int _PaiMing)
	{
		if( _PaiMing == 1 )
		{
			win_sign.SetActive(true);
			win_sign_title.SetActive(true);
			lose_sign_title.SetActive(false);
		}
		else
		{
			win_sign.SetActive(false);
			win_sign_title.SetActive(false);
			lose_sign_title.SetActive(true);
		}
	}
	
	/// <summary>
	/// Three stars for 1st, two for 2nd, one for 3rd, none otherwise.
	/// </summary>
	private void decide_2nd_batch_from__PaiMing(int _PaiMing)
	{
		if( _PaiMing == 1 )
		{
			Star_bright_01.SetActive(true);
			Star_bright_02.SetActive(true);
			Star_bright_03.SetActive(true);
		}
		else if( _PaiMing == 2 )
		{
			Star_bright_01.SetActive(true);
			Star_bright_02.SetActive(true);
			Star_bright_03.SetActive(false);
		}
		else if( _PaiMing == 3 )
		{
			Star_bright_01.SetActive(true);
			Star_bright_02.SetActive(false);
			Star_bright_03.SetActive(false);
		}
		else
		{
			Star_bright_01.SetActive(false);
			Star_bright_02.SetActive(false);
			Star_bright_03.SetActive(false);
		}
	}
	
	
	
	
	private void decide_3rd_batch_from__PaiMing(int _PaiMing)
	{
		// Uses totalALL_net.playerCar_current_PaiMing rather than the _PaiMing argument. The
		// amount is added to money and saved before the label is set.
		int get_gold_Num = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
		
		decide_show_gold_award_total( get_gold_Num );
		
		totalALL_net.your_money += get_gold_Num ;
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money );
		PlayerPrefs.Save() ;
		
		gold_get__uiLabel.text = string.Empty + get_gold_Num;
	}
	
	
	private void decide_show_gold_award_total(int _gold_get)
	{
		if( _gold_get > 0 )
		{
			total_gold_award_obj.SetActive(true);
		}
		else
		{
			total_gold_award_obj.SetActive(false);
		}
	}
	
	
	private void decide_4th_batch_from__PaiMing(int _PaiMing)
	{
		// The roll, including its bad-luck bookkeeping, happens before the position cut, so a 4th
		// place or lower rolls but keeps nothing.
		int get__clip_Num = skill_clip_Num___get( chooseMap02.current_showMap );
		
		if( totalALL_net.playerCar_current_PaiMing > 3 )
		{
			get__clip_Num = 0 ;
		}
		
		decide_show_Clip_total( get__clip_Num );
		
		// The stage's drop type picks which fragment counter gets the amount, and each branch
		// saves its own key. A type outside 1 to 5 credits nothing, but the label still shows the
		// count.
		switch(total_second.Map_clip_drop_type[ chooseMap02.current_showMap ])
		{
			case 1://= 1,     danqi
				totalALL_net.danqi__clip_Num += get__clip_Num ;
				PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_danqi__clip_Num", totalALL_net.danqi__clip_Num );
				PlayerPrefs.Save() ;
				break;
			
			case 2://= 2,     invincible
				totalALL_net.invincible__clip_Num += get__clip_Num ;
				PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_invincible__clip_Num", totalALL_net.invincible__clip_Num );
				PlayerPrefs.Save() ;
				break;
				
			case 3://= 3,     spider
				totalALL_net.spider__clip_Num += get__clip_Num ;
				PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_spider__clip_Num", totalALL_net.spider__clip_Num );
				PlayerPrefs.Save() ;
				break;
				
			case 4://= 4,   missile
				totalALL_net.missile__clip_Num += get__clip_Num ;
				PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_missile__clip_Num", totalALL_net.missile__clip_Num );
				PlayerPrefs.Save() ;
				break;
				
			case 5://= 5,    total_skill
				totalALL_net.all_skill__clip_Num += get__clip_Num ;
				PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num );
				PlayerPrefs.Save() ;
				break;
		}
		
		clip_get__uiLabel.text = string.Empty + get__clip_Num;
	}
	
	private void decide_show_Clip_total(int _clip_get)
	{
		if( _clip_get <= 0 )
		{
			total_Clip_obj.SetActive(false);
		}
		else
		{
			total_Clip_obj.SetActive(true);
		}
	}
	
	
	private void decide_5th_batch_from__stage(int _Map_stage)
	{
		// The first band that matches wins, for example stage 12 gives "11 - 14". A stage above 30
		// leaves the label as it was.
		if( _Map_stage <= 3 )
		{
			Label_stage_goal.text = "1 - 4";
		}
		
		else if( _Map_stage <= 6 )
		{
			Label_stage_goal.text = "5 - 7";
		}
		
		else if( _Map_stage <= 10 )
		{
			Label_stage_goal.text = "8 - 10";
		}
		
		else if( _Map_stage <= 13 )
		{
			Label_stage_goal.text = "11 - 14";
		}
		
		else if( _Map_stage <= 16 )
		{
			Label_stage_goal.text = "15 - 17";
		}
		
		else if( _Map_stage <= 20 )
		{
			Label_stage_goal.text = "18 - 20";
		}
		
		else if( _Map_stage <= 23 )
		{
			Label_stage_goal.text = "21 - 24";
		}
		
		else if( _Map_stage <= 26 )
		{
			Label_stage_goal.text = "25 - 27";
		}
		
		else if( _Map_stage <= 30 )
		{
			Label_stage_goal.text = "28 - 30";
		}
	}
	
	
	
	
	private void decide_clip_sign_from__stage( int _Map_stage )
	{
		// All five signs are cleared first, so a drop type outside 1 to 5 leaves none showing.
		clip_01_sign.SetActive(false);
		clip_02_sign.SetActive(false);
		clip_03_sign.SetActive(false);
		clip_04_sign.SetActive(false);
		clip_05_sign.SetActive(false);
		
		switch(total_second.Map_clip_drop_type[ _Map_stage ])
		{
			case 1://= 1,     danqi
				clip_01_sign.SetActive(true);
				break;
			
			case 2://= 2,     invincible
				clip_02_sign.SetActive(true);
				break;
				
			case 3://= 3,     spider
				clip_03_sign.SetActive(true);
				break;
				
			case 4://= 4,   missile
				clip_04_sign.SetActive(true);
				break;
				
			case 5://= 5,    total_skill
				clip_05_sign.SetActive(true);
				break;
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Only positions 1 to 3 earn gold from the per-stage tables, and challenge mode multiplies it
	/// by 10. For example, a 100 first-place reward becomes 1000. The stage must be a valid index
	/// into those tables.
	/// </summary>
	public static int gold_get(int _PaiMing,int stage)
	{
		int return_gold = 0 ;
		
		switch(_PaiMing)
		{
			case 1:
				return_gold = total_second.Map_1st__money[ stage ];
				break;
			
			case 2:
				return_gold = total_second.Map_2nd__money[ stage ];
				break;
				
			case 3:
				return_gold = total_second.Map_3rd__money[ stage ];
				break;
				
			case 4:
				break;
				
			case 5:
				break;
				
			case 6:
				break;
		}
		
		if( totalALL_net.game_Match_type == 2 )
		{
			return_gold *= 10 ;
		}
		
		return return_gold ;
	}
	
	
	
	
	/// <summary>
	/// Random.Range(0, 100) with integers returns 0 to 99, so "&lt; 30" is a 30% chance. Challenge
	/// mode doubles each rate, giving 60% up to stage 20, 100% for stages 21 to 28, and 20% above.
	/// </summary>
	public static int skill_clip_Num___get(int stage)
	{
		int return_Num = 0 ;
		
		int Clip_rate = 1 ;
		if( totalALL_net.game_Match_type == 2 )
		{
			Clip_rate = 2 ;
		}
		
		if( stage <= 20 )
		{//first Part
			if( Random.Range(0 , 100 ) < 30 * Clip_rate )
			{
				return_Num = 1 ;
			}
			else
			{
				return_Num = 0 ;
			}
		}
		
		else if( stage <= 28 )
		{//last Part
			if( Random.Range(0 , 100 ) < 50 * Clip_rate )
			{
				return_Num = 1 ;
			}
			else
			{
				return_Num = 0 ;
			}
		}
		
		else
		{//special 2 batch
			if( Random.Range(0 , 100 ) < 10 * Clip_rate )
			{
				return_Num = 1 ;
			}
			else
			{
				return_Num = 0 ;
			}
		}
		
		
		// For the top three, each miss raises the bad-luck counter and each hit resets it. When
		// the counter reaches bad_luck_limit the result becomes 1 and the counter resets. With a
		// limit of 3, three misses in a row turn the third into a drop.
		if( totalALL_net.playerCar_current_PaiMing <= 3 )
		{
			if( return_Num == 0 )
			{
				// The counter is written to PlayerPrefs here without Save; it reaches disk with
				// the next PlayerPrefs.Save, such as the one after the fragment is credited in
				// decide_4th_batch_from__PaiMing.
				totalALL_net.your_bad_luck ++ ;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_bad_luck", totalALL_net.your_bad_luck) ;
			}
			else
			{
				totalALL_net.your_bad_luck = 0 ;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_bad_luck", totalALL_net.your_bad_luck) ;
			}
			
			if( totalALL_net.your_bad_luck >= totalALL_net.bad_luck_limit )
			{
				return_Num = 1 ;
				
				totalALL_net.your_bad_luck = 0 ;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_bad_luck", totalALL_net.your_bad_luck) ;
			}
		}
		
		return return_Num ;
	}
	
	/// <summary>
	/// Earlier thresholds (4 and 8), with no challenge rate and no bad-luck counter.
	/// </summary>
	public static int skill_clip_Num___get__old(int stage)
	{
		int return_Num = 0 ;
		
		if( stage <= 4 )
		{//first Part
			if( Random.Range(0 , 100 ) < 30 )
			{
				return_Num = 1 ;
			}
			else
			{
				return_Num = 0 ;
			}
		}
		
		else if( stage <= 8 )
		{//last Part
			if( Random.Range(0 , 100 ) < 50 )
			{
				return_Num = 1 ;
			}
			else
			{
				return_Num = 0 ;
			}
		}
		
		else
		{//special 2 batch
			if( Random.Range(0 , 100 ) < 10 )
			{
				return_Num = 1 ;
			}
			else
			{
				return_Num = 0 ;
			}
		}
		
		return return_Num ;
	}
	
	
	
	/// <summary>
	/// This and the four getters below return 0 whatever their arguments.
	/// </summary>
	public static int skill_clip_01___get(int _PaiMing , int stage)//danqi
	{
		int return_Num = 0 ;
		
		return return_Num ;
	}
	
	
	
	public static int skill_clip_02___get(int _PaiMing , int stage)//invincible
	{
		int return_Num = 0 ;
		
		return return_Num ;
	}
	
	
	
	public static int skill_clip_03___get(int _PaiMing , int stage)//spider
	{
		int return_Num = 0 ;
		
		return return_Num ;
	}
	
	
	
	
	public static int skill_clip_04___get(int _PaiMing , int stage)//missile
	{
		int return_Num = 0 ;
		
		return return_Num ;
	}
	
	
	
	
	public static int skill_clip_05___get(int _PaiMing , int stage)//total_skill
	{
		int return_Num = 0 ;
		
		return return_Num ;
	}
	
	
	
	
	/// <summary>
	/// Both counts go to the label script; only the silver count is kept here, for the row's
	/// visibility.
	/// </summary>
	public void assign___sliver_value(int sliver_Count , int gold_Count)
	{
		update_Label_of_Result.assign_sliver_count__value( sliver_Count , gold_Count );
		my_sliver_Count = sliver_Count ;
	}
	
	
	
	
	
	/// <summary>
	/// No tutorial guard here. The map panel opens at index 0, and at most once every four plays
	/// Panel_design___jifei is asked whether to show itself; if it does, the map panel is hidden
	/// under it.
	/// </summary>
	public void btn_return()
	{
		if( is_showing_2rd_screen == true )
		{
			return ;
		}
		
		StartCoroutine( handle_hide_Panel_result() );
		
		
		Panel_chooseMap.SetActiveRecursively(true);
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter(0);
		
		
		
		bool usable_show_call = can_check___from_your_play_times() ;
		
		if( usable_show_call == true )
		{
			bool usable_show_panel = Panel_design___jifei.check_show___car_09___jifei_index();
			
			if( usable_show_panel == true )
			{
				Panel_design___jifei.contrl_show_on_enter();
				
				Panel_chooseMap.SetActive(false);
			}
		}
	}
	
	private bool can_check___from_your_play_times()
	{
		bool usable_show_call = false ;

		// For example, with 10 plays and a last count of 6 the gap is 4, so this returns true and
		// the saved count becomes 10. The count updates even if the panel later declines to show.
		// Its key has no login-name prefix.
		if( totalALL_net.your_play_times - totalALL_net.last_show_count_th >= 4 )
		{
			totalALL_net.last_show_count_th = totalALL_net.your_play_times ;
			PlayerPrefs.SetInt("last_show_count_th", totalALL_net.last_show_count_th) ;
			PlayerPrefs.Save();
			
			usable_show_call = true ;
		}
		else
		{
			usable_show_call = false ;
		}
		
		
		return usable_show_call ;
	}
	
	



	
	
	private IEnumerator handle_hide_Panel_result()
	{
		// The short delay lets the calling handler finish its remaining calls while the panel is
		// still active.
		yield return new WaitForSeconds(0.03f);
		
		this.gameObject.SetActive(false);
	}
	
	
	private void decide_6th_batch()
	{
		// For example, with current stage 5 and open_map_lv 6, the next button appears. Match
		// types other than 1 use the challenge button. At stage 30 both stay hidden.
		btn_next_lv_obj.SetActive(false);
		btn_challege_next_lv_obj.SetActive(false);
		
		if( totalALL_net.game_Match_type == 1 )
		{
			if( totalALL_net.open_map_lv >= (chooseMap02.current_showMap + 1) )
			{
				btn_next_lv_obj.SetActive(true);
			}
		}
		else
		{
			if( totalALL_net.open_map_lv >= (chooseMap02.current_showMap + 1) )
			{
				btn_challege_next_lv_obj.SetActive(true);
			}
		}
		
		if( chooseMap02.current_showMap == 30 )
		{
			btn_next_lv_obj.SetActive(false);
			btn_challege_next_lv_obj.SetActive(false);
		}
	}
	
	
	
	/// <summary>
	/// Next-stage buttons toggled by decide_6th_batch.
	/// </summary>
	public GameObject btn_next_lv_obj ;
	public GameObject btn_challege_next_lv_obj ;
	
}
