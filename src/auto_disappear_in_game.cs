/*
 * Destroys obj_to_destroy once enough game time has passed. Time comes from gameDuration on the
 * scene01_control_net of the object tagged sceneControl. It is sampled once at Start and compared
 * each frame. The lifetime comes from an upgrade level chosen by use_type.
 */
using UnityEngine;

public class auto_disappear_in_game : MonoBehaviour 
{
	public GameObject obj_to_destroy;


	float time_on_create;

	scene01_control_net scene01_contrl_net;

	/// <summary>
	/// Lifetime in gameDuration units. It keeps its inspector value when use_type is not 1, 5, 101
	/// or 555, and when the level in cases 1 and 5 is above 12.
	/// </summary>
	public float time_01_interval = 10f;
	
	public int use_type = 1;

	void Start ()
	{
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		time_on_create = scene01_contrl_net.gameDuration;

		switch(use_type)
		{
			case 1:
			// Two levels per step. Level 0 gives 10, levels 1-2 give 12, and level 12 gives 22.
			// For example, level 5 falls in the <=6 branch and gets 16.
			if(totalALL_net.spider__lv ==0)
			{
				time_01_interval = 10f;
			}else if(totalALL_net.spider__lv <=2)
			{
				time_01_interval = 12f;
			}else if(totalALL_net.spider__lv <=4)
			{
				time_01_interval = 14f;
			}else if(totalALL_net.spider__lv <=6)
			{
				time_01_interval = 16f;
			}else if(totalALL_net.spider__lv <=8)
			{
				time_01_interval = 18f;
			}else if(totalALL_net.spider__lv <=10)
			{
				time_01_interval = 20f;
			}else if(totalALL_net.spider__lv <=11)
			{
				time_01_interval = 21f;
			}else if(totalALL_net.spider__lv <=12)
			{
				time_01_interval = 22f;
			}

			break;

			case 5:
				if(totalALL_net.invincible__lv==0)
				{
					time_01_interval = 8f;
				}else if(totalALL_net.invincible__lv <=2)
				{
					time_01_interval = 9f;
				}else if(totalALL_net.invincible__lv <=4)
				{
					time_01_interval = 10f;
				}else if(totalALL_net.invincible__lv <=6)
				{
					time_01_interval = 11f;
				}else if(totalALL_net.invincible__lv <=8)
				{
					time_01_interval = 12f;
				}else if(totalALL_net.invincible__lv <=10)
				{
					time_01_interval = 13f;
				}else if(totalALL_net.invincible__lv <=11)
				{
					time_01_interval = 14f;
				}else if(totalALL_net.invincible__lv <=12)
				{
					time_01_interval = 15f;
				}
				break;
			case 101:
				time_01_interval = 3f;
				break;

			case 555:
			if(totalALL_net.Up_daoju_invincible ==0)
				{
					time_01_interval = 8f;
				}else if(totalALL_net.Up_daoju_invincible ==1)
				{
					time_01_interval = 12f;
				}else if(totalALL_net.Up_daoju_invincible ==2)
				{
					time_01_interval = 15f;
				}
			break;

			default:
			break;

		}

	}


	void Update () 
	{
		if(scene01_contrl_net.gameDuration - time_on_create > time_01_interval)
		{
			Destroy(obj_to_destroy);
		}
		
	}
}
