using UnityEngine;

/// <summary>
/// Quit dialog; show_state picks what the return button does.
/// </summary>
public class Panel_quit: MonoBehaviour 
{
	public GameObject totalALL_net_obj;
	private totalALL_net totalALL;


	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;

	public Panel_setup Panel_setup_script;


	public GameObject Panel_login_obj;
	
	//--------------------------------------------------
	public Vector3 begin_localScale = new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale = new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time = 0.5f;

	//-----------------------------------------------------------------
	//我的分析：这里的 & okGreatGame 界面是一样的...

	//分析：这个 是 关闭 退出界面的情况...
	public static int show_state = 1;		// 1...	2...	101自动拦截弹框...		// 999...

	//----------------------------------------------
	void Start ()
	{
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02> ();
		
		totalALL = totalALL_net_obj.GetComponent <totalALL_net>();
	}
	
	
	void Update () 
	{}
	
	//---------------------------------------------------------------------
	// 由外部 调用 主动控制：显示
	public void contrl_show_on_enter()
	{
		do_iTween_for_enter_Show ();
	}
	
	
	//按钮回调方法
	//-----------------------------------------------------------------------
	// 白色 左下角 箭头
	// okGreatGame... 专用的...
	void btn_return__old()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}
		gameObject.SetActiveRecursively (false);
		Panel_setup.is_showing_2rd_screen = false;
		
		Panel_setup_script.enable_Scroll_bar_script ();
	}


	private void btn_return()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}

		// For cases 1, 2, 999 and unknown values the return button does nothing and the dialog
		// stays open.
		switch (show_state) {
			
			case 1:	//分析：这个是 进入 退出界面 的...						//　分支
				break;
				
			case 2:		//我的分析：这个 没有用...
				break;
				
			case 101: 	// 这个是：主动退出游戏的... 我 添加 的 0717...
				handle___btn_return__new ();	//我 添加 的 0827 +++++++++++++++++++++++++++++++++++
				
				// The cover screen is told to restore itself after this dialog hides.
				Panel_Cover.instance.handle_on_Return_from_other_Screen();	// 0822 back btn 表现 修改...
				break;

			case 999:
				break;
			default:
				break;
				
		}
	}


	private void handle___btn_return__new()
	{
		gameObject.SetActive (false);
	}

	
	void btn_return___danji()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}

		//还原ScrollView_Map_info的depth ------------
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info ();
		
		
		
		gameObject.SetActiveRecursively (false);
		chooseMap02.is_showing_2rd_screen = false;			//我 添加 的
		
		ChooseMap02.enable_input_name ();
	}
	
	
	void btn_sure___danji()	// 退出游戏...
	{
		// Application.Quit has no effect in the editor; it only closes a player build.
		Application.Quit( );
	}

	
	//--------------------------------------------------------------------------
	//iTween动画      ----- on Enter ...
	// 由外部 调用 主动控制：start iTween
	private void do_iTween_for_enter_Show()
	{
		transform.localScale = begin_localScale;
		start_iTween ();
	}
	
	//测试用：主动在Inspector窗口中设置调用 start_iTween
	public void start_iTween()	// 虚拟PanelQuit-2 对象的 方法...
	{
		iTween.ScaleTo(gameObject, end_localScale, do_iTween_time);
	}
}
