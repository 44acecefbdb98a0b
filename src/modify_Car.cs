/*
 * Runs the car-upgrade screen, opened from the car chooser to show and improve the car selected
 * there (chooseCar03.current_showCar). Stat levels, money, achievement flags and the price table
 * live in static fields of totalALL_net; each upgrade writes the new value back to them and to
 * PlayerPrefs under keys prefixed with the stored player login name. Input handlers do nothing
 * while is_showing_2rd_screen is set (a shop or mode panel is open over this one) or while
 * IAPTools reports a purchase in progress. After every change,
 * contrl_show_current_Car_modify_Information redraws the level pips and buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class modify_Car : MonoBehaviour
{
/// <summary>
/// Root groups for the two halves of the screen; Awake repositions and rescales them per screen
/// type.
/// </summary>
public GameObject Left_side___total;
public GameObject Right_side___total;


public GameObject IAP_Obj;
private IAPTools IAP_Tools;
public totalALL_net total_ALL_net;

public GameObject Panel_chooseCar;
private chooseCar03 ChooseCar03;
public GameObject Panel_shop_01;
public GameObject Panel_shop_02;

public GameObject btn_Torque_level_up;
public GameObject btn_MaxSpeed_level_up;
public GameObject btn_Volume_level_up;
public GameObject btn_Volume_level_down;
public GameObject btn_NO2_Speed_level_up;
public GameObject btn_Throttle_level_up;

public GameObject label_money_need_of_Torque_level_up;
public GameObject label_money_need_of_MaxSpeed_level_up;
public GameObject label_money_need_of_Volume_level_up;
public GameObject label_money_need_of_Volume_level_down;
public GameObject label_money_need_of_NO2_Speed_level_up;
public GameObject label_money_need_of_Throttle_level_up;

public GameObject Scroll_View_Modify_info;


/// <summary>
/// Static so it is shared by every instance; set when a shop or mode panel opens, and never cleared
/// by this class.
/// </summary>
public static bool is_showing_2rd_screen = false;

/// <summary>
/// 999 means the screen width was not recognised, so Awake leaves the layout unchanged.
/// </summary>
private int phone_type =999;


/// <summary>
/// Maps screen width to a layout type, for example 1136 gives 2 and 1024 gives 3; any other width
/// returns 999. Only the width is compared.
/// </summary>
private int decide___phone_type( int Screen_width , int Screen_height)
{
int result = 999;


if(Screen_width == 960)
{
result = 1;
}
else if(Screen_width == 1136)
{
result = 2;
}
else if(Screen_width == 1024)
{
result = 3;
}
else if(Screen_width == 2048)
{
result = 4;
}

return result;
}

	/// <summary>
	/// Layout adjustment runs only in the iPhone build; other builds keep the editor layout.
	/// </summary>
	void Awake () 
	{
	if(totalALL_net.is_iPhone_Version == false)
	{
		return;
	}
	
	
	int Screen_width = Screen.width;
	int Screen_height = Screen.height;
	
	
	phone_type = decide___phone_type( Screen_width , Screen_height);
		
		
		
		//for test types of iPhones ------------------------
		if(totalALL_net.is_check_iPhone_resolution == true)
		{
			// A test setting can replace the detected type so each layout can be checked on any
			// screen.
			phone_type = totalALL_net.check_iPhone_Type;	
		}
		//------------------------------------------------------
		
		
		
		
		if(phone_type == 1)
		{
			// Types 1 and 2 reset both halves to their unscaled origin.
			Left_side___total.transform.localPosition = new Vector3(0 , 0, 0); 
			Right_side___total.transform.localPosition = new Vector3(0 , 0, 0); 
			
			Left_side___total.transform.localScale = new Vector3(1 , 1, 1); 
			Right_side___total.transform.localScale = new Vector3(1 , 1, 1); 
		}
		
		else if(phone_type == 2)
		{
			Left_side___total.transform.localPosition = new Vector3(0 , 0, 0); 
			Right_side___total.transform.localPosition = new Vector3(0 , 0, 0); 
			
			Left_side___total.transform.localScale = new Vector3(1 , 1, 1); 
			Right_side___total.transform.localScale = new Vector3(1 , 1, 1); 
		}
		
		else if(phone_type == 3)
		{
			// Types 3 and 4 shift the right half left by 65.338 units and shrink the left half to
			// 0.8975 of its size.
			Left_side___total.transform.localPosition = new Vector3(0 , 0, 0); 
			Right_side___total.transform.localPosition = new Vector3(-65.338f , 0, 0); 
			
			Left_side___total.transform.localScale = new Vector3(0.8975f , 0.8975f , 0.8975f); 
			Right_side___total.transform.localScale = new Vector3(1 , 1, 1); 
		}	
		
		else if(phone_type == 4)
		{
			Left_side___total.transform.localPosition = new Vector3(0 , 0, 0); 
			Right_side___total.transform.localPosition = new Vector3(-65.338f , 0, 0); 
			
			Left_side___total.transform.localScale = new Vector3(0.8975f , 0.8975f , 0.8975f); 
			Right_side___total.transform.localScale = new Vector3(1 , 1, 1); 
		}

	}



    /// <summary>
    /// IAP_Tools stays null if no object has the tag; the volume buttons later call buyItem on it
    /// when the build uses purchases.
    /// </summary>
    void Start()
    {
	    IAP_Obj = GameObject.FindWithTag("jifei");
	    if (IAP_Obj != null)
	    {
			IAP_Tools = IAP_Obj.GetComponent<IAPTools>();
	    }

		// Panel_chooseCar must be assigned in the inspector, or this line throws.
		ChooseCar03 = Panel_chooseCar.GetComponent<chooseCar03>();
    }

    void Update()
    {



    }


private void btn_startGame()
{
// Same two guards as in every handler below: ignore the tap while another panel is layered on top
// or a purchase is running.
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}



// This panel hides itself before the chooser starts the game.
gameObject.SetActive(false);
ChooseCar03.btn_startGame();
}

//-------------------------------------------
private void btn_startGame_02()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}


// Raise the flag before opening the mode panel so taps on this screen are ignored until something
// clears it.
is_showing_2rd_screen = true;



total_ALL_net.Panel_choose_Mode_manipulate_scipt.contrl_show_on_enter();
Panel_choose_Mode_manipulate.current_type = 2;
}
//-------------------------------------------
public void btn_startGame_for_choose_mode()
{
// Skips the guards of btn_startGame, so it runs even while the mode panel has set the flag.
gameObject.SetActive(false);
ChooseCar03.btn_startGame();
}



//-----------------------------------
private void btn_return()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}


// The chooser is activated at once and this panel is hidden 0.03 s later by the coroutine. The
// coroutine has to be started while this object is still active, so it comes before any
// deactivation.
StartCoroutine( handle_hide_modify_Car() );
Panel_chooseCar.SetActive(true);
}
//------------------------------------------
IEnumerator handle_hide_modify_Car()
{
yield return new WaitForSeconds(0.03f);
gameObject.SetActive(false);
}

//-------------------------------------------
private void btn_shop_01()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}


//hide Scroll_View_Modify_info
Set_depth_of_Scroll_View_Modify_info();



// Order: lower the scroll view, raise the flag, open and initialise the shop, then hide the 3D car
// models so they do not draw over it.
is_showing_2rd_screen = true;

Panel_shop_01.SetActiveRecursively(true);
Panel_shop_01.GetComponent<Panel_shop>().contrl_show_on_enter();

disable_car_Models();
// Both shop buttons set this shared state to 2.
totalALL_net.shop_02_enter_state = 2;
}
//-------------------------------------------
private void btn_shop_02()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}


//hide Scroll_View_Modify_info
Set_depth_of_Scroll_View_Modify_info();



is_showing_2rd_screen = true;

Panel_shop_02.SetActiveRecursively(true);
Panel_shop_02.GetComponent<Panel_shop>().contrl_show_on_enter();

disable_car_Models();
totalALL_net.shop_02_enter_state = 2;
}



//------------------------------
public void contrl_show_on_enter()
{
// Shows the info card and model for the chooser's current car, then its upgrade levels.
contrl_show_current_carInfo(chooseCar03.current_showCar);
contrl_show_current_car_Model(chooseCar03.current_showCar);

contrl_show_current_Car_modify_Information();
}
//-------------------------
private void contrl_show_current_carInfo( int Current_showCar )
{
		// Index 0 is never used; cars are numbered from 1, so Current_showCar must be between 1
		// and the array's last index.
		for(int i = 1 ; i < carInfo.Length ; i++)
		{
			carInfo[i].SetActiveRecursively(false);
		}
		
		carInfo[Current_showCar].SetActiveRecursively(true);
}

//-------------------------
public void contrl_show_current_car_Model( int Current_showCar )
{
		for(int i = 1 ; i < car_Model.Length ; i++)
		{
			car_Model[i].SetActiveRecursively(false);
		}
		
		car_Model[Current_showCar].SetActiveRecursively(true);
}
//-------------------------
public GameObject[] carInfo = new GameObject[10];
/// <summary>
/// Sized for indices 0 to 9 by default; the inspector can change the length.
/// </summary>
public GameObject[] car_Model = new GameObject[10];

//-----------------------
public void disable_car_Models()
{
		// Hides every model from index 1 up, leaving none visible while a shop is open.
		for(int i = 1 ; i < car_Model.Length ; i++)
		{
			car_Model[i].SetActiveRecursively(false);
		}
}

//-------------------------------------
public GameObject[] Show_level_Sprite_of_Torque = new GameObject[5];
/// <summary>
/// Five pips per stat, one for each level; a stat at level N lights pips 0 to N-1.
/// </summary>
public GameObject[] Show_level_Sprite_of_MaxSpeed = new GameObject[5];
public GameObject[] Show_level_Sprite_of_Volume = new GameObject[5];
public GameObject[] Show_level_Sprite_of_NO2_Speed = new GameObject[5];
public GameObject[] Show_level_Sprite_of_Throttle = new GameObject[5];

//-------------------------------------
public void contrl_show_current_Car_modify_Information()
{
// Every pip is switched off first, so a lowered level leaves no stale pips lit.
for(int i = 0 ; i <= 4 ; i++)
{
Show_level_Sprite_of_Torque[i].SetActive(false);
Show_level_Sprite_of_MaxSpeed[i].SetActive(false);
Show_level_Sprite_of_Volume[i].SetActive(false);
Show_level_Sprite_of_NO2_Speed[i].SetActive(false);
Show_level_Sprite_of_Throttle[i].SetActive(false);
}



// Example: Car_Torque of 3 lights pips 0, 1 and 2 and leaves 3 and 4 dark.
for(int i = 0 ; i < totalALL_net.Car_Torque[chooseCar03.current_showCar] ; i++)
{
Show_level_Sprite_of_Torque[i].SetActive(true);	
}

for(int i = 0 ; i < totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar] ; i++)
{
Show_level_Sprite_of_MaxSpeed[i].SetActive(true);	
}

for(int i = 0 ; i < totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar] ; i++)
{
Show_level_Sprite_of_NO2_Speed[i].SetActive(true);	
}

for(int i = 0 ; i < totalALL_net.Car_Throttle[chooseCar03.current_showCar] ; i++)
{
Show_level_Sprite_of_Throttle[i].SetActive(true);	
}

// Volume counts from 1 and indexes i-1, so it lights the same pips as the other loops; its level
// stays between 1 and 5.
for(int i = 1 ; i <= totalALL_net.Car_Volume[chooseCar03.current_showCar] ; i++)
{
Show_level_Sprite_of_Volume[i-1].SetActive(true);	
}


#region //btn_Torque_level_up
// At level 5 the button graphic and price label are hidden; hiding the UISprite leaves the
// GameObject itself active.
if(totalALL_net.Car_Torque[chooseCar03.current_showCar] == 5)
{
btn_Torque_level_up.GetComponent<UISprite>().enabled = false;	
label_money_need_of_Torque_level_up.SetActive(false);
}

else
{
btn_Torque_level_up.GetComponent<UISprite>().enabled = true;
label_money_need_of_Torque_level_up.SetActive(true);		
}
#endregion



#region //btn_MaxSpeed_level_up
if(totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar] == 5)
{
btn_MaxSpeed_level_up.GetComponent<UISprite>().enabled = false;	
label_money_need_of_MaxSpeed_level_up.SetActive(false);
}

else
{
btn_MaxSpeed_level_up.GetComponent<UISprite>().enabled = true;
label_money_need_of_MaxSpeed_level_up.SetActive(true);		
}
#endregion



#region //btn_NO2_Speed_level_up
if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar] == 5)
{
btn_NO2_Speed_level_up.GetComponent<UISprite>().enabled = false;	
label_money_need_of_NO2_Speed_level_up.SetActive(false);
}

else
{
btn_NO2_Speed_level_up.GetComponent<UISprite>().enabled = true;
label_money_need_of_NO2_Speed_level_up.SetActive(true);		
}
#endregion



#region //btn_Throttle_level_up
if(totalALL_net.Car_Throttle[chooseCar03.current_showCar] == 5)
{
btn_Throttle_level_up.GetComponent<UISprite>().enabled = false;	
label_money_need_of_Throttle_level_up.SetActive(false);
}

else
{
btn_Throttle_level_up.GetComponent<UISprite>().enabled = true;
label_money_need_of_Throttle_level_up.SetActive(true);		
}
#endregion



#region //btn_Volume_level_up
// Volume can go both ways, so its up control is hidden at 5, its down control at 1, and both show
// in between.
if(totalALL_net.Car_Volume[chooseCar03.current_showCar] == 5)
{
btn_Volume_level_up.GetComponent<UISprite>().enabled = false;	
btn_Volume_level_down.GetComponent<UISprite>().enabled = true;
label_money_need_of_Volume_level_up.SetActive(false);
label_money_need_of_Volume_level_down.SetActive(true);
}
else if(totalALL_net.Car_Volume[chooseCar03.current_showCar] == 1)
{
btn_Volume_level_up.GetComponent<UISprite>().enabled = true;
btn_Volume_level_down.GetComponent<UISprite>().enabled = false;	
label_money_need_of_Volume_level_up.SetActive(true);	
label_money_need_of_Volume_level_down.SetActive(false);		
}

else
{
btn_Volume_level_up.GetComponent<UISprite>().enabled = true;
btn_Volume_level_down.GetComponent<UISprite>().enabled = true;

label_money_need_of_Volume_level_up.SetActive(true);
label_money_need_of_Volume_level_down.SetActive(true);
}
#endregion



}


//---

public void Btn_Torque_level_Up()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}



// Level 5 is the cap; the price lookup below only uses indices for levels below it.
if(totalALL_net.Car_Torque[chooseCar03.current_showCar] == 5)
{
return;
}




// The price is indexed by the current level: at Car_Torque 2 the cost is level_up_price[2], and
// the result is level 3.
if(totalALL_net.your_money >= totalALL_net.level_up_price[ totalALL_net.Car_Torque[chooseCar03.current_showCar] ])
{
totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
// Records that this car has been changed, which the all-cars achievement check just below reads.
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er_car_has_modify" + chooseCar03.current_showCar , 1);

// Achievement bonuses are added before the price is subtracted, so a reward earned by this
// purchase is included in the money saved below.
handle_for_modify_er();
handle_for_knife_cow();

totalALL_net.your_money -= totalALL_net.level_up_price[ totalALL_net.Car_Torque[chooseCar03.current_showCar] ];
totalALL_net.Car_Torque[chooseCar03.current_showCar]++;
// Writes the new level and balance, then Save flushes them along with the achievement flags set
// just before.
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_Car_Torque" + chooseCar03.current_showCar , totalALL_net.Car_Torque[chooseCar03.current_showCar]);
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_your_money"  ,totalALL_net.your_money);
PlayerPrefs.Save();

contrl_show_current_Car_modify_Information();
}

else
{
// Too little money opens the second shop instead of failing silently.
btn_shop_02();
}

}

//---
public void Btn_MaxSpeed_level_Up()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}



if(totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar] == 5)
{
return;
}


// Same flow as torque: check price at the current level, mark the car changed, award achievements,
// subtract, increment, save, redraw.
if(totalALL_net.your_money >= totalALL_net.level_up_price[ totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar] ])
{
totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er_car_has_modify" + chooseCar03.current_showCar , 1);

handle_for_modify_er();
handle_for_knife_cow();


totalALL_net.your_money -= totalALL_net.level_up_price[ totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar] ];
totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar]++;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_Car_MaxSpeed" + chooseCar03.current_showCar , totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar]);
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_your_money"  ,totalALL_net.your_money);
PlayerPrefs.Save();

contrl_show_current_Car_modify_Information();
}

else
{
btn_shop_02();
}

}

//---
public void Btn_Volume_level_Up()
{
// Volume changes are refused when has_pass_test_Time is set or has_jifei_from_web is not.
if(totalALL_net.has_pass_test_Time == true)
{
return;	
}

if(totalALL_net.has_jifei_from_web == false)
{
return;	
}

if(is_showing_2rd_screen == true)
{
return;	
}

if(totalALL_net.Car_Volume[chooseCar03.current_showCar] == 5)
{
return;
}


// The direction must be stored before either path below, because change_volume_successful reads it
// to decide up or down.
change_Volume_type = 1;

// Builds without purchases apply the change immediately; this check runs before the
// purchase-in-progress guard.
if(IAPTools.isNoIAPVersion == true)
{
change_volume_successful();
return;
}

if(IAPTools.isNowBuying == true)
{
return;	
}


// Starts purchase of item 8; this method does not apply the change itself.
IAP_Tools.buyItem(8);
}



//---
public void Btn_Volume_level_down()
{
if(totalALL_net.has_pass_test_Time == true)
{
return;	
}

if(totalALL_net.has_jifei_from_web == false)
{
return;	
}

if(is_showing_2rd_screen == true)
{
return;	
}

// Level 1 is the floor for volume, matching the checks in the redraw.
if(totalALL_net.Car_Volume[chooseCar03.current_showCar] == 1)
{
return;
}


change_Volume_type = 2;

if(IAPTools.isNoIAPVersion == true)
{
change_volume_successful();
return;
}

if(IAPTools.isNowBuying == true)
{
return;	
}


IAP_Tools.buyItem(8);
}


//

private int change_Volume_type = 1;

/// <summary>
/// Applies the volume change chosen by change_Volume_type: 1 raises, 2 lowers, and any other value
/// does nothing. No price is subtracted here; the balance is saved only because achievement bonuses
/// may have changed it.
/// </summary>
public void change_volume_successful()
{

		if(change_Volume_type == 1) //level up
		{
		totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er_car_has_modify" + chooseCar03.current_showCar , 1);

		handle_for_modify_er();
		handle_for_knife_cow();

		totalALL_net.Car_Volume[chooseCar03.current_showCar]++;
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_Car_Volume" + chooseCar03.current_showCar , totalALL_net.Car_Volume[chooseCar03.current_showCar]);
		// your_money is stored again because the achievement calls above may have added to it.
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_your_money"  ,totalALL_net.your_money);
		PlayerPrefs.Save();
		
		contrl_show_current_Car_modify_Information();
		}
		
		
		
		if(change_Volume_type == 2) //level down
		{
		totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er_car_has_modify" + chooseCar03.current_showCar , 1);

		handle_for_modify_er();
		handle_for_knife_cow();

		totalALL_net.Car_Volume[chooseCar03.current_showCar]--;
		
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_Car_Volume" + chooseCar03.current_showCar , totalALL_net.Car_Volume[chooseCar03.current_showCar]);
		PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_your_money"  ,totalALL_net.your_money);
		PlayerPrefs.Save();
		
		contrl_show_current_Car_modify_Information();
		}

	
}



//---
public void Btn_NO2_Speed_level_Up()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}



if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar] == 5)
{
return;
}

// Same price and level flow as torque, for the NO2 stat.
if(totalALL_net.your_money >= totalALL_net.level_up_price[ totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar] ])
{
totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er_car_has_modify" + chooseCar03.current_showCar , 1);

handle_for_modify_er();
handle_for_knife_cow();



totalALL_net.your_money -= totalALL_net.level_up_price[ totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar] ];
totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]++;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_Car_NO2_Speed" + chooseCar03.current_showCar , totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]);
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_your_money"  ,totalALL_net.your_money);
PlayerPrefs.Save();

contrl_show_current_Car_modify_Information();
}

else
{
btn_shop_02();
}

}



//---
public void Btn_Throttle_level_Up()
{
if(is_showing_2rd_screen == true)
{
return;	
}

if(IAPTools.isNowBuying == true)
{
return;	
}



if(totalALL_net.Car_Throttle[chooseCar03.current_showCar] == 5)
{
return;
}


// Same price and level flow as torque, for the throttle stat.
if(totalALL_net.your_money >= totalALL_net.level_up_price[ totalALL_net.Car_Throttle[chooseCar03.current_showCar] ])
{
totalALL_net.modify_er_car_has_modify[chooseCar03.current_showCar] = 1;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er_car_has_modify" + chooseCar03.current_showCar , 1);

handle_for_modify_er();
handle_for_knife_cow();


totalALL_net.your_money -= totalALL_net.level_up_price[ totalALL_net.Car_Throttle[chooseCar03.current_showCar] ];
totalALL_net.Car_Throttle[chooseCar03.current_showCar]++;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_Car_Throttle" + chooseCar03.current_showCar , totalALL_net.Car_Throttle[chooseCar03.current_showCar]);
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_your_money"  ,totalALL_net.your_money);
PlayerPrefs.Save();

contrl_show_current_Car_modify_Information();
}

else
{
btn_shop_02();
}

}


//==================
private void handle_for_modify_er()
{
// Awards the all-cars achievement once; after that the flag of 1 skips all work.
if(totalALL_net.modify_er == 1)
{
return;
}


// Every car from 1 to Car_nb must have its flag set. Example: with Car_nb 3 and flags 1, 1, 0, the
// third car ends the check early.
for(int i = 1 ; i <= totalALL_net.Car_nb ; i++)
{
if(totalALL_net.modify_er_car_has_modify[i] == 0)
{
return;
}
}


if(totalALL_net.modify_er == 0)
{
GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
totalALL_net.modify_er = 1;
// Adds 500 to the balance; the calling method saves it after subtracting its own price.
totalALL_net.your_money += 500;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_modify_er" , 1);
}

}


//++++++++


private void handle_for_knife_cow()
{
// The first modification of any car awards achievement 10 and 100 money; the flag makes later
// calls do nothing.
if(totalALL_net.knife_cow == 0)
{
GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(10);
totalALL_net.knife_cow = 1;
totalALL_net.your_money += 100;
PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", "") + "_knife_cow" , 1);
}
}




//###########################
public void Set_depth_of_Scroll_View_Modify_info()
{
// In NGUI a lower panel depth draws beneath panels with a higher one, so -90 puts the scroll view
// behind the shop.
Scroll_View_Modify_info.GetComponent<UIPanel>().depth = -90;	
}



public void Reset_depth_of_Scroll_View_Modify_info()
{
// Puts the scroll view back at depth 2; nothing in this class calls it.
Scroll_View_Modify_info.GetComponent<UIPanel>().depth = 2;	
}


//======
}
