using UnityEngine;
using System.Collections;

/// <summary>
/// Starter gift panel; it can be opened from several screens, and enter_state decides what closing
/// it does next.
/// </summary>
public class Panel_new_comer: MonoBehaviour 
{
	public GameObject IAP_Obj;
	private IAPTools IAP_Tools;
	
	public Panel_shop Panel_shop_script;			//引用：Panel_shop脚本

	public GameObject itween_obj;						//可缩放 的 panel
	public Vector3 begin_localScale = new Vector3(0.7f,0.7f,0.7f);
	public Vector3 end_localScale = new Vector3(0.9f,0.9f,0.9f);
	public float do_iTween_time = 0.5f;

	
	//---------------------------------------------------------------------
	// 我的分析：2016年11月 我明白 了 它的用途：
	// 这是为了：让两个 类似的 界面 共用，比如 选择界面的舞女需求界面 和 游戏界面的舞女需求界面
	// enter_state = 1 舞女需求界面 从 选车界面 跳转 来 的状态
	// enter_state = 11 舞女需求界面 从 游戏界面 跳转 来 的状态
	// enter_state = 12 舞女需求界面 从 NO金币界面 跳转 来 的状态	（Nand 排行榜界面/抽奖界面...）
	public static int enter_state = 1;
	
	//---------------------------------------------------------------------
	void Start ()
	{
		IAP_Obj = GameObject.FindWithTag ("jifei");
		if (IAP_Obj != null) {
			IAP_Tools = IAP_Obj.GetComponent<IAPTools> ();
		}
	}
		

	//---------------------------------------------------------------------
	void Update () 
	{
	}
	
	
	// 由外部 调用 主动控制：显示
	public void contrl_show_on_enter(int _enter_state)
	{
		// enter_state is static, so it must be set before the close path reads it; the last opener
		// wins.
		enter_state = _enter_state;
		
		// The panel always restarts at begin_localScale, so a second open animates again instead
		// of staying at end scale.
		do_iTween_for_enter_Show ();
	}
	
	//----------------------------------------------
	private void btn_buy_comer_gift()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}


		if( totalALL_net.has_pass_test_Time ) {
			return ;
		}

		if (!totalALL_net.has_jifei_from_web) {
			return ;
		}

		// A purchase already in progress blocks a second request, so one tap cannot trigger two
		// buys.
		if (IAPTools.isNowBuying) {
			return ;
		}


		//------------------------------
		if (!IAPTools.isNoIAPVersion) { 
			handle_suc___new_comer_gift();
			return ;
		}

		// IAP_Tools is only set in Start when an object tagged "jifei" exists; without that object
		// this call throws.
		IAP_Tools.buyItem (13); //----------------------------
	}

	public void handle_suc___new_comer_gift() {

		// Close first, because the shop panel opened next takes over as the visible screen.
		handle_close_itself ();					//关闭：舞女需求
		Panel_shop_script.handle_success__new_comer_gift ();	//打开：商店“新手礼包”大红砖界面
		chooseCar03.instance.hide__btn_comer_gift ();	//只在DengLu界面中显示

	}
	
	
	//---------------------------------------------------------------
	private void btn_close() 
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}
		handle_close_itself ();

		chooseCar03.instance.check_turn_on_Camera_gift();	// personal_delay 加速持续时间为 了 不显示 camera 可以点击 领取 舞女礼物 的 界面
	}
	
	
	private void handle_close_itself()
	{

		// Any enter_state other than 1, 11 or 12 does nothing, and the panel stays open.
		if (enter_state == 1) {
			handle_close_Normal ();
			
		} else if (enter_state == 11) {
			handle_close_Normal ();
			chooseCar03.instance.btn_new_startGame_01 ();	// 开始游戏

		} else if (enter_state == 12) {
			handle_close_Normal ();
			chooseCar03.instance.btn_new_startGame_02 ();	//进入主地图 ... 车界面。。。。。。。。。。。。。。。。。
		}

	}


	//------------------------------------------------------------
	private void handle_close_Normal()
	{
		// The hide is delayed about 0.03 seconds by a coroutine, while the screen flags below are
		// cleared at once.
		StartCoroutine (handle_hide_itself());
		chooseCar03.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
		Panel_daoju_girl.is_showing_2rd_screen = false;
	}
	
	
	//------------------------------------------------------------
	IEnumerator handle_hide_itself()
	{
		yield return new WaitForSeconds(0.03f);
		gameObject.SetActiveRecursively(false);
	}
	
	
	//--------------------------------------------------------------------------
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
}
