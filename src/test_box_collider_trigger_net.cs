/*
 * Each trigger box along the track holds an integer order value taken from its object name, plus a
 * point and heading used for repositioning. While the local car or an AI car is inside, the box
 * marks that car as inside and counts laps. For the local car it also checks driving direction and
 * carries out pending resets. On exit, the box marks the car as outside and makes its own point
 * the car's reposition target. The trigger callbacks do nothing for the local car until Update
 * sees the player car in scene01_control_net and one more second has passed.
 */
using UnityEngine;
using System.Collections;

public class test_box_collider_trigger_net : MonoBehaviour
{
	//---------------------Used by Local_Car
	public static bool is_resetCarPosition=false;
	//---------------------Used by AI_Car

	private scene01_control_net scene01_control;
	/// <summary>
	/// Taken from the object name in Start and compared with the stored progress values of the
	/// cars.
	/// </summary>
	public int boxTrigger_value;
	public bool check_lap_add=false;
	private bool hasDo_once_01=false;
	private bool hasDo_once_02=false;
	public GameObject test_local_Car;
	private reposition_Control_net rePosi_contrl;
	/// <summary>
	/// Counts distinct Time.time values seen in OnTriggerStay; only every tenth one is handled.
	/// </summary>
	private int count_can_do=0;
	private float last_step_time=-1;
	
	/// <summary>
	/// Position and forward direction used both as the reset point and as the track direction for
	/// the wrong-way check.
	/// </summary>
	public Transform transform_for_reposition;

	/// <summary>
	/// Tags AI_car1 to AI_car5 use array index 0 to 4. On the first box with check_lap_add, lap 0
	/// becomes lap 1. After that, a check_lap_add box adds a lap only once the stored value has
	/// reached totalALL_net.lap_add_need_already_Value. Every box then sets the stored value to its
	/// own value if the stored one is above the box value minus 35. Example with a box value of 60:
	/// a stored 40 becomes 60 and a stored 90 drops to 60, but a stored 20 stays 20, so a box more
	/// than 35 ahead of the last one counted is ignored.
	/// </summary>
	private void check_CurrentValue_and_lap_Add(Collider other)
	{
		//---handle Local_car Current_lap and already_Value------------------
		if(other.gameObject.transform.root.tag=="carPlayer")
		{
			if(scene01_control.player_Current_lap==0 && check_lap_add)
			{
				scene01_control.player_already_Value=boxTrigger_value;
				scene01_control.player_Current_lap=1;
			}
			else if(scene01_control.player_Current_lap>=1)
			{
				// After a lap is added the stored value equals the box value, so the clamp below
				// leaves it as it is.
				if(scene01_control.player_already_Value>=totalALL_net.lap_add_need_already_Value && check_lap_add)
				{
					scene01_control.player_already_Value=boxTrigger_value;
					scene01_control.player_Current_lap++;
					
					//when ++, the UI_ingame value changed ,------------------
					scene01_control.check_show_current_Lap_label();
					//止关掉需要关掉的东西
					scene01_control.reset_active__otherthings();


				}
				//如果一直超出去胜了，当前值就会一直++,所以需要检查出界的时候重置
				if(scene01_control.player_already_Value>(boxTrigger_value-35))
				{
					scene01_control.player_already_Value=boxTrigger_value;
				}
			}
			
		}
		
		
		
		//---handle AI_car Current_lap and already_Value------ car 1-----------------
		if(other.gameObject.transform.root.tag=="AI_car1")
		{
			// The AI branches repeat the player logic, without the UI updates.
			if(scene01_control.AI_Current_lap[0]==0 && check_lap_add)
			{
				scene01_control.AI_Current_already_Value[0]=boxTrigger_value;
				scene01_control.AI_Current_lap[0]=1;
			}
			else if(scene01_control.AI_Current_lap[0]>=1)
			{
				if(scene01_control.AI_Current_already_Value[0]>=totalALL_net.lap_add_need_already_Value && check_lap_add)
				{
					scene01_control.AI_Current_already_Value[0]=boxTrigger_value;
					scene01_control.AI_Current_lap[0]++;
					
				}
				
				//如果一直超出去胜了，当前值就会一直++,所以需要检查出界的时候重置
				if(scene01_control.AI_Current_already_Value[0]>(boxTrigger_value-35))
				{
					scene01_control.AI_Current_already_Value[0]=boxTrigger_value;
				}
			}
		}
		
		//---handle AI_car Current_lap and already_Value------ car 2-----------------
		if(other.gameObject.transform.root.tag=="AI_car2")
		{
			if(scene01_control.AI_Current_lap[1]==0 && check_lap_add)
			{
				scene01_control.AI_Current_already_Value[1]=boxTrigger_value;
				scene01_control.AI_Current_lap[1]=1;
			}
			else if(scene01_control.AI_Current_lap[1]>=1)
			{
				if(scene01_control.AI_Current_already_Value[1]>=totalALL_net.lap_add_need_already_Value && check_lap_add)
				{
					scene01_control.AI_Current_already_Value[1]=boxTrigger_value;
					scene01_control.AI_Current_lap[1]++;
				}
				
				//如果一直超出去胜了，当前值就会一直++,所以需要检查出界的时候重置
				if(scene01_control.AI_Current_already_Value[1]>(boxTrigger_value-35))
				{
					scene01_control.AI_Current_already_Value[1]=boxTrigger_value;
				}
			}
		}
		
		//---handle AI_car Current_lap and already_Value------ car 3-----------------
		if(other.gameObject.transform.root.tag=="AI_car3")
		{
			if(scene01_control.AI_Current_lap[2]==0 && check_lap_add)
			{
				scene01_control.AI_Current_already_Value[2]=boxTrigger_value;
				scene01_control.AI_Current_lap[2]=1;
			}
			else if(scene01_control.AI_Current_lap[2]>=1)
			{
				if(scene01_control.AI_Current_already_Value[2]>=totalALL_net.lap_add_need_already_Value && check_lap_add)
				{
					scene01_control.AI_Current_already_Value[2]=boxTrigger_value;
					scene01_control.AI_Current_lap[2]++;
				}
				
				//如果一直超出去胜了，当前值就会一直++,所以需要检查出界的时候重置
				if(scene01_control.AI_Current_already_Value[2]>(boxTrigger_value-35))
				{
					scene01_control.AI_Current_already_Value[2]=boxTrigger_value;
				}
			}
		}
		
		//---handle AI_car Current_lap and already_Value------ car 4-----------------
		if(other.gameObject.transform.root.tag=="AI_car4")
		{
			if(scene01_control.AI_Current_lap[3]==0 && check_lap_add)
			{
				scene01_control.AI_Current_already_Value[3]=boxTrigger_value;
				scene01_control.AI_Current_lap[3]=1;
			}
			else if(scene01_control.AI_Current_lap[3]>=1)
			{
				if(scene01_control.AI_Current_already_Value[3]>=totalALL_net.lap_add_need_already_Value && check_lap_add)
				{
					scene01_control.AI_Current_already_Value[3]=boxTrigger_value;
					scene01_control.AI_Current_lap[3]++;
				}
				
				//如果一直超出去胜了，当前值就会一直++,所以需要检查出界的时候重置
				if(scene01_control.AI_Current_already_Value[3]>(boxTrigger_value-35))
				{
					scene01_control.AI_Current_already_Value[3]=boxTrigger_value;
				}
			}
		}
		
		//---handle AI_car Current_lap and already_Value------ car 5-----------------
		if(other.gameObject.transform.root.tag=="AI_car5")
		{
			if(scene01_control.AI_Current_lap[4]==0 && check_lap_add)
			{
				scene01_control.AI_Current_already_Value[4]=boxTrigger_value;
				scene01_control.AI_Current_lap[4]=1;
			}
			else if(scene01_control.AI_Current_lap[4]>=1)
			{
				if(scene01_control.AI_Current_already_Value[4]>=totalALL_net.lap_add_need_already_Value && check_lap_add)
				{
					scene01_control.AI_Current_already_Value[4]=boxTrigger_value;
					scene01_control.AI_Current_lap[4]++;
				}
				
				//如果一直超出去胜了，当前值就会一直++,所以需要检查出界的时候重置
				if(scene01_control.AI_Current_already_Value[4]>(boxTrigger_value-35))
				{
					scene01_control.AI_Current_already_Value[4]=boxTrigger_value;
				}
			}
		}
		
	}
	
	void Start()
	{

		// The name must have more than 14 characters and end in digits after the 14th one, or
		// Substring or int.Parse throws.
		boxTrigger_value=int.Parse(this.gameObject.name.Substring(14,this.gameObject.name.Length-14));//into int for value_size_compare
		
		scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();

	}
	
	/// <summary>
	/// Waits one second after the player car appears before the trigger callbacks start handling
	/// the local car.
	/// </summary>
	IEnumerator initial_parameter()
	{
		yield return new WaitForSeconds(1);
		hasDo_once_02=true;
		test_local_Car=scene01_control.Player_car;
		rePosi_contrl=test_local_Car.GetComponent<reposition_Control_net>();
	}
	
	void Update()
	{
		
		// Starts the delayed setup only once, on the first frame the player car exists.
		if(hasDo_once_01==false)
		{
				if(scene01_control.Player_car != null)
				{
					hasDo_once_01=true;
					StartCoroutine(initial_parameter());
				}
		}
		
		
	}
	
	void OnTriggerStay(Collider other)
	{
		// This runs per overlapping collider on each physics step. The counter moves once a step,
		// so every car inside is handled on steps 1, 11, 21 and so on.
		if(Time.time!=last_step_time){ last_step_time=Time.time; count_can_do++; }
		// For example, the counts 1, 11 and 21 pass and the counts 2 to 10 return here.
		if(count_can_do%10!=1)
			return;
		// After wrapping to 0, the next step gives 1, which is handled.
		if(count_can_do>20000)
			count_can_do=0;
		//handle_AI_in_BoxCollider
		this.handle_AI_in_BoxCollider(other);
		// AI in-box flags are still updated above when the state value is 8, but everything after
		// this is skipped.
		if(totalALL_net.state_Value==8)
			return;
		
		if(hasDo_once_02==false)
			return;
		
		// Looks up the player car again when the stored reference has become null.
		if(test_local_Car==null)
		{
			test_local_Car=scene01_control.Player_car;
			rePosi_contrl=test_local_Car.GetComponent<reposition_Control_net>();
		}
		
		//---handle Local_car reposition----------------
		if(other.transform.root.gameObject==test_local_Car)
		{
			// Carries out a pending reset from inside the box, sending the car to this box's point
			// instead of the last one it exited.
			if(is_resetCarPosition)
			{
				is_resetCarPosition=false;
				StartCoroutine(reposition_localCar());
			}
			
			rePosi_contrl.is_in_BoxCollider=true;
		}
		
		
		//----handle Direction angle___________
		if(other.transform.root.gameObject==test_local_Car)
		{
			// The angle is between 0 and 180 degrees; anything over 100 means the car faces
			// against this box's track direction.
			float opposite_angle=Vector3.Angle(other.transform.root.forward,transform_for_reposition.forward);
			if(opposite_angle>100.0f && opposite_angle<=180.0f)
			{
				rePosi_contrl.is_Direction_opposite=true;
				//opposite_Start_counting
				if(rePosi_contrl.start_counting_time)
				{
					// The start time and pause snapshot are stored only on the first wrong-way
					// step, so the 2-second tip and 10-second reset timers keep running while the
					// car stays wrong-way.
					rePosi_contrl.start_counting_time=false;
					rePosi_contrl.start_opposite_Temp_time=Time.time;
					scene01_control.already_pause_Duration_for_opposite=scene01_control.pause_Duration;
				}
			}
			else
			{
				// Facing the right way again clears the flag and lets the next wrong-way step
				// start a fresh timer.
				rePosi_contrl.is_Direction_opposite=false;
				rePosi_contrl.start_counting_time=true;
			}
		}
		
		// Laps and progress values are not counted until totalALL_net.has_finish_tutorial is 1.
		if(totalALL_net.has_finish_tutorial==1)//no start count lap and home_sweet_home before finish tutorial...
			this.check_CurrentValue_and_lap_Add(other);
		
	}

	/// <summary>
	/// Same placement as in reposition_Control_net, but using this box's point.
	/// </summary>
	IEnumerator reposition_localCar()
	{
		yield return new WaitForSeconds(0.25f);
		test_local_Car.transform.rotation=transform_for_reposition.rotation;
		test_local_Car.transform.position=transform_for_reposition.position+Vector3.up*3.0f;
		test_local_Car.rigidbody.angularVelocity=Vector3.zero;
		test_local_Car.rigidbody.velocity=Vector3.zero;
	}
	
	void OnTriggerExit(Collider other)
	{
		//----handle AI out--BoxCollider-----
		this.handle_AI_out_BoxCollider(other);
		// Leaving before the delayed setup has found the car's reposition_Control_net skips the
		// local car.
		if(rePosi_contrl==null)
			return;
		
		if(other.transform.root.gameObject==test_local_Car)
		{
			
			// Starts the out-of-box timer in reposition_Control_net. If the car is still inside
			// another box, that box's next handled stay sets the flag back to true.
			rePosi_contrl.is_in_BoxCollider=false;
			
			//start reset the my_transform of local_car for reposition
			rePosi_contrl.my_last_transform=transform_for_reposition;
		}
	}
	
	/// <summary>
	/// Tags AI_car1 to AI_car5 map to AI_car index 0 to 4, and the matching AI_repositon_ctrl is
	/// marked as inside a box.
	/// </summary>
	void handle_AI_in_BoxCollider(Collider other)
	{
		//---------------------------handle AI-car is in_BoxCollider or not-------------------      car 1
		if(other.gameObject.transform.root.tag=="AI_car1")
		{
			scene01_control.AI_car[0].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=true;
		}
		//---------------------------handle AI-car is in_BoxCollider or not-------------------      car 2
		if(other.gameObject.transform.root.tag=="AI_car2")
		{
			scene01_control.AI_car[1].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=true;
		}
		//---------------------------handle AI-car is in_BoxCollider or not-------------------      car 3
		if(other.gameObject.transform.root.tag=="AI_car3")
		{
			scene01_control.AI_car[2].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=true;
		}
		//---------------------------handle AI-car is in_BoxCollider or not-------------------      car 4
		if(other.gameObject.transform.root.tag=="AI_car4")
		{
			scene01_control.AI_car[3].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=true;
		}
		//---------------------------handle AI-car is in_BoxCollider or not-------------------      car 5
		if(other.gameObject.transform.root.tag=="AI_car5")
		{
			scene01_control.AI_car[4].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=true;
		}
		
	}
	
	/// <summary>
	/// Marks the AI car as outside and makes this box's point its reposition target, in the same
	/// way as for the local car.
	/// </summary>
	void handle_AI_out_BoxCollider(Collider other)
	{
		//---------------------------handle AI-car Direction and Timing etc. --------------------------- car 1
		if(other.gameObject.transform.root.tag=="AI_car1")
		{
			scene01_control.AI_car[0].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=false;
			
			//----------start reset the my_transform of AI_car for reposition
			scene01_control.AI_car[0].GetComponent<AI_repositon_ctrl>().my_last_transform=transform_for_reposition;

		}
		
		//---------------------------handle AI-car Direction and Timing etc. --------------------------- car 2
		if(other.gameObject.transform.root.tag=="AI_car2")
		{
			scene01_control.AI_car[1].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=false;
			
			//----------start reset the my_transform of AI_car for reposition
			scene01_control.AI_car[1].GetComponent<AI_repositon_ctrl>().my_last_transform=transform_for_reposition;

		}
		
		//---------------------------handle AI-car Direction and Timing etc. --------------------------- car 3
		if(other.gameObject.transform.root.tag=="AI_car3")
		{
			scene01_control.AI_car[2].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=false;
			
			//----------start reset the my_transform of AI_car for reposition
			scene01_control.AI_car[2].GetComponent<AI_repositon_ctrl>().my_last_transform=transform_for_reposition;

		}
		
		//---------------------------handle AI-car Direction and Timing etc. --------------------------- car 4
		if(other.gameObject.transform.root.tag=="AI_car4")
		{
			scene01_control.AI_car[3].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=false;
			
			//----------start reset the my_transform of AI_car for reposition
			scene01_control.AI_car[3].GetComponent<AI_repositon_ctrl>().my_last_transform=transform_for_reposition;

		}
		
		//---------------------------handle AI-car Direction and Timing etc. --------------------------- car 5
		if(other.gameObject.transform.root.tag=="AI_car5")
		{
			scene01_control.AI_car[4].GetComponent<AI_repositon_ctrl>().is_in_BoxCollider=false;
			
			//----------start reset the my_transform of AI_car for reposition
			scene01_control.AI_car[4].GetComponent<AI_repositon_ctrl>().my_last_transform=transform_for_reposition;

		}
		
	}
	
}
