/*
 * Slides Target_for_camera along its local Z axis by easing it toward either a forward or a
 * backward value. Each set_para_for_start_* method sets btn_start_execute and arms one phase.
 * Update then calls both phase methods every frame. Each phase returns at once unless its flag is
 * set, and both return while totalALL_net.state_Value is 997, 998 or 999. The backward phase ends
 * itself and re-arms forward with forward_current_value at 0.
 */
using UnityEngine;
using System.Collections;

public class camera_distance_gradient : MonoBehaviour {
	
public int current_State;
public bool btn_start_execute;
public Transform Target_for_camera;
public float forward_current_value;
public float backward_target_value;
public bool contrl_backward_execute;
	
public float itween_forward_speed = 1.0f;
public float itween_backward_speed = 1.0f;

public float forward_target_value = -9;
public float backward_current_value = -9;
public bool contrl_forward_execute = true;
	
void Start () {

}
	
void Update () {

	if( btn_start_execute == true )
	{
	    gradient_forward();
	    gradient_backward();
	}
}

public void reset_for_restart()
{
	// Clears only the run flag and zeroes Z; the phase flags stay as they are until the next start
	// method overwrites them.
	btn_start_execute = false;
	Target_for_camera.localPosition = new Vector3( Target_for_camera.localPosition.x , Target_for_camera.localPosition.y , 0.0f );
}

void gradient_forward()
{
	if( contrl_forward_execute == false ) return;
	
	if( (totalALL_net.state_Value == 999) || (totalALL_net.state_Value == 998) || (totalALL_net.state_Value == 997) ) return;
			
	forward_current_value = iTween.FloatUpdate( forward_current_value , forward_target_value , itween_forward_speed );
	Target_for_camera.localPosition = new Vector3( Target_for_camera.localPosition.x , Target_for_camera.localPosition.y , forward_current_value );

}

void gradient_backward()
{
	if( contrl_backward_execute == false ) return;
	
	if( (totalALL_net.state_Value == 999) || (totalALL_net.state_Value == 998) || (totalALL_net.state_Value == 997) ) return;

	backward_current_value = iTween.FloatUpdate( backward_current_value , backward_target_value , itween_backward_speed );
	Target_for_camera.localPosition = new Vector3( Target_for_camera.localPosition.x , Target_for_camera.localPosition.y , backward_current_value );
	
	// Completion test on the negated current value. Example: with backward_target_value 0 and the
	// value eased to -0.05, 0.05 < 0.11, so the phase stops.
	if( -backward_current_value < ( backward_target_value + 0.11 ) )
	{
		contrl_backward_execute = false;
		forward_current_value = 0 ;
		contrl_forward_execute = true;
		btn_start_execute = false;
		current_State = 0;
	}
	
}

IEnumerator start_backward()
{
	// Arms the backward phase after a 0.1 second wait without setting btn_start_execute.
	yield return new WaitForSeconds(0.1f);
	contrl_backward_execute = true;
}

public void set_para_for_start_backward()
{
	btn_start_execute = true;
	// Backward easing starts from the point the forward phase reached, so Z does not jump.
	backward_current_value = forward_current_value;
	
	contrl_forward_execute = false;
	contrl_backward_execute = true;
}

public void set_para_for_start_forward()
{
	btn_start_execute = true;
	forward_current_value = 0;

	contrl_forward_execute = true;
	contrl_backward_execute = false;
}

public void set_para_for_start_forward_02()
{
	btn_start_execute = true;
	
	contrl_forward_execute = true;
	contrl_backward_execute = false;
}

public void set_para_for_start_forward_03()
{
	btn_start_execute = true;
	// Forward easing resumes from the backward position; _02 keeps forward_current_value as it
	// was.
	forward_current_value = backward_current_value;

	contrl_forward_execute = true;
	contrl_backward_execute = false;
}

void OnGUI()
{
}

}
