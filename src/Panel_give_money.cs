/*
 * Runs a seven-day reward panel driven by the saved claim counter
 * totalALL_net.is_give_Money__countNum. control_show_on_enter turns the counter into a day, marks
 * each day as before, current or future, hides the backgrounds that do not fit, and enables only
 * that day's pulse script and collider. A claim through btn_return_02 increments and saves the
 * counter, grants that day's reward, and saves it to PlayerPrefs under keys prefixed with the
 * login name. It then asks totalALL_net to save the claim date and deactivates the panel.
 */
using UnityEngine;

public class Panel_give_money : MonoBehaviour {
	
	public GameObject total_itween_obj;
	
	public GameObject Panel_chooseMap;
	chooseMap02 ChooseMap02;
	
	public GameObject old_things_total;
	
	/// <summary>
	/// The entry tween snaps total_itween_obj to 0.7 and grows it to full size over 0.5 s.
	/// </summary>
	public Vector3 begin_localScale=new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale=new Vector3(1,1,1);
	public float do_iTween_time=0.5f;
	
	/// <summary>
	/// These arrays are indexed by day number 1 to 7, so each needs at least eight elements; the
	/// default size is 8.
	/// </summary>
	public GameObject[] sign_of_already_get=new GameObject[8];
	
	//可变的数据，0表示未初始化
	//1表示当天
	int[] day_State_value=new int[8];
	
	public GameObject[] gold_yellow_back=new GameObject[8];
	public GameObject[] white_back=new GameObject[8];
	public GameObject[] dark_back=new GameObject[8];
	
	/// <summary>
	/// Unlike the arrays above, these are indexed by day minus one, so day 1 is element 0.
	/// </summary>
	public auto_scale_pingPong[] Each_Day__auto_scale;
	public BoxCollider[] Each_Day__BoxCol;
	
	//通过总次数，确定当前的天，

	public static int[] everyday_give={0,500,0,1000,2000,0,0,1000};
	
	void Start () {
		ChooseMap02=Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	void Update () {
	}
	/// <summary>
	/// These state codes are written into day_State_value; a slot still at 0 matches none of them
	/// and its objects are left unchanged.
	/// </summary>
	const int day_Current=1;
	const int day_Before=2;
	const int day_future=3;

	/// <summary>
	/// Setting the begin scale first makes the tween always start from 0.7, even if a previous one
	/// was cut off.
	/// </summary>
	void do_iTween_for_enter_Show(){
		total_itween_obj.transform.localScale=begin_localScale;
		start_iTween();
	}
	
	public void start_iTween(){
		iTween.ScaleTo(total_itween_obj,end_localScale,do_iTween_time);
	}
	
	/// <summary>
	/// The first return ever grants 100 and saves the flag that marks it done; every later call
	/// grants 88. Both branches save the new total.
	/// </summary>
	void btn_return(){
		totalALL_net.show_give_money=false;
		
		if(totalALL_net.is_first_give_Money==0){
			totalALL_net.is_first_give_Money=1;
			
			totalALL_net.your_money+=100;//总钱的多少
			PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_is_first_give_Money",1);
			PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		}else{
			totalALL_net.your_money+=88;
			PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		}
		PlayerPrefs.Save();
		
		gameObject.SetActiveRecursively(false);
		if(chooseMap02.is_showing_2rd_screen==false){
		}
	}
	
	
	/// <summary>
	/// Money-only variant: adds everyday_give at index count % 7, with remainder 0 sent to index 7.
	/// For example, the counter going 6→7 gives remainder 0 and adds 1000; 2→3 adds
	/// everyday_give[3] = 1000; days 2, 5 and 6 add 0.
	/// </summary>
	void btn_return_02_old(){
		chooseCar03.is_showing_2rd_screen=false;
		
		totalALL_net.show_give_money=false;
		
		totalALL_net.is_give_Money__countNum++;//总次数++
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_is_give_Money__countNum",totalALL_net.is_give_Money__countNum);
		
		//从正确的天数来发放~
		int countNum_modular7=totalALL_net.is_give_Money__countNum%7;
		
		switch(countNum_modular7){
			case 1:		//通用
				totalALL_net.your_money+=everyday_give[countNum_modular7];
				break;
				
			case 2:
				totalALL_net.your_money+=everyday_give[countNum_modular7];
				break;
				
			case 3:
				totalALL_net.your_money+=everyday_give[countNum_modular7];
				break;
				
			case 4:
				totalALL_net.your_money+=everyday_give[countNum_modular7];
				break;
				
			case 5:
				totalALL_net.your_money+=everyday_give[countNum_modular7];
				break;
				
			case 6:
				totalALL_net.your_money+=everyday_give[countNum_modular7];
				break;
				
			case 0:
			case 7:
				totalALL_net.your_money+=everyday_give[7];
				break;
				
			default:
				break;
		}
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		PlayerPrefs.Save();
	
		totalALL_net.instance.save_the_Date_of_last_GiveMoney_time();
		
		gameObject.SetActiveRecursively(false);
		if(chooseMap02.is_showing_2rd_screen==false){
		}
	}
	
	void btn_return_02(){
		chooseCar03.is_showing_2rd_screen=false;
		
		totalALL_net.show_give_money=false;
		
		// The counter is raised and saved before the remainder is taken. The shown day was old
		// count % 7 + 1, so the reward handled below is the one for the day the player just
		// claimed.
		totalALL_net.is_give_Money__countNum++;//总次数++
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_is_give_Money__countNum",totalALL_net.is_give_Money__countNum);
		
		//从正确的天数来发放~
		int countNum_modular7=totalALL_net.is_give_Money__countNum%7;
		
		// Remainders 1 to 6 map to the handler of the same day and remainder 0 maps to day 7. For
		// example, the counter going 13→14 gives 0, so handle_day_07 runs.
		switch(countNum_modular7){
			case 1:		//通用
				handle_day_01();
				break;
				
			case 2:
				handle_day_02();
				break;
				
			case 3:
				handle_day_03();
				break;
				
			case 4:
				handle_day_04();
				break;
				
			case 5:
				handle_day_05();
				break;
				
			case 6:
				handle_day_06();
				break;
				
			case 0:
			case 7:
				handle_day_07();
				break;
				
			default:
				break;
		}
	
		totalALL_net.instance.save_the_Date_of_last_GiveMoney_time();
		
		gameObject.SetActiveRecursively(false);
		if(chooseMap02.is_showing_2rd_screen==false){
		}
	}
	
	/// <summary>
	/// Grants every daily reward at once: money 500 + 1000 + 2000 + 1000 = 4500, four of each
	/// in-game item (1 + 3), and two skill clips, then saves every key.
	/// </summary>
	void handle_all_7_day(){
		totalALL_net.your_money+=everyday_give[1];
			
		totalALL_net.missile_inGame_Num++;
		totalALL_net.invincible_inGame_Num++;
		totalALL_net.spider_inGame_Num++;
		totalALL_net.danqi_inGame_Num++;
			
		totalALL_net.your_money+=everyday_give[3];
			
		totalALL_net.your_money+=everyday_give[4];
			
		totalALL_net.missile_inGame_Num+=3;
		totalALL_net.invincible_inGame_Num+=3;
		totalALL_net.spider_inGame_Num+=3;
		totalALL_net.danqi_inGame_Num+=3;
			
		totalALL_net.all_skill__clip_Num++;
			
		totalALL_net.your_money+=everyday_give[7];
		
		totalALL_net.all_skill__clip_Num++;
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_missile_inGame_Num",totalALL_net.missile_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_invincible_inGame_Num",totalALL_net.invincible_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_spider_inGame_Num",totalALL_net.spider_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_danqi_inGame_Num",totalALL_net.danqi_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_all_skill__clip_Num",totalALL_net.all_skill__clip_Num);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Each day handler writes its own changed keys and calls PlayerPrefs.Save, so a claim is on
	/// disk before the panel deactivates.
	/// </summary>
	void handle_day_01(){
		totalALL_net.your_money+=everyday_give[1];
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Day 2 gives one of each of the four in-game items; day 5 gives three of each.
	/// </summary>
	void handle_day_02(){
		totalALL_net.missile_inGame_Num++;
		totalALL_net.invincible_inGame_Num++;
		totalALL_net.spider_inGame_Num++;
		totalALL_net.danqi_inGame_Num++;
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_missile_inGame_Num",totalALL_net.missile_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_invincible_inGame_Num",totalALL_net.invincible_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_spider_inGame_Num",totalALL_net.spider_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_danqi_inGame_Num",totalALL_net.danqi_inGame_Num);
		PlayerPrefs.Save();
	}
	void handle_day_03(){
		totalALL_net.your_money+=everyday_give[3];
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	void handle_day_04(){
		totalALL_net.your_money+=everyday_give[4];
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	void handle_day_05(){
		totalALL_net.missile_inGame_Num+=3;
		totalALL_net.invincible_inGame_Num+=3;
		totalALL_net.spider_inGame_Num+=3;
		totalALL_net.danqi_inGame_Num+=3;
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_missile_inGame_Num",totalALL_net.missile_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_invincible_inGame_Num",totalALL_net.invincible_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_spider_inGame_Num",totalALL_net.spider_inGame_Num);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_danqi_inGame_Num",totalALL_net.danqi_inGame_Num);
		PlayerPrefs.Save();
	}
	void handle_day_06(){
		totalALL_net.all_skill__clip_Num++;
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_all_skill__clip_Num",totalALL_net.all_skill__clip_Num);
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Day 7 is the only day that gives both money (1000) and a skill clip.
	/// </summary>
	void handle_day_07(){
		totalALL_net.your_money+=everyday_give[7];
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);
		
		
		totalALL_net.all_skill__clip_Num++;
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName",string.Empty)+"_all_skill__clip_Num",totalALL_net.all_skill__clip_Num);
		PlayerPrefs.Save();
	}
	
	public void control_show_on_enter(){
		do_iTween_for_enter_Show();
		
		// Recursive activation turns on every sign and background. This must happen before
		// decide_show___from__day_State_value, which only ever turns objects off.
		gameObject.SetActiveRecursively(true);
		
		old_things_total.SetActive(false);
		
		//将次数对7取余
		int show__day_Num=totalALL_net.is_give_Money__countNum%7+1;
		
		// For example, a counter of 10 gives 10 % 7 + 1 = 4, so day 4 is current. The formula
		// always yields a day from 1 to 7.
		Set_each_day_State(  show__day_Num  );
		decide_show___from__day_State_value();
		
		decide__auto_Scale_script(  show__day_Num  );
		decide__BoxCol( show__day_Num );
	}
	
	/// <summary>
	/// Everything is disabled first, so exactly one pulse script runs. _day_Num must lie between 1
	/// and the array length, or the index throws.
	/// </summary>
	void decide__auto_Scale_script( int _day_Num ){
		for(int i=0;i<Each_Day__auto_scale.Length;i++){
			Each_Day__auto_scale[i].enabled=false;
		}
		Each_Day__auto_scale[_day_Num-1].enabled=true;
	}
	
	void decide__BoxCol( int _day_Num ){
		for(int i=0;i<Each_Day__BoxCol.Length;i++){
			Each_Day__BoxCol[i].enabled=false;
		}
		Each_Day__BoxCol[_day_Num-1].enabled=true;
	}
	
	/// <summary>
	/// For day 4: slots 1 to 3 become before, slot 4 current, and slots 5 to 7 future. Days 1 and 7
	/// are handled separately so that no empty loop range is needed.
	/// </summary>
	void Set_each_day_State(int show__day_Num){
		switch(show__day_Num){
			case 1:
				day_State_value[1]=day_Current;
				
				for(int i=2;i<=7;i++){
					day_State_value[i]=day_future;
				}
				break;
			case 7:
				day_State_value[7]=day_Current;
				
				for(int i=1;i<=6;i++){
					day_State_value[i]=day_Before;
				}
				break;
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
				day_State_value[show__day_Num]=day_Current;
				for(int i=1;i<=show__day_Num-1;i++){
					day_State_value[i]=day_Before;
				}
				for(int i=show__day_Num+1;i<=7;i++){
					day_State_value[i]=day_future;
				}
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// After this pass, the current day keeps only its gold background. Earlier days keep the
	/// got-sign and the white and dark backgrounds, and future days keep only the white background.
	/// </summary>
	void decide_show___from__day_State_value(){
		for(int i=1;i<=7;i++){
			switch(day_State_value[i]){
			//currnet
			case day_Current:
				sign_of_already_get[i].SetActiveRecursively(false);
				white_back[i].SetActive(false);
				dark_back[i].SetActive(false);
				break;
				
			case day_Before:
				gold_yellow_back[i].SetActive(false);
				break;
				
			case day_future:
				sign_of_already_get[i].SetActiveRecursively(false);
				dark_back[i].SetActive(false);
				gold_yellow_back[i].SetActive(false);
				break;
				
			default:
				break;
			}
		}
	
	
	}
	
	
}
