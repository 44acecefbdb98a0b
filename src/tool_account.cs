/*
 * Holds a static lookup for the reward paid after a race in one mode. An unfinished race pays a
 * flat 100. A finished race pays an amount from a table keyed by map 1 to 10 and finishing rank 1
 * to 6. The MonoBehaviour hooks are empty, and the static method can be called without an
 * instance.
 */
using UnityEngine;

public class tool_account : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	/// <summary>
	/// Example: map 9, rank 1, finished gives 2700; map 9, rank 7, finished gives 100; any map
	/// unfinished gives 100. A map outside 1 to 10, or a rank outside 1 to 6 (including zero or
	/// negative), falls to the default of 100.
	/// </summary>
	public static int decide___incom_value____from____person_Mode____NO_daoju_Mode(int map_index, int your_rank, bool has_finish){
		int incom_value = 0;
		// Every map, listed or not, pays the same 100 for an unfinished race.
		if(!has_finish){
			switch(map_index){
				case 1:
					incom_value = 100;
				break;
				case 2:
					incom_value = 100;
				break;
				case 3:
					incom_value = 100;
				break;
				case 4:
					incom_value = 100;
				break;
				case 5:
					incom_value = 100;
				break;
				case 6:
					incom_value = 100;
				break;
				case 7:
					incom_value = 100;
				break;
				case 8:
					incom_value = 100;
				break;
				case 9:
					incom_value = 100;
				break;
				case 10:
					incom_value = 100;
				break;
				default:
					incom_value = 100;
				break;
			}
		}else{
			switch(map_index){
				case 1:
					// Map 1 pays 2500 for first, the lowest first-place amount in the table.
					switch(your_rank){
						case 1:
							incom_value = 2500;
						break;
						case 2:
							incom_value = 1100;
						break;
						case 3:
							incom_value = 550;
						break;
						case 4:
							incom_value = 300;
						break;
						case 5:
							incom_value = 250;
						break;
						case 6:
							// Sixth place pays 150 on all ten maps.
							incom_value = 150;
						break;
						// Ranks beyond 6, and zero or negative ranks, get the base 100.
						default:
							incom_value = 100;
						break;
					}
				break;
				case 2:
					// Maps 2 and 5 share one row: 2600, 1200, 650, 400, 350, 150. Maps 3, 4 and 7
					// share another: 2600, 1150, 650, 350, 250, 150.
					switch(your_rank){
						case 1:
							incom_value = 2600;
						break;
						case 2:
							incom_value = 1200;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 400;
						break;
						case 5:
							incom_value = 350;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 3:
					switch(your_rank){
						case 1:
							incom_value = 2600;
						break;
						case 2:
							incom_value = 1150;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 350;
						break;
						case 5:
							incom_value = 250;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 4:
					switch(your_rank){
						case 1:
							incom_value = 2600;
						break;
						case 2:
							incom_value = 1150;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 350;
						break;
						case 5:
							incom_value = 250;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 5:
					switch(your_rank){
						case 1:
							incom_value = 2600;
						break;
						case 2:
							incom_value = 1200;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 400;
						break;
						case 5:
							incom_value = 350;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 6:
					// Maps 6, 8 and 10 pay 2650 for first but differ lower down; for example,
					// fifth place is 250 on map 6 and 200 on maps 8 and 10.
					switch(your_rank){
						case 1:
							incom_value = 2650;
						break;
						case 2:
							incom_value = 1150;
						break;
						case 3:
							incom_value = 600;
						break;
						case 4:
							incom_value = 300;
						break;
						case 5:
							incom_value = 250;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 7:
					switch(your_rank){
						case 1:
							incom_value = 2600;
						break;
						case 2:
							incom_value = 1150;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 350;
						break;
						case 5:
							incom_value = 250;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 8:
					switch(your_rank){
						case 1:
							incom_value = 2650;
						break;
						case 2:
							incom_value = 1200;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 300;
						break;
						case 5:
							incom_value = 200;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 9:
					// Map 9 pays the most for first, 2700.
					switch(your_rank){
						case 1:
							incom_value = 2700;
						break;
						case 2:
							incom_value = 1200;
						break;
						case 3:
							incom_value = 600;
						break;
						case 4:
							incom_value = 300;
						break;
						case 5:
							incom_value = 200;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				case 10:
					switch(your_rank){
						case 1:
							incom_value = 2650;
						break;
						case 2:
							incom_value = 1150;
						break;
						case 3:
							incom_value = 650;
						break;
						case 4:
							incom_value = 300;
						break;
						case 5:
							incom_value = 200;
						break;
						case 6:
							incom_value = 150;
						break;
						default:
							incom_value = 100;
						break;
					}
				break;
				// An unknown map pays 100 even for a finished race.
				default:
					incom_value = 100;
				break;
			}
		}
		return incom_value;
	}
}
