/*
 * Sets up and watches the player's car. Start finds totalALL_net through the ALL_game_SOUND tag
 * and the speed display on its Panel_gameBtn. It then tunes CarControllerV2 torque, top speed and
 * gas level, plus the wind threshold, from chooseCar03.current_showCar and the car's upgrade level
 * in totalALL_net.car_total_lv. Each frame Update turns the rigidbody's speed into a display
 * number, shows it, and toggles a wind effect inside timed windows. Collisions with layers 11, 12
 * and 14 spawn explosion prefabs at the contact point.
 */
using UnityEngine;
using System.Collections;

public class handle_other_things : MonoBehaviour {
	
public GameObject shadow_obj;

private totalALL_net total_ALL_net;
private Car_btn_contrl_net car_btn_contrl;
private CarControllerV2 CarControllerV2_player;

public int car_speed = 245;
public Transform spider_point;
public GameObject wind_effect;

/// <summary>
/// Speed above which the wind effect shows; the assigned value is kept when the car number is
/// outside 1 to 10.
/// </summary>
public int car_speed_limit_for_wind = 200;
private float last_timepoint;
private bool can_check_for_has_wind;
/// <summary>
/// Seconds of real time between the openings of wind-check windows.
/// </summary>
private float time_interval = 5.0f;

public GameObject explosionPrefab;
public GameObject explosionPrefab_big;

public void turn_on_shadow()
{
	// A missing shadow object is tolerated; both shadow toggles then do nothing.
	if( shadow_obj == null ) return;
	
	shadow_obj.SetActive(true);
}

public void turn_off_shadow()
{
	if( shadow_obj == null ) return;
	
	shadow_obj.SetActive(false);
}

void Start () {

    total_ALL_net = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>();
	car_btn_contrl = total_ALL_net.Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
	
	decide_car_speed_limit_for_wind( chooseCar03.current_showCar );
	last_timepoint = Time.realtimeSinceStartup;

	// Fetched before the decide_player_* calls below, because each of them writes to it.
	CarControllerV2_player = gameObject.GetComponent<CarControllerV2>();
	
	decide_player_data__torque();
	decide_player_data__MaxSpeed();
	decide_player__gas_lv();
	
}

void decide_player__gas_lv()
{
	// Gas level equals the car number for cars 1 to 10; any other number leaves Test__gas_lv
	// unchanged.
	switch( chooseCar03.current_showCar )
	{
	    case 1:
		CarControllerV2_player.Test__gas_lv = 1;
		break;
	    case 2:
		CarControllerV2_player.Test__gas_lv = 2;
		break;
	    case 3:
		CarControllerV2_player.Test__gas_lv = 3;
		break;
	    case 4:
		CarControllerV2_player.Test__gas_lv = 4;
		break;
	    case 5:
		CarControllerV2_player.Test__gas_lv = 5;
		break;
	    case 6:
		CarControllerV2_player.Test__gas_lv = 6;
		break;
	    case 7:
		CarControllerV2_player.Test__gas_lv = 7;
		break;
	    case 8:
		CarControllerV2_player.Test__gas_lv = 8;
		break;
	    case 9:
		CarControllerV2_player.Test__gas_lv = 9;
		break;
	    case 10:
		CarControllerV2_player.Test__gas_lv = 10;
		break;
	}
}
	
void Update () {
	
	float now_timepoint = Time.realtimeSinceStartup;

	// A window opens every 5 real-time seconds: checks become allowed, and close_wind_effect ends
	// them 2 seconds later. The effect can therefore show only inside these windows.
	// can_check_for_has_wind starts false, so nothing shows before the first window.
	if( now_timepoint > ( last_timepoint + time_interval ) )
	{
		last_timepoint = now_timepoint;
		
		can_check_for_has_wind = true;
		
		StartCoroutine(close_wind_effect());
	}
	
	// Example: a velocity magnitude of 40 gives 240.
	car_speed = (int)( rigidbody.velocity.magnitude * 6.0f );
	
	update_for_wind_effect( car_speed );
	
	// The cap comes after the wind check, so only the display receives the clamped value.
	if( car_speed > 999 ) car_speed = 999 ;

	car_btn_contrl.contrl_show_speed( car_speed );

}

public void update_for_wind_effect( int _car_Speed )
{
	if( can_check_for_has_wind == false ) return;
	
	if( _car_Speed > car_speed_limit_for_wind )
	{
		wind_effect.SetActive(true);
	}
	else
	{
		wind_effect.SetActive(false);
	}
}

void decide_car_speed_limit_for_wind( int current_ShowCar )
{
	// Thresholds rise from 176 for car 1 to 227 for car 10 and are compared against the display
	// speed.
	switch( current_ShowCar )
	{
	    case 1:
		car_speed_limit_for_wind = 176 ;
		break;
	    case 2:
		car_speed_limit_for_wind = 180 ;
		break;
	    case 3:
		car_speed_limit_for_wind = 184 ;
		break;
	    case 4:
		car_speed_limit_for_wind = 188 ;
		break;
	    case 5:
		car_speed_limit_for_wind = 192 ;
		break;
	    case 6:
		car_speed_limit_for_wind = 196 ;
		break;
	    case 7:
		car_speed_limit_for_wind = 201 ;
		break;
	    case 8:
		car_speed_limit_for_wind = 207 ;
		break;
	    case 9:
		car_speed_limit_for_wind = 217 ;
		break;
	    case 10:
		car_speed_limit_for_wind = 227 ;
		break;
	}
}

IEnumerator close_wind_effect()
{
	yield return new WaitForSeconds(2f);
	can_check_for_has_wind = false;
	wind_effect.SetActive(false);
}

public void reset_wind_effect()
{
	// Hides the effect without closing the current window, so Update can show it again while
	// checks are still allowed.
	wind_effect.SetActive(false);
}

void OnCollisionEnter( Collision collision )
{
	// Guards the contacts[0] reads below against a collision with no contact points.
	if( collision.contacts.Length == 0 ) return;
	
	// Layers 11 and 12 get the large explosion and layer 14 the small one; other layers spawn
	// nothing. Only the first contact point is used.
	if( ( collision.contacts[0].otherCollider.gameObject.layer == 11 ) || ( collision.contacts[0].otherCollider.gameObject.layer == 12 ) )
	{
		ContactPoint contact = collision.contacts[ 0 ];
	    // Turns the prefab so its up axis follows the surface normal at the contact.
	    Quaternion rot = Quaternion.FromToRotation( Vector3.up , contact.normal );
        Vector3 pos = contact.point;
            
        Instantiate( explosionPrefab_big , pos , rot );
	}
	else if( collision.contacts[0].otherCollider.gameObject.layer == 14 )
	{
		ContactPoint contact = collision.contacts[ 0 ];
	    Quaternion rot = Quaternion.FromToRotation( Vector3.up , contact.normal );
        Vector3 pos = contact.point;
            
        Instantiate( explosionPrefab , pos , rot );
	}
}

void decide_player_data__torque()
{
	switch( chooseCar03.current_showCar )
	{
	    case 1:
		CarControllerV2_player.EngineTorque = 650 ;
		break;
	    case 2:
		CarControllerV2_player.EngineTorque = 670 ;
		break;
	    case 3:
		CarControllerV2_player.EngineTorque = 700 ;
		break;
	    case 4:
		CarControllerV2_player.EngineTorque = 720 ;
		break;
	    case 5:
		CarControllerV2_player.EngineTorque = 740 ;
		break;
	    case 6:
		CarControllerV2_player.EngineTorque = 770 ;
		break;
	    case 7:
		CarControllerV2_player.EngineTorque = 790 ;
		break;
	    case 8:
		CarControllerV2_player.EngineTorque = 810 ;
		break;
	    case 9:
		CarControllerV2_player.EngineTorque = 840 ;
		break;
	    case 10:
		CarControllerV2_player.EngineTorque = 850 ;
		break;
	}
	// Overrides the table for cars 6 and up, so cars 6 to 10 all start from 770.
	if( chooseCar03.current_showCar >= 6 )
	{
		CarControllerV2_player.EngineTorque = 770 ;
	}
	
	// The array is indexed by the car number itself. Upgrade level n from 2 to 9 adds 3 × (n − 1),
	// and other levels add nothing. Example: car 8 at level 5 gives 770 + 12 = 782.
	switch( totalALL_net.car_total_lv[ chooseCar03.current_showCar ] )
	{
	       case 1:
		   break;
	       case 2:
		   CarControllerV2_player.EngineTorque += 3 ;
	           break;
	       case 3:
		   CarControllerV2_player.EngineTorque += 6 ;
	           break;
	       case 4:
		   CarControllerV2_player.EngineTorque += 9 ;
	           break;
	       case 5:
		   CarControllerV2_player.EngineTorque += 12 ;
	           break;
	       case 6:
		   CarControllerV2_player.EngineTorque += 15 ;
	           break;
	       case 7:
		   CarControllerV2_player.EngineTorque += 18 ;
	           break;
	       case 8:
		   CarControllerV2_player.EngineTorque += 21 ;
	           break;
	       case 9:
		   CarControllerV2_player.EngineTorque += 24 ;
	           break;
	}
}

/// <summary>
/// Alternative torque table with larger bases, 10 added per level above 1, and no override for cars
/// 6 and up.
/// </summary>
void decide_player_data__torque_old()
{
	switch( chooseCar03.current_showCar )
	{
	    case 1:
		CarControllerV2_player.EngineTorque = 650 ;
		break;
	    case 2:
		CarControllerV2_player.EngineTorque = 700 ;
		break;
	    case 3:
		CarControllerV2_player.EngineTorque = 750 ;
		break;
	    case 4:
		CarControllerV2_player.EngineTorque = 770 ;
		break;
	    case 5:
		CarControllerV2_player.EngineTorque = 790 ;
		break;
	    case 6:
		CarControllerV2_player.EngineTorque = 850 ;
		break;
	    case 7:
		CarControllerV2_player.EngineTorque = 870 ;
		break;
	    case 8:
		CarControllerV2_player.EngineTorque = 890 ;
		break;
	    case 9:
		CarControllerV2_player.EngineTorque = 950 ;
		break;
	    case 10:
		CarControllerV2_player.EngineTorque = 1000 ;
		break;
	}
	
	switch( totalALL_net.car_total_lv[ chooseCar03.current_showCar ] )
	{
	       case 1:
		   break;
	       case 2:
		   CarControllerV2_player.EngineTorque += 10 ;
	           break;
	       case 3:
		   CarControllerV2_player.EngineTorque += 20 ;
	           break;
	       case 4:
		   CarControllerV2_player.EngineTorque += 30 ;
	           break;
	       case 5:
		   CarControllerV2_player.EngineTorque += 40 ;
	           break;
	       case 6:
		   CarControllerV2_player.EngineTorque += 50 ;
	           break;
	       case 7:
		   CarControllerV2_player.EngineTorque += 60 ;
	           break;
	       case 8:
		   CarControllerV2_player.EngineTorque += 70 ;
	           break;
	       case 9:
		   CarControllerV2_player.EngineTorque += 80 ;
	           break;
	}
}

/// <summary>
/// Base 110 plus 5 per car number above 1, plus 1 per upgrade level above 1. Example: car 3 at
/// level 4 gives 120 + 3 = 123.
/// </summary>
void decide_player_data__MaxSpeed()
{
	switch( chooseCar03.current_showCar )
	{
	    case 1:
		CarControllerV2_player.maxSpeed = 110.0f ;
		break;
	    case 2:
		CarControllerV2_player.maxSpeed = 115.0f ;
		break;
	    case 3:
		CarControllerV2_player.maxSpeed = 120.0f ;
		break;
	    case 4:
		CarControllerV2_player.maxSpeed = 125.0f ;
		break;
	    case 5:
		CarControllerV2_player.maxSpeed = 130.0f ;
		break;
	    case 6:
		CarControllerV2_player.maxSpeed = 135.0f ;
		break;
	    case 7:
		CarControllerV2_player.maxSpeed = 140.0f ;
		break;
	    case 8:
		CarControllerV2_player.maxSpeed = 145.0f ;
		break;
	    case 9:
		CarControllerV2_player.maxSpeed = 150.0f ;
		break;
	    case 10:
		CarControllerV2_player.maxSpeed = 155.0f ;
		break;
	}
	
	switch( totalALL_net.car_total_lv[ chooseCar03.current_showCar ] )
	{
	       case 1:
		   break;
	       case 2:
		   CarControllerV2_player.maxSpeed += 1.0f ;
	           break;
	       case 3:
		   CarControllerV2_player.maxSpeed += 2.0f ;
	           break;
	       case 4:
		   CarControllerV2_player.maxSpeed += 3.0f ;
	           break;
	       case 5:
		   CarControllerV2_player.maxSpeed += 4.0f ;
	           break;
	       case 6:
		   CarControllerV2_player.maxSpeed += 5.0f ;
	           break;
	       case 7:
		   CarControllerV2_player.maxSpeed += 6.0f ;
	           break;
	       case 8:
		   CarControllerV2_player.maxSpeed += 7.0f ;
	           break;
	       case 9:
		   CarControllerV2_player.maxSpeed += 8.0f ;
	           break;
	}
}

/// <summary>
/// Flatter variant: 110 plus 3.5 per car number above 1, plus 0.7 per level above 1.
/// </summary>
void decide_player_data__MaxSpeed_test_01()
{
	switch( chooseCar03.current_showCar )
	{
	    case 1:
		CarControllerV2_player.maxSpeed = 110.0f ;
		break;
	    case 2:
		CarControllerV2_player.maxSpeed = 113.5f ;
		break;
	    case 3:
		CarControllerV2_player.maxSpeed = 117.0f ;
		break;
	    case 4:
		CarControllerV2_player.maxSpeed = 120.5f ;
		break;
	    case 5:
		CarControllerV2_player.maxSpeed = 124.0f ;
		break;
	    case 6:
		CarControllerV2_player.maxSpeed = 127.5f ;
		break;
	    case 7:
		CarControllerV2_player.maxSpeed = 131.0f ;
		break;
	    case 8:
		CarControllerV2_player.maxSpeed = 134.5f ;
		break;
	    case 9:
		CarControllerV2_player.maxSpeed = 138.0f ;
		break;
	    case 10:
		CarControllerV2_player.maxSpeed = 141.5f ;
		break;
	}
	
	switch( totalALL_net.car_total_lv[ chooseCar03.current_showCar ] )
	{
	       case 1:
		   break;
	       case 2:
		   CarControllerV2_player.maxSpeed += 0.7f ;
	           break;
	       case 3:
		   CarControllerV2_player.maxSpeed += 1.4f ;
	           break;
	       case 4:
		   CarControllerV2_player.maxSpeed += 2.1f ;
	           break;
	       case 5:
		   CarControllerV2_player.maxSpeed += 2.8f ;
	           break;
	       case 6:
		   CarControllerV2_player.maxSpeed += 3.5f ;
	           break;
	       case 7:
		   CarControllerV2_player.maxSpeed += 4.2f ;
	           break;
	       case 8:
		   CarControllerV2_player.maxSpeed += 4.9f ;
	           break;
	       case 9:
		   CarControllerV2_player.maxSpeed += 5.6f ;
	           break;
	}
}

}
