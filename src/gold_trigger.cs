/*
 * Acts as a coin pickup. On Start the coin gets a random yaw, and when the player car's root
 * enters the trigger, the coin hides itself, adds one to the controller's sliver_count and plays
 * the pickup sound. OnEnable and reset___do_once clear the guard, so a coin shown again can be
 * collected again.
 */
using UnityEngine;

public class gold_trigger: MonoBehaviour
{
	private scene01_control_net scene01_ctrl;
	private bool do_once = false;


	void Start ()
	{
		scene01_ctrl = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		
		// Random.Range with ints leaves out the upper bound, so cases 0 to 5 cover every result,
		// giving 0 to 150 degrees in 30-degree steps. X and Z are kept.
		switch( Random.Range( 0 , 6 ) )
		{
		case 0:		
			transform.eulerAngles = new Vector3( transform.eulerAngles.x , 0.0f , transform.eulerAngles.z );
			break;
		case 1:
			transform.eulerAngles = new Vector3( transform.eulerAngles.x , 30.0f , transform.eulerAngles.z );
			break;
		case 2:
			transform.eulerAngles = new Vector3( transform.eulerAngles.x , 60.0f , transform.eulerAngles.z );
			break;
		case 3:		
			transform.eulerAngles = new Vector3( transform.eulerAngles.x , 90.0f , transform.eulerAngles.z );
			break;
		case 4:		
			transform.eulerAngles = new Vector3( transform.eulerAngles.x , 120.0f , transform.eulerAngles.z );
			break;
		case 5:		
			transform.eulerAngles = new Vector3( transform.eulerAngles.x , 150.0f , transform.eulerAngles.z );
			break;
		}
		
	}
	
	void Update ()
	{
		
	}

	void OnEnable ()
	{
		do_once = false;
	}

	void OnTriggerEnter( Collider other )
	{
		// Nothing is collected until the controller has a player car.
		if( scene01_ctrl.Player_car == null ) return;
		if(do_once) return;

		// Contacts from the two named side colliders are ignored; any other collider of the car
		// can collect the coin.
		if( other.gameObject.name.Equals( "Child_boxCOllider_Left" ) || other.gameObject.name.Equals( "Child_boxCOllider_Right" ) )
		{
			return;
		}
		
		if( other.transform.root.gameObject == scene01_ctrl.Player_car )
		{

			gameObject.SetActive(false);
			
			scene01_ctrl.sliver_count ++ ;

			GameObject.FindWithTag( "ALL_game_SOUND" ).GetComponent<totalALL_net>().play_audio_gold_money___Trigger();
			// Blocks a second count from another collider entering in the same step before the
			// object deactivates; reset___do_once, or the coin shown again on the next lap, allows reuse.
			do_once = true;
		}


	}

	public void reset___do_once()
	{
		do_once = false;
	}
}
