/*
 * Runs a map-selection screen in a Unity scene built on NGUI widgets and iTween. Up to thirty maps
 * are laid out as three pages of ten, and the count totalALL_net.open_map_lv decides which arrows,
 * open signs and lock signs are lit on each page. The static fields current_Page and
 * current_showMap keep the visible page and the chosen map (page-local index plus ten per earlier
 * page) across hides and re-entries, and contrl_show_on_enter_02 rebuilds the whole display from
 * them. A tap on a map checks the unlock count and, in paid challenge mode, the player's money,
 * then hands over to Panel_before_StartGame. handle_after_Btn_go_startGame later folds the map
 * number onto one of ten race scenes, sets lap data and starts loading. Nearly every button first
 * checks the static is_showing_2rd_screen flag, which this class sets when opening a popup but
 * never sets back to false, and unlocks and one-time achievements are saved through PlayerPrefs
 * under keys that begin with the stored "playerLoginName" value.
 */
using UnityEngine;
using System.Collections;

public class chooseMap02 : MonoBehaviour {

	
	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static chooseMap02 instance;
	
	/// <summary>
	/// Screen class from decide___phone_type; 999 is the value when no aspect-ratio window matches.
	/// </summary>
	int phone_type=999;//iPhone电话机型号
	
	/// <summary>
	/// Scene object whose notice_show_the_first_time runs in Start and whose skybox setters are
	/// used by decide_skybox_color; the static members of the same type hold the game-wide state
	/// read throughout this class.
	/// </summary>
	public totalALL_net totalALL;
	
	/// <summary>
	/// The three page roots; decide_show_from_page hides all three before showing the one for
	/// current_Page, and the do_iTween_for_page_* methods animate them.
	/// </summary>
	public GameObject page_01_obj;
	public GameObject page_02_obj;
	public GameObject page_03_obj;
	/// <summary>
	/// Placed at refer_downpoint by Start_moving_on_enter and then moved each frame by auto_move_up
	/// until it reaches refer_uppoint.
	/// </summary>
	public GameObject middle_obj;
	public Transform refer_downpoint;
	public Transform refer_uppoint;
	/// <summary>
	/// True while middle_obj is still rising; auto_move_up clears it once the object passes
	/// refer_uppoint.
	/// </summary>
	bool is_moving_up;
	/// <summary>
	/// One page indicator per page; only entry current_Page-1 is left active, so the inspector
	/// array needs at least total_Page entries.
	/// </summary>
	public GameObject[] current_point_obj=new GameObject[3];
	
	/// <summary>
	/// A page is first flattened to this scale (y of 0) and then grown by iTween to end_localScale
	/// over do_iTween_time seconds, so it opens vertically; with the defaults y goes from 0 to 1 in
	/// 0.5 s.
	/// </summary>
	public Vector3 begin_localScale=new Vector3(1f,0f,1f);
	public Vector3 end_localScale=new Vector3(1f,1f,1f);
	public float do_iTween_time=0.5f;
	
	
	public UILabel match_type_label;
	public UILabel match_type_label_Page_02;
	public UILabel match_type_label_Page_03;
	
	public GameObject total_need_gold__intro;
	
	
	/// <summary>
	/// Global map number, normally 1..30: the page-local button index plus 10 for each earlier
	/// page, so map 3 on page 2 is 13. Being static, it keeps the last choice while the screen is
	/// hidden and is read again by contrl_show_on_enter_02.
	/// </summary>
	public static int current_showMap=1;
	/// <summary>
	/// Upper bound for page wrapping in btn_next_page and btn_last_page; the page objects and
	/// indicators cover three pages.
	/// </summary>
	public static int total_Page=3;
	/// <summary>
	/// Visible page, kept within 1..total_Page by the two page buttons.
	/// </summary>
	public static int current_Page=1;
	/// <summary>
	/// How the screen was entered, read by handle_btn_return: 1 goes back to Panel_chooseCar_obj, 2
	/// to Panel_Modify_Car_obj, 0 does nothing; contrl_show_on_enter leaves it unchanged when
	/// passed 0.
	/// </summary>
	public static int enter_type=1;
	
	
	public GameObject Panel_before_StartGame__obj;
	
	public GameObject Panel_loading_obj;
	
	/// <summary>
	/// Set by decide__is_Camera_ANI_end_L from the last letter of the scene name being loaded; true
	/// for names ending in "L".
	/// </summary>
	public static bool is_Camera_ANI_end_L;
	
	
	
	public GameObject IAP_Obj;
	/// <summary>
	/// Found through the object tagged "jifei" in Start; stays null if no such object exists, and
	/// Btn_buy_Map_of_beijing calls buyItem on it.
	/// </summary>
	IAPTools IAP_Tools;
	
	public GameObject dark_mask_for_btn_choose_car;
	
	
	/// <summary>
	/// Optional: show__btn_unlock_ALLMap and hide__btn_unlock_ALLMap return without action when it
	/// is unassigned.
	/// </summary>
	public GameObject btn_unlock_ALLMap__obj;//全地图解锁按钮
	
	public GameObject Panel_chooseCar_obj;
	public GameObject Panel_Modify_Car_obj;
	
	
	/// <summary>
	/// Units per second for the rise of middle_obj, scaled by Time.deltaTime in auto_move_up.
	/// </summary>
	public float move_speed=1f;
	
	/// <summary>
	/// Nine arrows per page against ten maps; arrow i is bright when i is less than the page's
	/// unlocked count and dark otherwise, so each bright array must be as long as its dark partner.
	/// </summary>
	public GameObject[] map_arrows__bright = new GameObject[9];
	public GameObject[] map_arrows__dark = new GameObject[9];
	
	public GameObject[] map_arrows__bright_Page02 = new GameObject[9];
	public GameObject[] map_arrows__dark_Page02 = new GameObject[9];
	
	public GameObject[] map_arrows__bright_Page03 = new GameObject[9];
	public GameObject[] map_arrows__dark_Page03 = new GameObject[9];
	
	/// <summary>
	/// Per-map signs, entry j-1 for page-local map j; only the sign of the current map keeps its
	/// auto_move_arrow enabled.
	/// </summary>
	public GameObject[] map_open_sign_just = new GameObject[10];
	public GameObject[] map_open_sign_just_Page_02 = new GameObject[10];
	public GameObject[] map_open_sign_just_Page_03 = new GameObject[10];
	
	
	/// <summary>
	/// Current-map markers, entry j-1 for page-local map j; exactly one across all pages is active
	/// when current_showMap is in 1..30.
	/// </summary>
	public GameObject[] map_current_just = new GameObject[10];
	public GameObject[] map_current_just_Page_02 = new GameObject[10];
	public GameObject[] map_current_just_Page_03 = new GameObject[10];
	
	/// <summary>
	/// Paired open and locked signs per map; for each index one of the two is active after
	/// decide_2nd_batch_from_OpenLv.
	/// </summary>
	public GameObject[] map_open_sign = new GameObject[10];
	public GameObject[] map_locked_sign = new GameObject[10];
	
	public GameObject[] map_open_sign_Page_02 = new GameObject[10];
	public GameObject[] map_locked_sign_Page_02 = new GameObject[10];
	
	public GameObject[] map_open_sign_Page_03 = new GameObject[10];
	public GameObject[] map_locked_sign_Page_03 = new GameObject[10];
	
	/// <summary>
	/// Scene number 1..10 chosen by auto_toggle_as_design; it is the switch key in
	/// handle_after_Btn_go_startGame.
	/// </summary>
	int open_stage_num=1;
	
	/// <summary>
	/// Indexed by current_showMap-1 in contrl_show_map_choosed, so with three entries only maps 1
	/// to 3 are valid there.
	/// </summary>
	public GameObject[] map_choosed = new GameObject[3];
	
	public UILabel UILabel_of_player_Name;
	
	public GameObject[] map_locked = new GameObject[2];
	/// <summary>
	/// contrl_show_map_about_locked_Info indexes unlock_map and Money__unlock_map at 0..9, so in
	/// the inspector both need ten entries even though the field initialisers give two.
	/// </summary>
	public GameObject[] unlock_map = new GameObject[2];
	public GameObject[] Money__unlock_map = new GameObject[2];
	public GameObject[] input_name = new GameObject[2];
	
	/// <summary>
	/// Static popup gate: while true, nearly every button here returns at once. This class sets it
	/// when opening a popup, shop or top-up panel, and no method here resets it.
	/// </summary>
	public static bool is_showing_2rd_screen;
	public GameObject beijing_new_buy_btn;
	
	
	public GameObject Panel_praise;
	public GameObject Panel_ranking_list;
	public GameObject Panel_setup_obj;
	public GameObject Panel_help_obj;
	public GameObject Panel_achieve_list;
	public GameObject Panel_quit_obj;
	
	public GameObject Panel_shop_01;
	public GameObject Panel_shop_02;
	
	public GameObject Panel_about_obj;
	
	public GameObject Panel_chooseCar;
	
	/// <summary>
	/// Map buttons scaled by handle_Scale_on_btn_chooseMap, entry i for map i+1.
	/// </summary>
	public Transform[] each_map_Trans;
	/// <summary>
	/// Holds the BoxCollider switched by disable_touch_BoxCollider and enable_touch_BoxCollider;
	/// btn_setup turns it off.
	/// </summary>
	public GameObject touch_BoxCollider;
	
	public GameObject Panel_login_change_Code___obj;
	
	
	
	//**********************************************************************
	public GameObject Panel_Introduce_pics;
	
	/// <summary>
	/// Its UIPanel depth is dropped to -90 while a popup is shown and set to 2 by
	/// Reset_depth_of_Scroll_View_Map_info.
	/// </summary>
	public GameObject Scroll_View_Map_info;//地图信息
	
	
	//各种地图模式的 显示时间是不一样长的-----------------------------------------
	public GameObject[] introduce_pics_map_01=new GameObject[3];
	public GameObject[] introduce_pics_map_02=new GameObject[6];
	public GameObject[] introduce_pics_map_03=new GameObject[6];
	public GameObject[] introduce_pics_map_04=new GameObject[2];
	public GameObject[] introduce_pics_map_05=new GameObject[4];
	public GameObject[] introduce_pics_map_06=new GameObject[3];
	public GameObject[] introduce_pics_map_07=new GameObject[4];
	public GameObject[] introduce_pics_map_08=new GameObject[3];
	public GameObject[] introduce_pics_map_09=new GameObject[5];
	public GameObject[] introduce_pics_map_010=new GameObject[2];
	
	/// <summary>
	/// 1-based position in the picture sequence of the current map; the ten introduce_pics_map_*
	/// arrays are declared with lengths 3, 6, 6, 2, 4, 3, 4, 3, 5 and 2, so each map's sequence
	/// ends at a different step.
	/// </summary>
	public int intro_current_step=1;
	//------------------------------------------------------------------------
	
	
	public GameObject Panel_auto_jifei_obj;
	
	
	
	/// <summary>
	/// Registers the singleton, looks up the purchase helper, then asks totalALL to show its
	/// first-time notice before deciding whether the tutorial must start.
	/// </summary>
	void Start () {
        instance=this;
		
		IAP_Obj=GameObject.FindWithTag("jifei");
		if(IAP_Obj != null){
			IAP_Tools = IAP_Obj.GetComponent<IAPTools>();
		}
		
		totalALL.notice_show_the_first_time();
		
		decide_show_New_Tutorial();
	}
	
	
	public void decide_show_New_Tutorial(){
		
		// A tutorial flag of 0 means not finished; the tutorial is then moved to step 2 and shown
		// by totalALL_net after a 0.35 s delay.
		if(totalALL_net.has_finish_New_tutorial==0){
			
			Panel_New_tutorial.current_step=2;
			totalALL_net.instance.delay_show_Tutorial(0.35f);
		}
	}
	
	
	/// <summary>
	/// Classifies the screen by width/height ratio into narrow windows that do not overlap, so the
	/// test order does not matter. For example 1136x640 gives 1.775 and type 1, 1024x600 about
	/// 1.707 and type 2, 800x480 about 1.667 and type 3, 960x640 gives 1.5 and type 4, and 1280x800
	/// gives 1.6 and type 5. Portrait sizes give a ratio below 1 and 4:3 gives 1.333, both
	/// returning 999.
	/// </summary>
	int decide___phone_type(int Screen_width,int Screen_height){
		int _phone_type=999;
		
		// Both sides are cast to float first; integer division would give 1 for every landscape
		// screen narrower than 2:1.
		float _Screen_rate=(float)Screen_width/(float)Screen_height;
		
		if(_Screen_rate>=1.77f && _Screen_rate<=1.78f){
			//0,5单机
			_phone_type=1;
		}else if(_Screen_rate>=1.7f && _Screen_rate<=1.71f){
			//4s
			_phone_type=2;
		}else if(_Screen_rate>=1.66f && _Screen_rate<=1.67f){
			//1,2代 单机
			_phone_type=3;
		}else if(_Screen_rate>=1.49f && _Screen_rate<=1.51f){
			//4代
			_phone_type=4;
		}else if(_Screen_rate>=1.59f && _Screen_rate<=1.61f){
			//3GS
			_phone_type=5;
		}
		
		
		return _phone_type;
	}
	
	void Awake(){
		// Nothing below runs unless totalALL_net.is_iPhone_Version is true.
		if(false == totalALL_net.is_iPhone_Version){
			return;
		}
		
		int Screen_width= Screen.width;
		int Screen_height= Screen.height;
		phone_type=decide___phone_type(Screen_width,Screen_height);
		// The classified value is replaced by 9999 here, so the switch below always takes case
		// 9999, whose body is empty like all the others.
		phone_type=9999;//先让他指向大屏幕
		
		
		//规划各个按钮的大小
		switch(phone_type){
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
	
	
	//------------------------------------------------------------------	
	
	
	public void contrl_show_on_enter_02(){
		
		// The screen is activated, middle_obj is reset to the lower point to rise again, and every
		// indicator is rebuilt from open_map_lv and the static current_showMap and current_Page,
		// so re-entering shows the last choice.
		totalALL_net.instance.handle_check_gold_month();
		
		this.gameObject.SetActive(true);
		
		//下面是 底部地图选择的开启情况 ------------------------------------
		Start_moving_on_enter();//地图开始上升
		
		// Arrows first, then the open and lock signs, both split across pages by the same
		// thresholds of 10 and 20.
		decide_1st_batch_from_OpenLv(totalALL_net.open_map_lv);
		
		decide_2nd_batch_from_OpenLv(totalALL_net.open_map_lv);
		
		// Sets the mode titles from game_Match_type.
		decide_3rd_batch_from_OpenLv();//完成了
		
		// Restores the animated sign and the current-map marker for the last chosen map.
		decide_addtional_1st_batch(current_showMap);
		decide_addtional_2rd_batch(current_showMap);
		//--------------------------------------------------------------
		
		decide_show_from_page(current_Page);
		// Needs current_Page in 1..3; any other value leaves all pages hidden and throws in the
		// indicator lookup.
		decide_show_current_point_from_page(current_Page);
	}
	
	
	//--------------------------------------------------------------------------
	void decide_show_current_point_from_page(int _current_Page){
		// Every indicator is switched off first so only one remains lit after the page changes.
		for(int i=0;i<current_point_obj.Length;i++){
			current_point_obj[i].SetActive(false);
		}
		
		
		
		current_point_obj[_current_Page-1].SetActive(true);
	}
	
	/// <summary>
	/// Values other than 1..3 leave all three pages hidden.
	/// </summary>
	void decide_show_from_page(int _current_Page){
		page_01_obj.SetActive(false);
		page_02_obj.SetActive(false);
		page_03_obj.SetActive(false);
		
		switch(_current_Page){
		case 1:
			page_01_obj.SetActive(true);
			break;
		case 2:
			page_02_obj.SetActive(true);
			break;
		case 3:
			page_03_obj.SetActive(true);
			break;
		default:
			break;
		}
		
	}
	
	void do_iTween_for_page_01(){
		// Resetting the scale before each tween makes every page change animate from flat, even
		// when the previous tween has not finished.
		page_01_obj.transform.localScale=begin_localScale;
		iTween.ScaleTo(page_01_obj,end_localScale,do_iTween_time);
	}
	
	void do_iTween_for_page_02(){
		page_02_obj.transform.localScale=begin_localScale;
		iTween.ScaleTo(page_02_obj,end_localScale,do_iTween_time);
	}
	
	void do_iTween_for_page_03(){
		page_03_obj.transform.localScale=begin_localScale;
		iTween.ScaleTo(page_03_obj,end_localScale,do_iTween_time);
	}
	
	
	void btn_next_page(){
		// Wraps past the last page: from page 3 the next page is 1. The page is shown before its
		// tween starts, so the scale reset acts on the page that is already active.
		current_Page++;
		if(current_Page > total_Page){
			current_Page=1;
		}
		
		decide_show_from_page(current_Page);
		decide_show_current_point_from_page(current_Page);
		
		handle_itween_show(current_Page);
	}
	
	void btn_last_page(){
		// Wraps below the first page: from page 1 the previous page is total_Page, 3 by default.
		current_Page--;
		if(current_Page < 1){
			current_Page=total_Page;
		}
		
		decide_show_from_page(current_Page);
		decide_show_current_point_from_page(current_Page);
		
		handle_itween_show(current_Page);
	}
	
	/// <summary>
	/// Picks the tween for the page just shown; pages outside 1..3 get none.
	/// </summary>
	void handle_itween_show(int _current_Page){
		switch(_current_Page){
		case 1:
			do_iTween_for_page_01();
			break;
		case 2:
			do_iTween_for_page_02();
			break;
		case 3:
			do_iTween_for_page_03();
			break;
		default:
			break;
		}
	}
	
	
	//--------------------------------------------------------------------------
	public void btn_return(){
		
		// The return button is ignored until the tutorial is finished, during a purchase, while
		// the give-money popup is up, or while another popup holds is_showing_2rd_screen.
		if(totalALL_net.has_finish_New_tutorial==0){
			return;
		}
		
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		this.gameObject.SetActive(false);
		
		
		//中间/下方的ok && 总的金币显示-----------------------------
		chooseCar03.is_showing_ChooseMap=false;
		// Hands the view back to chooseCar03: its flag now says the map screen is gone, then it
		// redraws the middle and lower totals with the car and runs its decide_add_3th step.
		chooseCar03.instance.show_Middle_Down_total_and_Car();
		chooseCar03.instance.decide_add_3th();
		
	}
	
	/// <summary>
	/// Map button handler: receives the clicked button object, derives the global map number from
	/// its name and the current page, and opens either the pre-race panel or, in challenge mode
	/// without enough money, the top-up panel.
	/// </summary>
	void btn_chooseMap(GameObject obj){
		if(totalALL_net.has_finish_New_tutorial==0){
			return;
		}
		
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		string _click_btn_obj_Name=obj.name;//表示当前点击的地图的按钮
		// The button name must end in two digits, e.g. "map_03" gives 3; a shorter name or a
		// non-digit ending makes int.Parse throw. The index is page-local (1..10).
		int _click_btn_index=int.Parse( _click_btn_obj_Name.Substring(_click_btn_obj_Name.Length-2) );
		
		// Maps beyond the unlocked count ignore the tap.
		if(_click_btn_index + 10*(current_Page-1) > totalALL_net.open_map_lv){
			return;
		}
		
		// Example: tapping the button ending "07" on page 3 gives 7 + 20 = 27, which passed the
		// check above only if open_map_lv is at least 27.
		current_showMap=_click_btn_index + 10*(current_Page-1) ;
		
		// Moves the animated sign and the current-map marker to the new choice before any panel
		// opens.
		decide_addtional_1st_batch(current_showMap);//显示额外的东东
		decide_addtional_2rd_batch(current_showMap);//显示额外的东东
		
		
		// After the tutorial, match type 2 needs the challenge fee for this map on hand, type 1
		// starts at once and any other type does nothing; before the tutorial is finished every
		// tap starts. The fee is not taken here; cost_money_for_challege does that.
		if(totalALL_net.has_finish_tutorial == 1){
		
			if(totalALL_net.game_Match_type==2){
				// Example: with 300 coins and a fee of 500 for this map, the else branch opens the
				// top-up panel with a shortfall of 200.
				if(totalALL_net.your_money >= total_second.challege_need__Money[current_showMap]){
					btn_startGame_New();//完成!
					
				}else{
					//!!!!要买钱了!!!!
					money_not_enough_for_challege();
				}
			}else if(totalALL_net.game_Match_type==1){
				btn_startGame_New();//完成!
			}
		}else{
			btn_startGame_New();//完成!此时永远都是走这个的
		}
		
	}
	
	
	public void handle_tutorial_btn_chooseMap(){
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		// Tutorial path: same flow as btn_chooseMap but always on map 1 and without the tutorial
		// and unlock checks.
		current_showMap=1;
		
		decide_addtional_1st_batch(current_showMap);//显示额外的东东
		decide_addtional_2rd_batch(current_showMap);//显示额外的东东
		
		
		if(totalALL_net.has_finish_tutorial == 1){
		
			if(totalALL_net.game_Match_type==2){
				if(totalALL_net.your_money >= total_second.challege_need__Money[current_showMap]){
					btn_startGame_New();//完成!
					
				}else{
					//!!!!要买钱了!!!!
					money_not_enough_for_challege();
				}
			}else if(totalALL_net.game_Match_type==1){
				btn_startGame_New();//完成!
			}
		}else{
			btn_startGame_New();//完成!此时永远都是走这个的
		}
		
	}
	
	
	
	
	//当付费挑战的时候 要收钱的------------------------------
	public void cost_money_for_challege(){
		// Deducts the challenge fee for current_showMap and saves the balance under "<login
		// name>_your_money". It does no balance check of its own, so the caller must have
		// confirmed the player can pay.
		totalALL_net.your_money-= total_second.challege_need__Money[current_showMap];
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_your_money",totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	
	
	
	//金钱不足时-------------------------------------------
	void money_not_enough_for_challege(){
		
		is_showing_2rd_screen=true;
		// Shortfall is fee minus balance: a fee of 500 against 320 coins gives 180. The popup flag
		// is set first so other buttons stay blocked while the top-up panel is open.
		int _havent_money=-(totalALL_net.your_money - total_second.challege_need__Money[current_showMap]);
		
		
		// The top-up panel is opened in mode 1 with that shortfall.
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1,_havent_money);
		
	}
	
	
	//-------------------------------------------
	void Start_moving_on_enter(){
		// Snaps middle_obj to the lower reference point so Update raises it again each time the
		// screen is entered.
		middle_obj.transform.position=refer_downpoint.position;
		is_moving_up=true;
	}
	
	void Update(){
		
		// Runs every frame while this object is active; nothing moves unless a rise is in
		// progress.
		auto_move_up();
	}
	
	void auto_move_up(){
		if(is_moving_up==true){
			// Translate moves along the object's own up axis by move_speed * deltaTime; at 1 unit
			// per second and 60 fps that is about 0.017 units per frame.
			middle_obj.transform.Translate(Vector3.up*Time.deltaTime*move_speed);//让他向前移动
			
			// The stop test uses world-space y; once past the upper point the object is snapped
			// onto it exactly, so no overshoot remains, and the cleared flag ends the movement.
			if(middle_obj.transform.position.y>refer_uppoint.position.y){
				is_moving_up=false;
				middle_obj.transform.position=refer_uppoint.position;
			}
		}
	}
	
	
	//--------------------------------
	
	void decide_1st_batch_from_OpenLv(int _open_lv){
		//本地记录的是开启了的数目
		
		if(_open_lv<=10){
			// The page holding the last unlocked map gets a partial fill, earlier pages are fully
			// bright and later ones fully dark. Example: 14 unlocked maps give page 2 with 4
			// bright arrows, page 1 all bright and page 3 all dark. A count of 10 stays in this
			// first branch with all 9 page 1 arrows bright; counts above 30 change nothing.
			decide_page_01_Case(_open_lv);
			dark_page_02_map_arrow();
			dark_page_03_map_arrow();
		}else if(_open_lv<=20){
			decide_page_02_Case(_open_lv-10);
			bright_page_01_map_arrow();
			dark_page_03_map_arrow();
		}else if(_open_lv<=30){
			decide_page_03_Case(_open_lv-20);
			bright_page_01_map_arrow();
			bright_page_02_map_arrow();
		}
	}
	
	
	//操作第1页---------------------------
	void decide_page_01_Case(int _open_lv){
		// With an unlocked count of 3, arrows 0, 1 and 2 are bright and 3 to 8 dark; a count of 0
		// darkens the whole page.
		for(int i=0;i<map_arrows__bright.Length;i++){
			if(i<_open_lv){
				//亮的时候
				map_arrows__bright[i].SetActive(true);
				map_arrows__dark[i].SetActive(false);
			}else{
				//暗的时候
				map_arrows__bright[i].SetActive(false);
				map_arrows__dark[i].SetActive(true);
			}
		}
	}
	
	
	//操作第2页---------------------------
	void decide_page_02_Case(int _open_lv){
		// Same rule for page 2, given the count minus 10.
		for(int i=0;i<map_arrows__bright_Page02.Length;i++){
			if(i<_open_lv){
				//亮的时候
				map_arrows__bright_Page02[i].SetActive(true);
				map_arrows__dark_Page02[i].SetActive(false);
			}else{
				//暗的时候
				map_arrows__bright_Page02[i].SetActive(false);
				map_arrows__dark_Page02[i].SetActive(true);
			}
		}
	}
	
	
	//操作第3页---------------------------
	void decide_page_03_Case(int _open_lv){
		// Same rule for page 3, given the count minus 20.
		for(int i=0;i<map_arrows__bright_Page03.Length;i++){
			if(i<_open_lv){
				//亮的时候
				map_arrows__bright_Page03[i].SetActive(true);
				map_arrows__dark_Page03[i].SetActive(false);
			}else{
				//暗的时候
				map_arrows__bright_Page03[i].SetActive(false);
				map_arrows__dark_Page03[i].SetActive(true);
			}
		}
	}
	
	
	//---------------------------------------------------------
	void bright_page_01_map_arrow(){
		// Used when the unlocked count has moved past page 1.
		for(int i=0;i<map_arrows__bright.Length;i++){
			//亮的时候
			map_arrows__bright[i].SetActive(true);
			map_arrows__dark[i].SetActive(false);
		}
	}
	
	void bright_page_02_map_arrow(){
		for(int i=0;i<map_arrows__bright_Page02.Length;i++){
			//亮的时候
			map_arrows__bright_Page02[i].SetActive(true);
			map_arrows__dark_Page02[i].SetActive(false);
		}
	}
	
	void bright_page_03_map_arrow(){
		for(int i=0;i<map_arrows__bright_Page03.Length;i++){
			//亮的时候
			map_arrows__bright_Page03[i].SetActive(true);
			map_arrows__dark_Page03[i].SetActive(false);
		}
	}
	
	
	//------------------------------------
	void dark_page_02_map_arrow(){
		// Used when the unlocked count has not reached page 2.
		for(int i=0;i<map_arrows__bright_Page02.Length;i++){
			//暗的时候
			map_arrows__bright_Page02[i].SetActive(false);
			map_arrows__dark_Page02[i].SetActive(true);
		}
	}
	
	void dark_page_03_map_arrow(){
		for(int i=0;i<map_arrows__bright_Page03.Length;i++){
			//暗的时候
			map_arrows__bright_Page03[i].SetActive(false);
			map_arrows__dark_Page03[i].SetActive(true);
		}
	}
	
	
	
	
	//再走老的逻辑--------------------------------------
	void decide_1st_batch_from_OpenLv_old(int _open_lv){
		//本地记录的是开启了的数目
		
		
		for(int i=0;i<map_arrows__bright.Length;i++){
			if(i<_open_lv){
				//亮的时候
				map_arrows__bright[i].SetActive(true);
				map_arrows__dark[i].SetActive(false);
			}else{
				//暗的时候
				map_arrows__bright[i].SetActive(false);
				map_arrows__dark[i].SetActive(true);
			}
		}
	}
	
	
	
	//-----------------
	void decide_addtional_1st_batch(int _currentMap){
		// Each page receives the map number shifted by its offset, so only one page finds a match.
		// Example: map 13 gives 13 to page 1, 3 to page 2 and -7 to page 3; pages 1 and 3 match
		// nothing and stop all their signs.
		check_open_sign__page_01(_currentMap);
		
		check_open_sign__page_02(_currentMap-10);
		
		check_open_sign__page_03(_currentMap-20);
		
	}
	
	void check_open_sign__page_01(int _currentMap){
		
		for(int j=1;j<=map_open_sign_just.Length ;j++){
			if(j==_currentMap){
				// The chosen sign's auto_move_arrow is switched on; every other sign has its local
				// y set back to 0 before its auto_move_arrow is switched off, so a sign that was
				// moving does not stay displaced. A value of 0 or less, or above the length, stops
				// every sign on the page.
				map_open_sign_just[j-1].GetComponent<auto_move_arrow>().enabled=true;
			}else{
				//一旦不是当前点击的地图  那么就要把本身复位 和 停止动画
				map_open_sign_just[j-1].transform.localPosition=new Vector3(map_open_sign_just[j-1].transform.localPosition.x,0f,map_open_sign_just[j-1].transform.localPosition.z);
				map_open_sign_just[j-1].GetComponent<auto_move_arrow>().enabled=false;
			}
		}
		
	}
	
	
	/// <summary>
	/// Same rule for the page 2 signs, called with current_showMap minus 10.
	/// </summary>
	void check_open_sign__page_02(int _currentMap){
		
		for(int j=1;j<=map_open_sign_just_Page_02.Length ;j++){
			if(j==_currentMap){
				map_open_sign_just_Page_02[j-1].GetComponent<auto_move_arrow>().enabled=true;
			}else{
				//一旦不是当前点击的地图  那么就要把本身复位 和 停止动画
				map_open_sign_just_Page_02[j-1].transform.localPosition=new Vector3(map_open_sign_just_Page_02[j-1].transform.localPosition.x,0f,map_open_sign_just_Page_02[j-1].transform.localPosition.z);
				map_open_sign_just_Page_02[j-1].GetComponent<auto_move_arrow>().enabled=false;
			}
		}
		
	}

	
	
	/// <summary>
	/// Same rule for the page 3 signs, called with current_showMap minus 20.
	/// </summary>
	void check_open_sign__page_03(int _currentMap){
		
		for(int j=1;j<=map_open_sign_just_Page_03.Length ;j++){
			if(j==_currentMap){
				map_open_sign_just_Page_03[j-1].GetComponent<auto_move_arrow>().enabled=true;
			}else{
				//一旦不是当前点击的地图  那么就要把本身复位 和 停止动画
				map_open_sign_just_Page_03[j-1].transform.localPosition=new Vector3(map_open_sign_just_Page_03[j-1].transform.localPosition.x,0f,map_open_sign_just_Page_03[j-1].transform.localPosition.z);
				map_open_sign_just_Page_03[j-1].GetComponent<auto_move_arrow>().enabled=false;
			}
		}
		
	}
	
	/// <summary>
	/// Page 1 only variant of decide_addtional_1st_batch with the same reset-and-stop rule.
	/// </summary>
	void decide_addtional_1st_batch_old(int _currentMap){
		for(int j=1;j<=map_open_sign_just.Length ;j++){
			if(j==_currentMap){
				map_open_sign_just[j-1].GetComponent<auto_move_arrow>().enabled=true;
			}else{
				//一旦不是当前点击的地图  那么就要把本身复位 和 停止动画
				map_open_sign_just[j-1].transform.localPosition=new Vector3(map_open_sign_just[j-1].transform.localPosition.x,0f,map_open_sign_just[j-1].transform.localPosition.z);
				map_open_sign_just[j-1].GetComponent<auto_move_arrow>().enabled=false;
			}
		}

	}
	
	//------------
	//判断当前是哪个地图------------------
	void decide_addtional_2rd_batch(int _currentMap){
		
		// Same per-page offset scheme as decide_addtional_1st_batch, applied to the current-map
		// markers: map 25 lights marker 5 on page 3 only.
		check_map_current_Page_01(_currentMap);
		
		check_map_current_Page_02(_currentMap-10);
		
		check_map_current_Page_03(_currentMap-20);
		
	}
	
	void check_map_current_Page_01(int _currentMap){
		for(int j=1;j<=map_current_just.Length ;j++){
			// Only the marker whose 1-based position equals the given number stays active;
			// out-of-range numbers hide all of the page's markers.
			if(j==_currentMap){
				map_current_just[j-1].SetActive(true);
			}else{
				map_current_just[j-1].SetActive(false);
			}
		}
	}
	
	void check_map_current_Page_02(int _currentMap){
		for(int j=1;j<=map_current_just_Page_02.Length ;j++){
			if(j==_currentMap){
				map_current_just_Page_02[j-1].SetActive(true);
			}else{
				map_current_just_Page_02[j-1].SetActive(false);
			}
		}
	}

	
	void check_map_current_Page_03(int _currentMap){
		for(int j=1;j<=map_current_just_Page_03.Length ;j++){
			if(j==_currentMap){
				map_current_just_Page_03[j-1].SetActive(true);
			}else{
				map_current_just_Page_03[j-1].SetActive(false);
			}
		}
	}
	
	void decide_addtional_2rd_batch_old(int _currentMap){
		for(int j=1;j<=map_current_just.Length ;j++){
			if(j==_currentMap){
				map_current_just[j-1].SetActive(true);
			}else{
				map_current_just[j-1].SetActive(false);
			}
		}

	}
	
	
	
	
	//下方的地图锁和开启情况------------------------------------
	void decide_2nd_batch_from_OpenLv(int _open_lv){
		
		
		// Same page split as decide_1st_batch_from_OpenLv, for the open and lock signs of all ten
		// maps per page. Example: 20 unlocked maps run the page 2 case with 10, opening all of
		// page 2, while page 1 is fully open and page 3 fully locked.
		if(_open_lv<=10){
			decide_2nd_batch_Case_01(_open_lv);
			Lock_sign_page_02();
			Lock_sign_page_03();
		}else if(_open_lv<=20){
			decide_2nd_batch_Case_02(_open_lv-10);
			Open_sign_page_01();
			Lock_sign_page_03();
		}else if(_open_lv<=30){
			decide_2nd_batch_Case_03(_open_lv-20);
			Open_sign_page_01();
			Open_sign_page_02();
		}

	}
	
	
	void decide_2nd_batch_Case_01(int _open_lv){
		//本地记录的是开启了的数目
		for(int i=0;i<map_open_sign.Length;i++){
			// An unlocked count of 4 opens maps 1 to 4 on this page and locks maps 5 to 10.
			if(i < _open_lv){
				//开启的情况下
				map_open_sign[i].SetActive(true);
				map_locked_sign[i].SetActive(false);
			}else{
				//没有开启的情况下
				map_open_sign[i].SetActive(false);
				map_locked_sign[i].SetActive(true);
			}
		}
	}
	
	
	void decide_2nd_batch_Case_02(int _open_lv){
		//本地记录的是开启了的数目
		for(int i=0;i<map_open_sign_Page_02.Length;i++){
			if(i < _open_lv){
				//开启的情况下
				map_open_sign_Page_02[i].SetActive(true);
				map_locked_sign_Page_02[i].SetActive(false);
			}else{
				//没有开启的情况下
				map_open_sign_Page_02[i].SetActive(false);
				map_locked_sign_Page_02[i].SetActive(true);
			}
		}
	}
	
	
	void decide_2nd_batch_Case_03(int _open_lv){
		//本地记录的是开启了的数目
		for(int i=0;i<map_open_sign_Page_03.Length;i++){
			if(i < _open_lv){
				//开启的情况下
				map_open_sign_Page_03[i].SetActive(true);
				map_locked_sign_Page_03[i].SetActive(false);
			}else{
				//没有开启的情况下
				map_open_sign_Page_03[i].SetActive(false);
				map_locked_sign_Page_03[i].SetActive(true);
			}
		}
	}
	
	
	
	//显示开启-------------------------
	void Open_sign_page_01(){
		// Used once the unlocked count has moved past this page.
		for(int i=0;i<map_open_sign.Length;i++){
			//本地记录的是开启了的数目
			map_open_sign[i].SetActive(true);
			map_locked_sign[i].SetActive(false);
			
		}
	}
	
	void Open_sign_page_02(){
		for(int i=0;i<map_open_sign_Page_02.Length;i++){
			//本地记录的是开启了的数目
			map_open_sign_Page_02[i].SetActive(true);
			map_locked_sign_Page_02[i].SetActive(false);
			
		}
	}
	
	void Open_sign_page_03(){
		for(int i=0;i<map_open_sign_Page_03.Length;i++){
			//本地记录的是开启了的数目
			map_open_sign_Page_03[i].SetActive(true);
			map_locked_sign_Page_03[i].SetActive(false);
			
		}
	}
	
	
	
	
	//显示尚未开启------------------
	void Lock_sign_page_02(){
		// Used while the unlocked count has not reached this page.
		for(int i=0;i<map_open_sign_Page_02.Length;i++){
			//本地记录的是开启了的数目
			map_open_sign_Page_02[i].SetActive(false);
			map_locked_sign_Page_02[i].SetActive(true);
			
		}
	}
	
	
	void Lock_sign_page_03(){
		for(int i=0;i<map_open_sign_Page_03.Length;i++){
			//本地记录的是开启了的数目
			map_open_sign_Page_03[i].SetActive(false);
			map_locked_sign_Page_03[i].SetActive(true);
			
		}
	}
	
	
	
	
	
	

	
	
	//------------------------------------------------------------
	
	
	//老的下方的地图锁和开启情况------------------------------------
	
	void decide_2nd_batch_from_OpenLv_old(int _open_lv){
		//本地记录的是开启了的数目
		for(int i=0;i<map_open_sign.Length;i++){
			// Page 1 only form of the open/locked rule, without the page split.
			if(i < _open_lv){
				//开启的情况下
				map_open_sign[i].SetActive(true);
				map_locked_sign[i].SetActive(false);
			}else{
				//没有开启的情况下
				map_open_sign[i].SetActive(false);
				map_locked_sign[i].SetActive(true);
			}
		}
	}
	
	
	
	
	
	//------------------------------------------------------------
	void decide_3rd_batch_from_OpenLv(){
		// Match type 1 gets the first title on all three pages and hides the fee note; any other
		// type gets the second title and shows the fee note.
		if(totalALL_net.game_Match_type ==1 ){
			match_type_label.text="国内选拔赛";
			match_type_label_Page_02.text="国内选拔赛";
			match_type_label_Page_03.text="国内选拔赛";
			
			total_need_gold__intro.SetActive(false);
		}else{
			match_type_label.text="个人挑战赛";
			match_type_label_Page_02.text="个人挑战赛";
			match_type_label_Page_03.text="个人挑战赛";
			
			total_need_gold__intro.SetActive(true);
		}
	}
	
	
	//老的
	void decide_3rd_batch_from_OpenLv_old(){
		// Page 1 only variant of the title choice.
		if(totalALL_net.game_Match_type ==1 ){
			match_type_label.text="国内选拔赛";
			total_need_gold__intro.SetActive(false);
		}else{
			match_type_label.text="个人挑战赛";
			total_need_gold__intro.SetActive(true);
		}
	}
	//------------------------------------------------------------
	
	
	//进入游戏之前-------------------升级版---------------------------------
	void btn_startGame_New(){
		
		// Refuses while a popup is open; otherwise hides the car panel and this screen, then
		// activates Panel_before_StartGame with its children and lets its contrl_show_on_enter
		// take over.
		if(is_showing_2rd_screen==true){
			return;
		}
		
		Panel_chooseCar.SetActive(false);
		
		this.gameObject.SetActive(false);
		
		Panel_before_StartGame__obj.SetActiveRecursively(true);
		
		Panel_before_StartGame__obj.GetComponent<Panel_before_StartGame>().contrl_show_on_enter();
		
		
		
	}

	
	//进入游戏之前-------------------------------------------------
	void btn_startGame(){
		
		
		// Start path that hides the screen and goes straight to handle_after_Btn_go_startGame
		// without the pre-race panel.
		if(is_showing_2rd_screen==true){
			return;
		}
		
		this.gameObject.SetActive(false);
		
		handle_after_Btn_go_startGame();
	}
	
	
	//如何根据当前地图 转换不同的开始界面---------------------/当然是根据完美制作的顺序转的-------------
	int auto_toggle_as_design(int _current_showMap){
		
		// Folds any map number onto 1..10 by its last digit, with multiples of 10 giving 10, then
		// maps that through a fixed table to a scene number. Example: map 13 has remainder 3 and
		// gives scene 4; map 20 has remainder 10 and gives scene 3; so maps 3, 13 and 23 share a
		// scene. Negative inputs match no case and return 1.
		int _remainder=1;
		if(_current_showMap%10==0){
			_remainder=10;
		}else{
			_remainder=_current_showMap%10;
		}
		
		
		
		int _index=1;
		// The table is a permutation: each scene 1..10 is reached from exactly one remainder.
		switch(_remainder){
		case 1:
			_index=1;
			break;
		case 2:
			_index=8;
			break;
		case 3:
			_index=4;
			break;
		case 4:
			_index=9;
			break;
		case 5:
			_index=5;
			break;
		case 6:
			_index=7;
			break;
		case 7:
			_index=10;
			break;
		case 8:
			_index=2;
			break;
		case 9:
			_index=6;
			break;
		case 10:
			_index=3;
			break;
			
		}
		
		
		return _index;
	}
	
	/// <summary>
	/// Prepares and starts the race for current_showMap: picks the scene and lap data, resets race
	/// state, starts the asynchronous load, then runs totalALL_net's start, SmoothFollow and
	/// decide_things_for_CD steps. Since auto_toggle_as_design always returns 1..10, one case
	/// always matches and _map_Name is never left empty.
	/// </summary>
	public void handle_after_Btn_go_startGame(){
		
		string _map_Name=string.Empty;
		open_stage_num=auto_toggle_as_design(current_showMap);
		switch(open_stage_num){
		case 1:
			_map_Name="scene_Map_data__map 1_L";//左拐赛道
			
			// Every scene needs 3 laps; only lap_add_need_already_Value differs from scene to
			// scene.
			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=95;
			
			break;
		case 2:
			_map_Name="scene_Map_data__map 2_R";//右拐赛道
			
			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=160;
			
			break;
		case 3:
			_map_Name="scene_Map_data__map 3_R";//右拐赛道

			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=105;
			
			break;
		case 4:
			_map_Name="scene_Map_data__map 4_L";//左拐赛道--与1号 一样

			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=120;
			
			break;
		case 5:
			_map_Name="scene_Map_data__map 5_L";//左拐赛道

			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=240;
			
			break;
		case 6:
			_map_Name="scene_Map_data__map 6_L";//左拐赛道

			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=90;
			
			break;
		case 7:
			_map_Name="scene_Map_data__map 7_R";//右拐赛道

			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=80;
			
			break;
		case 8:
			_map_Name="scene_Map_data__map 8_R";//右拐赛道
			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=200;
			
			break;
		case 9:
			_map_Name="scene_Map_data__map 9_L";//左拐赛道
			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=115;
			
			break;
		case 10:
			_map_Name="scene_Map_data__map 10_R";//右拐赛道
			totalALL_net.stagePass_need_lap=3;
			totalALL_net.lap_add_need_already_Value=220;
			
			break;
		default:
			break;
		}
		
		
		// Sets state 5 and puts the player car in first place before loading.
		totalALL_net.state_Value=5;//恢复主菜单和主界面之间相应
		
		//这里就是跑到车前的第1名了
		totalALL_net.playerCar_current_PaiMing=1;
		
		
		// LoadLevelAsync returns at once, so the calls after it run in this frame while the scene
		// is still loading.
		Application.LoadLevelAsync(_map_Name);
		
		
		// Must get the same name that was passed to the load.
		decide__is_Camera_ANI_end_L(_map_Name);
		
		
		totalALL_net.instance.Action_for_startGame(current_showMap);
		
		totalALL_net.instance.enable_SmoothFollow();
		
		
		totalALL_net.instance.decide_things_for_CD();
		
		
	}
	
	void decide__is_Camera_ANI_end_L(string _map_Name){
		
		// Looks only at the last character: "scene_Map_data__map 4_L" sets the flag,
		// "scene_Map_data__map 10_R" clears it.
		if(_map_Name.Substring(_map_Name.Length-1).StartsWith("L")){
			is_Camera_ANI_end_L=true;
		}else{
			is_Camera_ANI_end_L=false;
		}
	}
	
	
	//购买广州---------------其实是付费解锁的--------------------------------
	public void Btn_buy_Map_of_beijing(){
		
		// Same popup and purchase gates as the other buttons.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		// When IAPTools.isNoIAPVersion is false the unlock handler runs directly and no purchase
		// is started.
		if(!IAPTools.isNoIAPVersion){
			//美国版本--
			buy_Map_of_beijing_successful();//美国版本直接解锁		
			return;
		}
		
		//国内付费搞定
		if(IAPTools.isNowBuying)
			return;
		
		// Otherwise a purchase of item 8 is started through the helper found in Start; the unlock
		// itself is done in buy_Map_of_beijing_successful.
		IAP_Tools.buyItem(8);//开始购买(8tiaoche//19guangzhou赛道)
		
	}
	
	//购买广州赛道  成功---根据IAP的 判断 还是在这里进行--------------------------------------
	public void buy_Map_of_beijing_successful(){
		
		// Unlocks map 3: makes it the current map, fires the first-unlock achievement, marks it
		// bought in memory and in PlayerPrefs, checks the all-maps achievement and refreshes the
		// lock markers. The balance is saved unchanged, since nothing is charged here.
		current_showMap=3;//新添加的
		
		handle_for_new_trip();
		
		//---------判断买钱的逻辑-----------------------
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_your_money",totalALL_net.your_money);
	
		
		// Must come before check_for_trip_all_place so that check counts map 3 as bought.
		totalALL_net.Map_has_Bought[3]=1;//买了这个地图
		
		check_for_trip_all_place();
		
		//能行
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_Map_has_Bought" + 3,1);
		
		PlayerPrefs.Save();
		
		
		contrl_show_after_unlock_map();
		
		
	}
	
	//每次打开界-这个
	public void contrl_show_on_enter(int _enter_type){
		
		// Refreshes lock markers, records how the screen was entered (0 keeps the previous value),
		// rescales the map buttons and decides whether the unlock-all button is shown.
		contrl_show_map_about_locked_Info();
		
		
		if(_enter_type != 0){
			enter_type=_enter_type;
		}
		
		handle_Scale_on_btn_chooseMap(current_showMap);
		
		
		handle_show__btn_unlock_ALLMap();
		
	}
	
	
	
	
	
	
	
	//判断 需不需要显示这个可爱的按键---根据规则---------------------
	public void handle_show__btn_unlock_ALLMap(){
		// The unlock-all button is shown while at least one map is still unbought.
		bool _need_show_btn=need_show__btn_unlock_ALLMap();
		
		if(_need_show_btn){
			show__btn_unlock_ALLMap();
		}else{
			hide__btn_unlock_ALLMap();
		}
	}
	
	
	void show__btn_unlock_ALLMap(){
		if(btn_unlock_ALLMap__obj==null){
			return;
		}
		// SetActiveRecursively sets the active state of the object and all its children.
		btn_unlock_ALLMap__obj.SetActiveRecursively(true);
	}
	
	void hide__btn_unlock_ALLMap(){
		if(btn_unlock_ALLMap__obj==null){
			return;
		}
		btn_unlock_ALLMap__obj.SetActiveRecursively(false);
	}
	
	
	
	
	/// <summary>
	/// Scans maps 1..Map_nb and returns true at the first unbought one; Map_has_Bought is indexed
	/// from 1, so it needs Map_nb + 1 entries. A Map_nb of 0 returns false.
	/// </summary>
	bool need_show__btn_unlock_ALLMap(){
		bool _result=false;
		
		for(int i=1;i<=totalALL_net.Map_nb;i++){
			if(totalALL_net.Map_has_Bought[i]==0){
				_result=true;
				return _result;
			}
		}
		
		
		return _result;
	}
	
	

	
	
	//返回按钮--------------------
	void btn_return_old(){
		
		// Return path with the same gates minus the tutorial check, which then goes back to the
		// panel recorded in enter_type.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		this.gameObject.SetActive(false);
		
		handle_btn_return(enter_type);
	}
	
	
	//根据进来的方式 从不同的界面回去----------------------
	void handle_btn_return(int _enter_type){
				
		// Both real cases reactivate the entry panel, redraw the car models through chooseCar03
		// and ask totalALL_net for its delayed background call; 0 and unknown values do nothing.
		switch(_enter_type){
		case 0:
			break;
		case 1:
			//要去掉这个界面
			
			
			Panel_chooseCar_obj.SetActive(true);
			chooseCar03.instance.show_car_models();
			//下面这句有点奇怪---不过表面上是可以解决问题啦~~~~
			
			totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
			
			break;
		case 2:
			
			Panel_Modify_Car_obj.SetActive(true);
			chooseCar03.instance.show_car_models();
			//下面这句有点奇怪---不过表面上是可以解决问题啦~~~~
			
			totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
			
			break;
		default:
			break;
		}
	}

	void decide_player_Name(){
		if(totalALL_net.Version_is_Danji_or_Net == 1){
			//判断是单机的话:就停掉这些代码
		}		
	}
	
	
	
	
	void contrl_show_dark_mask_for_btn_choose_car(){
		// The dark mask covers the car button while the current map is not bought.
		if(totalALL_net.Map_has_Bought[current_showMap] == 0){
			dark_mask_for_btn_choose_car.SetActive(true);
		}else{
			dark_mask_for_btn_choose_car.SetActive(false);
		}
	}
	
	
	void contrl_show_map_choosed(){
		
		for(int i=0;i<map_choosed.Length;i++){
			map_choosed[i].SetActive(false);
		}
		// Hides all choice highlights, then shows the one at current_showMap-1.
		map_choosed[current_showMap-1].SetActive(true);
		
	}
	
	
	
	//未购买的地图--加这个标记
	void contrl_show_map_about_locked_Info(){
		// Clears every lock and price marker, then for maps 1..10 shows both markers of each
		// unbought map at index i-1. Map_has_Bought is read from index 1, so its entry 0 plays no
		// part.
		for(int i=0;i<unlock_map.Length;i++){
			unlock_map[i].SetActive(false);
			Money__unlock_map[i].SetActive(false);
		}
		
		for(int i=1;i<=10;i++){
			if(totalALL_net.Map_has_Bought[i]==0){
				unlock_map[i-1].SetActive(true);
				Money__unlock_map[i-1].SetActive(true);
			}else{
				unlock_map[i-1].SetActive(false);
				Money__unlock_map[i-1].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Called after any unlock so the markers reflect the new purchase.
	/// </summary>
	public void contrl_show_after_unlock_map(){
		contrl_show_map_about_locked_Info();
	}
	
	
	
	
	
	
	
	
	
	
	public void disable_input_name(){
	}
	public void enable_input_name(){
	}
	
	
	
	/// <summary>
	/// Reads the map from the last two characters of the button name, ignores maps not bought,
	/// refreshes the screen with enter_type kept, and opens the pre-race panel.
	/// </summary>
	void btn_chooseMap_old(GameObject obj){
		
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		string _click_btn_obj_Name=obj.name;//表示当前点击的地图的按钮
		int _click_btn_index=int.Parse( _click_btn_obj_Name.Substring(_click_btn_obj_Name.Length-2) );
		
		if(totalALL_net.Map_has_Bought[_click_btn_index]==0){
			return;
		}
		
		current_showMap=_click_btn_index;//当前显示的地图(用来指向加载的地图)
		contrl_show_on_enter(0);
		handle_Scale_on_btn_chooseMap(_click_btn_index);
        
		//相应要跳的地图-----------------------------------------------
		btn_startGame_New();//这个应该版本改过来了
		
	}
	
	
	
	
	
	//处理缩放地图按钮-----处理完成--------------------
	public void handle_Scale_on_btn_chooseMap(int _index){
		// Every button except the one at _index-1 is set to scale (1.05, 1, 1); the chosen
		// button's scale is left as it was.
		for(int i=0;i<each_map_Trans.Length;i++){
			if(i != (_index-1)){
				each_map_Trans[i].localScale=new Vector3(1.05f,1f,1f);
			}
		}
	}
	
	
	//赞我一下
	void btn_praise(){
		
		// Same gates; lowers the map info panel, marks a popup open and shows the praise panel.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		Set_depth_of_Scroll_View_Map_info();
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		
		
		this.Panel_praise.SetActiveRecursively(true);
		
	}
	
	//杰出玩家----处理完成---------------
	void btn_ranking_list()
	{
		
		// Same gates, then opens the ranking list and calls its contrl_show_on_enter.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		// handle_hide_chooseMap waits 0.03 s before deactivating this screen, so the rest of this
		// method runs while it is still active.
		StartCoroutine(handle_hide_chooseMap());
		
		
		Set_depth_of_Scroll_View_Map_info();
		
		
		
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		
		Panel_ranking_list.SetActiveRecursively(true);
		
		Panel_ranking_list.GetComponent<ranking_list>().contrl_show_on_enter();
	}
	
	//--------------------------------
	public void disable_touch_BoxCollider(){
		// disable_touch_BoxCollider is called by btn_setup; enable_touch_BoxCollider is public and
		// not called in this class.
		touch_BoxCollider.GetComponent<BoxCollider>().enabled=false;
	}
	public void enable_touch_BoxCollider(){
		touch_BoxCollider.GetComponent<BoxCollider>().enabled=true;
	}
	
	
	//设置	----处理完成	
	void btn_setup(){
		
		// Same gates; marks the popup, sets Panel_setup's static states (enter_state 1 for this
		// menu), lets the panel show itself with argument 1 and turns off touch_BoxCollider.
		// Unlike most panels here, Panel_setup_obj is not activated by this method.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		
		Set_depth_of_Scroll_View_Map_info();
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		Panel_setup.show_state=999;
		Panel_setup.enter_state=1;//表示 是在主菜单界面设置
		
		Panel_setup_obj.GetComponent<Panel_setup>().contrl_show_on_enter(1);
		
		disable_touch_BoxCollider();
	}
	
	//帮助	----
	void btn_help(){
		
		// Same gates; Panel_help.show_state is set before the panel is activated and its
		// contrl_show_on_enter called.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		
		Panel_help.show_state=999;
		
		Set_depth_of_Scroll_View_Map_info();
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		
		Panel_help_obj.SetActiveRecursively(true);
		
		Panel_help_obj.GetComponent<Panel_help>().contrl_show_on_enter();
		
	}
	
	//达成情况//list()	----//处理完成---------
	void btn_achieve_list()
	{
		// Same gates and the same delayed hide as the ranking list, then the achievement list is
		// shown and set up.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		StartCoroutine(handle_hide_chooseMap());
		
		
		Set_depth_of_Scroll_View_Map_info();
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		
		Panel_achieve_list.SetActiveRecursively(true);
		
		Panel_achieve_list.GetComponent<achieve_list>().contrl_show_on_enter();
	}
	
	
	//退出游戏
	void btn_quit(){
		
		// Same gates; shows the quit panel as a popup over this screen without hiding it.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		Set_depth_of_Scroll_View_Map_info();
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		
		
		Panel_quit_obj.SetActiveRecursively(true);
	}

	//购物车--处理完成--------------------==========================================
	
	void btn_shop(){
		
		// Same gates; marks the popup and opens the first shop panel. Unlike the other popups it
		// leaves the map info depth unchanged.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		is_showing_2rd_screen=true;

		
		Panel_shop_01.SetActiveRecursively(true);
		Panel_shop_01.GetComponent<Panel_shop>().contrl_show_on_enter();

	}
	//商店购物----02
	void btn_shop_02(){

	}

	
	//获取更多游戏
	void btn_moreGame(){
		
		// Same gates, then opens a web page chosen by IAPTools.quDaoID; IDs 2, 3 and 5 open
		// nothing and unknown IDs use the default page.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		
		switch(IAPTools.quDaoID){
		case 0:Application.OpenURL("http://www.gamestudio.example");break;
		case 1:Application.OpenURL("http://app.vmall.com/");break;
		case 2:break;
		case 3:break;
		case 4:Application.OpenURL("http://play.cn/");break;
		case 5:break;
		default:Application.OpenURL("http://play.cn/");break;
		}
		
	}
	
	void btn_change_Code(){
	}
	
		
	//关于我们	----处理完成----------
	
	void btn_about(){
		
		// Same gates; sets Panel_about.show_state, lowers the map info panel, marks the popup and
		// shows the about panel.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		Panel_about.show_state=999;
		
		
		Set_depth_of_Scroll_View_Map_info();
		
		disable_input_name();
		is_showing_2rd_screen=true;
		
		
		Panel_about_obj.SetActiveRecursively(true);
		
		Panel_about_obj.GetComponent<Panel_about>().contrl_show_on_enter();
		
	}
	
	
	public void handle_for_about(){
		// One-time achievement: the first call shows it after a 1 s delay, sets about_Us to 1 and
		// saves "<login name>_about_Us", so later calls do nothing.
		if(totalALL_net.about_Us==0){
			//弹出成就提醒
			StartCoroutine(show_achieve_about());
			
			totalALL_net.about_Us=1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_about_Us",1);
			
			PlayerPrefs.Save();
			
		}
	}
	/// <summary>
	/// The delay runs as a coroutine on this object, so the achievement only appears if this object
	/// stays active for the full second.
	/// </summary>
	IEnumerator show_achieve_about(){
		yield return new WaitForSeconds(1f);
		total_second.instance.handle_total__show_achieve_Sign(total_achieve_Name.enter_about_Us);
	}
	
	
	
	//选择小车_第1级界面----------edit--new-----------------
	void btn_chooseCar(){
		
		// Refused while a popup or purchase is active or when the current map is not bought;
		// otherwise this screen is hidden after a short delay and the car panel opens.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		if(totalALL_net.Map_has_Bought[current_showMap]==0){
			return;
		}
		
		
		StartCoroutine(handle_hide_chooseMap());
		
		
		//新添加的逻辑
		Panel_chooseCar.SetActive(true);
		Panel_chooseCar.GetComponent<chooseCar03>().contrl_show_on_enter();
		
		// Cleared every time the car panel is entered from here.
		auto_scale.need_reset_auto_size=false;//这个是每次进入重选界面--的
		
		
		//相应要跳的地图-----------------------------------------------
		decide_skybox_color();
	}
	
	//介绍图片
	void btn_chooseCar_02(){
		
		// Same gates and hide as btn_chooseCar, but the car panel stays inactive and the
		// introduction pictures of the current map run first; btn_toggle_to___chooseCar activates
		// the car panel when they end.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		if(totalALL_net.Map_has_Bought[current_showMap]==0){
			return;
		}
		
		
		StartCoroutine(handle_hide_chooseMap());
		
		
		
		
		
		
		Panel_chooseCar.SetActive(false);
		Panel_chooseCar.GetComponent<chooseCar03>().contrl_show_on_enter();
		
		auto_scale.need_reset_auto_size=false;//这个是每次进入重选界面--的
		
		//相应要跳的地图-----------------------------------------------
		decide_skybox_color();
		
		contrl_on_enter_for_Introduce_pics(current_showMap);
		
	}
	
	
	void contrl_on_enter_for_Introduce_pics(int current_map){
		// Starts each sequence at step 1, hides every picture of every map and shows the first
		// picture of the given map; map numbers outside 1..10, such as 13, show no picture.
		intro_current_step=1;
		
		this.Panel_Introduce_pics.SetActiveRecursively(true);
	
		
		for(int i=0;i<introduce_pics_map_01.Length;i++){
			introduce_pics_map_01[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_02.Length;i++){
			introduce_pics_map_02[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_03.Length;i++){
			introduce_pics_map_03[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_04.Length;i++){
			introduce_pics_map_04[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_05.Length;i++){
			introduce_pics_map_05[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_06.Length;i++){
			introduce_pics_map_06[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_07.Length;i++){
			introduce_pics_map_07[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_08.Length;i++){
			introduce_pics_map_08[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_09.Length;i++){
			introduce_pics_map_09[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_010.Length;i++){
			introduce_pics_map_010[i].SetActive(false);
		}
		
		
		
		switch(current_map){
		case 1:
			introduce_pics_map_01[0].SetActive(true);
			break;
		case 2:
			introduce_pics_map_02[0].SetActive(true);
			break;
		case 3:
			introduce_pics_map_03[0].SetActive(true);
			break;
		case 4:
			introduce_pics_map_04[0].SetActive(true);
			break;
		case 5:
			introduce_pics_map_05[0].SetActive(true);
			break;
		case 6:
			introduce_pics_map_06[0].SetActive(true);
			break;
		case 7:
			introduce_pics_map_07[0].SetActive(true);
			break;
		case 8:
			introduce_pics_map_08[0].SetActive(true);
			break;
		case 9:
			introduce_pics_map_09[0].SetActive(true);
			break;
		case 10:
			introduce_pics_map_010[0].SetActive(true);
			break;
		default:
			break;
		}
		
		
	}
	
    //------------------------------------------------------------	
	public void btn_touch_screen__on_introduce(int current_map){
		// Each tap advances one picture. Passing the last picture switches to the car panel and
		// pins the step at the last index so the show call stays in range. Example: map 4 has 2
		// pictures; step 1 goes to 2 and shows picture 2, and the next tap gives 3, opens the car
		// panel and shows picture 2 again.
		intro_current_step++;
		
		switch(current_map){
		case 1:
			if(intro_current_step > introduce_pics_map_01.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_01.Length;
			}
			show_current_intro_pic___map_01();
			break;
		case 2:
			if(intro_current_step > introduce_pics_map_02.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_02.Length;
			}
			show_current_intro_pic___map_02();
			break;
		case 3:
			if(intro_current_step > introduce_pics_map_03.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_03.Length;
			}
			show_current_intro_pic___map_03();
			break;
		case 4:
			if(intro_current_step > introduce_pics_map_04.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_04.Length;
			}
			show_current_intro_pic___map_04();
			break;
		case 5:
			if(intro_current_step > introduce_pics_map_05.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_05.Length;
			}
			show_current_intro_pic___map_05();
			break;
		case 6:
			if(intro_current_step > introduce_pics_map_06.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_06.Length;
			}
			show_current_intro_pic___map_06();
			break;
		case 7:
			if(intro_current_step > introduce_pics_map_07.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_07.Length;
			}
			show_current_intro_pic___map_07();
			break;
		case 8:
			if(intro_current_step > introduce_pics_map_08.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_08.Length;
			}
			show_current_intro_pic___map_08();
			break;
		case 9:
			if(intro_current_step > introduce_pics_map_09.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_09.Length;
			}
			show_current_intro_pic___map_09();
			break;
		case 10:
			if(intro_current_step > introduce_pics_map_010.Length){
				btn_toggle_to___chooseCar();
				intro_current_step=introduce_pics_map_010.Length;
			}
			show_current_intro_pic___map_010();
			break;
		
		default:
			break;
		}

		
	}
	
	/// <summary>
	/// Shows the car panel and closes the picture panel.
	/// </summary>
	void btn_toggle_to___chooseCar(){
		Panel_chooseCar.SetActive(true);
		
		this.Panel_Introduce_pics.SetActive(false);
	}
	
	/// <summary>
	/// Hides the map's pictures and shows the one at intro_current_step-1; the step must be within
	/// 1..Length.
	/// </summary>
	void show_current_intro_pic___map_01(){
		for(int i=0;i<introduce_pics_map_01.Length;i++){
			introduce_pics_map_01[i].SetActive(false);
		}
		introduce_pics_map_01[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_02(){
		for(int i=0;i<introduce_pics_map_02.Length;i++){
			introduce_pics_map_02[i].SetActive(false);
		}
		introduce_pics_map_02[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_03(){
		for(int i=0;i<introduce_pics_map_03.Length;i++){
			introduce_pics_map_03[i].SetActive(false);
		}
		introduce_pics_map_03[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_04(){
		for(int i=0;i<introduce_pics_map_04.Length;i++){
			introduce_pics_map_04[i].SetActive(false);
		}
		introduce_pics_map_04[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_05(){
		for(int i=0;i<introduce_pics_map_05.Length;i++){
			introduce_pics_map_05[i].SetActive(false);
		}
		introduce_pics_map_05[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_06(){
		for(int i=0;i<introduce_pics_map_06.Length;i++){
			introduce_pics_map_06[i].SetActive(false);
		}
		introduce_pics_map_06[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_07(){
		for(int i=0;i<introduce_pics_map_07.Length;i++){
			introduce_pics_map_07[i].SetActive(false);
		}
		introduce_pics_map_07[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_08(){
		for(int i=0;i<introduce_pics_map_08.Length;i++){
			introduce_pics_map_08[i].SetActive(false);
		}
		introduce_pics_map_08[intro_current_step-1].SetActive(true);
	}
	void show_current_intro_pic___map_09(){
		for(int i=0;i<introduce_pics_map_09.Length;i++){
			introduce_pics_map_09[i].SetActive(false);
		}
		introduce_pics_map_09[intro_current_step-1].SetActive(true);
	}
	
	void show_current_intro_pic___map_010(){
		for(int i=0;i<introduce_pics_map_010.Length;i++){
			introduce_pics_map_010[i].SetActive(false);
		}
		introduce_pics_map_010[intro_current_step-1].SetActive(true);
	}
	
	//------------------------------------------------------------	
	
	
	
	public void decide_skybox_color(){
		
		// Only maps 2 and 3 change the skybox, to bright and dark; other maps leave it as it is.
		switch(current_showMap){
		case 2:
			totalALL.set_skybox_bright();
			break;
		case 3:
			totalALL.set_skybox_dark();
			break;
		}
	}
	 IEnumerator handle_hide_chooseMap(){
		// The wait yields first, so the calling button handler finishes before the screen is
		// deactivated.
		yield return new WaitForSeconds(0.03f);
		this.gameObject.SetActive(false);
	}
	
	
	//修改UIPanel的 depth
	public void Set_depth_of_Scroll_View_Map_info(){
		// -90 while a popup is open; Reset_depth_of_Scroll_View_Map_info restores 2 and is not
		// called in this class.
		Scroll_View_Map_info.GetComponent<UIPanel>().depth=-90;
	}
	
	public void Reset_depth_of_Scroll_View_Map_info(){
		Scroll_View_Map_info.GetComponent<UIPanel>().depth=2;
	}
	

	
	
	
	//解锁地图-------------------------------------------------
	void btn_unlock_map(GameObject obj)
	{
		// The map number comes from the button name after its first 11 characters, so a name of 11
		// characters plus "7" gives map 7. With enough coins the price is paid and the map
		// unlocked; otherwise the top-up panel opens with the shortfall.
		if(IAPTools.isNowBuying){
			return;
		}
		if(totalALL_net.show_give_money){
			return;
		}
		if(is_showing_2rd_screen==true){
			return;
		}
		
		
		string _btn_unlock_ObjName=obj.name;//表示当前点击的按钮“X”
		// Substring(11) throws on names shorter than 11 characters, and int.Parse throws when the
		// rest is not a number.
		int _click_btn_index=int.Parse( _btn_unlock_ObjName.Substring(11) );
		
		
		//-------------------------是在本地有钱的情况下-------------------
		if(totalALL_net.your_money>= totalALL_net.Map_price[_click_btn_index]){
			current_showMap= _click_btn_index;
			
			handle_for_new_trip();
			//---------判断买钱的逻辑-----------------------
			totalALL_net.your_money-=totalALL_net.Map_price[_click_btn_index];
			// The balance is saved under "<login name>_your_money" right after the deduction.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_your_money",totalALL_net.your_money);
			
			
			// Marked bought before check_for_trip_all_place so the all-maps check counts it; the
			// flag is saved as "<login name>_Map_has_Bought" followed by the map number.
			totalALL_net.Map_has_Bought[_click_btn_index]=1;//买了这个地图
			
			check_for_trip_all_place();
			
			
			//能行
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_Map_has_Bought" + _click_btn_index,1);
		
			PlayerPrefs.Save();
			
			
			// Refreshes the lock markers.
			contrl_show_after_unlock_map();
			
		}else{
			btn_auto_jifei_type_01(_click_btn_index);
		}
		
	}
	
	
	
	void btn_auto_jifei_type_01(int _index){
		
		// Refuses when a popup is already open, then claims the flag for the top-up panel.
		if(is_showing_2rd_screen==true){
			return;
		}
		is_showing_2rd_screen=true;
		
		
		// Shortfall = price - balance: a price of 800 with 650 coins gives 150.
		int _havent_money=-(totalALL_net.your_money - totalALL_net.Map_price[_index]);
		
		
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1,_havent_money);
		
	}
	
	/// <summary>
	/// Same as btn_auto_jifei_type_01 but opens the top-up panel in mode 2.
	/// </summary>
	void btn_auto_jifei_type_02(int _index){
		
		if(is_showing_2rd_screen==true){
			return;
		}
		is_showing_2rd_screen=true;
		
		
		int _havent_money=-(totalALL_net.your_money - totalALL_net.Map_price[_index]);
		
		
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(2,_havent_money);
		
	}
	
	

	//全地图解锁按钮-------------------------------
	void btn_unlock_ALLMap(){
		
		// Unlike the other buttons it checks only the popup flag, not the purchase or give-money
		// flags; it opens the top-up panel in mode 2 with an amount of 0.
		if(is_showing_2rd_screen==true){
			return;
		}
		is_showing_2rd_screen=true;
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(2,0);
		
	}
	
	//新征程-----------------------------
	public void handle_for_new_trip(){
		// First unlock only: shows achievement 13 at once, without the delay used elsewhere, then
		// sets new_trip and saves "<login name>_new_trip".
		if(totalALL_net.new_trip==0){
			//弹出成就提醒
			
			total_second.instance.handle_total__show_achieve_Sign(13);
			
			totalALL_net.new_trip=1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_new_trip",1);
			PlayerPrefs.Save();
		}
	}
	
	//环游世界-----------------------------
	public void handle_for_trip_all_place(){
		// Grants the all-maps achievement the first time it is called, without checking purchases.
		if(totalALL_net.trip_all_place==0){
			//弹出成就提醒
			StartCoroutine(show_achieve_for_trip_all_place());
			
			totalALL_net.trip_all_place=1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_trip_all_place",1);
			PlayerPrefs.Save();
		}
	}
	
	//完全是美国商店的逻辑---
	public void handle_for_sucess__buy_map(){
	}
	
	public void check_for_trip_all_place(){
		// Grants the all-maps achievement only when every map 1..Map_nb has Map_has_Bought equal
		// to 1; any other value, including 0, stops the check. Once granted, the flag and its
		// "<login name>_trip_all_place" key make later calls return at once.
		if(totalALL_net.trip_all_place==1){
			return;//已经达成了
		}
		
		for(int i=1;i<=totalALL_net.Map_nb ;i++){
			if(totalALL_net.Map_has_Bought[i] != 1){
				return;
			}
		}
		
		//弹出成就提醒
		if(totalALL_net.trip_all_place==0){
			StartCoroutine(show_achieve_for_trip_all_place());
			
			totalALL_net.trip_all_place=1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty) + "_trip_all_place",1);
			PlayerPrefs.Save();
		}
	}
	IEnumerator show_achieve_for_trip_all_place(){
		yield return new WaitForSeconds(1f);
		// Achievement 14 is shown after a 1 s wait; as a coroutine on this object it needs the
		// object to stay active that long.
		total_second.instance.handle_total__show_achieve_Sign(14);
	}
	
	void OnGUI(){
	}
}
