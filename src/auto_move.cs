/*
 * Slides this object toward right_posi or left_posi using a frame-rate-scaled Lerp and snaps it to
 * the target on arrival. Arriving on the right notifies chooseCar03.instance. Arriving on the left
 * starts another auto_move moving right, picked by show_which_one, and then hides this object.
 */
using UnityEngine;

public class auto_move : MonoBehaviour 
{
	public int use_type = 1;

	public int move_dir_type = 1;
	
	public float smooth_speed = 1f;

	public Transform right_posi,left_posi;

    bool is_moving;

    public GameObject sign__Next_car_Level, sign__Last_car_Level;

    /// <summary>
    /// 1 chooses sign__Next_car_Level and 2 chooses sign__Last_car_Level; other values start
    /// neither.
    /// </summary>
    int show_which_one = 1;

	void Start () 
	{
	
	}


	void Update ()
	{
		switch(move_dir_type)
		{
			case 1:
				if(is_moving)
				{
					this.transform.position = Vector3.Lerp(this.transform.position,right_posi.position,Time.deltaTime * smooth_speed);

					// Lerp only approaches the target, so the 0.05 cutoff ends the move and the
					// snap removes the remainder.
					if(Vector3.Distance(this.transform.position,right_posi.position) <0.05f)
					{
						is_moving =false;
						this.transform.position = right_posi.position;
						chooseCar03.instance.contrl__sign_car_Level_on_enter();
					}
				}
			break;

			case 2:
				if(is_moving)
				{
					this.transform.position = Vector3.Lerp(this.transform.position,left_posi.position,Time.deltaTime * smooth_speed);
					
					if(Vector3.Distance(this.transform.position,left_posi.position) <0.05f)
					{
						is_moving =false;
						this.transform.position = left_posi.position;
                        trigger_move_other_thing();
						this.gameObject.SetActive(false);
					}
				}		
			break;
		}
	
	}

	public void start_moving_right()
	{
		is_moving = true;
		move_dir_type = 1;
		this.gameObject.SetActive(true);
	}

    public void start_moving_left(int _show_which_one)
	{
		is_moving = true;
		move_dir_type = 2;
        show_which_one = _show_which_one;

		this.gameObject.SetActive(true);
	}

    void trigger_move_other_thing()
    {
		
		switch(show_which_one)
		{
			case 1:
			sign__Next_car_Level.GetComponent<auto_move>().start_moving_right();
			break;

			case 2:
			sign__Last_car_Level.GetComponent<auto_move>().start_moving_right();
			break;

		}

    } // end of trigger move other thing ;
}
