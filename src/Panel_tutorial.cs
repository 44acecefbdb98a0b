/*
 * Runs a paged tutorial overlay: btn_next_step acts on current_step, which starts at 1 and rises
 * after each call, swapping the visible page label and direction arrow. On iPhone builds Awake
 * shifts the left and right side groups according to screen width. Step 13 leaves the race through
 * the restart-ask component cached in Start. btn_on_finish_tutorial pays a reward, saves a done
 * flag and opens the map chooser, and reset_all_parameters returns the panel to page 0.
 */
using UnityEngine;

public class Panel_tutorial : MonoBehaviour {
	public GameObject Left_side___total;
	public GameObject Right_side___total;
	
	public  GameObject Panel_reStartGameRace_Ask;
	private reStartGameRace_Ask reStart_GameRace_ask;	

	
	public int click_camera_count;
	public GameObject[] arrow_of_direct = new GameObject[13];
	public GameObject[] label_page = new GameObject[13];
	
	public GameObject Btn_Next_step;
	public GameObject btn_finish;
	
	public GameObject Panel_chooseMap;
	public GameObject Panel_gameBtn;
	
	public int current_step = 1; 
	int [] change_step_in_order = new int[14]{0, 1, 3, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13};
	
	int phone_type = 999;
	/// <summary>
	/// Reads only the width; the height is not used. A width of 1136 gives 2, while an unlisted
	/// width such as 1280 gives 999, which matches no case in Awake and leaves both groups where
	/// the scene put them.
	/// </summary>
	int decide___phone_type(int Screen_width, int Screen_height){
		int _phone_type = 999;
		if(Screen_width == 960) 	_phone_type = 1; //480 * 320
		else if(Screen_width == 1136)_phone_type = 2; // 568
		else if(Screen_width == 1024)_phone_type = 3;
		else if(Screen_width == 2048) _phone_type = 4;
		
		return _phone_type;	
	}

	
	void Awake(){
		if(!totalALL_net.is_iPhone_Version) return;
		int _screen_width = Screen.width;
		int _screen_height = Screen.height;
		phone_type = decide___phone_type(_screen_width, _screen_height);
		
		// With the check flag set, the stored type replaces the measured one.
		if(totalALL_net.is_check_iPhone_resolution){
			phone_type = totalALL_net.check_iPhone_Type;
		}

		switch(phone_type){
			case 1:
				Left_side___total.transform.localPosition = new Vector3(85f, 0f, 0f);
		         Right_side___total.transform.localPosition = new Vector3(-85f, 0f, 0f);
				break;
			case 2:
				Left_side___total.transform.localPosition = new Vector3(0f, 0f, 0f);
		        Right_side___total.transform.localPosition = new Vector3(0f, 0f, 0f);
				break;
			case 3:
				Left_side___total.transform.localPosition = new Vector3(150f, 0f, 0f);
		        Right_side___total.transform.localPosition = new Vector3(-130f, 0f, 0f);
				break;		
			case 4:
				Left_side___total.transform.localPosition = new Vector3(150f, 0f, 0f);
		        Right_side___total.transform.localPosition = new Vector3(-130f, 0f, 0f);
				break;	
			default:break;			
		}
	}
	
	// Use this for initialization
	void Start () {
		// Cached here because step 13 of btn_next_step calls into it, so that step needs Start to
		// have run.
		reStart_GameRace_ask = Panel_reStartGameRace_Ask.GetComponent<reStartGameRace_Ask>();	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	/// <summary>
	/// Deactivates page 1 and all its children, then reactivates only the root, leaving the page
	/// active with its children hidden.
	/// </summary>
	public void disable_label_of_step_2(){
		label_page[1].SetActiveRecursively(false);
		label_page[1].SetActive(true);
	}
	
	
	
	/// <summary>
	/// Step N turns off label N-1 and arrow N-2 and turns on label N and arrow N-1. Step 12 shows
	/// the finish button instead of an arrow, and step 13 only hides the last label. Steps 1, 4 to
	/// 7 and 12 hide the next button, steps 2 and 3 show it, and steps 8 to 11 leave it as it is.
	/// Past 13 nothing changes except the counter.
	/// </summary>
	void  btn_next_step(){
		switch(current_step){
			case 1:
				label_page[0].SetActive(false);
				label_page[1].SetActiveRecursively(true);
				arrow_of_direct[0].SetActive(true);
				Btn_Next_step.SetActiveRecursively(false);
				break;
			case 2:
				label_page[1].SetActive(false);
				label_page[2].SetActive(true);
				arrow_of_direct[0].SetActive(false);
				arrow_of_direct[1].SetActive(true);
				Btn_Next_step.SetActiveRecursively(true);
				break;
			case 3:
				label_page[2].SetActive(false);
				label_page[3].SetActive(true);
				arrow_of_direct[1].SetActive(false);
				arrow_of_direct[2].SetActive(true);
				Btn_Next_step.SetActiveRecursively(true);
				break;
			case 4:
				label_page[3].SetActive(false);
				label_page[4].SetActive(true);
				arrow_of_direct[2].SetActive(false);
				arrow_of_direct[3].SetActive(true);
				Btn_Next_step.SetActiveRecursively(false);
				break;
			case 5:
				label_page[4].SetActive(false);
				label_page[5].SetActive(true);
				arrow_of_direct[3].SetActive(false);
				arrow_of_direct[4].SetActive(true);
				Btn_Next_step.SetActiveRecursively(false);
				//调用jifei增加增加导弹加速进度条
				GameObject.FindWithTag("carPlayer").GetComponent<NewDriving_net>().make_danqi_full_for_game_tutorial();
				break;
			case 6:
				label_page[5].SetActive(false);
				label_page[6].SetActive(true);
				arrow_of_direct[4].SetActive(false);
				arrow_of_direct[5].SetActive(true);
				Btn_Next_step.SetActiveRecursively(false);
				break;
			case 7:
				label_page[7].SetActive(true);
				label_page[6].SetActive(false);
				arrow_of_direct[5].SetActive(false);
				arrow_of_direct[6].SetActive(true);
				Btn_Next_step.SetActiveRecursively(false);
				break;
			case 8:
				label_page[7].SetActive(false);
				label_page[8].SetActive(true);
				arrow_of_direct[6].SetActive(false);
				arrow_of_direct[7].SetActive(true);
				break;
			case 9:
				label_page[8].SetActive(false);
				label_page[9].SetActive(true);
				arrow_of_direct[7].SetActive(false);
				arrow_of_direct[8].SetActive(true);
				break;
			case 10:
				label_page[9].SetActive(false);
				label_page[10].SetActive(true);
				arrow_of_direct[8].SetActive(false);
				arrow_of_direct[9].SetActive(true);
				break;
			case 11:
				label_page[10].SetActive(false);
				label_page[11].SetActive(true);
				arrow_of_direct[9].SetActive(false);
				arrow_of_direct[10].SetActive(true);
				break;
			case 12:
				label_page[11].SetActive(false);
				label_page[12].SetActive(true);
				arrow_of_direct[10].SetActive(false);
				Btn_Next_step.SetActiveRecursively(false);
				btn_finish.SetActive(true);
				break;
			case 13:
				label_page[12].SetActive(false);
				// After this the panel stays hidden until reset_all_parameters reactivates it.
				reStart_GameRace_ask.btn_yes_reStart_GameRace(false);//相当于是退出游戏界面
				gameObject.SetActive(false);
				break;

			default:break;
		
		}
		
		current_step++;
	}//end////
	
	
	//test方法
	public void btn_on_finish_tutorial(){
			Panel_gameBtn.SetActive(false);

			// The reward is written under a key built from the stored login name, so each login
			// keeps its own balance; with no name stored, the key is just the suffix.
			totalALL_net.your_money += 100;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);	
			
			totalALL_net.has_finish_tutorial = 1;	//测试完，已经玩完了学习模式;
			
			// Unlike money, this flag uses a fixed key shared by all logins.
			PlayerPrefs.SetInt("has_finish_tutorial", 1);
			PlayerPrefs.Save();			
		
		    label_page[12].SetActive(false);
			gameObject.SetActive(false);
			// The race is quit before the map chooser is shown and the next scene starts loading.
			GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().do_things_for_quit_GameRace();
			Panel_chooseMap.SetActiveRecursively(true);
			Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter(0);//此处0是选择地图1
			Application.LoadLevelAsync("nullForSecne");//不为空场景会自动进行其它处理
	}

	/// <summary>
	/// Shows page 0 only and hides every arrow and the finish button; the next button is left
	/// untouched.
	/// </summary>
	public void contrl_show_on_enter(){
		//进行初次进来时的显示控制
		for(int i = 0; i < label_page.Length; i++){
			if(i == 0){
				label_page[i].SetActive(true);
			}else{
				label_page[i].SetActive(false);
			}	
		}
		
		for(int i = 0; i < arrow_of_direct.Length; i++){
			arrow_of_direct[i].SetActive(false);
		}

		btn_finish.SetActive(false);
	}
	
	
	/// <summary>
	/// Activating the whole tree turns every label and arrow on, so contrl_show_on_enter has to
	/// follow it to hide all but page 0.
	/// </summary>
	public void reset_all_parameters(){
		click_camera_count = 0;
        current_step = 1;
		gameObject.SetActiveRecursively(true);
		contrl_show_on_enter();
	}
	
	
}
