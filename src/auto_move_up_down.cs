/*
 * Moves an object along world Y at move_speed per second between transform_down and transform_up.
 * move_type 1 moves up and 2 moves down. At each bound the object is snapped onto it and move_type
 * is reassigned.
 */
using UnityEngine;

public class auto_move_up_down : MonoBehaviour 
{
    public Transform transform_down; //移动范围  下界

    public Transform transform_up; //移动范围 上界

    /// <summary>
    /// With 1, check_limit reverses at each bound, so the object bounces. With 2,
    /// check_limit_opposite keeps the direction, so the object stays pinned at the bound it
    /// reached.
    /// </summary>
    public int Direction_type = 1; //  1  == 死循环  ,, 2 == 循环往返


    public float move_speed =1f;

    public int move_type =1;

	void Start () {
	check_limit();
	}
	

	void Update () {

		if(move_type ==1)
		{
			this.transform.Translate(Vector3.up * Time.deltaTime * move_speed,Space.World);
		}
		if(move_type ==2)
		{
			this.transform.Translate(Vector3.up * -1 * Time.deltaTime * move_speed,Space.World);
		}

		if(Direction_type ==1)
		{
			check_limit();
		}
		if(Direction_type ==2)
		{
			check_limit_opposite();
		}
	}

	void check_limit()
	{

		if(this.transform.position.y > transform_up.position.y)
		{
			this.transform.position = transform_up.position;
			move_type =2;		
		}

		if(this.transform.position.y < transform_down.position.y)
		{
			this.transform.position = transform_down.position;
			move_type =1;
		}

	}

	void check_limit_opposite()
	{

		if(this.transform.position.y > transform_up.position.y)
		{
			this.transform.position = transform_up.position;
			move_type =1;		
		}

		if(this.transform.position.y < transform_down.position.y)
		{
			this.transform.position = transform_down.position;
			move_type =2;
		}
	}
}
