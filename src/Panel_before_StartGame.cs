/*
 * Drives the pre-race panel for the map held in chooseMap02.current_showMap. contrl_show_on_enter
 * scales the panel in with iTween and fills five groups of widgets from static tables indexed by
 * that map: name, item-drop sign, three prize labels, thumbnail and unlock rule. The button
 * handlers then go back to the map and car choice panels, start the race through chooseMap02, or
 * buy one in-game item with money kept in PlayerPrefs per login name. Too little money opens
 * Panel_auto_jifei and sets the static is_showing_2rd_screen flag, and every handler that checks
 * that flag does nothing while it is true.
 */
using UnityEngine;

//我只知道,我做了1个Panel_before_StartGame,用来显示相应的当前选择地图细节.

public class Panel_before_StartGame : MonoBehaviour {
	/// <summary>
	/// Set in Start, not Awake, so another script's Awake cannot count on it being assigned yet.
	/// </summary>
	public static Panel_before_StartGame instance;
	
	int phone_type = 999;
	
	//a static int
	public static int price_for__Up_MaxSpeed=1500;
	public static int price_for__missile=150;
	public static int price_for__invincible=120;
	public static int price_for__danqi=150;
	public static int price_for__spider=150;
	
	public GameObject Middle__01;
	/// <summary>
	/// Sorts width/height into buckets 1 to 5 by narrow ratio windows, or 999 when none matches;
	/// e.g. 1920/1080 = 1.777 gives 1, 960/640 = 1.5 gives 4, 1024/768 = 1.333 gives 999. The
	/// windows do not overlap, so the order of the checks does not change the result.
	/// </summary>
	int decide___phone_type(int Screen_width,int Screen_height)
	{
		int result_phonetype=999;
		// The cast comes before the division; integer division would turn 1920/1080 into 1 and no
		// window would ever match.
		float aspect_ratio=(float)Screen_width/Screen_height;
		if(aspect_ratio>=1.77f && aspect_ratio<=1.78f){result_phonetype=1;}
		else if(aspect_ratio>=1.70f && aspect_ratio<=1.71f){result_phonetype=2;}
		else if(aspect_ratio>=1.66f && aspect_ratio<=1.67f){result_phonetype=3;}
		else if(aspect_ratio>=1.49f && aspect_ratio<=1.51f){result_phonetype=4;}
		else if(aspect_ratio>=1.59f && aspect_ratio<=1.61f){result_phonetype=5;}
		return result_phonetype;
	}
	
	void Awake()
	{
		// Only iPhone builds touch the layout; on other builds Middle__01 keeps the scale set in
		// the editor.
		if(totalALL_net.is_iPhone_Version==false){return;}
		int Screen_width=Screen.width;
		int Screen_height=Screen.height;
		
		phone_type=decide___phone_type(Screen_width,Screen_height);
		// Replaces the computed type with 9999, so the switch always takes the do-nothing case and
		// none of the scale branches below run.
		phone_type=9999;   //temp.
		switch(phone_type)
		{
		case 1:
			Middle__01.transform.localScale=new Vector3(1.1f,1.1f,1.1f);
			break;
		case 2:
			Middle__01.transform.localScale=new Vector3(1.1f,1.1f,1.1f);
			break;
		case 3:
			Middle__01.transform.localScale=new Vector3(1.07f,1.07f,1.07f);
			break;
		case 4:
			Middle__01.transform.localScale=new Vector3(1.05f,1.05f,1.05f);
			break;
		case 5:
			Middle__01.transform.localScale=new Vector3(1.05f,1.05f,1.05f);
			break;
		case 9999:
			//do nothing.
			break;
		default:
			break;
		}
	}
	
	// Use this for initialization
	void Start () {
		instance=this;
		// Start runs once per component; while the new tutorial is unfinished it moves that
		// tutorial to step 3 and has totalALL_net show it after 0.35 seconds.
		decide_show_New_Tutorial();
	}
	
	public void decide_show_New_Tutorial()
	{
		if(totalALL_net.has_finish_New_tutorial==0)
		{
			Panel_New_tutorial.current_step=3;
			//show.
			totalALL_net.instance.delay_show_Tutorial(0.35f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	//main code.
	
	
	public GameObject total_itween_obj;
	/// <summary>
	/// Y starts at 0, so the panel grows out of a flat line while X and Z go from 0.7 to 1 over
	/// do_iTween_time seconds.
	/// </summary>
	public Vector3 begin_localScale=new Vector3(0.7f,0,0.7f); 
	public Vector3 end_localScale=new Vector3(1,1,1);
	public float do_iTween_time=0.5f;
	
	/// <summary>
	/// Entry point each time the panel opens; all five fillers read chooseMap02.current_showMap, so
	/// that index must already point at the chosen map.
	/// </summary>
	public void contrl_show_on_enter()
	{
		do_iTween_for_enter_Show();
		decide_1st_batch_from_Map_lv(chooseMap02.current_showMap);
		decide_2nd_batch_from_Map_lv(chooseMap02.current_showMap);
		decide_3rd_batch_from_Map_lv(chooseMap02.current_showMap);
		decide_4th_batch_from_Map_lv(chooseMap02.current_showMap);
		decide_5th_batch_from_Map_lv(chooseMap02.current_showMap);
	}
	
	void do_iTween_for_enter_Show()
	{
		// Resetting to the start scale each time lets the tween replay even when the panel was
		// last left at full size.
		total_itween_obj.transform.localScale=begin_localScale;
		start_iTween();
	}
	
	public void start_iTween()
	{
		iTween.ScaleTo(total_itween_obj,end_localScale,do_iTween_time);
	}
	
	
	//lab.
	public UILabel map_name_Label;
	public GameObject sign_clip_danqi;
	public GameObject sign_clip_invincible;
	public GameObject sign_clip_spider;
	public GameObject sign_clip_missile;
	public GameObject sign_clip_all;
	public UILabel map_1st_gold_Label;
	public UILabel map_2nd_gold_Label;
	public UILabel map_3rd_gold_Label;
	//----
	
	public static bool is_showing_2rd_screen;
	
	//2. use obj.
	public GameObject Panel_chooseMap__obj;
	public GameObject Panel_chooseCar__obj;
	public GameObject Panel_auto_jifei_obj;
	public UILabel label_intro_unlockMap;
	//end.

	int money_minus__type=1;
	
	void decide_1st_batch_from_Map_lv(int _map_lv)
	{
		// Joining onto an empty string turns the table entry into text whatever its type.
		map_name_Label.text=""+total_second.map_name[_map_lv];
	}
	
	void decide_2nd_batch_from_Map_lv(int _map_lv)
	{
		//init.
		sign_clip_danqi.SetActive(false);
		sign_clip_invincible.SetActive(false);
		sign_clip_spider.SetActive(false);
		sign_clip_missile.SetActive(false);
		sign_clip_all.SetActive(false);
		// All five signs were cleared just above, so at most one shows; a drop type outside 1 to 5
		// leaves every sign hidden.
		switch(total_second.Map_clip_drop_type[_map_lv])
		{
		case 1:
			sign_clip_danqi.SetActive(true);
			break;
		case 2:
			sign_clip_invincible.SetActive(true);
			break;
		case 3:
			sign_clip_spider.SetActive(true);
			break;
		case 4:
			sign_clip_missile.SetActive(true);
			break;
		case 5:
			sign_clip_all.SetActive(true);
			break;
		}
	}
	
	
	//given.
	void decide_3rd_batch_from_Map_lv(int _map_lv)
	{
		//init.
		if(totalALL_net.game_Match_type==1)
		{
			// Match type 1 shows the table prize as it is, while type 2 shows ten times as much,
			// e.g. 300 becomes 3000; any other type leaves the labels with the previous map's
			// values.
			map_1st_gold_Label.text="奖金:"+total_second.Map_1st__money[_map_lv];
			map_2nd_gold_Label.text="奖金:"+total_second.Map_2nd__money[_map_lv];
			map_3rd_gold_Label.text="奖金:"+total_second.Map_3rd__money[_map_lv];
		}
		else if(totalALL_net.game_Match_type==2)
		{
			map_1st_gold_Label.text="奖金:"+total_second.Map_1st__money[_map_lv]*10;
			map_2nd_gold_Label.text="奖金:"+total_second.Map_2nd__money[_map_lv]*10;
			map_3rd_gold_Label.text="奖金:"+total_second.Map_3rd__money[_map_lv]*10;
		}
	}
	
	/// <summary>
	/// Ignored until the new tutorial is finished or while the top-up panel is up; otherwise it
	/// hides this panel and shows the car and map choice panels again.
	/// </summary>
	void btn_return()
	{
		if(totalALL_net.has_finish_New_tutorial==0){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		Panel_chooseCar__obj.SetActive(true);
		this.gameObject.SetActive(false);
		Panel_chooseMap__obj.SetActive(true);
	}
	
	/// <summary>
	/// Same start sequence as btn_startGame_for_Panel_result and handle_tutorial_btn_startGame,
	/// which differ only in their guards; this one also refuses while the new tutorial is
	/// unfinished or has_pass_test_Time is true.
	/// </summary>
	void btn_startGame()
	{
		if(totalALL_net.has_finish_New_tutorial==0){return;}
		if(totalALL_net.has_pass_test_Time==true){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		this.gameObject.SetActive(false);
		chooseMap02.instance.handle_after_Btn_go_startGame();         //very important.
		// Clears both super-car trial values before the race begins.
		totalALL_net.is_trying_superCar=false;
		totalALL_net.is_trying_superCar__ST=0;
		if(totalALL_net.has_finish_tutorial==0)
		{
			Panel_game_tutorial.is_being_tutorial=true;         //--update.
		}
		// No challenge fee during the first game tutorial; cost_money_for_challege runs only when
		// has_finish_tutorial is 1 and the match type is 2.
		if(totalALL_net.has_finish_tutorial==1)
		{
			if(totalALL_net.game_Match_type==2)
			{
				chooseMap02.instance.cost_money_for_challege();    //for the 2nd map__player should cost money for challage.
			}
		}
	}
	
	/// <summary>
	/// No guards at all: it runs even when the new tutorial is unfinished, the test time has passed
	/// or the top-up panel is showing.
	/// </summary>
	public void btn_startGame_for_Panel_result()
	{
		this.gameObject.SetActive(false);
		chooseMap02.instance.handle_after_Btn_go_startGame();         //very important.
		totalALL_net.is_trying_superCar=false;
		totalALL_net.is_trying_superCar__ST=0;
		if(totalALL_net.has_finish_tutorial==0)
		{
			Panel_game_tutorial.is_being_tutorial=true;         //--update.
		}
		if(totalALL_net.has_finish_tutorial==1)
		{
			if(totalALL_net.game_Match_type==2)
			{
				chooseMap02.instance.cost_money_for_challege();    //for the 2nd map__player should cost money for challage.
			}
		}
	}
	
	
	/// <summary>
	/// Leaves out only the new-tutorial check of btn_startGame, so the tutorial can trigger the
	/// start itself.
	/// </summary>
	public void handle_tutorial_btn_startGame()
	{
		if(totalALL_net.has_pass_test_Time==true){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		this.gameObject.SetActive(false);
		chooseMap02.instance.handle_after_Btn_go_startGame();         //very important.
		totalALL_net.is_trying_superCar=false;
		totalALL_net.is_trying_superCar__ST=0;
		if(totalALL_net.has_finish_tutorial==0)
		{
			Panel_game_tutorial.is_being_tutorial=true;         //--update.
		}
		if(totalALL_net.has_finish_tutorial==1)
		{
			if(totalALL_net.game_Match_type==2)
			{
				chooseMap02.instance.cost_money_for_challege();    //for the 2nd map__player should cost money for challage.
			}
		}
	}
	
	
	/// <summary>
	/// The four buy buttons share one pattern: take the price off, save money under the login name
	/// plus "_your_money", then add one item; with too little money the top-up panel opens with a
	/// type code of 2 to 5 that matches btn_auto_jifei's switch.
	/// </summary>
	void btn_buy_missile_Num()
	{
		if(totalALL_net.has_finish_New_tutorial==0){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		if(totalALL_net.your_money>=price_for__missile){
			totalALL_net.your_money-=price_for__missile;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
			PlayerPrefs.Save();
			handle__btn_buy_missile_Num_success();
		}
		else{
			//いいえ お金が足りない.
			btn_auto_jifei(2);
		}
	}
	
	void btn_buy_invincible_Num()
	{
		if(totalALL_net.has_finish_New_tutorial==0){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		if(totalALL_net.your_money>=price_for__invincible){
			totalALL_net.your_money-=price_for__invincible;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
			PlayerPrefs.Save();
			handle__btn_buy_invincible_Num_success();
		}
		else{
			//いいえ お金が足りない.
			btn_auto_jifei(3);
		}
	}
	
	void btn_buy_danqi_Num()
	{
		if(totalALL_net.has_finish_New_tutorial==0){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		if(totalALL_net.your_money>=price_for__danqi){
			totalALL_net.your_money-=price_for__danqi;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
			PlayerPrefs.Save();
			handle__btn_buy_danqi_Num_success();
		}
		else{
			//いいえ お金が足りない.
			btn_auto_jifei(4);
		}
	}
	
	
	/// <summary>
	/// With too little money this does not open the top-up panel; it sets the danqi count to
	/// exactly 1 and leaves the money as it is.
	/// </summary>
	public void handle_tutorial_btn_buy_danqi_Num()
	{
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		if(totalALL_net.your_money>=price_for__danqi){
			totalALL_net.your_money-=price_for__danqi;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
			PlayerPrefs.Save();
			handle__btn_buy_danqi_Num_success();
		}
		else{
			//いいえ お金が足りない.
			handle__specify_danqi_Num_success();
		}
	}
	
	
	
	/// <summary>
	/// Same as btn_buy_danqi_Num without the new-tutorial check.
	/// </summary>
	public void handle_tutorial_btn_buy_danqi_Num__old()
	{
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		if(totalALL_net.your_money>=price_for__danqi){
			totalALL_net.your_money-=price_for__danqi;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
			PlayerPrefs.Save();
			handle__btn_buy_danqi_Num_success();
		}
		else{
			//いいえ お金が足りない.
			btn_auto_jifei(4);
		}
	}
	
	void btn_buy_spider_Num()
	{
		if(totalALL_net.has_finish_New_tutorial==0){return;}
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		//---
		if(totalALL_net.your_money>=price_for__spider){
			totalALL_net.your_money-=price_for__spider;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
			PlayerPrefs.Save();
			handle__btn_buy_spider_Num_success();
		}
		else{
			//いいえ お金が足りない.
			btn_auto_jifei(5);
		}
	}
	
	
	
	/// <summary>
	/// Each success handler adds one to its counter in totalALL_net and saves it under the login
	/// name plus the counter's key; the caller has already saved the lower money.
	/// </summary>
	void handle__btn_buy_missile_Num_success()
	{
		totalALL_net.missile_inGame_Num+=1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_missile_inGame_Num",totalALL_net.missile_inGame_Num);
		PlayerPrefs.Save();
	}
	void handle__btn_buy_invincible_Num_success()
	{
		totalALL_net.invincible_inGame_Num+=1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_invincible_inGame_Num",totalALL_net.invincible_inGame_Num);
		PlayerPrefs.Save();
	}
	void handle__btn_buy_danqi_Num_success()
	{
		totalALL_net.danqi_inGame_Num+=1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_danqi_inGame_Num",totalALL_net.danqi_inGame_Num);
		PlayerPrefs.Save();
	}
	void handle__btn_buy_spider_Num_success()
	{
		totalALL_net.spider_inGame_Num+=1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_spider_inGame_Num",totalALL_net.spider_inGame_Num);
		PlayerPrefs.Save();
	}
	
	void handle__specify_danqi_Num_success()
	{
		// Sets the count instead of adding to it, so a count of 3 also becomes 1.
		totalALL_net.danqi_inGame_Num=1;       //specify.
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_danqi_inGame_Num",totalALL_net.danqi_inGame_Num);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Opens the top-up panel with the amount still missing; setting is_showing_2rd_screen here
	/// blocks every guarded button in this class until something else sets it back to false.
	/// </summary>
	void btn_auto_jifei(int _money_minus__type)
	{
		if(Panel_before_StartGame.is_showing_2rd_screen==true){return;}   //lock it.
		Panel_before_StartGame.is_showing_2rd_screen=true;
		
		money_minus__type=_money_minus__type;
		//decide the limit.
		int limit_cost__money=0;
		switch(money_minus__type)
		{
		case 1:
			// Shortfall = price minus money, e.g. money 100 and missile price 150 give -(100-150)
			// = 50; an unknown type leaves 0.
			limit_cost__money=-(totalALL_net.your_money-price_for__Up_MaxSpeed);       //(-x) means we need plus (x).
			break;
		case 2:
			limit_cost__money=-(totalALL_net.your_money-price_for__missile);       //(-x) means we need plus (x).
			break;
		case 3:
			limit_cost__money=-(totalALL_net.your_money-price_for__invincible);       //(-x) means we need plus (x).
			break;
		case 4:
			limit_cost__money=-(totalALL_net.your_money-price_for__danqi);       //(-x) means we need plus (x).
			break;
		case 5:
			limit_cost__money=-(totalALL_net.your_money-price_for__spider);       //(-x) means we need plus (x).
			break;
		default:
			break;
		}
		
		//show it.
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		// Passes 1 as the panel's first argument and the shortfall as its second.
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1,limit_cost__money);
	}
	////// end.
	
	
	//*******************************---2nd-bacth
	//
	//eg. 1st %10=1...
	//
	public GameObject[] map_small_show_pic=new GameObject[10];
	/// <summary>
	/// Folds any map level onto the ten thumbnails: 23 gives 3, so index 2; 20 or 0 give 10, so
	/// index 9. Every entry is switched off first, so all of them must be assigned.
	/// </summary>
	void decide_4th_batch_from_Map_lv(int _map_lv)
	{
		//init all to false.
		for(int i=0;i<map_small_show_pic.Length;i++){
			map_small_show_pic[i].SetActive(false);
		}
		//---
		
		if(_map_lv%10==0){
			_map_lv=10;
		}
		else{
			_map_lv=_map_lv%10;
		}
		
		map_small_show_pic[_map_lv-1].SetActive(true); 
	}
		
		
	void decide_4th_batch_from_Map_lv_old(int _map_lv)
	{
		//init all to false.
		for(int i=0;i<map_small_show_pic.Length;i++){
			map_small_show_pic[i].SetActive(false);
		}
		//---
		
		map_small_show_pic[_map_lv-1].SetActive(true); 
	}
	//******************************---2nd-bacth-end.
	
	
	//band---5th---bacth.
	void decide_5th_batch_from_Map_lv(int _map_lv)
	{
		// Unlock rule for this map from finish_trigger's table; only types 1 to 3 change the label
		// text.
		int unlock_Map_type=finish_trigger.unlock_Map_type[_map_lv];  //given.
		//show the UILabel.
		handle_show__label_intro_unlockMap(unlock_Map_type);
	}
	//band---5th---bacth---end.
	
	void handle_show__label_intro_unlockMap(int type)
	{
		// Each case sets text with NGUI colour tags for the finishing place needed to unlock the
		// next stage; any other type keeps the previous text.
		switch(type)
		{
		case 1:
			label_intro_unlockMap.text="[ffff00]获得[-][ffffff]第一名[-][ffff00]解锁下一关卡.";
			break;
		case 2:
			label_intro_unlockMap.text="[ffff00]获得[-][ffffff]前2名[-][ffff00]解锁下一关卡.";
			break;
		case 3:
			label_intro_unlockMap.text="[ffff00]获得[-][ffffff]前3名[-][ffff00]解锁下一关卡.";
			break;
		}
	}
	
}
