/*
 * Pulses an object's scale each frame between small_limit and big_limit. It multiplies the scale
 * by 1.1 while growing and by 0.9 while shrinking. Example: from reset_size 0.15, it takes 20
 * frames to pass 1, reaching about 1.009, and then it shrinks. The rate depends on frame rate.
 */
using UnityEngine;

public class wind_auto_scale : MonoBehaviour {
	
	public float big_limit = 1f;
	public float small_limit = 0.13f;
	
	public int scale_State = 1;
	public float change_bigger_Speed = 1.1f;
	public float change_smaller_Speed = 0.9f;
	
	public float reset_size = 0.15f;
	
	// Use this for initialization
	void Start () {
	
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		this.auto_scale();
		
	}
	
	void auto_scale() {
		
		// Only the x scale decides the direction; all axes are scaled by the same factor.
		if(transform.localScale.x > big_limit) {
			
			scale_State = 2;
		}
		
		if(transform.localScale.x < small_limit) {
			
			scale_State = 1;
		}
		
		if(scale_State == 1) {
			
			transform.localScale *= change_bigger_Speed;
			
		}else {
			
			transform.localScale *= change_smaller_Speed;
			
		}
		
	}
	
	/// <summary>
	/// Restarts the pulse from reset_size in the growing direction.
	/// </summary>
	public void reset() {
		
		transform.localScale = new Vector3(reset_size, reset_size, reset_size);
		scale_State = 1;
	}
}
