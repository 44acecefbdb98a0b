/*
 * Moves an object up along its own up axis at move_speed units per second until it passes the end
 * marker's world Y. It then snaps to that marker and stops in state 999. contrl_show_on_enter puts
 * it back at the start marker and starts the rise again.
 */
using UnityEngine;

public class auto_move_up : MonoBehaviour {


	#region var

	public	GameObject	total_property_obj ;

	private	int			move_type = 1 ;
	public	float		move_speed = 10.0f ;

	public	Transform	begin_posi__down ;
	public	Transform	end_posi__up ;
	#endregion

	#region unity main function
	void Start () {
	
	}


	void Update () {

		switch(move_type)
		{
		case 1:
			// Translate uses local space, but the stop test compares world Y.
			total_property_obj.transform.Translate(0 , Time.deltaTime * move_speed , 0)   ;
			if(total_property_obj.transform.position.y > end_posi__up.position.y)
			{
				// Snapping removes the last frame's overshoot.
				total_property_obj.transform.position = end_posi__up.position ;
				move_type = 999 ;
			}
			break ;
		case 999:

			break;
		default:
			break ;
		}
	
	}
	#endregion


	#region normal ctrl function

	public void contrl_show_on_enter( )
	{
		move_type = 1 ;
		total_property_obj.transform.position = begin_posi__down.position ;
	}

	#endregion
}
