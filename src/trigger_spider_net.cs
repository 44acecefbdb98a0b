/*
 * Handles a spider web hitting cars. On trigger entry it checks the AI cars by index 0–4 and then
 * the local player car from scene01_control_net. It skips the car that laid the web, invincible
 * cars, and cars with a true entry in dictionary_from_drop_claw. A hit car is frozen, gets
 * spider_surround_prefab at its spider_point, and has its unfreeze and reset scheduled through
 * scene01_control_net using gameDuration. Only a web laid by the local player
 * (is_created_by_Player 999) shows the victim's name and turns on camera_obj for 3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class trigger_spider_net : MonoBehaviour {

	/// <summary>
	/// Holds the AI index 0–4 of the car that laid this web, or 999 for the local player.
	/// </summary>
	public int is_created_by_Player;
	//---------------------------------------
	private GameObject scene_ctrl_obj;
	private scene01_control_net scene01_contrl_net;
	public Skybox skybox_on_mainCamera;

	public GameObject spider_surround_prefab;

	private string show_content;

	public GameObject camera_obj;

	// Use this for initialization
	void Start () {
		assign_skybox_mat();

		scene_ctrl_obj=GameObject.FindWithTag ("sceneControl");
		scene01_contrl_net=scene_ctrl_obj.GetComponent<scene01_control_net>();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//----------------资源加载----
	private void assign_skybox_mat(){
		// totalALL_net.instance must already exist, with a skybox material at the current map
		// index.
		skybox_on_mainCamera.material=totalALL_net.instance.Scene_skybox [chooseMap02.current_showMap];
	}
	//---------------------------------------

	void OnTriggerEnter(Collider other){

		// A collider with this name is ignored entirely.
		if(other.name=="Collider_invincible"){
			return;
		}

		// AI_car____----------------------
		for(int ai_car___index=0;ai_car___index<5;ai_car___index++){
			if (scene01_contrl_net.AI_car[ai_car___index] == null) {
				continue;
			}
			if (other.transform.root == scene01_contrl_net.AI_car[ai_car___index].transform) {
				if (is_created_by_Player == ai_car___index) {
					continue;
				}
				if (scene01_contrl_net.AI_is_invincible[ai_car___index]) {
					continue;
				}
				if (scene01_contrl_net.dictionary_from_drop_claw.ContainsKey(ai_car___index) && scene01_contrl_net.dictionary_from_drop_claw[ai_car___index]) {
					continue;
				}
				// The per-car flag stays set after this hit, so this script does nothing more to
				// that car until the flag is cleared elsewhere.
				if(scene01_contrl_net.AI_spider_trigger[ai_car___index]==false){
					scene01_contrl_net.AI_spider_trigger[ai_car___index]=true;

					handle_show_Name__already_hit(ai_car___index);
					handle__enable_Camera();

					// Turns off the AI's SmartAICar2_3 component before the motor reset and
					// unfreeze are scheduled.
					scene01_contrl_net.AI_car [ai_car___index].GetComponent<SmartAICar2_3> ().enabled = false;
					scene01_contrl_net.excute_for_spider_reset_AIDriverMotor (ai_car___index, scene01_contrl_net.gameDuration);

					other.transform.root.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;

					Transform _transform = scene01_contrl_net.AI_car [ai_car___index].GetComponent<handle_ai_explosion> ().spider_point;
					Instantiate (spider_surround_prefab,_transform.position,Quaternion.Euler(0,0,0));

					scene01_contrl_net.excute_for_spider_unFreeze (ai_car___index, scene01_contrl_net.gameDuration);
					scene01_contrl_net.excute_for_spider_reset_Parameter____danji_02 (ai_car___index, scene01_contrl_net.gameDuration);
				}
			}
		}

		// Player_car____------------------------
		if(other.transform.root == scene01_contrl_net.Player_car.transform){
			
			// 本人放的炸弹，碰不到自己
			if (is_created_by_Player == 999) {
				return;
			}

			if (scene01_contrl_net.yourself_is_invincible) {
				return;
			}
			if ( scene01_contrl_net.dictionary_from_drop_claw.ContainsKey (999) && scene01_contrl_net.dictionary_from_drop_claw [999]) {
				return;
			}
			// A single flag guards the local car against stacked hits, in the same way as the
			// per-AI flags.
			if (scene01_contrl_net.local_player_spider_trigger == false) {
				scene01_contrl_net.local_player_spider_trigger = true;

				other.transform.root.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;

				// 此时在_transform上，显示动画
				Transform _transform = scene01_contrl_net.Player_car.GetComponent<handle_other_things> ().spider_point;
				Instantiate (spider_surround_prefab,_transform.position,Quaternion.Euler(0,0,0));


				scene01_contrl_net.excute_for_spider_unFreeze (99, scene01_contrl_net.gameDuration);
				scene01_contrl_net.excute_for_spider_reset_Local_Car____danji_02 (scene01_contrl_net.gameDuration);
			}
		}
	}

	/// <summary>
	/// After 4 s, re-enables AIRespawnController unless the car has finished.
	/// reset_AI_AIDriverMotor does the same for AIDriverMotor after 3 s.
	/// </summary>
	IEnumerator reset_AI_AIRespawnController(int ai_id){
		yield return new WaitForSeconds (4);
		if (scene01_contrl_net.AI_car_hasFinish [ai_id] == false) {
			scene01_contrl_net.AI_car [ai_id].GetComponent<AIRespawnController> ().enabled = true;
		}
	}
	IEnumerator reset_AI_AIDriverMotor(int ai_id) {
		yield return new WaitForSeconds (3);
		if (scene01_contrl_net.AI_car_hasFinish [ai_id] == false) {
			scene01_contrl_net.AI_car [ai_id].GetComponent<AIDriverMotor> ().enabled = true;
		}
	}
	// 处理Car_name
	private void handle_show_Name__already_hit(int ai_car___index){
		// 当不是本地玩家时, 不显示 
		if (is_created_by_Player != 999) {
			return;
		}
		// 只有本地玩家显示效果
		if (is_created_by_Player == 999) {
			string ai_car_name = string.Empty;
			// If the scene controller reference is null, the name is left as an empty string.
			if (scene01_contrl_net != null) {
				ai_car_name = scene01_contrl_net.AI_car [ai_car___index].GetComponent<handle_AI_car_name> ().car_Name;
			}
			show_content = "我方蜘蛛网粘住 " +"[ffff00]"+ ai_car_name;
			Car_btn_contrl_net.instance.handle_show_CarName_on_Spider_Hit (show_content);
		}
	}
	private void handle__enable_Camera(){
		// 当不是本地玩家时, 不显示 
		if (is_created_by_Player != 999) {
			return;
		}
		enable__Camera ();
	}
	public void enable__Camera(){
		// Stopping the pending coroutine by name first means repeated hits keep the camera on
		// until 3 s after the latest hit. For example, hits at 0 s and 2 s switch it off at 5 s,
		// not 3 s.
		StopCoroutine ("disabel_Camera");
		camera_obj.SetActive (true);
		StartCoroutine ("disabel_Camera", 3f);
	}
	IEnumerator disabel_Camera(float _time){
		yield return new WaitForSeconds (_time);
		camera_obj.SetActive (false);
	}
}
