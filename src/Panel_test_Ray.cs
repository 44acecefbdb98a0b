/*
 * Panel holding a forward-button reference; its entry, enable and disable hooks have no body.
 */
using UnityEngine;

public class Panel_test_Ray : MonoBehaviour {
	
	public GameObject Sprite_btn_forward;

	void Start () {
	
	}

	void Update () {
	
	}

	#region 启动面板 开始 结束
	public void contrl_show_on_enter(){
		
	}

	public void disable_Panel(){
		
	}
	
	public void enable_Panel(){
		
	}
	#endregion
}
