/*
 * Spins the object each frame at speed degrees per second: type 1 about local z, type 2 about
 * local y, type 3 about world y; any other type does not rotate.
 */
using UnityEngine;

public class auto_rotate : MonoBehaviour {
	
	public int use_type=1;
	
	public float speed=10f;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		switch(use_type){
			case 1:
			transform.Rotate(Vector3.forward*Time.deltaTime*speed,Space.Self);
			break;
			
			case 2:
			transform.Rotate(Vector3.up*Time.deltaTime*speed,Space.Self);
			break;
			
			case 3:
			transform.Rotate(Vector3.up*Time.deltaTime*speed,Space.World);
			break;
		}
		
	}
}
