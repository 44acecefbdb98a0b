/*
 * Alternates the red and blue signs every time_interval seconds: an even count shows red and an
 * odd count shows blue.
 */
using UnityEngine;

public class auto_toggle : MonoBehaviour {
	
	public float time_interval=0.3f;
	int show_count=0;
	float last_timepoint=0;
	
	public GameObject full_red_sign;
	public GameObject full_blue_sign;
	
	// Use this for initialization
	void Start () {
		reset_thing();
	}
	
	// Update is called once per frame
	void Update () {
	
		float timenow=Time.realtimeSinceStartup;
		
		// realtimeSinceStartup ignores Time.timeScale, so the blinking continues while the game is
		// paused.
		if(timenow>last_timepoint+time_interval){
			last_timepoint=timenow;
			
			show_count++;
			decide_show_from_Count(show_count);
			// 10000 is even, so it shows red before the count wraps to 0. The next tick is 1,
			// which shows blue, so the alternation never breaks.
			if(show_count>=10000)show_count=0;
		}
	}
	
	void decide_show_from_Count(int _show_count){
		
		if(_show_count%2==0){
			full_red_sign.SetActive(true);
			full_blue_sign.SetActive(false);
		}else{
			full_red_sign.SetActive(false);
			full_blue_sign.SetActive(true);
		}
		
		
		
	}
	
	public void reset_thing(){
		show_count=0;
		full_red_sign.SetActive(true);
		full_blue_sign.SetActive(false);
	}
	
	
}
