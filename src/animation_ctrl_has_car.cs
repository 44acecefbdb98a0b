using UnityEngine;
using System.Collections;

/// <summary>
/// Shrinks the effect after 2.8s of game time.
/// </summary>
public class animation_ctrl_has_car : MonoBehaviour {

	private float time_on_create;
	
	private scene01_control_net scene01_contrl_net;
	
	private float time_01_interval = 2.8f;
	
	// Use this for initialization
	void Start () {
		
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		time_on_create = scene01_contrl_net.gameDuration;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(scene01_contrl_net.gameDuration - time_on_create > time_01_interval) {
			
			animation["disappear"].speed = 0.2f; // shrink up..
			animation.Play("disappear");
			
		}
		
	}
	
	IEnumerator show_disappear_animation() {
  		
		yield return new WaitForSeconds(2.8f); // affter 2.8f start... shrink...
		
		animation["disappear"].speed = 0.2f; // for shrink the barrel
		
		animation.Play("disappear");
		
	}
	
	
	
}
