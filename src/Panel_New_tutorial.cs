/*
 * Drives a seven-step tutorial overlay. A caller passes a step number, and the panel switches
 * itself and all its children on. It then turns off every guide item except that step's girl,
 * finger, highlight and talk bubble, sets the back mask collider and, for steps 5 and 6, notifies
 * Car_btn_contrl_net. Button handlers forward to other screens' tutorial hooks, then either hide
 * the panel or redraw it at a later step. On the iPhone build, Awake also repositions and rescales
 * two layout objects by screen aspect ratio.
 */
using UnityEngine;

public class Panel_New_tutorial : MonoBehaviour {
	/// <summary>
	/// Steps count from 1 to 7, each with its entry in finger_obj and show_things_total.
	/// </summary>
	public static int current_step = 1;
	
	/// <summary>
	/// Set in Awake before the iPhone-only early return, so it is assigned on every build.
	/// </summary>
	public static Panel_New_tutorial instance;
	
	public Vector3 begin_localScale = new Vector3(0f, 0f, 0f);
	public Vector3 end_localScale = new Vector3(1f, 1f, 1f);
	public float do_iTween_time = 0.5f;	
	
	public GameObject Middle_Down__Right_obj_ChooseCar;
	
	
	public GameObject Middle__01_Panel_before_StartGame;
	public GameObject Middle__01_Panel_gameBtn;
	
	public GameObject total_itween_obj;
	
	public startMatch start_match;
	public Panel_result Panel_result_script;
	
	//引导手，共计7个
	public GameObject[] finger_obj = new GameObject[7];
	
	public GameObject[] show_things_total = new GameObject[7];
	
	public GameObject girl_Left_obj; public GameObject girl_Right_obj;
	
	public GameObject talk__01_obj; public GameObject talk__02_obj; public GameObject talk__03_obj;
	public GameObject talk__05_obj; public GameObject talk__06_obj; public GameObject talk__07_obj;
	
	public BoxCollider mask_back_Collider;
	
	/// <summary>
	/// 999 means the aspect ratio matched none of the ranges in decide___phone_type; Awake then
	/// leaves the layout as set in the scene.
	/// </summary>
	private int phone_type = 999;
//=============
//for android define
	int decide___phone_type(int Screen_width, int Screen_height)
	{
		// Maps width divided by height to a layout case; the ranges do not overlap, so their order
		// does not matter. Example: 1920x1080 gives 1.777 and case 1, 960x640 gives 1.5 and case
		// 4, 1280x800 gives 1.6 and case 5, while 1024x768 (1.333) or any portrait size (below 1)
		// stays 999.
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
	} // end decide___phone_type
//=============	
	void Awake(){
		instance = this;
		
	if(!totalALL_net.is_iPhone_Version){return;}
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		
		phone_type = decide___phone_type( Screen_width, Screen_height);
		
		// Cases 1 to 3 only shift the choose-car object along x and narrow the game button; cases
		// 4 and 5 also move that object down and shrink it, differing only in the button's x
		// scale.
		switch(phone_type)
		{
			case 1:
				Middle_Down__Right_obj_ChooseCar.transform.localPosition = new Vector3(0f, 46.9854f, 0f);
				
				Middle__01_Panel_gameBtn.transform.localScale = new Vector3(1f, 1f, 1f);
				
				break;
			case 2:
				Middle_Down__Right_obj_ChooseCar.transform.localPosition = new Vector3(-16f, 46.9854f, 0f);
				
				Middle__01_Panel_gameBtn.transform.localScale = new Vector3(0.96f, 1f, 1f);
				
				break;
			case 3:
				Middle_Down__Right_obj_ChooseCar.transform.localPosition = new Vector3(-35f, 46.9854f, 0f);
				
				Middle__01_Panel_gameBtn.transform.localScale = new Vector3(0.945f, 1f, 1f);
				
				break;
				
			case 4:
				Middle_Down__Right_obj_ChooseCar.transform.localPosition = new Vector3(46.5f, 17.2854f, 0f);
				
				Middle_Down__Right_obj_ChooseCar.transform.localScale = new Vector3( 0.800f, 0.9f, 0.9f);
				
				Middle__01_Panel_gameBtn.transform.localScale = new Vector3(0.85f, 1f, 1f);
				
				break;
				
			case 5:
				
				Middle_Down__Right_obj_ChooseCar.transform.localPosition = new Vector3(46.5f, 17.2854f, 0f);
				
				Middle_Down__Right_obj_ChooseCar.transform.localScale = new Vector3( 0.800f, 0.9f, 0.9f);
				
				Middle__01_Panel_gameBtn.transform.localScale = new Vector3(0.9f, 1f, 1f);
				break;
				
			default:break;
		}
	}//end_Awake
	
	
	
	
	// Use this for initialization
	void Start () {
		
	}//end_Start
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void do_iTween_for_enter_Show()
	{
		total_itween_obj.transform.localScale = begin_localScale;
		start_iTween();
	} // end do_iTween_for_enter_Show
	
	public void start_iTween()
	{
		iTween.ScaleTo(total_itween_obj, end_localScale, do_iTween_time);
	} // end start_iTween
	/// <summary>
	/// Full entry path: resets the scale to begin_localScale and starts the tween, then draws the
	/// step exactly as decide_show_from_step does.
	/// </summary>
	public void contrl_show_from_step(int _current_step)
	{
		do_iTween_for_enter_Show();
		
		// Recursive activation must come before the batch methods, since it turns every child on
		// and each batch then switches off all items but the step's own; reversed, every finger,
		// highlight and bubble would stay visible.
		gameObject.SetActiveRecursively(true);
		
		decide_1st_batch_from_step(_current_step);
		decide_2nd_batch_from_step(_current_step);
		decide_3rd_batch_from_step(_current_step); //其实还是一个batch
		decide_4th_batch_from_step(_current_step); //这个是对话信息
		
		// decide_other_add_01 must stay after decide_back_BoxCollider because its default case
		// re-enables the mask: step 7 is disabled here and enabled again there, so only steps 5
		// and 6 end with the mask off.
		decide_back_BoxCollider(_current_step);
		decide_other_add_01(_current_step);
	}//void contrl_show_from_step
	
	public void decide_show_from_step(int _current_step)
	{
		gameObject.SetActiveRecursively(true);
		
		decide_1st_batch_from_step(_current_step);
		decide_2nd_batch_from_step(_current_step);
		decide_3rd_batch_from_step(_current_step); //其实还是一个batch
		decide_4th_batch_from_step(_current_step);
		
		decide_back_BoxCollider(_current_step);
		decide_other_add_01(_current_step);
	}//void decide_show_from_step
	
	void decide_1st_batch_from_step(int _current_step)
	{
		switch(_current_step)
		{
			// Steps 1 and 5 use the left girl; every other value, including out-of-range ones,
			// uses the right girl.
			case 1:
			case 5:
				girl_Left_obj.SetActive(true);
				girl_Right_obj.SetActive(false);
				break;
				
			default:
				girl_Left_obj.SetActive(false);
				girl_Right_obj.SetActive(true);
				break;
		}
	}//end decide_1st_batch_from_step

	void decide_2nd_batch_from_step(int _current_step)
	{
		for(int i=0; i<finger_obj.Length; i++)
		{
			finger_obj[i].SetActive(false);
		}//end_for
		
		// Steps are 1-based: step 1 shows finger_obj[0]. A step below 1 or above the array length
		// throws IndexOutOfRangeException after every finger has already been hidden.
		finger_obj[_current_step-1].SetActive(true);
	}//end decide_2nd_batch_from_step

	void decide_3rd_batch_from_step(int _current_step)
	{
		for(int i=0; i<show_things_total.Length; i++)
		{
			show_things_total[i].SetActive(false);
		}//end_for
		
		// Same 1-based mapping and range rule as the finger array.
		show_things_total[_current_step-1].SetActive(true);
	}//end decide_3rd_batch_from_step

	void decide_4th_batch_from_step(int _current_step)
	{
		talk__01_obj.SetActive(false);
		talk__02_obj.SetActive(false);
		talk__03_obj.SetActive(false);
		talk__05_obj.SetActive(false);
		talk__06_obj.SetActive(false);
		talk__07_obj.SetActive(false);
		
		switch(_current_step)
		{
			case 1:
				talk__01_obj.SetActive(true);
				break;
			case 2:
				talk__02_obj.SetActive(true);
				break;
			case 3:
				talk__03_obj.SetActive(true);
				break;
				
			case 4:
				//in code show
				break;
				
			case 5:
				talk__05_obj.SetActive(true);
				break;
			case 6:
				talk__06_obj.SetActive(true);
				break;
			case 7:
				talk__07_obj.SetActive(true);
				break;
				
			default:break;
		}
	}//end decide_4th_batch_from_step
	
	void decide_5th_batch_from_step()
	{
	} //end decide_5th_batch_from_step
	
	void decide_6th_batch_from_step()
	{	
	} //end decide_6th_batch_from_step
//==============
	void btn_on_ChooseCar()
	{
		chooseCar03.instance.handle_tutorial_btn_new_startGame_01();
		
		handle_hide_itself();
	}//end btn_on_ChooseCar
	
	void btn_on_ChooseMap()
	{
		chooseMap02.instance.handle_tutorial_btn_chooseMap();
		handle_hide_itself();
	}//end btn_on_ChooseMap
	
	void btn_Daoju_on_Before_StartGame()
	{
		// After the other panel handles the purchase, the overlay is redrawn in place at step 4,
		// without the entry animation.
		Panel_before_StartGame.instance.handle_tutorial_btn_buy_danqi_Num();
		decide_show_from_step(4);
	}//end btn_Daoju_on_Before_StartGame

	void btn_StartGame_on_Before_StartGame()
	{
		Panel_before_StartGame.instance.handle_tutorial_btn_startGame();
		handle_hide_itself();
	}//end btn_StartGame_on_Before_StartGame

	void btn_on_gameBtn_01()
	{
		decide_show_from_step(6);
	}//end btn_on_gameBtn_01

	void btn_on_gameBtn_02()
	{
		// Order: the overlay hides, the match panel plays its entry, Car_btn_contrl_net leaves
		// step 6, and only then is completion stored.
		handle_hide_itself();
		start_match.contrl_show_on_enter();
		
		Car_btn_contrl_net.instance.handle_for_over_New_Tutorial_step_6();
		
		handle_finish_Tutorial();
	}//end btn_on_gameBtn_02

	void btn_Result_Shop()
	{
		handle_hide_itself();
		Panel_result_script.btn_return_01_directly_Tutorial_Shop();
		
		handle_finish_Shop_Tutorial();
	}//end btn_Result_Shop
//==============	
	
	void handle_finish_Tutorial()
	{
		// The static flag updates the running session, and PlayerPrefs keeps the value under the
		// same key name for later launches.
		totalALL_net.has_finish_New_tutorial = 1;
		PlayerPrefs.SetInt("has_finish_New_tutorial", totalALL_net.has_finish_New_tutorial);
	}//end handle_finish_Tutorial
	
	void handle_finish_Shop_Tutorial()
	{
		totalALL_net.has_finish_Shop_tutorial = 1;
		PlayerPrefs.SetInt("has_finish_Shop_tutorial", totalALL_net.has_finish_Shop_tutorial);
	}//end handle_finish_Shop_Tutorial
	
	void decide_other_add_01(int _current_step)
	{
		switch(_current_step)
		{
			case 5:
				// Steps 5 and 6 hand their extra setup to Car_btn_contrl_net and leave the mask as
				// decide_back_BoxCollider set it; every other step enables the mask.
				Car_btn_contrl_net.instance.handle_for_New_Tutorial_step_5();
				break;
			
			case 6:
				Car_btn_contrl_net.instance.handle_for_New_Tutorial_step_6();
				break;
				
			default: 
				enable_mask_back_Collider();
				break;
		}
	}//end decide_other_add_01
	
	void enable_mask_back_Collider()
	{
		mask_back_Collider.enabled = true;
	}//end
	void disable_mask_back_Collider()
	{
		mask_back_Collider.enabled = false;
	}//end	
	
	void decide_back_BoxCollider(int _current_step)
	{
		switch(_current_step)
		{
			case 5:
			case 6:
			case 7:
				disable_mask_back_Collider();
				break;
			
			default:
				enable_mask_back_Collider();
				break;
		}
	}//end decide_back_BoxCollider
//===============
	void handle_hide_itself()
	{
		gameObject.SetActive(false);
	}//end handle_hide_itself
//===============	
}
