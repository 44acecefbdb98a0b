/*
 * Drives a leaderboard panel that cycles through ten maps. Showing it resets to map 1, scales the
 * panel in with iTween and reveals the scroll view only once the scale nearly reaches its end.
 * Each map change loads that map's billboard record, shows the matching title object and sets the
 * map name label. On iPhone builds Awake also classifies the screen's aspect ratio. Returning
 * reopens the car chooser, clears the second-screen flags and hides the panel after a short delay.
 */
using UnityEngine;
using System.Collections;

public class ranking_list : MonoBehaviour 
{
	public GameObject Middle__01;
	
	public GameObject ALL_game_SOUND;
	public GameObject Panel_chooseMap;
	public GameObject Panel_chooseCar;

	private chooseMap02 ChooseMap02;
	
	private bool do_show__ScrollView;
	public GameObject ScrollView_obj;
	
	public GameObject itween_obj;
	
	public UILabel map_name_Label;
	
	//--------------------------------------------------
	public GameObject[] title_map = new GameObject[3] ;
	
	/// <summary>
	/// 1-based map number from 1 to total_map_num; update_Uilabel reads it minus one to pick the
	/// rank text, so it must stay in that range.
	/// </summary>
	public int current_map = 1;
	
	private int total_map_num = 10;
	
	//--------------------------------------------------
	public Vector3 begin_localScale = new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale = new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time = 0.5f;
	
	//--------------------------------------------------
	private int phone_type = 999;
	
	//----------------------------------------------
	private int decide___phone_type(int Screen_width, int Screen_height)
	{
		int temp_phone = 999;
		// Cast to float before dividing, or integer division would drop the fraction; e.g.
		// 1920x1080 gives 1.777 (type 1), 960x640 gives 1.5 (type 4), and ratios outside every
		// band stay 999.
		float ratio = ((float)Screen_width / Screen_height);

		if (ratio >= 1.77f && ratio <= 1.78f) { 
			temp_phone = 1;
		} else if (ratio >= 1.70f && ratio <= 1.71f) {
			temp_phone = 2;
		} else if (ratio >= 1.66f && ratio <= 1.67f) {
			temp_phone = 3;
		} else if (ratio >= 1.49f && ratio <= 1.51f) {
			temp_phone = 4;
		} else if (ratio >= 1.59f && ratio <= 1.61f) {
			temp_phone = 5;
		}

		return temp_phone;
	}

	void Awake()
	{

		if ( !totalALL_net.is_iPhone_Version ) {
			return ;
		}

		//----------------------------------------------
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		
		phone_type = decide___phone_type(Screen_width , Screen_height);
		
		// A configured type replaces the measured one.
		if (totalALL_net.is_check_iPhone_resolution) {
			phone_type = totalALL_net.check_iPhone_Type;
		}

		
		switch ( phone_type ) {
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

		// Unknown types, including 999, leave the scale untouched.
		default:
			break;
		}		
	}
	

	//--------------------------
	void Start ()
	{
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}


	void Update () 
	{
		//我添加的...
		auto_check_ScrollView ();
	}
	
	
	//按钮回调方法
	//-----------------------------------------------------------------------
	//头像按钮
	void btn_toggle_map()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}
		
		// Wraps from the last map back to the first, e.g. 10 becomes 1.
		current_map++;
		
		if (current_map > total_map_num) {
			current_map = 1;
		}
		
		// The billboard index is 0-based, hence current_map minus one.
		ALL_game_SOUND.GetComponent<Billboard>().getBillboard_Record(current_map-1);
		
		//按钮切换 图标... 需要切换 车..标题... 
		show_only_one_title (current_map);
		
		decide_1st_batch_from_Map_lv (current_map);
	}
	
	//---------------------------------------------------------------------
	// 由外部 调用 主动控制：显示
	public void contrl_show_on_enter()
	{
		//我自己 添加的...0803
		do_show__ScrollView = false;
		// The scroll view starts hidden and the latch is cleared, so auto_check_ScrollView reveals
		// it again during this opening's scale-in.
		ScrollView_obj.SetActive(false );
		
		do_iTween_for_enter_Show ();
		
		current_map = 1;
		
		//和：toggle btn 共有的...开始执行...
		ALL_game_SOUND.GetComponent<Billboard>().getBillboard_Record(current_map-1);
		show_only_one_title (current_map);
		
		decide_1st_batch_from_Map_lv (current_map);
	}
	
	
	// --------------------------------------------------------------
	//iTween动画      ----- on Enter ...
	// 由外部 调用 主动控制：start iTween
	private void do_iTween_for_enter_Show()
	{
		itween_obj.transform.localScale = begin_localScale;
		start_iTween ();
	}
	
	//测试用：主动在Inspector窗口中设置调用 start_iTween
	public void start_iTween()
	{
		iTween.ScaleTo(itween_obj, end_localScale, do_iTween_time);
	}
	
	
	//---------------------------------------------------
	private void auto_check_ScrollView()
	{
		if (!do_show__ScrollView) {
			
			// The scroll view shows once the scale is within 0.01 of its end.
			if ( itween_obj.transform.localScale.y > end_localScale.y - 0.01f ) {
				ScrollView_obj.SetActive(true);
			
				// Latches, so the check stops after the first reveal until the next show call.
				do_show__ScrollView = true;
			}

		}
	}
	
	
	private void show_only_one_title(int map_index)
	{
		//图标 切换...
		for(int i = 0; i < title_map.Length; i++) {
			
			// Only the entry at map_index minus one is enabled; a map number past the array length
			// leaves every title off.
			if (i == (map_index - 1)) {
				title_map[i].SetActive( true );
			} else {
				title_map[i].SetActive( false );
			}
		}
		
	}
	
	
	//------------------------------------------
	void btn_return()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}

		Panel_chooseCar.SetActive (true);
		// The chooser is activated first, and this panel is hidden 0.03 seconds later by a
		// coroutine.
		StartCoroutine (handle_hide_ranking_list());
		
		chooseCar03.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
		Panel_daoju_girl.is_showing_2rd_screen = false;


		chooseCar03.instance.check_turn_on_Camera_gift ();	// personal_delay 加速持续时间为 了 不显示 camera 可以点击 领取 舞女礼物 的 界面
	}


	IEnumerator handle_hide_ranking_list()
	{
		yield return new WaitForSeconds(0.03f);
		gameObject.SetActiveRecursively(false);
	}
	
	
	//------------------------------------------------------
	private void decide_1st_batch_from_Map_lv( int _map_lv ) 	// _map_lv = 1,2,3.... 和... 0,1,2...
	{
		// Indexes map_name with the 1-based map number as is, unlike the billboard call, which
		// subtracts one.
		map_name_Label.text = "" + total_second.map_name[_map_lv];

	}

	
}
