/*
 * Pulses the uniform scale between small_scale_limit and small_scale_limit + length_distance using
 * Mathf.PingPong on Time.time. With use_type 1 it animates only while chooseMap02.current_showMap
 * equals your_map_index, and otherwise keeps its last scale. use_type 2 animates every frame.
 */
using UnityEngine;

public class auto_scale_pingPong : MonoBehaviour
{
	public float small_scale_limit  = 0.8f;
	public float length_distance = 0.2f;

	public float scale_speed = 0.1f;

	public float current_value;

	public int your_map_index = 1;

	public int use_type = 1; // ==1 地图选择时的旋转放大箭头  , 2== 车辆选择时的下一图标闪动
	
	void Start () 
	{
	}

	void Update () 
	{

		switch(use_type)
		{
			case 1:
				if( chooseMap02.current_showMap != your_map_index)
				{
					return;
				}
			break;

			case 2:

			break;
		}

		switch(use_type)
		{
			case 1:
				current_value = small_scale_limit + Mathf.PingPong(Time.time * scale_speed , length_distance); 
			this.transform.localScale = new Vector3(current_value, current_value, current_value);
			break;

			case 2:
				current_value = small_scale_limit + Mathf.PingPong(Time.time * scale_speed , length_distance); 
			this.transform.localScale = new Vector3(current_value, current_value, current_value);
			break;
		}
	
	}
}
