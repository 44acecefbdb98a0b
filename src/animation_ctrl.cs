/*
 * Plays a slow appear clip right after creation. Once the scene's gameDuration is more than 14.5
 * past the value read at creation, it plays the disappear clip at a fifth of normal speed. Timing
 * uses scene01_control_net's game clock rather than Unity time.
 */
using UnityEngine;
using System.Collections;

public class animation_ctrl : MonoBehaviour {

	private float time_on_create;
	
	private scene01_control_net scene01_contrl_net;
	
	private float time_01_interval = 14.5f;
	
	public int use_type = (int) SXType.USE_TYPE.CONFUSE;
	
	// Use this for initialization
	void Start () {
		
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		time_on_create = scene01_contrl_net.gameDuration;
		
		
		StartCoroutine(show_appear_animation());
	}
	
	// Update is called once per frame
	void Update () {
		
		// Elapsed time is measured from the gameDuration read in Start. As gameDuration grows the
		// condition stays true, so Play is called again on each later frame.
		if(scene01_contrl_net.gameDuration - time_on_create > time_01_interval) {
			
			animation["disappear"].speed = 0.2f; // 0.3 is a little fast,, remain it as previous version..
			animation.Play("disappear");
			
		}
		
	}
	
	IEnumerator show_disappear_animation() {
  		
		yield return new WaitForSeconds(9.5f);
		
		animation["disappear"].speed = 0.2f;
		animation.Play("disappear");
	}
	
	IEnumerator show_appear_animation() {
  		
		// A short delay before the appear clip starts.
		yield return new WaitForSeconds(0.01f);
		
		animation["appear"].speed = 0.15f; // 7/0.3 = 23.30; 7/ 0.15 = 46.66666667
		
		animation.Play("appear");
		
	}
	
	
}
