/*
 * Destroys its object destroy_time seconds after Start, and activates it with all children once
 * delay_show_time seconds of real time have passed.
 */
using UnityEngine;

public class auto_particle_show : MonoBehaviour
{
	public float delay_show_time = 1f;
	public float destroy_time = 4.0f ;
	
	float last_timepoint = 0f ;
	
	void Start ()
	{
		GameObject.Destroy(gameObject, destroy_time );
		reset();
	}
	
	void Update ()
	{
		float current_timepoint =  Time.realtimeSinceStartup;
		if( current_timepoint > last_timepoint + delay_show_time  ){
			show_itself();
			// Moving the mark 1000 seconds ahead keeps the show from repeating.
			last_timepoint =  current_timepoint + 1000.0f ;
		}
	}
	void reset(){
		last_timepoint = Time.realtimeSinceStartup ;
	}
	void show_itself(){
		gameObject.SetActiveRecursively(true);
	}
}
