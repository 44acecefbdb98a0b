/*
 * Spins an AI car in place after it hits a banana. trigger_banana sets
 * is_can_rotate___from_banana, and Update then calls handle_rotate___from_banana. That call turns
 * off the SmartAICar2_3 driving script, picks a random direction and starts two coroutines: one
 * sets the spin speed from the car's speed and ends the spin 1.5 s later, and the other turns
 * driving back on after 3 s unless the scene control marks this car as finished. While
 * is_being_rotate___from_banana is true, auto_rotate_from_banana changes the car's yaw every
 * frame.
 */
using UnityEngine;
using System.Collections;

public class AI_Handle_banana : MonoBehaviour {

	/// <summary>
	/// Index into scene01_control_net.AI_car_hasFinish, checked before driving is turned back on.
	/// </summary>
	public int ai_id;

	public scene01_control_net scene01_contrl_net;
	
	public SmartAICar2_3 SmartAICar2_3_Script;
	
	public GameObject AI_car;
	
	/// <summary>
	/// Set from outside by trigger_banana and cleared by handle_rotate___from_banana, so one hit
	/// starts one spin.
	/// </summary>
	public bool is_can_rotate___from_banana = false;

	public bool is_being_rotate___from_banana = false;
	
	/// <summary>
	/// Degrees per second. Start_rotate_from_banana overwrites it 0.1 s after the spin starts, so
	/// the first frames of a spin use the previous value.
	/// </summary>
	public float rotate_speed___from_banana = 100f;
	public float rotate_time___from_banana = 3f;
	
	public int  rotate_type___from_banana = 1;

	public int rotate_direction = (int) SXType.MOVEDIRECTION.LEFT;
	
	
	public void assign___ai_id(int AI___id) {	ai_id = AI___id;	}

	// Use this for initialization
	void Start () {
	
		SmartAICar2_3_Script = gameObject.GetComponent<SmartAICar2_3>();
		
		AI_car = this.gameObject;
		
		// Requires an object tagged sceneControl that carries a scene01_control_net component.
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Runs before the handle call, so a spin started this frame turns the car from the next
		// frame on.
		auto_rotate_from_banana();
		
		if(is_can_rotate___from_banana) {
			
			handle_rotate___from_banana();
		}
	}
	
	/// <summary>
	/// Handles the rotate___from_banana.
	/// </summary>
	public void handle_rotate___from_banana() {
		
		if(!is_can_rotate___from_banana) {return;}
		
		if(is_can_rotate___from_banana = true) {
			
			SmartAICar2_3_Script.enabled = false;
			
			StartCoroutine(Reset_SmartAICar2_3());
			
			is_can_rotate___from_banana = false;
			
			is_being_rotate___from_banana = true;
			
			// Random.Range with ints excludes the upper bound, giving 1 to 99: values 1 to 49 pick
			// left and 50 to 99 pick right.
			int random_Rotate_type = Random.Range(1, 100);
			if(random_Rotate_type < 50) {
				
				rotate_direction = (int) SXType.MOVEDIRECTION.LEFT;
				
			}else {
				
				rotate_direction = (int) SXType.MOVEDIRECTION.RIGHT;
				
			}
			
			
			StartCoroutine(Start_rotate_from_banana());
			
		}
		
	}
	
	public void auto_rotate_from_banana() {
		
		if(is_being_rotate___from_banana) {
			
			switch(rotate_direction) {
				case (int) SXType.MOVEDIRECTION.LEFT:
					
					// Left adds speed times frame time to the yaw and right subtracts it. At 200
					// degrees per second and 0.02 s per frame, the car turns 4 degrees.
					AI_car.transform.eulerAngles = new Vector3(AI_car.transform.eulerAngles.x,
										AI_car.transform.eulerAngles.y + rotate_speed___from_banana * Time.deltaTime,
										AI_car.transform.eulerAngles.z);
					
					break;
				case (int) SXType.MOVEDIRECTION.RIGHT:
					
					AI_car.transform.eulerAngles = new Vector3(AI_car.transform.eulerAngles.x,
										AI_car.transform.eulerAngles.y - rotate_speed___from_banana * Time.deltaTime,
										AI_car.transform.eulerAngles.z);
					
					break;
			}
			
		}
		
	}
	
	/// <summary>
	/// Example: at 7 units per second, decide_rotate_type___from_banana picks type 3, so after the
	/// 0.1 s wait the car turns at 200 degrees per second for 1.5 s, about 300 degrees, before the
	/// flag clears.
	/// </summary>
	IEnumerator Start_rotate_from_banana() {
		
		decide_rotate_type___from_banana();
		
		yield return new WaitForSeconds(0.1f);
		
		switch(rotate_type___from_banana) {
			case 1:
				
					rotate_time___from_banana = 1.5f;
					rotate_speed___from_banana = 80f;
				break;
			case 2:
				
					rotate_time___from_banana = 1.5f;
					rotate_speed___from_banana = 100f;
				
				break;
			case 3:
				
					rotate_time___from_banana = 1.5f;
					rotate_speed___from_banana = 200f;
				
				break;
			case 4:
				
					rotate_time___from_banana = 1.5f;
					rotate_speed___from_banana = 300f;
				
				break;
			case 5:
				
					rotate_time___from_banana = 1.5f;
					rotate_speed___from_banana = 300f;
				
				break;
		}
		
		yield return new WaitForSeconds(rotate_time___from_banana);
		
		
		is_being_rotate___from_banana = false;
		
	}
	
	/// <summary>
	/// Decides the type of the rotate___from_banana.
	/// </summary>
	void decide_rotate_type___from_banana() {
		
		// Reads the Rigidbody speed at the moment of the hit. The bands use inclusive upper
		// limits, so exactly 5 gives type 2 and anything above 15 gives type 5.
		float _velocity_value = AI_car.rigidbody.velocity.magnitude;
		
		if(_velocity_value <= 3f) {
			
			rotate_type___from_banana = 1;
			
		} else if (_velocity_value <= 5f) {
			
			rotate_type___from_banana = 2;
			
		} else if (_velocity_value <= 10f) {
			
			rotate_type___from_banana = 3;
			
		}else if (_velocity_value <= 15f) {
			
			rotate_type___from_banana = 4;
			
		}else {
			
			rotate_type___from_banana = 5;
			
		}
		
	}
	
	IEnumerator Reset_AIRespawnController() {
		
		yield return new WaitForSeconds(3f);
		
	}
	
	IEnumerator Reset_AIDriverMotor() {
		
		yield return new WaitForSeconds(3f);
		
	}
	
	/// <summary>
	/// The 3 s wait is longer than the 0.1 s plus 1.5 s spin, so driving resumes after the car
	/// stops turning. A car marked finished stays without its driving script.
	/// </summary>
	IEnumerator Reset_SmartAICar2_3() {
		
		yield return new WaitForSeconds(3f);
		
		
		if(scene01_contrl_net.AI_car_hasFinish[ai_id] == false) {
			
			SmartAICar2_3_Script.enabled = true;
			
		}
		
		
	}
	
	
}
