/*
 * Runs the in-race button panel: it turns touch-button events into calls on the local car's
 * driving components and on the scene controller, and keeps the HUD in step with race state.
 * assign_NewDriving_of_local_Car and assign_scene01_control_net must run before any button
 * handler, because nearly all of them go through the cached newDriving, Car_Controller, local_Car
 * and scene01_contrl_net. Most handlers follow the same steps. They drop input while the new
 * tutorial is unfinished. During a tutorial they route to a tutorial twin. Otherwise they gate on
 * check_button_can_Response and on the static is_showing_2rd_screen flag. Each frame, Update
 * advances four cooldown masks unless is_pause_game is set, and repaints the lower-left button
 * sign from left_down_corner_State.
 */
using UnityEngine;
using System.Collections;

public class Car_btn_contrl_net : MonoBehaviour {

	/// <summary>
	/// Assigned in both Awake and Start, so other code reaches this panel through this static; the
	/// last instance to run either method is the one stored.
	/// </summary>
	public static Car_btn_contrl_net instance;
	
	/*---  漂移界面   ---*/
	public GameObject Left_top__01;
	public GameObject Left_middle__01;
	public GameObject Left_down__01;
	public GameObject Left_down__02;
	public GameObject Left_down__03;
	public GameObject Left_down__04;
	public GameObject Right_top__01;
	public GameObject Right_middle__01;
	public GameObject Right_down__01;
	public GameObject Right_down__02;
	public GameObject total_full_danqi_obj;
	public GameObject drift_obj;
	
	[HideInInspector]
	public static int Camera_type_before_tunnel = 1;
	
	/// <summary>
	/// Static camera mode cycled 1 → 2 → 3 → 1 by the toggle handlers and passed to
	/// Acceleration_net.toggle_Camera_from_type; Camera_reset_old forces it back to 1.
	/// </summary>
	public static int camera_type = 1;
	
	public static bool check_show_start_danqi = false;
	
	public static bool can_have_start_danqi = false;
	
	public static bool is_can_show_start_danqi = true;
	
	public static int bottomLeft_corner = 1;
	
	public SmoothFollow smooth_follow;
	
	public contrl_show_things ctrl_show_things;
	
	public UILabel ui_label_lap;
	
	public Panel_test_Ray Panel_test_Ray_script;
	public Camera nowCamera;
	
	/* --- Left daoju --- */
	public GameObject total_daoju_Left__obj;
	public GameObject daoju_btn__left_back__obj;
	public GameObject daoju_sign_missile___1;
	public GameObject daoju_sign_invincible___2;
	public GameObject daoju_sign_clue___3;
	public GameObject daoju_sign_danqi___4;
	public GameObject daoju_sign_confuse___5;
	public GameObject daoju_sign_ink___6;
	public GameObject daoju_sign_obstacle___7;
	public GameObject daoju_sign_claw___8;
	public GameObject daoju_sign_banana___9;
	
	public UIPanel UI_panel___danqi_fore;
	public UIPanel UI_panel___danqi_fore_02;
	
	/// <summary>
	/// 999 means the aspect ratio matched none of the bands in decide___phone_type; it is only
	/// reassigned in Awake when totalALL_net.is_iPhone_Version is true.
	/// </summary>
	private int phone_type = 999;
	
	/// <summary>
	/// Static flag that is true while the pause or purchase screen covers this panel; the turn,
	/// drift, reposition, camera and manipulate handlers return early while it is set.
	/// </summary>
	public static bool is_showing_2rd_screen = false;
	
	/* -------------------------        面板 game_play   ---------------------------- */
	public GameObject[] girl_face = new GameObject[4];
	
	public GameObject sign_gravity_mani;
	public GameObject sign_touch_mani;
	public GameObject btn_turn_left;
	public GameObject btn_turn_right;
	
	public GameObject danqi_title;
	public GameObject danqi_fore__obj;
	
	public GameObject Sign_of_btn_forward_pressed;
	
	/* 教程 事项 */
	public Panel_tutorial Panel_tutorial_script;
	
	public GameObject game_time_label;
	
	public GameObject Sprite_danqi_full;
	public GameObject Sprite_danqi_back;
	public GameObject lastLap_tip;
	public GameObject wrong_direction_tip;
	
	public GameObject Test_player_Car;
	private NewDriving_net newDriving;
	public GameObject local_Car;
	
	private CarControllerV2 Car_Controller;
	
	public scene01_control_net scene01_contrl_net;
	/// <summary>
	/// When true, auto_check_all_CD returns at once, so every cooldown mask freezes. It is set by
	/// the pause and purchase paths and cleared on resume, restart or purchase reset.
	/// </summary>
	public static bool is_pause_game = false;
	public GameObject Panel_pause_game_obj;
	
	/// <summary>
	/// Set by btn_forward_onPress, cleared by btn_forward_onRelease and by contrl_show_on_enter.
	/// </summary>
	private bool is_btn_forward_being_pressed = false;
	private float last_timepoint = 0f;
	
	private float time_interval = 1f;
	/// <summary>
	/// Last lower-left button event: 1 drift pressed, 2 drift released, 3 backward pressed, 4
	/// backward released. check_Show_left_down_corner_State shows the pressed sign for 1 and 3, and
	/// the released sign for every other value.
	/// </summary>
	private int left_down_corner_State = 2;
	
	/// <summary>
	/// Debounce for camera switching: cleared on each switch, then restored 0.3 s later by
	/// reset_can_toggle_camera, or at once by Camera_reset or Camera_reset_old.
	/// </summary>
	private bool can_toggle_camera = true;
	
	private bool is_pressed_drift = false;
	/// <summary>
	/// Static copy of the last speed passed to contrl_show_speed.
	/// </summary>
	public static int current_carSpeed = 0;  
	
	/* ====== 排名数字 ======*/
	public GameObject[] rank_Num = new GameObject[6];
	
	public UILabel show_speed_UILabel;
	
	public GameObject[] show_speed_position_01 = new GameObject[10];
	public GameObject[] show_speed_position_02 = new GameObject[10];
	public GameObject[] show_speed_position_03 = new GameObject[10];
	
	public GameObject Btn_drift;
	public GameObject Btn_backward;
	/// <summary>
	/// Limits the ones digit of the speed readout to at most one change per 0.1 s; see
	/// contrl_show_speed_02.
	/// </summary>
	private bool can_update_one_value = true;
	
	public GameObject[] show_Rank_back_label = new GameObject[6];
	
	public GameObject[] show_current_Lap_label = new GameObject[4];
	public GameObject[] show_total_Lap_label = new GameObject[4];
	
	/* =========== 图标 =============*/
	public GameObject Sign_of_left_down_pressed;
	public GameObject Sign_of_left_down_released;
	
	public GameObject Panel_auto_jifei_obj;
	
	/* --- 密码箱道具上方的提示: 信息 ---- */
	public GameObject label_info_of_Missile_hit;
	public GameObject label_info_of_Spider_hit;
	public GameObject label__missile_coming;
	public GameObject label_info_of_ink_hit;
	
	public GameObject label__ink_coming;
	public GameObject label__claw_coming;
	
	/// <summary>
	/// Cooldown progress per button, from 0 just after use to 1 when ready; each fore mask's
	/// fillAmount is kept at 1 minus this value.
	/// </summary>
	private float gra_value_danqi = 0f;
	private float gra_value_invincible = 0f;
	private float gra_value_spider = 0f;
	private float gra_value_missile = 0f;
	
	/// <summary>
	/// Each collider is disabled when its cooldown starts and re-enabled when the cooldown
	/// finishes. NGUI buttons take touches through their colliders, so presses are blocked for the
	/// whole cooldown.
	/// </summary>
	public BoxCollider btn_boxCollider_danqi;
	public BoxCollider btn_boxCollider_invincible;
	public BoxCollider btn_boxCollider_spider;
	public BoxCollider btn_boxCollider_missile;
	
	/// <summary>
	/// Filled sprites drawn over the buttons: fillAmount 1 covers a button fully, and 0 clears it.
	/// </summary>
	public UISprite fore_mask_danqi;
	public UISprite fore_mask_invincible;
	public UISprite fore_mask_spider;
	public UISprite fore_mask_missile;
	
	public int daoju_index__test;
	
	/* 新手教程版 第5步 */
	public GameObject[] total_step_5_obj = new GameObject[2];
	public GameObject[] total_step_6_obj = new GameObject[2];

    #region CD  time
    public int current_daoju_type_down = 4;
	
	/// <summary>
	/// Base cooldown of 15 s per button; decide_all_time_CD subtracts one second per upgrade level
	/// from these values.
	/// </summary>
	private float time_CD_danqi_original = 15f;
	private float time_CD_invincible_original = 15f;
	private float time_CD_spider_original = 15f;
	private float time_CD_missile_original = 15f;
	
	/// <summary>
	/// Effective cooldown seconds, recomputed by decide_all_time_CD.
	/// </summary>
	private float time_CD_danqi = 15f;
	private float time_CD_invincible = 15f;
	private float time_CD_spider = 15f;
	private float time_CD_missile = 15f;
	
	/// <summary>
	/// Progress per second, equal to 1 / time_CD after decide_things_for_CD runs. At the initial
	/// 2.5, a running cooldown ends in 0.4 s.
	/// </summary>
	private float danqi_gra_speed = 2.5f;
	private float invincible_gra_speed = 2.5f;
	private float spider_gra_speed = 2.5f;
	private float missile_gra_speed = 2.5f;
	
	/// <summary>
	/// All four start true. From the first Update, each mask therefore counts up from 0 and
	/// finishes (collider enabled, mask cleared) unless reset_all_CD stops it first.
	/// </summary>
	private bool is_danqi_gra_changing = true;
	private bool is_invincible_gra_changing = true;
	private bool is_spider_gra_changing = true;
	private bool is_missile_gra_changing = true;
    #endregion
    /// <summary>
    /// Sorts the width/height ratio into narrow bands, checked in order, with the first match
    /// winning. Examples: 1920×1080 → 1.777… → 1; 960×640 → 1.5 → 4; 1280×800 → 1.6 → 5; 1024×768 →
    /// 1.333 → 999. A portrait screen gives a ratio below 1, so it gets 999.
    /// </summary>
    private int decide___phone_type(int Screen_width, int Screen_height)
	{
		int current_phone_type = 999;
		
		// Both casts are needed: with integer division, 1920/1080 would be 1 and no band would
		// match.
		float phone_scale = (float)Screen_width/(float)Screen_height;
		if(phone_scale>=1.77f && phone_scale <= 1.78f)
		{
			current_phone_type = 1;
		}else if(phone_scale>=1.7f && phone_scale <= 1.71f)
		{
			current_phone_type = 2;
		}else if(phone_scale>=1.66f && phone_scale <= 1.67f)
		{
			current_phone_type = 3;
		}else if(phone_scale>=1.49f && phone_scale <= 1.51f)
		{
			current_phone_type = 4;
		}else if(phone_scale>=1.59f && phone_scale <= 1.61f)
		{
			current_phone_type = 5;
		}

		return current_phone_type;
	}	

    /// <summary>
    /// Registers the instance. Only when totalALL_net.is_iPhone_Version is true does it narrow the
    /// panel horizontally by aspect ratio; other builds, and ratios that fit no band, keep the
    /// scale set in the scene.
    /// </summary>
    void Awake()
    {
        instance = this;

        if (!totalALL_net.is_iPhone_Version)
        {
            return;
        }
        phone_type = decide___phone_type(Screen.width, Screen.height);

        // Narrower ratios get a smaller x scale: about 16:9 (type 1) keeps full width, type 2 uses
        // 0.96, type 3 uses 0.945, type 5 (1.6) uses 0.9 and type 4 (1.5) uses 0.85.
        switch(phone_type)
        {
        	case 1:transform.localScale = new Vector3(1f,1f,1f);break;
        	case 2:transform.localScale = new Vector3(0.96f,1f,1f);break;
        	case 3:transform.localScale = new Vector3(0.945f,1f,1f);break;
        	case 4:transform.localScale = new Vector3(0.85f,1f,1f);break;
        	case 5:transform.localScale = new Vector3(0.9f,1f,1f);break;
        	case 9999:
        		break;
        	default:
        		break;
        }
    }
	
	public void disappear_full_danqi()
	{
		total_full_danqi_obj.SetActive(false);
	}

    /// <summary>
    /// Shows the full indicator and restarts its auto_toggle component through reset_thing;
    /// disappear_full_danqi and reset__danqi hide it again.
    /// </summary>
    public void appear_full_danqi()
    {
        total_full_danqi_obj.SetActive(true);

        total_full_danqi_obj.GetComponent<auto_toggle>().reset_thing();
    }
	
	/// <summary>
	/// Shows exactly one of the four faces, taking the highest tier owned: has_girl[4] → face 3,
	/// [3] → face 2, [2] → face 1, otherwise face 0. All faces are cleared first, so an earlier
	/// choice never stays visible; has_girl[0] and [1] are never read.
	/// </summary>
	public void decide_girl_face()
	{
		for(int i =0;i<girl_face.Length;i++)
		{
			girl_face[i].SetActive(false);
		}
		
		if(totalALL_net.has_girl[4] == 1)//白金
		{
			girl_face[3].SetActive(true);
		}else if(totalALL_net.has_girl[3] == 1)//黄金
		{
			girl_face[2].SetActive(true);
		}else if(totalALL_net.has_girl[2] == 1)//白银
		{
			girl_face[1].SetActive(true);
		}else//青铜
		{
			girl_face[0].SetActive(true);
		}
	}
	
	/// <summary>
	/// During a tutorial the drift button is always shown. Otherwise it appears only in HAND mode,
	/// so BUTTON mode hides it.
	/// </summary>
	public void decide_show__drift_btn()
	{
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			drift_obj.SetActive(true);
			return;
		}
		
		if(totalALL_net.manipulate_type == SXType.MANIPULATE_TYPE.HAND)
		{
			drift_obj.SetActive(true);
		}else
		{
			drift_obj.SetActive(false);
		}
	}
	
	/// <summary>
	/// Assigns the static instance again, as Awake does.
	/// </summary>
	void Start()
	{
		instance = this;
	}
	
	public void update_Rank(int _current_rank)
	{
		auto_ctrl_show__Rank_Num(_current_rank);
	}
	
	/// <summary>
	/// The rank is 1-based: rank 3 activates index 2 and turns every other entry off. A rank of 0,
	/// a negative rank or one past the array length leaves all entries hidden.
	/// </summary>
	private void auto_ctrl_show__Rank_Num(int _current_rank)
	{
		/* --- 0: 1st, 1: 2nd, 2: 3rd, 3: 4th, 4: 5th, 5: 6th --- */
		for(int i= 0; i< rank_Num.Length;i++)
		{
			if(_current_rank - 1 == i)
			{
				rank_Num[i].SetActive(true);
			}else
			{
				rank_Num[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// The total shown is stagePass_need_lap - 1. With a value of 4: lap 0 shows "1/3", lap 2 shows
	/// "2/3", and lap 4 or more is held at "3/3".
	/// </summary>
	public void update_Lap(int _current_lap)
	{
		/* --- 当正在显示  第几,圈, 如果超过 = 比赛总圈数,  强制显示最大圈数 --- */
		if(_current_lap == 0)
		{
			ui_label_lap.text = "圈数: " + 1 + "/" + (totalALL_net.stagePass_need_lap - 1);
		}else if(_current_lap >= totalALL_net.stagePass_need_lap)
		{
			ui_label_lap.text = "圈数: " + (totalALL_net.stagePass_need_lap - 1) + "/" + (totalALL_net.stagePass_need_lap - 1);
		}else
		{
			ui_label_lap.text = "圈数: " + _current_lap + "/" + (totalALL_net.stagePass_need_lap - 1);
		}
		
		
	}
	
	/// <summary>
	/// Does nothing when Game_manipulate_type is 2. Otherwise, on a left-button press, it casts a
	/// ray through nowCamera up to 10000 units and moves the forward sign to where it hits the
	/// collider named "Panel_test_ray". RaycastAll returns hits in no set order, so if several hits
	/// match, the last one in the array wins; with no hit, the sign stays where it was.
	/// </summary>
	private void decide_Sign_of_btn_forward_position()
	{
		if(totalALL_net.Game_manipulate_type == 2)
		{
			return;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = nowCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray, 10000f);
			for(int i = 0; i < hits.Length; i++)
			{
				if(hits[i].transform.gameObject.name == "Panel_test_ray")
				{
					Sign_of_btn_forward_pressed.transform.position = hits[i].point;
				}
			}
		}
	}

	/// <summary>
	/// Cooldowns advance first (skipped while paused), then the lower-left sign is repainted, so a
	/// left_down_corner_State change made by any handler shows on the next frame.
	/// </summary>
	void Update()
	{
		auto_check_all_CD();
		
		check_Show_left_down_corner_State();
	}
	
	/// <summary>
	/// A negative index hides the whole group. Otherwise SetActiveRecursively(false) clears every
	/// sign, the root and back are reactivated, and only the sign for indices 1–9 is turned on.
	/// Index 0 or above 9 shows the back alone.
	/// </summary>
	public void decide_show__Left_daoju(int _cur_daoju_index__Left)
	{
		if(_cur_daoju_index__Left < 0)
		{
			total_daoju_Left__obj.SetActive(false);
			
			return;
		}else
		{
			total_daoju_Left__obj.SetActiveRecursively(false);
			
			total_daoju_Left__obj.SetActive(true);
			daoju_btn__left_back__obj.SetActive(true);
			
			switch(_cur_daoju_index__Left)
			{
				case 1 : //missile___1
					daoju_sign_missile___1.SetActive(true);
					break;
				case 2 : //invincible___2
					daoju_sign_invincible___2.SetActive(true);
					break;
				case 3 :   //clue___3
					daoju_sign_clue___3.SetActive(true);
					break;
				case 4 : //danqi___4
					daoju_sign_danqi___4.SetActive(true);
					break;
				case 5 :   //confuse___5
					daoju_sign_confuse___5.SetActive(true);
					break;
				case 6 : //ink___6
					daoju_sign_ink___6.SetActive(true);
					break;
				case 7 : //obstacle___7
					daoju_sign_obstacle___7.SetActive(true);
					break;
				case 8 : //claw___8
					daoju_sign_claw___8.SetActive(true);
					break;
				case 9 :   //banana___9
					daoju_sign_banana___9.SetActive(true);
					break;
			}
		}
	}

	/// <summary>
	/// During a tutorial, the first press at step 12 marks btn_clicked[12] and notifies
	/// totalALL_net, and every press then goes to the tutorial twin. Outside a tutorial, the item
	/// fired depends on scene01_contrl_net.cur_daoju_index__Left.
	/// </summary>
	private void btn_daoju_Left()
	{
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 12 && Panel_game_tutorial.btn_clicked[12] == false)
			{
				Panel_game_tutorial.btn_clicked[12] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}

			handle_btn_daoju_Left__for_Tutorial();
			return;
		}

		if(!check_button_can_Response())
		{
			return;
		}
		
		switch(scene01_contrl_net.cur_daoju_index__Left)
		{
			// The shot count follows Up_daoju_missile: 0 fires once, 1 fires twice, 2 fires three
			// times; any other value fires nothing.
			case 1 : //missile___1
				if(totalALL_net.Up_daoju_missile == 0)
				{
					StartCoroutine(auto_fire_missile__once());
					
				}else if(totalALL_net.Up_daoju_missile == 1)
				{
					StartCoroutine(auto_fire_missile__twice());
					
				}else if(totalALL_net.Up_daoju_missile == 2)
				{
					StartCoroutine(auto_fire_missile__three_times());
				}
				break;
			case 2 : //invincible___2
				scene01_contrl_net.Btn_fire_daoju_02_invincible____for_danji();
				break;
			case 3 :   //clue___3
				scene01_contrl_net.Btn_fire_daoju_05_spider____for_danji(999);
				break;
			case 4 : //danqi___4
				/* --- 如果道具是加速, 按正常的加速按钮 --- */
				local_Car.GetComponent<Acceleration_net>().Button_accel_left_daoju();
				break;
			case 5 : //confuse___5
				scene01_contrl_net.Btn_fire_daoju_07_confuse___danji();
				break;
			case 6 : //ink___6
				scene01_contrl_net.Btn_fire_daoju_01_ink();
				break;
			case 7 : //obstacle___7
				scene01_contrl_net.Btn_fire_daoju_09_obstacle___danji();
				break;
			case 8 : //claw___8
				scene01_contrl_net.Btn_fire_daoju_06_claw____for_danji();
				break;
			case 9 :   //banana___9
				scene01_contrl_net.Btn_fire_daoju_08_banana____three();
				break;
		}
		
		// Every index except 4 is cleared to -1 and the left display reset afterwards; this
		// includes -1 itself, which matches no case. Index 4 stays in the slot after the accel
		// call.
		if(scene01_contrl_net.cur_daoju_index__Left != 4)
		{
			scene01_contrl_net.cur_daoju_index__Left = -1;
			scene01_contrl_net.reset__show_daoju__Left();
		}
	}
	
	/// <summary>
	/// Mirrors btn_daoju_Left with two differences: case 4 calls newDriving.Button_accel_left_daoju
	/// instead of Acceleration_net, and case 6 fires nothing, although the slot is still cleared
	/// afterwards.
	/// </summary>
	private void handle_btn_daoju_Left__for_Tutorial()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		switch(scene01_contrl_net.cur_daoju_index__Left)
		{
			case 1 : //missile___1
				if(totalALL_net.Up_daoju_missile == 0)
				{
					StartCoroutine(auto_fire_missile__once());
					
				}else if(totalALL_net.Up_daoju_missile == 1)
				{
					StartCoroutine(auto_fire_missile__twice());
					
				}else if(totalALL_net.Up_daoju_missile == 2)
				{
					StartCoroutine(auto_fire_missile__three_times());
				}
				break;
			case 2 : //invincible___2
				scene01_contrl_net.Btn_fire_daoju_02_invincible____for_danji();
				break;
			case 3 :   //clue___3
				scene01_contrl_net.Btn_fire_daoju_05_spider____for_danji(999);
				break;
			case 4 : //danqi___4
				newDriving.Button_accel_left_daoju();
				break;
			case 5 : //confuse___5
				scene01_contrl_net.Btn_fire_daoju_07_confuse___danji();
				break;
			case 6 : //ink___6
				break;
			case 7 : //obstacle___7
				scene01_contrl_net.Btn_fire_daoju_09_obstacle___danji();
				break;
			case 8 : //claw___8
				scene01_contrl_net.Btn_fire_daoju_06_claw____for_danji();
				break;
			case 9 :   //banana___9
				scene01_contrl_net.Btn_fire_daoju_08_banana____three();
				break;
		}
		
		if(scene01_contrl_net.cur_daoju_index__Left != 4)
		{
			scene01_contrl_net.cur_daoju_index__Left = -1;
			scene01_contrl_net.reset__show_daoju__Left();
		}
	}
	
	/// <summary>
	/// Two linear pieces that nearly meet at the joint: 100 → 40.5, 187 → 75.735, 188 → 5.625 +
	/// 70.5 = 76.125, 200 → 80.625.
	/// </summary>
	private float decide__progress_from__car_speed(int car_speed)
	{
		float progress_value = 0f;
		/* --- progress有两种不同的比率, 在两种速度阶段中 --- */
		if(car_speed <= 187)
		{
			progress_value = 0.405f * car_speed;
		}else
		{
			progress_value = 5.625f + car_speed * 0.375f;
		}
		
		return progress_value;
	}
	
	/* --- 1: up: [UI_panel___danqi_fore], 2: down: [UI_panel___danqi_fore_02] --- */
	public void decide__UI_panel___danqi_fore(int _progress_value)
	{
		// Progress 0 gives -430, the same offset reset__UI_panel___danqi_fore restores; progress
		// 100 gives -192, moving the clip right by 2.38 per unit.
		UI_panel___danqi_fore.clipOffset = new Vector2(-430f + 2.38f * _progress_value, 0);
	}
	
	public void decide__UI_panel___danqi_fore_02(int _progress_value)
	{
		// Progress 0 gives -465.7; progress 110 gives about 0.04, moving the clip right by 4.234
		// per unit.
		UI_panel___danqi_fore_02.clipOffset = new Vector2(-465.7f + 4.234f* _progress_value, 0);
	}
	
	/// <summary>
	/// No check_button_can_Response here, so the toggle also works during the countdown. In a
	/// tutorial, step 7 ignores the press and step 8 marks btn_clicked[8] once; the tutorial twin
	/// flips the mode but does not refresh the drift button. Outside a tutorial, the mode flips
	/// HAND ↔ BUTTON, then the sign, the turn buttons and the drift button are refreshed.
	/// </summary>
	private void btn_toggle_Manipulate()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 7)
			{
				return;
			}else if(Panel_game_tutorial.current_step == 8 && Panel_game_tutorial.btn_clicked[8] == false)
			{
				Panel_game_tutorial.btn_clicked[8] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}

			handle__btn_toggle_Manipulate_for_Tutorial();
			return;
		}
		if(is_showing_2rd_screen == true)
		{
			return;
		}else if(totalALL_net.manipulate_type==SXType.MANIPULATE_TYPE.HAND)
		{
			totalALL_net.manipulate_type = SXType.MANIPULATE_TYPE.BUTTON;
		}else{
			totalALL_net.manipulate_type = SXType.MANIPULATE_TYPE.HAND;
		}
		decide_show_mani_type(totalALL_net.manipulate_type);
		decide_show__turn_left_and_right(totalALL_net.manipulate_type);
		decide_show__drift_btn();
	}
	
	private void handle__btn_toggle_Manipulate_for_Tutorial()
	{
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true)
		{
			return;
		}else if(totalALL_net.manipulate_type==SXType.MANIPULATE_TYPE.HAND)
		{
			totalALL_net.manipulate_type = SXType.MANIPULATE_TYPE.BUTTON;
		}else{
			totalALL_net.manipulate_type = SXType.MANIPULATE_TYPE.HAND;
		}
		decide_show_mani_type(totalALL_net.manipulate_type);
		decide_show__turn_left_and_right(totalALL_net.manipulate_type);
	}
	
	/// <summary>
	/// Reapplies the stored manipulate type to the mode sign and turn buttons without flipping it;
	/// the drift button is not refreshed here.
	/// </summary>
	public void btn_toggle_Manipulate_from_Setup()
	{
		decide_show_mani_type(totalALL_net.manipulate_type);
		decide_show__turn_left_and_right(totalALL_net.manipulate_type);
	}
	
	/* --- 1: 体感, 0: 触屏 --- */
	private void decide_show_mani_type(int _type)
	{
		// HAND shows the touch sign; any other value shows the gravity sign.
		if(_type == SXType.MANIPULATE_TYPE.HAND)
		{
			sign_gravity_mani.SetActive(false);
			sign_touch_mani.SetActive(true);
		}else{
			sign_gravity_mani.SetActive(true);
			sign_touch_mani.SetActive(false);
		}
	}
	
	private void decide_show__turn_left_and_right(int _type)
	{
		// HAND hides both turn buttons; any other value shows them.
		if(_type == SXType.MANIPULATE_TYPE.HAND)
		{
			btn_turn_left.SetActive(false);
			btn_turn_right.SetActive(false);
		}else
		{
			btn_turn_left.SetActive(true);
			btn_turn_right.SetActive(true);
		}
	}
	
	/// <summary>
	/// Acts only when the count is exactly 0. It stops the title pulse, restores the title scale to
	/// 1.375, stops the alpha animation and resets its colour, undoing auto_scale__danqi_title.
	/// </summary>
	public void reset__danqi_title(int _danqi_Num)
	{
		/* --- 为0时候, 重置 --- */
		if(_danqi_Num != 0)
		{
			return;
		}
		
		danqi_title.GetComponent<auto_scale_pingPong>().enabled = false;
		danqi_title.transform.localScale = new Vector3(1.375f,1.375f,1.375f);
		
		danqi_fore__obj.GetComponent<auto_change_alph>().enabled = false;
		danqi_fore__obj.GetComponent<auto_change_alph>().reset_color();
	}
	
	private void reset__UI_panel___danqi_fore()
	{
		UI_panel___danqi_fore.clipOffset = new Vector2(-430f, 0);
	}
	
	private void reset__danqi()
	{
		disappear_full_danqi();
	}
	
	/// <summary>
	/// Any positive count turns on both the title pulse and the alpha animation; 0 or a negative
	/// count leaves them as they are.
	/// </summary>
	public void auto_scale__danqi_title(int _danqi_Num)
	{
		/* --- 为0, 不运行 --- */
		if(_danqi_Num <= 0)
		{
			return;
		}
		
		danqi_title.GetComponent<auto_scale_pingPong>().enabled = true;
		
		danqi_fore__obj.GetComponent<auto_change_alph>().enabled = true;
	}
	
	/// <summary>
	/// Step 7 of the tutorial is shared with the right button. While is_being_confused is true, the
	/// press goes to the opposite side. The release handlers apply the same swap, so a press and
	/// its release reach the same side as long as the flag does not change between them.
	/// </summary>
	private void btn_turn_left_onPress()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 7 && Panel_game_tutorial.btn_clicked[7] == false)
			{
				Panel_game_tutorial.btn_clicked[7] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}

			handle_btn_turn_left_onPress_for_Tutorial();
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		
		if(!scene01_contrl_net.is_being_confused)
		{
			Car_Controller.btn_for_turn_left_onPress();
		}else 
		{
			Car_Controller.btn_for_turn_right_onPress();
		}
	}
	
	private void handle_btn_turn_left_onPress_for_Tutorial()
	{
		if(!check_button_can_Response())
		{
			return;
		}

		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		
		if(!scene01_contrl_net.is_being_confused)
		{
			Car_Controller.btn_for_turn_left_onPress();
		}else 
		{
			Car_Controller.btn_for_turn_right_onPress();
		}
	}
	
	/// <summary>
	/// Has no tutorial branch, so it runs the same checks during a tutorial as outside one.
	/// </summary>
	public void btn_turn_left_onRelease()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		if(!scene01_contrl_net.is_being_confused)
		{
			Car_Controller.btn_for_turn_left_onRelease();
		}else 
		{
			Car_Controller.btn_for_turn_right_onRelease();
		}
	}

	/// <summary>
	/// Releases both sides with no gating at all, so it clears steering even while paused, covered
	/// or confused.
	/// </summary>
	public void total_touch_realease()
	{
		Car_Controller.btn_for_turn_left_onRelease();
		Car_Controller.btn_for_turn_right_onRelease();
	}
	
	private void btn_turn_right_onPress()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 7 && Panel_game_tutorial.btn_clicked[7] == false)
			{
				Panel_game_tutorial.btn_clicked[7] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}

			handle_btn_turn_right_onPress_for_Tutorial();
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		if(!scene01_contrl_net.is_being_confused)
		{
			Car_Controller.btn_for_turn_right_onPress();
		}else 
		{
			Car_Controller.btn_for_turn_left_onPress();
		}
	}
	
	private void handle_btn_turn_right_onPress_for_Tutorial()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		if(!scene01_contrl_net.is_being_confused)
		{
			Car_Controller.btn_for_turn_right_onPress();
		}else 
		{
			Car_Controller.btn_for_turn_left_onPress();
		}
	}
	
	public void btn_turn_right_onRelease()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		if(!scene01_contrl_net.is_being_confused)
		{
			Car_Controller.btn_for_turn_right_onRelease();
		}else 
		{
			Car_Controller.btn_for_turn_left_onRelease();
		}
	}
	
	public void unfreeze_All_cars_on_back_to_Game()
	{
		// Forwards to the scene controller so every car can move again after returning from
		// another screen.
		scene01_contrl_net.unfreeze_All_cars();
	}

    #region Tutorial

	/// <summary>
	/// The pressed sign shows for states 1 and 3; states 2 and 4, and any unknown value, show the
	/// released sign.
	/// </summary>
	private void check_Show_left_down_corner_State()
	{
		
		switch(left_down_corner_State)
		{
			case 1:
			case 3:
				Sign_of_left_down_pressed.SetActive(true);
				Sign_of_left_down_released.SetActive(false);
				break;
			case 2:
			case 4:
				Sign_of_left_down_pressed.SetActive(false);
				Sign_of_left_down_released.SetActive(true);
				break;
			default:
				Sign_of_left_down_pressed.SetActive(false);
				Sign_of_left_down_released.SetActive(true);
				break;
		}
	}
	
    #endregion

	/* --- 在倒计时(3s自动倒数)时候, 不允许有反应 --- */
	public bool check_button_can_Response()
	{
		// Returns false while canCount_gameTime000 is false or can_react_reposition reports false;
		// nearly every input handler calls this before acting.
		if(!scene01_contrl_net.canCount_gameTime000)
		{
			return false;
		}
		
		if(!scene01_contrl_net.can_react_reposition())
		{
			return false;
		}
		
		return true;
	}
	
	#region  btn_pauseGame
	
	/// <summary>
	/// Sets both pause flags, pauses the scene and deactivates this panel. Deactivating the
	/// GameObject stops its coroutines, including the label-hide timers, and stops Update, so the
	/// cooldowns freeze until reset_on_buy_daoju_inGame reverses these steps and hides the info
	/// labels itself.
	/// </summary>
	public void handle_on_buy_daoju_inGame()
	{
		is_pause_game = true;
		
		is_showing_2rd_screen = true;
		
		scene01_contrl_net.do_for_pauseGame();
		
		this.gameObject.SetActive(false);
	}


	public void reset_on_buy_daoju_inGame()
	{
		is_pause_game = false;
		
		is_showing_2rd_screen = false;
		
		scene01_contrl_net.do_for_resumeGame();
		
		this.gameObject.SetActive(true);
		
		hide_all_infos_from_pauseGame();
	}
	
	/// <summary>
	/// Unlike btn_pauseGame_new, it leaves is_showing_2rd_screen unset and keeps this panel active.
	/// </summary>
	public void btn_pauseGame()
	{
		is_pause_game = true;
		
		scene01_contrl_net.do_for_pauseGame();
	}
	
	/// <summary>
	/// Ignored while the new tutorial is unfinished, during a tutorial, during the countdown, or
	/// when a second screen is already up. Otherwise it marks the second screen, pauses, hides this
	/// panel and opens the pause panel through contrl_show_on_enter.
	/// </summary>
	public void btn_pauseGame_new()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}

		if(Panel_game_tutorial.is_being_tutorial)
		{
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		is_showing_2rd_screen = true;
		
		is_pause_game = true; 
		
		scene01_contrl_net.do_for_pauseGame();	
		
		this.gameObject.SetActive(false);
		Panel_pause_game_obj.SetActiveRecursively(true);
		Panel_pause_game_obj.GetComponent<pause_game_contrl>().contrl_show_on_enter();
	}
	
	/// <summary>
	/// Clears only the pause flag and resumes the scene; is_showing_2rd_screen and this panel's
	/// active state are left to the caller.
	/// </summary>
	public void  btn_resumeGame()
	{
		is_pause_game = false;
		
		scene01_contrl_net.do_for_resumeGame();
	}
	
	/// <summary>
	/// Clearing is_pause_game first lets the cooldowns run again once the scene controller restarts
	/// the race.
	/// </summary>
	public void btn_restartGame()
	{
		is_pause_game = false;  //可以继续, 开始倒数
		
		scene01_contrl_net.Reset_all_things_for_Restart();
	}
	
	/// <summary>
	/// Flips Game_manipulate_type between 1 and 2. Switching to 1 also releases the forward
	/// throttle, but only if check_button_can_Response allows it.
	/// </summary>
	public void btn_toggle_Game_manipulate()
	{
		if(totalALL_net.Game_manipulate_type == 1)
		{
			totalALL_net.Game_manipulate_type = 2;
		}else
		{
			totalALL_net.Game_manipulate_type = 1;
			auto_btn_forward_onRelease();
		}
	}
	
	#endregion

    #region 加速
    private void auto_btn_forward_onPress()
	{
	}
	
	/// <summary>
	/// Shared by btn_backward_onPress and btn_toggle_Game_manipulate to drop the forward throttle.
	/// </summary>
	private void auto_btn_forward_onRelease()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		newDriving.ButtonRelease_throttle_forward();
	}
	
	private void btn_forward_onPress()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		// The static NewDriving_net.is_can_motor is set before the throttle call, as the backward
		// handlers also do.
		NewDriving_net.is_can_motor = true;
		newDriving.ButtonPress_throttle_forward();
		
		is_btn_forward_being_pressed = true;
	}
	
	
	private void btn_forward_onRelease()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		newDriving.ButtonRelease_throttle_forward();
		
		is_btn_forward_being_pressed = false;
	}
	
	private void btn_forward_onClick()
	{
		if(!check_button_can_Response())
		{
			return;
		}

		// In manipulate type 2, click-to-throttle is ignored; press and release still work.
		if(totalALL_net.Game_manipulate_type == 2)
		{
			return;
		}
		
		newDriving.Button_click_throttle_Forward();
		
	}
	
	/// <summary>
	/// Has none of the usual gates: no countdown, tutorial or second-screen check.
	/// </summary>
	private void auto_btn_backward_onPress()
	{
		NewDriving_net.is_can_motor = true;
		newDriving.ButtonPress_throttle_back();
	}
	
	
	
	/// <summary>
	/// Releases the forward throttle before pressing backward, so both are never held together, and
	/// sets state 3 for the lower-left sign.
	/// </summary>
	private void btn_backward_onPress()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		left_down_corner_State = 3;
		
		auto_btn_forward_onRelease();
		NewDriving_net.is_can_motor = true;
		newDriving.ButtonPress_throttle_back();
	}
	
	/// <summary>
	/// Sets state 4 for the lower-left sign and turns on newDriving.can_drift.
	/// </summary>
	private void btn_backward_onRelease()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		left_down_corner_State = 4;
		
		newDriving.ButtonRelease_throttle_backward();

        //---使用后, 可以 "漂移" ---
        newDriving.can_drift = true;
	}
	
	private void btn_danqi_onClick()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		newDriving.Button_accel();
	}

	/* --- 重新定位 --- */
	public void auto_btn_reposition_onClick()
	{
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true)
		{
			return;
		}
		
		if(this.gameObject.activeSelf == false)
		{
			return;
		}

		if(scene01_contrl_net.can_btn_reposition__response() == false)
		{
			return;
		}

		StartCoroutine(reposition_car());
		
		// heightDamping drops to 2 here, and camera_reset_para restores it to 20000 three seconds
		// later; the car itself is reset 0.1 s after the press.
		smooth_follow.heightDamping = 2f;  //为了快速按钮, 重定位
		
		StartCoroutine(camera_reset_para());
	}
	
	/// <summary>
	/// In a tutorial, step 11 marks btn_clicked[11] once, then the tutorial twin runs the same
	/// reposition, including the one-time achievement.
	/// </summary>
	private void btn_reposition_onClick()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 11 && Panel_game_tutorial.btn_clicked[11] == false)
			{
				Panel_game_tutorial.btn_clicked[11] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}

			handle_btn_reposition_onClick_for_Tutorial();
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(scene01_contrl_net.can_btn_reposition__response () == false)
		{
			return;
		}
		/* --- onetime --- */
		if(totalALL_net.reposition == 0 
			&& totalALL_net.has_finish_tutorial == 1)
		{
			total_second.instance.handle_total__show_achieve_Sign(4);
			
			totalALL_net.reposition = 1;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_reposition", 1);
			PlayerPrefs.Save();
		}
		
		StartCoroutine(reposition_car());
		
		smooth_follow.heightDamping = 2f;  //为了快速按钮, 重定位
		
		StartCoroutine(camera_reset_para());
	}
	
	private void handle_btn_reposition_onClick_for_Tutorial()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(scene01_contrl_net.can_btn_reposition__response() == false)
		{
			return;
		}
		
		if(totalALL_net.reposition == 0 
			&& totalALL_net.has_finish_tutorial == 1)
		{
			total_second.instance.handle_total__show_achieve_Sign(4);
			
			totalALL_net.reposition = 1;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_reposition", 1);
			PlayerPrefs.Save();
		}
		
		StartCoroutine(reposition_car());
		
		smooth_follow.heightDamping = 2f;  //为了快速按钮, 重定位
		
		StartCoroutine(camera_reset_para());
	}
	
	/// <summary>
	/// Waits 0.1 s, then raises the reset flag through Button_Reborn.
	/// </summary>
	private IEnumerator reposition_car()
	{
		yield return new WaitForSeconds(0.1f);
		
		Button_Reborn();
	}
	
	/// <summary>
	/// After 3 s, restores the high heightDamping that the reposition handlers lowered to 2.
	/// </summary>
	private IEnumerator camera_reset_para()
	{
		yield return new WaitForSeconds(3f);
		
		smooth_follow.heightDamping = 20000f;
	}
	
	/// <summary>
	/// Only sets a static flag on test_box_collider_trigger_net; nothing in this class clears it.
	/// </summary>
	public void Button_Reborn()
	{
		test_box_collider_trigger_net.is_resetCarPosition = true;
	}
	
	/// <summary>
	/// In a tutorial, step 9 marks btn_clicked[9] once. Otherwise the press is dropped on a second
	/// screen or during the countdown, and a valid press sets state 1 and applies the hand brake.
	/// </summary>
	private void btn_drift_onPress()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 9 && Panel_game_tutorial.btn_clicked[9] == false)
			{
				Panel_game_tutorial.btn_clicked[9] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}
			
			handle_btn_drift_onPress__for_Tutorial();
			return;
		}
		
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		left_down_corner_State = 1;
		
		Car_Controller.handBrake__press_down();
	}
	
	private void handle_btn_drift_onPress__for_Tutorial()
	{
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		left_down_corner_State = 1;
		
		Car_Controller.handBrake__press_down();
	}
	
	private void auto_toggle_to_backward_02()
	{
	}
	
	private void auto_btn_drift_onRelease()
	{
	}
	
	/// <summary>
	/// Has no tutorial branch. It sets state 2 and releases the hand brake under the same
	/// second-screen and countdown gates as the press.
	/// </summary>
	private void btn_drift_onRelease()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		left_down_corner_State = 2;
		
		Car_Controller.handBrake__release_up();
	}
	
	
	private void auto___btn_drift_onRelease()
	{
	}
	
	/// <summary>
	/// In a tutorial, step 10 marks btn_clicked[10] once. Both paths call
	/// Acceleration_net.Button_accel_from_given_drift on the local car after the countdown and
	/// second-screen checks.
	/// </summary>
	private void btn_accel_from_given_drift()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 10 && Panel_game_tutorial.btn_clicked[10] == false)
			{
				Panel_game_tutorial.btn_clicked[10] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}
		
			handle_btn_accel_from_given_drift_for_Tutorial();
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){return;}
		
		local_Car.GetComponent<Acceleration_net>().Button_accel_from_given_drift();
	}
	
	private void handle_btn_accel_from_given_drift_for_Tutorial()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){return;}
		
		local_Car.GetComponent<Acceleration_net>().Button_accel_from_given_drift();
	}
	
	/// <summary>
	/// In a tutorial, step 3 marks btn_clicked[3] once. Each accepted press advances camera_type
	/// and wraps 4 back to 1 (3 → 4 → 1), then blocks further presses for 0.3 s.
	/// </summary>
	private void btn_toggleCamera_onClick()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 3 && Panel_game_tutorial.btn_clicked[3] == false)
			{
				Panel_game_tutorial.btn_clicked[3] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
			}

			handle_toggle_Camera_for_Tutorial();
			return;
		}
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){
			return;
		}
		
		if(can_toggle_camera == false)
		{
			return;
		}
		
		can_toggle_camera = false;
		StartCoroutine(reset_can_toggle_camera());
		
		camera_type++;
		if(camera_type==4)
		{
			camera_type = 1;
		}
		
		local_Car.GetComponent<Acceleration_net>().toggle_Camera_from_type(camera_type);
	}

	private void handle_toggle_Camera_for_Tutorial()
	{
		/* --- 处于 第二界面时 --- */
		if(is_showing_2rd_screen == true){
			return;
		}
		
		if(can_toggle_camera == false)
		{
			return;
		}
		
		can_toggle_camera = false;
		StartCoroutine(reset_can_toggle_camera());
		
		camera_type++;
		if(camera_type==4)
		{
			camera_type = 1;
		}
		
		local_Car.GetComponent<Acceleration_net>().toggle_Camera_from_type(camera_type);
	}
	
	/// <summary>
	/// Re-enables switching at once and records the current camera_type in
	/// Camera_type_before_tunnel, without changing the camera.
	/// </summary>
	public void Camera_reset()
	{
		can_toggle_camera = true;
		
		Camera_type_before_tunnel = camera_type;
	}

	/// <summary>
	/// Re-enables switching, forces camera_type to 1 and applies it to the local car.
	/// </summary>
	public void Camera_reset_old()
	{
		can_toggle_camera = true;
		
		camera_type = 1;
		
		local_Car.GetComponent<Acceleration_net>().toggle_Camera_from_type(camera_type);
	}
	
	/// <summary>
	/// Types 1, 2 and 3 each call their own Acceleration_net method; any other value does nothing.
	/// camera_type is not updated here.
	/// </summary>
	public void ensure__toggle_Camera(int to_type)
	{
		if(to_type == 2)
		{
			local_Car.GetComponent<Acceleration_net>().ensure__toggle_Camera_to_type_2();
		}else if(to_type == 1)
		{
			local_Car.GetComponent<Acceleration_net>().ensure__toggle_Camera_to_type_1();
		}else if(to_type == 3)
		{
			local_Car.GetComponent<Acceleration_net>().ensure__toggle_Camera_to_type_3();
		}
	}

	private IEnumerator reset_can_toggle_camera()
	{
		// 0.3 s debounce before the next camera switch is accepted.
		yield return new WaitForSeconds(0.3f);
		
		can_toggle_camera = true;
	}
	#endregion
	
	/// <summary>
	/// Writes the speed label and stores the value in the static current_carSpeed.
	/// </summary>
	public void contrl_show_speed (int car_speed) {
		show_speed_UILabel.text = "" + car_speed + " Km/h";
		current_carSpeed = car_speed;
		
	}
	
	public void check_Btn____in_bottomLeft_corner()
	{
	}
	
	/// <summary>
	/// Splits the speed into digits, e.g. 237 → i0 = 2, i1 = (237 - 200) / 10 = 3, i2 = 7. Hundreds
	/// and tens are redrawn on every call; the ones digit at most every 0.1 s. At 1000 or more, i0
	/// is 10 or above, so no hundreds object is shown.
	/// </summary>
	public void contrl_show_speed_02(int speed_value)
	{
		int i0 = speed_value/100;
		
		int i1 = (speed_value - i0*100)/10;
		
		int i2 = speed_value%10;
		
		for(int i = 0; i <= 9; i++)
		{
			if(i == i0)
			{
				show_speed_position_01[i].SetActive(true);
			}else
			{
				show_speed_position_01[i].SetActive(false);
			}
		}
		
		for(int i = 0; i <= 9; i++)
		{
			if(i == i1)
			{
				show_speed_position_02[i].SetActive(true);
			}else
			{
				show_speed_position_02[i].SetActive(false);
			}
		}
		
		/* --- 0.1秒, 才更新个位数--- */
		if(can_update_one_value == true)
		{
			can_update_one_value = false;
			
			// The reset coroutine starts only while the panel is active. If it is inactive,
			// can_update_one_value stays false, freezing the ones digit until resetParameter_02
			// sets it back to true.
			if(this.gameObject.activeSelf == true)
			{
				StartCoroutine(reset_can_update_one_value());
			}
			
			for(int i = 0; i <= 9; i++)
			{
				if(i == i2)
				{
					show_speed_position_03[i].SetActive(true);
				}else
				{
					show_speed_position_03[i].SetActive(false);
				}
			}
		}
	}
	
	private IEnumerator reset_can_update_one_value()
	{
		yield return new WaitForSeconds(0.1f);
		
		can_update_one_value = true;
	}
	
	/// <summary>
	/// Re-enables the ones digit, shows the total-lap image for stagePass_need_lap, and resets the
	/// current-lap image to lap 0.
	/// </summary>
	public void resetParameter_02()
	{
		can_update_one_value = true;
		
		//发圈数
		control_show_total_Lap_label(totalALL_net.stagePass_need_lap); //如: 4.
		//流动圈数
		control_show_current_Lap_label(0);
		//玩家名次排列
		Control_show_Rank_label(1);
		//参赛人数
		Control_show_Rank_back_label(6);
	}
	
	public void Control_show_Rank_back_label(int total_playerCount)
	{
	}
	
	public void resetParameter_for_control_danqi_show()
	{
	}

	/// <summary>
	/// Need 4 shows index 1, 3 shows index 2, 2 shows index 3; any other value shows index 0. The
	/// result depends only on the argument.
	/// </summary>
	public void control_show_total_Lap_label(int lap_need_pass_Stage)
	{
		
		for(int i= 0;i<show_total_Lap_label.Length;i++)
		{
			if(lap_need_pass_Stage == 4)
			{
				show_total_Lap_label[0].SetActive(false);
				show_total_Lap_label[1].SetActive(true);
				show_total_Lap_label[2].SetActive(false);
				show_total_Lap_label[3].SetActive(false);
			}else if(lap_need_pass_Stage == 3)
			{
				show_total_Lap_label[0].SetActive(false);
				show_total_Lap_label[1].SetActive(false);
				show_total_Lap_label[2].SetActive(true);
				show_total_Lap_label[3].SetActive(false);
			}else if(lap_need_pass_Stage == 2)
			{
				show_total_Lap_label[0].SetActive(false);
				show_total_Lap_label[1].SetActive(false);
				show_total_Lap_label[2].SetActive(false);
				show_total_Lap_label[3].SetActive(true);
			}else
			{
				show_total_Lap_label[0].SetActive(true);
				show_total_Lap_label[1].SetActive(false);
				show_total_Lap_label[2].SetActive(false);
				show_total_Lap_label[3].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Lap 0–3 shows the matching index; lap 4 hides every entry; any other value leaves the images
	/// unchanged.
	/// </summary>
	public void control_show_current_Lap_label(int current_Lap)
	{
		
		for(int i= 0;i<show_current_Lap_label.Length;i++)
		{
			if(current_Lap == 4)
			{
				show_current_Lap_label[0].SetActive(false);
				show_current_Lap_label[1].SetActive(false);
				show_current_Lap_label[2].SetActive(false);
				show_current_Lap_label[3].SetActive(false);
			}else if(current_Lap == 3)
			{
				show_current_Lap_label[0].SetActive(false);
				show_current_Lap_label[1].SetActive(false);
				show_current_Lap_label[2].SetActive(false);
				show_current_Lap_label[3].SetActive(true);
			}else if(current_Lap == 2)
			{
				show_current_Lap_label[0].SetActive(false);
				show_current_Lap_label[1].SetActive(false);
				show_current_Lap_label[2].SetActive(true);
				show_current_Lap_label[3].SetActive(false);
			}else if(current_Lap == 1)
			{
				show_current_Lap_label[0].SetActive(false);
				show_current_Lap_label[1].SetActive(true);
				show_current_Lap_label[2].SetActive(false);
				show_current_Lap_label[3].SetActive(false);
			}else if(current_Lap == 0)
			{
				show_current_Lap_label[0].SetActive(true);
				show_current_Lap_label[1].SetActive(false);
				show_current_Lap_label[2].SetActive(false);
				show_current_Lap_label[3].SetActive(false);
			}
		}
	}

	/* --- 玩家名次排列 --- */
	public void Control_show_Rank_label(int player_current_rank)
	{
		
	}

	/// <summary>
	/// Brings the panel to its start-of-race look: drift button and mode widgets match the stored
	/// manipulate type, the full indicator and tips are hidden, the left slot is cleared with -1,
	/// every info label is hidden, and the face is chosen.
	/// </summary>
	public void contrl_show_on_enter()
	{
		
		decide_show__drift_btn();
		
		reset__danqi();
		
		decide_show_mani_type(totalALL_net.manipulate_type);
		decide_show__turn_left_and_right(totalALL_net.manipulate_type);
		
		is_btn_forward_being_pressed = false;
		
		/* --- 设置一开始 Left_down 的按钮图标为正确.(向后按钮 or 触屏按钮) --- */
		left_down_corner_State = 2;
		
		lastLap_tip.SetActive(false);
		wrong_direction_tip.SetActive(false);
		
		decide_show__Left_daoju(-1);
		
		hide__show_CarName_on_missile_Hit();
		hide__show_CarName_on_Spider_Hit();
		hide__label__missile_coming();
		hide__show_CarName_on_ink_Hit();
		hide__label__ink_coming();
		hide__label__claw_coming();
		decide_girl_face();
	}
	
	/// <summary>
	/// Hides the same six info labels as contrl_show_on_enter, since their hide timers stop while
	/// the panel is inactive.
	/// </summary>
	public void hide_all_infos_from_pauseGame()
	{
		hide__show_CarName_on_missile_Hit();
		hide__show_CarName_on_Spider_Hit();
		hide__label__missile_coming();
		hide__show_CarName_on_ink_Hit();
		hide__label__ink_coming();
		hide__label__claw_coming();
	}

	public void show___wrong_direction_tip()
	{
		wrong_direction_tip.SetActiveRecursively(true);
	}
	
	public void hide___wrong_direction_tip()
	{
		wrong_direction_tip.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Must run before any driving handler: it caches the car plus its NewDriving_net and
	/// CarControllerV2 components, which most handlers use without a null check.
	/// </summary>
	public void assign_NewDriving_of_local_Car(GameObject Car)
	{
		local_Car = Car;
		
		newDriving = Car.GetComponent<NewDriving_net>();
		Car_Controller = Car.GetComponent<CarControllerV2>();
	}
	
	public void assign_scene01_control_net(scene01_control_net scene_contrl)
	{
		scene01_contrl_net = scene_contrl;
	}
	
	private void check_show_Sign_of_btn_forward_pressed()
	{
	}
	
	public void reset_Tutorial_current_step()
	{
		Panel_tutorial_script.reset_all_parameters();
	}

    #region 密码箱道具

	/// <summary>
	/// In a tutorial, only the first press at step 14 fires, through the tutorial twin; later
	/// presses do nothing. Outside a tutorial, a held missile starts the cooldown, is spent, and
	/// the new count is saved under the login name followed by "_missile_inGame_Num".
	/// </summary>
	private void btn_daoju_01_missile()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 14 && Panel_game_tutorial.btn_clicked[14] == false)
			{
				Panel_game_tutorial.btn_clicked[14] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
				
				handle_btn_daoju_01_missile_for_Tutorial();
			}
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(totalALL_net.missile_inGame_Num > 0)
		{
			handle_CD_btn_missile();
			
			totalALL_net.missile_inGame_Num--;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_missile_inGame_Num", totalALL_net.missile_inGame_Num);
			PlayerPrefs.Save();
			
			// missile__lv 0–4 fires one shot, 5–9 two shots, 10–12 three shots; above 12 the
			// missile is still spent but no shot is fired.
			if(totalALL_net.missile__lv <= 4)
			{
				StartCoroutine(auto_fire_missile__once());
			}else if(totalALL_net.missile__lv <= 9)
			{
				StartCoroutine(auto_fire_missile__twice());
			}else if(totalALL_net.missile__lv <= 12)
			{
				StartCoroutine(auto_fire_missile__three_times());
			}
		}else
		{
			// With no missiles left, the purchase panel opens with type 1 and the game pauses
			// behind it.
			show_auto_jifei__for_daoju(1);
			handle_on_buy_daoju_inGame();
		}
	}
	
	/// <summary>
	/// Public; fires one missile with no count, cooldown or gate checks.
	/// </summary>
	public void handle_btn_daoju_01_missile_for_Tutorial()
	{
		StartCoroutine(auto_fire_missile__once());
	}
	
	/// <summary>
	/// Fires one shot with its sound after a 0.3 s delay.
	/// </summary>
	private IEnumerator auto_fire_missile__once()
	{
		yield return new WaitForSeconds(0.3f);
		
		totalALL_as_btn.instance.audio_for_daoju_missile();
		scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
	}
	
	/// <summary>
	/// Shots at 0.3 s and 0.9 s after the start.
	/// </summary>
	private IEnumerator auto_fire_missile__twice()
	{
		yield return new WaitForSeconds(0.3f);
		
		totalALL_as_btn.instance.audio_for_daoju_missile();
		scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
		
		yield return new WaitForSeconds(0.6f);
		
		totalALL_as_btn.instance.audio_for_daoju_missile();
		scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
	}
	
	/// <summary>
	/// Shots at 0.3 s, 0.9 s and 1.5 s after the start.
	/// </summary>
	private IEnumerator auto_fire_missile__three_times()
	{
		yield return new WaitForSeconds(0.3f);
		
		totalALL_as_btn.instance.audio_for_daoju_missile();
		scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
		
		yield return new WaitForSeconds(0.6f);
		
		totalALL_as_btn.instance.audio_for_daoju_missile();
		scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
		
		yield return new WaitForSeconds(0.6f);
		
		totalALL_as_btn.instance.audio_for_daoju_missile();
		scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
	}
	
	/// <summary>
	/// Same pattern as the missile at tutorial step 15. The effect fires at once with its sound,
	/// then the count is decremented and saved; with none left, purchase type 2 opens.
	/// </summary>
	private void btn_daoju_02_invincible()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 15 && Panel_game_tutorial.btn_clicked[15] == false)
			{
				Panel_game_tutorial.btn_clicked[15] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
				
				handle_btn_daoju_02_invincible_for_Tutorial();
			}
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(totalALL_net.invincible_inGame_Num > 0)
		{
			handle_CD_btn_invincible();
			
			totalALL_as_btn.instance.audio_for_daoju_invincible();
			scene01_contrl_net.Btn_fire_daoju_02_invincible____for_danji();
			
			totalALL_net.invincible_inGame_Num--;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_invincible_inGame_Num", totalALL_net.invincible_inGame_Num);
			PlayerPrefs.Save();
		}else
		{
			show_auto_jifei__for_daoju(2);
			handle_on_buy_daoju_inGame();
		}
	}
	
	private void handle_btn_daoju_02_invincible_for_Tutorial()
	{
		totalALL_as_btn.instance.audio_for_daoju_invincible();
		scene01_contrl_net.Btn_fire_daoju_02_invincible____for_danji();
	}
	
	/// <summary>
	/// Tutorial step 16; same flow as invincible, passing 999 to the spider fire call, and opening
	/// purchase type 3 when none are left.
	/// </summary>
	private void btn_daoju_03_spider()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 16 && Panel_game_tutorial.btn_clicked[16] == false)
			{
				Panel_game_tutorial.btn_clicked[16] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
				
				handle_btn_daoju_03_spider_for_Tutorial();
			}
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(totalALL_net.spider_inGame_Num > 0)
		{
			handle_CD_btn_spider();
			
			totalALL_as_btn.instance.audio_for_daoju_spider();
			scene01_contrl_net.Btn_fire_daoju_05_spider____for_danji(999);
			
			totalALL_net.spider_inGame_Num--;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_spider_inGame_Num", totalALL_net.spider_inGame_Num);
			PlayerPrefs.Save();
		}else
		{
			show_auto_jifei__for_daoju(3);
			handle_on_buy_daoju_inGame();
		}
	}
	
	private void handle_btn_daoju_03_spider_for_Tutorial()
	{
		totalALL_as_btn.instance.audio_for_daoju_spider();
		scene01_contrl_net.Btn_fire_daoju_05_spider____for_danji(999);
	}
	
	/// <summary>
	/// Tutorial step 17. It only checks that danqi_inGame_Num is positive; it neither decrements
	/// the count nor starts the danqi cooldown here, and hands the use to
	/// Acceleration_net.Button_accel_daoju_inGame. With none left, purchase type 4 opens.
	/// </summary>
	private void btn_daoju_04_danqi()
	{
		/* --- tutorial未通过 --- */
		if(totalALL_net.has_finish_New_tutorial == 0)
		{
			return;
		}
		
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step == 17 && Panel_game_tutorial.btn_clicked[17] == false)
			{
				Panel_game_tutorial.btn_clicked[17] = true;
				totalALL_net.instance.handle_for__specified_click_btns();
				
				handle_btn_daoju_04_danqi_for_Tutorial();
			}
			return;
		}
		
		if(!check_button_can_Response())
		{
			return;
		}
		
		if(totalALL_net.danqi_inGame_Num > 0)
		{
			local_Car.GetComponent<Acceleration_net>().Button_accel_daoju_inGame();
		}else
		{
			show_auto_jifei__for_daoju(4);
			handle_on_buy_daoju_inGame();
		}
	}
	
	private void handle_btn_daoju_04_danqi_for_Tutorial()
	{
		local_Car.GetComponent<Acceleration_net>().handle_daoju_danqi_for_Tutorial();
	}
	
	/// <summary>
	/// The buy type is assigned before contrl_show_on_enter(3, 0) is called. Callers pass 1
	/// missile, 2 invincible, 3 spider and 4 danqi.
	/// </summary>
	private void show_auto_jifei__for_daoju(int _daoju_buy_type)
	{
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().daoju_buy_type = _daoju_buy_type;
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(3, 0);
	}
	
	/// <summary>
	/// Fires according to ctrl_show_things.daoju_up_index. This numbering differs from the left
	/// slot: here 2 is invincible, 3 missile and 4 accel. Index 1 does nothing, and every other
	/// case is skipped while game_drive_type is 2.
	/// </summary>
	private void btn_fire_daoju_up___New()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		switch(ctrl_show_things.daoju_up_index)
		{
			case 1:
				break;
			case 2:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_02_invincible____for_danji();
				}
				break;
			case 3:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
				}
				break;
			case 4:
				if(totalALL_net.game_drive_type != 2)
				{
					newDriving.Button_accel();
				}
				break;
			case 5:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_05_spider____for_danji(999);
				}
				break;
			case 6:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_06_claw____for_danji();
				}
				break;
			case 7:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_07_confuse___danji();
				}
				break;
			case 8:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_08_banana____three();
				}
				break;
			case 9:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_09_obstacle___danji();
				}
				break;
		}
	}
	
	/// <summary>
	/// Same dispatch as btn_fire_daoju_up___New, driven by ctrl_show_things.daoju_down_index.
	/// </summary>
	private void btn_fire_daoju_down___New()
	{
		if(!check_button_can_Response())
		{
			return;
		}
		
		switch(ctrl_show_things.daoju_down_index)
		{
			case 1:
				break;
			case 2:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_02_invincible____for_danji();
				}
				break;
			case 3:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_03_missile____for_danji();
				}
				break;
			case 4:
				if(totalALL_net.game_drive_type != 2)
				{
					newDriving.Button_accel();
				}
				break;
			case 5:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_05_spider____for_danji(999);
				}
				break;
			case 6:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_06_claw____for_danji();
				}
				break;
			case 7:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_07_confuse___danji();
				}
				break;
			case 8:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_08_banana____three();
				}
				break;
			case 9:
				if(totalALL_net.game_drive_type != 2)
				{
					scene01_contrl_net.Btn_fire_daoju_09_obstacle___danji();
				}
				break;
		}
	}
	
	/// <summary>
	/// Does nothing after the game finishes. It sets game_drive_type to 1 before dispatching, which
	/// also lifts the game_drive_type == 2 block in the up/down fire handlers. Cases 4, 7, 27 and
	/// 37 fire nothing.
	/// </summary>
	public void btn_fire_daoju_02___for_AI_to_player(int daoju_type)
	{
		if(totalALL_net.has_finish_game)
		{
			return;
		}
		
		totalALL_net.game_drive_type = 1;
		
		switch(daoju_type)
		{
			case 1:
				scene01_contrl_net.Btn_fire_daoju_01_ink___for_AI_to_player();
				break;
			case 2:
				scene01_contrl_net.Btn_fire_daoju_02_invincible___for_AI_to_player();
				break;
			case 3:
				scene01_contrl_net.Btn_fire_daoju_03_missile___for_AI_to_player();
				break;
			case 13:
				// Random.Range(0, 100) returns 0–99, so values 0–30 (31 of 100) aim the missile at
				// the sky, and the rest at the player.
				int random_value = Random.Range(0, 100);
				if(random_value <= 30)
				{
					scene01_contrl_net.Btn_fire_daoju_03_missile___for_AI_to_sky();
				}else
				{
					scene01_contrl_net.Btn_fire_daoju_03_missile___for_AI_to_player();
				}
				break;
			case 4:
				break;
			case 5:
				scene01_contrl_net.Btn_fire_daoju_05_spider___for_AI_to_player();
				break;
			case 6:
				scene01_contrl_net.Btn_fire_daoju_06_claw___for_AI_to_player();
				break;
			case 7:
				break;
			case 17:
				scene01_contrl_net.Btn_fire_daoju_07_confuse_Person___for_AI_to_player();
				break;
			case 27:
				break;
			case 37:
				break;
			case 8:
				scene01_contrl_net.Btn_fire_daoju_08_banana___for_AI_to_player();
				break;
			case 9:
				scene01_contrl_net.Btn_fire_daoju_09_obstacle___for_AI_to_player();
				break;
		}
	}
	
	/// <summary>
	/// The string-based Stop/StartCoroutine pair lets each new hit cancel the pending hide, so the
	/// label stays up for 2 s after the latest call.
	/// </summary>
	public void handle_show_CarName_on_missile_Hit(string _info)
	{
		StopCoroutine("hide_label_info_of_Missile_hit");
		label_info_of_Missile_hit.SetActiveRecursively(true);
		label_info_of_Missile_hit.GetComponent<UILabel>().text = "" + _info;
		StartCoroutine("hide_label_info_of_Missile_hit", 2f);
	}
	
	private IEnumerator hide_label_info_of_Missile_hit(float time_to_show)
	{
		yield return new WaitForSeconds(time_to_show);
		
		label_info_of_Missile_hit.SetActive(false);
	}
	
	private void hide__show_CarName_on_missile_Hit()
	{
		label_info_of_Missile_hit.SetActive(false);
	}
	
	public void handle_show_CarName_on_Spider_Hit(string _info)
	{
		StopCoroutine("hide_label_info_of_Spider_hit");
		label_info_of_Spider_hit.SetActiveRecursively(true);
		label_info_of_Spider_hit.GetComponent<UILabel>().text = "" + _info;
		StartCoroutine("hide_label_info_of_Spider_hit", 2f);
	}
	
	private IEnumerator hide_label_info_of_Spider_hit(float time_to_show)
	{
		yield return new WaitForSeconds(time_to_show);
		
		label_info_of_Spider_hit.SetActive(false);
	}
	
	private void hide__show_CarName_on_Spider_Hit()
	{
		label_info_of_Spider_hit.SetActive(false);
	}
	
	/// <summary>
	/// Uses the same restartable timer as the hit labels, held for 2.5 s.
	/// </summary>
	public void handle_show__label__missile_coming()
	{
		StopCoroutine("hide____missile_coming");
		label__missile_coming.SetActiveRecursively(true);
		StartCoroutine("hide____missile_coming", 2.5f);
	}
	
	private IEnumerator hide____missile_coming(float time_to_show)
	{
		yield return new WaitForSeconds(time_to_show);
		
		label__missile_coming.SetActive(false);
	}
	
	private void hide__label__missile_coming()
	{
		label__missile_coming.SetActive(false);
	}
	
	public void handle_show_CarName_on_ink_Hit(string _info)
	{
		StopCoroutine("hide_label_info_of_ink_hit");
		label_info_of_ink_hit.SetActiveRecursively(true);
		label_info_of_ink_hit.GetComponent<UILabel>().text = "" + _info;
		StartCoroutine("hide_label_info_of_ink_hit", 2f);
	}
	
	private IEnumerator hide_label_info_of_ink_hit(float time_to_show)
	{
		yield return new WaitForSeconds(time_to_show);
		
		label_info_of_ink_hit.SetActive(false);
	}
	
	private void hide__show_CarName_on_ink_Hit()
	{
		label_info_of_ink_hit.SetActive(false);
	}
	
	/// <summary>
	/// Uses the same restartable 2.5 s timer as the missile warning.
	/// </summary>
	public void handle_show__label__ink_coming()
	{
		StopCoroutine("hide____ink_coming");
		label__ink_coming.SetActiveRecursively(true);
		StartCoroutine("hide____ink_coming", 2.5f);
	}
	
	private IEnumerator hide____ink_coming(float time_to_show)
	{
		yield return new WaitForSeconds(time_to_show);
		
		label__ink_coming.SetActive(false);
	}
	
	private void hide__label__ink_coming()
	{
		label__ink_coming.SetActive(false);
	}
	
	/// <summary>
	/// Uses the same restartable 2.5 s timer as the missile warning.
	/// </summary>
	public void handle_show__label__claw_coming()
	{
		StopCoroutine("hide____claw_coming");
		label__claw_coming.SetActiveRecursively(true);
		StartCoroutine("hide____claw_coming", 2.5f);
	}
	
	private IEnumerator hide____claw_coming(float time_to_show)
	{
		yield return new WaitForSeconds(time_to_show);
		
		label__claw_coming.SetActive(false);
	}
	
	private void hide__label__claw_coming()
	{
		label__claw_coming.SetActive(false);
	}
    #endregion

    #region CD  handle
	/// <summary>
	/// Each upgrade level takes one second off the 15 s base, e.g. level 3 → 12 s.
	/// </summary>
	private void decide_all_time_CD()
	{
		time_CD_danqi = time_CD_danqi_original - totalALL_net.danqi__CD_lv * 1f;
		time_CD_invincible = time_CD_invincible_original - totalALL_net.invincible__CD_lv * 1f;
		time_CD_spider = time_CD_spider_original - totalALL_net.spider__CD_lv * 1f;
		time_CD_missile = time_CD_missile_original - totalALL_net.missile__CD_lv * 1f;
	}
	
	/// <summary>
	/// Turns seconds into progress per second, e.g. 12 s → about 0.0833.
	/// </summary>
	private void decide_all_gra_speed()
	{
		danqi_gra_speed = 1f / time_CD_danqi;
		invincible_gra_speed = 1f / time_CD_invincible;
		spider_gra_speed = 1f / time_CD_spider;
		missile_gra_speed = 1f / time_CD_missile;
	}
	
	/// <summary>
	/// Times must be computed before speeds, because decide_all_gra_speed reads them.
	/// </summary>
	public void decide_things_for_CD()
	{
		decide_all_time_CD();
		decide_all_gra_speed();
	}
	
	/// <summary>
	/// Public so a cooldown can be started from outside. It restarts progress at 0, covers the
	/// button fully and disables its collider until auto_check_danqi finishes the cooldown.
	/// </summary>
	public void handle_CD_btn_danqi()
	{
		is_danqi_gra_changing = true;
		gra_value_danqi = 0f;
		fore_mask_danqi.fillAmount = 1f;
		btn_boxCollider_danqi.enabled = false;
	}
	
	private void handle_CD_btn_invincible()
	{
		is_invincible_gra_changing = true;
		gra_value_invincible = 0f;
		fore_mask_invincible.fillAmount = 1f;
		btn_boxCollider_invincible.enabled = false;
	}
	
	private void handle_CD_btn_spider()
	{
		is_spider_gra_changing = true;
		gra_value_spider = 0f;
		fore_mask_spider.fillAmount = 1f;
		btn_boxCollider_spider.enabled = false;
	}
	
	private void handle_CD_btn_missile()
	{
		is_missile_gra_changing = true;
		gra_value_missile = 0f;
		fore_mask_missile.fillAmount = 1f;
		btn_boxCollider_missile.enabled = false;
	}
	
	/// <summary>
	/// Stops the cooldown, clears the mask and re-enables the collider; the other three finish
	/// methods follow the same steps.
	/// </summary>
	private void handle_finish_CD_danqi()
	{
		is_danqi_gra_changing = false;
		gra_value_danqi = 0f;
		fore_mask_danqi.fillAmount = 0f;
		btn_boxCollider_danqi.enabled = true;
	}
	
	private void handle_finish_CD_invincible()
	{
		is_invincible_gra_changing = false;
		gra_value_invincible = 0f;
		fore_mask_invincible.fillAmount = 0f;
		btn_boxCollider_invincible.enabled = true;
	}
	
	private void handle_finish_CD_spider()
	{
		is_spider_gra_changing = false;
		gra_value_spider = 0f;
		fore_mask_spider.fillAmount = 0f;
		btn_boxCollider_spider.enabled = true;
	}
	
	private void handle_finish_CD_missile()
	{
		is_missile_gra_changing = false;
		gra_value_missile = 0f;
		fore_mask_missile.fillAmount = 0f;
		btn_boxCollider_missile.enabled = true;
	}
	
	/// <summary>
	/// Stops all four cooldowns, clears every mask and enables every collider, then runs
	/// decide_mask_girl_skills. If has_finish_tutorial is 0, masks and colliders are cleared and
	/// enabled again afterwards.
	/// </summary>
	public void reset_all_CD()
	{
		is_danqi_gra_changing = false;
		is_invincible_gra_changing = false;
		is_spider_gra_changing = false;
		is_missile_gra_changing = false;
		
		gra_value_danqi = 0f;
		gra_value_invincible = 0f;
		gra_value_spider = 0f;
		gra_value_missile = 0f;
		
		hide_all_fore_mask();
		enable_all_btn_boxColliders();
		
		decide_mask_girl_skills();
		
		if(totalALL_net.has_finish_tutorial == 0)
		{
			hide_all_fore_mask();
			enable_all_btn_boxColliders();
		}
	}
	
	public void decide_mask_girl_skills()
	{
	}
	
	/// <summary>
	/// Covers the mask fully but leaves the collider enabled, so the button still takes presses
	/// under a full mask.
	/// </summary>
	private void mask_skill_invincible()
	{
		fore_mask_invincible.fillAmount = 1f;
		btn_boxCollider_invincible.enabled = true;
	}
	
	private void mask_skill_spider()
	{
		fore_mask_spider.fillAmount = 1f;
		btn_boxCollider_spider.enabled = true;
	}
	
	private void mask_skill_missile()
	{
		fore_mask_missile.fillAmount = 1f;
		btn_boxCollider_missile.enabled = true;
	}
	
	private void enable_all_btn_boxColliders()
	{
		btn_boxCollider_danqi.enabled = true;
		btn_boxCollider_invincible.enabled = true;
		btn_boxCollider_spider.enabled = true;
		btn_boxCollider_missile.enabled = true;
	}
	
	private void hide_all_fore_mask()
	{
		fore_mask_danqi.fillAmount = 0f;
		fore_mask_invincible.fillAmount = 0f;
		fore_mask_spider.fillAmount = 0f;
		fore_mask_missile.fillAmount = 0f;
	}
	
	/// <summary>
	/// Adds elapsed time times speed each frame: at 1/12 per second and 0.016 s frames, that is
	/// about 0.00133 a frame, reaching 1 after 12 s of unpaused frames, when handle_finish_CD_danqi
	/// clears the mask.
	/// </summary>
	private void auto_check_danqi()
	{
		if(!is_danqi_gra_changing)
		{
			return;
		}
		
		gra_value_danqi += Time.deltaTime * danqi_gra_speed;
		fore_mask_danqi.fillAmount = 1f - gra_value_danqi;
		
		if(gra_value_danqi >= 1f)
		{
			handle_finish_CD_danqi();
		}
	}
	
	private void auto_check_invincible()
	{
		if(!is_invincible_gra_changing)
		{
			return;
		}
		
		gra_value_invincible += Time.deltaTime * invincible_gra_speed;
		fore_mask_invincible.fillAmount = 1f - gra_value_invincible;
		
		if(gra_value_invincible >= 1f)
		{
			handle_finish_CD_invincible();
		}
	}
	
	private void auto_check_spider()
	{
		if(!is_spider_gra_changing)
		{
			return;
		}
		
		gra_value_spider += Time.deltaTime * spider_gra_speed;
		fore_mask_spider.fillAmount = 1f - gra_value_spider;
		
		if(gra_value_spider >= 1f)
		{
			handle_finish_CD_spider();
		}
	}
	
	private void auto_check_missile()
	{
		if(!is_missile_gra_changing)
		{
			return;
		}
		
		gra_value_missile += Time.deltaTime * missile_gra_speed;
		fore_mask_missile.fillAmount = 1f - gra_value_missile;
		
		if(gra_value_missile >= 1f)
		{
			handle_finish_CD_missile();
		}
	}
	
	/// <summary>
	/// While paused, no cooldown advances; progress resumes from the same value afterwards.
	/// </summary>
	private void auto_check_all_CD()
	{
		if(is_pause_game)
		{
			return;
		}
		
		auto_check_danqi();
		auto_check_invincible();
		auto_check_spider();
		auto_check_missile();
	}
    #endregion
	
	/// <summary>
	/// Tutorial step 5 hides the step-5 objects.
	/// </summary>
	public void handle_for_New_Tutorial_step_5()
	{
		for(int i = 0; i < total_step_5_obj.Length; i++)
		{
			total_step_5_obj[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Tutorial step 6 shows the step-5 objects again and hides the step-6 objects.
	/// </summary>
	public void handle_for_New_Tutorial_step_6()
	{
		for(int i = 0; i < total_step_5_obj.Length; i++)
		{
			total_step_5_obj[i].SetActive(true);
		}
		
		for(int i = 0; i < total_step_6_obj.Length; i++)
		{
			total_step_6_obj[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Ending step 6 shows both groups.
	/// </summary>
	public void handle_for_over_New_Tutorial_step_6()
	{
		for(int i = 0; i < total_step_5_obj.Length; i++)
		{
			total_step_5_obj[i].SetActive(true);
		}
		
		for(int i = 0; i < total_step_6_obj.Length; i++)
		{
			total_step_6_obj[i].SetActive(true);
		}
	}
	
    private void OnGUI ()
    {
    }
}
