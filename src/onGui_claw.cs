/*
 * Launches a claw above a car. Each coroutine waits 0.5 s, stops the car's motion, freezes its
 * Rigidbody on all axes and spawns claw_prefab 3 units above it. lauch_claw finds the car by the
 * claw_from tag, while lauch_Claw takes it as an argument.
 */
using UnityEngine;
using System.Collections;

public class onGui_claw : MonoBehaviour {
	
	public GameObject claw_prefab;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	 void OnGUI() {
		
	}
	
	IEnumerator lauch_claw() { // 这个是从obj为claw_from的物体的身上发出了。。
		
  		yield return new WaitForSeconds(0.5f);
		
		GameObject obj_claw_from = GameObject.FindWithTag("claw_from");
		obj_claw_from.rigidbody.velocity = new Vector3(0, 0, 0);
		obj_claw_from.rigidbody.angularVelocity = new Vector3(0, 0, 0);
		
		// The car stays frozen until trigger_of_claw sets its constraints to None at the drop.
		obj_claw_from.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		
		Instantiate(claw_prefab, obj_claw_from.transform.position + Vector3.up* 3f, Quaternion.Euler(0, 0, 0));
		
	}
	
	IEnumerator lauch_Claw(GameObject obj_claw_from) {
		
		yield return new WaitForSeconds(0.5f);
		
		obj_claw_from.rigidbody.velocity = new Vector3(0, 0, 0);
		obj_claw_from.rigidbody.angularVelocity = new Vector3(0, 0, 0);
		
		obj_claw_from.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		
		Instantiate(claw_prefab, obj_claw_from.transform.position + Vector3.up* 3f, Quaternion.Euler(0, 0, 0));
		
	}
}
