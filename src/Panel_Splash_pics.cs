/*
 * Narrows the splash panel sideways in Awake, and only on the iPhone build. It picks an X scale
 * from the exact screen width, or from a forced type when the resolution-check flag is set; a
 * width with no match leaves the scale unchanged.
 */
using UnityEngine;

public class Panel_Splash_pics : MonoBehaviour {
	public Transform Panel_Splash_pics_transform;
	private int phone_type = 999;

	void Start () {
	
	}
	

	void Update () {
	
	}
	
	/// <summary>
	/// Matches the exact pixel width only. Any other width, such as 1280, returns 999, which
	/// matches no case in Awake.
	/// </summary>
	private int decide___phone_type( int Screen_width , int Screen_height )
	{
		int _phone_type = 999;
		switch( Screen_width )
		{
		case 960:		_phone_type = 1;	break;
		case 1136:		_phone_type = 2;	break;
		case 1024:		_phone_type = 3;	break;
		case 2048:		_phone_type = 4;	break;
		}
		
		return _phone_type;
	}
	
	void Awake()
	{
		if( !totalALL_net.is_iPhone_Version ) return;
		
		
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		phone_type = decide___phone_type( Screen_width , Screen_height );
		if( totalALL_net.is_check_iPhone_resolution ) phone_type = totalALL_net.check_iPhone_Type;
		
		switch( phone_type )
		{
		case 1:	// 4s
			Panel_Splash_pics_transform.localScale = new Vector3( 0.8f , 1.0f ,1.0f );
			break;
		case 2:	// 5s
			Panel_Splash_pics_transform.localScale = new Vector3( 0.95f , 1.0f ,1.0f );
			break;
		case 3:	// ipad 1024
			Panel_Splash_pics_transform.localScale = new Vector3( 0.75f , 1.0f ,1.0f );
			break;
		case 4:	// ipad 2048 
			Panel_Splash_pics_transform.localScale = new Vector3( 0.75f , 1.0f ,1.0f );
			break;
		}
	}
}
