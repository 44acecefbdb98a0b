/*
 * Holds an inspector reference to the player's car object and has no behaviour of its own.
 */
using UnityEngine;


public class total_new_car : MonoBehaviour {


	#region var

	public	GameObject	Player_car_obj ;

	#endregion

	#region unity main function
	void Start () {
	}
	
	void Update () {
	}
	#endregion
}
