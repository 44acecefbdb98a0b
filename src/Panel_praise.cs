/*
 * Returns from a map-related popup to the map chooser, restoring the chooser's scroll depth and
 * name input. On confirm it also grants a one-time 500 coin reward, saved under the current login
 * name.
 */
using UnityEngine;

public class Panel_praise : MonoBehaviour 
{	
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	//------------------------------------------------
	void Start ()
	{
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02> ();
	}
	
	void Update () 
	{}
	
	
	//按钮回调方法
	//-----------------------------------------------------------------------
	// 白色 左下角 箭头
	void btn_return()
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



	// 确定消息框：黑底 + 黄色边 + 飘星星
	void btn_sure()
	{
		//我添加的-----------------0830-----
		if (totalALL_net.show_give_money) {
			return;
		}

		btn_return ();

		handle_for_darling ();
	}


	/// <summary>
	/// Runs only while darling is 0 and then sets it to 1, so repeated confirms pay out once; both
	/// values are stored under keys prefixed with the saved login name and flushed with Save.
	/// </summary>
	private void handle_for_darling()
	{
		if (totalALL_net.darling == 0) {

			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(27);

			totalALL_net.darling = 1;
			
			totalALL_net.your_money += 500;
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" ) + "_darling" , 1 );
			PlayerPrefs.SetInt( PlayerPrefs.GetString( "playerLoginName" ) + "_your_money", totalALL_net.your_money );
			
			PlayerPrefs.Save();
			
		}
	}
}
