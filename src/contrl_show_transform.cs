/*
 * Plays a scale-in on this object. Each contrl_show_on_enter resets localScale to the begin value,
 * then iTween scales it to the end value over do_iTween_time seconds, by default from 0.8 to 1.0
 * in 0.5 seconds.
 */
using UnityEngine;

public class contrl_show_transform : MonoBehaviour {


	#region var

	public Vector3 begin_localScale = new Vector3(0.8f , 0.8f , 0.8f);
	public Vector3 end_localScale = new Vector3(1.0f , 1.0f , 1.0f);
	public float  do_iTween_time = 0.5f ;
	#endregion


	#region unity main function
	void Start () {
	}
	

	void Update () {
	}
	#endregion

	#region normal ctrl function
	public void contrl_show_on_enter()
	{
		do_iTween_for_enter_Show();
	}
	#endregion

	#region sub function

	private void do_iTween_for_enter_Show()
	{
		transform.localScale = begin_localScale ;
		start_iTween();
	}
	/// <summary>
	/// Called on its own, it animates from whatever the current scale is.
	/// </summary>
	public void start_iTween()
	{
		iTween.ScaleTo(gameObject, end_localScale  , do_iTween_time);
	}
	#endregion
}
