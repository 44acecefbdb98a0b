/*
 * Shows a button that spawns invincible_prefab 2 units above this object, 0.5 s after a click.
 */
using UnityEngine;
using System.Collections;

public class onGui_invincible : MonoBehaviour {
	
	public GameObject invincible_prefab;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	 void OnGUI() {
		
		if(GUI.Button(new Rect(0, 50, 100, 50), "lauch invincible")) {
			
			StartCoroutine(lauch_invincible());
		}
		
	}
	
	IEnumerator lauch_invincible() {
		
  		yield return new WaitForSeconds(0.5f);
		
		GameObject invincible_obj = (GameObject) Instantiate(invincible_prefab, gameObject.transform.position + Vector3.up * 2f, Quaternion.Euler(0, 0, 0));
		
		// Parenting makes the spawned object move with this one.
		invincible_obj.transform.parent = gameObject.transform;
			
	}
	

}
