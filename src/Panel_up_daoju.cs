/*
 * Lets the player buy upgrades for three items, missile, danqi and invincible, each priced by a
 * static field and stored as a level in totalALL_net. A purchase button checks the shared
 * is_showing_2rd_screen flag. It then either deducts the price, saves money and level per login
 * and refreshes the view through decide_show__btn_or_sign, or opens the top-up panel with the
 * shortfall. Opening the shop or top-up panel sets that flag, which blocks returning and buying
 * here. On iPhone builds Awake classifies the aspect ratio and sets the middle group's scale.
 */
using UnityEngine;

public class Panel_up_daoju : MonoBehaviour {
	public GameObject Middle__01;
	/// <summary>
	/// Static, so every instance and any other class read the same prices; each price is compared
	/// against totalALL_net.your_money before buying.
	/// </summary>
	public static int up_missile__price = 18500;
	public static int up_danqi__price = 21500;
	public static int up_invincible__price = 20000;	
	
	public GameObject Panel_chooseCar_obj;
	
	
	//界面中的显示控制
	public GameObject arrow_of_missile;
	public GameObject arrow_of_danqi;
	public GameObject arrow_of_invincible;
	public GameObject label_full_level__missile;
	public GameObject label_full_level__danqi;
	public GameObject label_full_level__invincible;
	public GameObject label_from_missile;
	public GameObject label_to_missile;
	public GameObject label_from_danqi;
	public GameObject label_to_danqi;
	public GameObject label_from_invincible;
	public GameObject label_to_invincible;
	public GameObject sign_already__missile;
	public GameObject sign_already__danqi;
	public GameObject sign_already__invincible;	
	public GameObject btn_up__missile;
	public GameObject btn_up__danqi;
	public GameObject btn_up__invincible;	
	
	
	/// <summary>
	/// Static and shared by every instance. btn_shop and btn_auto_jifei set it to true, and while
	/// it is true the return, shop, top-up and upgrade handlers return at once. This class does not
	/// set it back to false.
	/// </summary>
	public static bool is_showing_2rd_screen = false;
	
	public GameObject Panel_shop_obj;
	public GameObject Panel_auto_jifei_obj;
	
	int phone_type = 999;
	/// <summary>
	/// Classifies by width divided by height, checking narrow bands in order. For example 1136 by
	/// 640 gives 1.775, type 1, and 960 by 640 gives 1.5, type 4. 1024 by 768 gives about 1.33,
	/// which matches no band, so 999 is returned and Awake leaves the scale as it is.
	/// </summary>
	int decide___phone_type(int Screen_width, int Screen_height){
		int _phone_type = 999;
		float _scale = (float)Screen_width / (float)Screen_height;
		
		if(_scale >= 1.77f && _scale <= 1.78f) 	_phone_type = 1;
		else if(_scale >= 1.7f && _scale <= 1.71f)_phone_type = 2;
		else if(_scale >= 1.66f && _scale <= 1.67f)_phone_type = 3;
		else if(_scale >= 1.49f && _scale <= 1.51f) _phone_type = 4;
		else if(_scale >= 1.59f && _scale <= 1.61f) _phone_type = 5;
		
		return _phone_type;
	}	
	
	
	void Awake(){
		//初始化时，由于背后是3D界面，必须先进行位置摆正， 以使得在OK的位置上。
		if(!totalALL_net.is_iPhone_Version) return;
		int _screen_width = Screen.width;
		int _screen_height = Screen.height;
		phone_type = decide___phone_type(_screen_width, _screen_height);
		
		if(totalALL_net.is_check_iPhone_resolution){
			phone_type = totalALL_net.check_iPhone_Type;
		}
		
		// Every recognized type sets the same unit scale; only 999, or an override outside 1 to 5,
		// skips the assignment.
		switch(phone_type){
			case 1:
				Middle__01.transform.localScale = new Vector3(1f, 1f, 1f);
				break;
			case 2:
				Middle__01.transform.localScale = new Vector3(1f, 1f, 1f);
				break;
			case 3:
				Middle__01.transform.localScale = new Vector3(1f, 1f, 1f);
				break;
			case 4:
			case 5:
				Middle__01.transform.localScale = new Vector3(1f, 1f, 1f);
				break;
			default:break;			
		}

	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void contrl_show_on_enter(){
		decide_show__btn_or_sign();
	}
	
	
	
	/// <summary>
	/// Blocked while a second panel is open; otherwise it swaps this panel for the car chooser and
	/// calls the background delay routine on totalALL_net's instance.
	/// </summary>
	void btn_return(){//这两键要等2rd,3rd界面出来后才能点击
		if(is_showing_2rd_screen) return;
		gameObject.SetActive(false);
		Panel_chooseCar_obj.SetActive(true);
		//***************有关背景层的控制  开始
		totalALL_net.instance.delay_show_backGround__for_Camera_bug_02();
		//***************有关背景层的控制   结束		
	}

	
		
	/// <summary>
	/// The full-level labels are hidden first so that only items at level 2 show them. Level 1 or
	/// below shows the upgrade button and hides the done sign; level 2 does the reverse and also
	/// hides the arrow and the from/to labels. A level above 2 matches neither branch, leaving
	/// button, sign and arrow as they were.
	/// </summary>
	void decide_show__btn_or_sign(){
		
		label_full_level__missile.SetActive(false);      
		label_full_level__danqi.SetActive(false);      
		label_full_level__invincible.SetActive(false);      


		if(totalALL_net.Up_daoju_missile <= 1){//假如没有强化过
			sign_already__missile.SetActiveRecursively(false);
			btn_up__missile.SetActiveRecursively(true);
		}else if(totalALL_net.Up_daoju_missile == 2){
			sign_already__missile.SetActiveRecursively(true);
			btn_up__missile.SetActiveRecursively(false);
			//用来控制全满时的表现（箭头消失？）
			 arrow_of_missile.SetActive(false);                     
			 label_from_missile.SetActive(false);                     
			 label_to_missile.SetActive(false);                    
			label_full_level__missile.SetActiveRecursively(true);      
		}
		
		if(totalALL_net.Up_daoju_danqi <= 1){//假如没有强化过
			sign_already__danqi.SetActiveRecursively(false);
			btn_up__danqi.SetActiveRecursively(true);
		}else if(totalALL_net.Up_daoju_danqi == 2){
			sign_already__danqi.SetActiveRecursively(true);
			btn_up__danqi.SetActiveRecursively(false);
			//用来控制全满时的表现（箭头消失？）
			 arrow_of_danqi.SetActive(false);                     
			 label_from_danqi.SetActive(false);                     
			 label_to_danqi.SetActive(false);                    
			 label_full_level__danqi.SetActiveRecursively(true);      
		}

		if(totalALL_net.Up_daoju_invincible <= 1){//假如没有强化过
			sign_already__invincible.SetActiveRecursively(false);
			btn_up__invincible.SetActiveRecursively(true);
		}else if(totalALL_net.Up_daoju_invincible == 2){
			sign_already__invincible.SetActiveRecursively(true);
			btn_up__invincible.SetActiveRecursively(false);
			//用来控制全满时的表现（箭头消失？）
			 arrow_of_invincible.SetActive(false);                     
			 label_from_invincible.SetActive(false);                     
			 label_to_invincible.SetActive(false);                    
			 label_full_level__invincible.SetActiveRecursively(true);      
		}		
		

	}
		
	
	void btn_shop(){
		if(is_showing_2rd_screen) return;
		
		is_showing_2rd_screen = true;
		Panel_shop_obj.SetActiveRecursively(true);
		Panel_shop_obj.GetComponent<Panel_shop>().contrl_show_on_enter();
	}
	
	
	/// <summary>
	/// Sets the shared flag before opening the top-up panel, passing 1 and the amount still needed.
	/// </summary>
	void btn_auto_jifei(int _money_need){
		
		if(is_showing_2rd_screen) return;
		
		is_showing_2rd_screen = true;
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1, _money_need);
	}	
	
	void btn_up_daoju__missile(){
		if(is_showing_2rd_screen) return;		
		
		// With enough money the price is taken and saved per login before the level rises, and the
		// view is refreshed after the level change so it reflects the new level. Otherwise the
		// shortfall is computed: with 10000 money and a price of 18500, 8500 is passed to the
		// top-up panel.
		if(totalALL_net.your_money >= up_missile__price){
			
			totalALL_net.your_money -= up_missile__price;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);	
			PlayerPrefs.Save();			
			
			handle_Up_daoju_missile_Suc();
			decide_show__btn_or_sign();
			
		}else{
			int _need_charge_money = -(totalALL_net.your_money - up_missile__price);
			btn_auto_jifei(_need_charge_money);			
		}		
	}//end///
	
	
	/// <summary>
	/// Same flow as the missile upgrade, using the danqi price and level.
	/// </summary>
	void btn_up_daoju__danqi(){
		if(is_showing_2rd_screen) return;		
		
		if(totalALL_net.your_money >= up_danqi__price){
			
			totalALL_net.your_money -= up_danqi__price;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);	
			PlayerPrefs.Save();			
			
			handle_Up_daoju_danqi_Suc();
			decide_show__btn_or_sign();
			
		}else{
			int _need_charge_money = -(totalALL_net.your_money - up_danqi__price);
			btn_auto_jifei(_need_charge_money);			
		}		
	}//end///	
	
	
	/// <summary>
	/// Same flow again, using the invincible price and level.
	/// </summary>
	void btn_up_daoju__invincible(){
		if(is_showing_2rd_screen) return;		
		
		if(totalALL_net.your_money >= up_invincible__price){
			
			totalALL_net.your_money -= up_invincible__price;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);	
			PlayerPrefs.Save();			
			
			handle_Up_daoju_invincible_Suc();
			decide_show__btn_or_sign();
			
		}else{
			int _need_charge_money = -(totalALL_net.your_money - up_invincible__price);
			btn_auto_jifei(_need_charge_money);			
		}		
	}//end///	
	
	
	
	/// <summary>
	/// Raises the level by one, saves it under the login-named key, then notifies total_second. The
	/// caller has already saved the money, so money and level are written in two separate saves.
	/// </summary>
	void handle_Up_daoju_missile_Suc(){
		totalALL_net.Up_daoju_missile ++;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_Up_daoju_missile", totalALL_net.Up_daoju_missile);	
		PlayerPrefs.Save();
		
		total_second.instance.handle_for__up_Level_success();
	}
	
	void handle_Up_daoju_danqi_Suc(){
		totalALL_net.Up_daoju_danqi ++;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_Up_daoju_danqi", totalALL_net.Up_daoju_danqi);	
		PlayerPrefs.Save();	
		
		total_second.instance.handle_for__up_Level_success();
	}
	
	void handle_Up_daoju_invincible_Suc(){
		totalALL_net.Up_daoju_invincible ++;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_Up_daoju_invincible", totalALL_net.Up_daoju_invincible);	
		PlayerPrefs.Save();		
		
		total_second.instance.handle_for__up_Level_success();
	}
	
	
}
