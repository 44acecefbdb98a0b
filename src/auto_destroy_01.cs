/*
 * Destroys its own GameObject show_time seconds after Start runs.
 */
using UnityEngine;

public class auto_destroy_01 : MonoBehaviour 
{
   public int show_time = 4;

	void Start ()
	{
		Destroy(this.gameObject,show_time);
	}
	
	void Update () 
	{

	}
}
