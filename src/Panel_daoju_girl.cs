/*
 * Drives a Unity upgrade screen with two independent carousels: one cycles through four girls and
 * one through four daoju, each selected by a static index from 1 to 4 that keeps its value when
 * the panel is closed and reopened. Every button handler first returns if a secondary screen, an
 * in-app purchase or a money popup is active. It then changes an index, or spends resources, and
 * calls handle__change_for_girl_index or handle__change_for_daoju_index, which toggle GameObjects
 * to match the shared totalALL_net state. Purchases and upgrades deduct from totalALL_net fields,
 * write each changed value to PlayerPrefs under the login-name prefix and save, while a money or
 * clip shortfall opens Panel_auto_jifei instead. contrl_show_on_enter is the entry point: it
 * activates the panel, starts the slide-up of middle_obj and refreshes both carousels.
 */
using UnityEngine;

public class Panel_daoju_girl : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start rather than Awake, so it stays null until the panel has been active for
	/// its first frame.
	/// </summary>
	public static Panel_daoju_girl instance;
	/// <summary>
	/// Raised by btn_auto_jifei and go_to_buy_all_skill__clip when Panel_auto_jifei opens. This
	/// class only ever sets it to true, and while it is true every button handler here returns at
	/// once. Being static, it is shared by every instance of the panel.
	/// </summary>
	public static bool  is_showing_2rd_screen;
	/// <summary>
	/// Starts at 999, the same value decide___phone_type returns when no ratio band matches.
	/// </summary>
	private int phone_type = 999;
	public GameObject middle_obj;
	public Transform refer_downpoint;
	public Transform refer_uppoint;
	/// <summary>
	/// Set by Start_moving_on_enter and cleared by auto_move_up once middle_obj reaches
	/// refer_uppoint. Update moves the object only while this is true.
	/// </summary>
	private bool is_moving_up;
	/// <summary>
	/// Units per second along middle_obj's local up axis. With 1 and a 60 fps frame, the object
	/// moves about 0.0167 units per frame.
	/// </summary>
	public float move_speed = 1f;
	/// <summary>
	/// Static and starting at 1, so the chosen girl persists across openings of the panel.
	/// btn_next_girl and btn_last_girl keep it in 1..4 by wrapping. It also indexes
	/// totalALL_net.has_girl and girl_PriceNew directly, so those arrays need slots up to index 4.
	/// </summary>
	public static int current_girl_index = 1;
	/// <summary>
	/// Follows the same 1..4 wrapping rule as current_girl_index. It selects which level pair
	/// (danqi, invincible, spider or missile) every daoju display, price lookup and upgrade reads.
	/// </summary>
	public static int current_daoju_index = 1;
	public GameObject girl_01;
	public GameObject girl_02;
	public GameObject girl_03;
	public GameObject girl_04;
	/// <summary>
	/// Only girls 2 to 4 have dark variants. Girl 1 is always shown lit by
	/// decide_2nd_batch_from___girl_index.
	/// </summary>
	public GameObject girl_02__dark;
	public GameObject girl_03__dark;
	public GameObject girl_04__dark;
	public GameObject girl_01_Name;
	public GameObject girl_02_Name;
	public GameObject girl_03_Name;
	public GameObject girl_04_Name;
	public GameObject total_about__hire_girl;
	public GameObject sign_unknown;
	/// <summary>
	/// btn_buy_girl_obj is shown for unowned girls 1 to 3 and btn_buy_girl_RMB_obj for unowned girl
	/// 4, as chosen in decide_4th_batch_from___girl_index.
	/// </summary>
	public GameObject btn_buy_girl_obj;
	public GameObject btn_buy_girl_RMB_obj;
	public GameObject girl_01__show_point;
	public GameObject girl_02__show_point;
	public GameObject girl_03__show_point;
	public GameObject girl_04__show_point;
	/// <summary>
	/// These are shown cumulatively by girl index, so a higher girl shows every sign of the lower
	/// ones plus her own.
	/// </summary>
	public GameObject skill_02_sign_invincible;
	public GameObject skill_03_sign_spider;
	public GameObject skill_04_sign_missile;
	public GameObject sign__danqi;
	public GameObject sign__invincible;
	public GameObject sign__spider;
	public GameObject sign__missile;
	public GameObject sign__daoju_Time_up;
	public GameObject sign__daoju_Missile_up;
	public GameObject intro__daoju_Time_up;
	public GameObject intro__daoju_Missile_up;
	/// <summary>
	/// Each upgrade line has one clip sign per daoju plus a shared "all" sign.
	/// decide_3rd_batch_from___daoju_index shows at most one sign per line, depending on the level.
	/// </summary>
	public GameObject sign__clip_danqi__posi_01;
	public GameObject sign__clip_invincible__posi_01;
	public GameObject sign__clip_spider__posi_01;
	public GameObject sign__clip_missile__posi_01;
	public GameObject sign__clip_all__posi_01;
	public GameObject sign__clip_danqi__posi_02;
	public GameObject sign__clip_invincible__posi_02;
	public GameObject sign__clip_spider__posi_02;
	public GameObject sign__clip_missile__posi_02;
	public GameObject sign__clip_all__posi_02;
	/// <summary>
	/// Twelve level pips per upgrade line. decide_2nd_batch_from___daoju_index lights entries 0 to
	/// level-1, so a level must never exceed the array length.
	/// </summary>
	public GameObject[] line_01_daoju_up = new GameObject[12];
	public GameObject[] line_02_daoju_up = new GameObject[12];
	public GameObject Total__Left__01__obj;
	public GameObject Total__show_Skill__obj;
	public GameObject Total__Right__01__obj;
	public GameObject Total__Right__02__obj;
	/// <summary>
	/// A start scale with y at 0 makes each panel grow vertically from flat to full height when its
	/// do_iTween_for_ method runs.
	/// </summary>
	public Vector3 begin_localScale__Total__Left = new Vector3 (1, 0, 1);
	public Vector3 end_localScale___Total__Left = new Vector3 (1, 1, 1);
	public float do_iTween_time_Total__Left__01 = 0.5f;
	public Vector3 begin_localScale__show_Skill = new Vector3 (1, 0, 1);
	public Vector3 end_localScale__show_Skill = new Vector3 (1, 1, 1);
	public float do_iTween_time__show_Skill = 0.5f;
	/// <summary>
	/// Shared by both right panels. Total__Right__02__obj also reuses
	/// do_iTween_time_Total__Right__01 as its duration.
	/// </summary>
	public Vector3 begin_localScale__Total__Right = new Vector3 (1, 0, 1);
	public Vector3 end_localScale___Total__Right = new Vector3 (1, 1, 1);
	public float do_iTween_time_Total__Right__01 = 0.5f;
	public GameObject Panel_auto_jifei_obj;
	/// <summary>
	/// Each line has a max-level panel and a not-full panel. decide_4th_batch_from___daoju_index
	/// shows exactly one of each pair for daoju 1 to 4.
	/// </summary>
	public GameObject total_max_lv__line_01;
	public GameObject total_max_lv__line_02;
	public GameObject total_not_full_lv__line_01;
	public GameObject total_not_full_lv__line_02;

	/// <summary>
	/// Touched only when the selected daoju's second line is at level 12: daoju 1 to 3 show the
	/// Time_up intro and daoju 4 shows the Missile_up intro. Below level 12 neither object is
	/// changed, so each keeps its previous state.
	/// </summary>
	public GameObject full_lv__intro__daoju_Time_up;
	public GameObject full_lv__intro__daoju_Missile_up;

	// >>choose your device:iPhone、Android.
	int decide___phone_type (int Screen_width, int Screen_height)
	{
		int temp_type = 999;
		// The float casts matter because integer division would truncate, for example turning
		// 1136/640 into 1.
		float current_proportion = (float)Screen_width / (float)Screen_height;
		// Ratios are tested in order against narrow closed bands. For example, 1136 by 640 gives
		// 1.775, inside the first band, so the result is 1. 1024 by 768 gives about 1.333, which
		// matches no band and falls through to 999. A ratio between bands, such as 1.72, also
		// gives 999.
		if (current_proportion >= 1.77f && current_proportion <= 1.78f) {
			//iPhone5、iPod5
			temp_type = 1;
		} else if (current_proportion >= 1.7f && current_proportion <= 1.71f) {
			//iPhone3GS、iPhone4、iPhone4S、ipodTouch4：
			temp_type = 2;
		} else if (current_proportion >= 1.66f && current_proportion <= 1.67f) {
			//ipad23\ipad3\ipad4\ipad_mini：
			temp_type = 3;
		} else if (current_proportion >= 1.49f && current_proportion <= 1.51f) {
			//nexsus7/nexsus10/
			temp_type = 4;
		} else if (current_proportion >= 1.59f && current_proportion <= 1.61f) {
			//Samsung Galaxy Note(800x1280)
			temp_type = 5;
		} else {
			temp_type = 999;
		}

		return temp_type;

	}
	
	void Awake ()
	{

		if (totalALL_net.is_iPhone_Version) {
			// Screen.width and Screen.height are the current display's pixel sizes, so the ratio
			// depends on orientation: only a landscape screen gives a value above 1.
			int temp_width = Screen.width;
			int temp_height = Screen.height;
			phone_type = decide___phone_type (temp_width, temp_height);
			phone_type = 9999;
			switch (phone_type) {
				case 1:
						break;
				case 2:
						break;
				case 3:
						break;
				case 4:
				case 5:
						break;
				case 9999:
						break;
				default:
						break;
			}
		}
		
	}
	
	// Use this for initialization
	void Start ()
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame, but auto_move_up does nothing unless a slide started by
		// Start_moving_on_enter is in progress.
		auto_move_up ();


	}

	void  Start_moving_on_enter ()
	{
		// Snapping to the lower reference first makes every opening replay the same slide,
		// wherever the last one stopped.
		middle_obj.transform.position = refer_downpoint.position;
		is_moving_up = true;
	}

	void auto_move_up ()
	{
		if (is_moving_up == true) {
			// Translate in Space.Self moves along middle_obj's own up axis. Scaling by
			// Time.deltaTime makes the speed independent of frame rate.
			middle_obj.transform.Translate (Vector3.up * Time.deltaTime * move_speed, Space.Self);
			// The stop test compares world y, so it ends the slide only if the local up axis
			// raises the object in world space. Snapping on overshoot lands the object exactly on
			// refer_uppoint.
			if (middle_obj.transform.position.y > refer_uppoint.position.y) {
				is_moving_up = false;
				middle_obj.transform.position = refer_uppoint.position;

			}
		}
	}

	// >>2nd batch.
	void decide_2nd_batch_from___girl_index (int _girl_index)
	{
		// Every figure and dark variant is hidden first, so only the branch below decides what
		// stays visible. An index outside 1..4 leaves all of them hidden.
		girl_01.SetActive (false);
		girl_02.SetActive (false);
		girl_03.SetActive (false);
		girl_04.SetActive (false);

		girl_02__dark.SetActive (false);
		girl_03__dark.SetActive (false);
		girl_04__dark.SetActive (false);
		
		switch (_girl_index) {
		case 1:
			girl_01.SetActive (true);
			break;
		case 2:
			// A has_girl value of 1 means owned. Any other value shows the dark figure instead.
			if (totalALL_net.has_girl [2] == 1) {
				girl_02.SetActive (true);
				girl_02__dark.SetActive (false);
			} else {
				girl_02.SetActive (false);
				girl_02__dark.SetActive (true);
			}
			break;
		case 3:
			if (totalALL_net.has_girl [3] == 1) {
				girl_03.SetActive (true);
				girl_03__dark.SetActive (false);
			} else {
				girl_03.SetActive (false);
				girl_03__dark.SetActive (true);
			}
			break;
		case 4:
			if (totalALL_net.has_girl [4] == 1) {
				girl_04.SetActive (true);
				girl_04__dark.SetActive (false);
			} else {
				girl_04.SetActive (false);
				girl_04__dark.SetActive (true);
			}
			break;

		default:
			break;
		}
	}

	// >>3rd batch.
	void decide_3rd_batch_from___girl_index (int _girl_index)
	{
		// One name per index: everything is hidden, then the match is shown, and an unknown index
		// shows no name.
		girl_01_Name.SetActive (false);
		girl_02_Name.SetActive (false);
		girl_03_Name.SetActive (false);
		girl_04_Name.SetActive (false);
		
		switch (_girl_index) {
		case 1:
			girl_01_Name.SetActive (true);
			break;
		case 2:
			girl_02_Name.SetActive (true);
			break;
		case 3:
			girl_03_Name.SetActive (true);
			break;
		case 4:
			girl_04_Name.SetActive (true);
			break;
			
		default:
			break;
		}
	}

	// >>4th batch.
	void decide_4th_batch_from___girl_index (int _girl_index)
	{
		// This batch indexes has_girl directly with the argument, so _girl_index must lie inside
		// the array. For an owned girl, the hire panel and unknown sign are hidden and both buy
		// buttons are left as they were.
		if (totalALL_net.has_girl [_girl_index] == 1) {
			total_about__hire_girl.SetActive (false);
			sign_unknown.SetActive (false);
		} else {
			total_about__hire_girl.SetActive (true);
			sign_unknown.SetActive (true);
			// Girl 4 is bought through the RMB button, which calls btn_buy_girl_RMB. Girls 1 to 3
			// use the button that calls btn_buy_girl and spends your_money.
			if (_girl_index == 4) {
				btn_buy_girl_RMB_obj.SetActive (true);
				btn_buy_girl_obj.SetActive (false);
			} else {
				btn_buy_girl_RMB_obj.SetActive (false);
				btn_buy_girl_obj.SetActive (true);
			}
		}
	}

	// >>5th batch.
	void decide_5th_batch_from___girl_index (int _girl_index)
	{
		// Clears every show point before enabling the selected one, so exactly one is visible for
		// indexes 1..4.
		girl_01__show_point.SetActive (false);
		girl_02__show_point.SetActive (false);
		girl_03__show_point.SetActive (false);
		girl_04__show_point.SetActive (false);

		switch (_girl_index) {
		case 1:
			girl_01__show_point.SetActive (true);
			break;
		case 2:
			girl_02__show_point.SetActive (true);
			break;
		case 3:
			girl_03__show_point.SetActive (true);
			break;
		case 4:
			girl_04__show_point.SetActive (true);
			break;	
		default:
				break;
		}




	}

	// >>6th batch.
	void decide_6th_batch_from___girl_index (int _girl_index)
	{
		skill_02_sign_invincible.SetActive (false);
		skill_03_sign_spider.SetActive (false);
		skill_04_sign_missile.SetActive (false);


		// The skill signs accumulate: girl 1 shows none, girl 2 the invincible sign, girl 3 adds
		// spider and girl 4 adds missile. The number of signs shown is therefore the index minus
		// one.
		switch (_girl_index) {
		case 1:

			break;
		case 2:
			skill_02_sign_invincible.SetActive (true);
			break;
		case 3:
			skill_02_sign_invincible.SetActive (true);
			skill_03_sign_spider.SetActive (true);
			break;
		case 4:
			skill_02_sign_invincible.SetActive (true);
			skill_03_sign_spider.SetActive (true);
			skill_04_sign_missile.SetActive (true);
			break;

		default:
			break;
		}







	}


	// >>1st batch.
	void decide_1st_batch_from___daoju_index (int _daoju_index)
	{
		// All daoju icons, signs and intros are cleared first, so indexes 1..4 end with one icon
		// plus one sign/intro pair.
		sign__danqi.SetActive (false);
		sign__invincible.SetActive (false);
		sign__spider.SetActive (false);
		sign__missile.SetActive (false);
			
		sign__daoju_Time_up.SetActive (false);
		sign__daoju_Missile_up.SetActive (false);
			
		intro__daoju_Time_up.SetActive (false);
		intro__daoju_Missile_up.SetActive (false);

		switch (_daoju_index) {
		// Daoju 1 to 3 share the Time_up sign and intro. Only daoju 4 switches to the Missile_up
		// pair.
		case 1:
			sign__danqi.SetActive (true);
			sign__daoju_Time_up.SetActive (true);
			intro__daoju_Time_up.SetActive (true);
			break;
		case 2:
			sign__invincible.SetActive (true);
			sign__daoju_Time_up.SetActive (true);
			intro__daoju_Time_up.SetActive (true);
			break;
		case 3:
			sign__spider.SetActive (true);
			sign__daoju_Time_up.SetActive (true);
			intro__daoju_Time_up.SetActive (true);
			break;
		case 4:
			sign__missile.SetActive (true);
			sign__daoju_Missile_up.SetActive (true);
			intro__daoju_Missile_up.SetActive (true);
			break;
		default:
			break;
		}

	}

	// >>2nd batch.
	void decide_2nd_batch_from___daoju_index (int _daoju_index)
	{

		// Both pip rows are cleared first, so moving to a daoju with lower levels does not leave
		// pips lit from the previous one.
		for (int j=0; j<line_01_daoju_up.Length; j++) {
			line_01_daoju_up [j].SetActive (false);
		}

		for (int i=0; i<line_02_daoju_up.Length; i++) {
			line_02_daoju_up [i].SetActive (false);
		}

		switch (_daoju_index) {
		case 1:
			for (int i=0; i<totalALL_net.danqi__CD_lv; i++) {
				line_01_daoju_up [i].SetActive (true);
			}
			for (int i=0; i<totalALL_net.danqi__lv; i++) {
				line_02_daoju_up [i].SetActive (true);
			}

			break;
		case 2:
			for (int i=0; i<totalALL_net.invincible__CD_lv; i++) {
				line_01_daoju_up [i].SetActive (true);
			}
			for (int i=0; i<totalALL_net.invincible__lv; i++) {
				line_02_daoju_up [i].SetActive (true);
			}
			break;
		case 3:
			for (int i=0; i<totalALL_net.spider__CD_lv; i++) {
				line_01_daoju_up [i].SetActive (true);
			}
			for (int i=0; i<totalALL_net.spider__lv; i++) {
				line_02_daoju_up [i].SetActive (true);
			}
			break;
		case 4:
			for (int i=0; i<totalALL_net.missile__CD_lv; i++) {
				line_01_daoju_up [i].SetActive (true);
			}
			for (int i=0; i<totalALL_net.missile__lv; i++) {
				line_02_daoju_up [i].SetActive (true);
			}
			break;
		default:
			break;
		}

	}

	// >>3rd batch.
	void decide_3rd_batch_from___daoju_index (int _daoju_index)
	{
		// All ten clip signs are hidden, so a level of 12 for a line leaves that line with no
		// sign.
		sign__clip_danqi__posi_01.SetActive (false);
		sign__clip_invincible__posi_01.SetActive (false);
		sign__clip_spider__posi_01.SetActive (false);
		sign__clip_missile__posi_01.SetActive (false);
		sign__clip_all__posi_01.SetActive (false);
			
		sign__clip_danqi__posi_02.SetActive (false);
		sign__clip_invincible__posi_02.SetActive (false);
		sign__clip_spider__posi_02.SetActive (false);
		sign__clip_missile__posi_02.SetActive (false);
		sign__clip_all__posi_02.SetActive (false);

		switch (_daoju_index) {
		case 1:
			// The sign names the kind of clip the next upgrade spends, matching btn_up_line_01 and
			// btn_up_line_02. Below 11, the daoju's own clips are spent (topped up from the shared
			// pool). At 11, only the shared "all" pool is spent.
			if (totalALL_net.danqi__CD_lv < 11) {
				sign__clip_danqi__posi_01.SetActive (true);
			} else if (totalALL_net.danqi__CD_lv == 11) {
				sign__clip_all__posi_01.SetActive (true);
			}
			if (totalALL_net.danqi__lv < 11) {
				sign__clip_danqi__posi_02.SetActive (true);
			} else if (totalALL_net.danqi__lv == 11) {
				sign__clip_all__posi_02.SetActive (true);
			}
			break;
		case 2:
			if (totalALL_net.invincible__CD_lv < 11) {
				sign__clip_invincible__posi_01.SetActive (true);
			} else if (totalALL_net.invincible__CD_lv == 11) {
				sign__clip_all__posi_01.SetActive (true);
			}
			if (totalALL_net.invincible__lv < 11) {
				sign__clip_invincible__posi_02.SetActive (true);
			} else if (totalALL_net.invincible__lv == 11) {
				sign__clip_all__posi_02.SetActive (true);
			}
			break;
		case 3:
			if (totalALL_net.spider__CD_lv < 11) {
				sign__clip_spider__posi_01.SetActive (true);
			} else if (totalALL_net.spider__CD_lv == 11) {
				sign__clip_all__posi_01.SetActive (true);
			}
			if (totalALL_net.spider__lv < 11) {
				sign__clip_spider__posi_02.SetActive (true);
			} else if (totalALL_net.spider__lv == 11) {
				sign__clip_all__posi_02.SetActive (true);
			}
			break;
		case 4:
			if (totalALL_net.missile__CD_lv < 11) {
				sign__clip_missile__posi_01.SetActive (true);
			} else if (totalALL_net.missile__CD_lv == 11) {
				sign__clip_all__posi_01.SetActive (true);
			}
			if (totalALL_net.missile__lv < 11) {
				sign__clip_missile__posi_02.SetActive (true);
			} else if (totalALL_net.missile__lv == 11) {
				sign__clip_all__posi_02.SetActive (true);
			}
			break;
		default:
			break;
		}
	}

	// >>Total__Left__01__obj.
	void  do_iTween_for_Total__Left__01 ()
	{
		// Resetting to the begin scale before ScaleTo makes the panel grow from flat every time,
		// even if a previous tween ended at full size.
		Total__Left__01__obj.transform.localScale = begin_localScale__Total__Left;
		start_iTween__Total__Left__01 ();
	}

	/// <summary>
	/// Public, so the tween can be started without the reset; it then animates from whatever scale
	/// the object has now.
	/// </summary>
	public void start_iTween__Total__Left__01 ()
	{
		iTween.ScaleTo (Total__Left__01__obj, end_localScale___Total__Left, do_iTween_time_Total__Left__01);
	}

	// >>Total__show_Skill__obj.
	void  do_iTween_for__show_Skill ()
	{
		// Same reset-then-grow pattern as the left panel, used whenever the girl changes.
		Total__show_Skill__obj.transform.localScale = begin_localScale__show_Skill;
		start_iTween___show_Skill ();
	}
	public void start_iTween___show_Skill ()
	{
		iTween.ScaleTo (Total__show_Skill__obj, end_localScale__show_Skill, do_iTween_time__show_Skill);
	}

	// >>Total__Right__01__obj.
	void  do_iTween_for_Total__Right__01 ()
	{
		// Resets to the shared right-hand start scale before tweening.
		Total__Right__01__obj.transform.localScale = begin_localScale__Total__Right;
		start_iTween__Total__Right__01 ();
	}
	public void start_iTween__Total__Right__01 ()
	{
		iTween.ScaleTo (Total__Right__01__obj, end_localScale___Total__Right, do_iTween_time_Total__Right__01);
	}

	// >>Total__Right__02__obj.
	void  do_iTween_for_Total__Right__02 ()
	{
		// Uses the Right__01 duration, so both right panels finish growing together.
		Total__Right__02__obj.transform.localScale = begin_localScale__Total__Right;
		start_iTween__Total__Right__02 ();
	}
	public void start_iTween__Total__Right__02 ()
	{
		iTween.ScaleTo (Total__Right__02__obj, end_localScale___Total__Right, do_iTween_time_Total__Right__01);
	}






	//handle next_girl
	void btn_next_girl ()
	{
		// Ignored while the Panel_auto_jifei screen, an in-app purchase or the money popup is
		// active. Every handler below repeats these three checks before changing anything.
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		// Wraps forward, so 4 goes to 1.
		current_girl_index++;
		if (current_girl_index > 4) {
				current_girl_index = 1;
			}
		handle__change_for_girl_index ();
		// Only the skill panel is re-tweened on a girl change. The right panels animate on daoju
		// changes instead.
		do_iTween_for__show_Skill ();
	}

	//handle last_girl
	void btn_last_girl ()
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		// Wraps backward, so 1 goes to 4.
		current_girl_index--;
		if (current_girl_index < 1) {
			current_girl_index = 4;
		}
		handle__change_for_girl_index ();
		do_iTween_for__show_Skill ();
	}

	//handle next_daoju
	void btn_next_daoju ()
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		current_daoju_index++;
		if (current_daoju_index > 4) {
				current_daoju_index = 1;
			}
		// The refresh runs before the tweens, so the panels grow in already showing the new daoju.
		handle__change_for_daoju_index ();
		do_iTween_for_Total__Right__01 ();
		do_iTween_for_Total__Right__02 ();
	}


	//handle last_daoju
	void btn_last_daoju ()
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		// Wraps backward from 1 to 4, matching btn_next_daoju's forward wrap.
		current_daoju_index--;
		if (current_daoju_index < 1) {
			current_daoju_index = 4;
		}
		handle__change_for_daoju_index ();
		do_iTween_for_Total__Right__01 ();
		do_iTween_for_Total__Right__02 ();
	}

	/// <summary>
	/// _money_need is the shortfall computed by the caller. The flag is raised before the panel
	/// opens, so every handler in this class ignores input until the flag is cleared.
	/// </summary>
	void btn_auto_jifei (int _money_need)
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		is_showing_2rd_screen = true;
		// Activates the panel and all of its children before contrl_show_on_enter runs, so the
		// component being called sits on an active object.
		Panel_auto_jifei_obj.SetActiveRecursively (true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei> ().contrl_show_on_enter (1, _money_need);

	}


	void go_to_buy_all_skill__clip ()
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		// Raising the flag here blocks the same handlers as btn_auto_jifei does.
		is_showing_2rd_screen = true;
		Panel_auto_jifei_obj.SetActiveRecursively (true);
		// Follows the same route as btn_auto_jifei but passes 23 and 0 instead of 1 and a
		// shortfall. Callers use it when clips, rather than money, are short.
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei> ().contrl_show_on_enter (23, 0);
	}



	//handle btn_up_line_01
	void btn_up_line_01 ()
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		// Both costs are looked up for the next level before any check, from the tables in
		// total_second.
		int temp_money_need = decide_need_gold_Num__up_line_01 ();
		int temp_JingLi_need = decide_need_clip_Num__up_line_01 ();

		// Money is checked first. A shortfall opens Panel_auto_jifei with the missing amount, and
		// nothing is spent, even if clips would also be short.
		if (totalALL_net.your_money >= temp_money_need) {
			//go to daoju up_level.

		} else {
			//go to auto jifei.
			int MoneyNeed = -(totalALL_net.your_money - temp_money_need);
			// MoneyNeed is the need minus the money held: with 30 held and 50 needed, 20 is passed
			// on.
			btn_auto_jifei (MoneyNeed);
			return;
		}

		// Each case applies one rule to its own CD level and clip count. At level 10 or below, the
		// daoju's own clips are spent first and the shared all_skill__clip_Num pool tops them up.
		// Above 10, only the shared pool pays. After the switch the daoju display is refreshed
		// whatever the outcome.
		switch (current_daoju_index) {
		case 1:

			if (totalALL_net.danqi__CD_lv <= 10) {
				// Own clips alone are enough: money and clips are both reduced and the CD level
				// rises by one.
				if (totalALL_net.danqi__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					// Each value is stored under the stored login name plus a suffix, with an
					// empty prefix when no login name exists. PlayerPrefs.Save then writes all the
					// changes together after the level.
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.danqi__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__clip_Num", totalALL_net.danqi__clip_Num);
					totalALL_net.danqi__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__CD_lv", totalALL_net.danqi__CD_lv);
					PlayerPrefs.Save ();
					// Runs only after the save, once every changed value has been written.
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.danqi__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					// Own clips are used up and the rest comes from the shared pool. For example,
					// with 5 needed, 3 own and 4 shared, 2 is taken from the shared pool and own
					// clips drop to 0.
					int temp_other_part = temp_JingLi_need - totalALL_net.danqi__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.danqi__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__clip_Num", totalALL_net.danqi__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.danqi__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__CD_lv", totalALL_net.danqi__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					// Clips are short even when both pools are combined. Nothing has been spent
					// yet, and the clip purchase screen opens.
					go_to_buy_all_skill__clip ();
				}				


			} else {
				

				// Above level 10, own clips are ignored and the full clip cost comes from the
				// shared pool.
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.danqi__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__CD_lv", totalALL_net.danqi__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}		




			}



			break;
		case 2:
			// Applies the same three-way rule as case 1, using the invincible CD level and clip
			// count.
			if (totalALL_net.invincible__CD_lv <= 10) {
				if (totalALL_net.invincible__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.invincible__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__clip_Num", totalALL_net.invincible__clip_Num);
					totalALL_net.invincible__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__CD_lv", totalALL_net.invincible__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.invincible__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					int temp_other_part = temp_JingLi_need - totalALL_net.invincible__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.invincible__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__clip_Num", totalALL_net.invincible__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.invincible__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__CD_lv", totalALL_net.invincible__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}	



			} else {
				
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.invincible__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__CD_lv", totalALL_net.invincible__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}



			}



			break;
		case 3:
			// Applies the same three-way rule as case 1, using the spider CD level and clip count.
			if (totalALL_net.spider__CD_lv <= 10) {
				if (totalALL_net.spider__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.spider__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__clip_Num", totalALL_net.spider__clip_Num);
					totalALL_net.spider__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__CD_lv", totalALL_net.spider__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.spider__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					int temp_other_part = temp_JingLi_need - totalALL_net.spider__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.spider__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__clip_Num", totalALL_net.spider__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.spider__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__CD_lv", totalALL_net.spider__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}			
			} else {
				
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.spider__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__CD_lv", totalALL_net.spider__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}	


			}



			break;
		case 4:
			// Applies the same three-way rule as case 1, using the missile CD level and clip
			// count.
			if (totalALL_net.missile__CD_lv <= 10) {
				if (totalALL_net.missile__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.missile__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__clip_Num", totalALL_net.missile__clip_Num);
					totalALL_net.missile__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__CD_lv", totalALL_net.missile__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.missile__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					int temp_other_part = temp_JingLi_need - totalALL_net.missile__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.missile__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__clip_Num", totalALL_net.missile__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.missile__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__CD_lv", totalALL_net.missile__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}	


			} else {
				
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.missile__CD_lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__CD_lv", totalALL_net.missile__CD_lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}	


			}



			break;


		// An index outside 1..4 spends nothing, because both looked-up costs are then 0 and the
		// money check passes without effect.
		default:
			break;
		}

		//refresh daoju_settings.
		handle__change_for_daoju_index ();
	}

	//handle btn_up_line_02
	void btn_up_line_02 ()
	{
		if (is_showing_2rd_screen == true) {
			return;
		}
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		int temp_money_need = decide_need_gold_Num__up_line_02 ();
		int temp_JingLi_need = decide_need_clip_Num__up_line_02 ();
			
		if (totalALL_net.your_money >= temp_money_need) {
			//go to daoju up_level.
				
		} else {
			//go to auto jifei.
			int MoneyNeed = -(totalALL_net.your_money - temp_money_need);
			// Passes the money shortfall, the price minus your_money, and returns before any level
			// changes.
			btn_auto_jifei (MoneyNeed);
			return;
		}
			
		switch (current_daoju_index) {
		case 1:
				
			// At level 10 or below, own clips are spent first and the shared pool makes up any
			// difference.
			if (totalALL_net.danqi__lv <= 10) {
				if (totalALL_net.danqi__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.danqi__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__clip_Num", totalALL_net.danqi__clip_Num);
					totalALL_net.danqi__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__lv", totalALL_net.danqi__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.danqi__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					// For example, with 8 needed, 6 own and 5 shared, own clips drop to 0 and the
					// shared pool falls from 5 to 3.
					int temp_other_part = temp_JingLi_need - totalALL_net.danqi__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.danqi__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__clip_Num", totalALL_net.danqi__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.danqi__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__lv", totalALL_net.danqi__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}					
					
					
			} else {
					
				// Above level 10, only the shared pool pays the clip cost.
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.danqi__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_danqi__lv", totalALL_net.danqi__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}			
					
					
					
			}
				
				
				
			break;
		case 2:
			// Applies the same rule as case 1 to the invincible plain level.
			if (totalALL_net.invincible__lv <= 10) {
				if (totalALL_net.invincible__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.invincible__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__clip_Num", totalALL_net.invincible__clip_Num);
					totalALL_net.invincible__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__lv", totalALL_net.invincible__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.invincible__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					int temp_other_part = temp_JingLi_need - totalALL_net.invincible__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.invincible__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__clip_Num", totalALL_net.invincible__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.invincible__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__lv", totalALL_net.invincible__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}			
					
					
					
			} else {
					
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.invincible__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_invincible__lv", totalALL_net.invincible__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}				
					
					
					
			}
				
				
				
			break;
		case 3:
			// Applies the same rule as case 1 to the spider plain level.
			if (totalALL_net.spider__lv <= 10) {
				if (totalALL_net.spider__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.spider__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__clip_Num", totalALL_net.spider__clip_Num);
					totalALL_net.spider__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__lv", totalALL_net.spider__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.spider__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					int temp_other_part = temp_JingLi_need - totalALL_net.spider__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.spider__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__clip_Num", totalALL_net.spider__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.spider__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__lv", totalALL_net.spider__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}					
			} else {
					
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.spider__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_spider__lv", totalALL_net.spider__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}				
					
					
					
			}
				
				
				
			break;
		case 4:
			// Applies the same rule as case 1 to the missile plain level.
			if (totalALL_net.missile__lv <= 10) {
				if (totalALL_net.missile__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.missile__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__clip_Num", totalALL_net.missile__clip_Num);
					totalALL_net.missile__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__lv", totalALL_net.missile__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else if (totalALL_net.missile__clip_Num + totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					int temp_other_part = temp_JingLi_need - totalALL_net.missile__clip_Num;
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.missile__clip_Num = 0;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__clip_Num", totalALL_net.missile__clip_Num);
					totalALL_net.all_skill__clip_Num -= temp_other_part;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.missile__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__lv", totalALL_net.missile__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}					
			} else {
					
				if (totalALL_net.all_skill__clip_Num >= temp_JingLi_need) {
					totalALL_net.your_money -= temp_money_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
					totalALL_net.all_skill__clip_Num -= temp_JingLi_need;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_all_skill__clip_Num", totalALL_net.all_skill__clip_Num);
					totalALL_net.missile__lv += 1;
					PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_missile__lv", totalALL_net.missile__lv);
					PlayerPrefs.Save ();
					total_second.instance.handle_for__up_Level_success ();
				} else {
					go_to_buy_all_skill__clip ();
				}					
					
					
			}
				
				
			break;
			
		default:
			break;
		}
			
		//refresh daoju_settings.
		handle__change_for_daoju_index ();
	}


	/// <summary>
	/// Returns the money for the next CD level of the selected daoju by reading
	/// daoju_up_price_CD___line_01 at level plus one, so a daoju at CD level 3 costs entry 4. The
	/// table therefore needs an entry one past any level it is asked about, and an index outside
	/// 1..4 returns 0.
	/// </summary>
	int decide_need_gold_Num__up_line_01 ()
	{
		int temp_need = 0;
		switch (current_daoju_index) {
		case 1:
			temp_need = total_second.daoju_up_price_CD___line_01 [totalALL_net.danqi__CD_lv + 1];
			break;
		case 2:
			temp_need = total_second.daoju_up_price_CD___line_01 [totalALL_net.invincible__CD_lv + 1];
			break;
		case 3:
			temp_need = total_second.daoju_up_price_CD___line_01 [totalALL_net.spider__CD_lv + 1];
			break;
		case 4:
			temp_need = total_second.daoju_up_price_CD___line_01 [totalALL_net.missile__CD_lv + 1];
			break;
		default:
			break;
		}
		return temp_need;
	}

	int decide_need_gold_Num__up_line_02 ()
	{
		int temp_need = 0;
		switch (current_daoju_index) {
		case 1:
			temp_need = total_second.daoju_up_price_Time___line_02 [totalALL_net.danqi__lv + 1];
			break;
		case 2:
			temp_need = total_second.daoju_up_price_Time___line_02 [totalALL_net.invincible__lv + 1];
			break;
		case 3:
			temp_need = total_second.daoju_up_price_Time___line_02 [totalALL_net.spider__lv + 1];
			break;
		case 4:
			temp_need = total_second.daoju_up_price_Time___line_02 [totalALL_net.missile__lv + 1];
			break;
		default:
			break;
		}
		return temp_need;
	}
	
	/// <summary>
	/// Returns the clips for the next CD level from daoju_up_clip_CD___line_01 at level plus one,
	/// or 0 for an index outside 1..4.
	/// </summary>
	int decide_need_clip_Num__up_line_01 ()
	{
		int temp_need = 0;
		switch (current_daoju_index) {
		case 1:
			temp_need = total_second.daoju_up_clip_CD___line_01 [totalALL_net.danqi__CD_lv + 1];
			break;
		case 2:
			temp_need = total_second.daoju_up_clip_CD___line_01 [totalALL_net.invincible__CD_lv + 1];
			break;
		case 3:
			temp_need = total_second.daoju_up_clip_CD___line_01 [totalALL_net.spider__CD_lv + 1];
			break;
		case 4:
			temp_need = total_second.daoju_up_clip_CD___line_01 [totalALL_net.missile__CD_lv + 1];
			break;
		default:
			break;
		}
		return temp_need;
	}
	
	/// <summary>
	/// Returns the clips for the next plain level from daoju_up_clip_Time___line_02 at level plus
	/// one, or 0 for an index outside 1..4.
	/// </summary>
	int decide_need_clip_Num__up_line_02 ()
	{
		int temp_need = 0;
		switch (current_daoju_index) {
		case 1:
			temp_need = total_second.daoju_up_clip_Time___line_02 [totalALL_net.danqi__lv + 1];
			break;
		case 2:
			temp_need = total_second.daoju_up_clip_Time___line_02 [totalALL_net.invincible__lv + 1];
			break;
		case 3:
			temp_need = total_second.daoju_up_clip_Time___line_02 [totalALL_net.spider__lv + 1];
			break;
		case 4:
			temp_need = total_second.daoju_up_clip_Time___line_02 [totalALL_net.missile__lv + 1];
			break;
		default:
			break;
		}
		return temp_need;
	}


//handle btn_buy_girl
	void btn_buy_girl ()
	{
		// The checks come in a different order from the other handlers but cover the same three
		// conditions.
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		if (is_showing_2rd_screen == true) {
			return;
		}
		// The price is read from girl_PriceNew at the current index. The hire panel holding this
		// button is shown only for girls not yet owned.
		if (totalALL_net.your_money >= totalALL_net.girl_PriceNew [current_girl_index]) {
			totalALL_net.your_money -= totalALL_net.girl_PriceNew [current_girl_index];			
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
			totalALL_net.has_girl [current_girl_index] = 1;
			// The key ends in _has_girl plus the index, for example _has_girl3 for girl 3.
			PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_has_girl" + current_girl_index, 1);
			PlayerPrefs.Save ();
		} else {
			// The shortfall is the price minus your_money. For example, a price of 200 with 150
			// held passes 50.
			int temp_money = -(totalALL_net.your_money - totalALL_net.girl_PriceNew [current_girl_index]);
			btn_auto_jifei (temp_money);
			return;
		}
		// Reached only after a purchase, so the lit figure replaces the dark one and the hire
		// panel hides at once.
		handle__change_for_girl_index ();
	}

	//handle btn_buy_girl_RMB
	void btn_buy_girl_RMB ()
	{
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		if (is_showing_2rd_screen == true) {
			return;
		}
		// When IAPTools.isNoIAPVersion is false, the girl is granted at once through
		// handle_success_buy_girl_RMB. Otherwise IAPTools.instance.buyItem(8) is called.
		if (IAPTools.isNoIAPVersion == false) {
			handle_success_buy_girl_RMB ();
		} else {
			IAPTools.instance.buyItem (8);
		}	
	}

	//handle_success_buy_girl_RMB;

	public void handle_success_buy_girl_RMB ()
	{
		// Always grants girl 4, whatever current_girl_index is. The key _has_girl4 matches the one
		// btn_buy_girl would write for index 4.
		totalALL_net.has_girl [4] = 1;		
		PlayerPrefs.SetInt (PlayerPrefs.GetString ("playerLoginName", string.Empty) + "_has_girl4", 1);
		PlayerPrefs.Save ();
		
		handle__change_for_girl_index ();
	}

	//handle btn__Close
	public void btn__Close ()
	{
		if (IAPTools.isNowBuying) {
			return;
		}
		if (totalALL_net.show_give_money) {
			return;
		}
		if (is_showing_2rd_screen == true) {
			return;
		}		
		// Deactivating the panel stops Update, so an unfinished slide stays where it was until
		// contrl_show_on_enter snaps it back down.
		gameObject.SetActive (false);
		// The chooseCar03 flag is cleared before its screen is shown again and refreshed.
		chooseCar03.is_showing_daoju_girl = false;
		//open_chooseCar03.
		chooseCar03.instance.show_Middle_Down_total_and_Car ();

		//refresh chooseCar03 again
		chooseCar03.instance.decide_add_3th ();
	}

	//>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
	//handle__change_for_girl_index;
	void handle__change_for_girl_index ()
	{

		// The batches touch separate sets of objects, so their order does not change the result.
		// An index outside 1..4 hides the figures, names and show points.
		decide_2nd_batch_from___girl_index (current_girl_index);
		decide_3rd_batch_from___girl_index (current_girl_index);
		decide_4th_batch_from___girl_index (current_girl_index);
		decide_5th_batch_from___girl_index (current_girl_index);
		decide_6th_batch_from___girl_index (current_girl_index);
	}

	//>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
	//handle_change_for_daoju_index;
	void handle__change_for_daoju_index ()
	{
		// The max-level toggles run first, so the later per-object calls are applied after any
		// recursive activation. If any of those objects sit under the recursively toggled panels,
		// the later calls decide their final state.
		decide_4th_batch_from___daoju_index (current_daoju_index);
		decide_1st_batch_from___daoju_index (current_daoju_index);
		decide_2nd_batch_from___daoju_index (current_daoju_index);
		decide_3rd_batch_from___daoju_index (current_daoju_index);
	}

	// >>4th batch...
	void decide_4th_batch_from___daoju_index (int _daoju_index)
	{
		switch (_daoju_index) {
		case 1:
			if (totalALL_net.danqi__CD_lv == 12) {
					total_max_lv__line_01.SetActiveRecursively (true);
					total_not_full_lv__line_01.SetActiveRecursively (false);
				} else {
					total_max_lv__line_01.SetActiveRecursively (false);
					total_not_full_lv__line_01.SetActiveRecursively (true);
				}
			if (totalALL_net.danqi__lv == 12) {
				total_max_lv__line_02.SetActiveRecursively (true);
				total_not_full_lv__line_02.SetActiveRecursively (false);
				// Daoju 1 to 3 show the Time_up full-level intro, matching the sign chosen in
				// decide_1st_batch_from___daoju_index.
				full_lv__intro__daoju_Time_up.SetActive (true);
				full_lv__intro__daoju_Missile_up.SetActive (false);
			} else {
				total_max_lv__line_02.SetActiveRecursively (false);
				total_not_full_lv__line_02.SetActiveRecursively (true);
			}
			break;
		case 2:
			if (totalALL_net.invincible__CD_lv == 12) {
				total_max_lv__line_01.SetActiveRecursively (true);
				total_not_full_lv__line_01.SetActiveRecursively (false);
			} else {
				total_max_lv__line_01.SetActiveRecursively (false);
				total_not_full_lv__line_01.SetActiveRecursively (true);
			}
			if (totalALL_net.invincible__lv == 12) {
				total_max_lv__line_02.SetActiveRecursively (true);
				total_not_full_lv__line_02.SetActiveRecursively (false);
				full_lv__intro__daoju_Time_up.SetActive (true);
				full_lv__intro__daoju_Missile_up.SetActive (false);
			} else {
				total_max_lv__line_02.SetActiveRecursively (false);
				total_not_full_lv__line_02.SetActiveRecursively (true);
			}
			break;
		case 3:
			if (totalALL_net.spider__CD_lv == 12) {
				total_max_lv__line_01.SetActiveRecursively (true);
				total_not_full_lv__line_01.SetActiveRecursively (false);
			} else {
				total_max_lv__line_01.SetActiveRecursively (false);
				total_not_full_lv__line_01.SetActiveRecursively (true);
			}
			if (totalALL_net.spider__lv == 12) {
				total_max_lv__line_02.SetActiveRecursively (true);
				total_not_full_lv__line_02.SetActiveRecursively (false);
				full_lv__intro__daoju_Time_up.SetActive (true);
				full_lv__intro__daoju_Missile_up.SetActive (false);
			} else {
				total_max_lv__line_02.SetActiveRecursively (false);
				total_not_full_lv__line_02.SetActiveRecursively (true);
			}
			break;
		case 4:
			// Same pair of tests for the missile levels, but a full second line shows the
			// Missile_up intro instead.
			if (totalALL_net.missile__CD_lv == 12) {
				total_max_lv__line_01.SetActiveRecursively (true);
				total_not_full_lv__line_01.SetActiveRecursively (false);
			} else {
				total_max_lv__line_01.SetActiveRecursively (false);
				total_not_full_lv__line_01.SetActiveRecursively (true);
			}
			if (totalALL_net.missile__lv == 12) {
				total_max_lv__line_02.SetActiveRecursively (true);
				total_not_full_lv__line_02.SetActiveRecursively (false);
				full_lv__intro__daoju_Time_up.SetActive (false);
				full_lv__intro__daoju_Missile_up.SetActive (true);
			} else {
				total_max_lv__line_02.SetActiveRecursively (false);
				total_not_full_lv__line_02.SetActiveRecursively (true);
			}
			break;
			
		default:
			break;
		}
	}

	/// <summary>
	/// Entry point for opening the panel. Activation comes first so the slide and refreshes act on
	/// an active object. Both carousels are then rebuilt from the current totalALL_net state,
	/// because the static indexes carry over from earlier openings.
	/// </summary>
	public void contrl_show_on_enter ()
	{
		gameObject.SetActive (true);
		Start_moving_on_enter ();
		handle__change_for_girl_index ();
		handle__change_for_daoju_index ();
	}

	void OnGUI ()
	{
	}
}
