/*
 * Behaves by Box_type. Type 1 awards the one-time new-comer sign 1 when the player car stays
 * inside after the tutorial is done. Type 2 stores the camera mode on entry and switches mode 1 to
 * 2. Type 3 restores the stored mode on entry. Types 2 and 3 ignore repeat entries for 1 s through
 * their own flags.
 */
using UnityEngine;
using System.Collections;

public class newComer_trigger : MonoBehaviour {
	
	private scene01_control_net scene01_ctrl;
	private int count_can_do;
	public int Box_type = 1;
	private bool do_once_for_type_02;
	private bool do_once_for_type_03;

	void Start () {
		scene01_ctrl = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
	}
	
	void Update () {
	
	}
	
	
	void OnTriggerStay( Collider other )
	{
		if( Box_type == 1 ) 
		{
			if( totalALL_net.has_finish_tutorial == 0 ) return;
			if( totalALL_net.new_comer == 1 ) return;
		
			
			// Lets through only every third call (1, 4, 7, …) and resets the counter past 20000.
			count_can_do ++;
			if( count_can_do % 3 != 1 ) return;
			if ( count_can_do > 20000 ) count_can_do = 0;
			
			if( other.transform.root.tag == "carPlayer" && totalALL_net.new_comer == 0 )
			{
				total_second.instance.handle_total__show_achieve_Sign( 1 );
				totalALL_net.new_comer = 1;
				PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "new_comer" , totalALL_net.new_comer );
				PlayerPrefs.Save();
			}
		}
		else if( Box_type == 2 )
		{
			
		}
	}
	
	void OnTriggerEnter( Collider other )
	{
		if( Box_type == 2 )
		{
			if( other.transform.root.tag == "carPlayer"  && !do_once_for_type_02 )
			{
				do_once_for_type_02 = true;
				// The flag clears after 1 s, so several colliders of one car entering together run
				// the handler once.
				StartCoroutine( reset_do_once_for_type_02 ( 1.0f ) );
				handle_for_type_02();
			}
		}
		if( Box_type == 3 )
		{
			if( other.transform.root.tag == "carPlayer"  && !do_once_for_type_03 )
			{
				do_once_for_type_03 = true;
				StartCoroutine( reset_do_once_for_type_03 ( 1.0f ) );
				handle_for_type_03();
			}
		}
	}
	
	private void handle_for_type_02()
	{
		// Saved before any switch, so a type 3 box can restore it later. Modes 2 and 3 are left as
		// they are.
		Car_btn_contrl_net.Camera_type_before_tunnel = Car_btn_contrl_net.camera_type;
		
		if( Car_btn_contrl_net.camera_type == 1 )
		{
			Car_btn_contrl_net.instance.ensure__toggle_Camera( 2 );
		}
	}
	
	private void handle_for_type_03()
	{
		// Restores modes 1 to 3; any other stored value leaves the camera unchanged.
		switch( Car_btn_contrl_net.Camera_type_before_tunnel )
		{
		case 1:
			Car_btn_contrl_net.instance.ensure__toggle_Camera( 1 );
			break;
		case 2:
			Car_btn_contrl_net.instance.ensure__toggle_Camera( 2 );
			break;
		case 3:
			Car_btn_contrl_net.instance.ensure__toggle_Camera( 3 );
			break;
		}
	}
	
	private IEnumerator reset_do_once_for_type_02( float time )
	{
		yield return new WaitForSeconds( time );
		
		do_once_for_type_02 = false;
	}
	
	private IEnumerator reset_do_once_for_type_03( float time )
	{
		yield return new WaitForSeconds( time );
		
		do_once_for_type_03 = false;
	}
}
