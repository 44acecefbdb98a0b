/*
 * Shows the introduction for the selected car by hiding every info object and then activating the
 * one at current_showCar - 1. The return button hides this screen, clears the chooser's
 * second-screen flag and shows the current car model again.
 */
using UnityEngine;

public class car_introduce : MonoBehaviour {


	#region var

	public	GameObject Panel_chooseCar ;
	private chooseCar03 ChooseCar03;

	public GameObject[] car_introduce_info = new GameObject[9];
	#endregion

	#region unity main function
	void Start () {
		// btn_return uses this cached component, so Start must run before the return button is
		// pressed.
		ChooseCar03 = Panel_chooseCar.GetComponent<chooseCar03>();
	}
	
	void Update () {

	}
	#endregion

	#region normal ctrl function
	public void contrl_show_on_enter()
	{
		for( int i = 0; i<car_introduce_info.Length; i++)
		{
			car_introduce_info[i].SetActiveRecursively(false);
		}
		// current_showCar is 1-based and must be between 1 and the array length; car 3 activates
		// index 2.
		car_introduce_info[chooseCar03.current_showCar -1].SetActiveRecursively(true);
	}

	#endregion

	#region ngui event deal
	void btn_return()
	{
		this.gameObject.SetActive( false );
		chooseCar03.is_showing_2rd_screen = false;
		ChooseCar03.contrl_show_current_car_Model(chooseCar03.current_showCar);
	}
	#endregion
}
