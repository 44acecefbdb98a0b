/*
 * Each LateUpdate, snaps this object onto target's position and copies target's yaw while keeping
 * its own pitch and roll. Using LateUpdate means it follows the target's final pose for the frame.
 */
using UnityEngine;


public class auto_eulerAngles : MonoBehaviour {


	#region var

	[HideInInspector]
	public Transform myTransform;
	public	Transform target ;
	public	Transform trace_obj;
	
	public	int use_type_euler = 1 ;
	public	int use_type_position = 1 ;
	
	public float rotate_angle_Y = 45.0f ;
	
	//人物上的trace_02
	public float reset_X_distance = 0.16f ;
	public float reset_Z_distance = -0.16f ;	
	#endregion

	#region unity main function
	void Start () {
		myTransform = transform;
	}
	
	void Update () {
	}
	
	void LateUpdate () {
		if(target)
		{
			transform.position = target.position + new Vector3(0 , 0 , 0) ;
			// For example, own angles (90, 10, 0) and target yaw 30 give (90, 30, 0).
			transform.eulerAngles =new Vector3(myTransform.eulerAngles.x , target.eulerAngles.y ,myTransform.eulerAngles.z )  ;
		}
	}
	#endregion

	#region function
	/// <summary>
	/// Type 1 pitches the object to 90 degrees and keeps its yaw and roll; any other type does
	/// nothing.
	/// </summary>
	void auto_set_eulerAngles( int type )
	{
		switch( type )
		{
		case 1:
			transform.eulerAngles = new Vector3(90 , transform.eulerAngles.y ,transform.eulerAngles.z) ;
			break;
		default:
			break ;
		}
	}
	void auto_set_position( int type )
	{
		switch( type )
		{
		case 1:
			// Places the object 9.16 units above trace_obj, shifted by the X and Z offsets.
			transform.position =trace_obj.position +new Vector3(reset_X_distance , 9.16f , reset_Z_distance);
			break;
		default:
			break ;
		}
	}
	#endregion
}
