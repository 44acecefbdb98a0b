/*
 * Traps the player car (tag carPlayer) or AI cars tagged AI_car1 to AI_car5 when they enter this
 * trigger. It freezes the car's Rigidbody, spawns spider_surround_prefab at its root position and
 * passes the collider to need_alive_for_script. do_once keeps one slot per car, index 0 for the
 * player and 1–5 for the AI cars, and blocks repeat triggers for 8 seconds.
 */
using UnityEngine;
using System.Collections;

public class trigger_spider : MonoBehaviour {

	need_alive_for_script need_alive_script;
	public GameObject need_Alive_For_Script;
	public GameObject spider_surround_prefab;
	/// <summary>
	/// Six slots cover index 0 and the loop's 1–5. More AI tags would need a larger array and loop
	/// bound.
	/// </summary>
	public bool[] do_once=new bool[6];
	// Use this for initialization
	void Start () {
		need_Alive_For_Script = GameObject.FindWithTag ("need_alive_for_script");
		need_alive_script=need_Alive_For_Script.GetComponent<need_alive_for_script>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//-------------------Car------------------------
	void OnTriggerEnter(Collider other){
		if(other.transform.root.tag == "carPlayer" && !do_once[0]){
			do_once[0]=true;
			other.transform.root.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;

			Instantiate (spider_surround_prefab,other.transform.root.position,Quaternion.Euler(0,0,0));
			need_alive_script.excute_for_spider(other);
			// Only the retrigger lock is released later; the Rigidbody constraints are not cleared
			// by this call.
			StartCoroutine(reset_Parameter(0));
		}
		for(int i=1;i<=5;i++){
			if( other.transform.root.tag == ("AI_car"+i) && !do_once[i] ){
				do_once[i]=true;
				other.transform.root.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
				need_alive_script.excute_for_spider(other);
				Instantiate (spider_surround_prefab,other.transform.root.position,Quaternion.Euler(0,0,0));
				StartCoroutine(reset_Parameter(i));
			}
		}
	}
	/// <summary>
	/// Clears every Rigidbody constraint on the collider's root object 3 s after it is started.
	/// </summary>
	IEnumerator unFreeze_the_car(Collider other){
		yield return new WaitForSeconds (3);
		other.transform.root.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
	}
	/// <summary>
	/// After 8 s, the same car can trigger this volume again.
	/// </summary>
	IEnumerator reset_Parameter(int car_id){
		yield return new WaitForSeconds (8);
		do_once[car_id]=false;
	}
}
