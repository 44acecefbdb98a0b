/*
 * Blinks touchScreen_continue on and off at a fixed period measured in unscaled real time, so
 * pausing through Time.timeScale does not stop it. Both use_type cases run the same code, and any
 * other value stops the blinking.
 */
using UnityEngine;

public class get_base_time_for_Splash : MonoBehaviour {

	private float  last_timepoint;
	private float  timeNow;
	public  GameObject  touchScreen_continue ;
	public  float  time_interval=0.5f;  //设定的时间间隔
	private  bool   is_Show_first_Picture = true;

	public  int  use_type=1;   //使用类型   1为 Splash  2为 homepage 画面
					
	//------------------------------------------
	void Start () {

		// Starting from true here makes the first toggle re-show the object. With time_interval
		// 0.5, it stays visible until about 1.0 s, then alternates every 0.5 s.
		last_timepoint = Time.realtimeSinceStartup;
		touchScreen_continue.SetActive( true  );
	}
	
	//------------------------------------------
	void Update () {
	
		switch (use_type)
		{

			case 1:
				timeNow = Time.realtimeSinceStartup;

				// Only one toggle happens per frame, and the timer restarts from the current time
				// instead of adding the interval, so slow frames stretch the period.
				if( timeNow > last_timepoint+time_interval )
				{
					last_timepoint = timeNow;
					
					is_Show_first_Picture = !is_Show_first_Picture;
					
					auto_toggle_animation( is_Show_first_Picture );
				}
			break;

			case 2:
				timeNow = Time.realtimeSinceStartup;
				
				if( timeNow > last_timepoint+time_interval )
				{
					last_timepoint = timeNow;
				
					is_Show_first_Picture = !is_Show_first_Picture;

					auto_toggle_animation( is_Show_first_Picture );
				}
				
			break;


		}

	}

	//------------------------------------------
	private void  auto_toggle_animation( bool  is_show_first_Picture )
	{
		if(  touchScreen_continue == null  )
			return;

		// The flag is inverted here: false shows the object and true hides it.
		if( ! is_show_first_Picture )
		{
			touchScreen_continue.SetActive( true  );
		}
		else
		{
			touchScreen_continue.SetActive( false  );
		}

	}
	//------------------------------------------

}
