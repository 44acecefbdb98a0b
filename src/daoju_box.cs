/*
 * Item box: when the player car touches its trigger after the tutorial is done, it asks the scene
 * controller for a random item, hides obj_to_hide and plays the pickup sound.
 */
using UnityEngine;

public class daoju_box : MonoBehaviour
{
	public GameObject obj_to_hide;
	private scene01_control_net scene01_ctrl ;
	
	void Start (){
		scene01_ctrl = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
	}
	
	void Update (){	
	}
	void OnTriggerEnter(Collider other) {
		
		if(scene01_ctrl.Player_car == null){
			return ;
		}
		// Contacts from the side colliders with these names are ignored.
		if(other.gameObject.name.Equals("Child_boxCOllider_Left")  ||
		   other.gameObject.name.Equals("Child_boxCOllider_Right") ){
			return ;
		}
		
		// Comparing the root lets any collider in the player car's hierarchy count.
		if(other.transform.root.gameObject == scene01_ctrl.Player_car){
			if(totalALL_net.has_finish_tutorial == 1){
				handle_hit__daoju_box();
			}
		}
	}
	void hide_obj(){
		obj_to_hide.SetActive(false);
	}
	void handle_hit__daoju_box(){
		scene01_ctrl.handle_get_rand__daoju();		
		hide_obj();
		totalALL_as_btn.instance.audio_for_hit_daoju_Box();
	}
}
