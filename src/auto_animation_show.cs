/*
 * Flips through ani_obj one object at a time, every time_interval seconds of real time, so it
 * keeps running when Time.timeScale is 0. Start hides everything and holds the first step back by
 * delay_time. Once the index passes the last object, all are hidden and obj_to_destroy is
 * destroyed 5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class auto_animation_show : MonoBehaviour
{
	public float delay_time = 1.5f;
	public float time_interval = 0.3f ;
	public GameObject obj_to_destroy ;
	public GameObject [] ani_obj;
	float last_timepoint = 0f ;
	/// <summary>
	/// One-based: index 1 shows ani_obj[0], and 0 hides everything.
	/// </summary>
	int current_index = 1 ;
	
	void Start ()
	{
		reset_02();
	}
	
	void Update ()
	{
		float current_timepoint = Time.realtimeSinceStartup;
		if( current_timepoint > last_timepoint + time_interval ){
			last_timepoint = current_timepoint;
			handle_each_step(); 		
		}
	}
	void decide_show(int _index){	
		if(_index == 0)	{
			hide_all_animation();
			return ;
		}
		// Example with 3 objects, delay 1.5 and interval 0.3: object 1 shows about 1.8 s after
		// Start, object 3 at 2.4 s, and index 4 reaches this branch at 2.7 s.
		if(_index > ani_obj.Length)	{
			hide_all_animation();
			StartCoroutine(delay_destroy_obj(5f));
			return ;
		}
		for (int i=0; i<ani_obj.Length; i++)
		{
			if(i+1 ==  _index){
				ani_obj[i].SetActive(true);
			}else{
				ani_obj[i].SetActive(false);
			}
		}
	}
	void hide_all_animation(){
		for (int i=0; i<ani_obj.Length; i++)
		{			
			ani_obj[i].SetActive(false);
		}
	}
	void handle_each_step(){
		current_index ++ ;
		decide_show(current_index) ;	
	}
	void reset(){
		current_index = 0 ;
		decide_show(current_index) ;	
		last_timepoint = Time.realtimeSinceStartup ;
	}
	void reset_02(){
		current_index = 0 ;
		decide_show(current_index) ;	
		last_timepoint = Time.realtimeSinceStartup  + delay_time;
	}
	
	IEnumerator delay_destroy_obj(float time ){
		yield return new WaitForSeconds(time);
		if(obj_to_destroy != null){			
			GameObject.Destroy(obj_to_destroy);
		}
	}
}
