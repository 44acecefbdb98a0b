/*
 * Plays the race-start countdown 3, 2, 1, start. currentShow_index starts at 4 and is lowered by
 * one each time time_interval of real time passes. action shows the matching image with a scale
 * tween, and a sound when sound_Effect is 1. At 0 it starts the game timers, unpauses, enables AI
 * repositioning, resets money triggers and may fire the start boost. At −1 it hides the whole
 * object. accel and scene01_Control_net must be assigned through the assign_ methods before the
 * count reaches 0, since that step calls into both.
 */
using UnityEngine;

public class startMatch : MonoBehaviour {
	
	
	//3  2 1 开始
	
	
	//四个显示的数字在前端
	
	float time_interval=1.2f;
	float last_timepoint=0;
	
	public GameObject Count_back;
	
	public GameObject startnb3;
	public GameObject startnb2;
	public GameObject startnb1;
	public GameObject start;
	
	public AudioClip audio_nb3;
	public AudioClip audio_nb2;
	public AudioClip audio_nb1;
	public AudioClip audio_start;
	
	/// <summary>
	/// 4 means nothing is shown yet; the first tick lowers it to 3.
	/// </summary>
	public int currentShow_index=4;
	
	public Transform Camera_NGUI;
	
	Acceleration_net accel;
	scene01_control_net scene01_Control_net;
	
	
	
	
	public void contrl_show_on_enter(){
		gameObject.SetActive(true);
		Count_back.SetActive(true);
		startnb3.active=false;
		startnb2.active=false;
		startnb1.active=false;
		start.active=false;
		last_timepoint=Time.realtimeSinceStartup;
		time_interval=1.2f;
		currentShow_index=4;
	}
	
	// Use this for initialization
	void Start () {
		
		startnb3.active=false;
		startnb2.active=false;
		startnb1.active=false;
		start.active=false;
		last_timepoint=Time.realtimeSinceStartup;
	}
	
	
	//------------------------------------------------------
	public void resetParameter(){
		
		Count_back.SetActive(true);
		
		startnb3.active=false;
		startnb2.active=false;
		startnb1.active=false;
		start.active=false;
		
		// Unlike contrl_show_on_enter, this also puts each image at scale 10 before the countdown.
		startnb3.transform.localScale=new Vector3(10f,10f,10f);
		startnb2.transform.localScale=new Vector3(10f,10f,10f);
		startnb1.transform.localScale=new Vector3(10f,10f,10f);
		start.transform.localScale=new Vector3(10f,10f,10f);
		
		last_timepoint=Time.realtimeSinceStartup;
		
		time_interval=1.2f;
		
		currentShow_index=4;
		
		this.gameObject.SetActive(true);
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		
		
		// Once the index is below −1, nothing more happens until contrl_show_on_enter or
		// resetParameter sets it back to 4.
		if(currentShow_index<-1)return;
		
		
		float timenow=Time.realtimeSinceStartup;
		// With the 1.2 s interval, 3 shows at 1.2 s, 2 at 2.4 s, 1 at 3.6 s and start at 4.8 s.
		// The interval then drops to 0.8 s, so the hide comes at 5.6 s.
		if(timenow>last_timepoint+time_interval){
			last_timepoint=timenow;
			
			currentShow_index--;
			action(currentShow_index);
			
			// The start-boost prompt is enabled one step early, while 1 is on screen.
			if(currentShow_index==1){//提前一个时间打开，可以加油的提示
				Car_btn_contrl_net.is_can_show_start_danqi=true;
				Car_btn_contrl_net.check_show_start_danqi=true;
			}
			
			if(currentShow_index==0){//开始一瞬间，起步超狂奔
				// With manipulate type 2, the boost fires only once the tutorial is finished, and
				// the unlock flag is cleared either way. Other types fire it only if the unlock
				// flag is set, and consume the flag.
				if(totalALL_net.Game_manipulate_type==2){
					if(totalALL_net.has_finish_tutorial==1){//完成了新手教程
						accel.can__start_danqi_Accelerate=true;
						accel.open___start_dust();
					}
					
					Car_btn_contrl_net.can_have_start_danqi=false;
				}else{
					if(Car_btn_contrl_net.can_have_start_danqi==true){//解锁的话
						Car_btn_contrl_net.can_have_start_danqi=false;

						accel.can__start_danqi_Accelerate=true;
						accel.open___start_dust();
					}
				}
				
				
			}
		}
	}
	
	void action(int currentShow_index){
		
		switch(currentShow_index){
		case 3:
			
			//显示图标  相应的声音
			startnb3.active=true;
			startnb3.GetComponent<scale_contrl>().do_iTween_for_Action();
			if(totalALL_net.sound_Effect==1){
				AudioSource.PlayClipAtPoint(audio_nb3, Camera_NGUI.position);
			}
			break;
			
		case 2:
			
			startnb3.active=false;
			
			startnb2.active=true;
			startnb2.GetComponent<scale_contrl>().do_iTween_for_Action();	
			if(totalALL_net.sound_Effect==1){
				AudioSource.PlayClipAtPoint(audio_nb2, Camera_NGUI.position);
			}
			break;
			
		case 1:
			
			startnb2.active=false;
			
			startnb1.active=true;
			startnb1.GetComponent<scale_contrl>().do_iTween_for_Action();	
			if(totalALL_net.sound_Effect==1){
				AudioSource.PlayClipAtPoint(audio_nb1, Camera_NGUI.position);
			}
			break;
			
		case 0:
			
			startnb1.active=false;
			
			start.active=true;
			start.GetComponent<scale_contrl>().do_iTween_for_Action();
			// A shorter interval keeps the start image up for 0.8 s instead of 1.2 s.
			time_interval=0.8f;
			scene01_Control_net.canCount_gameTime000=true;
			scene01_Control_net.canCount_gameTime=true;
			Car_btn_contrl_net.is_pause_game=false;//可以开始游戏了
			
			scene01_Control_net.enable_all_AI_reposition_ctrl();
			if(totalALL_net.sound_Effect==1){
				AudioSource.PlayClipAtPoint(audio_start, Camera_NGUI.position);
			}
			
			handle___money_trigger();
			break;
			
		case -1:
			
			start.active=false;
			time_interval=1.5f;
			
			//set all inactive
			this.gameObject.SetActiveRecursively(false);
			break;
		}
	}
	
	void handle___money_trigger(){
		// Every object with the money_trigger tag must carry a gold_trigger component, or
		// GetComponent returns null here.
		GameObject[] All_money=GameObject.FindGameObjectsWithTag("money_trigger");
		for(int i=0;i<All_money.Length;i++){
			All_money[i].GetComponent<gold_trigger>().reset___do_once();
		}
	}
	
	/// <summary>
	/// Takes the Acceleration_net of the local car; Update uses it at 0 to fire the start boost.
	/// </summary>
	public void assign_Acceleration_of_local_Car( GameObject Car ){
		accel=Car.GetComponent<Acceleration_net>();
	}
	
	public void assign_scene01_control_net( scene01_control_net Scene01_Control_net ){
		scene01_Control_net=Scene01_Control_net;
	}
}
