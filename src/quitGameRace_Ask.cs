/*
 * Confirmation popup for leaving a race, which scales in when shown. On yes it tears the race down
 * through the scene control, reopens the car chooser and loads a separate scene asynchronously. On
 * no it goes back to the pause panel.
 */
using UnityEngine;
using System.Collections;

public class quitGameRace_Ask : MonoBehaviour 
{
	public GameObject Panel_pause_game;
	public GameObject Panel_chooseMap;		//分析：咱们的 跳转...
	public GameObject Panel_chooseCar_obj;
	
	public GameObject Panel_gameBtn_obj;
	
	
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
	
	
	void btn_yes_quit_GameRace()
	{	
		
		//---------------------
		Car_btn_contrl_net.is_showing_2rd_screen = false;
		// Hiding waits 0.03 seconds in a coroutine, so the scene teardown, car chooser and scene
		// load below all run while this popup is still active.
		StartCoroutine (handle_hide_quitGameRace_Ask());
		
		
		GameObject.FindWithTag ("sceneControl").GetComponent <scene01_control_net>().do_things_for_quit_GameRace();		//调用：sceneControl物体的 组件 方法...		//我 添加 的 0714 ++++++++++++++++++++++++

		Panel_chooseCar_obj.SetActiveRecursively (true);
		Panel_chooseCar_obj.GetComponent <chooseCar03>().contrl_show_on_enter ();
		totalALL_net.instance.delay_show_backGround__for_Camera_bug_02 ();
		Application.LoadLevelAsync("nullForSecne");
	}
	
	
	IEnumerator handle_hide_quitGameRace_Ask()
	{
		yield return new WaitForSeconds(0.03f);
		gameObject.SetActive(false);
	}


	/// <summary>
	/// Only swaps the panels: this popup hides and the pause panel is shown again, with no other
	/// game state changed here.
	/// </summary>
	void btn_no_quit_GameRace()
	{
		gameObject.SetActive (false);
		Panel_pause_game.SetActive (true);
	}

}
