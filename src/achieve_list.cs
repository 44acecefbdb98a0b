/*
 * Shows thirty achievements. On entry the scroll view is hidden, itween_obj scales from 0.7 to
 * 0.9, each flag is rebuilt from a totalALL_net static, and each entry shows its reached or
 * unreached sign. Update watches the scale and reveals the scroll view once the tween is near its
 * end. Tapping an entry opens achieve_small_introduce and sets the static is_showing_introduce,
 * which blocks both buttons until that panel's btn_sure clears it. Return reactivates the
 * choose-car panel and hides this one 0.03 seconds later.
 */
using UnityEngine;
using System.Collections;

public class achieve_list : MonoBehaviour {
	public GameObject Middle__01;
	
	public GameObject Panel_chooseCar;
	
	
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	
	public GameObject Panel_achieve_small_introduce;
	
	/// <summary>
	/// Index i here matches index i in both sign arrays; all three need at least 30 entries, since
	/// indices 0 to 29 are written directly.
	/// </summary>
	public bool[] reached_or_unreached = new bool[30];
	
	public GameObject[] sign_YES_reached = new GameObject[30];
	public GameObject[] sign_NO_unreached = new GameObject[30];
	
	
	public Vector3 begin_localScale = new Vector3(0.7f, 0.7f, 0.7f);
	public Vector3 end_localScale = new Vector3(0.9f, 0.9f, 0.9f);
	public float do_iTween_time = 0.5f;

	/// <summary>
	/// Latch for the scroll-view reveal: cleared on each entry and set once the view is shown, so
	/// the check in Update acts only until the first reveal.
	/// </summary>
	bool do_show__ScrollView = false;
	
	public GameObject ScrollView_obj;
	
	public GameObject itween_obj;
	
	/// <summary>
	/// Static so achieve_small_introduce.btn_sure can clear it when the detail panel closes.
	/// </summary>
	public static bool is_showing_introduce = false;
	
	private int phone_type = 999;
//=============
//for android define
	int decide___phone_type(int Screen_width, int Screen_height)
	{
		int return_Value = 999;
		float scale_value = ((float)Screen_width)/((float)Screen_height);
		
		if(scale_value >= 1.77f && scale_value <= 1.78f )
		{
			return_Value = 1;
		}
		else if(scale_value >= 1.7f && scale_value <= 1.71f)
		{
			return_Value = 2;
		}
		else if(scale_value >= 1.66f && scale_value <= 1.67f)
		{
			return_Value = 3;
		}
		else if(scale_value >= 1.49f && scale_value <= 1.51f )
		{
			return_Value = 4;
		}
		else if(scale_value >= 1.59f && scale_value <= 1.61f)
		{
			return_Value = 5;
		}
		
		return return_Value;
	}//end 	decide___phone_type
//=============	
	void Awake()
	{
	// On non-iPhone builds Awake ends here without reading the screen size.
	if(!totalALL_net.is_iPhone_Version){return;}
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		phone_type = decide___phone_type( Screen_width, Screen_height);
		
phone_type = 9999;
		
		switch(phone_type)
		{
			case 1:
				Middle__01.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
				break;
			case 2:
				Middle__01.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
				break;
			case 3:
				Middle__01.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
				break;
				
			case 4:
			case 5:
				Middle__01.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
				break;
				
			case 9999:
			
				break;
				
			default:
				break;
		}
	}	

	// Use this for initialization
	void Start () 
	{
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		auto_check_ScrollView();
	}
//=================
	//btn.
	//短暂停留
	void btn_show_introduce(GameObject obj)
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}//end if
		
		if(is_showing_introduce)
		{
			return;
		}
		// The achievement number is the part of the button's name from character 25 on, and it is
		// 1-based, since the detail panel shows thing_for_introduce[index-1]; a suffix of 3
		// selects element 2. A shorter name throws ArgumentOutOfRangeException, and a non-numeric
		// suffix throws FormatException.
		int achieve_index = int.Parse(obj.name.Substring(25));
		
		Panel_achieve_small_introduce.GetComponent<achieve_small_introduce>().contrl_show_on_open(achieve_index);
		
		is_showing_introduce = true;
	}//end obj.btn_show_introduce
	
	//短暂停留
	void btn_return()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}//end if
		
		if(is_showing_introduce)
		{
			return;
		}
		
		
		// The choose-car panel is turned on at once, while this panel stays active until the
		// coroutine runs, so for about 0.03 seconds both are active.
		Panel_chooseCar.SetActive(true);
		
		StartCoroutine(handle_hide_achieve_list());
		
		// 代金券和带支拿的关闭
		chooseCar03.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
		Panel_daoju_girl.is_showing_2rd_screen = false;
		
		
		chooseCar03.instance.check_turn_on_Camera_gift();
		
	}//end btn_return
	
	IEnumerator handle_hide_achieve_list()
	{
		yield return new WaitForSeconds(0.03f);
		// The coroutine runs on this component, so deactivating the object ends it; this is the
		// final step, so nothing is cut short.
		gameObject.SetActiveRecursively(false);
	}//end
//=================
	public void contrl_show_on_enter()
	{
		// Resetting the latch and hiding the view lets auto_check_ScrollView reveal it again once
		// this entry's tween nears its target.
		do_show__ScrollView = false;
		ScrollView_obj.SetActive(false);
		
		do_iTween_for_enter_Show();
		
		// Flags must be rebuilt before contrl_show_sign reads them, or the signs would reflect the
		// previous opening.
		decide___reached_or_unreached();
		contrl_show_sign();
	}//end contrl_show_on_enter
	
	void do_iTween_for_enter_Show()
	{
		itween_obj.transform.localScale = begin_localScale;
		start_iTween();
	}//end do_iTween_for_enter_Show
	public void start_iTween()
	{
		
		iTween.ScaleTo(itween_obj, end_localScale, do_iTween_time);
	}//end start_iTween
	
	void auto_check_ScrollView()
	{
		// Example: with end y 0.9 the view appears once y exceeds 0.89; the tween starts at 0.7,
		// so the view stays hidden for most of the animation.
		if(!do_show__ScrollView)
		{
			// The scroll view appears once the y scale is within 0.01 of end_localScale.y.
			if(itween_obj.transform.localScale.y > end_localScale.y - 0.01f)
			{
				ScrollView_obj.SetActive(true);
				do_show__ScrollView = true;
			}//end if
		}
	}//end auto_check_ScrollView
	
	void contrl_show_sign()
	{
		
		// Bounded by the flag array's length, so a sign array shorter than it throws
		// IndexOutOfRangeException.
		for(int i=0; i<reached_or_unreached.Length; i++)
		{
			if(reached_or_unreached[i])
			{
				sign_YES_reached[i].SetActive(true);
				sign_NO_unreached[i].SetActive(false);
			}
			else
			{
				sign_YES_reached[i].SetActive(false);
				sign_NO_unreached[i].SetActive(true);
			}
		}//end for
		
	}//end contrl_show_sign
	

	void decide___reached_or_unreached()
	{
		for(int i=0; i<reached_or_unreached.Length; i++)
		{
			// If the array is longer in the scene, indices beyond 29 stay false because no line
			// below writes them.
			reached_or_unreached[i] = false;
		}//end for
		
		
		// Only a value of exactly 1 counts as reached; 0, 2 or -1 all leave the entry unreached.
		if(totalALL_net.new_comer == 1){		reached_or_unreached[0] = true;	}else{		reached_or_unreached[0] = false;}
		if(totalALL_net.first_get_first == 1){		reached_or_unreached[1] = true;	}else{		reached_or_unreached[1] = false;}
		if(totalALL_net.man_of_man == 1){		reached_or_unreached[2] = true;	}else{		reached_or_unreached[2] = false;}
		if(totalALL_net.reposition == 1){		reached_or_unreached[3] = true;	}else{		reached_or_unreached[3] = false;}
		if(totalALL_net.velocity == 1){		reached_or_unreached[4] = true;	}else{		reached_or_unreached[4] = false;}
		
		if(totalALL_net.first == 1){		reached_or_unreached[5] = true;	}else{		reached_or_unreached[5] = false;}
		if(totalALL_net.second == 1){		reached_or_unreached[6] = true;	}else{		reached_or_unreached[6] = false;}
		if(totalALL_net.third == 1){		reached_or_unreached[7] = true;	}else{		reached_or_unreached[7] = false;}
		if(totalALL_net.last == 1){		reached_or_unreached[8] = true;	}else{		reached_or_unreached[8] = false;}
		if(totalALL_net.knife_cow == 1){		reached_or_unreached[9] = true;	}else{		reached_or_unreached[9] = false;}
		
		
		if(totalALL_net.modify_er == 1){		reached_or_unreached[10] = true;	}else{		reached_or_unreached[10] = false;}
		if(totalALL_net.land_Owner_big == 1){		reached_or_unreached[11] = true;	}else{		reached_or_unreached[11] = false;}
		if(totalALL_net.new_trip == 1){		reached_or_unreached[12] = true;	}else{		reached_or_unreached[12] = false;}
		if(totalALL_net.trip_all_place == 1){		reached_or_unreached[13] = true;	}else{		reached_or_unreached[13] = false;}
		if(totalALL_net.respect_king == 1){		reached_or_unreached[14] = true;	}else{		reached_or_unreached[14] = false;}
		
		if(totalALL_net.always_second == 1){		reached_or_unreached[15] = true;	}else{		reached_or_unreached[15] = false;}
		if(totalALL_net.car_god == 1){		reached_or_unreached[16] = true;	}else{		reached_or_unreached[16] = false;}
		if(totalALL_net.xiaoqiang == 1){		reached_or_unreached[17] = true;	}else{		reached_or_unreached[17] = false;}
		if(totalALL_net.about_Us == 1){		reached_or_unreached[18] = true;	}else{		reached_or_unreached[18] = false;}
		if(totalALL_net.top3 == 1){		reached_or_unreached[19] = true;	}else{		reached_or_unreached[19] = false;}
		
		if(totalALL_net.top10 == 1){		reached_or_unreached[20] = true;	}else{		reached_or_unreached[20] = false;}
		if(totalALL_net.top30 == 1){		reached_or_unreached[21] = true;	}else{		reached_or_unreached[21] = false;}
		if(totalALL_net.challege_yourself == 1){		reached_or_unreached[22] = true;	}else{		reached_or_unreached[22] = false;}
		if(totalALL_net.new_car == 1){		reached_or_unreached[23] = true;	}else{		reached_or_unreached[23] = false;}
		if(totalALL_net.landOwener == 1){		reached_or_unreached[24] = true;	}else{		reached_or_unreached[24] = false;}
		
		if(totalALL_net.rich_boy == 1){		reached_or_unreached[25] = true;	}else{		reached_or_unreached[25] = false;}
		if(totalALL_net.time_forward == 1){		reached_or_unreached[26] = true;	}else{		reached_or_unreached[26] = false;}
		if(totalALL_net.velocity_forward == 1){		reached_or_unreached[27] = true;	}else{		reached_or_unreached[27] = false;}
		if(totalALL_net.cross_time == 1){		reached_or_unreached[28] = true;	}else{		reached_or_unreached[28] = false;}
		if(totalALL_net.fute_friend == 1){		reached_or_unreached[29] = true;	}else{		reached_or_unreached[29] = false;}
		
	}//end decide___reached_or_unreached
}//end achieve_list
