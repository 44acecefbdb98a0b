/*
 * Pushes cars that hit oil and unfreezes cars caught by a spider. Slot 0 of each six-slot array is
 * the player car, and slots 1 to 5 are the cars tagged AI_car1 to AI_car5. excute_for_oil stores
 * the car's velocity scaled by inertance_rate and arms the slot, FixedUpdate adds that velocity
 * once, and after 3 s the slot can be triggered again.
 */
using UnityEngine;
using System.Collections;

public class need_alive_for_script : MonoBehaviour {
	
	private GameObject playerCar;
	
	/// <summary>
	/// Index i - 1 holds the car for tag AI_car + i, one less than that car's slot in the six-slot
	/// arrays.
	/// </summary>
	private GameObject[]  AiCar = new GameObject[5];
	
	public bool[] is_oil_trigger_ed = new bool[6];
	
	public bool[] can_addForce = new bool[6];
	
	private Vector3[] inertance_speed = new Vector3[6];
	
	/// <summary>
	/// Example: a car moving at (10,0,0) stores (10.02,0,0). Added as a velocity change, this
	/// leaves the car near (20.02,0,0) if its velocity is unchanged at the next physics step.
	/// </summary>
	public float inertance_rate = 1.002f; // since 1.02f is to fast..
	
	void Start () {
	
		decide_car_from_tag();
		
	}
	
	void Update () {
		
	}
	
	void decide_car_from_tag() {
		
		playerCar = GameObject.FindWithTag("carPlayer");
		
		for(int i = 1; i <= 5; i++) {
			AiCar[i -1] = GameObject.FindWithTag("AI_car" + i);
		}
		
	}
	
	void FixedUpdate() { // applies the stored oil force once per trigger..
		
		if(is_oil_trigger_ed[0] && can_addForce[0]) {
			
			print("inertance_speed=" + inertance_speed[0]);
			// Cleared before the push so the force is applied in one physics step only.
			can_addForce[0] = false;
			playerCar.rigidbody.AddForce(inertance_speed[0], ForceMode.VelocityChange);
			
		}
		
		
		for(int i = 1; i <= 5; i++) {
			if(is_oil_trigger_ed[i] && can_addForce[i]) {
				can_addForce[i] = false;
				
				 // A slot whose car was not found at Start is skipped.
				 if(AiCar[i -1] != null) {
					
					AiCar[i -1].rigidbody.AddForce(inertance_speed[i], ForceMode.VelocityChange);
					 
				}
				
			}
			
		}
		
		
		
	}
	
	public void excute_for_spider(Collider other) {
		
		StartCoroutine(unFreeze_the_car(other));
		
	}
	
	IEnumerator unFreeze_the_car(Collider other) {
  		
		yield return new WaitForSeconds(3f);
		
		// Clears every constraint on the collider's root Rigidbody, 3 s after excute_for_spider
		// was called.
		other.transform.root.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		
	}
	
	public void excute_for_oil(Collider other) {
		
		// The trigger flag blocks a second hit by the same car until reset_oil_trigger clears it.
		if(other.transform.root.tag == "carPlayer" && !is_oil_trigger_ed[0]) {
			
			is_oil_trigger_ed[0] = true;
			
			inertance_speed[0] = other.transform.root.rigidbody.velocity  * inertance_rate;
			
			StartCoroutine(reset_oil_trigger(0));
			
			can_addForce[0] = true;
		}
		
		
		for(int i = 1; i <= 5; i++) {
			if(other.transform.root.tag == "AI_car" + i &&  !is_oil_trigger_ed[i]) {
				
				is_oil_trigger_ed[i] = true;
				
				inertance_speed[i] =  other.transform.root.rigidbody.velocity  * inertance_rate; 
				
				StartCoroutine(reset_oil_trigger(i));
				
				can_addForce[i] = true;
			}
			
		}
		
	}
	
	IEnumerator reset_oil_trigger(int i) {
		
		yield return new WaitForSeconds(3f);
		is_oil_trigger_ed[i] = false;
	}
	
}
