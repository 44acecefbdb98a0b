/*
 * Debug control: a button launches an ink prefab at ink_born_position after half a second, and the
 * ink's position is printed on every GUI pass while it exists.
 */
using UnityEngine;
using System.Collections;

public class onGui_ink : MonoBehaviour {
	
	public GameObject ink_prefab;
	public Transform ink_born_position;
	GameObject ink_obj ;

	void Start () {	
	}	
	void Update () {	
	}
	/// <summary>
	/// Each press starts another launch, and ink_obj keeps only the newest ink.
	/// </summary>
	void OnGUI () {
		if(GUI.Button (new Rect (0, 50, 100, 50), "lauch ink")) 	{	
			StartCoroutine(lauch_ink());		
		}
		if (ink_obj != null) {
			// OnGUI can run several times per frame, so this can log more than once a frame.
			print ("obj.transform.position=" + ink_obj.transform.position);
		}
	}
	IEnumerator lauch_ink() {
		yield return new WaitForSeconds (0.5f);
		ink_obj = (GameObject)Instantiate (ink_prefab, ink_born_position.position, ink_born_position.rotation);
		// After 0.01 s the ink is snapped back to the spawn point's current position.
		yield return new WaitForSeconds (0.01f);
		ink_obj.transform.position = ink_born_position.position;
	}
}
