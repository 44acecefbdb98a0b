/*
 * Pulses the alpha of one NGUI widget so it fades down and back up in a loop, with use_type
 * choosing the target: 1 and 4 drive ui_sprite, 2 drives ui_label, and 3 drives ui_texture. Start
 * resets the state, and Update then moves alpha by a frame-scaled step each frame. Direction flips
 * whenever a bound is crossed. The bounds are fixed at 0.1 and 1.0, except that types 3 and 4 use
 * alph_small_limit and alph_big_limit when use_limit_contrl is true.
 */
using UnityEngine;


public class auto_aphalp_change : MonoBehaviour {
	
	public  bool  use_limit_contrl;
	public  UISprite ui_sprite;
	public  UILabel  ui_label;
	public  UITexture ui_texture;

	public  float  alph_small_limit = 0.1f;
	public  float  alph_big_limit = 1.0f;
	
	public  int  use_type=1;     //使用类型  1为UISprite.   2 为UILabel 
	/// <summary>
	/// Start forces this to 1, so the first movement after Start is always a fade down, whatever
	/// value the inspector holds.
	/// </summary>
	public  int  change_type=1;  //改变类型  1为变小,  2为变大
	
	/// <summary>
	/// Alpha units per second. At 1.0, a fade from 1.0 to 0.1 takes about 0.9 seconds whatever the
	/// frame rate.
	/// </summary>
	public  float  change_speed = 1.0f;

	//---------------------------------------------------------------
	void Start () {
	
		// Type 4 is not listed here, so its sprite keeps whatever alpha it already had when the
		// loop begins.
		switch (use_type)
		{
		case 1:
			ui_sprite.alpha = 1.0f;
			break;
		case 2:
			ui_label.alpha = 1.0f;
			break;
		case 3:
			ui_texture.alpha = 1.0f;
			break;
		}

		change_type = 1;

	}
	
	//---------------------------------------------------------------
	void Update () 
	{
	
		// Any use_type outside 1 to 4 matches no case, and Update then changes nothing.
		switch (use_type)
		{
		case 1:
			
			if(change_type==1)
			{
				ui_sprite.alpha -= Time.deltaTime*change_speed;
				// The bound is checked after the step, so alpha can pass 0.1 by up to one frame's
				// step before the direction turns around.
				if(ui_sprite.alpha <= 0.1f)
				{
					change_type = 2;
				}
			}
			else if(change_type==2)
			{
				ui_sprite.alpha += Time.deltaTime*change_speed;
				if(ui_sprite.alpha >= 1.0f)
				{
					change_type = 1;
				}
			}

			break;
		
		case 2:

			if(change_type==1)
			{
				ui_label.alpha -= Time.deltaTime*change_speed;
				if(ui_label.alpha <= 0.1f)
				{
					change_type = 2;
				}
			}
			else if(change_type==2)
			{
				ui_label.alpha += Time.deltaTime*change_speed;
				if(ui_label.alpha >= 1.0f)
				{
					change_type = 1;
				}
			}

			break;

		case 3:


			if(use_limit_contrl == false)      //限制范围
			{

				if(change_type==1)
				{
					ui_texture.alpha -= Time.deltaTime*change_speed;
					if(ui_texture.alpha <= 0.1f)
					{
						change_type = 2;
					}
				}
				else if(change_type==2)
				{
					ui_texture.alpha += Time.deltaTime*change_speed;
					if(ui_texture.alpha >= 1.0f)
					{
						change_type = 1;
					}
				}

			}
			else
			{

				// When this branch is active, alph_small_limit should be below alph_big_limit, or
				// the direction flips again on every frame.
				if(change_type==1)
				{
					ui_texture.alpha -= Time.deltaTime*change_speed;
					if(ui_texture.alpha <= alph_small_limit)
					{
						change_type = 2;
					}
				}
				else if(change_type==2)
				{
					ui_texture.alpha += Time.deltaTime*change_speed;
					if(ui_texture.alpha >= alph_big_limit)
					{
						change_type = 1;
					}
				}

			}
			break;


		case 4:

			if(use_limit_contrl == false)      //限制范围
			{
				
				if(change_type==1)
				{
					ui_sprite.alpha -= Time.deltaTime*change_speed;
					if(ui_sprite.alpha <= 0.1f)
					{
						change_type = 2;
					}
				}
				else if(change_type==2)
				{
					ui_sprite.alpha += Time.deltaTime*change_speed;
					if(ui_sprite.alpha >= 1.0f)
					{
						change_type = 1;
					}
				}
				
			}
			else
			{
				
				if(change_type==1)
				{
					ui_sprite.alpha -= Time.deltaTime*change_speed;
					if(ui_sprite.alpha <= alph_small_limit)
					{
						change_type = 2;
					}
				}
				else if(change_type==2)
				{
					ui_sprite.alpha += Time.deltaTime*change_speed;
					if(ui_sprite.alpha >= alph_big_limit)
					{
						change_type = 1;
					}
				}
				
			}
			break;



		}
	
	}
	//---------------------------------------------------------------

}
