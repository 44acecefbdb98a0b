/*
 * Rotates the object in one of two modes chosen by use_type. Mode 1 spins it steadily about its
 * local Z axis unless the game is paused. Mode 2 runs a one-shot turn of the Z angle from 360 down
 * to 180 or from 180 up to 360. That turn starts only after start__rotate_to_down or
 * start__rotate_to_up is called and ends by snapping to the target angle.
 */
using UnityEngine;


public class auto_self_rotate : MonoBehaviour {

	#region var
	public	float	speed = 10.0f;

	public	int		use_type = 1;
	public  int		rotate_type = 1;
	public  bool 	is_rotating = false ;
	public  float 	z_value ;
			

	#endregion

	#region unity main function
	void Start () {
	}
	

	void Update () {
	
		switch( use_type )
		{
		case 1:
			if(Car_btn_contrl_net.is_pause_game)
				return ;
			
			transform.Rotate(Vector3.forward * Time.deltaTime *speed , Space.Self)  ;
			break;
		case 2:
			if(is_rotating)
			{
				switch( rotate_type )
				{
				case 1:
					// z_value grows more negative each frame, so 360 + z_value falls. At speed 10
					// it reaches 200 after 16 seconds, and the next frame below that snaps to 180.
					z_value -= Time.deltaTime *speed;
					transform.eulerAngles = new Vector3(transform.eulerAngles.x , transform.eulerAngles.y , 360 + z_value) ;
				
					if(transform.eulerAngles.z < 200 )
					{
						// The snap also resets X and Y to 0.
						transform.eulerAngles = new Vector3(0 ,0 , 180) ;
						is_rotating = false ;
					}
					break;
				case 2:
					// Rising from 180, the angle passes 340 after 16 seconds at speed 10 and then
					// snaps to 360.
					z_value += Time.deltaTime *speed;
					transform.eulerAngles = new Vector3(transform.eulerAngles.x , transform.eulerAngles.y , 180 + z_value) ;
				
					if(transform.eulerAngles.z > 340 )
					{
						transform.eulerAngles = new Vector3(0 ,0 , 360) ;
						is_rotating = false ;
					}
					break;
				}
			}
			break;
		}
	
	}
	#endregion

	#region normal ctrl function 
	/// <summary>
	/// Sets the starting pose and clears the accumulator, which the per-frame formula adds to the
	/// base angle.
	/// </summary>
	public void start__rotate_to_down()
	{
		rotate_type = 1;
		is_rotating = true ;
		transform.eulerAngles= new Vector3(0 ,0 , 360) ;
		z_value = 0 ;
	}
	public void start__rotate_to_up()
	{
		rotate_type = 2;
		is_rotating = true ;
		transform.eulerAngles= new Vector3(0 ,0 , 180) ;
		z_value = 0 ;
	}
	/// <summary>
	/// Stops any turn in progress and returns to the upright pose.
	/// </summary>
	public void reset_itself()
	{
		transform.eulerAngles= new Vector3(0 ,0 , 360) ;
		is_rotating = false ;
		z_value = 0 ;
	}
	#endregion
}
