/*
 * Animates a UI texture splash. Start gives it a random tilt and one of four texture and colour
 * pairs at 0.75 alpha. Update then steps it through phases timed by the scene's gameDuration since
 * creation: before 3.2 s it sinks slowly and grows, after 3.2 s it sinks faster and grows more
 * gently, and after 6 s it fades. It is destroyed at 15 s, or once alpha drops below 0.1. Nothing
 * advances while Car_btn_contrl_net.is_pause_game is set.
 */
using UnityEngine;
using System.Collections;

public class auto_scale03 : MonoBehaviour
{
	float time_01_interval = 3.2f ;
	float time_02_interval = 6f;
	float time_03_interval = 15f ;
	float time_on_create ;
	scene01_control_net scene01_contrl_net;
	
	bool can_fall_down = false ;
	bool can_scale_01 = true;
	bool can_scale_02 = false ;
	bool can_aph_change = false ;
	public Texture2D random1 ;
	public Texture2D random2 ;
	public Texture2D random3 ;
	public Texture2D random4 ;
	public UITexture ui_texture ;
	
	public float move_speed = 0.04f ;
	public float scale_speed = 1.01f ;
	public float scale_speed_02 = 1.003f ;
	public float aph_change_speed = 0.08f ;
	
	void Start (){
		scene01_contrl_net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		
		time_on_create = scene01_contrl_net.gameDuration ;
		random_rotate();
		ui_texture = gameObject.GetComponent<UITexture>();
		// With int arguments the upper bound is exclusive, so this yields 1 to 4.
		switch(UnityEngine.Random.Range(1, 5)){
		case 1:
			ui_texture.mainTexture = random1;
			ui_texture.color = Color.red ;
			break;
		case 2:
			ui_texture.mainTexture = random2;
			ui_texture.color = Color.yellow ;
			break;
		case 3:
			ui_texture.mainTexture = random3;
			ui_texture.color = Color.green ;
			break;
		case 4:
			ui_texture.mainTexture = random4;
			ui_texture.color = Color.blue ;
			break;
		default:
			ui_texture.mainTexture = random1;
			ui_texture.color = Color.red ;
			break;			
		}
		ui_texture.alpha = 0.75f ;	
		
	}	
	void Update (){
		if (Car_btn_contrl_net.is_pause_game) {
			return ;
		}
		
		if( scene01_contrl_net.gameDuration - time_on_create > time_01_interval){
			can_fall_down = true ;
			can_scale_02 = true ;
		}
		if( scene01_contrl_net.gameDuration - time_on_create > time_02_interval){
			can_aph_change = true ;
		}
		if( scene01_contrl_net.gameDuration - time_on_create > time_03_interval){
			Destroy(gameObject);
		}
		if(can_scale_01 && !can_scale_02){
			// iTween.ScaleBy multiplies the current scale and is called every frame, so each frame
			// queues another small tween after a 0.5 s delay; y grows slightly faster than x.
			gameObject.transform.Translate(Vector3.up * Time.deltaTime  * -0.4f * move_speed);
			iTween.ScaleBy(gameObject, iTween.Hash("x", scale_speed, "y", scale_speed+ 0.0051, "time", 0.05f , "loopType","none","delay", 0.5f));
		}
		if( can_scale_02 ){
			
			iTween.ScaleBy(gameObject, iTween.Hash("x", scale_speed_02, "y", scale_speed_02, "time", 0.05f , "loopType","none","delay", 0.5f));
		}
		if(can_fall_down){
			gameObject.transform.Translate(Vector3.up * Time.deltaTime  * -0.8f * move_speed);
		}
		
		if(can_aph_change){
			// At 0.08 per second, alpha falls from 0.75 to below 0.1 in about 8.1 s, so a fade
			// starting at 6 s ends near 14.1 s, just before the 15 s cut.
			ui_texture.alpha -= aph_change_speed * Time.deltaTime ;
		}
		if( ui_texture.alpha < 0.1f ){
			Destroy(gameObject);
		}
	}
	void random_rotate(){
		float randomItem = UnityEngine.Random.value ;
		transform.eulerAngles = new Vector3(0,0, randomItem * 360) ;
	}
	/// <summary>
	/// These coroutines set the same flags on WaitForSeconds timers rather than on gameDuration.
	/// </summary>
	IEnumerator set_parameter_02 (){ 
		yield return new WaitForSeconds(time_01_interval);
		can_fall_down = true ;
		can_scale_02 = true ;
	}
	IEnumerator set_parameter_03 (){ 
		yield return new WaitForSeconds(time_02_interval);		
		can_aph_change = true ;
	}
	IEnumerator set_parameter_04 (){ 
		yield return new WaitForSeconds(time_03_interval);		
		Destroy(gameObject);
	}

}
