/*
 * Grows the object's uniform scale each frame by a factor of 1 + big_speed * Time.deltaTime. Once
 * localScale.x exceeds big_limit, it snaps back to begin_scale, giving a repeating grow-and-reset
 * pulse.
 */
using UnityEngine;

public class auto_pingPong_scale : MonoBehaviour 
{
    public int move_type = 1; // 1 是先变大再变小的类型

    public float begin_scale = 1f; // 初始化 大小
    public float big_limit = 1f;
    public float small_limit = 1f;

    public float big_speed = 1.05f; // 变大的速度
    public float small_speed = 0.95f;// 缩小的速度

	void Start () 
	{
	
	}

	void Update () 
	{
        this.auto_move();
	}

    void auto_move()
    {
        if (transform.localScale.x > big_limit)
        {
            move_type = 1;
            // The reset rebuilds the scale as uniform, so a non-uniform scale set in the editor is
            // lost after the first cycle.
            transform.localScale = new Vector3(begin_scale, begin_scale, begin_scale);
        }

        if (transform.localScale.x < small_limit)
        {
            move_type = 1;
        }

      
        switch(move_type)
        {
            case 1:
            transform.localScale *=1+  big_speed * Time.deltaTime;
                break;

            case 2:
                break;

            default:
                transform.localScale *= 1 + big_speed * Time.deltaTime;
                break;
        }
    }
}
