/*
 * Plays an enter-and-leave scale animation on a popup and then destroys it. A coroutine waits 0.02
 * seconds and resets the scale to begin_scale_01. Update shrinks the scale until x drops below
 * end_scale_01.x and holds for time_for_stop seconds. Then it either destroys the object
 * (destroy_type 2), or grows it while fading uiWidget_total until x exceeds end_scale__total.x
 * (destroy_type 1).
 */
using UnityEngine;
using System.Collections;

public class auto_for_achieve : MonoBehaviour 
{
   public Vector3 begin_scale_01;
   public Vector3 end_scale_01;


   public Vector3 end_scale__total;

   /// <summary>
   /// Time.time when the shrink phase ended; the hold phase measures time_for_stop from here.
   /// </summary>
   float last_time_point;

   public int destroy_type = 1;
   /// <summary>
   /// Animation phase: 1 shrink, 2 hold, 3 grow and fade (reached only with destroy_type 1).
   /// </summary>
   public int move_type = 1;
   public float time_for_stop = 1f;


   /// <summary>
   /// Fraction of the current scale removed per second, so the shrink slows as the object gets
   /// smaller. At 0.95 and 60 fps, each frame keeps about 98.4% of the scale.
   /// </summary>
   public float scale_smaller_speed = 0.95f;
   public float scale_bigger_speed = 1.05f;


   public float alph_change_speed = 1f;

	public UILabel uilabel_content;
	public UILabel uilabel_reached;

	bool can_alph_change = false;

	public UISprite uiSprite_content;
	public UISprite uiSprite_reached;

	public UIWidget uiWidget_total;


	void Start () 
	{
		StartCoroutine(do_after_instantiated());
	}

	IEnumerator do_after_instantiated()
	{
		yield return new WaitForSeconds(0.02f);

		contrl_show_on_enter();
	}

	
	void Update () 
	{



		// Runs before the phase logic, so the fade begins on the frame after start_alph_minus sets
		// the flag.
		auto__alph_minus_03();
		if(destroy_type ==1)
		{
			switch(move_type)
			{
				case 1:
					this.transform.localScale -= this.transform.localScale * scale_smaller_speed * Time.deltaTime;
				if(this.transform.localScale.x < end_scale_01.x)
				{
					move_type =2;
					last_time_point = Time.time;
				}
				break;

				case 2:
					if(Time.time - last_time_point > time_for_stop)
					{
						move_type = 3;
						start_alph_minus();
					}
				break;

				case 3:
					this.transform.localScale += this.transform.localScale * scale_bigger_speed * Time.deltaTime;
					if(this.transform.localScale.x > end_scale__total.x)
					{
						Destroy(this.gameObject);
					}
				break;
			}
		}else if(destroy_type ==2)
		{
			switch(move_type)
			{
				case 1:
					this.transform.localScale -= this.transform.localScale * scale_smaller_speed * Time.deltaTime;
				if(this.transform.localScale.x < end_scale_01.x)
				{
					move_type =2;
					last_time_point = Time.time;
				}
				break;

				case 2:
					if(Time.time - last_time_point > time_for_stop)
					{
						Destroy(this.gameObject);
					}
				break;
			}
		}
	
	}


	public void contrl_show_on_enter()
	{
		move_type = 1;
		this.transform.localScale = begin_scale_01;
	}
	void start_alph_minus()
	{
		can_alph_change = true;
	}

	void auto__alph_minus()
	{
		if(!can_alph_change)
		{
			return;
		}
		uilabel_content.alpha -= alph_change_speed * Time.deltaTime;
		uilabel_reached.alpha -= alph_change_speed * Time.deltaTime;
	}

	void auto__alph_minus_02()
	{
		if(!can_alph_change)
		{
			return;
		}
		uilabel_reached.alpha -= alph_change_speed * Time.deltaTime;
	}

	void auto__alph_minus_03()
	{
		if(!can_alph_change)
		{
			return;
		}

		if(uiWidget_total == null)
		{
			return;
		}
		uiWidget_total.alpha -= alph_change_speed * Time.deltaTime;
	}
}
