/*
 * A banana on the track that removes itself after 25 of the scene's game time. It reacts when a
 * car's collider named Collider_trigger_banana enters it. A hit by a listed AI car or the player
 * car asks scene01_control_net to destroy the banana by its root name. That car then spins unless
 * it is invincible or held by a dropped claw.
 */
using UnityEngine;

public class trigger_banana : MonoBehaviour {

	public GameObject obj_to_destroy;
	
	private float time_on_create;
	
	private scene01_control_net scene01_contrl_net;
	
	private float time_01_interval = 25f;
	
	// Use this for initialization
	void Start () {
		
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		time_on_create = scene01_contrl_net.gameDuration;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(scene01_contrl_net.gameDuration - time_on_create > time_01_interval) {
			
			Destroy(obj_to_destroy);
			
		}
		
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(!other.gameObject.name.Equals("Collider_trigger_banana")) { return;		}
		
		for( int i = 0; i < 5; i++) {
			
			if(scene01_contrl_net.AI_car[i] == null) { continue; } // 跳出当前循环..
			
	 		if(other.transform.root == scene01_contrl_net.AI_car[i].transform) {
		
				scene01_contrl_net.destroy_banana___on_trigger____danji(gameObject.transform.root.gameObject.name); // destroy banana object
				
				if(scene01_contrl_net.AI_is_invincible[i] == true) { continue; } // this_line, cannot be defeated..
				
				// dictionary_from_drop_claw is keyed by AI index, with 999 for the player; a true
				// entry protects that car from the spin.
				if(scene01_contrl_net.dictionary_from_drop_claw.ContainsKey(i) 
					&& scene01_contrl_net.dictionary_from_drop_claw[i] == true) {
					
					continue;
					
				}
				
				// AI_Handle_banana picks this flag up in its next Update.
				scene01_contrl_net.AI_car[i].GetComponent<AI_Handle_banana>().is_can_rotate___from_banana = true;
				
			}
		}
		
		if(other.transform.root == scene01_contrl_net.Player_car.transform) { // player's car..
			
			scene01_contrl_net.destroy_banana___on_trigger____danji(gameObject.transform.root.gameObject.name);// destroy banana object
			
			if(scene01_contrl_net.yourself_is_invincible == true) {	return;	}
			
			if(scene01_contrl_net.dictionary_from_drop_claw.ContainsKey(999) 
				&& scene01_contrl_net.dictionary_from_drop_claw[999] == true) {
					
				return;
					
			}
			
			// The player's spin goes through a flag on the scene control rather than a component
			// on the car.
			scene01_contrl_net.is_can_rotate___from_banana = true;
			
		}
		
	}
}
