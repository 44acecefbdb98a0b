/*
 * Acts as a finish line for every car. While a collider stays inside, each AI car on its required
 * lap is recorded once with its time and gold, then stopped. When the player car crosses, the race
 * ends: play counts, map unlocks, best times and achievements are updated, the result panel is
 * filled, and totalALL_net.state_Value is set to 8 so later calls return early. Places come from
 * the shared totalALL_net.playerCar_current_PaiMing, which goes up by one for each AI finisher, so
 * the player's place is its value at the crossing. AI cars still racing then get a failure row.
 */
using UnityEngine;
using System.Collections;

public class finish_trigger : MonoBehaviour {
	
	private scene01_control_net scene01_ctrl;
	private totalALL_net totalALL_net_script;
	private int count_can_do;
	
	public GameObject[] AI_cars = new GameObject[5];

    /// <summary>
    /// Indexed by map number from chooseMap02.current_showMap. Entry 0 is 0 and the rest are 1, so
    /// every map uses unlock type 1, which opens the next map only on first place.
    /// </summary>
    public static int[] unlock_Map_type = new int[] 
    {
     0,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1
    };


	/// <summary>
	/// Needs objects tagged sceneControl and ALL_game_SOUND in the scene. AI_cars is replaced by
	/// the controller's own array, so the five-slot default above is discarded.
	/// </summary>
	void Start () {
		scene01_ctrl = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		totalALL_net_script = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>();
		
		AI_cars = scene01_ctrl.AI_car;
	}
	
	void Update () {
	}
	
	
	/// <summary>
	/// Places 1 to 3 read the per-map tables Map_1st__money, Map_2nd__money and Map_3rd__money at
	/// index stage; any other place gives 0. In match type 2 the amount is multiplied by ten, so a
	/// table value of 150 becomes 1500.
	/// </summary>
	public static int gold_get( int _PaiMing , int stage )
	{
		int gold = 0;
		switch( _PaiMing )
		{
		case 1:		gold = total_second.Map_1st__money[stage];		break;
		case 2:		gold = total_second.Map_2nd__money[stage];		break;
		case 3:		gold = total_second.Map_3rd__money[stage];		break;
		case 4:		break;
		case 5:		break;
		case 6:		break;
		}
		
		if( totalALL_net.game_Match_type == 2 ) gold *= 10;
		
		return gold;
	}
	
	
	
	void OnTriggerStay( Collider other )
	{
		
		// OnTriggerStay fires every physics step for each overlapping collider, and all of them
		// share this counter. Only calls 1, 4, 7 and so on go on. The reset is reached only on a
		// passing call: 20002 passes and becomes 0, so the next call, 1, also passes.
		count_can_do ++;
		if( count_can_do % 3 != 1 ) return;
		if ( count_can_do > 20000 ) count_can_do = 0;
		
		
		// The player branch below sets state 8 at its end, so once the player finishes, no car is
		// recorded here any more.
		if(totalALL_net.state_Value == 8 ) return;
		
		
		
		
		// Each AI branch matches the root tag to one slot: AI_car1 to 0, AI_car2 to 1, AI_car3 to
		// 2, and so on. The car must be on the required lap and not yet finished. Its gold is
		// taken from the current shared place before that place is incremented, so the next
		// finisher gets the next rank.
		if( other.gameObject.transform.root.tag == "AI_car1" && scene01_ctrl.AI_Current_lap[0] == totalALL_net.stagePass_need_lap && !scene01_ctrl.AI_car_hasFinish[0] )
		{
			string _playerName = GameObject.FindWithTag( "AI_car1" ).GetComponent<handle_AI_car_name>().car_Name;
			int gold_get_count = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
			scene01_ctrl.record_data( _playerName , scene01_ctrl.gameDuration , gold_get_count );
			
			scene01_ctrl.AI_car_hasFinish[0] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			scene01_ctrl.stop__AI_Car( 0 );
			scene01_ctrl.disable__AI_reposition_ctrl( 0 );
		}
		
		else if( other.gameObject.transform.root.tag == "AI_car3" && scene01_ctrl.AI_Current_lap[2] == totalALL_net.stagePass_need_lap  && !scene01_ctrl.AI_car_hasFinish[2])
		{
			string _playerName = GameObject.FindWithTag( "AI_car3" ).GetComponent<handle_AI_car_name>().car_Name;
			int gold_get_count = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
			scene01_ctrl.record_data( _playerName , scene01_ctrl.gameDuration , gold_get_count );
			
			scene01_ctrl.AI_car_hasFinish[2] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			scene01_ctrl.stop__AI_Car( 2 );
			scene01_ctrl.disable__AI_reposition_ctrl( 2 );
		}
		
		else if( other.gameObject.transform.root.tag == "AI_car2" && scene01_ctrl.AI_Current_lap[1] == totalALL_net.stagePass_need_lap  && !scene01_ctrl.AI_car_hasFinish[1])
		{
			string _playerName = GameObject.FindWithTag( "AI_car2" ).GetComponent<handle_AI_car_name>().car_Name;
			int gold_get_count = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
			scene01_ctrl.record_data( _playerName , scene01_ctrl.gameDuration , gold_get_count );
			
			scene01_ctrl.AI_car_hasFinish[1] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			scene01_ctrl.stop__AI_Car( 1 );
			scene01_ctrl.disable__AI_reposition_ctrl( 1 );
		}
		
		else if( other.gameObject.transform.root.tag == "AI_car4" && scene01_ctrl.AI_Current_lap[3] == totalALL_net.stagePass_need_lap  && !scene01_ctrl.AI_car_hasFinish[3])
		{
			string _playerName = GameObject.FindWithTag( "AI_car4" ).GetComponent<handle_AI_car_name>().car_Name;
			int gold_get_count = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
			scene01_ctrl.record_data( _playerName , scene01_ctrl.gameDuration , gold_get_count );
			
			scene01_ctrl.AI_car_hasFinish[3] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			scene01_ctrl.stop__AI_Car( 3 );
			scene01_ctrl.disable__AI_reposition_ctrl( 3 );
		}
		
		else if( other.gameObject.transform.root.tag == "AI_car5" && scene01_ctrl.AI_Current_lap[4] == totalALL_net.stagePass_need_lap  && !scene01_ctrl.AI_car_hasFinish[4])
		{
			string _playerName = GameObject.FindWithTag( "AI_car5" ).GetComponent<handle_AI_car_name>().car_Name;
			int gold_get_count = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
			scene01_ctrl.record_data( _playerName , scene01_ctrl.gameDuration , gold_get_count );
			
			scene01_ctrl.AI_car_hasFinish[4] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			scene01_ctrl.stop__AI_Car( 4 );
			scene01_ctrl.disable__AI_reposition_ctrl( 4 );
		}
		
		
		
		
		else if( other.transform.root.tag == "carPlayer" && scene01_ctrl.player_Current_lap == totalALL_net.stagePass_need_lap && !scene01_ctrl.AI_car_hasFinish[5] )
		{
			// Player branch: slot 5 of AI_car_hasFinish is the player's finished flag. The boost
			// flag is cleared first; then the controller's ink and obstacle coroutines are stopped
			// and handle_about_daoju_for_Restart runs.
			handle___Up_MaxSpeed__Used();
			scene01_ctrl.Stop_all_Coroutines__for_ink();
			scene01_ctrl.Stop_all_Coroutines__for_obstacle();
			scene01_ctrl.handle_about_daoju_for_Restart();
			
			
			
			// Finishing a race in a trial car ends the trial. is_trying_superCar__ST records 1 for
			// a trial and 0 otherwise, and a trial may also raise the purchase prompt.
			if( totalALL_net.is_trying_superCar )
			{    
				
				totalALL_net.is_trying_superCar = false;
				totalALL_net.is_trying_superCar__ST = 1;
				
				handle__auto_jifei_buy_SuperCar_Ask();
			}
			else 
			{
				totalALL_net.is_trying_superCar__ST = 0;
			}
			
			
			// Saved under a fixed key, unlike the per-login keys used further on.
			totalALL_net.your_play_times++;
			PlayerPrefs.SetInt( "your_play_times" , totalALL_net.your_play_times );
			PlayerPrefs.Save();
			
			
			// The rigidbody freeze comes 1.5 s later through the coroutine; the immediate stop is
			// left to stop_playerCar below.
			StartCoroutine( freeze_playerCar_on_finish() );
			
			GameObject.FindWithTag( "ALL_game_SOUND" ).GetComponent<totalALL_net>().play_audio_finishTrigger();

			scene01_ctrl.player_already_Value = -1;
			scene01_ctrl.disable_NewDriving();
			scene01_ctrl.stop_playerCar();
			scene01_ctrl.Volume_down_engine();
			
			
			scene01_ctrl.disable_reposition_ctrl();
			
			
			scene01_ctrl.auto_release_dirft_state();
			scene01_ctrl.handle_finish__reset_auto_AI_daoju_fire();
			
			
			// Both the unlock and the gold below read the same place value. It is one higher for
			// each AI car that crossed before the player.
			handle_total_unlock_NextMap();
			
			
			int gold_this_time = gold_get( totalALL_net.playerCar_current_PaiMing , chooseMap02.current_showMap );
			string _playerName = GamePlayerInfo.myBasicInfo.playerName;
			// A value of 1 takes the name from GamePlayerInfo; any other value uses
			// totalALL_net.player_name.
			if( totalALL_net.Version_is_Danji_or_Net == 1 )
			{
				scene01_ctrl.record_data( _playerName , scene01_ctrl.gameDuration , gold_this_time );
			}
			else 
			{
				scene01_ctrl.record_data( totalALL_net.player_name , scene01_ctrl.gameDuration , gold_this_time );
			}
			// Setting slot 5 blocks this branch and the last-lap tip below from running again.
			scene01_ctrl.AI_car_hasFinish[5] = true;
			// Writes a failure row with 0 gold for each AI slot from 0 to 4 still racing. AI cars
			// that finished earlier already have their row, so each AI slot ends up with exactly
			// one.
			handle_player_First_Reach_02();
			scene01_ctrl.assign_show_Result_paiMing();
			scene01_ctrl.assign_sliver_value();
			// Each of these checks reads the same final place and writes its own PlayerPrefs
			// entries.
			check_bestTime( chooseMap02.current_showMap , scene01_ctrl.gameDuration );
			handle_check_for_challege_yourself( scene01_ctrl.gameDuration );
			handle_check_for_car_god( totalALL_net.playerCar_current_PaiMing );
			check_for_always_second( totalALL_net.playerCar_current_PaiMing );
			check_for_respect_king( totalALL_net.playerCar_current_PaiMing );
			check_show_Achieve( totalALL_net.playerCar_current_PaiMing );
			
			totalALL_net.has_do_once = false;
			
			
			
			
			
			totalALL_net.state_Value = 8;
			totalALL_net_script.Panel_gameBtn.SetActive( false );
			
			//--------  界面显示安排:
			totalALL_net_script.Panel_result_obj.GetComponent<Panel_result>().assign__Label_your_time_and_rank( tool_type01.GameTime_from_float_to_string_03( scene01_ctrl.gameDuration ) , totalALL_net.playerCar_current_PaiMing );
			totalALL_net_script.Panel_result_obj.GetComponent<Panel_result>().contrl_show_on_enter();

			
			
			
		}
		
		// Shows the last-lap tip once, when the player is on the lap before the final one, and
		// only in races of more than two laps. It runs after the branches above and still depends
		// on the state check and the throttle at the top.
		if( totalALL_net.stagePass_need_lap > 2 && other.transform.root.tag == "carPlayer" && !scene01_ctrl.show_once_lastLap_tip && scene01_ctrl.player_Current_lap == totalALL_net.stagePass_need_lap - 1 && !scene01_ctrl.AI_car_hasFinish[5]  )
		{
			scene01_ctrl.car_btn_contrl.lastLap_tip.GetComponent<contrl_lastLap_tip>().contrl_show_on_enter();
			scene01_ctrl.show_once_lastLap_tip = true;
		}
	}
	
	/// <summary>
	/// Unlock type 1 needs first place, type 2 a top-two place and type 3 a top-three place. A type
	/// of 0, or any other value, unlocks nothing.
	/// </summary>
	private void handle_total_unlock_NextMap()
	{
		int unlockType = unlock_Map_type[ chooseMap02.current_showMap ];
		handle_unlock_NextMap( unlockType );
	}
	
	private void handle_unlock_NextMap( int type )
	{
		switch( type )
		{
		case 1:
			handle_unlock_type_01();
			break;
		case 2:
			handle_unlock_type_02();
			break;
		case 3:
			handle_unlock_type_03();
			break;
		}
	}
	
	private void handle_unlock_type_01()
	{
		if( totalALL_net.playerCar_current_PaiMing <= 1 )
		{
			handle_logic__unlock_NextMap();
		}
	}
	private void handle_unlock_type_02()
	{
		if( totalALL_net.playerCar_current_PaiMing <= 2 )
		{
			handle_logic__unlock_NextMap();
		}
	}
	private void handle_unlock_type_03()
	{
		if( totalALL_net.playerCar_current_PaiMing <= 3 )
		{
			handle_logic__unlock_NextMap();
		}
	}
	
	/// <summary>
	/// open_map_lv is capped at 30. Below the cap it rises by one and is saved; for example, 29
	/// becomes 30, which queues both the new-map notice and the all-places notice after 1.2 s. At
	/// 30 nothing happens.
	/// </summary>
	private void handle_logic__unlock_NextMap()
	{
		if( totalALL_net.open_map_lv < 30 )
		{
			totalALL_net.open_map_lv ++;
			// Per-login keys here and below are built from the stored playerLoginName, an
			// underscore and the field name.
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "open_map_lv" , totalALL_net.open_map_lv  );
			PlayerPrefs.Save();
			
			StartCoroutine( delay_show_unlock_Map__achieve( 1.2f , 1 ) );
			
			if( totalALL_net.open_map_lv == 30 )
			{
				StartCoroutine( delay_show_unlock_Map__achieve( 1.2f , 2 ) );
			}
		}
	}
	
	/// <summary>
	/// After the delay, type 1 calls handle_for_new_trip and type 2 calls
	/// handle_for_trip_all_place. Other types do nothing.
	/// </summary>
	private IEnumerator delay_show_unlock_Map__achieve( float time , int type )
	{
		yield return new WaitForSeconds( time );
		if( type == 1 )
		{
			chooseMap02.instance.handle_for_new_trip();
		}
		else if( type == 2)
		{
			chooseMap02.instance.handle_for_trip_all_place();
		}
	}
	
	/// <summary>
	/// Only cars 5 and 9 can raise the prompt, and only when your_money is below that car's
	/// carPriceNew entry. Car 5 passes 11 and car 9 passes 12.
	/// </summary>
	private void handle__auto_jifei_buy_SuperCar_Ask()
	{
		if( chooseCar03.current_showCar == 5 )
		{
			if( totalALL_net.your_money < totalALL_net.carPriceNew[5] )
			{
				totalALL_net.instance.auto_jifei_buy_SuperCar_Ask( 11 );
			}
		}
		else if( chooseCar03.current_showCar == 9 )
		{
			if( totalALL_net.your_money < totalALL_net.carPriceNew[9] )
			{
				totalALL_net.instance.auto_jifei_buy_SuperCar_Ask( 12 );
			}
		}
	}

	/// <summary>
	/// Goes through AI slots 0 to 4, skips finished ones, and finds each name by the tag AI_car
	/// followed by i+1.
	/// </summary>
	private void handle_player_First_Reach_02()
	{
		for( int i = 0 ; i <= 4 ; i++ )
		{
			if( scene01_ctrl.AI_car_hasFinish[ i ] ) continue;
			
			if( i == 0 )
			{
				string _playerName = GameObject.FindWithTag( "AI_car1" ).GetComponent<handle_AI_car_name>().car_Name;
				int gold_get_count = 0;
				scene01_ctrl.record_data2( _playerName , "失败..." , gold_get_count );
			}
			else if( i == 1 )
			{
				string _playerName = GameObject.FindWithTag( "AI_car2" ).GetComponent<handle_AI_car_name>().car_Name;
				int gold_get_count = 0;
				scene01_ctrl.record_data2( _playerName , "失败..." , gold_get_count );
			}
			else if( i == 2 )
			{
				string _playerName = GameObject.FindWithTag( "AI_car3" ).GetComponent<handle_AI_car_name>().car_Name;
				int gold_get_count = 0;
				scene01_ctrl.record_data2( _playerName , "失败..." , gold_get_count );
			}
			else if( i == 3 )
			{
				string _playerName = GameObject.FindWithTag( "AI_car4" ).GetComponent<handle_AI_car_name>().car_Name;
				int gold_get_count = 0;
				scene01_ctrl.record_data2( _playerName , "失败..." , gold_get_count );
			}
			else if( i == 4 )
			{
				string _playerName = GameObject.FindWithTag( "AI_car5" ).GetComponent<handle_AI_car_name>().car_Name;
				int gold_get_count = 0;
				scene01_ctrl.record_data2( _playerName , "失败..." , gold_get_count );
			}
		}
	}
	
	
	
	/// <summary>
	/// Looks the player car up by tag again when the delay ends. FreezeAll locks both its position
	/// and its rotation.
	/// </summary>
	private IEnumerator freeze_playerCar_on_finish()
	{
		yield return new WaitForSeconds( 1.5f );
		GameObject.FindWithTag( "carPlayer" ).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
	}
	
	private IEnumerator turn_off_DriverMotor_AIcars( int current_AIcar )
	{
		yield return new WaitForSeconds( 2.5f );
		AI_cars[ current_AIcar ].GetComponent<SmartAICar2_3>().enabled = false;
	}
	
	
	
	/// <summary>
	/// Place 1 shows sign 6, place 2 sign 7 and place 3 sign 8; place 6 shows sign 9, and places 4
	/// and 5 give nothing. Each flag is saved, so a sign appears once per login.
	/// </summary>
	private void check_show_Achieve( int player_currentPaiMing )
	{
		switch( player_currentPaiMing )
		{
		case 1:
			if( totalALL_net.first == 0 )
			{
				total_second.instance.handle_total__show_achieve_Sign( 6 );
				totalALL_net.first = 1;
				PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "first" , 1 );
				PlayerPrefs.Save();
			}
			break;
		case 2:
			if( totalALL_net.second == 0 )
			{
				total_second.instance.handle_total__show_achieve_Sign( 7 );
				totalALL_net.second = 1;
				PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "second" , 1 );
				PlayerPrefs.Save();
			}
			break;
		case 3:
			if( totalALL_net.third == 0 )
			{
				total_second.instance.handle_total__show_achieve_Sign( 8 );
				totalALL_net.third = 1;
				PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "third" , 1 );
				PlayerPrefs.Save();
			}
			break;
		case 6:
			if( totalALL_net.last == 0 )
			{
				total_second.instance.handle_total__show_achieve_Sign( 9 );
				totalALL_net.last = 1;
				PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "last" , 1 );
				PlayerPrefs.Save();
			}
			break;
			
		}
	}
	
	
	/// <summary>
	/// The loop only looks for currentMap among maps 1 to Map_nb. A faster time updates the time
	/// and its formatted string in memory and in PlayerPrefs; map 12, for example, uses the key
	/// ending mapbestTime012. The record is then posted to Billboard, and break stops the search.
	/// </summary>
	private void check_bestTime( int currentMap , float finishtime )
	{
		for( int i = 1 ; i <= totalALL_net.Map_nb ; i++ )
		{
			if( currentMap == i )
			{
				if( finishtime < totalALL_net.mapbestTime[i] )
				{
					string finishtimeString = tool_type01.GameTime_from_float_to_string_02( finishtime );
					
					PlayerPrefs.SetFloat( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "mapbestTime0"+i , finishtime );
					totalALL_net.mapbestTime[i] = finishtime;
					PlayerPrefs.SetString( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "mapbestTimeString0"+i , finishtimeString );
					totalALL_net.mapbestTimeString[i] = finishtimeString;
					
					PlayerPrefs.Save();
					
					
					// The record reads name|time|map index within its block of ten|car index, both
					// indexes zero-based. For example, map 14 with car 3 gives 3 and 2. A value of
					// 0 uses player_name and 1 uses the GamePlayerInfo name; any other value, or a
					// map above 30, leaves str empty.
					string str = "";
					switch( totalALL_net.Version_is_Danji_or_Net )
					{
					case 0:
						if( chooseMap02.current_showMap <= 10 )
						{
							str = "" + totalALL_net.player_name + "" + "|" + finishtimeString + "" + "|" + "" + ( chooseMap02.current_showMap - 1 ) + "" + "|" + "" + (chooseCar03.current_showCar - 1  );
						}
						else if( chooseMap02.current_showMap <= 20 )
						{
							str = "" + totalALL_net.player_name + "" + "|" + finishtimeString + "" + "|" + "" + ( chooseMap02.current_showMap - 1 - 10) + "" + "|" + "" + (chooseCar03.current_showCar - 1  );
						}
						else if( chooseMap02.current_showMap <= 30 )
						{
							str = "" + totalALL_net.player_name + "" + "|" + finishtimeString + "" + "|" + "" + ( chooseMap02.current_showMap - 1 - 20) + "" + "|" + "" + (chooseCar03.current_showCar - 1  );
						}
						break;
					case 1:
						if( chooseMap02.current_showMap <= 10 )
						{
							str = "" + GamePlayerInfo.myBasicInfo.playerName + "" + "|" + finishtimeString + "" + "|" + "" + ( chooseMap02.current_showMap - 1 ) + "" + "|" + "" + (chooseCar03.current_showCar - 1  );
						}
						else if( chooseMap02.current_showMap <= 20 )
						{
							str = "" + GamePlayerInfo.myBasicInfo.playerName + "" + "|" + finishtimeString + "" + "|" + "" + ( chooseMap02.current_showMap - 1 - 10) + "" + "|" + "" + (chooseCar03.current_showCar - 1  );
						}
						else if( chooseMap02.current_showMap <= 30 )
						{
							str = "" + GamePlayerInfo.myBasicInfo.playerName + "" + "|" + finishtimeString + "" + "|" + "" + ( chooseMap02.current_showMap - 1 - 20) + "" + "|" + "" + (chooseCar03.current_showCar - 1  );
						}
						break;
					}
					GameObject.FindWithTag("ALL_game_SOUND").GetComponent<Billboard>().post_your_Record( str );
					
					break;
				}
			}
		}
	}
	
	
	/// <summary>
	/// A time at or under the record shows sign 23 after 1 s. The target is then tightened to this
	/// time minus 3 s, so finishing in 62.5 s makes the next target 59.5 s.
	/// </summary>
	private void handle_check_for_challege_yourself( float finishtime )
	{
		if( finishtime <= totalALL_net.challege_time_record )
		{
			StartCoroutine( show_achieve_type_02( 23 ) );
			totalALL_net.challege_yourself = 1;
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "challege_yourself" , totalALL_net.challege_yourself );
			totalALL_net.challege_time_record = finishtime - 3.0f;
			PlayerPrefs.SetFloat( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "challege_time_record" , totalALL_net.challege_time_record );
			
			PlayerPrefs.Save();
		}
	}
	
	
	private IEnumerator show_achieve_type_02( int show_type_value )
	{
		yield return new WaitForSeconds( 1.0f );
		total_second.instance.handle_total__show_achieve_Sign( show_type_value );
	}
	
	/// <summary>
	/// First place marks the current map and saves that mark. check_for_car_god then checks whether
	/// every map is now marked.
	/// </summary>
	private void handle_check_for_car_god( int current_paiming )
	{
		if( current_paiming != 1 ) return;
		if( totalALL_net.car_god == 1 ) return;
		
		totalALL_net.Car_god__is_Rank_first[ chooseMap02.current_showMap ] = 1;
		PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "Car_god__is_Rank_first" + chooseMap02.current_showMap , 1 );
		
		check_for_car_god();
		
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Returns at the first map from 1 to Map_nb that has no first-place mark, so sign 17 is
	/// reached only when every map has one.
	/// </summary>
	private void check_for_car_god()
	{
		if( totalALL_net.car_god == 1 ) return;
		
		for( int i = 1 ; i <= totalALL_net.Map_nb ; i ++ )
		{
			if( totalALL_net.Car_god__is_Rank_first[ i ] != 1 )
            {
                return;
            }
        }

        if( totalALL_net.car_god == 0 )
        {
			total_second.instance.handle_total__show_achieve_Sign( 17 );
			totalALL_net.car_god = 1;
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "car_god" , 1 );
            PlayerPrefs.Save();
        }
    }

	/// <summary>
	/// Counts consecutive second places; any other place resets the count to 0. Ten in a row show
	/// sign 16 and set the flag, after which the method returns at its first line. For example, the
	/// places 2, 2, 1 leave the count at 0.
	/// </summary>
	private void check_for_always_second( int current_paiming )
	{
		if( totalALL_net.always_second == 1 ) return;
		
		if( current_paiming != 2 )
		{
			totalALL_net.always_second_count = 0;
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "always_second_count" , 0 );
            PlayerPrefs.Save();
			return;
		}
		
		totalALL_net.always_second_count ++;
		PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "always_second_count" , totalALL_net.always_second_count );
		if( totalALL_net.always_second_count >= 10 )
		{
			total_second.instance.handle_total__show_achieve_Sign( 16 );
			totalALL_net.always_second = 1;
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "always_second" , 1 );
		}
		
		PlayerPrefs.Save();
    }

	/// <summary>
	/// Uses the same streak rule for first place: ten wins in a row show sign 15.
	/// </summary>
	private void check_for_respect_king( int current_paiming )
	{
		if( totalALL_net.respect_king == 1 ) return;
		
		if( current_paiming != 1 )
		{
			totalALL_net.respect_king_count = 0;
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "respect_king_count" , 0 );
            PlayerPrefs.Save();
			return;
		}
		
		totalALL_net.respect_king_count ++;
		PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "respect_king_count" , totalALL_net.respect_king_count );
		if( totalALL_net.respect_king_count >= 10 )
		{
			total_second.instance.handle_total__show_achieve_Sign( 15 );
			totalALL_net.respect_king = 1;
			PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "respect_king" , 1 );
		}
		
		PlayerPrefs.Save();
    }

	/// <summary>
	/// Saves only when the flag was set.
	/// </summary>
	private void handle___Up_MaxSpeed__Used()
	{
		if( totalALL_net.Up_MaxSpeed_inGame == 0 ) return;
		
		totalALL_net.Up_MaxSpeed_inGame = 0;
		PlayerPrefs.SetInt( "" + PlayerPrefs.GetString( "playerLoginName" , "" ) + "_" + "Up_MaxSpeed_inGame" , totalALL_net.Up_MaxSpeed_inGame );
		PlayerPrefs.Save();
	}

}
