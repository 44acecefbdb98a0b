/*
 * Watches the local car and moves it back onto the track, using two timers that leave out game
 * pause time. One starts when the car is outside every trigger box, the other when the car faces
 * against the track. When either runs out, the shared static reset flag in
 * test_box_collider_trigger_net is raised. The trigger boxes set is_in_BoxCollider,
 * is_Direction_opposite, the opposite start time and my_last_transform, and a box handles the flag
 * itself while the car is inside it. Update acts on the flag only while the car is outside every
 * box.
 */
using UnityEngine;
using System.Collections;


public class reposition_Control_net : MonoBehaviour
{
	public Transform my_last_transform;
	public float opposite_time=10.0f;
	public float start_opposite_Temp_time=10.0f;
	public float show_signOF_opposite_time=2.0f;
	/// <summary>
	/// Seconds a car may stay outside every trigger box before a reposition is requested.
	/// </summary>
	private float out_Box__check_time=3.0f;
	
	public bool is_in_BoxCollider = false;
	public bool is_Direction_opposite = false;
	
	private scene01_control_net scene01_control;
	
	public bool start_counting_time=true;
	
	
	private float start__out_boxCollider_Temp_time=0.0f;
	private float already_pause_Duration_for_outBoxCollider=0.0f;
	private bool Start_counting_out_boxCollider=true;
	private bool is_counting_out_boxCollider=false;
	
	void Start()
	{
		scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		// Until the car leaves its first box, a reposition returns the car to wherever its own
		// transform is then, lifted 3 units.
		my_last_transform = this.transform;
		
	}
	
	void Update () 
	{
		//add out_BoxCollider_check for AI and Local_car
		if(!is_in_BoxCollider)
		{
			is_counting_out_boxCollider=true;
			// The start time and pause snapshot are taken on the car's first frame, on the first
			// frame out of a box and again after each reposition request.
			if(Start_counting_out_boxCollider)
			{
				Start_counting_out_boxCollider=false;
				start__out_boxCollider_Temp_time=Time.time;
				already_pause_Duration_for_outBoxCollider=scene01_control.pause_Duration;
			}
			
		}
		else
		{
			is_counting_out_boxCollider=false;
			Start_counting_out_boxCollider=true;
		}
		
		if(is_counting_out_boxCollider)
		{
			// Pause time added since the snapshot moves the start later. Example: start 50 with
			// pause snapshot 4; at time 55 with pause_Duration 6 the elapsed time is
			// 55-(50+6-4)=3, not yet over 3, so no reset.
			if(Time.time-(start__out_boxCollider_Temp_time+scene01_control.pause_Duration-already_pause_Duration_for_outBoxCollider)>out_Box__check_time)
			{
				
				test_box_collider_trigger_net.is_resetCarPosition=true;
				// Restarts the out-of-box timer, so a car that stays outside asks for a reset
				// about every 3 seconds.
				Start_counting_out_boxCollider=true;
			}
		}
		//add out_BoxCollider_check for AI and Local_car -end
		
		
		if(is_Direction_opposite)
		{
			if(Time.time-(start_opposite_Temp_time+scene01_control.pause_Duration-scene01_control.already_pause_Duration_for_opposite)>opposite_time)
			{
				//after "opposite_time" seconds then reposition for car
				test_box_collider_trigger_net.is_resetCarPosition=true;
			}
		}
		
		// Update acts on the flag only while the car is outside every box; inside a box,
		// OnTriggerStay handles it instead.
		if(test_box_collider_trigger_net.is_resetCarPosition && !is_in_BoxCollider)
		{
			test_box_collider_trigger_net.is_resetCarPosition=false;
			StartCoroutine(reposition_for_localCar());
		}
		
		if(is_Direction_opposite && Time.time-(start_opposite_Temp_time+scene01_control.pause_Duration-scene01_control.already_pause_Duration_for_opposite)>show_signOF_opposite_time)
		{
			//change Show "wrong_direction_tip"
			scene01_control.car_btn_contrl.show___wrong_direction_tip();
		}
		else
		{
			//change Hide "wrong_direction_tip"
			scene01_control.car_btn_contrl.hide___wrong_direction_tip();
		}

	
	}
	
	
	/// <summary>
	/// After a quarter second, the car is placed 3 units above the saved point, facing the same
	/// way, with all motion stopped.
	/// </summary>
	IEnumerator reposition_for_localCar()
	{
		yield return new WaitForSeconds(0.25f);
		transform.rotation=my_last_transform.rotation;
		transform.position=my_last_transform.position+Vector3.up*3.0f;

		rigidbody.angularVelocity=Vector3.zero;
		rigidbody.velocity=Vector3.zero;
	}
	
	/// <summary>
	/// Marking the car as inside a box stops the out-of-box timer; the timer restarts on the first
	/// frame the car is outside again.
	/// </summary>
	public void reset_all_parameter()
	{
		is_in_BoxCollider=true;
		is_Direction_opposite=false;

		test_box_collider_trigger_net.is_resetCarPosition=false;
	}
}
