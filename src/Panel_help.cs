/*
 * A paged help panel. contrl_show_on_enter resets to page 1, plays a scale-in tween, activates the
 * whole hierarchy, and then shows only the current page. The page buttons step through help_page
 * with wrap-around. btn_return closes the panel in a way chosen by the static show_state. Awake
 * computes an aspect class on iPhone builds, but every case of its switch is empty.
 */
using UnityEngine;

public class Panel_help : MonoBehaviour {
	
	public GameObject Middle__01;
	
	public static Panel_help instance;
	
	public GameObject Panel_login_01;
	public GameObject Panel_login_register_01;
	
	public GameObject Panel_chooseMap;
	chooseMap02 ChooseMap02;
	
	
	public GameObject total_back_pic____new;
	
	public GameObject total_itween_obj;
	
	
	int phone_type=999;
	
	public GameObject[] help_page=new GameObject[4];
	
	
	public int current_page=1;
	
	public Vector3 begin_localScale=new Vector3(0.8f,0.8f,0.8f);
	public Vector3 end_localScale=new Vector3(1,1,1);
	public float do_iTween_time=0.5f;
	
	
	
	public static int show_state=1;// 1 登陆界面  2 注册界面
	
	
	/// <summary>
	/// Bands the width/height ratio. For example, 1136/640 = 1.775 falls in 1.77–1.78 and gives 1;
	/// 960/640 = 1.5 gives 4; a ratio outside every band gives 999.
	/// </summary>
	int decide___phone_type(  int Screen_width , int Screen_height){
		int return_num=999;
		
		float ratio=(float)Screen_width/(float)Screen_height;
		if(ratio>=1.77f && ratio<=1.78f){
			return_num=1;
		}else if(ratio>=1.7f && ratio<=1.71f){
			return_num=2;
		}else if(ratio>=1.66f && ratio<=1.67f){
			return_num=3;
		}else if(ratio>=1.49f && ratio<=1.51f){
			return_num=4;
		}else if(ratio>=1.59f && ratio<=1.61f){
			return_num=5;
		}
		return return_num;
	}
	
	void Awake(){
		
		if(totalALL_net.is_iPhone_Version==false)return;
			
		int Screen_width=Screen.width;
		int Screen_height=Screen.height;
		
		phone_type=decide___phone_type( Screen_width , Screen_height );
		
		
		phone_type=9999;
		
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
	
	
	void Start () {
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void btn_return(){
		// While totalALL_net.show_give_money is true, the button does nothing.
		if(totalALL_net.show_give_money==true)return;
		
		switch(show_state){
			case 1:
				break;
			case 2:
				break;
			case 101:
				// State 101 closes the panel and hands control back to the cover screen.
				handle___btn_return__new();
				Panel_Cover.instance.handle_on_Return_from_other_Screen();
				break;
				
			// State 999 deactivates the whole hierarchy and clears the second-screen flags of both
			// chooseCar03 and chooseMap02.
			case 999:
				handle_for_return();
				break;
		}
	}
	
	void handle___btn_return__new(){
		gameObject.SetActive(false);
	}
	
	void handle_for_return(){
		gameObject.SetActiveRecursively(false);
		chooseCar03.is_showing_2rd_screen=false;
		chooseMap02.is_showing_2rd_screen=false;
	}
	
	
	/// <summary>
	/// current_page is 1-based; with four pages, 4 steps to 1, and btn_last_page steps from 1 to 4.
	/// </summary>
	void btn_next_page(){
		current_page++;
		if(current_page>help_page.Length){
			current_page=1;
		}
		check_show_current_page();
	}
	void btn_last_page(){
		current_page--;
		if(current_page<1){
			current_page=help_page.Length;
		}
		check_show_current_page();
	}
	
	
	public void contrl_show_on_enter(){
		current_page=1;
		
		do_iTween_for_enter_Show();
		
		gameObject.SetActiveRecursively(true);
		// This must follow the recursive activation, which turns on every page; it then hides all
		// pages except element current_page − 1.
		check_show_current_page();
	}
	
	void check_show_current_page(){
		for(int i=0;i<help_page.Length;i++){
			if(current_page-1==i){
				help_page[i].SetActive(true);
			}else{
				help_page[i].SetActive(false);
			}
		}
	}
	
	void do_iTween_for_enter_Show(){
		total_itween_obj.transform.localScale=begin_localScale;
		start_iTween();
	}
	
	public void start_iTween(){
		iTween.ScaleTo(total_itween_obj,end_localScale,do_iTween_time);
	}
	
	
	
	
	
}
