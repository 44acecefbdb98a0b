/*
 * Waits on the splash screen for the first left mouse button press or tap. It then hides the
 * continue prompt, shows the loading object with its children, and starts loading the new_UI_01
 * scene asynchronously. isLoad makes only the first press count.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	
	public GameObject Middle__01;
	
	public GameObject adjust_01_title;
	public GameObject adjust_02_continue;
	public GameObject adjust_03_loading;
	public GameObject adjust_04_girl;
	
	bool isLoad = false;
	AsyncOperation loadAO;
	
	public GameObject[] Wheels;
	
	public GameObject touchScreen_continue;
	public GameObject loading;
	
	public GameObject[] splash_pics = new GameObject[ 10 ];
	public GameObject splash_pics___continue;
	
	public int current_step = 1;
	
	
	private int phone_type = 999;


	void Start () {
		
	}
	
	int decide___phone_type( int Screen_width , int Screen_height )
	{
		int _phone_type = 999;
		// Classifies by the width/height ratio against fixed bands. For example, 1920x1080 gives
		// 1.777…, which falls in the first band and returns 1, while 4:3 gives 1.333 and returns
		// 999.
		float scale = ( float )Screen_width / ( float )Screen_height;
		if( scale >= 1.77f && scale <= 1.78f )
		{
			_phone_type = 1;
		}
		else if( scale >= 1.7f && scale <= 1.71f )
		{
			_phone_type = 2;
		}
		else if( scale >= 1.66f && scale <= 1.67f )
		{
			_phone_type = 3;
		}
		else if( scale >= 1.49f && scale <= 1.51f )
		{
			_phone_type = 4;
		}
		else if( scale >= 1.59f && scale <= 1.61f )
		{
			_phone_type = 5;
		}
		return _phone_type;
	}
	
	
	
	void Update () {
		if ( Input.GetMouseButtonDown( 0 ) && !isLoad )
		{
			handle_step____last();
		}
	}
	
	
	private void handle_step____last()
	{
		// Set before the load starts, so later presses fail the check in Update and only one load
		// operation is started.
		isLoad = true;
		touchScreen_continue.SetActive( false );
		loading.SetActiveRecursively( true );
		loadAO = Application.LoadLevelAsync( "new_UI_01" );
	}
	
	private void handle___current_step( int Current_Step )
	{
	}
	
	private void handle_all___splash_pics()
	{
	}
}
