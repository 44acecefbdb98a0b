/*
 * Pulses the sprite's alpha forever. Start launches an iTween ValueTo that ping-pongs between 0.65
 * and 0.2, taking 0.3 seconds each way. iTween calls OnUpdate_alph by name on each step, which
 * changes only the alpha and keeps the RGB channels.
 */
using UnityEngine;

public class itween_vlaueTo : MonoBehaviour {


	#region vari
	private UISprite 	ui_sprite ;
	
	private float small_alph_limit = 0.2f;
	private float big_alph_limit = 0.65f;
	#endregion

	#region unity main function
	void Start () {
		// The sprite has to be fetched before the tween starts calling OnUpdate_alph.
		ui_sprite = gameObject.GetComponent<UISprite>();
		
		
		iTween.ValueTo(gameObject, iTween.Hash("from", big_alph_limit, "to", small_alph_limit, "time", 0.3f ,"loopType", "pingPong","onupdate", "OnUpdate_alph", "onupdatetarget", gameObject ) );

	}
	

	void Update () {
	}
	#endregion
	#region function
	private void OnUpdate_alph( float value)
	{
		ui_sprite.color = new Color(ui_sprite.color.r, ui_sprite.color.g, ui_sprite.color.b ,value);
	}
	#endregion
}
