/*
 * Shows a panel with one of three labels chosen by a type number, then hides the panel after three
 * seconds; Start publishes the component through the static instance.
 */
using UnityEngine;

public class Panel_girl_ctrl : MonoBehaviour {
	
	public static Panel_girl_ctrl instance;
	
	public GameObject ui_label_02;
	public GameObject ui_label_03;
	public GameObject ui_label_04;
	
	// Use this for initialization
	void Start () {
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ctrl_show_on_enter(int _type){
		gameObject.SetActive(true);
		ctrl_show_label(  _type  );
		// Cancelling first makes a repeated call restart the full 3 s timer, so an earlier pending
		// hide cannot cut it short.
		CancelInvoke("hide_obj");
		Invoke("hide_obj",3.0f);
	}
	
	/// <summary>
	/// All labels are cleared first; types 2, 3 and 4 show one label, and any other value leaves
	/// all three hidden.
	/// </summary>
	void ctrl_show_label( int _type ){
		ui_label_02.SetActive(false);
		ui_label_03.SetActive(false);
		ui_label_04.SetActive(false);
		
		if(_type==2){
			ui_label_02.SetActive(true);
		}else if(_type==3){
			ui_label_03.SetActive(true);
		}else if(_type==4){
			ui_label_04.SetActive(true);
		}
		
	}
	
	void hide_obj(){
		gameObject.SetActive(false);
	}
	
}
