/*
 * Moves an object along world X or Y at move_speed per second, within a range marked by
 * transform_begin and transform_end. With type_reset it moves one way and jumps back to
 * transform_begin after passing transform_end. With type_go_and_back it flips move_direction at
 * the ends. Update moves first and then checks limits, so each check sees the position after this
 * frame's step.
 */
using UnityEngine;

public class auto_move_arrow : MonoBehaviour 
{
	public auto_move_arrow.move_TYPE my_type;

	public int move_direction = 1; //默认为向右  ,,,  1 == 由左至右 , 2 == 由右至左  如果是上下移动  1 == 由上到下 , 2 == 由下到上

	public Transform transform_begin;
	public Transform transform_end;

	/// <summary>
	/// Under type_reset, 1 moves right and 2 moves left. Under type_go_and_back, 1 and 2 move along
	/// X (2 swaps what each move_direction means) and 5 moves along Y. 3 and 4 do not move.
	/// </summary>
	public int move_type =1;

	public float move_speed =1f;

	/// <summary>
	/// Picks the axis and comparison the limit checks apply. For example, type_reset with move_type
	/// 1 (rightward) pairs with limit_type 1, which resets once local x passes transform_end.
	/// </summary>
	public int limit_type = 1;

	void Start () 
	{
	
	}

	void Update () 
	{
		if(my_type == auto_move_arrow.move_TYPE.type_reset)
		{
			switch(move_type)
			{
				case 1:
					this.transform.Translate(Vector3.right * Time.deltaTime * move_speed,Space.World);
				break;

				case 2:
					this.transform.Translate(Vector3.right * -1 * Time.deltaTime * move_speed,Space.World);
				break;

				case 3:
				break;

				case 4:
				break;
			}
		}
		else if(my_type == auto_move_arrow.move_TYPE.type_go_and_back)
		{
			switch(move_type)
			{
				case 1:
					if(move_direction ==1)
				{
					this.transform.Translate(Vector3.right * Time.deltaTime * move_speed,Space.World);
				}else if(move_direction ==2)
				{
					this.transform.Translate(Vector3.right * -1 * Time.deltaTime * move_speed,Space.World);
				}
				break;

				case 2:
				if(move_direction ==1)
				{
					this.transform.Translate(Vector3.right * -1 * Time.deltaTime * move_speed,Space.World);
				}else if(move_direction ==2)
				{
					this.transform.Translate(Vector3.right  * Time.deltaTime * move_speed,Space.World);
				}
				break;

				case 3:
				break;

				case 4:
				break;

				case 5:
				if(move_direction ==1)
				{
					this.transform.Translate(Vector3.up * Time.deltaTime * move_speed,Space.World);
				}else if(move_direction ==2)
				{
					this.transform.Translate(Vector3.up * -1 * Time.deltaTime * move_speed,Space.World);
				}
				break;
			}
		}	


		if(my_type == auto_move_arrow.move_TYPE.type_reset)
		{
			check_move_limit();
		}
		else if(my_type == auto_move_arrow.move_TYPE.type_go_and_back)
		{
			check_move_limit_02();
		}
	}
	
	/// <summary>
	/// Compares local positions but resets with the world position. These only line up when both
	/// markers share this object's parent.
	/// </summary>
	public void check_move_limit()
	{
		switch(limit_type)
		{
			case 1:
				if(this.transform.localPosition.x > transform_end.localPosition.x)
				{
					this.transform.position = transform_begin.position;
				}
			break;

			case 2:
				if(this.transform.localPosition.x < transform_end.localPosition.x)
				{
					this.transform.position = transform_begin.position;
				}
			break;

			case 3:
				if(this.transform.localPosition.y < transform_end.localPosition.y)
				{
					this.transform.position = transform_begin.position;
				}
			break;

			case 4:
				if(this.transform.localPosition.y > transform_end.localPosition.y)
				{
					this.transform.position = transform_begin.position;
				}
			break;
		}
	}

	/// <summary>
	/// Cases 1, 2 and 5 reverse at both ends and snap onto the marker reached. Cases 3 and 4 only
	/// reset to transform_begin. Case 888 flips move_direction on local X without snapping.
	/// </summary>
	public void check_move_limit_02()
	{
		switch(limit_type)
		{
			case 1:
				// With move_type 2, direction 1 moves left toward transform_end and direction 2
				// moves right toward transform_begin. This case bounces between them when end lies
				// left of begin.
				if(this.transform.position.x < transform_end.position.x)
				{
					move_direction =2;
					this.transform.position = transform_end.position;
				}
				else if( this.transform.position.x > transform_begin.position.x)
				{
					move_direction =1;
					this.transform.position = transform_begin.position;
				}
			break;

			case 2:
				if(this.transform.position.x > transform_end.position.x)
				{
					move_direction =1;
					this.transform.position = transform_end.position;
				}
				else if( this.transform.position.x < transform_begin.position.x)
				{
					move_direction =2;
					this.transform.position = transform_begin.position;
				}
			break;

			case 3:
				if(this.transform.localPosition.y < transform_end.localPosition.y)
				{
					this.transform.position = transform_begin.position;
				}
			break;

			case 4:
				if(this.transform.localPosition.y > transform_end.localPosition.y)
				{
					this.transform.position = transform_begin.position;
				}
			break;

			case 5:
				if(this.transform.position.y > transform_end.position.y)
				{
					move_direction =2;
					this.transform.position = transform_end.position;
				}
				else if( this.transform.position.y < transform_begin.position.y)
				{
					move_direction =1;
					this.transform.position = transform_begin.position;
				}
			break;

			case 888:
				if(this.transform.localPosition.x > transform_end.localPosition.x)
				{
					move_direction =2;
				}
				else if( this.transform.localPosition.x < transform_begin.localPosition.x)
				{
					move_direction =1;
				}
			break;
		}
	}

	public enum move_TYPE
	{
		type_reset = 0,
		type_go_and_back = 1
	}
}
