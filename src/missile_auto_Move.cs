/*
 * Drives a missile's launch climb before missile_trace_net takes over. Type 1 rises in world space
 * until it is Y_offset above lauch_point, and type 2 rises in its parent's local space to
 * height_limit_New. Either way it then enables both box colliders, turns on missile_trace_net and
 * removes this component, so this code runs only during the climb.
 */
using UnityEngine;

public class missile_auto_Move : MonoBehaviour {
	public float speed=20f;
	public Transform lauch_point ;
	private float height_limit = 3f ;
	public float Y_offset =35f;
	public BoxCollider BoxCol_for_rigidbody ;
	public BoxCollider BoxCol_for_check_invincible;
	public GameObject camera_obj ;
	
	public float up_move_speed=10f;
	public int created_type = 1 ;
	public float height_limit_New = 2f ;
	public float Z_position = 2f;
	
	void Start () {
		height_limit = lauch_point.position.y + Y_offset ;
	}	
	void Update () {
		if (Car_btn_contrl_net.is_pause_game) {			
			return ;
		}
		
		switch(created_type){
		case 1:
			if(transform.position.y <= height_limit){
				transform.Translate(Vector3.up * Time.deltaTime * speed,Space.World);
			}else {							
				enable__BoxColliders();
				gameObject.GetComponent<missile_trace_net>().enabled = true ;
				
				// Destroy(this) removes only this component; the missile object stays.
				Destroy(this);
			}
		break;
		case 2:
			update_child();
		break;
		}
	}
	void update_child(){
		// Pinning x, z and local rotation keeps the missile upright above the same spot on its
		// parent.
		transform.localPosition = new Vector3(0, transform.localPosition.y + Time.deltaTime * up_move_speed ,Z_position ) ;
		transform.localEulerAngles = new Vector3(0,0,0);
		
		if(transform.localPosition.y > height_limit_New ){
			enable__BoxColliders();
			// The missile is detached from its parent before it flies on its own.
			transform.parent = null ;
			gameObject.GetComponent<missile_trace_net>().enabled = true ;
			Destroy(this);	
		}
	}
	void enable__BoxColliders(){
		BoxCol_for_rigidbody.enabled = true ;
		BoxCol_for_check_invincible.enabled = true ;
	}
	public void enable__Camera(){
		// The static flag lets only one missile camera turn on until something clears it.
		if(totalALL_net.is_Camera___missile){
			return ;
		}
		totalALL_net.is_Camera___missile = true ;
		camera_obj.SetActive(true);	
	}	
}
