/*
 * A settings panel for sound, music, special effects, control type and gravity sensitivity, opened
 * by contrl_show_on_enter with 1 (cover screen) or 2 (in game) to pick its layout. Each toggle
 * flips a static field on totalALL_net and swaps a paired on/off sprite. Closing through
 * btn_return_total_all saves gravity and effects to PlayerPrefs under the player's login name. The
 * exit path then depends on enter_state and show_state. While the static quit-dialog flag is set,
 * the quit, return, music, sound-effect and control toggles do nothing. On iPhone builds, Awake
 * rescales the middle group to suit the screen's aspect ratio.
 */
using UnityEngine;

public class Panel_setup : MonoBehaviour {
	
	public GameObject Middle__01;
	
	public GameObject total_in_cover;
	public GameObject total_in_Game_need;
	public GameObject total_must_need;
	
	//各种类型的位置
	public Transform Refer_posi_inCover;
	public Transform Refer_posi_inGame;
	
	//用iTween将Panel变大
	public GameObject total_itween_obj;
	public Vector3 begin_localScale=new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale=new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time=0.5f;
	
	//询问是否退出
	public GameObject Panel_quit_ask=null;//如果是 否退出
	/// <summary>
	/// Static, so every instance shares it; set when the quit dialog opens and cleared on each
	/// contrl_show_on_enter.
	/// </summary>
	public static bool is_showing_2rd_screen=false;//用以表示是否已经显示 退出和否退出的 活框
	
	//重力感应
	public BoxCollider BoxColl_Scroll_bar_gravity;//重力感应 ScrollBar UIScrollBar
	public GameObject Garvity_ScrollBar;

	//背景音乐
	public GameObject back_music_sign_open;
	public GameObject back_music_sign_close;

	//音效
	public GameObject sound_effect_sign_open;
	public GameObject sound_effect_sign_close;
	
	//操控类型
	public Car_btn_contrl_net Car_btn_contrl_net_script;
	public GameObject manipulate_gravity;
	public GameObject manipulate_touch_contrl;
	
	//各种显示物体
	public GameObject about_sound_volume;
	public GameObject about_special_effect;

	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;

	public GameObject total_all_obj;
	private totalALL_net total_all;

	public GameObject Panel_pause_game;

	/// <summary>
	/// Chooses what btn_return does after saving: 1 or 999 hides the panel and clears chooseCar03
	/// and chooseMap02 flags, 2 only saves, 101 hides and hands control back to Panel_Cover.
	/// </summary>
	public static int show_state=1;

	//enter_state 的值为 1的时候 说明是退出到 chooseMap 中显示 ChooseMap
	public static int enter_state=1;

	/// <summary>
	/// 999 means no aspect band matched; no case in Awake handles it, so the scale stays as placed.
	/// </summary>
	private int phone_type=999;

	/// <summary>
	/// Type 1 scales Middle__01 to 1.2, types 2 to 5 to 1.15, and any other value leaves it
	/// unchanged; a forced type from totalALL_net overrides the detected one.
	/// </summary>
	void Awake () {

		//用以判断 是不是 ipone 手机
		if(!totalALL_net.is_iPhone_Version){
			return;
		}
		int Screen_width=Screen.width;
		int Screen_height=Screen.height;
		phone_type=decide___phone_type(Screen_width,Screen_height);
		
		//手动选择手机的 类型
		if(totalALL_net.is_check_iPhone_resolution){
			phone_type= totalALL_net.check_iPhone_Type;
		}
		
		//根据手机类型做相应的个人化调整
		switch(phone_type){
		case 1:
			
			Middle__01.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
			
			break;
		case 2:
			Middle__01.transform.localScale=new Vector3(1.15f,1.15f,1.15f);
			break;
		case 3:
			Middle__01.transform.localScale=new Vector3(1.15f,1.15f,1.15f);
			break;
		case 4:
			Middle__01.transform.localScale=new Vector3(1.15f,1.15f,1.15f);
			break;
		case 5:
			Middle__01.transform.localScale=new Vector3(1.15f,1.15f,1.15f);
			break;
		}
		
	}
	/// <summary>
	/// total_all is found here and used by btn_soundVolume, so volume buttons rely on Start having
	/// run.
	/// </summary>
	void Start () {
		
		ChooseMap02=Panel_chooseMap.GetComponent<chooseMap02>();

		total_all=total_all_obj.GetComponent<totalALL_net>();
	}
	void Update(){
		

	}
	#region 各种显示
	//0××根据 enter_type 的值 决定如何显示亏决定使用那种类型
	void decide_things_from_enter_type(int _enter_type){
		switch(_enter_type){
			case 1://在 chooseMap02 中进入显示
							
				total_in_cover.SetActive(true);
				total_in_Game_need.SetActive(false);		
				
				total_must_need.transform.position=Refer_posi_inCover.position;

				total_in_cover.transform.position=Refer_posi_inCover.position;
				total_in_Game_need.transform.position=Refer_posi_inCover.position;
				
			break;
			case 2://在 GameScreen 中进入显示

				total_in_cover.SetActive(false);
				total_in_Game_need.SetActive(true);		
				
				total_must_need.transform.position=Refer_posi_inGame.position;
	
				total_in_cover.transform.position=Refer_posi_inGame.position;
				total_in_Game_need.transform.position=Refer_posi_inGame.position;
				
				break;
		}
	}

	/// <summary>
	/// Resetting to begin_localScale first makes every entry grow from 0.7 to 0.9 over
	/// do_iTween_time seconds, even if the panel was left at full size.
	/// </summary>
	void do_iTween_for_enter_Show(){
		total_itween_obj.transform.localScale=begin_localScale;
		start_iTween();
	}

	public void start_iTween(){
		iTween.ScaleTo(total_itween_obj, end_localScale, do_iTween_time);
	}
	#endregion

	#region 关闭按钮
	/// <summary>
	/// The flag stops a second press from reopening the dialog, and the gravity slider's collider
	/// stays off until enable_Scroll_bar_script is called.
	/// </summary>
	void btn_quit__ask(){
		
		//防止 快速 按下 此按钮 ； 注意此处是通用的 需要在各个地方均添加相同的代码
		if(is_showing_2rd_screen){
			return;
		}

		disable_Scroll_bar_script();

		is_showing_2rd_screen=true;
		Panel_quit_ask.SetActiveRecursively(true);
	}

	public void disable_Scroll_bar_script(){
		BoxColl_Scroll_bar_gravity.enabled=false;
	}
	public void enable_Scroll_bar_script(){
		BoxColl_Scroll_bar_gravity.enabled=true;
	}

	void btn_return(){

		if(is_showing_2rd_screen){
			return;
		}
		
		//防止用户已经按下赠送金钱，此时 强制退出了
		if(totalALL_net.show_give_money){
			return;
		}
		
		// Maps slider 0..1 to a rate of 0.2..2.0: scrollValue 0.5 gives (90+20)/100 = 1.1.
		totalALL_net.gravity_Rate=
			(Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue*180.0f+20.0f)/100.0f;
		// Keys carry the stored login name as a prefix, so each player keeps separate settings.
		PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName")+"_gravity_Rate",
			totalALL_net.gravity_Rate);
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_SpecialEffects",
			totalALL_net.SpecialEffects);
		
		PlayerPrefs.Save();
		
		switch(show_state){
		case 1:case 999://the car select (1) and the map select (999)
			handle___btn_return__new();
			chooseCar03.is_showing_2rd_screen=false;
			chooseMap02.is_showing_2rd_screen=false;
			break;
		case 2://do_nothing

			break;
		case 101://对应于 enter_state = 1 的时候  
			handle___btn_return__new();
			
			Panel_Cover.instance.handle_on_Return_from_other_Screen();

			break;
		}
	}
	void handle___btn_return__new(){
		this.gameObject.SetActive(false);
	}
	#endregion

	#region 表示 是两个 sign 其中只有一个显示的其它的均不显示
	/// <summary>
	/// back_Music 1 becomes 0 and any other value becomes 1; the sprites are then refreshed and
	/// totalALL_net applies the music change.
	/// </summary>
	void btn_toggel_backMusic(){
		if(is_showing_2rd_screen){
			return;
		}
		
		if(totalALL_net.back_Music==1){
			totalALL_net.back_Music=0;
		}else{
			totalALL_net.back_Music=1;
		}
		
		decide_show_backMusic(totalALL_net.back_Music);
		totalALL_net.instance.handle_for_backMusic();
	}
	/// <summary>
	/// Only 1 and 0 are handled; any other value leaves both signs as they were.
	/// </summary>
	void decide_show_backMusic(int _type){
		switch(_type){
		case 1:
			
			back_music_sign_open.SetActiveRecursively(true);
			back_music_sign_close.SetActiveRecursively(false);
			
			break;
		case 0:
			
			back_music_sign_open.SetActiveRecursively(false);
			back_music_sign_close.SetActiveRecursively(true);
			
			break;
		}
	}

	/// <summary>
	/// Only the sprites are refreshed here; unlike the music toggle, nothing else is told of the
	/// new value.
	/// </summary>
	void btn_toggel_sound_effect(){
		if(is_showing_2rd_screen){
			return;
		}
		
		if(totalALL_net.sound_Effect==1){
			totalALL_net.sound_Effect=0;
		}else{
			totalALL_net.sound_Effect=1;
		}
		
		decide_show_sound_effect(totalALL_net.sound_Effect);
	}
	void decide_show_sound_effect(int _type){
		switch(_type){
		case 1:
			
			sound_effect_sign_open.SetActiveRecursively(true);
			sound_effect_sign_close.SetActiveRecursively(false);
			
			break;
		case 0:
			
			sound_effect_sign_open.SetActiveRecursively(false);
			sound_effect_sign_close.SetActiveRecursively(true);
			
			break;
		}
	}

	/// <summary>
	/// Finds the player car by tag each call and does nothing when none exists.
	/// </summary>
	void handle_soundEffect_for_PlayerCar(){
		GameObject Player_car=GameObject.FindWithTag("carPlayer");
		if(Player_car!=null){
			Player_car.GetComponent<NewDriving_net>().handle_for__soundeffect();
		}
	}
		
	/// <summary>
	/// Switches between HAND and BUTTON, then has Car_btn_contrl_net switch its controls so the
	/// indicator and the actual scheme stay in step.
	/// </summary>
	void btn_toggel_manipulate_type(){
		if(is_showing_2rd_screen){
			return;
		}
		
		if(totalALL_net.manipulate_type==SXType.MANIPULATE_TYPE.HAND){
			totalALL_net.manipulate_type=SXType.MANIPULATE_TYPE.BUTTON;
		}else{
			totalALL_net.manipulate_type=SXType.MANIPULATE_TYPE.HAND;
		}
		decide_show_manipulate_type(totalALL_net.manipulate_type);
		Car_btn_contrl_net_script.btn_toggle_Manipulate_from_Setup();
	}

	/// <summary>
	/// Forces button control whatever the current value, with the same display and control update
	/// as the toggle.
	/// </summary>
	public void set_touch_contrl(){
		totalALL_net.manipulate_type=SXType.MANIPULATE_TYPE.BUTTON;
		decide_show_manipulate_type(totalALL_net.manipulate_type);
		Car_btn_contrl_net_script.btn_toggle_Manipulate_from_Setup();
	}

	void decide_show_manipulate_type(int _type){
		switch(_type){
		case SXType.MANIPULATE_TYPE.HAND:
		
			manipulate_gravity.SetActiveRecursively(true);
			manipulate_touch_contrl.SetActiveRecursively(false);
		
			break;
		case SXType.MANIPULATE_TYPE.BUTTON:
		
			manipulate_gravity.SetActiveRecursively(false);
			manipulate_touch_contrl.SetActiveRecursively(true);
		
			break;
		}
	}
	#endregion

	//在进入的时候需要预先准备的
	public void contrl_show_on_enter(int enter_type){
		this.gameObject.SetActiveRecursively(true);

		decide_things_from_enter_type(enter_type);
		
		do_iTween_for_enter_Show();
		
		// Clears any quit-dialog flag left from an earlier visit so the buttons respond again.
		is_showing_2rd_screen=false;
		
		// Lights the first sound_Volume_type bars: type 2 turns on entries 0 and 1 and turns off 2
		// and 3.
		for(int i=0;i<show_soundVolume.Length;i++){
			if(i<=totalALL_net.sound_Volume_type-1){
				show_soundVolume[i].SetActive(true);
			}else{
				show_soundVolume[i].SetActive(false);
			}
		}
		
		about_special_effect.SetActiveRecursively(false);
		
		decide_show_backMusic(totalALL_net.back_Music);
		decide_show_sound_effect(totalALL_net.sound_Effect);
		decide_show_manipulate_type(totalALL_net.manipulate_type);

		// Inverse of the save mapping: a rate of 1.1 gives (110-20)/180 = 0.5.
		Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue=
			(totalALL_net.gravity_Rate*100.0f-20.0f)/180.0f;

	}
	
	//0×××分析 enter_state 的值决定如何 退出这里主要是用于控制直接 退出到 GameScreen 中的 panel
	void btn_return_total_all(){
		if(enter_state==1){
			btn_return();
		}else{//else 的说明进入这里的都是 enter_state==2 的
			btn_return_02_from_GameScence();
		}
	}

	//0××× 专门用于 enter_state == 2 时的情况
	void btn_return_02_from_GameScence(){
		Panel_pause_game.SetActive(true);
		this.gameObject.SetActiveRecursively(false);
		
		totalALL_net.gravity_Rate=
			(Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue*180.0f+20.0f)/100.0f;
		PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName")+"_gravity_Rate",
			totalALL_net.gravity_Rate);
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_SpecialEffects",
			totalALL_net.SpecialEffects);
		
		PlayerPrefs.Save();
	}

	//音乐的大小控制
	#region 0×××
	public GameObject[] show_soundVolume=new GameObject[4];

	/// <summary>
	/// The level is parsed from the button name starting at character 17, so a shorter or
	/// non-numeric name throws. Levels 1 to 4 set volume 0, 0.3, 0.6 and 1.0. Any other number
	/// keeps the old volume but still changes how many bars are lit.
	/// </summary>
	void btn_soundVolume(GameObject obj){

		//在 手机机 所有节目 和 商品 节目的时候 进行屏蔽
		if(totalALL_net.show_give_money){
			return;
		}

		int index=int.Parse(obj.name.Substring(17));
		
		switch(index){
		case 1:
			
			totalALL_net.sound_Volume_size=0.0f;
			
			totalALL_net.sound_Volume_type=1;
			break;
		case 2:
			totalALL_net.sound_Volume_size=0.3f;
			
			totalALL_net.sound_Volume_type=2;
			
			break;
		case 3:
			totalALL_net.sound_Volume_size=0.6f;
			
			totalALL_net.sound_Volume_type=3;
			
			break;
		case 4:
			
			totalALL_net.sound_Volume_size=1.0f;
			
			totalALL_net.sound_Volume_type=4;
			
			break;
		}
		
		total_all.control_All_sound(totalALL_net.sound_Volume_size);
		
		for(int i=0;i<show_soundVolume.Length;i++){
			if(i<=index-1){
				show_soundVolume[i].SetActive(true);
			}else{
				show_soundVolume[i].SetActive(false);
			}
		}
	}
	#endregion

	//特效的控制开关 0××
	#region 0×
	public GameObject special_Effect_on;
	public GameObject special_Effect_off;
	/// <summary>
	/// The new SpecialEffects value reaches PlayerPrefs only when the panel is closed through one
	/// of the two return paths.
	/// </summary>
	void btn_toggle_special_Effect(){

		//在 手机机 所有节目 和 商品 节目的时候 进行屏蔽
		if(totalALL_net.show_give_money){
			return;
		}

		if(totalALL_net.SpecialEffects==1){
			totalALL_net.SpecialEffects=0;
			special_Effect_on.SetActive(false);
			special_Effect_off.SetActive(true);
		}else{
			totalALL_net.SpecialEffects=1;
			special_Effect_on.SetActive(true);
			special_Effect_off.SetActive(false);
		}
	}
	#endregion

	void OnGUI(){

	}
	
	#region 用于判断 手机的类型
	/// <summary>
	/// Classifies by width/height in narrow bands: 1136x640 gives 1.775, type 1; 960x640 gives 1.5,
	/// type 4; 1024x768 gives 1.33 and stays 999.
	/// </summary>
	int decide___phone_type(int Screen_width,int  Screen_height){
		int type=999;
		float aspect_ratio;
		
		//既然屏幕的原始分辨率不会改变，那就使用 Width / Height 的比值作为检测特定机型的根据
		
		aspect_ratio=(float)Screen_width / (float)Screen_height;
		
		if(aspect_ratio >= 1.77f && aspect_ratio <= 1.78f){
			type=1;//4inch   1136*640 type=1
		}else if(aspect_ratio >= 1.7f && aspect_ratio <= 1.71f){
			type=2;
		}else if( aspect_ratio >= 1.66f && aspect_ratio <= 1.67f){
			type= 3;
		}else if(aspect_ratio >= 1.49f && aspect_ratio <= 1.51f){
			type= 4;
		}else if(aspect_ratio >= 1.59f && aspect_ratio <= 1.61f){
			type=5;
		}
		
		return type;
	}
	#endregion
}
