/*
 * Drives the pre-race item panel: it scales the layout for some iPhone aspect ratios, shows
 * whether the permanent max-speed upgrade is owned, and sells consumable items for in-game money.
 * Each purchase deducts the price from totalALL_net.your_money, then saves the balance and the
 * item to PlayerPrefs under keys prefixed by the stored login name. When money falls short,
 * Panel_auto_jifei opens with the missing amount instead. While the static is_showing_2rd_screen
 * flag is set, every button here returns without acting.
 */
using UnityEngine;
using System; 

public class Panel_daoju_before_StartGame : MonoBehaviour {
	
	public GameObject Middle__01;
	
	/// <summary>
	/// Shared with other panels through the static. It is set to true when the shop or
	/// Panel_auto_jifei is opened from here.
	/// </summary>
	public static bool is_showing_2rd_screen; 
	public GameObject Panel_shop_01_obj; 
	public GameObject back_obj; 
	public GameObject btn_Up_MaxSpeed__obj;
	public GameObject sign_of_already_Up_MaxSpeed; 
	
	/// <summary>
	/// All purchases require strictly more money than the price, so a balance exactly equal to a
	/// price takes the shortfall path instead.
	/// </summary>
	public static int price_for__Up_MaxSpeed = 1500;
	public static int price_for__missile = 1250;
	public static int price_for__invincible = 1250;
	public static int price_for__danqi = 1250;
	public static int price_for__spider = 1000;
	
	public GameObject other__for_show__on_Buy; 
	public GameObject other__for_hide__on_Buy; 
	
	
	public GameObject Panel_chooseMap__obj; 
	
	
	public GameObject Panel_auto_jifei_obj; 
	
	/// <summary>
	/// 999 means no band matched. Awake's switch has no case for it, so Middle__01 keeps its scale.
	/// </summary>
	private int phone_type = 999; 
	/// <summary>
	/// Bands are tested in order and do not overlap. For example, 1920x1080 gives 1.777..., which
	/// is type 1, while 1024x768 gives 1.333 and falls through to 999.
	/// </summary>
	private int decide___phone_type(int Screen_width , int Screen_height) {
		 int _phone_type = 999;
		 float _ratio = (float)Screen_width / (float)Screen_height; 
		 if (_ratio >= 1.77f && _ratio <=1.78f) {_phone_type = 1;} 
		 else if (_ratio >= 1.7f  && _ratio <=1.71f){_phone_type = 2;} 
		 else if (_ratio >= 1.66f && _ratio <= 1.67f){_phone_type = 3;} 
		 else if (_ratio >= 1.49f && _ratio <= 1.51f){_phone_type = 4;}  // ipad 
		 else if (_ratio >= 1.59f && _ratio <= 1.61f){_phone_type = 5;}  // ipad models like 1.6028  
		 return _phone_type;
	}  
	
	
	void Awake()  { 
	    if (!totalALL_net.is_iPhone_Version)  {return;} 
		int _Screen_width = Screen.width;
		int _Screen_height = Screen.height;
		phone_type = decide___phone_type(_Screen_width , _Screen_height); 
		// When this flag is on, the measured type is replaced by totalALL_net.check_iPhone_Type,
		// forcing a layout regardless of the real screen.
		if (totalALL_net.is_check_iPhone_resolution) {
		   phone_type = totalALL_net.check_iPhone_Type; 
		}
		switch(phone_type)  {
		     case 1 : Middle__01.transform.localScale = new Vector3(1.02f , 1.02f , 1.02f); break;
		     case 2 : Middle__01.transform.localScale = new Vector3(1.02f , 1.02f , 1.02f); break;
		     case 3 : Middle__01.transform.localScale =new Vector3(1.02f , 1.02f , 1.02f); break;
		     case 4 : Middle__01.transform.localScale = new Vector3(1f , 1f , 1f); break; // ipad mini 
			 case 5 : Middle__01.transform.localScale = new Vector3(1f , 1f , 1f); break; // ipad mini   2 
		}
	} 
	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Call on each show so the upgrade display reflects the current
	/// totalALL_net.Up_MaxSpeed_inGame.
	/// </summary>
	public void contrl_show_on_enter()  {  
		decide_show_about__Up_MaxSpeed(); 
		decide_backGround();   
	} 
	
	
	void btn_shop() {  
		 // Ignored while an in-app purchase is running, while totalALL_net.show_give_money is set,
		 // or while another secondary panel is up.
		 if(IAPTools.isNowBuying) {return;} 
		 if (totalALL_net.show_give_money) {return;} 
		 if (is_showing_2rd_screen) {return;} 
		 is_showing_2rd_screen = true;  
		 Panel_shop_01_obj.SetActiveRecursively(true);  
		 Panel_shop_01_obj.GetComponent<Panel_shop>().contrl_show_on_enter(); 
	} 
	
	void decide_backGround() {     
		 back_obj.transform.localScale = new Vector3(15.96f , 15.96f , 15.96f);  
	}  
	
	/// <summary>
	/// Toggles two opposite sets. When owned, the sign and the "show" objects appear and the buy
	/// button and the "hide" objects are switched off; otherwise the reverse.
	/// </summary>
	void decide_show_about__Up_MaxSpeed() { 
	     if (totalALL_net.Up_MaxSpeed_inGame == 1) {
		     sign_of_already_Up_MaxSpeed.SetActiveRecursively(true); 
		     btn_Up_MaxSpeed__obj.SetActiveRecursively(false);  
			 
			 other__for_show__on_Buy.SetActiveRecursively(true);   
			 other__for_hide__on_Buy.SetActiveRecursively(false);  
		 }else {
		     sign_of_already_Up_MaxSpeed.SetActiveRecursively(false); 
		     btn_Up_MaxSpeed__obj.SetActiveRecursively(true);  
			 
			 other__for_show__on_Buy.SetActiveRecursively(false);   
			 other__for_hide__on_Buy.SetActiveRecursively(true);  
		 }
	} 
	
	void btn_Up_MaxSpeed() {  
		if (is_showing_2rd_screen) {return;} 
	    if (totalALL_net.your_money > price_for__Up_MaxSpeed) { 
		totalALL_net.your_money -= price_for__Up_MaxSpeed; 
		// The balance is written under "<login>_your_money" before the success handler records the
		// item under its own key.
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        PlayerPrefs.Save(); 
		handle__btn_Up_MaxSpeed_success(); 
		} else {
		   // Type 1 tells btn_auto_jifei to compute the shortfall from the max-speed price.
		   btn_auto_jifei(1);
		}
	} 
	
	// this type has permanently effect . 
	void btn_buy_missile_Num() {  
		if (is_showing_2rd_screen) {return;} 
	    if (totalALL_net.your_money > price_for__missile) {
		totalALL_net.your_money -= price_for__missile; 
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        PlayerPrefs.Save(); 
		handle__btn_buy_missile_Num_success();  
		} else {
		   btn_auto_jifei(2);
		}
	} 
	void btn_buy_invincible_Num() {  
		if (is_showing_2rd_screen) {return;}
		if (totalALL_net.your_money > price_for__invincible) { 
		totalALL_net.your_money -= price_for__invincible; 
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        PlayerPrefs.Save(); 
		handle__btn_buy_invincible_Num_success();   
		} else {
		   btn_auto_jifei(3);
		}
	} 
	void btn_buy_danqi_Num() {  
		if (is_showing_2rd_screen) {return;}
		if (totalALL_net.your_money > price_for__danqi) {    
		totalALL_net.your_money -= price_for__danqi; 
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        PlayerPrefs.Save(); 
		handle__btn_buy_danqi_Num_success();   
		} else {
		   btn_auto_jifei(4);
		}
	} 
	void btn_buy_spider_Num() {  
		 if (is_showing_2rd_screen) {return;}
		 if (totalALL_net.your_money > price_for__spider) {    
		  totalALL_net.your_money -= price_for__spider; 
		 PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
         PlayerPrefs.Save(); 
		 handle__btn_buy_spider_Num_success();    
		 } else {
		   btn_auto_jifei(5);
		 }
	} 
	
	void btn_return() {
		if (is_showing_2rd_screen) {return;}
		 gameObject.SetActive(false);
		 Panel_chooseMap__obj.SetActive(true); 
	}
	
	/// <summary>
	/// Blocked once has_pass_test_Time is set. Starting clears the trial-supercar flags and, for a
	/// player who has not finished the tutorial, turns tutorial mode on.
	/// </summary>
	void btn_startGame() {  
		if (totalALL_net.has_pass_test_Time) {return;}
		if (is_showing_2rd_screen) {return;}   
		gameObject.SetActive(false);   
		chooseMap02.instance.handle_after_Btn_go_startGame();  
		totalALL_net.is_trying_superCar = false; 
		totalALL_net.is_trying_superCar__ST = 0; 
		
		if (totalALL_net.has_finish_tutorial == 0) {
		     Panel_game_tutorial.is_being_tutorial = true;  
		}
	}
	
	
	/// <summary>
	/// The flag is set first, so further taps are ignored while the payment panel is open. The
	/// shortfall is the price minus the balance; for example, holding 1000 against the 1250 missile
	/// price gives 250. A balance equal to the price gives 0.
	/// </summary>
	void btn_auto_jifei(int _money_minus__type) {  
		if (is_showing_2rd_screen) {return;}
		is_showing_2rd_screen = true;
		money_minus__type = _money_minus__type;  
		int minus_money = 0;
		switch (money_minus__type) {
		  case 1 : minus_money = -(totalALL_net.your_money - price_for__Up_MaxSpeed); break;  
		  case 2 : minus_money = -(totalALL_net.your_money - price_for__missile); break;  
		  case 3 : minus_money = -(totalALL_net.your_money - price_for__invincible); break;  
		  case 4 : minus_money = -(totalALL_net.your_money - price_for__danqi); break;  
		  case 5 : minus_money = -(totalALL_net.your_money - price_for__spider); break;  
		}
		Panel_auto_jifei_obj.SetActiveRecursively(true); 
		// The first argument identifies this panel to Panel_auto_jifei as the caller.
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(1 , minus_money);   // 1 : Panel_daoju_before_StartGame 
	}
	
	
	/// <summary>
	/// Records which item last took the shortfall path and is set by btn_auto_jifei. It is read
	/// nowhere else in this class.
	/// </summary>
	private int money_minus__type = 1; // 1:Preservation__MaxSpeed   2 : missile   3 : invincible  4 : danqi  5 : spider    
	
	/// <summary>
	/// The upgrade is a one-time flag (1) rather than a count. Re-running the display logic swaps
	/// its buy button for the owned sign.
	/// </summary>
	void handle__btn_Up_MaxSpeed_success() { 
		totalALL_net.Up_MaxSpeed_inGame = 1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_Up_MaxSpeed_inGame", totalALL_net.Up_MaxSpeed_inGame);
        PlayerPrefs.Save();    
		
		decide_show_about__Up_MaxSpeed();
	}
	
	/// <summary>
	/// Consumables accumulate: each purchase adds one and saves the new count under
	/// "&lt;login&gt;_missile_inGame_Num". The invincible, danqi and spider handlers follow the
	/// same pattern with their own keys.
	/// </summary>
	void handle__btn_buy_missile_Num_success() { 
		 totalALL_net.missile_inGame_Num += 1;  
		 PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_missile_inGame_Num", totalALL_net.missile_inGame_Num);
         PlayerPrefs.Save();   
	}
	void handle__btn_buy_invincible_Num_success() { 
		totalALL_net.invincible_inGame_Num += 1;  
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_invincible_inGame_Num", totalALL_net.invincible_inGame_Num);
        PlayerPrefs.Save();   
	}
	void handle__btn_buy_danqi_Num_success() { 
		totalALL_net.danqi_inGame_Num += 1; 
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_danqi_inGame_Num", totalALL_net.danqi_inGame_Num);
        PlayerPrefs.Save();   
	}
	void handle__btn_buy_spider_Num_success() { 
		totalALL_net.spider_inGame_Num += 1;  
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_spider_inGame_Num", totalALL_net.spider_inGame_Num);
        PlayerPrefs.Save();   
	}
	
	

	
	
}
