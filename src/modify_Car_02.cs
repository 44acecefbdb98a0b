/*
 * Drives the car-upgrade screen of a Unity UI. On entry it reads the shown car id from
 * chooseCar03.current_showCar and that car's level from totalALL_net.car_total_lv. From these it
 * sets the three stat bars (UIPanel clip offsets), the level labels, the per-car level marker and
 * the price label. Buying a level compares totalALL_net.your_money with a per-car price table,
 * takes the coins, raises the level, writes both to PlayerPrefs under keys prefixed with the login
 * name, and redraws the bars and price. Leaving goes to the map panel with match type 1 or 2, or
 * back to the car-choice panel, which is handed the current bar values. On iPhone builds, Awake
 * first places several layout objects according to the screen's aspect ratio.
 */
using UnityEngine;
using System.Collections;

public class modify_Car_02 : MonoBehaviour {
	
	
	/// <summary>
	/// Awake moves these four objects on iPhone builds only, and only when the screen ratio matches
	/// one of the known ranges; otherwise they keep their scene positions.
	/// </summary>
	public GameObject Left_down__01;
	public GameObject Middle_Down__Right_obj;
	public GameObject Right_top_01_obj;
	public GameObject add_thing_01;
	
	/// <summary>
	/// Opened by the start-game buttons, after which this panel hides itself.
	/// </summary>
	public GameObject Panel_chooseMap_obj;
	/// <summary>
	/// Top-up panel, opened when the coins do not cover the next level's price.
	/// </summary>
	public GameObject Panel_auto_jifei_obj;
	
	
	/// <summary>
	/// These two labels show the current and next level; decide_label_content only fills them for
	/// levels 1 to 8.
	/// </summary>
	public UILabel label_current_lv;
	public UILabel label_up_lv;
	/// <summary>
	/// Only one of these two groups is active at a time: the full-level group at level
	/// total_full_car_lv, the upgrade group below it.
	/// </summary>
	public GameObject show_full_lv__total_obj;
	public GameObject show_up_lv__total_obj;
	
	
	public GameObject total_property_obj;
	
	/// <summary>
	/// Each bar is drawn by shifting the panel's clip offset along x; an offset of -full_value
	/// hides the bar and 0 shows it full.
	/// </summary>
	public UIPanel  UI_Panel_danqi;
	public UIPanel  UI_Panel_sudu;
	public UIPanel  UI_Panel_torque;
	/// <summary>
	/// Markers for the three stats; their x position comes from the posi__add_* arrays and their x
	/// scale from decide_add_sign.
	/// </summary>
	public GameObject sign_for_danqi;
	public GameObject sign_for_sudu;
	public GameObject sign_for_torque;
	
	
	/// <summary>
	/// Holds 999 until Awake runs the ratio check, and keeps it on non-iPhone builds or when no
	/// range matches.
	/// </summary>
	private int phone_type = 999;
	/// <summary>
	/// Indexed by car id minus one, so slot 0 belongs to car 1; the ten slots cover car ids 1 to
	/// 10.
	/// </summary>
	public float [] posi__add_torque = new float[10];
	public float [] posi__add_sudu = new float[10];
	public float [] posi__add_danqi = new float[10];
	
	/// <summary>
	/// One marker object per car, indexed by car id minus one; decide_car_lv_sign leaves only the
	/// shown car's marker active.
	/// </summary>
	public GameObject[] car_lv = new GameObject[10];
	
	public GameObject Panel_chooseCar_obj;
	
	public GameObject Panel_shop_01_obj;
	
	public GameObject iTween_btn_challege_obj;
	public GameObject iTween_btn_pro_life_obj;
	
	
	/// <summary>
	/// The buttons start with a y scale of 0 and are tweened to full size over do_iTween_time_02
	/// seconds.
	/// </summary>
	private Vector3 btn_begin_localScale = new Vector3(1f,0f,1f);
	private Vector3 btn_end_localScale = new Vector3(1f, 1f, 1f);
	private float do_iTween_time_02 = 0.5f;
	
	/// <summary>
	/// Bar width in clip units for the level-based bars; a stat value v gives an offset of
	/// -full_value + v * full_value.
	/// </summary>
	public int full_value = 420;
	
	
	/// <summary>
	/// Shared by every instance and every screen. btn_auto_jifei and btn_shop_01 set it to true,
	/// and the button handlers that check it then return at once. Nothing in this class sets it
	/// back to false.
	/// </summary>
	public static bool is_showing_2rd_screen = false;
	/// <summary>
	/// The level at which a car counts as full: labels switch to the full group and the
	/// one-step-ahead bars are disabled.
	/// </summary>
	public static int total_full_car_lv = 9;
	
	//10个等级的数据
	public static float [] danqi_value_New = new float[]{0f,0.24f,0.3f,0.38f,0.44f,0.48f,0.58f,0.66f,0.7f,0.8f,0.83f};
	/// <summary>
	/// These three base tables are indexed by car id, so index 0 is unused and ids 1 to 10 map to
	/// slots 1 to 10.
	/// </summary>
	public static float [] sudu_value_New = new float[]{0f,0.305f,0.375f,0.445f,0.515f,0.565f,0.645f,0.735f,0.77f,0.875f,0.9f};
	public static float [] torque_value_New = new float[]{0f,0.275f,0.34500003f,0.42f,0.475f,0.525f,0.62f,0.70000005f,0.745f,0.83500004f,0.875f};
	
	/// <summary>
	/// Per-level growth of all three stats, indexed by car id like the base tables; one step is
	/// added per level above 1.
	/// </summary>
	public static float[] Each_Car_add_lv_value = new float[]{0f,
																0.015f,
																0.015f,
																0.015f,
																0.015f,
																0.015f,
																0.015f,
																0.015f,
																0.015f,
																0.0125f,
																0.0125f
															 }; 
	//每级 增加  |  2012-07-23   备注
	public static float[] Each_Car_add_lv_value__old = new float[]{0f,
		0.025f,
		0.025f,
		0.024f,
		0.024f,
		0.024f,
		0.023f,
		0.023f,
		0.023f,
		0.022f,
		0.020f
	}; 
	//升级价格
	//---车 1
	public static int[] up_price_car_01 =   new int[]{0,  	
													588,
													588,
													588,
													588, 
													1688,
													1688,
													1688,
													1688,
													0		
												 };	
	//---车 2
	public static int[] up_price_car_02 =   new int[]{0,  	
													888,
													888,
													888,
													888, 
													2388,
													2388,
													2388,
													2388,
													0		
												 };	
	//---车 3
	public static int[] up_price_car_03 =   new int[]{0,  	
													1288,
													1288,
													1288,
													1288, 
													3588,
													3588,
													3588,
													3588,
													0		
												 };
	//---车 4
	public static int[] up_price_car_04 =   new int[]{0,  	
													1888,
													1888,
													1888, 
													1888,  
													5388,
													5388,
													5388, 
													5388,
													0			
												 };
	//---车 5
	public static int[] up_price_car_05 =   new int[]{0,  	
													2888,
													2888,
													2888, 
													2888, 
													8088,
													8088,
													8088,
													8088,
													0		
												 };
	//---车 6
	public static int[] up_price_car_06 =   new int[]{0,  	
													4288,
													4288,
													4288, 
													4288,
													12088,
													12088,
													12088, 
													12088,
													0		
												 };
	//---车 7
	public static int[] up_price_car_07 =   new int[]{0,  
													6288,
													6288,
													6288,
													6288, 
													18188,
													18188,
													18188,
													18188,
													0		
												 };
	//---车 8
	public static int[] up_price_car_08 =   new int[]{0,  	
													9688,
													9688,
													9688, 
													9688,  
													27188,
													27188,
													27188, 
													27188,
													0		
												 };
	//---车 9
	public static int[] up_price_car_09 =   new int[]{0,  	
													14688,
													14688,
													14688, 
													14688,  
													32688,
													32688,
													32688, 
													32688,
													0		
												 };
	//---车 10
	public static int[] up_price_car_10 =   new int[]{0,  	
													21888,
													21888,
													21888, 
													21888,  
													58888,
													58888,
													58888, 
													58888,
													0		
												 };
	
	
	//自动换算出 手机类型
	int decide___phone_type(int Screen_width,int Screen_height){
		int deliver_phone_type = 999;				//其实可以让它默认为 1 ,但编写的时候 没有注意到这个 不要不定义 他就有默认值这个知识点的
		// The ratio picks the layout case. For example, 1136x640 gives 1.775 (case 1), 1024x600
		// gives about 1.707 (case 2), 800x480 about 1.667 (case 3), 960x640 exactly 1.5 (case 4)
		// and 1280x800 1.6 (case 5). Any other ratio returns 999.
		float  Screen_width_div_Screen_height = (float)Screen_width / (float)Screen_height;
		if(Screen_width_div_Screen_height >= 1.77f && Screen_width_div_Screen_height <= 1.78f){
			deliver_phone_type = 1;
		}else if(Screen_width_div_Screen_height >= 1.7f && Screen_width_div_Screen_height <= 1.71f){
			deliver_phone_type = 2;
		}else if(Screen_width_div_Screen_height >= 1.66f && Screen_width_div_Screen_height <= 1.67f){
			deliver_phone_type = 3;
		}else if(Screen_width_div_Screen_height >= 1.49f && Screen_width_div_Screen_height <= 1.51f){
			deliver_phone_type = 4;
		}else if(Screen_width_div_Screen_height >= 1.59f && Screen_width_div_Screen_height <= 1.61f){
			deliver_phone_type = 5;
		}
		return deliver_phone_type;
	}	
	
	
	void Awake(){
		// On other builds the layout objects are not touched and phone_type stays 999.
		if(!totalALL_net.is_iPhone_Version){
			return;
		}
		
		int temp_Screen_width = Screen.width;
		int temp_Screen_height = Screen.height;
		phone_type = decide___phone_type(temp_Screen_width,temp_Screen_height);
		switch(phone_type){
		case 1 :
			
			 
			Left_down__01.transform.localPosition = new Vector3(-104,0,0);
			Middle_Down__Right_obj.transform.localPosition = new Vector3(0,  46.9854f , 0);
			Right_top_01_obj.transform.localPosition = new Vector3 (125,  46.985f , 0);
			break;
		case 2:
			Left_down__01.transform.localPosition = new Vector3(-104,0,0);
			Middle_Down__Right_obj.transform.localPosition = new Vector3(-16,46.9854f , 0);
			Right_top_01_obj.transform.localPosition = new Vector3 (125,46.985f , 0);
			break;
		case 3:
			Left_down__01.transform.localPosition = new Vector3(-104,0,0);
			Middle_Down__Right_obj.transform.localPosition = new Vector3(-35,46.9854f , 0);
			Right_top_01_obj.transform.localPosition = new Vector3 (100,46.985f , 0);
			break;
		case 4:
			Left_down__01.transform.localPosition = new Vector3(0,0,0);
			Middle_Down__Right_obj.transform.localPosition = new Vector3(46.5f,  17.285f , 0);
			// In cases 4 and 5 the middle group is also shrunk and lowered, not only moved.
			Middle_Down__Right_obj.transform.localScale = new Vector3(0.8f,0.9f,0.9f);
			Right_top_01_obj.transform.localPosition = new Vector3 (60,46.985f , 0);
			
			//而且摩擦的 手机是 因为 UI变了形状了 需要把它往左边 移动回来一些
			add_thing_01.transform.localPosition 
							= new Vector3(50,add_thing_01.transform.localPosition.y,add_thing_01.transform.localPosition.z);
			break;
		case 5:
			Left_down__01.transform.localPosition = new Vector3(-31,0,0);
			Middle_Down__Right_obj.transform.localPosition = new Vector3(46.5f,  17.285f , 0);
			Middle_Down__Right_obj.transform.localScale = new Vector3(0.8f,0.9f,0.9f);
			Right_top_01_obj.transform.localPosition = new Vector3 (60,46.985f , 0);
			break;
		case 9999 :
			break;
		// Unmatched ratios, including 999, leave the scene layout as it is.
		default :
			break;
		}
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//从菜单界面 上来 这个修改的 界面的时候 
	public void contrl_show_on_enter(){
		
		//显示 该显示的 属性框
		decide_show_car_property(chooseCar03.current_showCar);
		//显示 每辆车 等级的 标志
		decide_car_lv_sign(chooseCar03.current_showCar);
		//摆放的 位置
		decide_posi_for_Modify_point(chooseCar03.current_showCar);
		//当前 车型信息
		decide_show_about_lv(chooseCar03.current_showCar);
		
		//把那些 白色 的东西 拉上去
		auto_move__total_property_obj();
		
		//根据等级 显示 2个区 各自的 增幅
		decide_add_1st_batch();
		//显示 消耗的钱
		decide_add_2nd_batch();
	}
	
	
	void btn_new_startGame_old(){
		
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
			
		// The panel is switched off only after the rest of this handler has run and at least 0.03
		// s have passed, so it stays visible while the map panel opens.
		StartCoroutine(handle_hide_ModifyCar());
		
		//这是 携带了 那些 对象的 信息 给  ChooseMap 让 它有这些  数据 类型的 声明的对象
		chooseCar03.instance.hide_car_models();
		
		
		Panel_chooseMap_obj.SetActiveRecursively(true);
		Panel_chooseMap_obj.GetComponent<chooseMap02>().contrl_show_on_enter(2);
	}
	/// <summary>
	/// Same flow as btn_new_startGame_02 except that it stores match type 1 before the map panel is
	/// opened.
	/// </summary>
	void btn_new_startGame_01(){
	//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
		
		StartCoroutine(handle_hide_ModifyCar());
		
		// Read by other code as the chosen mode; it is set here before the map panel's
		// contrl_show_on_enter_02 runs.
		totalALL_net.game_Match_type = 1;
	
		
		
		chooseCar03.is_showing_ChooseMap = true;
		
		chooseCar03.instance.show_things__on_Right_top();
		about_CarModels.instance.can__hide_Car();
		
		
		
		Panel_chooseMap_obj.SetActive(true);
		Panel_chooseMap_obj.GetComponent<chooseMap02>().contrl_show_on_enter_02();
		
		
			
		chooseCar03.instance.hide__btn_comer_gift();
	}
	
	void btn_new_startGame_02(){
	//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
			
		
		StartCoroutine(handle_hide_ModifyCar());
		
		// Match type 2; the rest of this handler matches btn_new_startGame_01.
		totalALL_net.game_Match_type = 2;
	
		chooseCar03.is_showing_ChooseMap = true;
		
		chooseCar03.instance.show_things__on_Right_top();
		about_CarModels.instance.can__hide_Car();
			
		
		Panel_chooseMap_obj.SetActive(true);
		Panel_chooseMap_obj.GetComponent<chooseMap02>().contrl_show_on_enter_02();
		
		
		chooseCar03.instance.hide__btn_comer_gift();
		
	}

	
	
	/// <summary>
	/// Runs as a coroutine on this object. The last step deactivates the object itself, so nothing
	/// may follow it.
	/// </summary>
	IEnumerator handle_hide_ModifyCar(){
		yield return new WaitForSeconds(0.03f);
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Buys one level for the shown car; coins equal to the price are enough. The achievement flags are written before the
	/// coins are taken and the level is raised. The two refresh calls come last, so they read the
	/// new level.
	/// </summary>
	void btn_up_level(){
		// The price is read before any change, so it is the cost of leaving the current level.
		int icurrent_up_price = car_lv_price();
		
		// Equal coins are enough. If the coins fall short, nothing is written and the top-up panel
		// opens instead.
		if(totalALL_net.your_money >= icurrent_up_price){
			
			//完美改装 需要的 金币 找到
			totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
			// Keys are the login name plus a fixed suffix plus the car id; with no stored login
			// name the prefix is empty.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+
								"_modify_er_car_has_modify" +
							 	chooseCar03.current_showCar, 1);
			
			//用来触发 完美改装 成功的任务
			handle_for_modify_er();
			//用来触发 屠夫的奖励  成功的任务
			handle_for_knife_cow();
			
			
			totalALL_net.your_money -= icurrent_up_price;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",
								totalALL_net.your_money);
			//保存数据
			PlayerPrefs.Save();
			
			
			//等级 升级成功
			handle_lv_up_success();
			//根据等级 显示 2个区 各自的 增幅
			decide_add_1st_batch();
			//显示 消耗的钱
			decide_add_2nd_batch();
			
		}else{
			//钱不 够的 处理 需要 充值了
			btn_auto_jifei();
		}
		
	}
	/// <summary>
	/// Grants achievement 11 once, and only when every car id from 1 to Car_nb has been upgraded at
	/// least once. A single car left at 0 ends the check with nothing changed.
	/// </summary>
	private void handle_for_modify_er(){
		if(totalALL_net.modify_er == 1) {return ;}
		
		for(int i = 1; i <= totalALL_net.Car_nb; i++){
			if(totalALL_net.modify_er_car_has_modify[i] == 0 ){
				return ;
			}
		}
		
		if(totalALL_net.modify_er == 0){
			
			total_second.instance.handle_total__show_achieve_Sign(11);
			
			totalALL_net.modify_er = 1;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_modify_er", 1);
			//保存数据
			PlayerPrefs.Save();
		}
	
	}
	/// <summary>
	/// Fires on the first purchase only. The flag is stored at once, while the achievement sign
	/// (10) appears 2 s later through a coroutine on this object.
	/// </summary>
	private void handle_for_knife_cow(){
		if(totalALL_net.knife_cow == 0 ) {
			StartCoroutine(delay_show__knife_cow(2f));
			
			totalALL_net.knife_cow = 1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_knife_cow", 1);
			//保存数据
			PlayerPrefs.Save();
		}
	}
	//函數 内部执行
	private IEnumerator delay_show__knife_cow(float time_delay){
		yield return new WaitForSeconds(time_delay);
		total_second.instance.handle_total__show_achieve_Sign(10);
	}
	
	/// <summary>
	/// Shortfall shown on the top-up panel is price - coins. With a price of 588 and 500 coins that
	/// is 88.
	/// </summary>
	void btn_auto_jifei(){
		
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
		
		is_showing_2rd_screen = true;
		
		// Negating (coins - price) gives the shortfall as a positive number.
		int temp_your_money_enough = -(totalALL_net.your_money - car_lv_price());
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1,temp_your_money_enough); //点击改装钱不够时 用
		
	}
	void btn_auto_jifei_old(){
		
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
		
		is_showing_2rd_screen = true;
		
		// Takes the price from totalALL_net.level_up_price at index level minus one instead of
		// from the per-car tables.
		int temp_your_money_enough = -(totalALL_net.your_money -  
			totalALL_net.level_up_price[totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1 ]);
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1,temp_your_money_enough); //点击改装钱不够时 用
		
	}
	
	/// <summary>
	/// Raises the shown car's level by one, saves it, reports the success to total_second, then
	/// refreshes the level labels so they show the new level.
	/// </summary>
	private void handle_lv_up_success(){
		totalALL_net.car_total_lv[chooseCar03.current_showCar]++;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","") + "_car_total_lv" + chooseCar03.current_showCar,
							 totalALL_net.car_total_lv[chooseCar03.current_showCar]);
		//保存数据
		PlayerPrefs.Save();
		
		
		//实际情况就是 更新 任务情况的
		total_second.instance.handle_for__up_Level_success();
		
		
		//车型 更新
		decide_show_about_lv(chooseCar03.current_showCar);
	}
	
	//当前 车型 等级信息  已经满了  或  还没满 的时候 的 UI 呈现
	public void decide_show_about_lv(int _current_showCar){
		// The level is read fresh from totalALL_net, so this also serves to redraw after an
		// upgrade.
		int temp_current_showCar_lv = totalALL_net.car_total_lv[_current_showCar];
		
		// An exact match with total_full_car_lv shows the full group; any other value shows the
		// upgrade group.
		if(temp_current_showCar_lv == total_full_car_lv){
			//满级
			show_full_lv();
			
			hide_up_lv();
		}else{
			//未满级
			hide_full_lv();
			
			show_up_lv();
			
			//内容
			decide_label_content(temp_current_showCar_lv);
		}
		
	}
	/// <summary>
	/// Fills the from/to labels for levels 1 to 8. Other values leave the previous text in place.
	/// </summary>
	private void decide_label_content(int _my_cur_lv){
		switch(_my_cur_lv){
		case 1:
			label_current_lv.text = "lv1-->";
			label_up_lv.text = "lv2";
			break;
		case 2:
			label_current_lv.text = "lv2-->";
			label_up_lv.text = "lv3";
			break;
		case 3:
			label_current_lv.text = "lv3-->";
			label_up_lv.text = "lv4";
			break;
		case 4:
			label_current_lv.text = "lv4-->";
			label_up_lv.text = "lv5";
			break;
		case 5:
			label_current_lv.text = "lv5-->";
			label_up_lv.text = "lv6";
			break;
		case 6:
			label_current_lv.text = "lv6-->";
			label_up_lv.text = "lv7";
			break;
		case 7:
			label_current_lv.text = "lv7-->";
			label_up_lv.text = "lv8";
			break;
		case 8:
			label_current_lv.text = "lv8-->";
			label_up_lv.text = "lv9";
			break;
		default:
			break;
		}
	}
	
	
	private void show_full_lv(){
		show_full_lv__total_obj.SetActiveRecursively(true);
	}
	private void hide_full_lv(){
		show_full_lv__total_obj.SetActiveRecursively(false);
	}
	private void show_up_lv(){
		show_up_lv__total_obj.SetActiveRecursively(true);
	}
	private void hide_up_lv(){
		show_up_lv__total_obj.SetActiveRecursively(false);
	}
	
	private void auto_move__total_property_obj(){
		total_property_obj.GetComponent<auto_move_up>().contrl_show_on_enter();
	}
	
	/// <summary>
	/// Sets the x scale of the three markers from the shown car's level. Levels 0 and 1 give 0, and
	/// levels 2 to 6 give 0.04 to 0.14 in steps of 0.025. Other levels leave the scale unchanged.
	/// </summary>
	public void decide_add_sign(int _current_showCar){
		//是指 车型 当前 增强了多少 级别
		switch(totalALL_net.car_total_lv[_current_showCar]){
		case 0:
		case 1:
			sign_for_torque.transform.localScale = new Vector3(0f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_sudu.transform.localScale = new Vector3(0f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_danqi.transform.localScale = new Vector3(0f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			break;
		case 2:
			sign_for_torque.transform.localScale = new Vector3(0.04f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_sudu.transform.localScale = new Vector3(0.04f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_danqi.transform.localScale = new Vector3(0.04f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			break;
		case 3:
			sign_for_torque.transform.localScale = new Vector3(0.065f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_sudu.transform.localScale = new Vector3(0.065f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_danqi.transform.localScale = new Vector3(0.065f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			break;
		case 4:
			sign_for_torque.transform.localScale = new Vector3(0.09f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_sudu.transform.localScale = new Vector3(0.09f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_danqi.transform.localScale = new Vector3(0.09f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			break;
		case 5:
			sign_for_torque.transform.localScale = new Vector3(0.115f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_sudu.transform.localScale = new Vector3(0.115f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_danqi.transform.localScale = new Vector3(0.115f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			break;
		case 6:
			sign_for_torque.transform.localScale = new Vector3(0.14f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_sudu.transform.localScale = new Vector3(0.14f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			sign_for_danqi.transform.localScale = new Vector3(0.14f,sign_for_torque.transform.localScale.y,sign_for_torque.transform.localScale.z);
			break;
		default:
			//有很多情况 到现在经过那么多次修改 没有注意到 就默认为 还是不加级的情况 比如 这个车 最多的是9 级
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Uses chooseCar03's width and per-car target fractions. For example, with width 420 and a
	/// target of 0.5 the offset is -420 + 210 = -210, so half the bar shows.
	/// </summary>
	private void decide_show_car_property(int _current_showCar){
		//车型的 最大范围
		int temp_full_value = chooseCar03.instance.full_value;
		// The target arrays are zero-based, hence the car id minus one.
		UI_Panel_danqi.clipOffset = new Vector2( -temp_full_value + chooseCar03.instance.Target_value__Panel_danqi[_current_showCar - 1] * temp_full_value, 0f);
		UI_Panel_sudu.clipOffset = new Vector2( - temp_full_value + chooseCar03.instance.Target_value__Panel_sudu[_current_showCar - 1] * temp_full_value, 0f);
		UI_Panel_torque.clipOffset = new Vector2( -temp_full_value + chooseCar03.instance.Target_value__Panel_torque[_current_showCar - 1] * temp_full_value, 0f);
	}
	
	/// <summary>
	/// Only x changes; y and z are kept, so the markers stay on their rows.
	/// </summary>
	private void decide_posi_for_Modify_point(int _current_showCar){
		sign_for_torque.transform.localPosition = new Vector3(posi__add_torque[_current_showCar - 1] , 
		                                                      sign_for_torque.transform.localPosition.y, 
		                                                      sign_for_torque.transform.localPosition.z);
		sign_for_sudu.transform.localPosition = new Vector3(posi__add_sudu[_current_showCar - 1] , 
		                                                      sign_for_sudu.transform.localPosition.y, 
		                                                      sign_for_sudu.transform.localPosition.z);
		sign_for_danqi.transform.localPosition = new Vector3(posi__add_danqi[_current_showCar - 1] , 
		                                                      sign_for_danqi.transform.localPosition.y, 
		                                                      sign_for_danqi.transform.localPosition.z);
	}
	
	/// <summary>
	/// Every marker is turned off first, so switching cars never leaves two markers on.
	/// </summary>
	private void decide_car_lv_sign(int _current_showCar){
		for(int i = 0; i < car_lv.Length; i++){
			car_lv[i].SetActive(false);
		}
		car_lv[_current_showCar - 1].SetActive(true);
	}
	
	/// <summary>
	/// Deactivating this object does not stop the rest of this method: chooseCar03 is still told to
	/// redraw, and the current bar values are still pushed to it.
	/// </summary>
	void btn_return(){
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
		
		
		//退出 改装
		gameObject.SetActive(false);
		
		
		//控制 那些 大的 UI框框
		Panel_chooseCar_obj.GetComponent<chooseCar03>().auto_move__total_property_obj();
		// The last step pushes the level-based values, so the car-choice bars match the car's new
		// level.
		Panel_chooseCar_obj.GetComponent<chooseCar03>().show_things_for__btn_Modify();
		
		//刷新 当前 车型的 信息
		decide_UI_current__ChooseCar();
	}
	void btn_return_old(){
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
		
		
		//退出 改装
		gameObject.SetActive(false);
		
		//没在别的里面蹦出 的情况
		Panel_chooseCar_obj.SetActive(true);
			
		Panel_chooseCar_obj.GetComponent<chooseCar03>().auto_move__total_property_obj();
		
		
		// Handled by totalALL_net after the car-choice panel is reactivated.
		totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
	}
	
	/// <summary>
	/// Only runs the second-panel check and does nothing else.
	/// </summary>
	void btn_startGame(){
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
	}
	
	void btn_shop_01(){
		//第二 层 已经 存在的情况下了 就 不再激发 新的  胜利标志 的函数
		if(is_showing_2rd_screen) {return;}
		
		// The flag is set before the shop opens, so the buttons on this screen are blocked while
		// it is showing.
		is_showing_2rd_screen = true;
		Panel_shop_01_obj.SetActiveRecursively(true);
		Panel_shop_01_obj.GetComponent<Panel_shop>().contrl_show_on_enter();
		
		// Tells other code that the shop was entered from this screen, as state 2.
		totalALL_net.shop_02_enter_state = 2;
	}
	
	
	
	/// <summary>
	/// Resetting the y scale to 0 first makes the buttons grow from flat each time, even if an
	/// earlier tween had already finished.
	/// </summary>
	public void do_iTween_for_btn_Show(){
		//伸长了 挨个显示 加  延迟显示
		iTween_btn_challege_obj.transform.localScale = btn_begin_localScale;
		iTween_btn_pro_life_obj.transform.localScale = btn_begin_localScale;
		
		start_btn_iTween();
	}
	
	
	public void start_btn_iTween(){
		iTween.ScaleTo(iTween_btn_challege_obj, btn_end_localScale, do_iTween_time_02);
		iTween.ScaleTo(iTween_btn_pro_life_obj, btn_end_localScale, do_iTween_time_02);
		
	}
	
	
	
	
	
	/// <summary>
	/// Bar value = base + (level - 1) * step, so at level 1 the bar shows the car's base stats. For
	/// example, car 1 at level 3 has danqi 0.24 + 2 * 0.015 = 0.27, giving an offset of -420 +
	/// 113.4 = -306.6.
	/// </summary>
	private void decide_UI_current(){
		
		
		//这以当前车型的 实际情况来 显示 UI
		//1/2 这是 游戏中的 当前车型 根据 等级的UI的 一部分
		float temp_danqi_1st_part = danqi_value_New[chooseCar03.current_showCar] + 
									(totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1) * 
									Each_Car_add_lv_value[chooseCar03.current_showCar];
		float temp_sudu_1st_part = sudu_value_New[chooseCar03.current_showCar] +
									(totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1) * 
									Each_Car_add_lv_value[chooseCar03.current_showCar]	;
		float temp_torque_1st_part = torque_value_New[chooseCar03.current_showCar] +
									(totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1) * 
									Each_Car_add_lv_value[chooseCar03.current_showCar]	;
						
													
		UI_Panel_danqi.clipOffset = new Vector2( -full_value + temp_danqi_1st_part * full_value, 0f);
		UI_Panel_sudu.clipOffset = new Vector2( -full_value + temp_sudu_1st_part * full_value, 0f);
		UI_Panel_torque.clipOffset = new Vector2( -full_value + temp_torque_1st_part * full_value, 0f);
	}
	
	public UIPanel  UI_Panel_danqi_Target;
	public UIPanel  UI_Panel_sudu_Target;
	public UIPanel  UI_Panel_torque_Target;
	/// <summary>
	/// Draws a second set of bars one level ahead, base + level * step. Car 1 at level 3 gives
	/// 0.285 and an offset of -300.3, so the strip between the two bars shows what the next upgrade
	/// adds.
	/// </summary>
	private void decide_UI_current_Target(){
		//反光  涨一点 比实际车型的 UI 涨的多些 随后 归位到 本来的位置
		

		//车型的 实际UI 
		float temp_danqi_2nd_part = danqi_value_New[chooseCar03.current_showCar] + 1 * totalALL_net.car_total_lv[chooseCar03.current_showCar] * 
									Each_Car_add_lv_value[chooseCar03.current_showCar];
		float temp_sudu_2nd_part = sudu_value_New[chooseCar03.current_showCar] + 1 * totalALL_net.car_total_lv[chooseCar03.current_showCar] * 
									Each_Car_add_lv_value[chooseCar03.current_showCar]	;
		float temp_torque_2nd_part = torque_value_New[chooseCar03.current_showCar] + 1 * totalALL_net.car_total_lv[chooseCar03.current_showCar] * 
									Each_Car_add_lv_value[chooseCar03.current_showCar]	;
						
													
		
		UI_Panel_danqi_Target.clipOffset = new Vector2( -full_value + temp_danqi_2nd_part * full_value, 0f);
		UI_Panel_sudu_Target.clipOffset = new Vector2( -full_value + temp_sudu_2nd_part * full_value, 0f);
		UI_Panel_torque_Target.clipOffset = new Vector2( -full_value + temp_torque_2nd_part * full_value, 0f);
		
		//因为已经拉开了 所以要判定 是不是最高级 是的话 隐藏 拉出来的 与 当前值相同的 反光 就看不到出动的部分了
		handle_on_full_LV();
	}
	
	/// <summary>
	/// At full level the ahead bars would add nothing new, so all three are disabled; below full
	/// they are re-enabled, since an earlier car may have left them off.
	/// </summary>
	private void handle_on_full_LV(){
		if(totalALL_net.car_total_lv[chooseCar03.current_showCar] == total_full_car_lv){
			UI_Panel_danqi_Target.enabled = false;
			UI_Panel_sudu_Target.enabled = false;
			UI_Panel_torque_Target.enabled = false;
		}else{
			UI_Panel_danqi_Target.enabled = true;
			UI_Panel_sudu_Target.enabled = true;
			UI_Panel_torque_Target.enabled = true;
		}
	}
	
	
	//第一波 实现 车型 提升 根据等级 的 显示
	private void decide_add_1st_batch(){
		decide_UI_current();
		
		decide_UI_current_Target();
	}
	//第二 波 实现 车型 UI  自动改变后的时候 的 退出设定的 上下文中所有变量赋值操作<只要配在鼠标放在右下 小孩抓车上面的时候 只配调用一个函数就可以啦>
	public chooseCar03 chooseCar03_script;
	/// <summary>
	/// Uses the same base + (level - 1) * step formula as decide_UI_current, so the car-choice
	/// screen gets the values drawn here.
	/// </summary>
	public void decide_UI_current__ChooseCar(){
		chooseCar03_script.Target_value__Panel_danqi_New = danqi_value_New[chooseCar03.current_showCar] + (totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1) * Each_Car_add_lv_value[chooseCar03.current_showCar];
		chooseCar03_script.Target_value__Panel_sudu_New = sudu_value_New[chooseCar03.current_showCar] + (totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1) * Each_Car_add_lv_value[chooseCar03.current_showCar];
		chooseCar03_script.Target_value__Panel_torque_New = torque_value_New[chooseCar03.current_showCar] + (totalALL_net.car_total_lv[chooseCar03.current_showCar] - 1) * Each_Car_add_lv_value[chooseCar03.current_showCar];
	}
	
	
	//第二波 实现 增加金币的显示
	private void decide_add_2nd_batch(){
		decide_price_label();
	}
	public UILabel price_label;
	/// <summary>
	/// Picks the shown car's table and indexes it by the current level, so entry n is the cost of
	/// going from level n to n + 1. For example, car 3 at level 5 costs 3588. Levels 1 to 4 use the
	/// lower price and 5 to 8 the higher one, while slot 9 holds 0.
	/// </summary>
	private int car_lv_price(){
		int icurrent_car_lv_up  = 0;
		switch(chooseCar03.current_showCar){
		case 1:
			icurrent_car_lv_up = up_price_car_01[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 2:
			icurrent_car_lv_up = up_price_car_02[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 3:
			icurrent_car_lv_up = up_price_car_03[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 4:
			icurrent_car_lv_up = up_price_car_04[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 5:
			icurrent_car_lv_up = up_price_car_05[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 6:
			icurrent_car_lv_up = up_price_car_06[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 7:
			icurrent_car_lv_up = up_price_car_07[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 8:
			icurrent_car_lv_up = up_price_car_08[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;	
		case 9:
			icurrent_car_lv_up = up_price_car_09[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		case 10:
			icurrent_car_lv_up = up_price_car_10[totalALL_net.car_total_lv[chooseCar03.current_showCar]];
			break;
		}
		return icurrent_car_lv_up;
	}
	private void decide_price_label(){
		// Reads the price for the current level, so calling it after handle_lv_up_success shows
		// the price of the next step.
		price_label.text = "" + car_lv_price();
	}
	
}
