/*
 * Moves the object back and forth along its local X, Y or Z axis, reversing every move_need_count
 * frames. Each step is a fixed move_Speed per frame with no Time.deltaTime, so the speed depends
 * on frame rate.
 */
using UnityEngine;

public class auto_pingPong_move : MonoBehaviour 
{
    public int move_type = 1; // 1 == 往 X 2 == 往 Y 3 == 往Z

    public bool move_direction_Positive = true; // 默认为位置 , 如果切换不同的时间点 , 正负会随之改变

    public int move_need_count = 100; // 运动次数的多少  
    public int move_count;

    public float move_Speed = 1f; //  移动速度
	void Start () {
	
	}
	
	void Update ()
	{
		this.auto_move();
	}

    void auto_move()
    {
        // Counts frames. With move_need_count 100, the counter returns to 0 and the direction
        // flips every 100 frames, so each leg covers about 100 * move_Speed units.
        move_count++;
        if(move_count >=move_need_count)  //  切换运动方向
        {
            move_direction_Positive = !move_direction_Positive;
            move_count = 0;
        }

        if(move_direction_Positive)  // 正向运动
        {
            switch (move_type)
            {
                case 1:
                transform.Translate(move_Speed * Vector3.right);
                    break;

                    case 2:
                    transform.Translate(move_Speed * Vector3.up);
                    break;

                    case 3:
                    transform.Translate(move_Speed * Vector3.forward);
                    break;
            }
        }else
        {
            switch (move_type)
            {
                case 1:
                transform.Translate( move_Speed* Vector3.right * -1);
                    break;

                    case 2:
                    transform.Translate(move_Speed * Vector3.up * -1);
                    break;

                    case 3:
                    transform.Translate(move_Speed * Vector3.forward * -1);
                    break;
            }

        }

    }
}
