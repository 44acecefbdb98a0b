/*
 * Runs a car-selection screen: it picks a layout from the screen's aspect ratio, steps through the
 * cars, buys or unlocks them, and hands off to the map, shop, upgrade, prop and help panels. Awake
 * sets the static instance and, for the iPhone build, moves the main groups of the layout. Start
 * then calls contrl_show_on_enter, which refreshes every per-car display for the static
 * current_showCar. Most button handlers stop early while the tutorial is unfinished, while a
 * purchase is running or while the static is_showing_2rd_screen flag is set, and the handlers that
 * open a panel raise that flag themselves. Purchases write to PlayerPrefs under keys that begin
 * with the stored login name, and then run the achievement checks. Update eases three bar panels
 * toward their target fill every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class chooseCar03 : MonoBehaviour {

	public totalALL_net totalALL_net__script;
	/// <summary>
	/// Assigned in Awake before the iPhone check, so it is set on every build. If more than one
	/// copy of this component exists, the last one to wake is the one stored here.
	/// </summary>
	public static chooseCar03 instance;
	// 主页面的一些东西，通过以下 改变 位置，以便在 iphone4/4s/ ipad1/2/3/4  和 其他 iphone5/4/5s 上 显示正确
	public GameObject Left_top_01_obj;
	public GameObject Right_top_01_obj;
	public GameObject Middle_Down__Left_obj;
	public GameObject Middle_Down__Right_obj;
	/// <summary>
	/// Only the phone_type 4 layout in Awake moves these two objects.
	/// </summary>
	public GameObject add_thing_01;
	public GameObject add_thing_02;

	public BoxCollider playerName_Collider;

	public about_CarModels about_CarModels_script;

	/// <summary>
	/// Raised by the start-game handlers and read by btn_return to decide whether Panel_chooseMap
	/// has to be closed. This class only ever sets it to true.
	/// </summary>
	public static bool is_showing_ChooseMap;
	/// <summary>
	/// Raised by btn_daoju and read by btn_return, in the same way as is_showing_ChooseMap.
	/// </summary>
	public static bool is_showing_daoju_girl;
	/// <summary>
	/// Shared guard that the button handlers check before they act. Every assignment in this class
	/// sets it to true, so the panel that was opened has to clear it before these buttons respond
	/// again.
	/// </summary>
	public static bool is_showing_2rd_screen;
	
	public GameObject totalALL_net_obj;
	/// <summary>
	/// Fetched in Start from totalALL_net_obj and used for the instance calls made when a game
	/// starts. The static settings are reached through the type name instead.
	/// </summary>
	private totalALL_net total_ALL_net;
	/* 用自己的Input  非得 */
	public UIInput input_playerName;
	
	public GameObject total_property_obj;
	
	// 新的界面
	public UISprite UI_sprite_torque;
	public UISprite UI_sprite_sudu;
	public UISprite UI_sprite_danqi;

	public UIPanel UI_Panel_danqi;
	public UIPanel UI_Panel_sudu;
	public UIPanel UI_Panel_torque;
	
	/// <summary>
	/// The three targets are fractions of a full bar. Update multiplies them by full_value, so 0.5
	/// with full_value 420 becomes a goal of 210.
	/// </summary>
	public float Target_value__Panel_danqi_New;
	public float Target_value__Panel_sudu_New;
	public float Target_value__Panel_torque_New;

	/// <summary>
	/// Eased values in clip units, not fractions. They follow the targets in Update and set the
	/// panels' clip offsets.
	/// </summary>
	public float Cur_value__Panel_danqi;
	public float Cur_value__Panel_sudu;
	public float Cur_value__Panel_torque;

	/// <summary>
	/// Toggle for the "more things" button: 1 means open and 0 means closed.
	/// </summary>
	public int St__btn_more_things;
	public GameObject Panel_achieveList_obj;
	public GameObject Panel_setup_obj;
	public GameObject Panel_ranking_list;
	public GameObject Panel_achieve_list;
	public GameObject Panel_help_obj;
	public GameObject Panel_about_obj;
	
	public GameObject locked_sign;
	
	public GameObject btn_modify_car;
	public GameObject total_about_buy_car;
	
	public GameObject btn_unlock_car_gold;
	public GameObject btn_unlock_car06_RMB;
	public GameObject btn_unlock_car10_RMB;
	public GameObject btn_daoju_obj;

	public GameObject btn_pro_life;
	public GameObject btn_challege;

	public Transform right_posi;
	public Transform left_posi;

	public GameObject Panel_daoju_girl_obj;	// 新 道具 界面
	public GameObject About_show_CarModels_obj;

	public GameObject Panel_up_daoju_obj;
	public GameObject Panel_Modify_Car;
	public GameObject Panel_chooseMap;
	public GameObject Panel_shop_01;
	public GameObject Panel_shop_02;
	public GameObject Panel_auto_jifei_obj;
	public GameObject Panel_Car_introduce; // 车辆 信息界面

	public GameObject iTween_btn_challege_obj;
	public GameObject iTween_btn_pro_life_obj;
	public GameObject Panel_new_comer_obj;
	public GameObject btn_comer_gift_obj;

	public List<string> all_car_name = new List<string>();
	
	/// <summary>
	/// Car number counted from 1, ranging from 1 to totalALL_net.Car_nb. It indexes
	/// yourCar_has_Bought and carPriceNew directly, car_Name directly, and the 0-based GameObject
	/// arrays below as current_showCar - 1.
	/// </summary>
	public static int current_showCar = 1;
	/// <summary>
	/// 999 means that no aspect band matched. It keeps that value on builds where Awake returns
	/// before classifying the screen.
	/// </summary>
	private int phone_type = 999;	// 通过在Iphone 4s/ 4 /ipad1/2 的分辨率下，得出 这个值
	

	/// <summary>
	/// decide_girl_face reads indices 0 to 3, so this array needs at least four entries.
	/// </summary>
	public GameObject[] girl_face = new GameObject[4];	// 添加 新 对话者: 大姐

	private float my_set_auto_offset = -25f;
	/// <summary>
	/// Width of a full bar in clip units. A Cur value of 0 gives a clip offset of -420, and a Cur
	/// value of 420 gives an offset of 0.
	/// </summary>
	public int full_value = 420;
	public float[] Target_value__Panel_danqi = new float[10];
	public float[] Target_value__Panel_sudu = new float[10];
	public float[] Target_value__Panel_torque = new float[10];
	/// <summary>
	/// Multiplied by Time.deltaTime to give the Lerp fraction for each frame. At 60 fps with a
	/// speed of 1, each frame closes about 1.7 % of the remaining gap.
	/// </summary>
	public float UI_smooth_speed = 1f;
	
	/// <summary>
	/// These parallel arrays are indexed by car number minus 1. Each one needs an entry for every
	/// car from 1 to Car_nb.
	/// </summary>
	public GameObject[] car_sign_current = new GameObject[10];
	public GameObject[] carInfo = new GameObject[10];
	public GameObject[] car_Model = new GameObject[10];
	public GameObject[] car_Name = new GameObject[10];
	public GameObject[] sign_of_car_Level = new GameObject[10];

	//------过关后 出现的  钱 ： 新手卡和 vip超值卡--------------------------

	private int new_comer_gift_rate = 35;

	//---------------------------iTween-----------------

	private Vector3 btn_begin_localScale = new Vector3( 1.0f, 0.0f, 1.0f);
	/// <summary>
	/// The buttons tween between the begin scale declared above, which has y = 0 and is fully
	/// collapsed, and this full scale. contrl_show_has_Bought_car treats a y below 0.2 as
	/// collapsed.
	/// </summary>
	private Vector3 btn_end_localScale = new Vector3( 1.0f, 1.0f, 1.0f);
	/// <summary>
	/// Duration in seconds of the tween that expands the buttons, passed to iTween.ScaleTo.
	/// </summary>
	private float do_iTween_time_02 = 0.5f;
	/// <summary>
	/// Duration in seconds of the tween that collapses the buttons.
	/// </summary>
	private float do_iTween_time_03 = 0.5f;
	//------------------------------------------------

 	private int decide___phone_type( int Screen_width, int Screen_height )
	{
		// Sorts the width/height ratio into one of five narrow bands, returning 1 to 5, or returns
		// 999 when the ratio falls in no band. The bands do not overlap, so the order of the tests
		// does not change the result.
		int type = 999; 

		// For example, 1136×640 gives 1.775, which is type 1, and 960×640 gives 1.5, which is type
		// 4. A 1024×768 screen gives 1.333 and matches nothing. A portrait screen gives a ratio
		// below 1, so it also returns 999.
		float screen_rate = ( (float)Screen_width / (float)Screen_height );  // 注意之前这里是 int 型， 440/320 这里 = 1 , 而 计算器计算结果 = 1.3750

		// The band is 0.01 wide, so a 16:9 ratio of 1.7778 falls inside it, while a screen that is
		// a few pixels off can drop out to 999.
		if ( screen_rate >= 1.77f && screen_rate <= 1.78f )
		{
			type = 1;		// 如果是 iPhone 5/5s/5c
		}
		else if ( screen_rate >= 1.70f && screen_rate <= 1.71f )
		{
			type = 2;
		}
		else if ( screen_rate >= 1.66f && screen_rate <= 1.67f )
		{
			type = 3;		// 如果是 iPhone 4/4s / ipad 1/2/3/4  320/480 =  1.6666666666666666666666666666667
		}
		else if( screen_rate >= 1.49f && screen_rate <= 1.51f ) 
		{
			type = 4;
		}
		else if( screen_rate >= 1.59f && screen_rate <= 1.61f )
		{
			type = 5;
		}

		return type;
	}


	void Awake()
	{
		instance = this;

		// On builds other than the iPhone build, the layout keeps the positions set in the scene.
		if( !totalALL_net.is_iPhone_Version )
			return;
		
		int width = Screen.width;
		int height = Screen.height;

		// The screen size is read once, at wake-up. A later change in resolution or orientation
		// does not move these objects again.
		phone_type = decide___phone_type( width , height );

		switch( phone_type )
		{
		case 1 :{
			
			Left_top_01_obj.transform.localPosition = new Vector3( -95f , 0 , 0 );	// 最左上角的Car state 240 320 , 手机 853/483
			Right_top_01_obj.transform.localPosition = new Vector3( 125f , 0 , 0 );
			Middle_Down__Left_obj.transform.localPosition = new Vector3( -90f , 0 , 0 );	// 中下 左 Car Model 
			// Scaling the zero vector still gives zero, so this object sits at its parent's
			// origin.
			Middle_Down__Right_obj.transform.localPosition = new Vector3( 0 , 0 , 0) * ( 0.800f );	// 中下 右 一个布朗按键 而已 + 这个 姐姐的图片 1136 640
			
			break;
			}
		case 2 :{

			Left_top_01_obj.transform.localPosition = new Vector3( -95f , 0 , 0 );	// 最左上角的Car state 240 320 , 手机 853/483
			Right_top_01_obj.transform.localPosition = new Vector3( 125f , 0 , 0 );
			Middle_Down__Left_obj.transform.localPosition = new Vector3( -90f , 0 , 0 );
			Middle_Down__Right_obj.transform.localPosition = new Vector3( -16f  , 0 , 0 );

			break;
			}
		case 3 :{	// 这里 改变 姐姐的右侧Car 的x坐标： 
			
			Left_top_01_obj.transform.localPosition = new Vector3( -75f , 0 , 0 );	// 最左上角的Car state 240 320 , 手机 853/483
			Right_top_01_obj.transform.localPosition = new Vector3( 100f , 0 , 0 );
			Middle_Down__Left_obj.transform.localPosition = new Vector3( -90f , 0 , 0 );	// 中下 左 Car Model 
			Middle_Down__Right_obj.transform.localPosition = new Vector3( -35f , 0 , 0 );	// 中下 右 一个布朗按键 而已 + 这个 姐姐的图片 1136 640
			
			break;
			}

		case 4 : {

			Left_top_01_obj.transform.localPosition = new Vector3( -14f , 0 , 0 );	// 最左上角的Car state 240 320 , 手机 853/483
			Right_top_01_obj.transform.localPosition = new Vector3( 60 , 0 , 0 );
			Middle_Down__Left_obj.transform.localPosition = new Vector3( -31f , 0 , 0 );	// 中下 左 Car Model 
			Middle_Down__Right_obj.transform.localPosition = new Vector3( 46.5f , -29.7f , 0f );	// 中下 右 一个布朗按键 而已 + 这个 姐姐的图片 1136 640
			// Only types 4 and 5 change the scale of this object. The other types leave its scale
			// as it was in the scene.
			Middle_Down__Right_obj.transform.localScale = new Vector3( 0.8f , 0.9f , 0.9f );
			add_thing_01.transform.localPosition = new Vector3( 46.67f , -8.98f , 0 );
			// Only x is replaced. The object keeps its scene y and z.
			add_thing_02.transform.localPosition = new Vector3( -( 189.85f ) , add_thing_02.transform.localPosition.y , add_thing_02.transform.localPosition.z );  // 有个 设置按钮

			break;
			}

		case 5:	{

			Left_top_01_obj.transform.localPosition = new Vector3( -54 , 0 , 0 );	// 最左上角的Car state 240 320 , 手机 853/483
			Right_top_01_obj.transform.localPosition = new Vector3( 60 , 0 , 0 );
			Middle_Down__Left_obj.transform.localPosition = new Vector3( -25f , 0 , 0 );	// 中下 左 Car Model 
			Middle_Down__Right_obj.transform.localPosition = new Vector3( 46.5f , -29.7f , 0f );	// 中下 右 一个布朗按键 而已 + 这个 姐姐的图片 1136 640
			Middle_Down__Right_obj.transform.localScale = new Vector3( 0.8f , 0.9f , 0.9f );

			break;
			}

		// Type 999, which means no band matched, leaves the layout as it was in the scene.
		default :
			break;
		}
	}

	public void decide_boxCollider__PlayerName()
	{
		// A value of 1 turns off the collider on the name field, so the field stops receiving
		// taps. Any other value turns the collider on.
		if( totalALL_net.Version_is_Danji_or_Net == 1 )
			playerName_Collider.enabled = false;
		else
			playerName_Collider.enabled = true;
	}

	public void make_girl_Face___to_Shop()
	{
		// btn_shop_01 deactivates this object right after opening the shop. Moving this object
		// under Panel_shop_01 makes its visibility follow the shop panel instead. The
		// Transform.parent setter keeps the object's world position.
		Left_top_01_obj.transform.parent = Panel_shop_01.transform;
	}
	
	public void make_girl_Face___to_ChooseCar()
	{
		// Reverses make_girl_Face___to_Shop, putting the object back under this screen's own
		// transform.
		Left_top_01_obj.transform.parent = this.gameObject.transform;
	}

	
	public void active_itself()
	{
		this.gameObject.SetActive( true );
	}
	

	public void active_ChooseMap()
	{
		Panel_chooseMap.SetActive( true );
	}
	
	public void active_Daoju_up()
	{
		Panel_daoju_girl_obj.SetActive( true );
	}
	
	public void disable_ChooseMap()
	{
		Panel_chooseMap.SetActive( false );
	}
	
	public void disable_Daoju_up()
	{
		Panel_daoju_girl_obj.SetActive( false );
	}
	
	public void hide_things_for__btn_Modify()
	{
		// ------------3个GameObject + 一个 按键
		Right_top_01_obj.SetActive( false );
		// Hides the three layout groups and asks modify_Car_02 to play its own button tween.
		// show_things_for__btn_Modify reverses this and replays the local tween.
		Middle_Down__Left_obj.SetActive( false );
		Middle_Down__Right_obj.SetActive( false );
		Panel_Modify_Car.GetComponent<modify_Car_02>().do_iTween_for_btn_Show();
		
	}
	
	public void show_things_for__btn_Modify()
	{
		// ------------3个GameObject + 一个 按键
		Right_top_01_obj.SetActive( true );
		Middle_Down__Left_obj.SetActive( true );
		Middle_Down__Right_obj.SetActive( true );
		do_iTween_for_btn_Show();
	}
	
	public void show_things__on_Right_top()
	{
		Right_top_01_obj.SetActive( true );
	}
	
	
	void Start()
	{
		// Caches the component before any button handler can run, because btn_startGame_02 and
		// handle_after_Btn_go_startGame call through it.
		total_ALL_net = totalALL_net_obj.GetComponent<totalALL_net>();  
		
		// The screen is filled for the stored current_showCar before the tutorial check runs, so
		// the tutorial starts over a screen that is already set up.
		contrl_show_on_enter();

		totalALL_net__script.delay_show_backGround__for_Camera_bug();

		decide_boxCollider__PlayerName();

		decide_show_New_Tutorial();

		totalALL_net.instance.handle_check_gold_month();
 	}

  	public void decide_show_New_Tutorial()
	{
		// Zero means the tutorial is unfinished. In that case step 1 is shown after 0.25 s. Most
		// buttons below stay blocked while this flag is 0.
		if( totalALL_net.has_finish_New_tutorial == 0 )
		{
			Panel_New_tutorial.current_step = 1;
			totalALL_net.instance.delay_show_Tutorial( 0.25f );
		}
	}
	
	
	void Update()
	{
				
		// Exponential easing toward target × full_value. With Cur at 0, a target of 0.5,
		// full_value 420, deltaTime 0.02 and a speed of 1, the first frame gives 0 + 210 × 0.02 =
		// 4.2. Mathf.Lerp clamps its fraction to 1, so a long frame snaps Cur straight to the
		// goal.
		Cur_value__Panel_danqi = Mathf.Lerp ( Cur_value__Panel_danqi , Target_value__Panel_danqi_New * full_value , Time.deltaTime * UI_smooth_speed );
		Cur_value__Panel_sudu = Mathf.Lerp ( Cur_value__Panel_sudu , Target_value__Panel_sudu_New * full_value , Time.deltaTime * UI_smooth_speed );   
		Cur_value__Panel_torque = Mathf.Lerp ( Cur_value__Panel_torque , Target_value__Panel_torque_New * full_value , Time.deltaTime * UI_smooth_speed );   
		
		// Moving the clip window reveals the bar. A Cur of 4.2 gives an x offset of -415.8, and a
		// full bar with Cur 420 gives 0.
		UI_Panel_danqi.clipOffset = new Vector2( -full_value + Cur_value__Panel_danqi , 0 );
		UI_Panel_sudu.clipOffset = new Vector2( -full_value + Cur_value__Panel_sudu , 0 );
		UI_Panel_torque.clipOffset = new Vector2( -full_value + Cur_value__Panel_torque , 0 );
	}


	public void decide_girl_face()
	{
		// 关掉 大姐 大家
		for( int i = 0 ; i < girl_face.Length ; ++ i )
		{
			// Every face is hidden first, so exactly one face is left showing after the checks
			// below.
			girl_face[i].SetActive( false );
		}

		// Checks run from has_girl[4] downward, and the highest one owned wins: has_girl[4] shows
		// face 3, [3] shows face 2 and [2] shows face 1. has_girl[1] is never read, and when none
		// of these is owned, face 0 is shown.
		if( totalALL_net.has_girl[4] == 1 )
		{
			girl_face[3].SetActive( true );
		}
		else if( totalALL_net.has_girl[3] == 1 )
		{
			girl_face[2].SetActive( true );
		}
		else if( totalALL_net.has_girl[2] == 1 )
		{
			girl_face[1].SetActive( true );
		}
		else
		{
			girl_face[0].SetActive( true );
		}
	}

	void handle_playerName()
	{
		if( totalALL_net.Version_is_Danji_or_Net == 1 )  // Danji
		{
			// Concatenating with string.Empty makes the value a string, and a null name becomes an
			// empty string.
			input_playerName.value = string.Empty + GamePlayerInfo.myBasicInfo.playerName;
		}
		else
		{
			input_playerName.value = totalALL_net.player_name;
		}
	}

	public void auto_move__total_property_obj()
	{
		total_property_obj.GetComponent<auto_move_up>().contrl_show_on_enter();
		// Runs the upward move of the property group, then blinks the three stat sprites off and
		// on again.
		handle_sprite_show();
	}
	
	public void handle_sprite_show()
	{
		UI_sprite_torque.enabled = false;
		UI_sprite_sudu.enabled = false;
		UI_sprite_danqi.enabled = false;

		// The sprites come back 0.1 s later through the coroutine. Unity will not start a
		// coroutine on an inactive GameObject, so this call needs this screen to be active.
		StartCoroutine( enable__sprite_show() );
	}
	
	IEnumerator enable__sprite_show()
	{
		yield return new WaitForSeconds( 0.1f );

		UI_sprite_torque.enabled = true;
		UI_sprite_sudu.enabled = true;
		UI_sprite_danqi.enabled = true;
	}
	
	
	
	
	void reset__more_things__on_Enter()
	{
		St__btn_more_things = 0;
	}
	
	void btn_more_things()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		// A press while the menu is open closes it through reset__btn_more_things. A press while
		// it is closed falls through and sets the state to 1.
		if( St__btn_more_things == 1 )
		{
			reset__btn_more_things();
			St__btn_more_things = 0;
			
			return;
		}
		
		
		if( St__btn_more_things == 1 )
			return;
		
		
		St__btn_more_things = 1;
	}
	
	public void reset__btn_more_things()
	{
		// Does nothing when the menu is already closed.
		if( St__btn_more_things == 0 )
			return;
		
		St__btn_more_things = 0;
		
	}
	
	
	void btn_achieveList()
	{
		
		if( IAPTools.isNowBuying )
			return;

		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		// The flag is raised before the panel opens, so a second tap that arrives while it opens
		// is ignored.
		is_showing_2rd_screen = true;
		
		Panel_achieveList_obj.SetActiveRecursively( true );
		Panel_achieveList_obj.GetComponent<achieve_list>().contrl_show_on_enter();
 		
		reset__btn_more_things();
	}
	
	void btn_setUp()
	{
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		is_showing_2rd_screen = true;
		
		// Both static states on Panel_setup are set before its contrl_show_on_enter(1) runs.
		Panel_setup.show_state = 1;
		Panel_setup.enter_state = 1;
		Panel_setup_obj.GetComponent<Panel_setup>().contrl_show_on_enter( 1 );
		
		reset__btn_more_things();
	}
	
	void btn_paihang()
	{
		// Besides the usual guards, this handler waits for the tutorial to finish and for
		// Panel_daoju_girl's own flag to be clear. It then raises the same-named flag on
		// Panel_daoju_girl and chooseMap02 as well as on this class.
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;
		
		is_showing_2rd_screen = true;

		Panel_daoju_girl.is_showing_2rd_screen = true;
		chooseMap02.is_showing_2rd_screen = true;

		Panel_ranking_list.SetActiveRecursively( true );
		Panel_ranking_list.GetComponent<ranking_list>().contrl_show_on_enter();
		
		reset__btn_more_things();
		
		check_turn_off_Camera_gift();
	}
	
	void btn_achieve_02()
	{
		// Uses the same guards and flag settings as btn_paihang, but opens Panel_achieve_list.
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;
		
		is_showing_2rd_screen = true;

		Panel_daoju_girl.is_showing_2rd_screen = true;
		chooseMap02.is_showing_2rd_screen = true;

		Panel_achieve_list.SetActiveRecursively( true );
		Panel_achieve_list.GetComponent<achieve_list>().contrl_show_on_enter();
		
		reset__btn_more_things();
		
		check_turn_off_Camera_gift();
	}
	
	void btn_help()
	{
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		// The help panel's static state is set before the panel is activated and entered.
		Panel_help.show_state = 999;
		
		is_showing_2rd_screen = true;
		
		Panel_help_obj.SetActiveRecursively( true );
		Panel_help_obj.GetComponent<Panel_help>().contrl_show_on_enter();
		
		reset__btn_more_things();
	}
	
	void btn_about()
	{
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		Panel_about.show_state = 1;
		
		// Runs before the flag is raised, so a first visit grants its achievement even on the call
		// that opens the panel.
		handle_for_about();
		
		is_showing_2rd_screen = true;
		
		Panel_about_obj.SetActiveRecursively( true );
		Panel_about_obj.GetComponent<Panel_about>().contrl_show_on_enter();
		
		reset__btn_more_things();
	}

	public void handle_for_about() // 第一次进入这个 界面
	{
		// First visit only. The flag is set to 1 right after the coroutine starts, so a repeat
		// call inside the 1.5 s delay does not start a second one.
		if( totalALL_net.about_Us == 0 )
		{
			StartCoroutine( show_achieve_about() );
			
			totalALL_net.about_Us = 1;
			
			// The key starts with the saved login name, so each login keeps its own flag.
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_about_Us" , 1 );
			PlayerPrefs.Save();
		}
	}

	IEnumerator show_achieve_about()
	{
		// The achievement sign appears 1.5 s after the first visit to the about panel.
		yield return new WaitForSeconds( 1.5f );

		total_second.instance.handle_total__show_achieve_Sign( total_achieve_Name.enter_about_Us );
	}
	

	public void contrl_show_on_enter()
	{
		// Called from Start and possibly from other screens on return. It resets the more-things
		// toggle and redraws every display that depends on current_showCar.
		decide_girl_face(); // 确定 大姐

		about_CarModels_script.can__show_Car();
		
		reset__more_things__on_Enter();
		
		contrl__sign_car_Level_on_enter();

		// The four per-car refreshes below are the same set that btn_nextCar and btn_lastCar run
		// after changing current_showCar.
		contrl_show_has_Bought_car( current_showCar );
		contrl_show_current_carInfo( current_showCar );
		contrl_show_current_car_Model( current_showCar );
		contrl_show__car_small_sign( current_showCar );
		
		handle_playerName();
		
		Panel_Modify_Car.GetComponent<modify_Car_02>().decide_UI_current__ChooseCar();	// 得到 当前 车辆
		
		// Runs last, so the gift button reflects the current tutorial and purchase flags.
		decide_add_3th();	// 金月卡的处理
	}

	void contrl_show_has_Bought_car( int Current_showCar )
	{
		// A value of 1 means the car is owned. An owned car shows the modify button and the play
		// buttons. A locked car shows the lock and the buy group.
		if( totalALL_net.yourCar_has_Bought[Current_showCar] == 1 )
		{
			locked_sign.SetActiveRecursively( false );

			btn_modify_car.SetActiveRecursively( true );
			total_about_buy_car.SetActiveRecursively( false );

			// The show tween is replayed only when the buttons are collapsed (y below 0.2).
			// Stepping between two owned cars therefore does not restart it.
			if( iTween_btn_pro_life_obj.transform.localScale.y < 0.2f )
				do_iTween_for_btn_Show();

			btn_pro_life.SetActiveRecursively( true );
			btn_challege.SetActiveRecursively( true );
			btn_daoju_obj.SetActiveRecursively( true );
		}
		else
		{
			locked_sign.SetActiveRecursively( true );
			
			btn_modify_car.SetActiveRecursively( false );
			total_about_buy_car.SetActiveRecursively( true );

			// Car 6 and car 10 each have their own paid unlock button. Every other locked car uses
			// the gold button.
			if( Current_showCar == 6 )
			{
				btn_unlock_car06_RMB.SetActive( true );
				btn_unlock_car10_RMB.SetActive( false );
				btn_unlock_car_gold.SetActive( false );
			}
			else if( Current_showCar == 10 )
			{
				btn_unlock_car06_RMB.SetActive( false );
				btn_unlock_car10_RMB.SetActive( true );
				btn_unlock_car_gold.SetActive( false );
			}
			else
			{
				btn_unlock_car06_RMB.SetActive( false );
				btn_unlock_car10_RMB.SetActive( false );
				btn_unlock_car_gold.SetActive( true );
			}
	
			// Locked cars keep the play buttons active but collapse them to y = 0, and only when
			// they are currently expanded.
			if( btn_pro_life.activeSelf )
			{
				if( iTween_btn_pro_life_obj.transform.localScale.y > 0.2f )
					do_iTween_for_btn_Show_Reverse();
			}
			
			// The prop button stays active whether or not the car is owned.
			btn_daoju_obj.SetActiveRecursively( true );
		}
	}

	void contrl_show__car_small_sign( int Current_showCar )
	{
		for( int i = 0 ; i < car_sign_current.Length ; ++ i )
		{
			car_sign_current[i].SetActiveRecursively( false );
		}

		// Current_showCar has to be between 1 and the array's length, because it is used here
		// minus 1.
		car_sign_current[ Current_showCar - 1 ].SetActiveRecursively( true );
	}
	
	void contrl_show_current_carInfo( int Current_showCar )
	{
		for( int i = 0 ; i < carInfo.Length ; ++ i )
			carInfo[i].SetActiveRecursively( false );
		
		// Same rule as the small sign: the entry at Current_showCar - 1 is the only one left
		// active.
		carInfo[ Current_showCar - 1 ].SetActiveRecursively( true );
	}
	
	
	public void contrl_show_current_car_Model( int Current_showCar )
	{
		for( int i = 0 ; i < car_Model.Length ; ++ i )
			car_Model[i].SetActiveRecursively( false );
		
		// Also called on its own to show a single model after disable_car_Models has hidden them
		// all.
		car_Model[ Current_showCar - 1 ].SetActiveRecursively( true );
	}


	public void disable_car_Models()
	{
		// Used before opening the second shop and the car-introduction panel, so no car model
		// shows behind them.
		for( int i = 0 ; i < car_Model.Length ; ++ i )
			car_Model[i].SetActiveRecursively( false );
	}
	
	public void contrl_show_current_car_Name( int Current_showCar )
	{		
		// This array is indexed by car number without subtracting 1. Element 0 is never touched,
		// and Current_showCar has to be smaller than car_Name.Length.
		for( int i = 1 ; i < car_Name.Length ; ++ i )
			car_Name[i].SetActive( false );
		
		car_Name[ Current_showCar ].SetActive( true );
	}
	
	
	
	public void contrl__sign_car_Level_on_enter()
	{
		//---------先全部 隐藏
		for( int i = 0 ; i < totalALL_net.Car_nb ; ++ i )
		{
			// The sign of the current car is placed at right_posi and shown. Every other sign, up
			// to Car_nb, is parked at left_posi and hidden. sign_of_car_Level needs at least
			// Car_nb entries.
			if( i == current_showCar - 1 )
			{
				sign_of_car_Level[ current_showCar - 1 ].transform.position = right_posi.position;
				sign_of_car_Level[i].SetActive( true );
			}
			else
			{
				sign_of_car_Level[i].transform.position = left_posi.position;
				sign_of_car_Level[i].SetActive( false );

			}
		}
	}
	
	void move__sign_of_car_Level( int _current , int _show_which_one )
	{
		// The direction code comes from the caller: 1 from btn_nextCar and 2 from btn_lastCar.
		// Both call this before they change current_showCar, so the sign that moves is the one for
		// the car being left.
		sign_of_car_Level[ _current - 1 ].GetComponent<auto_move>().start_moving_left( _show_which_one );
	}
	
	public void btn_nextCar()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		reset__btn_more_things();

		// 车辆 对应 签名 移动
		move__sign_of_car_Level( current_showCar , 1 );
		
		// Wraps around: with Car_nb of 10, car 9 goes to 10, and car 10 goes back to 1.
		if( current_showCar <= (totalALL_net.Car_nb - 1) )
			++ current_showCar;
		else
			current_showCar = 1;

		contrl_show_has_Bought_car( current_showCar );
		contrl_show_current_carInfo( current_showCar );
		contrl_show_current_car_Model( current_showCar );
		contrl_show__car_small_sign( current_showCar );
		
		Panel_Modify_Car.GetComponent<modify_Car_02>().decide_UI_current__ChooseCar();
	}
	
	
	public void btn_lastCar()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		reset__btn_more_things();
		
		// 车辆 对应 签名 移动
		move__sign_of_car_Level( current_showCar , 2 );
		
		// Wraps the other way: car 1 goes to Car_nb.
		if( current_showCar > 1 )
			-- current_showCar;
		else
			current_showCar = totalALL_net.Car_nb;
		
		contrl_show_has_Bought_car( current_showCar );
		contrl_show_current_carInfo( current_showCar );
		contrl_show_current_car_Model( current_showCar );
		contrl_show__car_small_sign( current_showCar );
		
		Panel_Modify_Car.GetComponent<modify_Car_02>().decide_UI_current__ChooseCar();
	}
	
	
	
	
	public void btn_new_startGame_01_total()
	{
		// Random.Range with int arguments excludes its upper bound, so Value is from 0 to 99.
		// Values below 35 give a 35 % chance of taking the gift path.
		int Value = UnityEngine.Random.Range(0, 100);
		
		if (Value < new_comer_gift_rate)
			handle_popUp___btn_new_startGame_01();
		else
			btn_new_startGame_01();
	}
	
	
	public void btn_new_startGame_02_total()
	{
		int Value = UnityEngine.Random.Range(0, 100);
		
		if (Value < new_comer_gift_rate)
			handle_popUp___btn_new_startGame_02();
		else
			btn_new_startGame_02();
	}
	
	void handle_popUp___btn_new_startGame_01()
	{
		// A player who already owns the gift goes straight to the mode start. Otherwise the gift
		// panel opens in place of the race setup.
		if( totalALL_net.has_buy_new_comer_gift == 1 )
			btn_new_startGame_01();
		else
			btn_buy_comer_gift_for_mode_01();
	}
	
	void handle_popUp___btn_new_startGame_02()
	{
		if( totalALL_net.has_buy_new_comer_gift == 1 )
			btn_new_startGame_02();
		else
			btn_buy_comer_gift_for_mode_02();
	}

	public void btn_new_startGame_01()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		// Match type 1 is set before the map panel opens, and type 2 in btn_new_startGame_02.
		// is_showing_ChooseMap lets btn_return close that panel later.
		totalALL_net.game_Match_type = 1;
		is_showing_ChooseMap = true;

		hide_Middle_Down_total();
		about_CarModels_script.can__hide_Car();

		Panel_chooseMap.SetActive( true );
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter_02();

		instance.hide__btn_comer_gift();
 	}

	public void handle_tutorial_btn_new_startGame_01()
	{
		// The same as btn_new_startGame_01 without the tutorial check, so the tutorial can start
		// mode 1 while has_finish_New_tutorial is still 0.
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		totalALL_net.game_Match_type = 1;
		is_showing_ChooseMap = true;
		
		hide_Middle_Down_total();
		about_CarModels_script.can__hide_Car();
		
		Panel_chooseMap.SetActive( true );
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter_02();
		 
		instance.hide__btn_comer_gift();
	}
	
	public void btn_new_startGame_02()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		totalALL_net.game_Match_type = 2;
		is_showing_ChooseMap = true;
		
		hide_Middle_Down_total();
		about_CarModels_script.can__hide_Car();
		
		Panel_chooseMap.SetActive( true );
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter_02();

		instance.hide__btn_comer_gift();
	}
	
	
	void btn_daoju()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;

		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		// Lets btn_return close the prop panel later.
		is_showing_daoju_girl = true;

		hide_Middle_Down_total();
		about_CarModels_script.can__hide_Car();
		
		Panel_daoju_girl_obj.SetActive( true );
		Panel_daoju_girl_obj.GetComponent<Panel_daoju_girl>().contrl_show_on_enter();

		hide__btn_comer_gift();
	}
	
	public void show_Middle_Down_total()
	{
		Middle_Down__Left_obj.SetActive( true );
		Middle_Down__Right_obj.SetActive( true );
	}

	public void hide_Middle_Down_total()
	{
		Middle_Down__Left_obj.SetActive( false );
		Middle_Down__Right_obj.SetActive( false );
	}

	public void show_Middle_Down_total_and_Car()
	{
		show_Middle_Down_total();
		about_CarModels_script.can__show_Car();
	}
	
	
	
	
	void btn_new_startGame_old()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		// This screen deactivates itself 0.03 s later. The map panel, which is activated just
		// below, is therefore already shown when this screen disappears.
		StartCoroutine( handle_hide_chooseCar() );

		hide_car_models();

		Panel_chooseMap.SetActiveRecursively( true );
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter( 1 );		// enter_type 为 1时代表： 刚刚进到  ChooseMap 页面 
	}
	
	
	public void hide_car_models()
	{
		About_show_CarModels_obj.SetActive( false );
	}
	
	
	public void show_car_models()
	{ 
		About_show_CarModels_obj.SetActive( true );
	}
	
	
	
	void btn_daoju_old()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		this.gameObject.SetActive( false );
		
		Panel_up_daoju_obj.SetActiveRecursively( true );
		Panel_up_daoju_obj.GetComponent<Panel_up_daoju>().contrl_show_on_enter();
	}
	
	
	void btn_Modify()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;

		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
 		// The layout groups are hidden before the upgrade panel is activated and entered.
 		hide_things_for__btn_Modify();
		
		Panel_Modify_Car.SetActiveRecursively( true );
		Panel_Modify_Car.GetComponent<modify_Car_02>().contrl_show_on_enter();
		
		totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
	}
	
	IEnumerator handle_hide_chooseCar()
	{
		yield return new WaitForSeconds( 0.03f );
		this.gameObject.SetActive( false );

		about_CarModels_script.can__hide_Car();
	}
	
	
	void btn_buy_car()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;

		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		// carPriceNew is indexed by car number. With 5000 money and a price of 3000, the player is
		// left with 2000. Too little money opens the auto-charge panel instead.
		if( totalALL_net.your_money >= totalALL_net.carPriceNew[current_showCar] )
		{
			//----修改缓存
			totalALL_net.your_money -= totalALL_net.carPriceNew[current_showCar];
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_your_money" , totalALL_net.your_money );
			
			// The car is marked as owned before the achievement checks, because cross_time,
			// velocity_forward and landOwener read yourCar_has_Bought.
			totalALL_net.yourCar_has_Bought[current_showCar] = 1;
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_Car" + current_showCar , 1 );

			check_for_cross_time( current_showCar );
 			check_for_new_car();
			check_for_time_forward( current_showCar );
			check_for_velocity_forward( current_showCar );
			check_for_fute_friend( current_showCar );
			check_for_rich_boy( current_showCar );
			check_for_landOwener();
			
			contrl_show_has_Bought_car( current_showCar );
			
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_your_money" , totalALL_net.your_money );
			// Writes the changed PlayerPrefs to disk. check_for_new_car does not save on its own.
			PlayerPrefs.Save();
		}
		else
		{
			btn_auto_jifei();
		}
	}

	void btn_buy_car06_RMB()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		// When IAPTools.isNoIAPVersion is false, the car is granted at once. When it is true, the
		// purchase is routed to IAPTools with product index 6. Car 10 below uses product index 7.
		if( !IAPTools.isNoIAPVersion )
		{
			handle_sucess_buy_car_RMB( 6 );
		}
		else
			IAPTools.instance.buyItem( 6 ); 
	}

	void btn_buy_car10_RMB()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( !IAPTools.isNoIAPVersion )
			handle_sucess_buy_car_RMB( 10 );
		else
			IAPTools.instance.buyItem( 7 ); 
	}
	
	public void handle_sucess_buy_car_RMB( int _car_index )
	{
		// Unlocks the car at _car_index without touching money, and runs the achievement checks
		// for that car. The buttons are then refreshed for current_showCar, which can be a
		// different car.
		totalALL_net.yourCar_has_Bought[ _car_index ] = 1;
		PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_Car" +  _car_index , 1 );
		
		check_for_cross_time( _car_index );
		check_for_new_car();
		check_for_time_forward( _car_index );
		check_for_velocity_forward( _car_index );
		check_for_fute_friend( _car_index );
		check_for_rich_boy( _car_index );
		check_for_landOwener();
		
		contrl_show_has_Bought_car( current_showCar );
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_your_money" , totalALL_net.your_money );
		PlayerPrefs.Save();
	}

	void btn_buy_car_useless()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		// Only checks whether the car is affordable. Enough money just logs a message, and too
		// little opens the second shop panel.
		if( totalALL_net.your_money >= totalALL_net.carPriceNew[current_showCar] )
		{
			print( "btn_buy_car 111" );
		}
		else
		{
			btn_shop_02();
		}
	}
	
	public void handle_for_sucess_buyCar()
	{
		//----修改缓存
		totalALL_net.your_money -= totalALL_net.carPriceNew[current_showCar];
		PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_your_money" , totalALL_net.your_money );
		
		totalALL_net.yourCar_has_Bought[current_showCar] = 1;
		PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_Car" + current_showCar , 1 );
		
		
		check_for_cross_time( current_showCar );
		check_for_new_car();
		check_for_time_forward( current_showCar );
		check_for_velocity_forward( current_showCar );
		check_for_fute_friend( current_showCar );
		check_for_rich_boy( current_showCar );
		check_for_landOwener();  
		
		contrl_show_has_Bought_car( current_showCar );
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_your_money" , totalALL_net.your_money );
		PlayerPrefs.Save();
	}

	public void btn_startGame()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		// Deactivates this screen first, then picks the level and starts loading it.
		this.gameObject.SetActive( false );

		handle_after_Btn_go_startGame();
	}

	public void btn_startGame_02()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		// Opens the mode panel through the cached component, then sets its static current_type to
		// 1.
		is_showing_2rd_screen = true;

		total_ALL_net.Panel_choose_Mode_manipulate_scipt.contrl_show_on_enter();
		Panel_choose_Mode_manipulate.current_type = 1;
	}

	public void btn_startGame_for_choose_mode()
	{
		// Has no guards, unlike btn_startGame. It is meant for the mode panel after it has already
		// checked them.
		this.gameObject.SetActive( false );
		
		handle_after_Btn_go_startGame();
	}

	void handle_after_Btn_go_startGame()
	{
		string levelToLoad = string.Empty;   // 为了在 加载( Loading )界面 传递 Level 名字

		// Maps 1 to 10 each set a scene name and lap values. Any other map number leaves
		// levelToLoad empty and keeps the lap settings from before.
		switch( chooseMap02.current_showMap )
		{
		case 1 :
			
			levelToLoad = "rushan_data_new_ok 1";//实际选择的场景

			// Every one of the ten maps needs 2 laps. Only lap_add_need_already_Value differs
			// between maps, for example 183 for map 1.
			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 183;

			break;
			
		case 2 :
			
			levelToLoad = "dishini_data_ok";//实际选择的场景
			
			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 310;
			
			break;
			
		case 3 :
			
			levelToLoad = "beijing_data_ok";//实际选择的场景

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 165;

			break;
			
		case 4 :
			
			levelToLoad = "wuyuan_mapState_002";//实际选择的场景

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 390;

			break;
			
		case 5 :
			
			levelToLoad = "chongqing_mapState_005";//实际选择的场景

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 360;

			break;
			
		case 6 :
			
			levelToLoad = "nanchang mapState_000";//实际选择的场景

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 178;

			break;
		
		case 7 :
			
			levelToLoad = "eight_commit____tian_ma_shan";

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 132;

			break;
			
		case 8 :
			
			levelToLoad = "night_commit____Inter_Sai";

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 226;

			break;
			
		case 9 :
			
			levelToLoad = "ten_commit____beijing_jinggang";

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 410;

			break;
			
		case 10 :
			
			levelToLoad = "seven_commit ___hong_gu_tan";

			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 120;

			break;
		}
		
		totalALL_net.state_Value = 5;  //其目的是让 AI 赛车 读取 某种 状态
		// The player's placing is reset to 1 before the race loads.
		totalALL_net.playerCar_current_PaiMing = 1;
		
		// The AsyncOperation is stored on the shared component, and the map number is then passed
		// to Action_for_startGame.
		total_ALL_net.async = Application.LoadLevelAsync( levelToLoad );  // 货前 进入生成资源 ( 用在 startGame 这步骤 )
		total_ALL_net.Action_for_startGame( chooseMap02.current_showMap );
		
	}
	
	
	void btn_return_old()
	{
		if( is_showing_2rd_screen )
			return;

		if( IAPTools.isNowBuying )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;

		StartCoroutine( handle_hide_chooseCar() );
		
		Panel_chooseMap.SetActiveRecursively( true );
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter( 1 );
	}
	
	void btn_return_total()
	{
		// Routes the back button to the topmost overlay. The map panel is checked first, then the
		// prop panel, and only when neither is active does this screen's own return run.
		if( Panel_chooseMap.activeSelf )
			chooseMap02.instance.btn_return();
		else if( Panel_daoju_girl_obj.activeSelf )
			Panel_daoju_girl.instance.btn__Close();
		else
			btn_return();
	}
	
	
	void btn_return()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;

		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;

		// The two panel flags decide what to close, but they are not cleared here.
		if( is_showing_ChooseMap )
			Panel_chooseMap.SetActive( false );

		if( is_showing_daoju_girl )
			Panel_daoju_girl_obj.SetActive( false );

		StartCoroutine( handle_hide_chooseCar() );

		// After closing the overlays, this screen hides itself after 0.03 s and the cover screen
		// is entered with code 1.
		Panel_Cover.instance.contrl_show_on_enter( 1 );
	}
	
	public void enable__ChooseMap()
	{
		Panel_chooseMap.SetActive( true );
	}
	
	public void enable__Panel_daoju_girl()
	{
		Panel_daoju_girl_obj.SetActive( true );
	}
	
	
	int decide_enter_type()
	{ 
		int value = 1;
		
		// activeSelf reads the panel's own flag. It is therefore not affected when btn_shop_01 has
		// just deactivated this screen. 2 means the map panel is open, 3 the prop panel, and 1
		// neither, with the map panel checked first.
		if( Panel_chooseMap.activeSelf )
			return 2;
		
		if( Panel_daoju_girl_obj.activeSelf )
			return 3;
		
		
		return value;
	}
	
	void btn_shop_01()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;
		
		// Raises the flags on all three screens before opening the shop.
		is_showing_2rd_screen = true;

		chooseMap02.is_showing_2rd_screen = true;
		Panel_daoju_girl.is_showing_2rd_screen = true;

		Panel_shop_01.SetActiveRecursively( true );
		Panel_shop_01.GetComponent<Panel_shop>().contrl_show_on_enter();
		
		totalALL_net.shop_02_enter_state = 1;
		
		// This screen is deactivated before decide_enter_type runs. The type still comes out right
		// because that method reads activeSelf on the other panels.
		this.gameObject.SetActive( false );
		
		Panel_shop.enter_from_type = decide_enter_type();		// 决定 从老家 进入到 Shop_02 Car里面
		
		make_girl_Face___to_Shop();
		
		handle_into_Shop_from_type( Panel_shop.enter_from_type );
	}
	

	public void enter_shop_Tutorial()
	{
		// The same sequence as btn_shop_01 without its guards, for use during the tutorial.
		is_showing_2rd_screen = true;
		
		chooseMap02.is_showing_2rd_screen = true;
		Panel_daoju_girl.is_showing_2rd_screen = true;

		Panel_shop_01.SetActiveRecursively( true );
		Panel_shop_01.GetComponent<Panel_shop>().contrl_show_on_enter();
		
		totalALL_net.shop_02_enter_state = 1;
		
		this.gameObject.SetActive( false );
		
		Panel_shop.enter_from_type = decide_enter_type();		// 决定 从老家 进入到 Shop_02 Car里面
		
		make_girl_Face___to_Shop();
		
		handle_into_Shop_from_type( Panel_shop.enter_from_type );
	}

	void handle_into_Shop_from_type( int _type )
	{
		switch( _type )
		{
		// Hides whatever was showing when the shop opened: the car models for 1, the map panel for
		// 2 and the prop panel for 3.
		case 1 : about_CarModels_script.can__hide_Car();break;
		case 2 : disable_ChooseMap() ;break;
		case 3 : disable_Daoju_up() ;break;
		}
	}
	
	void btn_shop_02()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		is_showing_2rd_screen = true;
		
		Panel_shop_02.SetActiveRecursively( true );
		Panel_shop_02.GetComponent<Panel_shop>().contrl_show_on_enter();

		// The car models are hidden so they do not show over the second shop panel.
		disable_car_Models();
		totalALL_net.shop_02_enter_state = 1;
	}

	void btn_auto_jifei()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		is_showing_2rd_screen = true;
		
		// The shortfall is price minus money. With a price of 3000 and 1200 money, 1800 is passed
		// to the panel with code 1.
		int _need_money = -( totalALL_net.your_money - totalALL_net.carPriceNew[current_showCar] );

		Panel_auto_jifei_obj.SetActiveRecursively( true );
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter( 1 , _need_money );
	}

	void btn_Car_introduce()
	{
		if( is_showing_2rd_screen )
			return;
		
		if( IAPTools.isNowBuying )
			return;

		is_showing_2rd_screen = true;

		Panel_Car_introduce.SetActiveRecursively( true );
		Panel_Car_introduce.GetComponent<car_introduce>().contrl_show_on_enter();

		disable_car_Models();
	}

	void check_for_new_car()
	{	
		// The first car bought by any path shows achievement 24 at once. The value is stored in
		// PlayerPrefs here, and the caller saves it.
		if( totalALL_net.new_car == 1 )
			return;
		
		if( totalALL_net.new_car == 0 )
		{
			total_second.instance.handle_total__show_achieve_Sign( 24 );
			
			totalALL_net.new_car = 1;
			
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_new_car" , 1 );
		}
	}

	void check_for_landOwener()
	{
		if( totalALL_net.landOwener == 1 )
			return;
		
		// The loop runs from 1 to Car_nb inclusive, so yourCar_has_Bought needs an index for
		// Car_nb. A single unowned car ends the check.
		for( int i = 1 ; i <= totalALL_net.Car_nb ; ++ i )
		{
			if( totalALL_net.yourCar_has_Bought[i] != 1 )
				return;
		}
		
		if( totalALL_net.landOwener == 0 )
		{
			// Uses the 1 s delay, so this sign follows the 0.5 s signs of the checks for
			// individual cars.
			StartCoroutine( show_achieve_type_02( 25 ) );
			
			totalALL_net.landOwener = 1;
			
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_landOwener" , 1 );
			PlayerPrefs.Save();
		}
	}
	
	void check_for_time_forward( int current_ShowCar )
	{
		if( totalALL_net.time_forward == 1 )
			return;
		
		// Only buying car 6 grants achievement 27.
		if( current_ShowCar != 6 )
			return;

		if( totalALL_net.time_forward == 0 )
		{
			StartCoroutine( show_achieve_type_01( 27 ) );
			
			totalALL_net.time_forward = 1;

			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_time_forward" , 1 );
			PlayerPrefs.Save();
		}
	}
	
	void check_for_cross_time( int current_ShowCar )
	{
		if( totalALL_net.cross_time == 1 )
			return;
		
		// Car 4 or car 5 grants achievement 29. The ownership test below holds because the caller
		// has just marked that car as owned.
		if( current_ShowCar != 4 && current_ShowCar != 5  )
			return;
		
		if( totalALL_net.yourCar_has_Bought[4] == 1 || totalALL_net.yourCar_has_Bought[5] == 1 )
		{
			if( totalALL_net.cross_time == 0 )
			{
				StartCoroutine( show_achieve_type_01( 29 ) );
				
				totalALL_net.cross_time = 1;
				
				PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_cross_time" , 1 );
				PlayerPrefs.Save();
			}
		}
	}
	
	
	void check_for_velocity_forward( int current_ShowCar )
	{
		if( totalALL_net.velocity_forward == 1 )
			return;
		
		if( current_ShowCar != 8 && current_ShowCar != 9  )
			return;
		
		if( totalALL_net.yourCar_has_Bought[8] == 1 || totalALL_net.yourCar_has_Bought[9] == 1 )
		{
			
			if( totalALL_net.velocity_forward == 0 )
			{
				// The sign is shown only while this screen is active, because a coroutine cannot
				// start on an inactive object. The flag is saved either way.
				if( this.gameObject.activeSelf )
					StartCoroutine( show_achieve_type_01( 28 ) );
				
				totalALL_net.velocity_forward = 1;
				
				PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_velocity_forward" , 1 );
				PlayerPrefs.Save();
			}
		}
	}


	void check_for_fute_friend( int current_ShowCar   )
	{
		if( totalALL_net.fute_friend == 1 )
			return;
		
		// Only buying car 7 grants achievement 30.
		if( current_ShowCar != 7 )
			return;
		
		if( totalALL_net.fute_friend == 0 )
		{
			StartCoroutine( show_achieve_type_01( 30 ) );
			
			totalALL_net.fute_friend = 1;
			
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_fute_friend" , 1 );
			PlayerPrefs.Save();
		}
	}
	
	void check_for_rich_boy( int current_ShowCar  )
	{
		if( totalALL_net.rich_boy == 1 )
			return;
		
		// Only buying car 10 grants achievement 26.
		if( current_ShowCar != 10 )
			return;
		
		if( totalALL_net.rich_boy == 0 )
		{	
			StartCoroutine( show_achieve_type_01( 26 ) );

			totalALL_net.rich_boy = 1;
			
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" , string.Empty ) + "_rich_boy" , 1 );
			PlayerPrefs.Save();
		}
	}
	
	
	
	IEnumerator show_achieve_type_01( int show_type_value )
	{
		// Shared by the checks for individual cars, all with the same 0.5 s delay.
		yield return new WaitForSeconds( 0.5f );
		total_second.instance.handle_total__show_achieve_Sign( show_type_value );
	}
	
	IEnumerator show_achieve_type_02( int show_type_value )
	{
		yield return new WaitForSeconds( 1f );
		total_second.instance.handle_total__show_achieve_Sign( show_type_value );
	}

	//--------------------做了个 iTween 按钮过渡动画, 数据已经验证-------------
	
	void do_iTween_for_btn_Show()
	{
		// Snaps both buttons to the collapsed scale, then tweens them to full size over
		// do_iTween_time_02 seconds.
		iTween_btn_challege_obj.transform.localScale = btn_begin_localScale;
		iTween_btn_pro_life_obj.transform.localScale = btn_begin_localScale;
		
		start_btn_iTween();
	}
	
	public void start_btn_iTween()
	{
		iTween.ScaleTo( iTween_btn_challege_obj , btn_end_localScale , do_iTween_time_02 );
		iTween.ScaleTo( iTween_btn_pro_life_obj , btn_end_localScale , do_iTween_time_02 );
	}
	
	void do_iTween_for_btn_Show_Reverse()
	{
		// The reverse: snaps both buttons to full size, then collapses them over do_iTween_time_03
		// seconds.
		iTween_btn_challege_obj.transform.localScale = btn_end_localScale;
		iTween_btn_pro_life_obj.transform.localScale = btn_end_localScale;
		
		
		start_btn_iTween_Reverse();
	}
	
	public void start_btn_iTween_Reverse()
	{
		iTween.ScaleTo( iTween_btn_challege_obj , btn_begin_localScale , do_iTween_time_03 );
		iTween.ScaleTo( iTween_btn_pro_life_obj , btn_begin_localScale , do_iTween_time_03 );
	}


	// 关于  buy_New_car_gift ------------------------------------------------ 2013
	
	void btn_buy_comer_gift()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;
		
		is_showing_2rd_screen = true;
		
		Panel_new_comer_obj.SetActiveRecursively( true );
		// Code 1 marks the gift button as the entry point. The mode start paths pass 11 and 12.
		Panel_new_comer_obj.GetComponent<Panel_new_comer>().contrl_show_on_enter( 1 );
		
		check_turn_off_Camera_gift();
	}

	void btn_buy_comer_gift_for_mode_01()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;
		
		is_showing_2rd_screen = true;
		
		Panel_new_comer_obj.SetActiveRecursively( true );
		// Code 11 tells the gift panel that it was reached from the mode-1 start path.
		Panel_new_comer_obj.GetComponent<Panel_new_comer>().contrl_show_on_enter( 11 );
	}
	
	void btn_buy_comer_gift_for_mode_02()
	{
		if( totalALL_net.has_finish_New_tutorial == 0 )
			return;
		
		if( IAPTools.isNowBuying )
			return;
		
		if( totalALL_net.show_give_money )
			return;
		
		if( is_showing_2rd_screen )
			return;
		
		if( Panel_daoju_girl.is_showing_2rd_screen )
			return;
		
		is_showing_2rd_screen = true;
		
		Panel_new_comer_obj.SetActiveRecursively( true );
		// Code 12 is the counterpart for the mode-2 start path.
		Panel_new_comer_obj.GetComponent<Panel_new_comer>().contrl_show_on_enter( 12 );
	}
	
	public void decide_add_3th() // 金月卡的处理
	{
		check_can_show__btn_comer_gift();
		check_can_show__Camera_gift();
	}
	
	public void hide__btn_comer_gift()
	{
		btn_comer_gift_obj.SetActive( false );
	}

	public void check_can_show__btn_comer_gift()
	{
		// The gift button stays hidden until the tutorial is done. After that it shows only when
		// the gift has not been bought.
		if( totalALL_net.has_finish_New_tutorial == 1 )
			handle_check_show___comer_gift();
		else
			btn_comer_gift_obj.SetActive( false );
	}
	
	void handle_check_show___comer_gift()
	{
		if( totalALL_net.has_buy_new_comer_gift == 0 )
		{
			btn_comer_gift_obj.SetActive( true );
		}
		else  // 已经购买了 
		{
			btn_comer_gift_obj.SetActive( false );
		}
	}
	
	
	public void check_can_show__btn_comer_gift_old()
	{
		
		// Decides on the purchase flag alone, without the tutorial condition that
		// check_can_show__btn_comer_gift applies.
		if( totalALL_net.has_buy_new_comer_gift == 0 )
		{
			btn_comer_gift_obj.SetActive( true );
		}
		else  // 已经购买了 
		{
			btn_comer_gift_obj.SetActive( false );
		}
	}
	
	
	//--------------------------------------------- 摄像头礼包 --------------------------
	public void check_can_show__Camera_gift()
	{
	}
	
	public void check_turn_on_Camera_gift()
	{
	}
	
	public void check_turn_off_Camera_gift()
	{
	}
	
	
}
