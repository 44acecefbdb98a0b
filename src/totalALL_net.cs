/*
 * Holds the account's game state in statics and keeps one UI root alive across scenes. Awake takes
 * instance, marks the object DontDestroyOnLoad and fills the statics from PlayerPrefs under keys
 * prefixed with the current login name. Start then applies background music and master volume.
 * save_settings writes the sound and control settings back on pause, on quit and after each sound
 * change. The remaining methods pass calls from menu and race scripts on to the Inspector-set
 * panels, cameras, listeners and skybox, and run the daily reward and month card checks against
 * dates saved per login.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Game state of the logged-in account, on the persistent UI root tagged ALL_game_SOUND. The
/// statics hold the progress, the settings and the price tables; Awake reads back every key the
/// other scripts save, built as they build it. The instance fields are the panels and cameras the
/// Inspector sets; the race scenes reach them through this object.
/// </summary>
public class totalALL_net : MonoBehaviour {

	/// <summary>
	/// Set by Awake to the copy that woke last and cleared by destroy_Danji_things; other scripts
	/// reach the Inspector fields through it, as CarControllerV2 reaches Skidmarks_new_script.
	/// </summary>
	public static totalALL_net instance;

	#region build and version
	public static bool is_iPhone_Version = false;
	public static bool is_check_iPhone_resolution = false;	// forces check_iPhone_Type, for tests
	public static int check_iPhone_Type = 1;
	public static int Version_is_Danji_or_Net = 0;	// 1 = Danji (single player), 0 = net
	public static bool has_pass_test_Time = false;	// trial expiry: nothing sets it
	public static bool has_jifei_from_web = true;	// lets the shop buttons reach billing
	#endregion

	#region tables (cars 1..10, maps 1..30, companions 1..4; index 0 unused)
	/// <summary>
	/// Map_nb bounds the best-time loop in load_game_state (maps 1..30), which fits the 31-slot map
	/// arrays.
	/// </summary>
	public static int Car_nb = 10;
	public static int Map_nb = 30;
	/// <summary>
	/// Indexed by car number 1..10; car 1 costs 0, and load_game_state marks it bought after
	/// reading.
	/// </summary>
	public static int[] carPriceNew = {0, 0, 5888, 12888, 18888, 28888, 38888, 48888, 58888, 88888, 128888};
	// By upgrade level: modify_Car pays [level 0..4], the labels show [car_total_lv - 1] (0..8).
	public static int[] level_up_price = {500, 800, 1200, 1800, 2600, 3600, 4800, 6200, 8000, 0};
	/// <summary>
	/// Companion n's price is at index n, e.g. companion 2 costs 8888; load_game_state marks
	/// companion 1 owned whatever was saved.
	/// </summary>
	public static int[] girl_PriceNew = {0, 3888, 8888, 18888, 38888};
	/// <summary>
	/// Map n's price is at index n, e.g. map 12 costs 5500; map 1 costs 0 and load_game_state marks
	/// it bought.
	/// </summary>
	public static int[] Map_price = {0,
		0, 800, 1200, 1600, 2000, 2500, 3000, 3500, 4000, 4500,
		5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500,
		10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500};
	public static int bad_luck_limit = 5;
	#endregion

	#region account progress (saved per login)
	/// <summary>
	/// Loaded from the per-login saved name, else from ttbcd_PlayerNickName, else the login name
	/// itself; Billboard matches leaderboard records against it to find the player's rank.
	/// </summary>
	public static string player_name = "";
	public static int your_money;
	/// <summary>
	/// Per-car arrays have 11 slots so a car number indexes them directly; read_ints leaves slot 0
	/// untouched.
	/// </summary>
	public static int[] yourCar_has_Bought = new int[11];
	public static int[] car_total_lv = new int[11];		// 1..9
	public static int[] Car_Torque = new int[11];		// 0..5
	public static int[] Car_MaxSpeed = new int[11];
	public static int[] Car_NO2_Speed = new int[11];
	public static int[] Car_Throttle = new int[11];
	public static int[] Car_Volume = new int[11];		// 1..5
	public static int[] modify_er_car_has_modify = new int[11];
	public static int[] has_girl = new int[5];
	public static int[] Map_has_Bought = new int[31];
	public static int open_map_lv;
	public static int[] Car_god__is_Rank_first = new int[31];
	/// <summary>
	/// load_game_state fills maps 1..30 with 9999 where no time is saved; slot 0 stays 0.
	/// </summary>
	public static float[] mapbestTime = new float[31];
	public static string[] mapbestTimeString = new string[31];	// "ZanWu" = none yet
	/// <summary>
	/// One entry per leaderboard (0..9); Billboard writes the player's 1-based place or "ZanWu"
	/// here, and its Start walks the whole array.
	/// </summary>
	public static string[] currentRank_for_each_stage = {"ZanWu", "ZanWu", "ZanWu", "ZanWu", "ZanWu", "ZanWu", "ZanWu", "ZanWu", "ZanWu", "ZanWu"};
	public static float challege_time_record;
	public static int your_bad_luck;
	public static int your_play_times;
	public static int last_show_count_th;

	public static int missile_inGame_Num, invincible_inGame_Num, spider_inGame_Num, danqi_inGame_Num;
	public static int missile__lv, invincible__lv, spider__lv, danqi__lv;
	public static int missile__CD_lv, invincible__CD_lv, spider__CD_lv, danqi__CD_lv;
	public static int missile__clip_Num, invincible__clip_Num, spider__clip_Num, danqi__clip_Num;
	public static int all_skill__clip_Num;
	public static int Up_daoju_missile, Up_daoju_invincible, Up_daoju_danqi;
	public static int Up_MaxSpeed_inGame;

	public static int has_finish_tutorial, has_finish_New_tutorial, has_finish_Shop_tutorial;
	public static int has_buy_new_comer_gift, first_charge, darling;
	public static int is_first_give_Money, is_give_Money__countNum;
	public static int super_Car_blue, super_Car_black;

	// Achievements (1 = reached); the comment gives the number.
	public static int new_comer, first_get_first, man_of_man, reposition, velocity;		// 1..5
	public static int first, second, third, last, knife_cow;				// 6..10
	public static int modify_er, land_Owner_big, new_trip, trip_all_place, respect_king;	// 11..15
	public static int always_second, car_god, xiaoqiang, about_Us, top3;			// 16..20
	public static int top10, top30, challege_yourself, new_car, landOwener;			// 21..25
	public static int rich_boy, time_forward, velocity_forward, cross_time, fute_friend;	// 26..30
	public static int always_second_count, respect_king_count, xiaoqiang_count;

	/// <summary>
	/// Only handle_sucess__gold_month adds to it and only pay_gold_month takes from it, and each
	/// change is saved straight away.
	/// </summary>
	static int gold_month_left_days;	// days of the gold month card still to pay
	#endregion

	#region settings (saved per login)
	public static int back_Music = 1;
	/// <summary>
	/// NewDriving_net and play_sound test for exactly 1; any other value stops the engine sound and
	/// skips effect clips.
	/// </summary>
	public static int sound_Effect = 1;
	public static int sound_Volume_type = 4;	// 1..4
	/// <summary>
	/// Passed straight to AudioListener.volume, which Unity scales from 0 (mute) to 1.
	/// </summary>
	public static float sound_Volume_size = 1.0f;
	public static int manipulate_type = 0;		// 0 touch buttons, 1 tilt
	public static float gravity_Rate = 1.0f;	// 0.2..2
	/// <summary>
	/// save_settings writes neither this nor gravity_Rate.
	/// </summary>
	public static int SpecialEffects = 1;
	#endregion

	#region menu and race state (not saved)
	/// <summary>
	/// At 2, NewDriving_net.motor_input returns 1 with no gas button held, unless the brake is held
	/// or is_can_motor is off.
	/// </summary>
	public static int Game_manipulate_type = 1;	// set on the control-mode panel
	public static int game_Match_type = 1;		// 1 normal, 2 challenge
	public static int state_Value = 5;		// 997..999 paused, 8 finished
	public static int stagePass_need_lap = 3;
	public static int lap_add_need_already_Value = 95;
	public static int playerCar_current_PaiMing = 1;
	public static bool has_finish_game = false;
	public static bool has_do_once = false;
	public static int game_drive_type = 1;		// 2 blocks the up-slot items
	public static int create_Room_type = 0;
	public static int player_team_color___danji = 0;
	public static int is_cast_shadow = 0;
	public static int skybox_type = 1;
	public static bool is_Camera___missile = false;
	public static bool is_trying_superCar = false;
	public static int is_trying_superCar__ST = 0;
	public static int shop_02_enter_state = 1;
	public static bool show_give_money = false;	// the daily reward panel is open
	/// <summary>
	/// Replaced by WebLogic.noticeContent in notice_show_the_first_time when that is not empty; the
	/// final length goes to Billboard.Notice_Length.
	/// </summary>
	public static string notice_01 = "欢迎进入游戏,祝您游戏愉快!";
	/// <summary>
	/// Filled from WebLogic.baseConfigSIP only while still empty and only once
	/// WebLogic.isDownloadBaseIPOK is true.
	/// </summary>
	public static string notice_03_URL = string.Empty;
	#endregion

	#region set in the Inspector
	/// <summary>
	/// The camera, listener and skybox methods all go through it; the Skybox and AudioListener
	/// lookups are null-checked, the Camera and SmoothFollow lookups are not.
	/// </summary>
	public GameObject MainCamera;
	public GameObject Camera_small_map;
	public AudioListener audioListener_NGUI;
	/// <summary>
	/// One material per map number; set_skybox skips any number at or beyond the array length.
	/// </summary>
	public Material[] Scene_skybox = new Material[31];	// by map
	public Skidmarks_new Skidmarks_new_script;
	public GameObject backGround_obj;
	public GameObject notice_obj;

	/// <summary>
	/// Shown by Action_for_startGame and hidden again by hide_loading once the race scene is built.
	/// </summary>
	public GameObject Panel_Loading_obj;
	public GameObject Panel_gameBtn;
	public GameObject Panel_gameStart;
	public GameObject Panel_result_obj;
	public GameObject Panel_tutorial;
	public GameObject Panel_game_tutorial_obj;
	public GameObject Panel_New_tutorial_obj;
	public GameObject Panel_setup_obj;
	public GameObject Panel_auto_jifei_obj;
	public GameObject Panel_give_money_obj;
	public Panel_choose_Mode_manipulate Panel_choose_Mode_manipulate_scipt;

	public AudioSource back_Music_source;
	public AudioClip audio_gold_money;
	public AudioClip audio_finish;
	#endregion

	public AsyncOperation async;

	/// <summary>
	/// The statics are loaded here, before Start applies back_Music and sound_Volume_size from
	/// them; each copy that wakes replaces instance.
	/// </summary>
	void Awake () {
		instance = this;
		DontDestroyOnLoad(gameObject);
		load_game_state();
	}

	/// <summary>
	/// Both calls end in save_settings, so the loaded settings are written back each time this
	/// object starts.
	/// </summary>
	void Start () {
		handle_for_backMusic();
		control_All_sound(sound_Volume_size);
	}

	#region load the account (keys built as their writers build them)
	/// <summary>
	/// Read from PlayerPrefs on each use, so once playerLoginName changes, the per-login reads and
	/// writes in this class use the new account's keys.
	/// </summary>
	static string login_name {
		get { return PlayerPrefs.GetString("playerLoginName", ""); }
	}

	/// <summary>
	/// The key is the login name plus the suffix: for login "abc", read_int("_your_money", 1000)
	/// reads "abc_your_money" and returns 1000 when it is absent.
	/// </summary>
	static int read_int (string _key, int _new_value) {
		return PlayerPrefs.GetInt(login_name + _key, _new_value);
	}

	// Keys with the car or map number on the end (_Car3, _Map_has_Bought12, ...).
	static void read_ints (int[] _array, string _key, int _new_value) {
		// Starts at 1 so slot 0 keeps its initial 0; for login "abc", car 3 of yourCar_has_Bought
		// reads "abc_Car3".
		for (int i = 1; i < _array.Length; i++) {
			_array[i] = PlayerPrefs.GetInt(login_name + _key + i, _new_value);
		}
	}

	// The second argument is the new account's value.
	static void load_game_state () {
		// Falls back to the nickname key, then to the login name, so a new account shows its login
		// until a name is saved.
		player_name = PlayerPrefs.GetString(login_name + "_player_name", PlayerPrefs.GetString("ttbcd_PlayerNickName", login_name));
		// A new account starts with 1000 coins.
		your_money = read_int("_your_money", 1000);

		read_ints(yourCar_has_Bought, "_Car", 0);
		// Set after reading, so car 1 counts as owned even when a stored 0 says otherwise.
		yourCar_has_Bought[1] = 1;
		read_ints(car_total_lv, "_car_total_lv", 1);
		read_ints(Car_Torque, "_Car_Torque", 0);
		read_ints(Car_MaxSpeed, "_Car_MaxSpeed", 0);
		read_ints(Car_NO2_Speed, "_Car_NO2_Speed", 0);
		read_ints(Car_Throttle, "_Car_Throttle", 0);
		read_ints(Car_Volume, "_Car_Volume", 1);
		read_ints(modify_er_car_has_modify, "_modify_er_car_has_modify", 0);
		read_ints(has_girl, "_has_girl", 0);
		// As with car 1, companion 1 and, below, map 1 are owned whatever was saved.
		has_girl[1] = 1;
		read_ints(Map_has_Bought, "_Map_has_Bought", 0);
		Map_has_Bought[1] = 1;
		read_ints(Car_god__is_Rank_first, "_Car_god__is_Rank_first", 0);
		// The key puts "0" before the map number without padding: map 5 reads "_mapbestTime05",
		// map 12 reads "_mapbestTime012".
		for (int i = 1; i <= Map_nb; i++) {
			mapbestTime[i] = PlayerPrefs.GetFloat(login_name + "_mapbestTime0" + i, 9999f);
			mapbestTimeString[i] = PlayerPrefs.GetString(login_name + "_mapbestTimeString0" + i, "ZanWu");
		}
		open_map_lv = read_int("_open_map_lv", 1);
		// A new account's challenge record is 180.
		challege_time_record = PlayerPrefs.GetFloat(login_name + "_challege_time_record", 180f);
		your_bad_luck = read_int("_your_bad_luck", 0);

		// Item stocks, levels, cooldown levels and clips all start at 0 for a new account.
		missile_inGame_Num = read_int("_missile_inGame_Num", 0);
		invincible_inGame_Num = read_int("_invincible_inGame_Num", 0);
		spider_inGame_Num = read_int("_spider_inGame_Num", 0);
		danqi_inGame_Num = read_int("_danqi_inGame_Num", 0);
		missile__lv = read_int("_missile__lv", 0);
		invincible__lv = read_int("_invincible__lv", 0);
		spider__lv = read_int("_spider__lv", 0);
		danqi__lv = read_int("_danqi__lv", 0);
		missile__CD_lv = read_int("_missile__CD_lv", 0);
		invincible__CD_lv = read_int("_invincible__CD_lv", 0);
		spider__CD_lv = read_int("_spider__CD_lv", 0);
		danqi__CD_lv = read_int("_danqi__CD_lv", 0);
		missile__clip_Num = read_int("_missile__clip_Num", 0);
		invincible__clip_Num = read_int("_invincible__clip_Num", 0);
		spider__clip_Num = read_int("_spider__clip_Num", 0);
		danqi__clip_Num = read_int("_danqi__clip_Num", 0);
		all_skill__clip_Num = read_int("_all_skill__clip_Num", 0);
		Up_daoju_missile = read_int("_Up_daoju_missile", 0);
		Up_daoju_invincible = read_int("_Up_daoju_invincible", 0);
		Up_daoju_danqi = read_int("_Up_daoju_danqi", 0);
		Up_MaxSpeed_inGame = read_int("_Up_MaxSpeed_inGame", 0);

		has_buy_new_comer_gift = read_int("_has_buy_new_comer_gift", 0);
		first_charge = read_int("_first_charge", 0);
		darling = read_int("_darling", 0);
		is_first_give_Money = read_int("_is_first_give_Money", 0);
		is_give_Money__countNum = read_int("_is_give_Money__countNum", 0);
		super_Car_blue = read_int("_super_Car_blue", 0);
		super_Car_black = read_int("_super_Car_black", 0);
		// Loaded so pay_gold_month continues a card bought in an earlier session.
		gold_month_left_days = read_int("_gold_month_left_days", 0);

		new_comer = read_int("_new_comer", 0);
		first_get_first = read_int("_first_get_first", 0);
		man_of_man = read_int("_man_of_man", 0);
		reposition = read_int("_reposition", 0);
		velocity = read_int("_velocity", 0);
		first = read_int("_first", 0);
		second = read_int("_second", 0);
		third = read_int("_third", 0);
		last = read_int("_last", 0);
		knife_cow = read_int("_knife_cow", 0);
		modify_er = read_int("_modify_er", 0);
		new_trip = read_int("_new_trip", 0);
		trip_all_place = read_int("_trip_all_place", 0);
		respect_king = read_int("_respect_king", 0);
		always_second = read_int("_always_second", 0);
		car_god = read_int("_car_god", 0);
		xiaoqiang = read_int("_xiaoqiang", 0);
		about_Us = read_int("_about_Us", 0);
		challege_yourself = read_int("_challege_yourself", 0);
		new_car = read_int("_new_car", 0);
		landOwener = read_int("_landOwener", 0);
		rich_boy = read_int("_rich_boy", 0);
		time_forward = read_int("_time_forward", 0);
		velocity_forward = read_int("_velocity_forward", 0);
		cross_time = read_int("_cross_time", 0);
		fute_friend = read_int("_fute_friend", 0);
		always_second_count = read_int("_always_second_count", 0);
		respect_king_count = read_int("_respect_king_count", 0);
		xiaoqiang_count = read_int("_xiaoqiang_count", 0);

		// These defaults match the field initializers, so a new account keeps the settings the
		// fields start with.
		back_Music = read_int("_back_Music", 1);
		sound_Effect = read_int("_sound_Effect", 1);
		sound_Volume_type = read_int("_sound_Volume_type", 4);
		sound_Volume_size = PlayerPrefs.GetFloat(login_name + "_sound_Volume_size", 1.0f);
		manipulate_type = read_int("_manipulate_type", 0);
		gravity_Rate = PlayerPrefs.GetFloat(login_name + "_gravity_Rate", 1.0f);
		SpecialEffects = read_int("_SpecialEffects", 1);

		// Their writers save these without the login name.
		has_finish_tutorial = PlayerPrefs.GetInt("has_finish_tutorial", 0);
		has_finish_New_tutorial = PlayerPrefs.GetInt("has_finish_New_tutorial", 0);
		has_finish_Shop_tutorial = PlayerPrefs.GetInt("has_finish_Shop_tutorial", 0);
		// Without the login prefix, these counters and the tutorial flags above are shared by all
		// accounts on the device.
		your_play_times = PlayerPrefs.GetInt("your_play_times", 0);
		last_show_count_th = PlayerPrefs.GetInt("last_show_count_th", 0);
	}

	// Settings that Panel_setup changes but does not save itself.
	void save_settings () {
		// Keys are built the way read_int builds them, so load_game_state reads these back under
		// the same login.
		PlayerPrefs.SetInt(login_name + "_back_Music", back_Music);
		PlayerPrefs.SetInt(login_name + "_sound_Effect", sound_Effect);
		PlayerPrefs.SetInt(login_name + "_sound_Volume_type", sound_Volume_type);
		PlayerPrefs.SetFloat(login_name + "_sound_Volume_size", sound_Volume_size);
		PlayerPrefs.SetInt(login_name + "_manipulate_type", manipulate_type);
		// Writes the values to storage now rather than waiting for a normal quit.
		PlayerPrefs.Save();
	}

	// The sound-effect and control-type toggles are kept when the game goes to the background or ends.
	void OnApplicationPause (bool _paused) {
		// Saves only on the pause call (true); the resume call saves nothing.
		if (_paused) save_settings();
	}

	void OnApplicationQuit () {
		save_settings();
	}
	#endregion

	#region name and notice
	// CheckInput passes the typed name with its forbidden words masked.
	public void after_check_inputName_02 (string _name) {
		// Stored as passed, under the per-login name key that load_game_state reads first.
		player_name = _name;
		PlayerPrefs.SetString(login_name + "_player_name", player_name);
		PlayerPrefs.Save();
		// The car screen's field is updated only when that screen's instance exists; otherwise the
		// name is only saved.
		if (chooseCar03.instance != null) {
			chooseCar03.instance.input_playerName.value = player_name;
		}
	}

	// The map screen calls this once, when it first starts.
	public void notice_show_the_first_time () {
		if (WebLogic.noticeContent != string.Empty) {
			notice_01 = WebLogic.noticeContent;
		}
		// Once set, the URL is not replaced by later calls.
		if (notice_03_URL == string.Empty && WebLogic.isDownloadBaseIPOK) {
			notice_03_URL = WebLogic.baseConfigSIP;
		}
		// Billboard.Notice_Length takes the final notice's length, e.g. a 20-character notice
		// gives 20.
		Billboard.Notice_Length = notice_01.Length;
		if (notice_obj != null) {
			notice_obj.SetActive(true);
		}
	}
	#endregion

	#region sound
	public void handle_for_backMusic () {
		if (back_Music_source != null) {
			if (back_Music == 1) {
				// Plays only when not already playing, so repeated calls do not restart the track;
				// the settings are saved whether or not back_Music_source is set.
				if (!back_Music_source.isPlaying) back_Music_source.Play();
			} else {
				back_Music_source.Stop();
			}
		}
		save_settings();
	}

	// Volume step from the settings: 0 mutes every sound, the other steps unmute.
	public void control_All_sound (float _size) {
		// Stores the step, applies it globally through AudioListener.volume, then saves it, so
		// Start reapplies it on the next launch.
		sound_Volume_size = _size;
		AudioListener.volume = _size;
		save_settings();
	}

	void play_sound (AudioClip _clip) {
		if (_clip != null && sound_Effect == 1) {
			// PlayClipAtPoint plays at this object's position on a temporary source; nothing plays
			// when sound effects are off or the clip is unset.
			AudioSource.PlayClipAtPoint(_clip, transform.position);
		}
	}

	public void play_audio_gold_money___Trigger () {
		play_sound(audio_gold_money);
	}

	public void play_audio_finishTrigger () {
		play_sound(audio_finish);
	}
	#endregion

	#region race start and return
	/// <summary>
	/// _map goes to set_skybox, so the skybox and skybox_type follow the map number; a map number
	/// past Scene_skybox's length keeps the old material.
	/// </summary>
	public void Action_for_startGame (int _map) {
		Panel_Loading_obj.SetActive(true);
		if (backGround_obj != null) {
			backGround_obj.SetActive(false);
		}
		set_skybox(_map);
	}

	// The race scene calls this once it is built.
	public void hide_loading () {
		Panel_Loading_obj.SetActive(false);
	}

	public void reset_for_gameStart_countNumber () {
		Panel_gameStart.GetComponent<startMatch>().resetParameter();
	}

	public void decide_things_for_CD () {
		Panel_gameBtn.GetComponent<Car_btn_contrl_net>().decide_things_for_CD();
	}

	public void clear_SkidMarks () {
		if (Skidmarks_new_script != null) {
			Skidmarks_new_script.is_can_adding_daqi = false;
		}
	}

	public void handle_on__back_ChooseCar () {
		// Back to 5, the value state_Value starts with, and the race buttons and countdown panel
		// are hidden.
		state_Value = 5;
		Panel_gameBtn.SetActive(false);
		Panel_gameStart.SetActive(false);
	}

	// The menu background comes back a moment after the car screen shows (a camera work-around).
	public void delay_show_backGround__for_Camera_bug () {
		StartCoroutine(show_backGround(0.1f));
	}

	public void delay_show_backGround__for_Camera_bug_02 () {
		StartCoroutine(show_backGround(0.1f));
	}

	/// <summary>
	/// The wait runs as a coroutine on this object, so if destroy_Danji_things removes the object
	/// within 0.1 s the background does not come back.
	/// </summary>
	IEnumerator show_backGround (float _delay) {
		yield return new WaitForSeconds(_delay);
		if (backGround_obj != null) {
			backGround_obj.SetActive(true);
		}
	}

	// Back to the net login: the single-player menu root goes.
	public void destroy_Danji_things () {
		// instance is cleared first so later null checks on it see no menu root; Destroy itself
		// takes effect at the end of the frame.
		instance = null;
		Destroy(gameObject);
	}
	#endregion

	#region cameras and skybox
	public void enable_SmoothFollow () {
		MainCamera.GetComponent<SmoothFollow>().enabled = true;
	}

	public void disable_MainCamera () {
		MainCamera.SetActive(false);
	}

	public void enable_main_camera_Component () {
		MainCamera.GetComponent<Camera>().enabled = true;
	}

	public void disable_main_camera_Component () {
		MainCamera.GetComponent<Camera>().enabled = false;
	}

	// 01: the race, the main camera listens. 02: the menu, the NGUI camera listens.
	public void control_audio_listener_01 () {
		set_audio_listener(true);
	}

	public void control_audio_listener_02 () {
		set_audio_listener(false);
	}

	/// <summary>
	/// The two listeners are set opposite to each other, so when both exist only one hears at a
	/// time.
	/// </summary>
	void set_audio_listener (bool _in_race) {
		AudioListener _listener = MainCamera.GetComponent<AudioListener>();
		if (_listener != null) _listener.enabled = _in_race;
		if (audioListener_NGUI != null) audioListener_NGUI.enabled = !_in_race;
	}

	// Maps 2 and 3 have the bright and the dark sky.
	public void set_skybox_bright () {
		set_skybox(2);
	}

	public void set_skybox_dark () {
		set_skybox(3);
	}

	/// <summary>
	/// skybox_type is recorded even when there is no Skybox or no material slot for the number.
	/// </summary>
	void set_skybox (int _type) {
		skybox_type = _type;
		Skybox _skybox = MainCamera.GetComponent<Skybox>();
		if (_skybox != null && _type < Scene_skybox.Length) {
			_skybox.material = Scene_skybox[_type];
		}
	}
	#endregion

	#region tutorials
	public void delay_show_Tutorial (float _delay) {
		StartCoroutine(show_New_tutorial(_delay));
	}

	/// <summary>
	/// Panel_New_tutorial.current_step is read when the wait ends, not when delay_show_Tutorial is
	/// called.
	/// </summary>
	IEnumerator show_New_tutorial (float _delay) {
		yield return new WaitForSeconds(_delay);
		Panel_New_tutorial_obj.GetComponent<Panel_New_tutorial>().contrl_show_from_step(Panel_New_tutorial.current_step);
	}

	public void show__Panel_game_tutorial () {
		// The panel is activated first so contrl_show_on_enter runs on an active panel.
		Panel_game_tutorial_obj.SetActive(true);
		Panel_game_tutorial_obj.GetComponent<Panel_game_tutorial>().contrl_show_on_enter();
	}

	public void handle_for__specified_click_btns () {
		Panel_game_tutorial_obj.GetComponent<Panel_game_tutorial>().handle_for__specified_click_btns();
	}
	#endregion

	#region offers, daily reward and gold month card
	// After a super-car trial race: the offer to top up for car 5 (11) or car 9 (12).
	public void auto_jifei_buy_SuperCar_Ask (int _type) {
		// The result screen's flag is set before the panel opens; the second argument passed is
		// always 0.
		Panel_result.is_showing_2rd_screen = true;
		Panel_auto_jifei_obj.SetActiveRecursively(true);
		Panel_auto_jifei_obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(_type, 0);
	}

	static string today () {
		// The local date as year-month-day text; the daily checks compare it by string equality,
		// so any two calls on one calendar day match.
		return System.DateTime.Now.ToString("yyyy-MM-dd");
	}

	public void save_the_Date_of_last_GiveMoney_time () {
		PlayerPrefs.SetString(login_name + "_last_GiveMoney_Date", today());
		PlayerPrefs.Save();
	}

	// On entering the car and map screens: today's gold of the month card, and once a day, after
	// the new-player tutorial, the daily reward panel.
	public void handle_check_gold_month () {
		pay_gold_month();
		// The panel shows when the new tutorial is done, it is not already open and no reward date
		// is saved for today; this class never clears show_give_money afterwards.
		if (has_finish_New_tutorial == 1 && !show_give_money
			&& PlayerPrefs.GetString(login_name + "_last_GiveMoney_Date", "") != today()) {
			show_give_money = true;
			Panel_give_money_obj.GetComponent<Panel_give_money>().control_show_on_enter();
		}
	}

	// The month card pays 1000 coins a day for 30 days, the first on the day it is bought.
	public void handle_sucess__gold_month () {
		// Days add up: with 12 days left, buying again gives 42, then today's payment makes 41
		// unless today was already paid.
		gold_month_left_days += 30;
		PlayerPrefs.SetInt(login_name + "_gold_month_left_days", gold_month_left_days);
		PlayerPrefs.Save();
		pay_gold_month();
	}

	void pay_gold_month () {
		// Returns when no days remain or today's payment is done; otherwise one day, 1000 coins
		// and today's date are saved together, e.g. a first purchase goes 30 to 29 with 1000
		// coins, and a second check the same day stops here.
		if (gold_month_left_days <= 0 || PlayerPrefs.GetString(login_name + "_last_gold_month_Date", "") == today()) return;
		gold_month_left_days--;
		your_money += 1000;
		PlayerPrefs.SetInt(login_name + "_gold_month_left_days", gold_month_left_days);
		PlayerPrefs.SetString(login_name + "_last_gold_month_Date", today());
		PlayerPrefs.SetInt(login_name + "_your_money", your_money);
		PlayerPrefs.Save();
	}
	#endregion
}
