/*
 * Watches an AI car and teleports it back beside a stored transform when it has stayed slow,
 * stayed outside its box collider, or stayed still for too long. Update runs the three checks only
 * on every tenth frame. Each check keeps its own start time and pause tally, so time spent while
 * totalALL_net.state_Value is 997, 998 or 999 is not counted. AI_car_id, from 1 to 5, picks both
 * the finish flag read from scene01_control_net and the offset used when placing the car. Start
 * and the two reset methods point my_last_transform at the car's own Transform, so offsets are
 * relative to whatever that field holds when a reposition runs.
 */
using UnityEngine;

public class AI_repositon_ctrl : MonoBehaviour {
	public Transform my_last_transform ;
	public bool is_in_BoxCollider = false ;
	public int AI_car_id = 1;
	/// <summary>
	/// Frame counter used to throttle Update; it wraps back to 0 past 20000.
	/// </summary>
	private int count_can_do = 0 ;
	private scene01_control_net scene01_control ;
	
	private float rigid_Vel = 0.0f ;
	/// <summary>
	/// Seconds the car may stay at or below speed 5 before it is repositioned; the out-of-box limit
	/// below is also 5 seconds.
	/// </summary>
	private float check_Velocity_time = 5f;
	public bool is_rigidbody_high = false ;
	private bool can__time_first_rigidbody = false ;
	private float time_first_rigidbody = 0.0f ;
	private float time_already_rigidbody = 0.0f ;
	private bool can_count__pause__rigidbody = false ;
	private float temp_pause__rigidbody = 0 ;
	private float pause_rigidbody_Duration = 0.0f ;
	private float Total_pause_rigidbody_Duration = 0.0f ;
	
	private float check_outBoxCollider_time = 5f ;
	private bool can__time_first_out  = false ;
	private float time_first_out = 0.0f ;
	private float time_already_out = 0.0f ;
	private bool can_count__pause__out = false ;
	private float temp_pause__out = 0 ;
	private float pause_out_Duration = 0.0f ;
	private float Total_pause_out_Duration = 0.0f ;
	
	/// <summary>
	/// Stuck detection: position is sampled every 0.4 seconds, and 3 seconds of unpaused stillness
	/// trigger handle_for_Locked_Type_02.
	/// </summary>
	private float check_locked_time_Total = 3f ;
	private float check_locked_time_interval = 0.4f ;
	private float last_check_lock_point = 0.2f ;
	private bool can__time_first_locked = false ;
	private float time_first_locked = 0.0f ;
	private float time_already_locked = 0.0f ;
	private bool can_count__pause__locked = false ;
	private float temp_pause__locked = 0 ;
	private float pause_locked_Duration = 0.0f ;
	private float Total_pause_locked_Duration = 0.0f ;
	/// <summary>
	/// Position at the previous 0.4-second sample; it starts at the origin.
	/// </summary>
	private Vector3 transform_Last  ;
	private bool is_locked = false ;

	
	void Start () {
		scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		my_last_transform = transform ;
		is_in_BoxCollider = true ;
		is_rigidbody_high = true ;
		is_locked = false ;
		
	}	
	void Update () {
		// Only frames where the count ends in 1 (1, 11, 21, ...) go on. At 20001 the count resets
		// to 0, so the next frame (count 1) runs the checks again right away.
		count_can_do ++ ;
		if(count_can_do % 10 != 1){
			return ;
		}
		if(count_can_do > 20000){
			count_can_do = 0 ;
		}
		
		auto_check_for_Velocity();
		auto_check_for_outBoxCollider();
		auto_check_for_locked();
	
	}
	/// <summary>
	/// Clears the three timers and flags so no reposition fires from time counted before the reset;
	/// the pause-in-progress flags and their start times are left as they are.
	/// </summary>
	public void reset_all_for_finish(){
		my_last_transform = transform ;
		is_in_BoxCollider = true ;
		is_rigidbody_high = true ;
		is_locked = false ;
		can__time_first_rigidbody = false ;
		Total_pause_rigidbody_Duration = 0.0f;
		
		can__time_first_out = false ;
		Total_pause_out_Duration = 0.0f;
		
		can__time_first_locked = false ;
		Total_pause_locked_Duration = 0.0f ;
	}
	public void reset_all_for_replay(){
		my_last_transform = transform ;
		is_in_BoxCollider = true ;
		is_rigidbody_high = true ;
		is_locked = false ;
		can__time_first_rigidbody = false ;
		Total_pause_rigidbody_Duration = 0.0f;
		
		can__time_first_out = false ;
		Total_pause_out_Duration = 0.0f;
		
		can__time_first_locked = false ;
		Total_pause_locked_Duration = 0.0f ;
	}
	/// <summary>
	/// Repositions only while the scene's game clock is counting and, for ids 1 to 5, only if
	/// AI_car_hasFinish at index id minus 1 is false; any other id skips the finish check.
	/// </summary>
	public void btn_reposition_rigidbody(){
	
		if(!scene01_control.canCount_gameTime000){
			return ;
		}
		switch(AI_car_id){
			case 1:
				if(scene01_control.AI_car_hasFinish[0]){
					return ;
				}
			break;
			case 2:
				if(scene01_control.AI_car_hasFinish[1]){
					return ;
				}
			break;
			case 3:
				if(scene01_control.AI_car_hasFinish[2]){
					return ;
				}
			break;
			case 4:
				if(scene01_control.AI_car_hasFinish[3]){
					return ;
				}
			break;
			case 5:
				if(scene01_control.AI_car_hasFinish[4]){
					return ;
				}
			break;
		}
		
		AI__btn_reposition();
		
	}
	public void AI__btn_reposition(){
		// The car takes the stored rotation first, so the offsets below use the axes of
		// my_last_transform, not of the car. Example for id 4: 1.3 up, 1.2 to the left (right
		// times -1.2) and 6 forward of the stored position. Ids outside 1 to 5 get only the
		// rotation.
		transform.rotation = my_last_transform.rotation ;
		switch(AI_car_id){
			case 1:
				transform.position =  my_last_transform.position + Vector3.up * 1.3f + my_last_transform.right * 1.2f ;			
			break;
			case 2:
				transform.position =  my_last_transform.position + Vector3.up * 1.3f + my_last_transform.right * -1.2f ;
			break;
			case 3:
				transform.position =  my_last_transform.position + Vector3.up * 1.3f + my_last_transform.right * 1.2f + my_last_transform.forward * 6f ;			
			break;
			case 4:
				transform.position =  my_last_transform.position + Vector3.up * 1.3f + my_last_transform.right * -1.2f + my_last_transform.forward * 6f ;			
			break;
			case 5:
				transform.position =  my_last_transform.position + Vector3.up * 1.3f + my_last_transform.right * 0 + my_last_transform.forward * 12f ;			
			break;
		}
		// Zeroing both velocities stops the car from carrying its old motion into the new spot.
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.velocity = Vector3.zero;
		
	}
	void auto_check_for_Velocity(){
		if(!scene01_control.canCount_gameTime000){
			return ;
		}
		// Any sample above speed 5 clears the slow timer, so only an unbroken slow spell counts.
		rigid_Vel = rigidbody.velocity.magnitude;
		if(rigid_Vel > 5.0f){
			is_rigidbody_high = true ;
		}else{
			is_rigidbody_high = false ;			
		}
	
		if (is_rigidbody_high) {
			can__time_first_rigidbody = false ;
			Total_pause_rigidbody_Duration = 0.0f;
		}else {
			if(!can__time_first_rigidbody ){
				can__time_first_rigidbody = true ;
				time_first_rigidbody = Time.time ;				
				pause_rigidbody_Duration = 0.0f ;
			}
			time_already_rigidbody = Time.time - time_first_rigidbody ;
			// While the state is 997, 998 or 999 the current pause length is tracked; when the
			// state leaves those values it is added to the total and subtracted from the slow
			// time. Example: slow from t = 10, paused from 12 to 14, total 2; at t = 17.1 the
			// unpaused time is 7.1 - 2 = 5.1 > 5, so the car is repositioned.
			if(totalALL_net.state_Value == 999 || 
			totalALL_net.state_Value == 998 || 
			totalALL_net.state_Value == 997){
				if(!can_count__pause__rigidbody){
					can_count__pause__rigidbody = true ;
					temp_pause__rigidbody = Time.time ;					
				}
				pause_rigidbody_Duration = Time.time - temp_pause__rigidbody ;				
			}else{
				can_count__pause__rigidbody = false ;
				Total_pause_rigidbody_Duration = Total_pause_rigidbody_Duration + pause_rigidbody_Duration ;
				pause_rigidbody_Duration = 0.0f ;
				
				if(time_already_rigidbody - Total_pause_rigidbody_Duration > check_Velocity_time ){
					// Restarting the timer after a reposition means the next one needs another
					// full 5 seconds of slowness.
					btn_reposition_rigidbody();
					can__time_first_rigidbody =false ;
					Total_pause_rigidbody_Duration = 0 ;
				}		
			}
		}
	}
	/// <summary>
	/// Unlike the other two checks, this one has no game-clock gate. is_in_BoxCollider is a public
	/// flag that this class only ever sets to true. After a reposition it is set back to true,
	/// which clears the timer on the next run.
	/// </summary>
	void auto_check_for_outBoxCollider(){
		if (is_in_BoxCollider) {
			can__time_first_out = false ;
			Total_pause_out_Duration = 0.0f;
		}else {
			if(!can__time_first_out ){
				can__time_first_out = true ;
				time_first_out = Time.time ;				
				pause_out_Duration = 0.0f ;
			}
			time_already_out = Time.time - time_first_out ;
			if(totalALL_net.state_Value == 999 || 
			totalALL_net.state_Value == 998 || 
			totalALL_net.state_Value == 997){
				if(!can_count__pause__out){
					can_count__pause__out = true ;
					temp_pause__out = Time.time ;					
				}
				pause_out_Duration = Time.time - temp_pause__out ;				
			}else{
				can_count__pause__out = false ;
				Total_pause_out_Duration = Total_pause_out_Duration + pause_out_Duration ;
				pause_out_Duration = 0.0f ;
				
				if(time_already_out - Total_pause_out_Duration > check_outBoxCollider_time ){
					AI__btn_reposition();
					is_in_BoxCollider = true ;
				}			
			}
		}
	}
	void auto_check_for_locked(){
		if(!scene01_control.canCount_gameTime000){
			return ;
		}
		// A move of under 0.001 units since the last sample marks the car as locked. Because
		// transform_Last starts at the origin, the first sample reads as moving unless the car is
		// within 0.001 of the origin.
		if( (Time.time - last_check_lock_point ) > check_locked_time_interval ){
			float offset = Vector3.Distance(transform_Last , transform.position);
			if( offset < 0.001f){
				is_locked = true ;
			}else{
				is_locked = false ;
			}
			last_check_lock_point = Time.time ;
			transform_Last = transform.position ;
		}

		if (!is_locked) {
			can__time_first_locked = false ;
			Total_pause_locked_Duration = 0.0f;
		}else {
			if(!can__time_first_locked ){
				can__time_first_locked = true ;
				time_first_locked = Time.time ;				
				pause_locked_Duration = 0.0f ;
			}
			time_already_locked = Time.time - time_first_locked ;
			if(totalALL_net.state_Value == 999 || 
			totalALL_net.state_Value == 998 || 
			totalALL_net.state_Value == 997){
				if(!can_count__pause__locked){
					can_count__pause__locked = true ;
					temp_pause__locked = Time.time ;					
				}
				pause_locked_Duration = Time.time - temp_pause__locked ;				
			}else{
				can_count__pause__locked = false ;
				Total_pause_locked_Duration = Total_pause_locked_Duration + pause_locked_Duration ;
				pause_locked_Duration = 0.0f ;
				
				if(time_already_locked - Total_pause_locked_Duration > check_locked_time_Total ){
					handle_for_Locked_Type_02();
					can__time_first_locked =false ;
					Total_pause_locked_Duration = 0 ;
				}		
			}
		}
	}
	/// <summary>
	/// Places the car from a fixed base of 1.3 up, 1.2 right and 6 forward of my_last_transform,
	/// then adds a per-id step along the car's own current forward axis. Example for id 5: 2.6 up
	/// in total and a further 12 along transform.forward. Rotation and velocity are not changed
	/// here, unlike in AI__btn_reposition.
	/// </summary>
	void handle_for_Locked_Type_02(){
		transform.position =  my_last_transform.position + Vector3.up * 1.3f + my_last_transform.right * 1.2f + my_last_transform.forward * 6f ;
		switch(AI_car_id){
			case 1:
				transform.position =  transform.position + Vector3.up * 0f + transform.forward * 0f ;
			break;
			case 2:
				transform.position =  transform.position + Vector3.up * 0f + transform.forward * 6f ;
			break;
			case 3:
				transform.position =  transform.position + Vector3.up * 1.3f + transform.forward * 0f ;
			break;
			case 4:
				transform.position =  transform.position + Vector3.up * 1.3f + transform.forward * 6f ;
			break;
			case 5:
				transform.position =  transform.position + Vector3.up * 1.3f + transform.forward * 12.0f ;
			break;
		}

	}
	/// <summary>
	/// Hands the locked case to scene01_control_net with this car's id.
	/// </summary>
	void handle_for_Locked(){
		scene01_control.handle_handle_for_Locked(AI_car_id);
	}

}
