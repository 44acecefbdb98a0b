/*
 * Widens the main camera's field of view as this object pitches around its X axis, easing toward a
 * stepped target each frame. Start takes the camera from totalALL_net.instance.MainCamera and sets
 * both the camera and the cached value to 60 degrees. Update sorts the pitch into one of seven
 * bands, eases current_field_of_view toward that band's target with iTween.FloatUpdate, then
 * writes the result to the camera.
 */
using UnityEngine;

public class auto_check_camera_field : MonoBehaviour {

public GameObject mainCamera;
private Camera camera_Component;

private int rotate_X_axis_value;
private int camera_field_gradient_type;
/// <summary>
/// Cached eased value, so each frame continues from the previous result instead of reading the
/// camera back.
/// </summary>
private float current_field_of_view = 60 ;

/// <summary>
/// Rate passed to iTween.FloatUpdate; a larger value closes the gap faster.
/// </summary>
public float itween_speed = 1.8f;

void Start () {
	
	mainCamera = totalALL_net.instance.MainCamera;
	camera_Component = mainCamera.GetComponent<Camera>();
	
	camera_Component.fieldOfView = 60.0f;
	current_field_of_view = 60;
}
	
void Update () {
	
	// Unity reports eulerAngles.x from 0 up to 360, so the truncated value is already 0 to 359. A
	// slight upward pitch therefore reads near 355 and lands in the widest band. Example: 12.7
	// truncates to 12, which is band 4.
	rotate_X_axis_value = Mathf.Abs( (int)transform.eulerAngles.x );
	rotate_X_axis_value = rotate_X_axis_value % 360;
	
	// Band 1 covers 0 to 5 degrees and each later band covers three more. Band n targets 60 + 4 ×
	// (n − 1), from 60 up to 84.
	if( rotate_X_axis_value <= 5 )
	    camera_field_gradient_type = 1;
	else if( rotate_X_axis_value <= 8 )
	    camera_field_gradient_type = 2;
	else if( rotate_X_axis_value <= 11 )
	    camera_field_gradient_type = 3;
	else if( rotate_X_axis_value <= 14 )
	    camera_field_gradient_type = 4;
	else if( rotate_X_axis_value <= 17 )
	    camera_field_gradient_type = 5;
	else if( rotate_X_axis_value <= 20 )
	    camera_field_gradient_type = 6;
	else
	    camera_field_gradient_type = 7;
	
	// Each case eases at three quarters of itween_speed while above its target and at full speed
	// otherwise, so narrowing is slower than widening.
	switch( camera_field_gradient_type )
	{
	       case 1:
		   if( current_field_of_view > 60 )
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 60 , itween_speed * 0.75f ) );
		   else
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 60 , itween_speed ) );
	           break;
	       case 2:
		   if( current_field_of_view > 64 )
	               	   current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 64 , itween_speed * 0.75f ) );
		   else
	               	   current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 64 , itween_speed ) );
	           break;
	       case 3:
		   if( current_field_of_view > 68 )
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 68 , itween_speed * 0.75f ) );
		   else
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 68 , itween_speed ) );
	           break;
	       case 4:
		   if( current_field_of_view > 72 )
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 72 , itween_speed * 0.75f ) );
		   else
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 72 , itween_speed ) );
	           break;
	       case 5:
		   if( current_field_of_view > 76 )
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 76 , itween_speed * 0.75f ) );
		   else	
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 76 , itween_speed ) );
	           break;
	       case 6:
		   if( current_field_of_view > 80 )
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 80 , itween_speed * 0.75f ) );
		   else
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 80 , itween_speed ) );
	           break;
	       case 7:
		   if( current_field_of_view > 84 )
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 84 , itween_speed * 0.75f ) );
		   else
	               	current_field_of_view = ( iTween.FloatUpdate( current_field_of_view , 84 , itween_speed ) );
	           break;
	}
	
	// Assigned every frame, so while this component is active it overrides any other fieldOfView
	// setting.
	camera_Component.fieldOfView = current_field_of_view;
	
}
}
