using UnityEngine;

/// <summary>
/// Pause menu shown during a race; its buttons hand off to the quit, settings and restart panels.
/// </summary>
public class pause_game_contrl : MonoBehaviour 
{
	public GameObject Panel_gameBtn;
	private Car_btn_contrl_net Car_btn_contrl_Net;
	
	public GameObject Panel_quitGameRace_Ask;

	public GameObject Panel_setup_obj;
	
	public GameObject Panel_reStartGameRace_Ask;
	
	//--------------------------------------------------
	public GameObject totalALL_net_obj;
	private totalALL_net totalAll_Net;

	public GameObject replay_dark_sign;
	
	//--------------------------------------------------
	public Vector3 begin_localScale = new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale = new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time = 0.5f;

	//----------------------------------------------
	void Start ()
	{	
		Car_btn_contrl_Net = Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
		totalAll_Net = totalALL_net_obj.GetComponent<totalALL_net>();
	}
	
	void Update () 
	{
	}
	
	//--------------------------------------------
	private void decide_1st_batch( int _game_mode )
	{
		// Only match types 1 and 2 change the replay sign; any other value leaves it as it was
		// last set.
		if (_game_mode == 1) {
			replay_dark_sign.SetActive(false);		//count_down...

		} else if ( _game_mode == 2 ) {			//_game_mode == 2... _game_mode == 3	// 0908_批量赛后续赛...
			replay_dark_sign.SetActive(true);
		} 
	}
	
	//--------------------------------------------
	//按钮回调方法
	//---------------------------------------------------------------------
	// 由外部 调用 主动控制：显示
	public void contrl_show_on_enter()
	{
		//分析：这里处理 count_down的...

		// 最开始 game enter -------------------------
		decide_1st_batch (totalALL_net.game_Match_type);
		do_iTween_for_enter_Show ();
	}
	
	
	// --------------------------------------------------------------
	//iTween动画      ----- on Enter ...
	// 由外部 调用 主动控制：start iTween
	private void do_iTween_for_enter_Show()
	{
		transform.localScale = begin_localScale;
		start_iTween ();
	}
	
	//测试用：主动在Inspector窗口中设置调用 start_iTween
	public void start_iTween()
	{
		iTween.ScaleTo(gameObject, end_localScale, do_iTween_time);
	}
	
	
	void btn_mainMenu()
	{
		// The pause panel is deactivated before the dialog is shown, so only one of the two is
		// ever active.
		gameObject.SetActive (false);	//尽量 利用 原来的 UGUI 按钮 和 逻辑
		Panel_quitGameRace_Ask.SetActiveRecursively (true);						//关掉 Pause界面 ---> 打开 quitGameRace_Ask对话框


		Panel_quitGameRace_Ask.GetComponent<quitGameRace_Ask>().contrl_show_on_enter ();	// 由外部 调用 主动控制：打开
	}
	
	
	void btn_setup()
	{
		gameObject.SetActive (false);										//关掉 Pause界面界面 ---> 打开 设置界面


		// The static state is set and also passed as an argument, so Panel_setup reads 2 either
		// way.
		Panel_setup.enter_state = 2;										//从游戏界面 触发进入的设置界面
		Panel_setup_obj.GetComponent<Panel_setup>().contrl_show_on_enter (2);			// 由外部 调用 主动控制：打开
	}
	
	
	void btn_restart()
	{
		gameObject.SetActive (false);								//关掉 Pause界面界面 ---> 打开 ReBegin对话框

		//为了 update reStartGameRace_Ask 需要添加的代码 0719 --------------------------------
		Panel_reStartGameRace_Ask.SetActiveRecursively (true);						//关掉 Pause界面界面 ---> 打开 ReBegin对话框
		Panel_reStartGameRace_Ask.GetComponent<reStartGameRace_Ask>().contrl_show_on_enter ();	// 由外部 调用 主动控制：打开
	}

	/// <summary>
	/// Resume runs in this order: restore speeds, clear the pause flags, swap panels, set state 5,
	/// unfreeze cars, then show the tutorial if needed.
	/// </summary>
	void btn_continue()
	{
		scene01_control_net.instance.resume_ALL_speed ();


		Car_btn_contrl_net.is_pause_game = false;
		
		Car_btn_contrl_net.is_showing_2rd_screen = false;
		
		gameObject.SetActive (false);					// 把 暂停的... Panel_pause_game 隐藏
		
		Panel_gameBtn.SetActive (true);				// Panel_gameBtn里面有三个按钮... up/down/nitro...


		// state_Value 5 is the same value restart sets when play goes back to the race.
		totalALL_net.state_Value = 5;

		//----------------------------------------------------------------------------
		Car_btn_contrl_Net.unfreeze_All_cars_on_back_to_Game();	// 对象上 有 ”点击了btn_pause”冻帧选项...

		
		Car_btn_contrl_Net.hide_all_infos_from_pauseGame();		//隐藏：__Child_InGame



		// has_finish_tutorial equal to 0 reopens the tutorial panel whenever the game resumes.
		if (totalALL_net.has_finish_tutorial == 0) {

			totalAll_Net.Panel_tutorial.SetActive (true);
		}

	}
}
