using UnityEngine;

/// <summary>
/// Blinks the tip every time_interval seconds of real time by switching between full size 4 and a
/// flattened scale, then deactivates itself after six switches, about 3 s. contrl_show_on_enter
/// restarts the sequence.
/// </summary>
public class contrl_lastLap_tip : MonoBehaviour {
	
	public float time_interval=0.5f;
	
	float last_timepoint=0;
	bool is_change_Scale=false;
	int show_count=0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		float timenow=Time.realtimeSinceStartup;
		
		if(timenow>last_timepoint+time_interval){
			last_timepoint=timenow;
			
			show_count++;
			
			is_change_Scale=!is_change_Scale;
			auto_toggle(is_change_Scale);
			
			if(show_count>=6){
				gameObject.SetActive(false);
			}
		}
	}
	
	void auto_toggle(bool is_change_scale){
		if(is_change_scale==false){
			transform.localScale=new Vector3(4f,4f,4f);
		}else{
			// An x scale of 0 collapses the tip, so it vanishes during this phase of the blink.
			transform.localScale=new Vector3(0f,1.5f,1.5f);
		}
	}
	
	public void contrl_show_on_enter(){
		gameObject.SetActive(true);
		transform.localScale=new Vector3(4f,4f,4f);
		last_timepoint=Time.realtimeSinceStartup;
		is_change_Scale=false;
		show_count=0;
	}
	
	
	
	
	
}
