/*
 * A shop panel with wrapping pages and buttons that buy gold, skill clips, a gold month and three
 * gift packs. Every buy is refused once the test time has passed or when web charging is off. When
 * IAPTools.isNoIAPVersion is false, a buy grants the goods at once; otherwise it starts
 * IAP_Tools.buyItem with a store item number. Success handlers add to static totals on
 * totalALL_net and save them to PlayerPrefs under the login name. Closing clears the 2rd-screen
 * flags of the screens that open the shop, then returns to the screen recorded in enter_from_type.
 */
using UnityEngine;

public class Panel_shop : MonoBehaviour {

	public GameObject Middle__01;
	public GameObject Left_top_01_obj;

	//wanjia_name
	public UILabel wanjia_name_label;
	
	//IAP
	public GameObject IAP_Obj;
	private IAPTools IAP_Tools;

	/// <summary>
	/// handle_back_from_type reads this: 1 car models, 2 map choice, 3 item upgrade.
	/// </summary>
	public static int enter_from_type=1;//默认是从选择车型进入的

	#region 商品价格比较表
	/// <summary>
	/// Each _Num array pairs by index with its _RMB array; index 0 holds zero, and the success
	/// handlers read from index 1 up.
	/// </summary>
	public static int[] buy_money_Num={0,1500,8888,16888,38888,230000,360000,488000,625000,788000,825000,988000,9995000};
	public static int[] buy_money_RMB={0,2,5,8,15,10,15,20,25,40,45,60,65};
	
	public static int[] buy_skill_clip_Num={0,1,10,100,200,300,500,488000,625000,788000,825000,988000,9995000};
	public static int[] buy_skill_clip_RMB={0,2,15,6,8,10,15,20,25,40,45,60,65};
	
	public static int[] auto_jifei__money_Num=
	{0,2888,8888,16888,38888,230000,360000,488000,625000};
	public static int[] auto_jifei__money_RMB=
	{0,2,5,8,15,10,15,20,25};

	private int gold_new_comer_gift=6888;
	private int gold_worth_gift=18888;
	private int clip__new_comer_gift=3;
	private int clip__worth_gift=8;
	private int clip__ultimate_gift=15;

	/// <summary>
	/// Stays 999 when no aspect band matches, and Awake then moves nothing.
	/// </summary>
	int phone_type=999;

	#endregion
	/// <summary>
	/// Only on iPhone builds: types 1 and 2 shift the top-left group to x -95, type 3 to -75, types
	/// 4 and 5 to -14; type 4 also narrows the panel to 97% width.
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
			
			Left_top_01_obj.transform.localPosition=new Vector3(-95,46.9854f,0.0f);
			
			break;
		case 2:
			
			Left_top_01_obj.transform.localPosition=new Vector3(-95,46.9854f,0.0f);
			
			break;
		case 3:
			
			Left_top_01_obj.transform.localPosition=new Vector3(-75,46.9854f,0.0f);
			
			break;
		case 4:
			
			Left_top_01_obj.transform.localPosition=new Vector3(-14,46.9854f,0.0f);
			this.gameObject.transform.localScale=new Vector3(0.97f,1.0f,1.0f);
			
			break;
		case 5:
			
			Left_top_01_obj.transform.localPosition=new Vector3(-14,46.9854f,0.0f);
			
			break;
		}
	}

	#region 用于判断 手机的类型
	/// <summary>
	/// Same bands as the settings panel: 1136x640 gives 1.775, type 1.
	/// </summary>
	int decide___phone_type(int Screen_width,int  Screen_height){
		int type=999;
		float aspect_ratio;
		
		aspect_ratio=(float)Screen_width / (float)Screen_height;
		
		if(aspect_ratio >= 1.77f && aspect_ratio <= 1.78f){
			type=1;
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

	public void assign_playerName(){
		
		wanjia_name_label.text=totalALL_net.player_name;
	}

	void Start () {
		// IAP_Tools stays null when no object has the "jifei" tag, and the store branches of the
		// buy buttons call buyItem on it.
		IAP_Obj=GameObject.FindWithTag("jifei");
		if(IAP_Obj!=null){
			IAP_Tools=IAP_Obj.GetComponent<IAPTools>();
		}
	}

	void Update () {
	
	}

	public void contrl_show_on_enter(){
		
		decide_show_from_page(current_page);
		do_iTween_for_enter_Show(); 

	}

	#region 翻页
	/// <summary>
	/// current_page is static, so the shop reopens on the last page viewed; page_obj needs at least
	/// total_page entries for the index in decide_show_from_page.
	/// </summary>
	int total_page=3;
	public static int current_page=1;
	public GameObject[] page_obj=new GameObject[2];
	
	/// <summary>
	/// Hides every page, then shows page n at index n-1.
	/// </summary>
	void decide_show_from_page(int _current_page){
		for(int i=0;i<page_obj.Length;i++){
			page_obj[i].SetActive(false);
		}
		
		page_obj[_current_page-1].SetActive(true);
	}
	/// <summary>
	/// Wraps from 3 back to 1; ignored while a purchase is in progress.
	/// </summary>
	void btn_next_page(){

		if(IAPTools.isNowBuying){
			return;
		}

		current_page++;
		if(current_page> total_page){
			current_page=1;
		}
		
		decide_show_from_page(current_page);
	}
	/// <summary>
	/// Wraps from 1 to total_page.
	/// </summary>
	void btn_last_page(){

		if(IAPTools.isNowBuying){
			return;
		}

		current_page--;
		if(current_page< 1){
			current_page=total_page;
		}
		
		decide_show_from_page(current_page);
	}
	#endregion

	#region  用iTween将Panel变大
	public GameObject total_itween_obj;
	public Vector3 begin_localScale=new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale=new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time=0.5f;
		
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
	/// Refused during a purchase. Clears the flags, hides the shop and reactivates the car screen
	/// before routing; an enter_from_type other than 1 to 3 skips the routing.
	/// </summary>
	void btn_return(){

		if(IAPTools.isNowBuying){
			return;
		}

		chooseCar03.is_showing_2rd_screen=false;
		modify_Car_02.is_showing_2rd_screen=false;
		chooseMap02.is_showing_2rd_screen=false;
		
		//关闭 进入商城的其它 分支路口
		Panel_daoju_before_StartGame.is_showing_2rd_screen=false;
		
		Panel_up_daoju.is_showing_2rd_screen=false;		
		
		chooseMap02.is_showing_2rd_screen=false;
		
		Panel_daoju_girl.is_showing_2rd_screen=false;

		this.gameObject.SetActive(false);
		
		chooseCar03 .instance.active_itself();
		chooseCar03 .instance.make_girl_Face___to_ChooseCar();
		
		handle_back_from_type(enter_from_type);
	}
	void handle_back_from_type(int _type){
		switch(_type){
		case 1:
			//车辆购买改为 Car_Models 试驾
			about_CarModels.instance.can__show_Car();

			break;
		case 2:		
			chooseCar03.instance.active_ChooseMap();

			break;
		case 3:			
			chooseCar03.instance.active_Daoju_up();

			break;
		}				
	}
	#endregion

	#region 各种购买
	/// <summary>
	/// Checks run in order: test time, web charging, direct grant, purchase in progress, then store
	/// item 4.
	/// </summary>
	void btn_buy_gold_month(){
		
		//测试时间已经到了
		if(totalALL_net.has_pass_test_Time){
			return;
		}
		if(!totalALL_net.has_jifei_from_web){
			return;
		}

		if(!IAPTools.isNoIAPVersion){
			handle_gold_month_success();
			return;
		}
		
		if(IAPTools.isNowBuying){
			return;
		}

		IAP_Tools.buyItem(4);//gold_month
	}

	public void handle_gold_month_success(){
		totalALL_net.instance.handle_sucess__gold_month();
	}

	//购买普通充值相关
	void btn_buy_money(GameObject obj){
		
		//测试时间已经到了
		if(totalALL_net.has_pass_test_Time){
			return;
		}
		if(!totalALL_net.has_jifei_from_web){
			return;
		}

		string obj_name=obj.name;
		// The index comes from the name starting at character 13. Index 1 to 4 either grants
		// buy_money_Num[index] or buys store item index-1: index 2 grants 8888 or buys item 1.
		int index=int.Parse(obj_name.Substring(13));
		
		if(!IAPTools.isNoIAPVersion){
			switch(index){
			case 1:
				jifei_point_Normal__success(1);
				break;
			case 2:
				jifei_point_Normal__success(2);
				break;
			case 3:
				jifei_point_Normal__success(3);
				break;
			case 4:
				jifei_point_Normal__success(4);
				break;
			}
			return;
		}

		if(IAPTools.isNowBuying){
			return;
		}

		switch(index){
		case 1:
			IAP_Tools.buyItem(0);
			
			break;
		case 2:
			IAP_Tools.buyItem(1);
			
			break;
		case 3:
			IAP_Tools.buyItem(2);
			
			break;
		case 4:
			IAP_Tools.buyItem(3);
			
			break;
		}
	}
	//购买普通技能芯片相关
	void btn_buy_skill_clip(GameObject obj){
		
		//测试时间已经到了
		if(totalALL_net.has_pass_test_Time){
			return;
		}
		if(!totalALL_net.has_jifei_from_web){
			return;
		}
				
		string obj_name=obj.name;
		// Only index 1 is handled: one skill clip (buy_skill_clip_Num[1]) granted directly, or
		// store item 5.
		int index=int.Parse(obj_name.Substring(22));

		if(!IAPTools.isNoIAPVersion){
			switch(index){
			case 1:
				jifei_point_Normal_SkillClip__success(1);		
				break;
			}
			return;
		}

		if(IAPTools.isNowBuying){
			return;
		}
		
		switch(index){
		case 1:
			
			IAP_Tools.buyItem(5);
			
			break;
		}
	}

	//酷币充值正常途径 0××  好在这里就是 chooseMap02 和总的  ALL 的 Panel
	public void jifei_point_01_success(){
		// The first charge adds 68400 and saves the first_charge flag; later charges add 38000.
		if(totalALL_net.first_charge==0){
			totalALL_net.your_money+=68400;
			totalALL_net.first_charge=1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_first_charge",
				totalALL_net.first_charge);

		}else{
			totalALL_net.your_money+=38000;
		}
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_your_money",
			totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	//其他常规的充值
	public void jifei_point_Normal__success(int _order_index){
		
		int _amount=0;
		// An order index outside 1 to 4 adds 0, and the money is still saved.
		switch(_order_index){
		case 1:
			_amount=buy_money_Num[1];
			break;
		case 2:
			_amount=buy_money_Num[2];
			break;
		case 3:
			_amount=buy_money_Num[3];
			break;
		case 4:
			_amount=buy_money_Num[4];
			break;
		}
		
		totalALL_net.your_money+=_amount;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_your_money",
			totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	//与 skill_clip 的充值相关的
	public void jifei_point_Normal_SkillClip__success(int _order_index){
		
		int _amount=0;
		// Index 1 adds one clip and 2 adds ten; other values add nothing.
		switch(_order_index){
		case 1:
			_amount=buy_skill_clip_Num[1];
			break;
		case 2:
			_amount=buy_skill_clip_Num[2];
			break;
		}
		
		totalALL_net.all_skill__clip_Num+=_amount;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_all_skill__clip_Num",
			totalALL_net.all_skill__clip_Num);
		PlayerPrefs.Save();
	}
	#endregion

	#region 新手礼包 超值大礼包 终极大礼包的购买

	/// <summary>
	/// The gift buttons check for a purchase in progress before the direct grant; store items are
	/// 13, 14 and 15.
	/// </summary>
	void btn_buy_new_comer_gift(){
		//测试时间已经到了
		if(totalALL_net.has_pass_test_Time){
			return;
		}
		if(!totalALL_net.has_jifei_from_web){
			return;
		}

		if(IAPTools.isNowBuying){
			return;
		}
		
		
		if(!IAPTools.isNoIAPVersion){
			handle_success__new_comer_gift();
			return;
		}

		IAP_Tools.buyItem(13);//13
	}

	void btn_buy_worth_gift(){
		
		//测试时间已经到了
		if(totalALL_net.has_pass_test_Time){
			return;
		}
		if(!totalALL_net.has_jifei_from_web){
			return;
		}

		if(IAPTools.isNowBuying){
			return;
		}

		if(!IAPTools.isNoIAPVersion){
			handle_success__worth_gift();
			return;
		}

		IAP_Tools.buyItem(14);//14
	}

	void btn_buy_ultimate_gift(){
		
		//测试时间已经到了
		if(totalALL_net.has_pass_test_Time){
			return;
		}
		if(!totalALL_net.has_jifei_from_web){
			return;
		}

		if(IAPTools.isNowBuying){
			return;
		}

		if(!IAPTools.isNoIAPVersion){
			handle_success__ultimate_gift();
			return;
		}

		IAP_Tools.buyItem(15);//15
	}

	//新手礼包购买成功回馈  3个技能芯片，6888 的游戏币
	public void handle_success__new_comer_gift(){
		totalALL_net.your_money+=gold_new_comer_gift;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_your_money",
			totalALL_net.your_money);
		
		totalALL_net.all_skill__clip_Num+=clip__new_comer_gift;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_all_skill__clip_Num",
			totalALL_net.all_skill__clip_Num);
		
		chooseCar03.instance.handle_sucess_buy_car_RMB(3);//摇晃车
		
		totalALL_net.has_buy_new_comer_gift=1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_has_buy_new_comer_gift",
			totalALL_net.has_buy_new_comer_gift);
		
		PlayerPrefs.Save();
	}
	//超值大礼包
	public void handle_success__worth_gift(){
		
		totalALL_net.your_money+=gold_worth_gift;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_your_money",
			totalALL_net.your_money);
		
		totalALL_net.all_skill__clip_Num+=clip__worth_gift;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_all_skill__clip_Num",
			totalALL_net.all_skill__clip_Num);
		
		totalALL_net.missile_inGame_Num+=10;
		totalALL_net.invincible_inGame_Num+=10;
		totalALL_net.spider_inGame_Num+=10;
		totalALL_net.danqi_inGame_Num+=10;
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_missile_inGame_Num",
			totalALL_net.missile_inGame_Num);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_invincible_inGame_Num",
			totalALL_net.invincible_inGame_Num);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_spider_inGame_Num",
			totalALL_net.spider_inGame_Num);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_danqi_inGame_Num",
			totalALL_net.danqi_inGame_Num);
		
		PlayerPrefs.Save();
	}
	//终极大礼包
	public void handle_success__ultimate_gift(){
		// Grants the gold month through totalALL_net, then adds 15 clips and car 9.
		totalALL_net.instance.handle_sucess__gold_month();
		
		totalALL_net.all_skill__clip_Num+=clip__ultimate_gift;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_all_skill__clip_Num",
			totalALL_net.all_skill__clip_Num);
		
		chooseCar03.instance.handle_sucess_buy_car_RMB(9);//异次元战警
		
		PlayerPrefs.Save();
	}
	#endregion
}
