/*
 * Detects walls the same way as auto_mani_trigger_ctrl, but keeps the state in private fields and
 * applies it itself. Each frame while a wall is touched, playerCar_obj's yaw changes by turn_speed
 * degrees per second: down for road_wall_Right, up for road_wall_Left. playerCar_obj must be
 * assigned before Start, which caches its Transform.
 */
using UnityEngine;

public class auto_rotate_on_RunintoWall : MonoBehaviour {

	private bool is_trigger_road_wall;
	private bool is_turn_right;
	public GameObject playerCar_obj;

	private Transform transform_Car;

	private int count_can_do;

	/// <summary>
	/// This is in degrees per second. At 10 and a 0.02 s frame, the yaw moves 0.2 degrees per
	/// frame.
	/// </summary>
	public float turn_speed=10f;

	// Use this for initialization
	void Start () {
		transform_Car = playerCar_obj.GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		auto_rotate_on_Runinto_Wall();
	}
	private void auto_rotate_on_Runinto_Wall (){
		if(is_trigger_road_wall){
			if(is_turn_right){
				// A left wall raises the yaw, turning the car right; the else branch lowers it for
				// a right wall.
				transform_Car.eulerAngles=new Vector3(transform_Car.eulerAngles.x,transform_Car.eulerAngles.y+turn_speed*Time.deltaTime,transform_Car.eulerAngles.z);
			}else{
				transform_Car.eulerAngles=new Vector3(transform_Car.eulerAngles.x,transform_Car.eulerAngles.y-turn_speed*Time.deltaTime,transform_Car.eulerAngles.z);
			}
		}
	}
	void OnTriggerStay(Collider other){
		count_can_do++;
		// Enter already sets the flags on first contact, so only every tenth Stay call re-checks
		// the layer. The counter restarts at 0 once it passes 20000.
		if(count_can_do%10!=1){
			return;
		}
		if(count_can_do>20000){
			count_can_do=0;
		}

		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Right"){
				is_trigger_road_wall = true;
				is_turn_right = false;
			}
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Left"){
				is_trigger_road_wall = true;
				is_turn_right = true;
			}
	}
	void OnTriggerEnter(Collider other){
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Right"){
			is_trigger_road_wall = true;
			is_turn_right = false;
		}
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Left"){
			is_trigger_road_wall = true;
			is_turn_right = true;
		}
	}
	/// <summary>
	/// Leaving either wall stops the rotation, and the turn direction keeps its last value.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Right"){
			is_trigger_road_wall = false;
		}
		if(LayerMask.LayerToName(other.gameObject.layer)=="road_wall_Left"){
			is_trigger_road_wall = false;
		}
	}
}
