/*
 * Runs an in-race tutorial panel as a sequence of numbered steps held in the static current_step.
 * Each step shows its own intro label, arrows pointing at game controls, and one of three things:
 * a next-step button, an already-known button or a please-click prompt. contrl_show_on_enter
 * starts at step 1. After that, the two button handlers and handle_for__specified_click_btns,
 * which reacts to a game control being pressed, advance the step and rerun the arrow, prompt and
 * label logic in that order. Steps 14–17 advance themselves on timers after each click, and step
 * 18 ends with a reward that PlayerPrefs stores before the scene is reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;//C#提供的一种集合工具，任意多个。「与固定不变的array数组不同。」


public class Panel_game_tutorial : MonoBehaviour {//可以加入新的指引。


	public GameObject Child_arrow__step_02__pause;
	public GameObject Child_arrow__step_03__toggle_Camera;
	public GameObject Child_arrow__step_04__rank_lap;
	public GameObject Child_arrow__step_05__game_time_Left;
	public GameObject Child_arrow__step_05__game_time_Right;
	public GameObject Child_arrow__step_06__show_speed;
	public GameObject Child_arrow__step_07__touch_Contrl_btn_Left;
	public GameObject Child_arrow__step_07__touch_Contrl_btn_Right;
	public GameObject Child_arrow__step_08__toggle_Mode;
	public GameObject Child_arrow__step_09__drift;
	public GameObject Child_arrow__step_10__danqi;
	public GameObject Child_arrow__step_11__reposition;
	public GameObject Child_arrow__step_12__daoju_left;
	public GameObject Child_arrow__step_13__daoju_right_line_01;
	public GameObject Child_arrow__step_13__daoju_right_line_02;
	public GameObject Child_arrow__step_13__daoju_right_line_03;
	public GameObject Child_arrow__step_13__daoju_right_line_04;
	public GameObject Label_please_click_btn__obj;
	public GameObject btn_already_Known__obj;
	public GameObject btn_next_step__obj;
	public GameObject btn_finish_tutorial__obj;
	
	/// <summary>
	/// Indexed by step number: slots 1–13 hold each step's label and slot 14 the final reward
	/// label. Slot 0 is never touched here, so the array needs at least 15 entries or the index 14
	/// access throws.
	/// </summary>
	public GameObject[] Labels__for_introduce;//先带[0]--这样1指引和14是对齐的。
	public GameObject about_title__obj;
	
	
	/// <summary>
	/// Static and shared by every instance; it is set true on entering the tutorial and false again
	/// only in handle_btn_finish_tutorial.
	/// </summary>
	public static bool is_being_tutorial = false;
	
	/// <summary>
	/// Static, so its value outlives this object and is shared by all instances;
	/// contrl_show_on_enter puts it back to 1. In use it runs from 1 to 18, and the arrow and
	/// prompt switches do nothing for values outside their cases.
	/// </summary>
	public static int current_step = 1;//就设一个过关动态变量就行
	public static bool[] btn_clicked = new bool[20];//干脆给20个---再加3个防御if。比如中间要控制几个btn隐藏或显示。
	
	//add on 084
	int phone_type = 999;//缺省值
	/// <summary>
	/// Classifies the screen by width divided by height, testing narrow ratio bands in order and
	/// returning 999 when none matches. For example, 1136x640 gives 1.775, which is type 1;
	/// 1280x768 gives 1.6667, which is type 3; 1280x800 gives 1.6, which is type 5. A portrait
	/// screen gives a ratio below 1 and so 999, and a zero height gives infinity or NaN, which also
	/// fails every band.
	/// </summary>
	int decide___phone_type(int Screen_width,int Screen_height)
	{
		int current_phone_type = 999;
		
		float this_whole_ratio = (float)Screen_width / (float)Screen_height;
		
		if ( this_whole_ratio >= 1.77f && this_whole_ratio <= 1.78f ) {
			current_phone_type = 1;//iPhone 5s
		}
		else if ( this_whole_ratio >= 1.7f && this_whole_ratio <= 1.71f ) {
			current_phone_type = 2;//iPhone 5
		}
		else if ( this_whole_ratio >= 1.66f && this_whole_ratio <= 1.67f ) {
			current_phone_type = 3;//nexus 5
		}
		else if ( this_whole_ratio >= 1.49f && this_whole_ratio <= 1.51f ) {
			current_phone_type = 4;//iPhone4s
		}
		else if ( this_whole_ratio >= 1.59f && this_whole_ratio <= 1.61f ) {
			current_phone_type = 5;//iPhone6 5
		}
		
		return current_phone_type;
	}
	
	/// <summary>
	/// Moves every arrow once, before Start, to a hand-tuned local offset for the detected screen
	/// type. It returns at once unless totalALL_net.is_iPhone_Version is set, and later changes in
	/// resolution are not picked up because Awake runs only once per instance.
	/// </summary>
	void Awake()
	{
		if(!totalALL_net.is_iPhone_Version) return;//单一语言竟再做判断。

		int Screen_width = Screen.width;
		int Screen_height = Screen.height;

		phone_type = decide___phone_type(Screen_width,Screen_height);
		
		// When the test flag is on, the detected type is replaced by
		// totalALL_net.check_iPhone_Type, so a layout can be previewed on any screen.
		if(totalALL_net.is_check_iPhone_resolution) phone_type = totalALL_net.check_iPhone_Type;//强制测试
		
		// Every case must assign all seventeen arrows. Any arrow left out would keep its scene
		// position from the editor while the others move.
		switch(phone_type)
		{
		case 1://iPhone 5s
			Child_arrow__step_02__pause.transform.localPosition = new Vector3(40f,0f,0f);
			Child_arrow__step_03__toggle_Camera.transform.localPosition = new Vector3(35f,0f,0f);
			Child_arrow__step_04__rank_lap.transform.localPosition = new Vector3(36f,-35f,0f);
			Child_arrow__step_05__game_time_Left.transform.localPosition = new Vector3(36f,0f,0f);
			Child_arrow__step_05__game_time_Right.transform.localPosition = new Vector3(-36f,0f,0f);
			Child_arrow__step_06__show_speed.transform.localPosition = new Vector3(0f,15f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Left.transform.localPosition = new Vector3(25f,70f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Right.transform.localPosition = new Vector3(-25f,35f,0f);
			Child_arrow__step_08__toggle_Mode.transform.localPosition = new Vector3(10f,-25f,0f);
			Child_arrow__step_09__drift.transform.localPosition = new Vector3(58f,27f,0f);//前面一个数是小于100安全值，后面一个数必须得比100大（因为拉长了），但不能太接近边缘。
			Child_arrow__step_10__danqi.transform.localPosition = new Vector3(0,20f,0);
			Child_arrow__step_11__reposition.transform.localPosition = new Vector3(0,55f,0);
			Child_arrow__step_12__daoju_left.transform.localPosition = new Vector3(33f,0f,0f);
			Child_arrow__step_13__daoju_right_line_01.transform.localPosition = new Vector3(0f,0f,0f);
			Child_arrow__step_13__daoju_right_line_02.transform.localPosition = new Vector3(0f,0f,0f);
			Child_arrow__step_13__daoju_right_line_03.transform.localPosition = new Vector3(0f,0f,0f);
			Child_arrow__step_13__daoju_right_line_04.transform.localPosition = new Vector3(0f,0f,0f);
			break;
		case 2://iPhone 5
			Child_arrow__step_02__pause.transform.localPosition = new Vector3(22f,0f,0f);
			Child_arrow__step_03__toggle_Camera.transform.localPosition = new Vector3(55f,0f,0f);
			Child_arrow__step_04__rank_lap.transform.localPosition = new Vector3(46f,-40f,0f);
			Child_arrow__step_05__game_time_Left.transform.localPosition = new Vector3(36f,0f,0f);
			Child_arrow__step_05__game_time_Right.transform.localPosition = new Vector3(-36f,0f,0f);
			Child_arrow__step_06__show_speed.transform.localPosition = new Vector3(0f,20f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Left.transform.localPosition = new Vector3(35f,60f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Right.transform.localPosition = new Vector3(-55f,35f,0f);
			Child_arrow__step_08__toggle_Mode.transform.localPosition = new Vector3(15f,-35f,0f);
			Child_arrow__step_09__drift.transform.localPosition = new Vector3(68f,25f,0f);//前面一个数是小于100安全值，后面一个数必须得比100大（因为拉长了），但不能太接近边缘。
			Child_arrow__step_10__danqi.transform.localPosition = new Vector3(0,20f,0);
			Child_arrow__step_11__reposition.transform.localPosition = new Vector3(0,55f,0);
			Child_arrow__step_12__daoju_left.transform.localPosition = new Vector3(35f,0f,0f);
			Child_arrow__step_13__daoju_right_line_01.transform.localPosition = new Vector3(-25f,0f,0f);
			Child_arrow__step_13__daoju_right_line_02.transform.localPosition = new Vector3(-25f,0f,0f);
			Child_arrow__step_13__daoju_right_line_03.transform.localPosition = new Vector3(-25f,0f,0f);
			Child_arrow__step_13__daoju_right_line_04.transform.localPosition = new Vector3(-25f,0f,0f);
			break;
		case 3://nexus 5
			Child_arrow__step_02__pause.transform.localPosition = new Vector3(0f,0f,0f);
			Child_arrow__step_03__toggle_Camera.transform.localPosition = new Vector3(60f,0f,0f);
			Child_arrow__step_04__rank_lap.transform.localPosition = new Vector3(55f,-45f,0f);
			Child_arrow__step_05__game_time_Left.transform.localPosition = new Vector3(35f,0f,0f);
			Child_arrow__step_05__game_time_Right.transform.localPosition = new Vector3(-35f,0f,0f);
			Child_arrow__step_06__show_speed.transform.localPosition = new Vector3(0f,20f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Left.transform.localPosition = new Vector3(60f,65f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Right.transform.localPosition = new Vector3(-60f,35f,0f);
			Child_arrow__step_08__toggle_Mode.transform.localPosition = new Vector3(15f,-28f,0f);
			Child_arrow__step_09__drift.transform.localPosition = new Vector3(73f,23f,0f);//前面一个数是小于100安全值，后面一个数必须得比100大（因为拉长了），但不能太接近边缘。
			Child_arrow__step_10__danqi.transform.localPosition = new Vector3(0,20f,0);
			Child_arrow__step_11__reposition.transform.localPosition = new Vector3(0,55f,0);
			Child_arrow__step_12__daoju_left.transform.localPosition = new Vector3(35f,0f,0f);
			Child_arrow__step_13__daoju_right_line_01.transform.localPosition = new Vector3(-40f,0f,0f);
			Child_arrow__step_13__daoju_right_line_02.transform.localPosition = new Vector3(-40f,0f,0f);
			Child_arrow__step_13__daoju_right_line_03.transform.localPosition = new Vector3(-40f,0f,0f);
			Child_arrow__step_13__daoju_right_line_04.transform.localPosition = new Vector3(-40f,0f,0f);
			break;
		// This case has no statements and falls into case 5, so type 4 uses exactly the same
		// offsets as type 5.
		case 4://iPhone4s
			
		case 5://iPhone 6 or6+
			Child_arrow__step_02__pause.transform.localPosition = new Vector3(-50f,0f,0f);
			Child_arrow__step_03__toggle_Camera.transform.localPosition = new Vector3(120f,0f,0f);
			Child_arrow__step_04__rank_lap.transform.localPosition = new Vector3(95f,-40f,0f);
			Child_arrow__step_05__game_time_Left.transform.localPosition = new Vector3(40f,0f,0f);
			Child_arrow__step_05__game_time_Right.transform.localPosition = new Vector3(-40f,0f,0f);
			Child_arrow__step_06__show_speed.transform.localPosition = new Vector3(0f,15f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Left.transform.localPosition = new Vector3(115f,45f,0f);
			Child_arrow__step_07__touch_Contrl_btn_Right.transform.localPosition = new Vector3(-120f,25f,0f);
			Child_arrow__step_08__toggle_Mode.transform.localPosition = new Vector3(75f,-30f,0f);
			Child_arrow__step_09__drift.transform.localPosition = new Vector3(140f,24f,0f);//前面一个数是小于100安全值，后面一个数必须得比100大（因为拉长了），但不能太接近边缘。
			Child_arrow__step_10__danqi.transform.localPosition = new Vector3(0,20f,0);
			Child_arrow__step_11__reposition.transform.localPosition = new Vector3(25,55f,0);
			Child_arrow__step_12__daoju_left.transform.localPosition = new Vector3(99f,0f,0f);
			Child_arrow__step_13__daoju_right_line_01.transform.localPosition = new Vector3(-99f,0f,0f);
			Child_arrow__step_13__daoju_right_line_02.transform.localPosition = new Vector3(-99f,0f,0f);
			Child_arrow__step_13__daoju_right_line_03.transform.localPosition = new Vector3(-99f,0f,0f);
			Child_arrow__step_13__daoju_right_line_04.transform.localPosition = new Vector3(-99f,0f,0f);
			break;
		default://其他比例：保持原位置。
			break;
		}
		
	}//Awake

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}//Update()

	/// <summary>
	/// For steps 14–17 it turns off the three item-line arrows that are not the current one, and at
	/// step 18 it turns off the prompt. In each case it first checks activeSelf, so objects that
	/// are already hidden are left alone.
	/// </summary>
	void new_contrl_show___for_bug()
	{
		if(current_step==18)//特殊，隐藏防御修补
		{
			if(Label_please_click_btn__obj.activeSelf) Label_please_click_btn__obj.SetActive(false);
		}
		
		if(current_step==14)
		{
			if(Child_arrow__step_13__daoju_right_line_02.activeSelf) Child_arrow__step_13__daoju_right_line_02.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_03.activeSelf) Child_arrow__step_13__daoju_right_line_03.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_04.activeSelf) Child_arrow__step_13__daoju_right_line_04.SetActiveRecursively(false);
		}
		if(current_step==15)
		{
			if(Child_arrow__step_13__daoju_right_line_01.activeSelf) Child_arrow__step_13__daoju_right_line_01.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_03.activeSelf) Child_arrow__step_13__daoju_right_line_03.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_04.activeSelf) Child_arrow__step_13__daoju_right_line_04.SetActiveRecursively(false);
		}
		if(current_step==16)
		{
			if(Child_arrow__step_13__daoju_right_line_01.activeSelf) Child_arrow__step_13__daoju_right_line_01.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_02.activeSelf) Child_arrow__step_13__daoju_right_line_02.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_04.activeSelf) Child_arrow__step_13__daoju_right_line_04.SetActiveRecursively(false);
		}
		if(current_step==17)
		{
			if(Child_arrow__step_13__daoju_right_line_01.activeSelf) Child_arrow__step_13__daoju_right_line_01.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_02.activeSelf) Child_arrow__step_13__daoju_right_line_02.SetActiveRecursively(false);
			if(Child_arrow__step_13__daoju_right_line_03.activeSelf) Child_arrow__step_13__daoju_right_line_03.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// Order matters here: current_step must be 1 before handle_arrow__on_which_step runs. That
	/// call hides every arrow, because step 1 has no case. handle_first_step then hides all the
	/// buttons and shows label 1.
	/// </summary>
	public void contrl_show_on_enter()
	{
		is_being_tutorial = true;
		
		current_step = 1;
		
		handle_arrow__on_which_step(current_step);
		handle_first_step();
	}

	/// <summary>
	/// Shows the next-step button at once, together with its children. show____next_Step is the
	/// delayed version.
	/// </summary>
	public void show__btn_next_step()//控制用显示。
	{
		btn_next_step__obj.SetActiveRecursively(true);

	}

	/// <summary>
	/// Advances one step and rebuilds the panel in this order: arrows, then prompt or button, then
	/// label, then any automatic game setup. Because the prompt logic hides both the prompt and the
	/// already-known button first, a leftover prompt from the previous step cannot stay visible.
	/// </summary>
	void btn_next_step()
	{
		current_step ++;

		hide_btn_next_step();

		handle_arrow__on_which_step(current_step);

		decide_show__please_Click__or__already_Know(current_step);

		decide_show_label__content();
		
		handle_auto_specified_set();//add 0317
		//如果走上了，不是手动的circling（更可设计性的），立即激活相关按钮，就可以了.
	
	}//btn_next_step()
	
	/// <summary>
	/// Runs the same sequence as btn_next_step. The only difference is that it hides the
	/// already-known button instead of the next-step button.
	/// </summary>
	void btn_already_know()
	{
		current_step ++;//already Known

		hide_btn_already_know();//already Known

		handle_arrow__on_which_step(current_step);

		decide_show__please_Click__or__already_Know(current_step);
		
		decide_show_label__content();

		handle_auto_specified_set();//add 0317
		//如果走上了，不是手动的circling（更可设计性的），立即激活相关按钮，就可以了.
	}

	/// <summary>
	/// Adds 888 to the in-memory money and writes the new total to PlayerPrefs. The write happens
	/// before the panel closes, so the reward survives a restart.
	/// </summary>
	void btn_finish_tutorial()
	{
		totalALL_net.your_money += 888;
		// The key is the stored login name followed by "_your_money". If no login name is stored,
		// the key is just "_your_money".
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName",string.Empty)+"_your_money",totalALL_net.your_money);//金钱永久写入。
		
		totalALL_net.has_finish_tutorial = 1;
		// The finished flag uses one fixed key that is not tied to the login name, unlike the
		// money key above.
		PlayerPrefs.SetInt("has_finish_tutorial",1);
		
		// Save flushes both values to disk straight away instead of waiting for the application to
		// quit.
		PlayerPrefs.Save();
		
		handle_btn_finish_tutorial();//关指引页，returnToStart
	}
	
	/// <summary>
	/// Deactivating this GameObject also stops any coroutine still pending on this component. That
	/// means a delayed button or step change cannot fire after the tutorial has closed.
	/// </summary>
	void handle_btn_finish_tutorial()
	{
		this.gameObject.SetActive(false);
		scene01_control_net.instance.Reset_all_things_for_Restart();
		
		is_being_tutorial = false;
	}

	/// <summary>
	/// Called when the player presses the game control the current step asks for. For steps up to
	/// 13, the next-step button appears after 1 s. Steps 14–16 advance by themselves after a delay.
	/// Step 17 moves to the final step 18, and any later value does nothing.
	/// </summary>
	public void handle_for__specified_click_btns()
	{
		if(current_step <= 13)
		{
			hide_Label_please_click_btn();
			
			show____next_Step();
		}
		else if(current_step <= 16)//【4】特殊处理（step：,具体分步骤，各式各样的按钮点击————无法进行分类共通。只能自己特殊情况/特殊处理）
		{
			hide_Label_please_click_btn();
			
			// All four item-line arrows are hidden right away. After the delay,
			// handle_arrow__on_which_step shows only the next one.
			Child_arrow__step_13__daoju_right_line_01.SetActiveRecursively(false);
			Child_arrow__step_13__daoju_right_line_02.SetActiveRecursively(false);
			Child_arrow__step_13__daoju_right_line_03.SetActiveRecursively(false);
			Child_arrow__step_13__daoju_right_line_04.SetActiveRecursively(false);
		
			// The first item click waits 1 s and the next two wait 2 s each. During the wait the
			// prompt is hidden, so a second click falls into no branch until the prompt returns.
			if(current_step==14)
			{
				StartCoroutine(delay__add__current_step(1f));//自然可以去自动进步。并激活btn
			}
			else
			{
				StartCoroutine(delay__add__current_step(2f));
			}
		}
		else if(current_step == 17)//反正最后，只能是17，如果超了，还会显示下一个，所以加了个判断。
		{
			//不用自动的进入了，只能手动的了。
			current_step++;
			
			hide_Label_please_click_btn();
			
			handle_arrow__on_which_step(current_step);
			
			
			// Step 18 has no arrow, so nothing is shown at first. After 3 s,
			// decide_show_label__content shows the title, the final label and the finish button.
			StartCoroutine(delay__show_finish(3f));
		}
	}//
	
	/// <summary>
	/// Waits, then refreshes the labels for whatever current_step is at that moment, which is 18
	/// when called from the step 17 branch.
	/// </summary>
	IEnumerator delay__show_finish(float _delay_time)
	{
		yield return new WaitForSeconds( _delay_time );
		
		decide_show_label__content();
	}
	
	/// <summary>
	/// Moves the step forward by one after the wait and shows that step's arrow and the prompt.
	/// Unlike btn_next_step, it does not call decide_show_label__content, so the label state set at
	/// step 14 stays in place through steps 15–17.
	/// </summary>
	IEnumerator delay__add__current_step(float _delay_time)
	{
		yield return new WaitForSeconds( _delay_time );
		
		current_step++;
		
		handle_arrow__on_which_step(current_step);
		
		Label_please_click_btn__obj.SetActive(true);
	}
	
	/// <summary>
	/// Shows the next-step button after 1 s, through a coroutine on this component.
	/// </summary>
	public void show____next_Step()//用co
	{
		StartCoroutine(show__btn_next_step__obj(1f));
	}

	/// <summary>
	/// Picks what the player may press at each step. Steps 2, 4, 5, 6 and 13 get the already-known
	/// button, steps 3 and 7–12 get the prompt after 1 s, and step 14 gets the prompt after 0.1 s.
	/// Steps 15–18 show nothing here.
	/// </summary>
	void decide_show__please_Click__or__already_Know(int _current_step)
	{
		if(_current_step==14){
			// Puts the prompt at local position (0, 200, 0) before step 14 shows it.
			reset_position__Label_please_click();//for 14 又出现了。//原position 的y方向为 200。
		}
		
		// Both are hidden first, so only the one that the matching case schedules appears after
		// its delay.
		Label_please_click_btn__obj.SetActive(false);
		btn_already_Known__obj.SetActive(false);

		switch(_current_step)
		{
		case 2:
			StartCoroutine(show__btn_already_Known__obj(1f));
			break;
		case 3:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮。但明白Step点击后，就自动开始？所以看明白了用、点击、再点开始试用。
			//不用btn_already_Known__obj.SetActive(false);原本步骤里就没有btn按钮
			break;
		case 4:
			StartCoroutine(show__btn_already_Known__obj(1f));
			break;
		case 5:
			StartCoroutine(show__btn_already_Known__obj(1f));
			break;
		case 6:
			StartCoroutine(show__btn_already_Known__obj(1f));
			break;
		case 7:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮
			break;
		case 8:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮
			break;
		case 9:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮
			break;
		case 10:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮
			break;
		case 11:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮
			break;
		case 12:
			StartCoroutine(show__Label_please_click_btn__obj(1f));//无按钮
			break;
		case 13:
			StartCoroutine(show__btn_already_Known__obj(1f));
			break;
		case 14:
			// The shorter delay makes the prompt appear almost at once, together with the first
			// item-line arrow.
			StartCoroutine(show__Label_please_click_btn__obj(0.1f));//无按钮
			break;
		// Steps 15–17 get their prompt from delay__add__current_step, so these cases leave it
		// hidden.
		case 15:
			//无按钮
			break;
		case 16:
			//无按钮
			break;
		case 17:
			//无按钮
			break;
		case 18:
			//无按钮
			break;
		default:
			break;
		}
		
	}

	void hide_btn_next_step()
	{
		btn_next_step__obj.SetActive(false);
	}

	void hide_btn_already_know()
	{
		btn_already_Known__obj.SetActive(false);
	}

	void hide_Label_please_click_btn()
	{
		Label_please_click_btn__obj.SetActive(false);
	}

	void reset_position__Label_please_click()//针对step 14
	{
		Label_please_click_btn__obj.transform.localPosition = new Vector3(0,200f,0);
	}

	/// <summary>
	/// Hides labels 1–14 and then shows at most the one label that belongs to current_step. For
	/// example, at step 5 only Labels__for_introduce[5] ends up active. At step 18, label 14 and
	/// the finish button are shown with the title.
	/// </summary>
	void decide_show_label__content()
	{
		for(int i = 1; i <= 13; i++)//只有13页在使用。另外14号重合
		{
			Labels__for_introduce[i].SetActive(false);
		}
		Labels__for_introduce[14].SetActive(false);//for final gift labels
		
		//特殊(调整).co逻辑。加background。
		if(current_step>=14 && current_step<=17){//对于15-17，都是效果而已，不是引导目录。co
			// For steps 14–17 the title is hidden as well, which leaves only the arrows on screen.
			hide__back_frame();
		}
		
		if(current_step==18)//特别（specified）处理
		{
			show__back_frame();
			Labels__for_introduce[14].SetActive(true);
			btn_finish_tutorial__obj.SetActive(true);
		}
		
		// Only steps 1–13 have their own label slot, so larger steps skip this lookup and never
		// index past slot 14.
		if(current_step <= 13)//没有第14了
		{
			Labels__for_introduce[current_step].SetActiveRecursively(true);
		}else{
			
		}
	}//decide_show_label__content

	/// <summary>
	/// Turns off the same label range as decide_show_label__content, namely slots 1–14, without
	/// showing any label afterwards.
	/// </summary>
	void hide__all_labels()//避免，两个
	{
		for(int i = 1; i <= 13; i++)//只有13页在使用。另外14号重合
		{
			Labels__for_introduce[i].SetActive(false);
		}
		Labels__for_introduce[14].SetActive(false);//for final gift labels
	}
	
	/// <summary>
	/// Turns off the prompt and all three buttons so that step 1 starts from a blank panel.
	/// </summary>
	void hide_all_other_things()
	{
		Label_please_click_btn__obj.SetActive(false);
		btn_already_Known__obj.SetActive(false);
		btn_next_step__obj.SetActive(false);
		btn_finish_tutorial__obj.SetActive(false);
	}
	
	/// <summary>
	/// Step 1 offers only the next-step button, shown after 1 s, plus label 1. No arrow is shown,
	/// since hide_all_arrows has already run.
	/// </summary>
	void handle_first_step()
	{
		hide_all_other_things();
		
		StartCoroutine(show__btn_next_step__obj(1f));
		
		decide_show_label__content();
	}

	/// <summary>
	/// Each of these coroutines waits the given number of seconds and then turns on one object.
	/// They run on this component, so they stop if the panel is deactivated first.
	/// </summary>
	IEnumerator show__Label_please_click_btn__obj(float time_delay)
	{
		yield return new WaitForSeconds(time_delay);

		Label_please_click_btn__obj.SetActive(true);
	}

	IEnumerator show__btn_already_Known__obj(float time_delay)
	{
		yield return new WaitForSeconds(time_delay);
		
		btn_already_Known__obj.SetActive(true);
	}

	IEnumerator show__btn_next_step__obj(float time_delay)
	{
		yield return new WaitForSeconds(time_delay);
		
		btn_next_step__obj.SetActive(true);
	}

	IEnumerator show__btn_finish_tutorial__obj(float time_delay)
	{
		yield return new WaitForSeconds(time_delay);
		
		btn_finish_tutorial__obj.SetActive(true);
	}

	void handle_other_things__from_step()
	{
		
	}

	/// <summary>
	/// Hides every arrow, then turns on only the ones for the given step. Step 13 shows all four
	/// item lines, and steps 14–17 show one line each, in order. Steps 1 and 18 show none.
	/// </summary>
	void handle_arrow__on_which_step(int _current_step)
	{
		hide_all_arrows();

		switch (_current_step)
		{
		case 2:
			Child_arrow__step_02__pause.SetActiveRecursively(true);
			break;
		case 3:
			Child_arrow__step_03__toggle_Camera.SetActiveRecursively(true);
			break;
		case 4:
			Child_arrow__step_04__rank_lap.SetActiveRecursively(true);
			break;
		case 5:
			Child_arrow__step_05__game_time_Left.SetActiveRecursively(true);
			Child_arrow__step_05__game_time_Right.SetActiveRecursively(true);
			break;
		case 6:
			Child_arrow__step_06__show_speed.SetActiveRecursively(true);
			break;
		case 7:
			Child_arrow__step_07__touch_Contrl_btn_Left.SetActiveRecursively(true);
			Child_arrow__step_07__touch_Contrl_btn_Right.SetActiveRecursively(true);
			break;
		case 8:
			Child_arrow__step_08__toggle_Mode.SetActiveRecursively(true);
			break;
		case 9:
			Child_arrow__step_09__drift.SetActiveRecursively(true);
			break;
		case 10:
			Child_arrow__step_10__danqi.SetActiveRecursively(true);
			break;
		case 11:
			Child_arrow__step_11__reposition.SetActiveRecursively(true);
			break;
		case 12:
			Child_arrow__step_12__daoju_left.SetActiveRecursively(true);
			break;
		case 13:
			Child_arrow__step_13__daoju_right_line_01.SetActiveRecursively(true);
			Child_arrow__step_13__daoju_right_line_02.SetActiveRecursively(true);
			Child_arrow__step_13__daoju_right_line_03.SetActiveRecursively(true);
			Child_arrow__step_13__daoju_right_line_04.SetActiveRecursively(true);
			break;
		case 14://场景缩放1次
			Child_arrow__step_13__daoju_right_line_01.SetActiveRecursively(true);
			break;
		case 15://场景缩放2次。
			Child_arrow__step_13__daoju_right_line_02.SetActiveRecursively(true);
			break;
		case 16://场景缩放3次。
			Child_arrow__step_13__daoju_right_line_03.SetActiveRecursively(true);
			break;
		case 17://场景缩放4次。
			Child_arrow__step_13__daoju_right_line_04.SetActiveRecursively(true);
			break;
		case 18://这里用同一个panel页全部显示了。
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Turns on the given object and its children after the given number of seconds.
	/// </summary>
	IEnumerator delay_show__arrow (  GameObject _obj  ,  float _time  ){

		yield return new WaitForSeconds( _time );
		
		_obj.SetActiveRecursively(true);
		
	}//(delay_show__arrow

	public void handle_for_already_known___next_step(int _current_step)
	{
	}

	public void handle_for_gameBtn_click___next_step(int _current_step)
	{
	}

	/// <summary>
	/// Uses SetActive(false) only on each arrow itself. Their children keep their own active flags,
	/// but they are not shown while their parent is inactive.
	/// </summary>
	void hide_all_arrows()
	{
		Child_arrow__step_02__pause.SetActive(false);
		Child_arrow__step_03__toggle_Camera.SetActive(false);
		Child_arrow__step_04__rank_lap.SetActive(false);
		Child_arrow__step_05__game_time_Left.SetActive(false);
		Child_arrow__step_05__game_time_Right.SetActive(false);
		Child_arrow__step_06__show_speed.SetActive(false);
		Child_arrow__step_07__touch_Contrl_btn_Left.SetActive(false);
		Child_arrow__step_07__touch_Contrl_btn_Right.SetActive(false);
		Child_arrow__step_08__toggle_Mode.SetActive(false);
		Child_arrow__step_09__drift.SetActive(false);
		Child_arrow__step_10__danqi.SetActive(false);
		Child_arrow__step_11__reposition.SetActive(false);
		Child_arrow__step_12__daoju_left.SetActive(false);
		Child_arrow__step_13__daoju_right_line_01.SetActive(false);
		Child_arrow__step_13__daoju_right_line_02.SetActive(false);
		Child_arrow__step_13__daoju_right_line_03.SetActive(false);
		Child_arrow__step_13__daoju_right_line_04.SetActive(false);
	}

	/// <summary>
	/// Hides the title and every intro label, including slot 14.
	/// </summary>
	public void hide__back_frame()
	{
		about_title__obj.SetActive(false);

		hide__all_labels();
	}
	/// <summary>
	/// Shows only the title. The caller decides which label goes with it.
	/// </summary>
	public void show__back_frame()
	{
		about_title__obj.SetActive(true);
	}
	
	/// <summary>
	/// Switches the game to touch controls through the Panel_setup component on
	/// totalALL_net.instance.Panel_setup_obj. If that object has no Panel_setup, GetComponent
	/// returns null and the call throws.
	/// </summary>
	public void handle_step_07()//设定，直接设置触摸控制。
	{
		totalALL_net.instance.Panel_setup_obj.GetComponent<Panel_setup>().set_touch_contrl();
	}

	public void handle_step_10()
	{
		scene01_control_net.instance.handle_danqi_full();
	}

	public void handle_step_12()
	{
		scene01_control_net.instance.handle_get_banana__daoju();
	}

	/// <summary>
	/// Runs a game-side action on arrival at steps 7, 10 and 12, so the player can try that control
	/// straight away. It is called only from the two button handlers, so steps reached by the timed
	/// item path get no action here.
	/// </summary>
	void handle_auto_specified_set()
	{
		if(current_step==7)
		{
			handle_step_07();
		}
		else if(current_step==10)
		{
			handle_step_10();
		}
		else if(current_step==12)
		{
			handle_step_12();
		}
	}




}//class
