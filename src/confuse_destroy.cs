/*
 * Removes obj_to_destroy once the scene's gameDuration is more than 10 past the value read in
 * Start. For the confuse use type it also clears the scene's is_being_confused flag.
 */
using UnityEngine;

public class confuse_destroy : MonoBehaviour {

	public GameObject obj_to_destroy;
	
	private float time_on_create;
	
	private scene01_control_net scene01_contrl_net;
	
	private float time_01_interval = 10f;
	
	public int use_type = (int) SXType.USE_TYPE.CONFUSE;
	
	// Use this for initialization
	void Start () {
		
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		time_on_create = scene01_contrl_net.gameDuration;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(scene01_contrl_net.gameDuration - time_on_create > time_01_interval) {
			
			Destroy(obj_to_destroy);
			
			// Other use types only destroy the object and leave the flag unchanged.
			if(use_type == (int) SXType.USE_TYPE.CONFUSE) {
		  		
				scene01_contrl_net.is_being_confused = false;
				
			}
			
		}
		
	}
	
	
}
