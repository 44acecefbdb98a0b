/*
 * Confirmation popup for restarting a race, which scales in when shown. On no it hands control
 * back to the pause panel. On yes it restores the in-race buttons, sets state 5 and resets the
 * scene through the object tagged sceneControl.
 */
using UnityEngine;

public class reStartGameRace_Ask : MonoBehaviour 
{
	public GameObject Panel_pause_game;
	public GameObject Panel_gameBtn;

	//-----------------------
	private bool is_superCar;
	
	//--------------------------------------------------
	public Vector3 begin_localScale = new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale = new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time = 0.5f;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	//--------------------------------------------
	//按钮回调方法
	//---------------------------------------------------------------------
	// 由外部 调用 主动控制：显示
	public void contrl_show_on_enter()
	{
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


	/// <summary>
	/// The reset depends on the tutorial and car flags. When has_finish_tutorial is not 1, no reset
	/// runs at all. A super car restart, or a normal one while is_trying_superCar__ST is 1, uses
	/// reset_restart__SuperCar. Every other case uses Reset_all_things_for_Restart.
	/// </summary>
	public void btn_yes_reStart_GameRace( bool _is_superCar )
	{
		is_superCar = _is_superCar;

		
		//---------------------
		Car_btn_contrl_net.is_showing_2rd_screen = false;
		gameObject.SetActive (false);
		
		Panel_gameBtn.SetActive(true);
		totalALL_net.state_Value = 5;

		if (totalALL_net.has_finish_tutorial == 1) {
			if (! is_superCar) {

				if (totalALL_net.is_trying_superCar__ST == 1) {
					// Before the super car reset, the shown car is set back to the car held in
					// Panel_auto_jifei.temp_current_Car.
					chooseCar03.current_showCar = Panel_auto_jifei.temp_current_Car;
					GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net>().reset_restart__SuperCar ();		// 除了... counDown
					
				} else {
					GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net>().Reset_all_things_for_Restart ();		// 除了... counDown
				}
				 
			} else { 

				GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net>().reset_restart__SuperCar ();
			}
		}
		
		
		
		// The button panel is activated again recursively and told to run its own show step,
		// whichever reset ran.
		Panel_gameBtn.SetActiveRecursively (true);
		Panel_gameBtn.GetComponent<Car_btn_contrl_net>().contrl_show_on_enter ();
		
	}
	

	void btn_no_reStart_GameRace()
	{
		gameObject.SetActive (false);
		Panel_pause_game.SetActive (true);
	}

	/// <summary>
	/// Same flow without the super car branches: a finished tutorial always gets the full reset.
	/// </summary>
	public void btn_yes_reStart_GameRace__original()
	{
		
		//---------------------
		Car_btn_contrl_net.is_showing_2rd_screen = false;
		gameObject.SetActive (false);
		
		Panel_gameBtn.SetActive(true);
		totalALL_net.state_Value = 5;
		
		if (totalALL_net.has_finish_tutorial == 1) {
			GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net>().Reset_all_things_for_Restart();		// 除了... counDown
		}
		
		
		
		Panel_gameBtn.SetActiveRecursively (true);
		Panel_gameBtn.GetComponent<Car_btn_contrl_net>().contrl_show_on_enter ();
		
	}
}
