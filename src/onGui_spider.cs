/*
 * Shows a button that spawns spider_prefab 8 units behind a chosen car, 1 s after the click.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class onGui_spider : MonoBehaviour {
	
	public Transform Target_for_lauch;
	
	public GameObject spider_prefab;
	
	public int lauch_type = 6;
	
	// Use this for initialization
	void Start () {
		
		// lauch_type 1 to 5 picks the car tagged AI_car1 to AI_car5, and 6 picks the player car.
		// Any other value keeps the Transform set in the Inspector.
		switch(lauch_type) {
			
			
			case 1: Target_for_lauch = GameObject.FindWithTag("AI_car1").transform; break;
			case 2: Target_for_lauch = GameObject.FindWithTag("AI_car2").transform; break;
			case 3: Target_for_lauch = GameObject.FindWithTag("AI_car3").transform; break;
			case 4: Target_for_lauch = GameObject.FindWithTag("AI_car4").transform; break;
			case 5: Target_for_lauch = GameObject.FindWithTag("AI_car5").transform; break;
			case 6: Target_for_lauch = GameObject.FindWithTag("carPlayer").transform; break;
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI() {
		
		if(GUI.Button(new Rect(0, 50, 100, 50), "lauch spider")) {
			
			StartCoroutine(lauch_spider());
		}
		
	}
	
	IEnumerator lauch_spider() {
  		
		// The spawn point is taken before the wait, so the spider appears where the car was at the
		// click, not where it is a second later.
		Vector3 born_position = Target_for_lauch.position + Target_for_lauch.forward * -8f;
		
		yield return new WaitForSeconds(1f);
		
		Instantiate(spider_prefab, born_position, Quaternion.Euler(0, 0, 0));
		
	}
	
}
