/*
 * Each frame, animates the alpha or color of a UISprite or UILabel on the same GameObject. Start
 * caches the component once, then Update writes pingpong_from + Mathf.PingPong(Time.time *
 * smooth_speed, pingpong_to - pingpong_from), which sweeps back and forth between pingpong_from
 * and pingpong_to.
 */
using UnityEngine;

public class auto_change_alph : MonoBehaviour 
{
	UISprite ui_Sprite;
	UILabel ui_Label;


	/// <summary>
	/// 1 and 3 drive the sprite, 2 and 4 the label; 1 and 2 set alpha, 3 and 4 set color. Any other
	/// value leaves both unset, and Update does nothing.
	/// </summary>
	public int use_type = 1;
	public float pingpong_from = 0.5f;

	public float pingpong_to = 1f;

	public float smooth_speed = 1f;

	void Start () 
	{
	assign_myself();
	}
	void Update () 
	{
		handle_auto_change_Alph();
	}

	void assign_myself()
	{
		switch(use_type)
		{
			case 1:
				ui_Sprite = this.GetComponent<UISprite>();
			break;

			case 2:
					ui_Label = this.GetComponent<UILabel>();
				break;

			case 3:
				if(ui_Sprite == null)
				{
					ui_Sprite = this.GetComponent<UISprite>();
				}
			break;

			case 4:
				if(ui_Label == null)
				{
					ui_Label = this.GetComponent<UILabel>();
				}
				break;
		}

		
	}


	void handle_auto_change_Alph()
	{
		switch(use_type)
		{
			case 1:
				// With 0.5, 1 and speed 1: at Time.time 0.25 PingPong gives 0.25, so alpha 0.75;
				// at 0.75 it gives 0.25 again on the way back.
				ui_Sprite.alpha = pingpong_from + Mathf.PingPong(Time.time * smooth_speed,pingpong_to - pingpong_from);
			break;

			case 2:
			ui_Label.alpha = pingpong_from + Mathf.PingPong(Time.time * smooth_speed,pingpong_to - pingpong_from);
			break;

			case 3:
			ui_Sprite.color = new Color(pingpong_from + Mathf.PingPong(Time.time * smooth_speed,pingpong_to - pingpong_from),255,255);
			break;

			case 4:
			ui_Label.color = new Color(255,pingpong_from + Mathf.PingPong(Time.time * smooth_speed,pingpong_to - pingpong_from) ,0 );
			break;

		}
	
	}

	public void reset_color()
	{
		if(ui_Sprite == null)
		{
			ui_Sprite = this.GetComponent<UISprite>();
		}
		ui_Sprite.color = new Color(255,255,255);

	}

}
