/*
 * Runs one race scene. Start takes the shared UI panels and cameras from the object tagged
 * "ALL_game_SOUND", spawns the player car from the prefab picked by chooseCar03.current_showCar,
 * and freezes every car until the race clock starts. Each frame, Update advances that clock from
 * real time with paused stretches held out, times out effects (invincibility, spider freezes,
 * banana spins), schedules AI item attacks, and recomputes the player's rank from lap and waypoint
 * progress counters. Item methods pick a target through nearest-ahead or nearest-behind searches
 * over the same counters, then spawn prefabs, while restart, pause and quit methods rebuild or
 * tear down this shared state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class scene01_control_net : MonoBehaviour 
{
    //Game_Mode
    public const int person_fight = 1;
    public const int team_fight = 2;

    //新加的
    public Car_btn_contrl_net car_btn_contrl;
    
    /// <summary>
    /// Cached in handle_StartMatch_and_Result and used by prepare_01_for_after_create_CarPlayer, so
    /// that method must run after it.
    /// </summary>
    private startMatch start_match;
    private camer_mini_map camer_Mini_Map;
    private SmoothFollow smoothfollow;
    /// <summary>
    /// Re-rolled to 0..99 on Start and on every restart; static, so other scripts read the same
    /// roll.
    /// </summary>
    public static int challege_rate;

    /// <summary>
    /// Five AI slots indexed 0..4. Most loops here index all five without a null check;
    /// unfreeze_AIcars and the two confuse methods skip null slots, which
    /// destroy_AI_car_for_tutorial leaves behind.
    /// </summary>
    public GameObject[] AI_car = new GameObject[5];
    /// <summary>
    /// One-shot latch: on the first frame the clock runs, Update unfreezes every car and clears
    /// this, and Reset_all_things_for_Restart sets it again for the next start.
    /// </summary>
    public bool can_unFreeze_AIcars = true;
    /// <summary>
    /// Per-AI spider flags set from outside; check_for_spider_reset or
    /// reset_id_Parameter_for_spider___danji clears each one 8 seconds after it was armed.
    /// </summary>
    public bool[] AI_spider_trigger = new bool[5];
    /// <summary>
    /// Set for 10 seconds by Btn_fire_daoju_02_invincible___for_AI_to_player; while true, the
    /// player's claw skips that AI and the AI confuse attack leaves it alone.
    /// </summary>
    public bool[] AI_is_invincible = new bool[5];
    
    /// <summary>
    /// Receives handle_other_things.car_speed for the first-place achievement test, which needs a
    /// value above 125.
    /// </summary>
    int rigidbody_velocity;
    public bool show_once_lastLap_tip;
    
    /// <summary>
    /// Count of collected pickups for this race; assign_sliver_value converts it for the result
    /// panel and adds it to the saved money, and restart sets it back to 0.
    /// </summary>
    public int sliver_count;
    public GameObject total_sliver;
    public GameObject total_gold_02_obj;
    public GameObject total_daoju_obj;

    public GameObject finish_trigger__obj;

    public totalALL_net totalALL_net___script;
    public Panel_result Panel_Result_script;
    
    public GameObject Player_car;
    public bool local_player_spider_trigger;
    /// <summary>
    /// Indexed directly by car number 1..10 (chooseCar03.current_showCar) when creating,
    /// repositioning and pinning the player car.
    /// </summary>
    public Transform[] Player_car_bornPoints = new Transform[10];

    public GameObject player_car_01_prefabs_new;
    public GameObject player_car_02_prefabs_new;
    public GameObject player_car_03_prefabs_new;
    public GameObject player_car_04_prefabs_new;
    public GameObject player_car_05_prefabs_new;
    public GameObject player_car_06_prefabs_new;
    public GameObject player_car_07_prefabs_new;
    public GameObject player_car_08_prefabs_new;
    public GameObject player_car_09_prefabs_new;
    public GameObject player_car_10_prefabs_new;
    /// <summary>
    /// Root of the instantiated car prefab; the drivable body is its child
    /// total_new_car.Player_car_obj, which create_CarPlayer_02 detaches into Player_car.
    /// </summary>
    GameObject new_Player_car_parent;

    /// <summary>
    /// Player velocity stored by do_for_pauseGame and put back by do_for_resumeGame, because
    /// freezing the rigidbody would otherwise lose it.
    /// </summary>
    Vector3 temp_player_speed;
    /// <summary>
    /// AI grid positions; reStart_Position_AIcars copies slot i onto AI_car[i].
    /// </summary>
    public Transform[] transform_AI_bornPoint = new Transform[5];
    Vector3[] temp_AI_speed = new Vector3[5];
    public float add_up_speed_test = 10;

    /// <summary>
    /// Spider unfreeze timers: the flag arms a check and the float holds the gameDuration at which
    /// the spider hit, and update_unFreeze_the_car releases the car more than 3 seconds later.
    /// </summary>
    bool can_check_spider_unFreeze_Local_car = false;
    float time_on_for_spider_unFreeze_Local_Car = 0;
    bool[] can_check_spider_unFreeze_AI_car = new bool[5];
    float[] time_on_for_spider_unFreeze_AI_Car = new float[5];

    //danji   
    public GameObject car_01_prefab;
    public GameObject car_02_prefab;
    public GameObject car_03_prefab;
    public GameObject car_05_prefab;
    public GameObject car_07_prefab;
    public GameObject car_08_prefab;

    /// <summary>
    /// Spider-trigger reset timers for the local car and each AI, compared against gameDuration
    /// with the 8-second intervals below.
    /// </summary>
    bool can_check_spider_reset_Local_Car = false;
    float time_on_for_spider_reset_Local_Car = 0;
    bool[] can_check_spider_reset_AI = new bool[5];
    float[] time_on_for_spider_reset_AI_Car = new float[5];

    /// <summary>
    /// Seconds after a spider hit before check_for_spider_reset clears AI_spider_trigger or
    /// local_player_spider_trigger.
    /// </summary>
    float time_interval_for_spider_reset_AI_Car = 8;
    float time_interval_for_spider_reset_Local_Car = 8;

    bool[] can_check_spider_reset_AIRespawnController = new bool[5];
    bool[] can_check_spider_reset_AIDriverMotor = new bool[5];
    float[] time_on_for_spider_reset_AIRespawnController = new float[5];
    float[] time_on_for_spider_reset_AIDriverMotor = new float[5];
    float time_interval_for_spider_reset_AIRespawnController = 4;
    /// <summary>
    /// After this many seconds (measured in gameDuration)
    /// check_for_spider_reset_AIRespawnController re-enables the AI's SmartAICar2_3 driver.
    /// </summary>
    float time_interval_for_spider_reset_AIDriverMotor = 3;

    //danji
    public bool[] AI_car_hasFinish = new bool[6];
    public bool[] AI_car_hasRespawn = new bool[6];

    /// <summary>
    /// Spawn tables for create_all_AI_cars___danji, indexed by car model number (for example
    /// position_02[5] for the car_05 prefab).
    /// </summary>
    public Transform[] position_01 = new Transform[10];
    public Transform[] position_02 = new Transform[10];
    public Transform[] position_03 = new Transform[10];
    public Transform[] position_04 = new Transform[10];
    public Transform[] position_05 = new Transform[10];
    public Transform[] position_06 = new Transform[10];

    //time interval Label
    
    public bool canCount_gameTime = true;  
    /// <summary>
    /// Master switch for the race clock. This class only ever sets it false; while it is false, the
    /// clock does not advance and auto_set_playerCar__EulerAngle pins the player car to its born
    /// point every frame.
    /// </summary>
    public bool canCount_gameTime000 = false; 
       
    /// <summary>
    /// Real-time origin of the race clock: gameDuration is Time.realtimeSinceStartup minus this
    /// value, and count_GameTime moves it forward while paused.
    /// </summary>
    public float last_tempor_time1;
    public float tempor_time2;
    /// <summary>
    /// Race time in seconds. Spider timers, invincibility expiry, tutorial prompts and the AI item
    /// schedule all compare against it, so they stop while the clock is stopped or paused.
    /// </summary>
    public float gameDuration;
    public float gameDuration_01;
    /// <summary>
    /// Assigned by handle__gametime_label; Update writes to it every frame, so Start must set it up
    /// through show_Panel_gameBtn before the first Update.
    /// </summary>
    private UILabel game_time_UILabel;

    //——-结算排名—-
    string[] Finishname = new string[6];
    string[] Finishgametime = new string[6];
    string[] Finish_income = new string[6];
    /// <summary>
    /// Next free slot in the three Finish arrays; record_data advances it and holds it at 5, so
    /// calls after the sixth overwrite slot 5.
    /// </summary>
    public int currentFinish_index = 0;
    
    public bool is_being_game_tutorial = false;

    //danji
    //数值统计
    public int daoju_01_ink___suc_Num = 0;
    public int daoju_02_invincible___suc_Num = 0;
    public int daoju_03_missile_to_sky___suc_Num = 0;
    public int daoju_03_missile_to_player___suc_Num = 0;
    public int daoju_04_danqi___suc_Num = 0;
    public int daoju_05_spider___suc_Num = 0;
    public int daoju_06_claw___suc_Num = 0;
    public int daoju_07_confuse_other_ai___suc_Num = 0;
    public int daoju_07_confuse_player___suc_Num = 0;
    public int daoju_08_banana___suc_Num = 0;
    public int daoju_09_obstacle___suc_Num = 0;

    public int player_for_AI___waypoint_value = 1;
    /// <summary>
    /// AI waypoint progress counters, written from outside and compared with player_already_Value
    /// in ranking and target searches; initial_AI_parameter staggers them from -1 down to -5.
    /// </summary>
    public int[] AI_Current_already_Value = new int[5];

    /// <summary>
    /// Player waypoint progress; it starts at -1, which ties AI 0, and a tie counts in the player's
    /// favour in get_player_ranking.
    /// </summary>
    public int player_already_Value = 0;
    /// <summary>
    /// Lap counts; laps are compared before progress when ranking, but the nearest-car searches
    /// look at progress alone.
    /// </summary>
    public int[] AI_Current_lap = new int[5];

    public int player_Current_lap = 0;
    public int player_current_rank = 1; 
    
    /// <summary>
    /// is_can_rotate is a one-frame request set from outside; handle_rotate___from_banana turns it
    /// into is_being_rotate, which auto_rotate_from_banana applies until the spin coroutine ends.
    /// </summary>
    public bool is_can_rotate___from_banana = false;
    public bool is_being_rotate___from_banana = false;

    /// <summary>
    /// Spin speed in degrees per second and spin length in seconds; Start_rotate_from_banana
    /// overwrites both from the car's speed band.
    /// </summary>
    public float rotate_speed___from_banana = 100;
    public float rotate_time___from_banana = 3;
    public int rotate_type___from_banana = 1;
    /// <summary>
    /// 1 turns the car's yaw up each frame and 2 turns it down.
    /// </summary>
    public int rotate_direction = 1;

    public static bool is_invincible = false;
    public GameObject invincible_prefab;
    /// <summary>
    /// gameDuration at which the player's shield went up; auto_check__for_invincible clears the
    /// shield once time__interval__invincible seconds of race time have passed.
    /// </summary>
    float time_on_create__invincible = 0;
    float time__interval__invincible = 0;

    private Dictionary<int, bool> dictionary_invincible = new Dictionary<int, bool>();
    public Dictionary<int, bool> dictionary_is_invincible = new Dictionary<int, bool>();

    /// <summary>
    /// Claw bookkeeping keyed by AI index 0..4, or 999 for the player car. "from" marks the car
    /// frozen under a claw and "to" the car it is pulled toward; disassign_claw clears a pair, and
    /// a restart clears both maps.
    /// </summary>
    public Dictionary<int, bool> dictionary_from_drop_claw = new Dictionary<int, bool>();
    public Dictionary<int, bool> dictionary_to_drop_claw = new Dictionary<int, bool>();

    public int Game_Mode = 1;
    public int team_color = 1;
    private int yourself_team_color = 1;
    public Dictionary<int, int> dictionary_team_color = new Dictionary<int, int>();
    
    public bool yourself_is_invincible = false;
    /// <summary>
    /// Static request flag any script can set; Update clears it and starts lauch_ink once per
    /// request.
    /// </summary>
    public static bool is_ink_show = false;
    public static bool is_hit_by_missile = false;
    public GameObject ink_prefab;
    public Transform ink_born_position;
    public GameObject claw_prefab;
    public GameObject missile_prefab;
    public GameObject missile_prefab_to_sky;
    public GameObject spider_prefab;
    public GameObject confuse_prefab;
    public bool is_being_confused = false;

    /// <summary>
    /// Missiles spawn this far above the launching car's position.
    /// </summary>
    float born_position_Y_offset = 0.3f;
    /// <summary>
    /// Incremented for each banana so every instance gets a distinct name (daoju_banana1,
    /// daoju_banana2, ...) that destroy_banana___on_trigger____danji can find with GameObject.Find.
    /// </summary>
    public int banana_Num = 1;
    public GameObject banana_prefab_01;
    public GameObject obstacle_prefab_01;
    public GameObject obstacle_prefab_02;
    public GameObject obstacle_prefab_03;

    //daoju for AI 2 player
    private int AI_fire_num = 0;
    private int random_value = 1;
    private int daoju_fire_value = 1;
    /// <summary>
    /// Item numbers drawn at random by the three daoju___ helpers and passed unchanged to
    /// car_btn_contrl.btn_fire_daoju_02___for_AI_to_player.
    /// </summary>
    private int[] daoju_sure_to_player = new int[] { 1, 3, 6, 17 };//1, 3, 6, 17
    private int[] daoju_only_just_show = new int[] { 2, 13 };
    private int[] daoju_can_show_and_player = new int[] { 5, 8, 9 };

    /// <summary>
    /// Seconds added to the next AI-fire threshold after each fire; auto_AI_daoju_fire reads the
    /// entry at the new AI_fire_num.
    /// </summary>
    private int[] AI_fire_interval = new int[] { 20, 20, 20, 20, 20, 18, 20, 20, 20, 20,
                                         20, 20, 20, 20, 20, 20, 20, 20, 20, 20};

    /// <summary>
    /// Race-time threshold for the next AI item; reset_auto_AI_daoju_fire sets it to
    /// AI_fire_interval[0] (20), replacing this initial 15.
    /// </summary>
    private int temp_add_interval = 15;
    private bool[] has_AI_fire = new bool[20];

    /// <summary>
    /// One-shot tutorial flags; Reset_all_things_for_Restart does not clear them, so each prompt
    /// fires once per component lifetime.
    /// </summary>
    private bool do_once___missile = false;
    private bool do_once___Tutorial = false;

    /// <summary>
    /// Gates auto_AI_daoju_fire: reset_auto_AI_daoju_fire_02 sets it true and
    /// handle_finish__reset_auto_AI_daoju_fire sets it false.
    /// </summary>
    private bool can_AI_daoju_fire = false;
    /// <summary>
    /// Static counters, so their parity survives scene reloads; trigger_Camera_Animation alternates
    /// the intro clip on each side by the parity of its own counter.
    /// </summary>
    public static int Animation_count_toggle = 0;
    public static int Animation_count_toggle_L = 0;
    public static int Animation_count_toggle_R = 0;

    /// <summary>
    /// Item shown in the left slot; -1 means empty, and car_btn_contrl.decide_show__Left_daoju
    /// receives the value as is.
    /// </summary>
    public int cur_daoju_index__Left = -1;

    public GameObject Camera_Animation_obj;

    private CarControllerV2 CarControllerV2_script;

    /// <summary>
    /// Set in Start and used by other scripts to reach this controller.
    /// </summary>
    public static scene01_control_net instance = null;
    

    public void hide_loading()
    {
        // Looks the shared object up by tag on every call rather than using a cached reference.
        GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().hide_loading();
    }

    public void show_Panel_gameBtn()
    {
        // Order matters: car_btn_contrl must be assigned before reset__show_daoju__Left and
        // handle__gametime_label, both of which read it.
        GameObject temp_Panel_gameBtn = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().Panel_gameBtn;
        car_btn_contrl = temp_Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
        car_btn_contrl.contrl_show_on_enter();

        reset__show_daoju__Left();

        temp_Panel_gameBtn.SetActive(true);

        handle__gametime_label();
    }

    public void handle_StartMatch_and_Result()
    {
        // Caches the shared scripts that prepare_01_for_after_create_CarPlayer and the result
        // methods rely on, hands the start panel this controller, plays the intro camera, and
        // turns the gameplay cameras off until handle_Camera_ANi_on_Finish turns them back on.
        totalALL_net___script = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>();
        Panel_Result_script = totalALL_net___script.Panel_result_obj.GetComponent<Panel_result>();

        start_match = totalALL_net___script.Panel_gameStart.GetComponent<startMatch>();
        start_match.assign_scene01_control_net(this);

        trigger_Camera_Animation();
        disable_all_specified_Camera();
    }

    public void handle__gametime_label()
    {
        game_time_UILabel = car_btn_contrl.game_time_label.GetComponent<UILabel>();
    }

    void handle_challege_rate()
    {
        // Integer Range excludes the upper bound, so the roll is 0..99.
        challege_rate = UnityEngine.Random.Range(0, 100);
    }

    void Start()
    {
        // Setup order matters: show_Panel_gameBtn assigns car_btn_contrl before the calls that use
        // it, and handle_StartMatch_and_Result caches start_match and totalALL_net___script before
        // the car is created and wired up. Both tutorial branches freeze all cars, which stay
        // frozen until Update sees the clock running.
        instance = this;

        handle_challege_rate();
        disable_all_AI_reposition_ctrl();
        hide_loading();
        show_Panel_gameBtn();
        car_btn_contrl.reset_all_CD();
        car_btn_contrl.decide_girl_face();

        reset_Camera_Ani__Position();
        totalALL_net.instance.clear_SkidMarks();
        totalALL_net.is_Camera___missile = false;
        Car_btn_contrl_net.is_pause_game = false;
                
        handle_StartMatch_and_Result();
        decide__time__interval__invincible();
                
        reset_spider_Total();

        create_CarPlayer_02(chooseCar03.current_showCar);
        prepare_01_for_after_create_CarPlayer(Player_car);

        if (totalALL_net.has_finish_tutorial == 1)
        {
            freeze_All_cars();  
        }
        else
        {
            freeze_All_cars();
        }

        initial_AI_parameter();
        reset_auto_AI_daoju_fire_02();
        Player_car.GetComponent<Acceleration_net>().reset_parameter();

        disable_player_camera_Component();
        handle_turn__shadow();
    }

    void Update()
    {
        // Per-frame work happens before the clock block: achievement check, shield expiry and
        // spider timers.
        auto_check_for__first_Horse();
        auto_check__for_invincible();
        update_check_for_spider();

        if (is_ink_show)
        {
            is_ink_show = false;    //添加播放动画动作
            // Started by name so StopCoroutine("lauch_ink") in the Stop_all_ methods can cancel
            // it.
            StartCoroutine("lauch_ink");
        }

        // Applies any spin already running before turning a new banana request into a spin.
        auto_rotate_from_banana();
        if (is_can_rotate___from_banana)
        {
            handle_rotate___from_banana();
        }

        //jishi
        game_time_UILabel.text = tool_type01.GameTime_from_float_to_string_03(gameDuration);
        if (canCount_gameTime000)
        {
            count_GameTime();

            // After the tutorial the scheduled AI item attacks run; during it, a one-time missile
            // at 2 s and the tutorial panel at 5 s run instead.
            if (totalALL_net.has_finish_tutorial == 1 && can_AI_daoju_fire)
            {
                auto_AI_daoju_fire(gameDuration);    
            }
			
            if (totalALL_net.has_finish_tutorial == 0)
            {
                auto_fire__daoju_missile();
                auto_show__Tutorial();
            }

            // Runs once per start: can_unFreeze_AIcars is cleared right after, so cars frozen
            // later (pause, spider, claw) are not released here.
            if (can_unFreeze_AIcars == true)
            {
                unfreeze_All_cars();
                can_unFreeze_AIcars = false;
            }
        }

        // Rank is recomputed every frame, even while the clock is stopped.
        player_current_rank = get_player_ranking();
        handle_show_rank_and_lap();
        auto_set_playerCar__EulerAngle();
    }

    private void auto_check_for__first_Horse()
    {
        // First-place achievement: not yet earned, tutorial done, rank 1 both here and in the
        // shared PaiMing value, progress at least 3, and car_speed above 125. The flag is saved
        // under a key prefixed with the stored login name, so each login keeps its own flag.
        if (totalALL_net.first_get_first == 0
           && totalALL_net.has_finish_tutorial == 1
           && player_current_rank == 1
           && totalALL_net.playerCar_current_PaiMing == 1
           && player_already_Value >= 3)
        {
            rigidbody_velocity = Player_car.GetComponent<handle_other_things>().car_speed;

            if (rigidbody_velocity > 125)
            {
                //完成个"初露锋芒"
                total_second.instance.handle_total__show_achieve_Sign(2);
                totalALL_net.first_get_first = 1;
                PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_first_get_first", 1);
                PlayerPrefs.Save();
            }
        }
    }

    //danji

    public void handle_get_rand__daoju()
    {
        // Chooses a random item for the left slot, then shows it.
        additional_ctrl_get_daoju();
        handle_show_daoju__Left();
    }

    void additional_ctrl_get_daoju()
    {
        // Range(0, 9) gives 0..8, so rand is 1..9 on maps other than map 1.
        int rand = UnityEngine.Random.Range(0, 9) + 1;
        if (chooseMap02.current_showMap == 1)
        {
            rand = Lv_01_get_daoju();
        }
        cur_daoju_index__Left = rand;
    }

    int Lv_01_get_daoju()
    {
        // On map 1 the item is a coin flip: a roll of 0..49 gives 2 and 50..99 gives 4.
        int fire_value = 1;
        int rand = UnityEngine.Random.Range(0, 100);
        if (rand < 50)
        {
            fire_value = 2;     //隐身
        }
        else
        {
            fire_value = 4;     //蜘蛛
        }
        return fire_value;
    }

    public void handle_get_rand__daoju_old()
    {
        // Same 1..9 roll as additional_ctrl_get_daoju, without the map 1 override.
        int rand = UnityEngine.Random.Range(0, 9) + 1;
        
        cur_daoju_index__Left = rand;
        handle_show_daoju__Left();
    }

    public void handle_show_daoju__Left()
    {
        car_btn_contrl.decide_show__Left_daoju(cur_daoju_index__Left);  
    }

    public void reset__show_daoju__Left()
    {
        cur_daoju_index__Left = -1;
        handle_show_daoju__Left();
    }

    public void handle_get_banana__daoju()
    {
        // Puts item 9 in the left slot directly instead of rolling.
        cur_daoju_index__Left = 9;
        handle_show_daoju__Left();
    }

    //danqi

    public void handle_danqi_full()
    {
        // Fills the meter to 100, adds one stored charge, then tells the button panel to show the
        // full state.
        Player_car.GetComponent<Acceleration_net>().danqi_progress= 100;
        
        Player_car.GetComponent<Acceleration_net>().danqi_num_from_drift++;
        
        Car_btn_contrl_net.instance.appear_full_danqi();
    }

    void handle_show_rank_and_lap()
    {
        // The button panel may not exist yet, so rank and lap go out only once
        // Car_btn_contrl_net.instance is set.
        if (Car_btn_contrl_net.instance == null) { return; }

        Car_btn_contrl_net.instance.update_Rank(player_current_rank);
        Car_btn_contrl_net.instance.update_Lap(player_Current_lap);
    }

    public void unfreeze_player_car()
    {
        // Removes all rigidbody constraints and re-enables the driving controller, reversing
        // freeze_All_cars for the player.
        Player_car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        Player_car.GetComponent<CarControllerV2>().enabled = true;
    }

    public void unfreeze_All_cars()
    {
        // Both branches unfreeze the AI cars first and then the player; unfreeze_AIcars leaves
        // finished or destroyed AI cars frozen.
        if (totalALL_net.has_finish_tutorial == 1)
        {
            unfreeze_AIcars();
            unfreeze_player_car();
        }
        else
        {
            unfreeze_AIcars();
            unfreeze_player_car();
        }
    }

    public void reset_active__otherthings_total()
    {
        // Each group is re-activated with all its children; groups left unassigned in the
        // inspector are skipped.
        if (total_sliver != null)
        {
            total_sliver.SetActiveRecursively(true);
        }

        if (total_gold_02_obj != null)
        {
            total_gold_02_obj.SetActiveRecursively(true);
        }

        if (total_daoju_obj != null)
        {
            total_daoju_obj.SetActiveRecursively(true);
        }
    }

    public void reset_active__otherthings()
    {
        // Same as reset_active__otherthings_total but leaves total_gold_02_obj as it is.
        if (total_sliver != null)
        {
            total_sliver.SetActiveRecursively(true);
        }

        if (total_daoju_obj != null)
        {
            total_daoju_obj.SetActiveRecursively(true);
        }
    }


    public void do_for_pauseGame()
    {
        // Velocities are saved before freezing so resume can restore them; state 999 is one of the
        // values count_GameTime treats as paused, which holds gameDuration still.
        temp_sava_ALL_speed();
        freeze_All_cars();
        totalALL_net.state_Value = 999;
    }


    public void do_for_resumeGame()
    {
        // Velocities go back first, then constraints are lifted; state 5 lets the race clock run
        // again.
        resume_ALL_speed();
        unfreeze_All_cars();
        totalALL_net.state_Value = 5;
    }


    public void inactive__finish_trigger()
    {
        // Turns the finish-line trigger object off; active__finish_trigger turns it back on, and
        // restart does so.
        finish_trigger__obj.SetActive(false);
    }

    public void active__finish_trigger()
    {
        finish_trigger__obj.SetActive(true);
    }

    public void reset_restart__SuperCar()
    {
        // Replaces the player car with a new instance of the current model, then rewires cameras
        // and UI before resetting the race. In tutorial mode only the player is frozen, and the AI
        // cars are destroyed.
        Destroy(Player_car);
        create_CarPlayer_02(chooseCar03.current_showCar);
        prepare_01_for_after_create_CarPlayer(Player_car);

        if (totalALL_net.has_finish_tutorial == 1)
        {
            freeze_All_cars();
            print("freeze_All_cars");
        }
        else
        {
            Player_car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            destroy_AI_car_for_tutorial();
        }
        manipulate_ctrl.instance.handle_after_create_Car();

        Reset_all_things_for_Restart();
    }

    public void Reset_all_things_for_Restart()
    {
        // Restart order: effects and items are cleared first, then counters and cars are reset,
        // then positions and progress. The clock is stopped and the cars frozen, so the start
        // sequence can run again exactly as on the first load.
        handle_challege_rate();
        disable_all_AI_reposition_ctrl();

        car_btn_contrl.reset_all_CD();

        totalALL_net.instance.clear_SkidMarks();
        totalALL_net.is_Camera___missile = false;
        Car_btn_contrl_net.is_pause_game = false;

        yourself_is_invincible = false;

        //初始化道具处理
        reset__show_daoju__Left();
        // Restores the finish trigger, which may have been turned off by inactive__finish_trigger.
        active__finish_trigger();
        reset__auto_ctrl_AI_speed_property();
        reset_spider_Total();
        reset_auto_AI_daoju_fire_02();
        handle_about_daoju_for_Restart();
        destroy_daoju_things__on_restart_Game();

        //初始化数值
        sliver_count = 0;
        reset_active__otherthings_total();
        // Clears the per-AI finished and respawned flags, so unfreeze_AIcars and the claw checks
        // treat every AI as racing again.
        reset_check_hasFinish();
        reset_check_hasRespawn();

	    //初始化位置及朝向
        reStart_all_cars_position();
        // Progress counters are reset after the cars are moved, so ranking starts from the
        // staggered -1..-5 order.
        initial_AI_parameter();

        //Freeze角色
        totalALL_net.playerCar_current_PaiMing = 1;
        totalALL_net.has_finish_game = false;
        currentFinish_index = 0;
        // Stopping the clock also makes Update pin the player car to its born point until the race
        // starts again.
        reset_gameTime_parameter();

        //解冻

        can_unFreeze_AIcars = true;
        totalALL_net___script.reset_for_gameStart_countNumber();
        freeze_All_cars();
        // Cars are frozen again after being moved, then AI waypoints are reset so each AI heads
        // for its first waypoint from the grid.
        reSet_AIcar_currentWaypoint();
        Player_car.GetComponent<Acceleration_net>().reset_parameter();

        Player_car.GetComponent<camera_distance_gradient>().reset_for_restart();
        test_box_collider_trigger_net.is_resetCarPosition = false;
        car_btn_contrl.Camera_reset();
        
        car_btn_contrl.resetParameter_02();
        
		
        car_btn_contrl.contrl_show_on_enter();
        show_once_lastLap_tip = false;

        reset_motor_of_Player_car_for_replay_game();
        reset_NewDriving();

        // Cancels ink and obstacle coroutines started by name that are still waiting, so they
        // cannot spawn into the new race.
        Stop_all_Coroutine__for_Restart();

        reset__Repositon_ctrl();
    }

    private void reset__auto_ctrl_AI_speed_property()
    {
        // Resets each AI's speed-effect state, then restores its maximum speed through
        // reset__AI_maxSpeed.
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].GetComponent<ctrl_AI_speed_property>().reset_all_parameters();
        }

        reset__AI_maxSpeed();
    }

    private void reset__AI_maxSpeed()
    {
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].GetComponent<ctrl_AI_speed_property>().reset_AI_maxSpeed();
        }
    }

    private void reset__AI_maxSpeed_old()
    {
        for (int i = 0; i <= 4; i++)
        {
            // Restores each AI's maximum speed through SmartAICar2_3 rather than
            // ctrl_AI_speed_property.
            AI_car[i].GetComponent<SmartAICar2_3>().reset_its_MaxSpeed();
        }
    }

    public void reset_motor_of_Player_car_for_replay_game()
    {
        // Resets the player controller's motor state for a replay.
        Player_car.GetComponent<CarControllerV2>().reset_motor_for_replay_game();
    }

    public void change_AI_car_Names()
    {
        for (int i = 0; i <= 4; i++)
        {
            // Asks each AI's handle_AI_car_name to choose a new name.
            AI_car[i].GetComponent<handle_AI_car_name>().decide_car_Name_02();
        }
    }

    public void Reset_all_things_for_Restart_for_tutorial()
    {
        
    }

   void create_CarPlayer_02(int Current_ShowCar)
    {

        // Current_ShowCar is expected to be 1..10, and each case spawns that model at the born
        // point with the same index. Other values match no case, so the lines after the switch
        // read whatever new_Player_car_parent already held.
        switch (Current_ShowCar)
        {
            case 1:
                new_Player_car_parent = (GameObject)Instantiate(player_car_01_prefabs_new,
                                                                Player_car_bornPoints[1].position, Player_car_bornPoints[1].rotation);
                break;
            case 2:
                new_Player_car_parent = (GameObject)Instantiate(player_car_02_prefabs_new,
                                                                Player_car_bornPoints[2].position, Player_car_bornPoints[2].rotation);
                break;
            case 3:
                new_Player_car_parent = (GameObject)Instantiate(player_car_03_prefabs_new,
                                                                Player_car_bornPoints[3].position, Player_car_bornPoints[3].rotation);
                break;
            case 4:
                new_Player_car_parent = (GameObject)Instantiate(player_car_04_prefabs_new,
                                                                Player_car_bornPoints[4].position, Player_car_bornPoints[4].rotation);
                break;
            case 5:
                new_Player_car_parent = (GameObject)Instantiate(player_car_05_prefabs_new,
                                                                Player_car_bornPoints[5].position, Player_car_bornPoints[5].rotation);
                break;
            case 6:
                new_Player_car_parent = (GameObject)Instantiate(player_car_06_prefabs_new,
                                                                Player_car_bornPoints[6].position, Player_car_bornPoints[6].rotation);
                break;
            case 7:
                new_Player_car_parent = (GameObject)Instantiate(player_car_07_prefabs_new,
                                                                Player_car_bornPoints[7].position, Player_car_bornPoints[7].rotation);
                break;
            case 8:
                new_Player_car_parent = (GameObject)Instantiate(player_car_08_prefabs_new,
                                                                Player_car_bornPoints[8].position, Player_car_bornPoints[8].rotation);
                break;
            case 9:
                new_Player_car_parent = (GameObject)Instantiate(player_car_09_prefabs_new,
                                                                Player_car_bornPoints[9].position, Player_car_bornPoints[9].rotation);
                break;
            case 10:
                new_Player_car_parent = (GameObject)Instantiate(player_car_10_prefabs_new,
                                                                Player_car_bornPoints[10].position, Player_car_bornPoints[10].rotation);
                break;
        }

        // The drivable body is a child of the spawned root; detaching it makes it a scene root, so
        // it no longer moves with the prefab parent.
        Player_car = new_Player_car_parent.GetComponent<total_new_car>().Player_car_obj;
        Player_car.transform.parent = null;
    }

    void create_CarPlayer_02_old(int Current_ShowCar)
    {
        // Instantiates the car prefab itself as Player_car, with no total_new_car child lookup.
        switch (Current_ShowCar)
        {
            case 1:
                Player_car = (GameObject)Instantiate(player_car_01_prefabs_new, 
                                                     Player_car_bornPoints[1].position, Player_car_bornPoints[1].rotation);
                break;
            case 2:
                Player_car = (GameObject)Instantiate(player_car_02_prefabs_new,
                                                     Player_car_bornPoints[2].position, Player_car_bornPoints[2].rotation);
                break;
            case 3:
                Player_car = (GameObject)Instantiate(player_car_03_prefabs_new,
                                                     Player_car_bornPoints[3].position, Player_car_bornPoints[3].rotation);
                break;
            case 4:
                Player_car = (GameObject)Instantiate(player_car_04_prefabs_new,
                                                     Player_car_bornPoints[4].position, Player_car_bornPoints[4].rotation);
                break;
            case 5:
                Player_car = (GameObject)Instantiate(player_car_05_prefabs_new,
                                                     Player_car_bornPoints[5].position, Player_car_bornPoints[5].rotation);
                break;
            case 6:
                Player_car = (GameObject)Instantiate(player_car_06_prefabs_new,
                                                     Player_car_bornPoints[6].position, Player_car_bornPoints[6].rotation);
                break;
            case 7:
                Player_car = (GameObject)Instantiate(player_car_07_prefabs_new,
                                                     Player_car_bornPoints[7].position, Player_car_bornPoints[7].rotation);
                break;
            case 8:
                Player_car = (GameObject)Instantiate(player_car_08_prefabs_new,
                                                     Player_car_bornPoints[8].position, Player_car_bornPoints[8].rotation);
                break;
            case 9:
                Player_car = (GameObject)Instantiate(player_car_09_prefabs_new,
                                                     Player_car_bornPoints[9].position, Player_car_bornPoints[9].rotation);
                break;
            case 10:
                Player_car = (GameObject)Instantiate(player_car_10_prefabs_new,
                                                     Player_car_bornPoints[10].position, Player_car_bornPoints[10].rotation);
                break;
        }
    }

    void reStart_Position_CarPlayer(int Current_ShowCar)
    {
        // The born point comes from chooseCar03.current_showCar; position and rotation are copied,
        // then both velocities are zeroed so the car starts still.
        Player_car.transform.position = new Vector3(Player_car_bornPoints[chooseCar03.current_showCar].position.x,
                                                    Player_car_bornPoints[chooseCar03.current_showCar].position.y,
                                                    Player_car_bornPoints[chooseCar03.current_showCar].position.z);

        Player_car.transform.rotation = Quaternion.Euler(Player_car_bornPoints[chooseCar03.current_showCar].rotation.eulerAngles.x,
                                                         Player_car_bornPoints[chooseCar03.current_showCar].rotation.eulerAngles.y,
                                                         Player_car_bornPoints[chooseCar03.current_showCar].rotation.eulerAngles.z);

        switch (totalALL_net.Car_Volume[chooseCar03.current_showCar])
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            default:
                break;
        }

        //stop the car instantly
        Player_car.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        Player_car.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    void reStart_Position_AIcars()
    {
        // Moves AI_car[i] to born point i by copying its position and rotation.
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].transform.position = new Vector3(transform_AI_bornPoint[i].position.x, 
                                                       transform_AI_bornPoint[i].position.y, 
                                                       transform_AI_bornPoint[i].position.z);

            AI_car[i].transform.rotation = Quaternion.Euler(transform_AI_bornPoint[i].rotation.eulerAngles.x, 
                                                            transform_AI_bornPoint[i].rotation.eulerAngles.y, 
                                                            transform_AI_bornPoint[i].rotation.eulerAngles.z);
        }
    }

    public void reStart_all_cars_position()
    {
        reStart_Position_CarPlayer(chooseCar03.current_showCar);
        reStart_Position_AIcars();
    }

    public void reSet_AIcar_currentWaypoint()
    {
        for (int i = 0; i <= 4; i++)
        {
            // Sends each AI back to its first waypoint after a restart.
            AI_car[i].GetComponent<SmartAICar2_3>().reset__currentWaypoint();
        }
    }

    public void freeze_AIcars()
    {
        for (int i = 0; i <= 4; i++)
        {
            // FreezeAll stops the body, and turning SmartAICar2_3 off stops the AI from driving
            // while frozen.
            AI_car[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            AI_car[i].GetComponent<SmartAICar2_3>().enabled = false;
        }
    }

    void destroy_AI_car_for_tutorial()
    {
        // Destroys all five AI cars; their AI_car slots become null, which unfreeze_AIcars and the
        // confuse methods skip.
        for (int i = 0; i <= 4; i++)
        {
            Destroy(AI_car[i]);
        }
    }

    /// <summary>
    /// Finished AI cars stay frozen when the race resumes; the ones the tutorial destroyed are skipped.
    /// </summary>
    public void unfreeze_AIcars()
    {
        for (int i = 0; i <= 4; i++)
        {
            if (AI_car_hasFinish[i] == true || AI_car[i] == null)
            { continue; }

            AI_car[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            AI_car[i].GetComponent<SmartAICar2_3>().enabled = true;
        }
    }

    IEnumerator set_AIRespawnController_active()
    {
        // After 2 seconds, enables the AIRespawnController on each of the five AI cars.
        yield return new WaitForSeconds(2F);
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].GetComponent<AIRespawnController>().enabled = true;
        }
    }

    public void freeze_All_cars()
    {

        // Both branches freeze the AI cars and lock every axis of the player's rigidbody; the
        // driving controller stays enabled.
        if (totalALL_net.has_finish_tutorial == 1)
        {
            freeze_AIcars();
            Player_car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        }
        else
        {
            freeze_AIcars();
            Player_car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        }
    }

    public void temp_sava_ALL_speed()
    {
        // Saves the player's velocity first, then each AI's, for resume_ALL_speed to restore.
        temp_save_player_speed();
        temp_save_AI_speed();
    }

    public void resume_ALL_speed()
    {
        resume_player_speed();
        resume_AI_speed();
    }

    public void temp_save_player_speed()
    {
        temp_player_speed = Player_car.GetComponent<Rigidbody>().velocity;
    }

    public void resume_player_speed()
    {
        Player_car.GetComponent<Rigidbody>().velocity = temp_player_speed;
    }

    public void temp_save_AI_speed()
    {
        for (int i = 0; i <= 4; i++)
        {
            // Indexes all five AI cars, so every AI slot must hold a live car here.
            temp_AI_speed[i] = AI_car[i].GetComponent<Rigidbody>().velocity;
        }
    }

    public void resume_AI_speed()
    {
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].GetComponent<Rigidbody>().velocity = temp_AI_speed[i];
        }
    }

    public void fly_add_player_speed()
    {
        // Adds add_up_speed_test (10 by default) to the vertical velocity, leaving horizontal
        // speed unchanged.
        Player_car.GetComponent<Rigidbody>().velocity = Player_car.GetComponent<Rigidbody>().velocity
                                                        + new Vector3(0, add_up_speed_test, 0);
    }

    public void excute_for_spider(Collider other)
    {
        // Three seconds later, clears every constraint on the root object of the collider that hit
        // the spider.
        StartCoroutine(unFreeze_the_car(other));
    }

    IEnumerator unFreeze_the_car(Collider other)
    {
        yield return new WaitForSeconds(3F);
        other.transform.root.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }

    void reset_can_check_spider_reset_03()
    {
        // Disarms every pending spider-unfreeze check; Start and restart call this through
        // reset_spider_Total.
        for (int i = 0; i < 5; i++)
        {
            can_check_spider_unFreeze_AI_car[i] = false;
        }
        can_check_spider_unFreeze_Local_car = false;
    }

    public void excute_for_spider_unFreeze(int i, float Time_on_Create)
    {
        // Index 0..4 arms that AI's timer, and any index of 5 or more arms the local player's.
        // Time_on_Create must be a gameDuration value: a hit at 42.0 unfreezes on the first frame
        // where gameDuration exceeds 45.0.
        if (i < 5)
        {
            time_on_for_spider_unFreeze_AI_Car[i] = Time_on_Create;
            can_check_spider_unFreeze_AI_car[i] = true;   
        }
        else
        {
            time_on_for_spider_unFreeze_Local_Car = Time_on_Create;
            can_check_spider_unFreeze_Local_car = true;
        }
    }

    void update_unFreeze_the_car()
    {
        // Strictly more than 3 seconds of race time must pass, so paused time does not count
        // toward the release.
        if (can_check_spider_unFreeze_Local_car == true 
            && (gameDuration - time_on_for_spider_unFreeze_Local_Car) > 3)
        {
            Player_car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            can_check_spider_unFreeze_Local_car = false;
        }

        for (int i = 0; i < 5; i++)
        {
            if (can_check_spider_unFreeze_AI_car[i] == true 
               && (gameDuration - time_on_for_spider_unFreeze_AI_Car[i]) > 3)
            {
                AI_car[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                can_check_spider_unFreeze_AI_car[i] = false;
            }
        }
    }

    public void ctrl_player_WheelSlip(bool _active)
    {
        // Finds every object currently tagged WheelSlip and switches it on.
        GameObject[] WheelSlip_obj = GameObject.FindGameObjectsWithTag("WheelSlip");

        _active = true;

        if (_active == true)
        {
            for (int i = 0; i < WheelSlip_obj.Length; i++)
            {
                WheelSlip_obj[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < WheelSlip_obj.Length; i++)
            {
                WheelSlip_obj[i].SetActive(false);
            }
        }

        
    }

    public bool can_btn_reposition__response()
    {
        // True only when the player car exists and has no rigidbody constraints, so the reposition
        // button does nothing while the car is frozen by a pause, spider, claw or stop.
        bool ret = true;
        if (Player_car == null)
        {
            ret = false;
        }
        else if (Player_car.GetComponent<Rigidbody>().constraints != RigidbodyConstraints.None)
        {
            ret = false;
        }

        return ret;
    }


    public void excute_for_spider_reset_Parameter____danji_02(int i, float Time_on_Create)
    {
        // Arms the 8-second race-time reset of AI_spider_trigger[i]; check_for_spider_reset
        // performs it.
        time_on_for_spider_reset_AI_Car[i] = Time_on_Create;
        can_check_spider_reset_AI[i] = true;
    }

    public void excute_for_spider_reset_Parameter____danji(int i)
    {
        // Real-time alternative to the race-time check: clears AI_spider_trigger[i] 8 seconds
        // later, and it keeps counting during a pause.
        StartCoroutine(reset_id_Parameter_for_spider___danji(i));
    }

    IEnumerator reset_id_Parameter_for_spider___danji(int i)
    {
        yield return new WaitForSeconds(8F);
        AI_spider_trigger[i] = false;
    }

    public void excute_for_spider_reset_Local_Car____danji()
    {
        StartCoroutine(reset_Local_Car_Parameter_for_spider___danji());
    }

    public void excute_for_spider_reset_Local_Car____danji_02(float Time_on_Create)
    {
        // Arms the race-time reset of local_player_spider_trigger that check_for_spider_reset
        // performs.
        time_on_for_spider_reset_Local_Car = Time_on_Create;
        can_check_spider_reset_Local_Car = true;
    }

    void reset_can_check_spider_reset()
    {
        for (int i = 0; i < 5; i++)
        {
            can_check_spider_reset_AI[i] = false;
        }
        can_check_spider_reset_Local_Car = false;
    }

    void check_for_spider_reset()
    {
        // Clears the trigger once more than 8 seconds of race time have passed since
        // Time_on_Create.
        if (can_check_spider_reset_Local_Car == true 
           && (gameDuration - time_on_for_spider_reset_Local_Car) > time_interval_for_spider_reset_Local_Car)
        {
            local_player_spider_trigger = false;
            can_check_spider_reset_Local_Car = false;
        }

        for (int i = 0; i < 5; i++)
        {
            if (can_check_spider_reset_AI[i] == true 
               && (gameDuration - time_on_for_spider_reset_AI_Car[i]) > time_interval_for_spider_reset_AI_Car)
            {
                AI_spider_trigger[i] = false;
                can_check_spider_reset_AI[i] = false;
            }
        }
    }

    void reset_can_check_spider_reset_02()
    {
        for (int i = 0; i < 5; i++)
        {
            can_check_spider_reset_AIRespawnController[i] = false;
            can_check_spider_reset_AIDriverMotor[i] = false;
        }
    }


    public void excute_for_spider_reset_AIRespawnController(int i, float Time_on_Create)
    {
        // Arms a timer keyed to the spider hit time for this AI.
        can_check_spider_reset_AIRespawnController[i] = true;
        time_on_for_spider_reset_AIRespawnController[i] = Time_on_Create;
    }

    public void excute_for_spider_reset_AIDriverMotor(int i, float Time_on_Create)
    {
        can_check_spider_reset_AIDriverMotor[i] = true;
        time_on_for_spider_reset_AIDriverMotor[i] = Time_on_Create;
    }

    void check_for_spider_reset_AIRespawnController()
    {
        for (int i = 0; i < 5; i++)
        {
            // More than 3 seconds of race time after the hit, the AI's driver script is re-enabled
            // so it resumes driving.
            if (can_check_spider_reset_AIDriverMotor[i] == true 
               && (gameDuration - time_on_for_spider_reset_AIDriverMotor[i]) > time_interval_for_spider_reset_AIDriverMotor)
            {
                AI_car[i].GetComponent<SmartAICar2_3>().enabled = true;
                can_check_spider_reset_AIDriverMotor[i] = false;
            }
        }
    }

    void reset_spider_Total()
    {
        // Disarms every spider timer, so one armed in a previous race cannot fire in the new one.
        reset_can_check_spider_reset();
        reset_can_check_spider_reset_02();
        reset_can_check_spider_reset_03();
    }

    void update_check_for_spider()
    {
        check_for_spider_reset();
        check_for_spider_reset_AIRespawnController();
        update_unFreeze_the_car();
    }

    IEnumerator reset_Local_Car_Parameter_for_spider___danji()
    {
        // Real-time version of the local-car trigger reset, 8 seconds after it starts.
        yield return new WaitForSeconds(8F);
        local_player_spider_trigger = false;
    }


    public void reset_check_hasFinish()
    {
        // Clears all six finished flags, including the sixth slot beyond the five AI cars.
        for (int i = 0; i < AI_car_hasFinish.Length; i++)
        {
            AI_car_hasFinish[i] = false;
        }
    }

    public void reset_check_hasRespawn()
    {
        for (int i = 0; i < AI_car_hasRespawn.Length; i++)
        {
            AI_car_hasRespawn[i] = false;
        }
    }


    void create_all_AI_cars___danji()
    {
        //第一个AI赛车
        GameObject temp_ai = null;
        // Range(1, 10) gives 1..9, so each of the three models for the first AI has a 3-in-9
        // chance: 1..3 car_05, 4..6 car_07, 7..9 car_08.
        int value_for_position = UnityEngine.Random.Range(1, 10);

        if (value_for_position <= 3)
        {
            temp_ai = (GameObject)Instantiate(car_05_prefab,
                                              position_02[5].position, position_02[5].rotation);
        }
        else if (value_for_position <= 6)
        {
            temp_ai = (GameObject)Instantiate(car_07_prefab,
                                              position_02[7].position, position_02[7].rotation);
        }
        else
        {
            temp_ai = (GameObject)Instantiate(car_08_prefab,
                                              position_02[8].position, position_02[8].rotation);
        }

        // Room type 1 gives every AI player type 0. Otherwise team color 1 gives AIs 0, 2 and 4
        // type 2 and AIs 1 and 3 type 1, and any other color swaps them.
        if (totalALL_net.create_Room_type == 1)
        {
            temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(0);
        }
        else
        {
            if (totalALL_net.player_team_color___danji == 1)
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(2);
            }
            else
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(1);
            }
        }
        // Name slots run 1..5 while banana ids run 0..4, matching the AI_car index.
        temp_ai.GetComponent<handle_AI_car_name>().decide_car_Name___total(1);
        temp_ai.GetComponent<AI_Handle_banana>().assign___ai_id(0);
        AI_car[0] = temp_ai;


        //第二个AI赛车
        temp_ai = (GameObject)Instantiate(car_03_prefab,
                                          position_03[3].position, position_03[3].rotation);
        if (totalALL_net.create_Room_type == 1)
        {
            temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(0);
        }
        else
        {
            if (totalALL_net.player_team_color___danji == 1)
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(1);
            }
            else
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(2);
            }
        }
        temp_ai.GetComponent<handle_AI_car_name>().decide_car_Name___total(2);
        temp_ai.GetComponent<AI_Handle_banana>().assign___ai_id(1);
        AI_car[1] = temp_ai;

        //第三个AI赛车
        temp_ai = (GameObject)Instantiate(car_02_prefab,
                                          position_05[2].position, position_05[2].rotation);
        if (totalALL_net.create_Room_type == 1)
        {
            temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(0);
        }
        else
        {
            if (totalALL_net.player_team_color___danji == 1)
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(2);
            }
            else
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(1);
            }
        }
        temp_ai.GetComponent<handle_AI_car_name>().decide_car_Name___total(3);
        temp_ai.GetComponent<AI_Handle_banana>().assign___ai_id(2);
        AI_car[2] = temp_ai;

        //第四个AI赛车
        temp_ai = (GameObject)Instantiate(car_01_prefab,
                                          position_01[1].position, position_01[1].rotation);
        if (totalALL_net.create_Room_type == 1)
        {
            temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(0);
        }
        else
        {
            if (totalALL_net.player_team_color___danji == 1)
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(1);
            }
            else
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(2);
            }
        }
        temp_ai.GetComponent<handle_AI_car_name>().decide_car_Name___total(4);
        temp_ai.GetComponent<AI_Handle_banana>().assign___ai_id(3);
        AI_car[3] = temp_ai;

        //第五个AI赛车
        temp_ai = (GameObject)Instantiate(car_01_prefab,
                                          position_06[1].position, position_06[1].rotation);
        if (totalALL_net.create_Room_type == 1)
        {
            temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(0);
        }
        else
        {
            if (totalALL_net.player_team_color___danji == 1)
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(2);
            }
            else
            {
                temp_ai.GetComponent<handle_AI_car_name>().decide___player_type(1);
            }
        }
        temp_ai.GetComponent<handle_AI_car_name>().decide_car_Name___total(5);
        temp_ai.GetComponent<AI_Handle_banana>().assign___ai_id(4);
        AI_car[4] = temp_ai;
    }

    void prepare_01_for_after_create_CarPlayer(GameObject Player_car)
    {
        // Must run after every new player car, because the button panel, start panel, mini map and
        // follow camera otherwise keep pointing at the car that was destroyed.
        car_btn_contrl.assign_NewDriving_of_local_Car(Player_car);
        start_match.assign_Acceleration_of_local_Car(Player_car);

        //mini map
        camer_Mini_Map = totalALL_net___script.Camera_small_map.GetComponent<camer_mini_map>();
        camer_Mini_Map.assignValue(Player_car);
        totalALL_net___script.Camera_small_map.GetComponent<Camera>().enabled = true;
        totalALL_net___script.MainCamera.SetActive(true);
        totalALL_net___script.control_audio_listener_01();

        smoothfollow = totalALL_net___script.MainCamera.GetComponent<SmoothFollow>();
        // The camera follows the car's Target_for_camera point from 10 units back and 5 up.
        smoothfollow.target = Player_car.GetComponent<camera_distance_gradient>().Target_for_camera;
        smoothfollow.distance = 10F;
        smoothfollow.height = 5F;

        car_btn_contrl.assign_scene01_control_net(this);

        CarControllerV2_script = Player_car.GetComponent<CarControllerV2>();
    }

    public void disable_NewDriving()
    {
        // Turns off the player's driving controller; reset_NewDriving turns it back on.
        Player_car.GetComponent<CarControllerV2>().enabled = false;
    }

    public void reset_NewDriving()
    {
        Player_car.GetComponent<CarControllerV2>().enabled = true;
    }

    public void Volume_down_engine()
    {
        Player_car.GetComponent<CarControllerV2>().Volume_down_engine();
    }

    public void auto_release_dirft_state()
    {
        // Asks the controller to end any drift; the claw variant below is also used when the
        // player gets confused.
        Player_car.GetComponent<CarControllerV2>().handle__auto_release_dirft();
    }

    public void auto_release_dirft_state_02_for_Claw()
    {
        Player_car.GetComponent<CarControllerV2>().handle__auto_release_dirft_02_for_Claw();
    }

    public void stop_playerCar()
    {
        // Four seconds later, locks the player's X and Z position while leaving Y and rotation
        // free.
        StartCoroutine(delay_stop_playerCar(4F));
    }

    void Cor__stop_playerCar()
    {
        Player_car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX
                                                           | RigidbodyConstraints.FreezePositionZ;
    }

    IEnumerator delay_stop_playerCar(float _time)
    {
        yield return new WaitForSeconds(_time);
        Cor__stop_playerCar();
    }

    public void disable_reposition_ctrl()
    {
        // Disabling reposition_Control_net stops the player car's reposition behaviour until it is
        // enabled again.
        Player_car.GetComponent<reposition_Control_net>().enabled = false;
    }

    public void enable_reposition_ctrl()
    {
        Player_car.GetComponent<reposition_Control_net>().enabled = true;
    }

    public void reset__Repositon_ctrl()
    {
        // Enables the player's reposition controller and resets its parameters for a new race.
        enable_reposition_ctrl();
        Player_car.GetComponent<reposition_Control_net>().reset_all_parameter();
    }

    public void stop__AI_Car(int car_index)
    {
        // Same delayed X/Z lock as stop_playerCar, applied to AI_car[car_index] after 4 seconds.
        StartCoroutine(delay_Cor__stop__AI_Car(4F, car_index));
    }

    void Cor__stop__AI_Car(int car_index)
    {
        AI_car[car_index].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX
                                                                  | RigidbodyConstraints.FreezePositionZ;
    }

    IEnumerator delay_Cor__stop__AI_Car(float _time, int car_index)
    {
        yield return new WaitForSeconds(_time);
        Cor__stop__AI_Car(car_index);
    }

    public void disable__AI_reposition_ctrl(int car_index)
    {
        // Runs the controller's finish reset before disabling it; the enable path runs the replay
        // reset before enabling.
        AI_car[car_index].GetComponent<AI_repositon_ctrl>().reset_all_for_finish();
        AI_car[car_index].GetComponent<AI_repositon_ctrl>().enabled = false;
    }

    public void enable__AI_reposition_ctrl(int car_index)
    {
        AI_car[car_index].GetComponent<AI_repositon_ctrl>().reset_all_for_replay();
        AI_car[car_index].GetComponent<AI_repositon_ctrl>().enabled = true;
    }

    public void disable_all_AI_reposition_ctrl()
    {
        // Loops over AI_car.Length, so every slot must hold a car.
        for (int i = 0; i < AI_car.Length; i++)
        {
            disable__AI_reposition_ctrl(i);
        }
    }

    public void enable_all_AI_reposition_ctrl()
    {
        for (int i = 0; i < AI_car.Length; i++)
        {
            enable__AI_reposition_ctrl(i);
        }
    }

    public void assign_sliver_value()
    {
        // The second value is sliver_count divided by ten, rounded up: 23 gives 2 remainder 3,
        // hence 3; 20 gives 2; 0 gives 0. The saved money grows by the raw count, not by that
        // value.
        int whole = sliver_count / 10;
        int remainder = sliver_count % 10;

        if (remainder > 0)
        {
            whole++;    
        }

        Panel_Result_script.assign___sliver_value(sliver_count, whole);  

        //record value
        totalALL_net.your_money = totalALL_net.your_money + sliver_count;
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        PlayerPrefs.Save();
    }

    public float pause_Duration = 0;
    public float temp_pause_Duration = 0;
    public bool can_count__pause_Duration = false;


    /// <summary>
    /// Clears the pause bookkeeping that count_GameTime keeps.
    /// </summary>
    public void reset__pause_parameter()
    {
        pause_Duration = 0;
        temp_pause_Duration = 0;
        can_count__pause_Duration = false;
    }

    public float already_pause_Duration_for_opposite = 0;

    private void count_GameTime()
    {
        // The first call of a race stores the real-time origin of the clock.
        if (canCount_gameTime)
        {
            canCount_gameTime = false;
            last_tempor_time1 = Time.realtimeSinceStartup;
        }

        // While paused (state 999, 998 or 997) the origin moves with real time, so gameDuration
        // holds still. For example, with gameDuration 30 at real time 100, the origin becomes 70,
        // then 75 at real time 105, and the time still reads 30.
        if (totalALL_net.state_Value == 999 || totalALL_net.state_Value == 998 || totalALL_net.state_Value == 997)
        {
            last_tempor_time1 = Time.realtimeSinceStartup - gameDuration;

            // The first paused frame stores the origin; pause_Duration then grows as the origin
            // moves, and because the flag stays set until reset, it adds up over every pause in
            // the race.
            if (can_count__pause_Duration == false)
            {
                can_count__pause_Duration = true;
                temp_pause_Duration = last_tempor_time1;
            }

            pause_Duration = last_tempor_time1 - temp_pause_Duration;
        }

        tempor_time2 = Time.realtimeSinceStartup;
        gameDuration = (tempor_time2 - last_tempor_time1);
    }

    public void reset_gameTime_parameter()
    {
        // Stops the clock and re-arms the origin capture, so the next race counts from zero.
        canCount_gameTime000 = false;
        canCount_gameTime = true;

        last_tempor_time1 = 0;
        tempor_time2 = 0;
        gameDuration = 0;

        reset__pause_parameter();
    }

    public void record_data(string AICar_name, float finishTime, int income)
    {
        // Stores finishers in arrival order; the time is formatted by tool_type01 and the income
        // is kept as a string.
        Finishname[currentFinish_index] = AICar_name;
        Finishgametime[currentFinish_index] = tool_type01.GameTime_from_float_to_string_02(finishTime);
        Finish_income[currentFinish_index] = String.Empty + income;
        currentFinish_index++;
        if (currentFinish_index > 5)
        { currentFinish_index = 5; }
    }

    public void record_data2(string AICar_name, string finishTime_string, int income)
    {
        // Same as record_data, for a time that is already formatted.
        Finishname[currentFinish_index] = AICar_name;
        Finishgametime[currentFinish_index] = finishTime_string;
        Finish_income[currentFinish_index] = String.Empty + income;
        currentFinish_index++;
        if (currentFinish_index > 5)
        { currentFinish_index = 5; }
    }

    public void assign_show_Result_paiMing()
    {
        // Sends the three finish arrays to the result panel as they are, empty slots included.
        Panel_Result_script.assign_all_values(Finishname, Finishgametime, Finish_income);
    }

    public void trigger_game_tutorial()
    {
        // Runs only before the tutorial is done, and resets the tutorial panel 2 seconds later.
        if (totalALL_net.has_finish_tutorial == 1)
        { return; }

        is_being_game_tutorial = true;
        StartCoroutine(show_tutorial());
    }

    IEnumerator show_tutorial()
    {
        yield return new WaitForSeconds(2F);
        totalALL_net___script.Panel_tutorial.GetComponent<Panel_tutorial>().reset_all_parameters();
    }


    //difference with other_car, newest using ideal

    public void initial_AI_parameter()
    {
        // Staggered starting progress puts AI 0 level with the player and the others further back,
        // so the player starts at rank 1 because ties count in the player's favour.
        AI_Current_already_Value[0] = -1;
        AI_Current_already_Value[1] = -2;
        AI_Current_already_Value[2] = -3;
        AI_Current_already_Value[3] = -4;
        AI_Current_already_Value[4] = -5;

        player_already_Value = -1;

        for (int i = 0; i <= 4; i++)
        {
            AI_Current_lap[i] = 0;
        }
        player_Current_lap = 0;

        player_current_rank = 1;
    }


    public int get_player_ranking()
    {
        // Rank is 1 plus the number of AIs ahead, where an AI is ahead on a higher lap, or on the
        // same lap with strictly greater progress. For example, player on lap 1 at 10 against AIs
        // at (2,0), (1,12), (1,10), (1,8) and (0,50) gives rank 3.
        int rank = 1;

        for (int i = 0; i <= 4; i++)
        {
            if (player_Current_lap < AI_Current_lap[i])
            {
                rank++;
            }
            else if (player_Current_lap == AI_Current_lap[i])
            {
                if (player_already_Value < AI_Current_already_Value[i])
                {
                    rank++;
                }
            }
        }

        return rank;
    }

    public int is_behind__Player(int _ai_id)
    {
        // Returns 1 when the AI is ahead of the player, 3 when it is behind, and 2 when lap and
        // progress are both equal; laps are compared first.
        int ret = 1;

        if (player_Current_lap < AI_Current_lap[_ai_id])
        {
            ret = 1;
        }
        else if (player_Current_lap > AI_Current_lap[_ai_id])
        {
            ret = 3;
        }
        else if (player_already_Value < AI_Current_already_Value[_ai_id])
        {
            ret = 1;
        }
        else if (player_already_Value > AI_Current_already_Value[_ai_id])
        {
            ret = 3;
        }
        else
        {
            ret = 2;
        }

        return ret;
    }
    
    public void check_show_current_Lap_label()
    {
    }


    public void destroy_banana___on_trigger____danji(string banana_name)
    {
        // Finds a banana by the unique name given in lauch_banana and destroys it if it is still
        // in the scene.
        GameObject temp_banana = GameObject.Find(banana_name);
        if (temp_banana != null)
        {
            Destroy(temp_banana);
        }
    }

    public void handle_rotate___from_banana()
    {
        // Consumes the one-frame request and picks a spin direction.
        if (is_can_rotate___from_banana == false)
        {
            return;
        }

        if (is_can_rotate___from_banana = true)
        {
            is_can_rotate___from_banana = false;
            is_being_rotate___from_banana = true;

            // Range(1, 100) gives 1..99, so 1..49 picks direction 1 and 50..99 picks direction 2.
            int rand = UnityEngine.Random.Range(1, 100);
            if (rand < 50)
            {
                rotate_direction = 1;
            }
            else
            {
                rotate_direction = 2;
            }

            StartCoroutine(Start_rotate_from_banana());
        }
    }

    public void auto_rotate_from_banana()
    {
        // Yaw changes by speed times deltaTime each frame, so the spin rate does not depend on
        // frame rate: 200 degrees per second at 60 fps is about 3.3 degrees per frame.
        if (is_being_rotate___from_banana == true)
        {
            switch (rotate_direction)
            {
                case 1:
                    Player_car.transform.eulerAngles = new Vector3(Player_car.transform.eulerAngles.x,
                                                                   Player_car.transform.eulerAngles.y + rotate_speed___from_banana * Time.deltaTime,
                                                                   Player_car.transform.eulerAngles.z);
                    break;
                case 2:
                    Player_car.transform.eulerAngles = new Vector3(Player_car.transform.eulerAngles.x,
                                                                   Player_car.transform.eulerAngles.y - rotate_speed___from_banana * Time.deltaTime,
                                                                   Player_car.transform.eulerAngles.z);
                    break;
            }
        }
    }

    IEnumerator Start_rotate_from_banana()
    {
        // The speed band is read before the 0.1 second wait, then sets the spin. For example, a
        // speed of 8 gives type 3, which spins for 2.5 seconds at 200 degrees per second, about
        // 500 degrees in all.
        decide_rotate_type___from_banana();
        yield return new WaitForSeconds(0.1f);
        switch (rotate_type___from_banana)
        {
            case 1:
                rotate_time___from_banana = 1.5f;
                rotate_speed___from_banana = 80f;
                break;
            case 2:
                rotate_time___from_banana = 2.5f;
                rotate_speed___from_banana = 100;
                break;
            case 3:
                rotate_time___from_banana = 2.5f;
                rotate_speed___from_banana = 200;
                break;
            case 4:
                rotate_time___from_banana = 2.5f;
                rotate_speed___from_banana = 300;
                break;
            case 5:
                rotate_time___from_banana = 2.5f;
                rotate_speed___from_banana = 400;
                break;
        }


        yield return new WaitForSeconds(rotate_time___from_banana);

        is_being_rotate___from_banana = false;

    }

    private void decide_rotate_type___from_banana()
    {
        // Bounds are inclusive: a speed of exactly 5 is type 2, and anything above 15 is type 5.
        float speed = Player_car.GetComponent<Rigidbody>().velocity.magnitude;

        if (speed <= 3)
        {
            rotate_type___from_banana = 1;
        }
        else if (speed <= 5)
        {
            rotate_type___from_banana = 2;
        }
        else if (speed <= 10)
        {
            rotate_type___from_banana = 3;
        }
        else if (speed <= 15)
        {
            rotate_type___from_banana = 4;
        }
        else
        {
            rotate_type___from_banana = 5;
        }
    }

    public void Btn_fire_daoju_01_ink()
    {
        // Targets the nearest AI ahead; when the player leads, or no AI is ahead, the search
        // returns 9999 and nothing is fired.
        int car_id = decide_target_car_for_missile___danji();

        if (car_id == 9999)
        {
            return;
        }

        // Applies slow-down level 2 to the target, then shows a message that embeds its name in
        // color markup.
        AI_car[car_id].GetComponent<ctrl_AI_speed_property>().handle__slow_down(2);

        string ai_Name = AI_car[car_id].GetComponent<handle_AI_car_name>().car_Name;

        String temp_Info = "您向[ffff00] " + ai_Name + " [-]投掷了油漆桶.";
        Car_btn_contrl_net.instance.handle_show_CarName_on_ink_Hit(temp_Info);
    }

    IEnumerator reset_invincible(int player_ID)
    {
        // After 10 seconds, writes false through the indexer, which adds the key if it was never
        // set.
        yield return new WaitForSeconds(10f);
        dictionary_is_invincible[player_ID] = false;
    }

    public void Btn_fire_daoju_02_invincible____for_danji()
    {
        // Removes any ink already on screen, raises the shield, and records the race time;
        // auto_check__for_invincible drops it after time__interval__invincible.
        handle__destroy_ink();
        yourself_is_invincible = true;
        time_on_create__invincible = gameDuration;

        GameObject temp_invincible = (GameObject)Instantiate(invincible_prefab, Player_car.transform.position + Vector3.up * 0.9f, Quaternion.Euler(0, 0, 0));
        temp_invincible.transform.parent = Player_car.transform;
        // The shield effect is parented to the car with a fixed local offset and scale, so it
        // moves with the car.
        temp_invincible.transform.localPosition = new Vector3(0.006123f, 0.006123f, -0.05133f);
        temp_invincible.transform.localScale = new Vector3(2.2985f, 2.2985f, 2.2985f);
    }

    void handle__destroy_ink()
    {
        // Destroys only the objects tagged "daoju" that also carry the name "ink_daoju" set in
        // lauch_ink.
        GameObject[] tempArray = GameObject.FindGameObjectsWithTag("daoju");
        for (int i = 0; i < tempArray.Length; i++)
        {
            if (tempArray[i].name.Equals("ink_daoju"))
            {
                Destroy(tempArray[i]);
            }
        }
    }
    

    IEnumerator reset___yourself_is_invincible()
    {
        // Shield length by upgrade level: 0 gives 8 s, 1 gives 12 s, 2 gives 15 s, and any other
        // level keeps 8 s.
        float time__interval = 8f;
        if (totalALL_net.Up_daoju_invincible == 0)
        {
            time__interval = 8f;
        }
        else if (totalALL_net.Up_daoju_invincible == 1)
        {
            time__interval = 12f;
        }
        else if (totalALL_net.Up_daoju_invincible == 2)
        {
            time__interval = 15f;
        }

        yield return new WaitForSeconds(time__interval);
        yourself_is_invincible = false;
    }

    private void auto_check__for_invincible()
    {
        // Runs every frame. With a 9 second interval and the shield raised at 40, it clears on the
        // first frame after 49; paused time does not count.
        if ((gameDuration - time_on_create__invincible) > time__interval__invincible)
        {
            yourself_is_invincible = false;
        }
    }

    private void decide__time__interval__invincible()
    {
        // Levels 0, 1-2, 3-4, 5-6, 7-8, 9-10, 11 and 12 give 8 to 15 seconds. Levels above 12
        // match no branch and keep the previous interval, and a negative level falls in the 1-2
        // branch.
        if (totalALL_net.invincible__lv == 0)
        { time__interval__invincible = 8f; }
        else if (totalALL_net.invincible__lv <= 2)
        { time__interval__invincible = 9f; }
        else if (totalALL_net.invincible__lv <= 4)
        { time__interval__invincible = 10f; }
        else if (totalALL_net.invincible__lv <= 6)
        { time__interval__invincible = 11f; }
        else if (totalALL_net.invincible__lv <= 8)
        { time__interval__invincible = 12f; }
        else if (totalALL_net.invincible__lv <= 10)
        { time__interval__invincible = 13f; }
        else if (totalALL_net.invincible__lv <= 11)
        { time__interval__invincible = 14f; }
        else if (totalALL_net.invincible__lv <= 12)
        { time__interval__invincible = 15f; }

    }

    private void decide__time__interval__invincible__old()
    {
        // Maps upgrade levels 0, 1 and 2 to 8, 12 and 15 seconds; other levels leave the interval
        // as it was.
        if (totalALL_net.Up_daoju_invincible == 0)
        { time__interval__invincible = 8f; }
        else if (totalALL_net.Up_daoju_invincible == 1)
        { time__interval__invincible = 12f; }
        else if (totalALL_net.Up_daoju_invincible == 2)
        { time__interval__invincible = 15f; }
    
    }

    public void Btn_fire_daoju_02_invincible___for_AI_to_player()
    {
        // The leader shields the nearest AI behind it; otherwise the nearest AI ahead is shielded.
        // Without a target nothing happens.
        int car_id = decide_target_car_for_AI_invincible___danji();
        if (car_id == 9999)
        {
            return;
        }

        AI_is_invincible[car_id] = true;
        // Shielded for 10 seconds of real time by reset___AI_is_invincible.
        StartCoroutine(reset___AI_is_invincible(car_id));

        GameObject temp_invincible = (GameObject)Instantiate(invincible_prefab, AI_car[car_id].transform.position + Vector3.up * 0.9f, Quaternion.Euler(0, 0, 0));
        temp_invincible.transform.parent = AI_car[car_id].transform;
        temp_invincible.transform.localPosition = new Vector3(0.021f, 0.772f, -0.1843f);
        temp_invincible.transform.localScale = new Vector3(2.34f, 2.34f, 2.34f);
        temp_invincible.GetComponent<auto_disappear_in_game>().use_type = 0;    // its own 10 s, not the spider level's

        daoju_02_invincible___suc_Num++;
    }

    IEnumerator reset___AI_is_invincible(int ai_id)
    {
        yield return new WaitForSeconds(10f);
        AI_is_invincible[ai_id] = false;
    }

    public void Btn_fire_daoju_06_claw____for_danji()
    {
        //fire center: 999
        int car_id = decide_target_car_for_claw___danji();
        // The chosen AI becomes the claw's "from" car and is frozen, while the player (999) is the
        // "to" car. Any guard that fails cancels the claw without a message.
        if (car_id == 9999)
        {
            return;
        }

        if (AI_is_invincible[car_id] == true)
        { return; }

        if (AI_car_hasFinish[car_id] == true)
        { return; }

        if (totalALL_net.has_finish_game)
        { return; }

        if (AI_car[car_id].GetComponent<Rigidbody>().constraints == RigidbodyConstraints.FreezeAll)
        { return; }

        // Blocks the claw while the player is in any claw, either as the frozen car or as the
        // target.
        if (dictionary_from_drop_claw.ContainsKey(999) && dictionary_from_drop_claw[999] == true)
        { return; }

        if (dictionary_to_drop_claw.ContainsKey(999) && dictionary_to_drop_claw[999] == true)
        { return; }

        //limit center: 999, car_id : temp
        if (dictionary_to_drop_claw.ContainsKey(car_id) && dictionary_to_drop_claw[car_id] == true)
        { return; }

        if (dictionary_from_drop_claw.ContainsKey(car_id) && dictionary_from_drop_claw[car_id] == true)
        { return; }

        // Marks the AI as the frozen car and the player as the target; disassign_claw clears both
        // when the claw ends.
        if (!dictionary_from_drop_claw.ContainsKey(car_id))
        {
            dictionary_from_drop_claw.Add(car_id, true);
        }
        else
        {
            dictionary_from_drop_claw[car_id] = true;
        }

        if (!dictionary_to_drop_claw.ContainsKey(999))
        {
            dictionary_to_drop_claw.Add(999, true);
        }
        else
        {
            dictionary_to_drop_claw[999] = true;
        }

        GameObject obj_claw_from = AI_car[car_id];
        GameObject obj_claw_to = Player_car;
        lauch_claw_02___danji(obj_claw_from, obj_claw_to, car_id, 999);   
    }


    public bool can_react_reposition()
    {
        bool ret = true;
        // False while the player is the frozen "from" car of a claw, so reposition stays blocked
        // until disassign_claw clears key 999.
        if (dictionary_from_drop_claw.ContainsKey(999)
           && dictionary_from_drop_claw[999] == true)
        {
            ret = false;
        }
        return ret;
    }

    public void Btn_fire_daoju_06_claw___for_AI_to_player()
    {
        // Guards run before the warning; the claw itself fires 4.5 seconds later and
        // handle__fire__claw___for_AI_to_player checks again.
        if (yourself_is_invincible)
        { return; }

        if (totalALL_net.has_finish_game)
        { return; }

        // The nearest AI behind the player is the candidate, with AI 4 when none is behind; the
        // warning is skipped if that AI or AI 4 has already finished.
        int car_id = decide_nearest_car_after_player();
        if (car_id == 9999)
        {
            car_id = 4;
        }

        if (AI_car_hasFinish[car_id] == true)
        { return; }

        if (AI_car_hasFinish[4] == true)
        { return; }

        StartCoroutine(start_ai_claw__to_player(4.5f));
        Car_btn_contrl_net.instance.handle_show__label__claw_coming();
    }

    IEnumerator start_ai_claw__to_player(float _time)
    {
        yield return new WaitForSeconds(_time);
        handle__fire__claw___for_AI_to_player();
    }

    void handle__fire__claw___for_AI_to_player()
    {
        // The target is chosen again at fire time, so it can differ from the AI picked when the
        // warning was shown.
        if (yourself_is_invincible)
        { return; }

        if (totalALL_net.has_finish_game)
        { return; }

        //fire center: 999
        int center = 999;
        int car_id = decide_nearest_car_after_player();
        if (car_id == 9999)
        {
            car_id = 4;
        }

        if (AI_car_hasFinish[car_id] == true)
        { return; }

        //limit center: 999, car_id : temp
        if (dictionary_from_drop_claw.ContainsKey(car_id) && dictionary_from_drop_claw[car_id] == true)
        { return; }

        if (dictionary_to_drop_claw.ContainsKey(car_id) && dictionary_to_drop_claw[car_id] == true)
        { return; }

        if (dictionary_to_drop_claw.ContainsKey(center) && dictionary_to_drop_claw[center] == true)
        { return; }

        if (dictionary_from_drop_claw.ContainsKey(center) && dictionary_from_drop_claw[center] == true)
        { return; }

        // Here the player is the frozen "from" car (key 999) and the AI is the target; drift is
        // released, then the claw launches 0.2 seconds later.
        if (!dictionary_from_drop_claw.ContainsKey(center))
        {
            dictionary_from_drop_claw.Add(center, true);
        }
        else
        {
            dictionary_from_drop_claw[center] = true;
        }

        if (!dictionary_to_drop_claw.ContainsKey(car_id))
        {
            dictionary_to_drop_claw.Add(car_id, true);
        }
        else
        {
            dictionary_to_drop_claw[car_id] = true;
        }

        GameObject obj_claw_from = Player_car;
        GameObject obj_claw_to = AI_car[car_id];

        auto_release_dirft_state_02_for_Claw();
        StartCoroutine(delay__lauch_claw__AI_to_Player(obj_claw_from, obj_claw_to, center, car_id));
        daoju_06_claw___suc_Num++;
    }



    IEnumerator delay__lauch_claw__AI_to_Player(GameObject _obj_claw_from, GameObject _obj_claw_to, int _from_index, int _to_index)
    {
        // Waits 0.2 seconds, then launches the claw with the indices saved when it fired.
        yield return new WaitForSeconds(0.2F);
        lauch_claw_02___danji(_obj_claw_from, _obj_claw_to, _from_index, _to_index);
    }

    public void disassign_claw(int from_index, int to_index)
    {
        // Writes through the indexer, so clearing works even for keys that were never added.
        dictionary_from_drop_claw[from_index] = false;
        dictionary_to_drop_claw[to_index] = false;
    }

    IEnumerator lauch_ink()
    {
        // Invincibility is checked after the delay, so a shield raised during the wait still
        // blocks the ink.
        yield return new WaitForSeconds(0.5f);
        if (yourself_is_invincible)
        { yield break; }

        GameObject obj = (GameObject)Instantiate(ink_prefab, ink_born_position.position, ink_born_position.rotation);
        // One frame-sized wait later, the ink is snapped to the born point again and named so
        // handle__destroy_ink can find it.
        yield return new WaitForSeconds(0.01f);
        obj.transform.position = ink_born_position.position;
        obj.name = "ink_daoju";
    }

    IEnumerator lauch_ink_02()
    {
        // Same as lauch_ink with a 2.5 second delay.
        yield return new WaitForSeconds(2.5f);
        if (yourself_is_invincible)
        { yield break; }

        GameObject obj = (GameObject)Instantiate(ink_prefab, ink_born_position.position, ink_born_position.rotation);
        yield return new WaitForSeconds(0.01f);
        obj.transform.position = ink_born_position.position;
        obj.name = "ink_daoju";
    }

    public void Stop_all_Coroutines__for_ink()
    {
        // The string overload of StopCoroutine only stops coroutines started with the string
        // overload, as Update does for lauch_ink.
        StopCoroutine("lauch_ink");
        StopCoroutine("lauch_ink_02");
    }

    public void Stop_all_Coroutines__for_obstacle()
    {
        // Stops obstacle launches started by name that have not yet spawned.
        StopCoroutine("lauch_obstacle_sss");
    }

    public void Stop_all_Coroutine__for_Restart()
    {
        // Cancels pending ink and obstacle launches so none of them spawn after the restart.
        StopCoroutine("lauch_ink");
        StopCoroutine("lauch_ink_02");
        StopCoroutine("lauch_obstacle_sss");
    }

    private int decide_target_car_for_AI_invincible___danji()
    {
        // The leader targets the nearest AI behind; otherwise the nearest AI ahead. The result is
        // 9999 when no AI qualifies or Game_Mode matches neither case.
        int car_id = 9999;
        switch (Game_Mode)
        {
            case person_fight:
                if (player_current_rank == 1)
                {
                    car_id = decide_nearest_car_after_player___for_AI();
                }
                else
                {
                    car_id = decide_nearest_car_before_player___for_AI();
                }

                break;
            case team_fight:
                if (player_current_rank == 1)
                {
                    car_id = decide_nearest_car_after_player___for_AI();
                }
                else
                {
                    car_id = decide_nearest_car_before_player___for_AI();
                }
                break;
        }
        return car_id;
    }

    private int decide_target_car_for_claw___danji()
    {
        // Same choice as decide_target_car_for_AI_invincible___danji, made through the non-AI
        // search variants.
        int car_id = 9999;
        switch (Game_Mode)
        {
            case person_fight:
                if (player_current_rank == 1)
                {
                    car_id = decide_nearest_car_after_player();
                }
                else
                {
                    car_id = decide_nearest_car_before_player();
                }

                break;
            case team_fight:
                if (player_current_rank == 1)
                {
                    car_id = decide_nearest_car_after_player();
                }
                else
                {
                    car_id = decide_nearest_car_before_player();
                }
                break;
        }
        return car_id;
    }

    void lauch_claw_02___danji(GameObject obj_claw_from, GameObject obj_claw_to, int from_index, int to_index)
    {
        // Target objects and indices are set on the claw_prefab asset's component before it is
        // cloned, then the "from" car is stopped and frozen in place.
        claw_prefab.GetComponent<claw_compent>().assign_target_objects(obj_claw_from, obj_claw_to);
        claw_prefab.GetComponent<claw_compent>().assign_index___danji(from_index, to_index);

        obj_claw_from.rigidbody.velocity = new Vector3(0, 0, 0);
        obj_claw_from.rigidbody.angularVelocity = new Vector3(0, 0, 0);
        obj_claw_from.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
        GameObject obj;
        // The claw appears 3 units above the frozen car, and its camera is enabled only when the
        // player is the target.
        if (obj_claw_to == Player_car)
        {
            obj = (GameObject)Instantiate(claw_prefab, obj_claw_from.transform.position + Vector3.up * 3, Quaternion.Euler(0, 0, 0));
            obj.GetComponent<claw_compent>().enable__Camera();
        }
        else
        {
            obj = (GameObject)Instantiate(claw_prefab, obj_claw_from.transform.position + Vector3.up * 3, Quaternion.Euler(0, 0, 0));
        }
    }

    public int decide_nearest_car_after_player()
    {
        // Candidates are AIs with progress at or below the player's. The smallest gap wins and the
        // lower index wins a tie. Laps are ignored. With the player at 10 and AIs at 12, 9, 7, 9,
        // 15, AI 1 is returned.
        int car_id = 9999;

        Dictionary<int, int> dictionary_temp = new Dictionary<int, int>();
        for (int i = 0; i <= 4; i++)
        {
            if (player_already_Value >= AI_Current_already_Value[i])
            {
                dictionary_temp.Add(i, player_already_Value - AI_Current_already_Value[i]);
            }
        }

        // Gaps of 7777 or more are ignored; with no candidate the result stays 9999.
        int min_value = 7777;
        for (int i = 0; i <= 4; i++)
        {
            if (dictionary_temp.ContainsKey(i))
            {
                if (dictionary_temp[i] < min_value)
                {
                    min_value = dictionary_temp[i];
                    car_id = i;
                }
            }
        }

        return car_id;
    }

    int decide_target_car_for_ink()
    {
        int car_id = 9999;

        return car_id;
    }

    public void Btn_fire_daoju_03_missile____for_danji()
    {
        // The nearest AI ahead is the target; when the player leads, or none qualifies, a random
        // AI from 0..4 is chosen instead.
        int car_id = decide_target_car_for_missile___danji();
        if (car_id == 9999)
        {
            car_id = UnityEngine.Random.Range(0, 5);

            Transform Transform_player = Player_car.transform;

            Transform Transform_AI = AI_car[car_id].transform;

            // Target and launch point are set on the missile prefab asset before it is cloned 0.3
            // units above the player and parented to the player car.
            missile_prefab.GetComponent<missile_trace_net>().target_property_id = car_id;
            missile_prefab.GetComponent<missile_trace_net>().target = Transform_AI;
            missile_prefab.GetComponent<missile_auto_Move>().lauch_point = Transform_player;

            Vector3 born_position = new Vector3(Transform_player.position.x,
                                               Transform_player.position.y + born_position_Y_offset, Transform_player.position.z);
            GameObject _obj = (GameObject)Instantiate(missile_prefab, born_position, Transform_player.rotation);
            _obj.transform.parent = Player_car.transform;
            _obj.GetComponent<missile_auto_Move>().created_type = 2;
        }
        else
        {
            // Same missile setup as above, for the AI chosen by the search.
            Transform Transform_player = Player_car.transform;

            Transform Transform_AI = AI_car[car_id].transform;

            missile_prefab.GetComponent<missile_trace_net>().target_property_id = car_id;
            missile_prefab.GetComponent<missile_trace_net>().target = Transform_AI;
            missile_prefab.GetComponent<missile_auto_Move>().lauch_point = Transform_player;

            Vector3 born_position = new Vector3(Transform_player.position.x,
                                               Transform_player.position.y + born_position_Y_offset, Transform_player.position.z);
            GameObject _obj = (GameObject)Instantiate(missile_prefab, born_position, Transform_player.rotation);
            _obj.transform.parent = Player_car.transform;
            _obj.GetComponent<missile_auto_Move>().created_type = 2;
        }        
    }

    IEnumerator lauch_spider(GameObject car_of_Spider_Lauch, int _is_created_by_Player)
    {
        // The spawn point, 2.2 units ahead and 0.9248 below the launcher, is computed before the
        // 0.1 second wait, so the spider lands where the car was.
        Transform Target_for_lauch = car_of_Spider_Lauch.transform;
        Vector3 born_position = Target_for_lauch.position + Target_for_lauch.forward * 2.2f + Vector3.up * -0.9248f;

        yield return new WaitForSeconds(0.1F);

        GameObject _obj = (GameObject)Instantiate(spider_prefab, born_position, Quaternion.Euler(0, 0, 0));
        // Player launches pass the caller's value on to trigger_spider_net, while AI launches pass
        // the AI index.
        _obj.GetComponent<trigger_spider_net>().is_created_by_Player = _is_created_by_Player;
    }

    public void Btn_fire_daoju_05_spider____for_danji(int _is_created_by_Player)
    {
        // Launches a spider from the player car through the shared lauch_spider coroutine.
        StartCoroutine(lauch_spider(Player_car, _is_created_by_Player));
    }

    IEnumerator reset_confused()
    {
        // After 10 seconds of real time, clears the confused flag.
        yield return new WaitForSeconds(10f);
        is_being_confused = false;
    }

    IEnumerator auto_destroy_confused(GameObject confuse_ball_obj)
    {
        // Destroys the given confuse effect after 10 seconds.
        yield return new WaitForSeconds(10f);
        Destroy(confuse_ball_obj);
    }

    public void Btn_fire_daoju_07_confuse___danji()
    {
        //AI is_hit
        for (int i = 0; i < 5; i++)
        {
            if (AI_car[i] == null)
            { continue; }

            // Every live AI gets slow-down level 1 and a confuse effect parented with a fixed
            // offset; use_type 0 marks it as an AI hit.
            AI_car[i].GetComponent<ctrl_AI_speed_property>().handle__slow_down(1);

            GameObject obj = (GameObject)Instantiate(confuse_prefab, AI_car[i].transform.position + Vector3.up * 0.9f, Quaternion.Euler(0, 0, 0));
            obj.transform.parent = AI_car[i].transform;
            obj.transform.localPosition = new Vector3(0.04744f, 1.61f, -0.1381f);
            obj.transform.localEulerAngles = new Vector3(270, 190, 0);
            obj.transform.localScale = new Vector3(15.8046f, 15.8046f, 15.8046f);
            obj.GetComponent<confuse_destroy>().use_type = 0;
        }
    }

    //ctrl banana
    public void Btn_fire_daoju_08_banana____three()
    {
        // Fires a single banana; the three and one variants behave the same.
        Btn_fire__one_banana();
    }

    public void Btn_fire_daoju_08_banana____one()
    {
        Btn_fire__one_banana();
    }

    IEnumerator three_times_banana()
    {
        // Three bananas at 0.1, 0.6 and 1.1 seconds.
        yield return new WaitForSeconds(0.1f);
        Btn_fire__one_banana();

        yield return new WaitForSeconds(0.5f);
        Btn_fire__one_banana();

        yield return new WaitForSeconds(0.5f);
        Btn_fire__one_banana();
    }

    IEnumerator two_times_banana()
    {
        // Two bananas at 0.1 and 0.6 seconds.
        yield return new WaitForSeconds(0.1f);
        Btn_fire__one_banana();

        yield return new WaitForSeconds(0.5f);
        Btn_fire__one_banana();
    }

    public void Btn_fire__one_banana()
    {
        // Launches one banana behind the player car.
        StartCoroutine(lauch_banana(Player_car));
    }

    IEnumerator lauch_banana(GameObject car_of_banana_Lauch)
    {
        Transform Target_for_lauch = car_of_banana_Lauch.transform;
        // Spawns 3.32 units behind and 0.25 up, with a random yaw of 0..359 degrees.
        Vector3 born_position_01 = Target_for_lauch.position + Target_for_lauch.forward * -3.32F + Target_for_lauch.up * 0.25f;
        int random01 = UnityEngine.Random.Range(0, 360);

        yield return new WaitForSeconds(0.001F);

        GameObject banana_obj_01 = (GameObject)Instantiate(banana_prefab_01, born_position_01, Target_for_lauch.rotation);
        // Post-increment, so the first banana is named daoju_banana1.
        banana_obj_01.name = "daoju_banana" + banana_Num++;

        banana_obj_01.transform.localEulerAngles = new Vector3(0, random01, 0);
    }

    IEnumerator destroy___banana(GameObject obj_01)
    {
        // Destroys the given banana after 15 seconds.
        yield return new WaitForSeconds(15f);
        Destroy(obj_01);
    }

    public void Btn_fire_daoju_09_obstacle___danji()
    {
        // Started by name, with the launcher as its single argument, so
        // Stop_all_Coroutines__for_obstacle can cancel it.
        StartCoroutine("lauch_obstacle_sss", Player_car);
    }

    public void Btn_fire_daoju_09_obstacle___for_AI_to_player()
    {
        // Uses the same target rule as the AI shield; without a target no obstacle is dropped.
        int car_id = decide_target_car_for_AI_invincible___danji();
        if (car_id == 9999)
        {
            return;
        }

        StartCoroutine("lauch_obstacle_sss", AI_car[car_id]);

        daoju_09_obstacle___suc_Num++;
    }

    IEnumerator lauch_obstacle_sss(GameObject car_of_obstacle_Lauch)
    {
        // Three obstacles spawn 3.5 units behind and 2.2 up, one in the centre and one 1.8 units
        // to each side.
        yield return new WaitForSeconds(0.1F);

        Transform Target_for_lauch = car_of_obstacle_Lauch.transform;
        Vector3 born_position_01 = Target_for_lauch.position + Target_for_lauch.forward * -3.50F + Target_for_lauch.up * 2.2f;
        Vector3 born_position_02 = born_position_01 + Target_for_lauch.right * 1.8f;
        Vector3 born_position_03 = born_position_01 - Target_for_lauch.right * 1.8f;

        int random01 = UnityEngine.Random.Range(0, 100);
        int random02 = UnityEngine.Random.Range(0, 100);
        int random03 = UnityEngine.Random.Range(0, 100);

        GameObject obstacle_obj_01;
        // Each obstacle rolls 0..99: 0..30 picks obstacle 01 (31%), 31..60 picks 02 (30%), and
        // 61..99 picks 03 (39%).
        if (random01 <= 30)
        {
            obstacle_obj_01 = (GameObject)Instantiate(obstacle_prefab_01, born_position_01, Target_for_lauch.rotation);
        }
        else if (random01 <= 60)
        {
            obstacle_obj_01 = (GameObject)Instantiate(obstacle_prefab_02, born_position_01, Target_for_lauch.rotation);
        }
        else
        {
            obstacle_obj_01 = (GameObject)Instantiate(obstacle_prefab_03, born_position_01, Target_for_lauch.rotation);
        }

        GameObject obstacle_obj_02;
        if (random02 <= 30)
        {
            obstacle_obj_02 = (GameObject)Instantiate(obstacle_prefab_01, born_position_02, Target_for_lauch.rotation);
        }
        else if (random02 <= 60)
        {
            obstacle_obj_02 = (GameObject)Instantiate(obstacle_prefab_02, born_position_02, Target_for_lauch.rotation);
        }
        else
        {
            obstacle_obj_02 = (GameObject)Instantiate(obstacle_prefab_03, born_position_02, Target_for_lauch.rotation);
        }

        GameObject obstacle_obj_03;
        if (random03 <= 30)
        {
            obstacle_obj_03 = (GameObject)Instantiate(obstacle_prefab_01, born_position_03, Target_for_lauch.rotation);
        }
        else if (random03 <= 60)
        {
            obstacle_obj_03 = (GameObject)Instantiate(obstacle_prefab_02, born_position_03, Target_for_lauch.rotation);
        }
        else
        {
            obstacle_obj_03 = (GameObject)Instantiate(obstacle_prefab_03, born_position_03, Target_for_lauch.rotation);
        }
    }

    IEnumerator destroy___obstacle(GameObject obj_01, GameObject obj_02, GameObject obj_03)
    {
        // Destroys the three given obstacles after 12 seconds.
        yield return new WaitForSeconds(12f);
        Destroy(obj_01);
        Destroy(obj_02);
        Destroy(obj_03);
    }

    private int decide_target_car_for_missile()
    {
        int car_id = 9999;

        return car_id;
    }

    private int decide_target_car_for_missile___danji()
    {
        // Returns 9999 at once when the player leads; otherwise the nearest AI ahead.
        int car_id = 9999;
        switch (Game_Mode)
        {
            case person_fight:
                if (player_current_rank == 1)
                {
                    return car_id;
                }
                car_id = decide_nearest_car_before_player();

                break;
            case team_fight:
                if (player_current_rank == 1)
                {
                    return car_id;
                }
                car_id = decide_nearest_car_before_player();
                break;
        }

        return car_id;
    }

    public int decide_nearest_car_after_player___for_AI()
    {
        // Same search as decide_nearest_car_after_player.
        int car_id = 9999;

        Dictionary<int, int> dictionary_temp = new Dictionary<int, int>();
        for (int i = 0; i <= 4; i++)
        {
            if (player_already_Value >= AI_Current_already_Value[i])
            {
                dictionary_temp.Add(i, player_already_Value - AI_Current_already_Value[i]);
            }
        }

        int min_value = 7777;
        for (int i = 0; i <= 4; i++)
        {
            if (dictionary_temp.ContainsKey(i))
            {
                if (dictionary_temp[i] < min_value)
                {
                    min_value = dictionary_temp[i];
                    car_id = i;
                }
            }
        }

        return car_id;
    }

    public int decide_nearest_car_before_player___for_AI()
    {
        // Candidates have strictly greater progress than the player, so an AI level with the
        // player counts as behind. The smallest lead wins and the lower index wins a tie.
        int car_id = 9999;

        Dictionary<int, int> dictionary_temp = new Dictionary<int, int>();

        for (int i = 0; i <= 4; i++)
        {
            if (player_already_Value < AI_Current_already_Value[i])
            {
                dictionary_temp.Add(i, AI_Current_already_Value[i] - player_already_Value);
            }
        }

        int min_value = 7777;
        for (int i = 0; i <= 4; i++)
        {
            if (dictionary_temp.ContainsKey(i))
            {
                if (dictionary_temp[i] < min_value)
                {
                    min_value = dictionary_temp[i];
                    car_id = i;
                }
            }
        }

        return car_id;
    }

    public int decide_nearest_car_before_player()
    {
        // Example: with the player at 10 and AIs at 12, 9, 11, 15, 11, AI 2 is returned (lead 1,
        // ahead of AI 4 by index).
        int car_id = 9999;

        Dictionary<int, int> dictionary_temp = new Dictionary<int, int>();
        for (int i = 0; i <= 4; i++)
        {
            if (player_already_Value < AI_Current_already_Value[i])
            {
                dictionary_temp.Add(i, AI_Current_already_Value[i] - player_already_Value);
            }
        }

        int min_value = 7777;
        for (int i = 0; i <= 4; i++)
        {
            if (dictionary_temp.ContainsKey(i))
            {
                if (dictionary_temp[i] < min_value)
                {
                    min_value = dictionary_temp[i];
                    car_id = i;
                }
            }
        }

        return car_id;
    }

    private void daoju___just_show()
    {
        // Range(0, 2) gives index 0 or 1, so the item is 2 or 13.
        random_value = UnityEngine.Random.Range(0, 2);
        daoju_fire_value = daoju_only_just_show[random_value];
        car_btn_contrl.btn_fire_daoju_02___for_AI_to_player(daoju_fire_value);
    }

    private void daoju___sure_to_player()
    {
        // Picks one of 1, 3, 6 or 17; while a supercar is on trial, 1 and 6 are replaced by 8
        // before sending.
        random_value = UnityEngine.Random.Range(0, 4);
        daoju_fire_value = daoju_sure_to_player[random_value];

        if (totalALL_net.is_trying_superCar == false)
        {
            car_btn_contrl.btn_fire_daoju_02___for_AI_to_player(daoju_fire_value);
        }
        else
        {
            if (daoju_fire_value == 1) { daoju_fire_value = 8; }
            if (daoju_fire_value == 6) { daoju_fire_value = 8; }
            if (daoju_fire_value == 6) { daoju_fire_value = 9; }

            car_btn_contrl.btn_fire_daoju_02___for_AI_to_player(daoju_fire_value);
        }
    }

    private void daoju___show_and_player()
    {
        // Picks one of 5, 8 or 9.
        random_value = UnityEngine.Random.Range(0, 3);
        daoju_fire_value = daoju_can_show_and_player[random_value];
        car_btn_contrl.btn_fire_daoju_02___for_AI_to_player(daoju_fire_value);
    }

    IEnumerator auto___start_daoju___AI_to_player()
    {
        // Fixed schedule: calls at 15, 18, 30, 45, 48, 60, 75, 78, 90, 105 and 120 seconds after
        // the coroutine starts.
        yield return new WaitForSeconds(15f);
        daoju___show_and_player();

        yield return new WaitForSeconds(3f);
        daoju___just_show();

        yield return new WaitForSeconds(12f);
        daoju___sure_to_player();


        yield return new WaitForSeconds(15f);
        daoju___show_and_player();

        yield return new WaitForSeconds(3f);
        daoju___just_show();

        yield return new WaitForSeconds(12f);
        daoju___sure_to_player();


        yield return new WaitForSeconds(15f);
        daoju___show_and_player();

        yield return new WaitForSeconds(3f);
        daoju___just_show();   //瞬间释放

        yield return new WaitForSeconds(12f);
        daoju___show_and_player();


        yield return new WaitForSeconds(15f);
        daoju___show_and_player();

        yield return new WaitForSeconds(15f);
        daoju___show_and_player();
    }

    void auto_AI_daoju_fire(float game_duration)
    {
        // At most 19 fires per race. With thresholds starting at 20 and intervals of 20, fires
        // come at gameDuration above 20, 40, 60, 80 and 100; the fifth adds the 18 in slot 5, so
        // the sixth follows above 118.
        if (AI_fire_num >= 19)
        { return; }

        if (gameDuration > temp_add_interval && has_AI_fire[AI_fire_num] == false)
        {
            has_AI_fire[AI_fire_num] = true;
            AI_fire_num++;

            fire_daoju_from_fire_num(AI_fire_num);

            //additional
            temp_add_interval = temp_add_interval + AI_fire_interval[AI_fire_num];
        }
    }

    void auto_fire__daoju_missile()
    {
        // One-time tutorial missile once more than 2 seconds of race time have passed.
        if (gameDuration > 2f && do_once___missile == false)
        {
            do_once___missile = true;
            Car_btn_contrl_net.instance.handle_btn_daoju_01_missile_for_Tutorial();
        }
    }

    void auto_show__Tutorial()
    {
        // Shows the tutorial panel once, after 5 seconds of race time.
        if (gameDuration > 5f && do_once___Tutorial == false)
        {
            do_once___Tutorial = true;
            totalALL_net.instance.show__Panel_game_tutorial();
        }
    }

    void reset_auto_AI_daoju_fire()
    {
        // Clears the fired flags and puts the next threshold at 20 seconds.
        for (int i = 0; i < has_AI_fire.Length; i++)
        {
            has_AI_fire[i] = false;
        }

        AI_fire_num = 0;
        temp_add_interval = AI_fire_interval[0];
    }

    void reset_auto_AI_daoju_fire_02()
    {
        reset_auto_AI_daoju_fire();
        // Re-arms the schedule for a new race.
        can_AI_daoju_fire = true;
    }

    public void handle_finish__reset_auto_AI_daoju_fire()
    {
        // Clears the schedule and stops further AI fires until the next reset.
        reset_auto_AI_daoju_fire();
        can_AI_daoju_fire = false;
    }

    public void handle_about_daoju_for_Restart()
    {
        // Destroys every tagged item, clears every effect flag on the player and the AIs, turns
        // gravity back on, and empties both claw maps, so no effect carries into the restarted
        // race.
        GameObject[] temp_obj = GameObject.FindGameObjectsWithTag("daoju");
        for (int i = 0; i < temp_obj.Length; i++)
        {
            Destroy(temp_obj[i]);
        }

        is_ink_show = false;

        yourself_is_invincible = false;
        for (int i = 0; i < AI_is_invincible.Length; i++)
        {
            AI_is_invincible[i] = false;
        }

        local_player_spider_trigger = false;
        for (int i = 0; i < AI_spider_trigger.Length; i++)
        {
            AI_spider_trigger[i] = false;
        }

        Player_car.rigidbody.useGravity = true;

        //danji
        dictionary_from_drop_claw.Clear();
        dictionary_to_drop_claw.Clear();

        is_being_confused = false;

        //danji
        for (int i = 0; i < AI_car.Length; i++)
        {
            // AI cars without an AI_Handle_banana component are skipped.
            if (AI_car[i].GetComponent<AI_Handle_banana>() == null)
            { continue; }

            AI_car[i].GetComponent<AI_Handle_banana>().is_can_rotate___from_banana = false;
            AI_car[i].GetComponent<AI_Handle_banana>().is_being_rotate___from_banana = false;
        }

        is_can_rotate___from_banana = false;
        is_being_rotate___from_banana = false;
    }

    private void fire_daoju_from_fire_num(int fire_num)
    {
        // Fires 3 and 6 go to the player; fires 2, 5 and 8 are only shown; every other fire number
        // uses daoju___show_and_player.
        switch (fire_num)
        {
            case 1:
                daoju___show_and_player();
                break;
            case 2:
                daoju___just_show();
                break;
            case 3:
                daoju___sure_to_player();
                break;
            case 4:
                daoju___show_and_player();
                break;
            case 5:
                daoju___just_show();
                break;
            case 6:
                daoju___sure_to_player();
                break;
            case 7:
                daoju___show_and_player();
                break;
            case 8:
                daoju___just_show();
                break;
            case 9:
                daoju___show_and_player();
                break;
            case 10:
                daoju___show_and_player();
                break;
            case 11:
                daoju___show_and_player();
                break;
            default:
                daoju___show_and_player();
                break;
        }
    }

    public void Btn_fire_daoju_01_ink___for_AI_to_player()
    {
        // Chance by map first, then shield and race-over guards. The ink request is set 3.5
        // seconds after the warning, and lauch_ink adds 0.5 seconds more.
        if (!can_fire_ink())
        { return; }

        if (yourself_is_invincible)
        { return; }

        if (totalALL_net.has_finish_game)
        { return; }

        StartCoroutine(start_ai_ink__to_player(3.5F));
        Car_btn_contrl_net.instance.handle_show__label__ink_coming();
    }

    bool can_fire_ink()
    {
        // Roll of 0..99 with inclusive bounds: map 1 fires 31% of the time, map 2 46%, maps 3..5
        // 66%, and any other map 76%.
        int rand = UnityEngine.Random.Range(0, 100);

        if (chooseMap02.current_showMap == 1)
        {
            if (rand <= 30)
            { return true; }

            return false;
        }
        else if (chooseMap02.current_showMap == 2)
        {
            if (rand <= 45)
            { return true; }

            return false;
        }
        else if (chooseMap02.current_showMap >= 3
            && chooseMap02.current_showMap <= 5)
        {
            if (rand <= 65)
            { return true; }

            return false;
        }
        else
        {
            if (rand <= 75)
            { return true; }

            return false;
        }
    }

    bool can_fire_missile()
    {
        // Same map-based chance as can_fire_ink.
        int rand = UnityEngine.Random.Range(0, 100);

        if (chooseMap02.current_showMap == 1)
        {
            if (rand <= 30)
            { return true; }

            return false;
        }
        else if (chooseMap02.current_showMap == 2)
        {
            if (rand <= 45)
            { return true; }

            return false;
        }
        else if (chooseMap02.current_showMap >= 3
            && chooseMap02.current_showMap <= 5)
        {
            if (rand <= 65)
            { return true; }

            return false;
        }
        else
        {
            if (rand <= 75)
            { return true; }

            return false;
        }
    }

    IEnumerator start_ai_ink__to_player(float _time)
    {
        // Waits, then turns the ink request on unless the player is shielded by then.
        yield return new WaitForSeconds(_time);
        handle__ink__for_AI_to_player();
    }

    void handle__ink__for_AI_to_player()
    {
        if (yourself_is_invincible)
        { return; }

        // Update consumes this flag on the next frame and starts lauch_ink.
        is_ink_show = true;
        daoju_01_ink___suc_Num++;
    }

    public void Btn_fire_daoju_03_missile___for_AI_to_player()
    {
        // The nearest AI behind the player launches; with no AI behind, nothing is fired. The
        // counter grows when the warning appears, 2.5 seconds before the missile spawns.
        if (!can_fire_missile())
        { return; }

        int car_id = decide_nearest_car_after_player();
        if (car_id == 9999)
        {
            return;
        }

        StartCoroutine(delay__create_missile_to_player(2.5F, car_id));
        Car_btn_contrl_net.instance.handle_show__label__missile_coming();
        daoju_03_missile_to_player___suc_Num++;
    }

    //car_id is AI_car index
    IEnumerator delay__create_missile_to_player(float _time, int _from_index)
    {
        // Waits, then spawns the missile from the AI saved at warning time.
        yield return new WaitForSeconds(_time);
        handle_create_missile_to_player(_from_index);
    }

    void handle_create_missile_to_player(int _from_index)
    {
        Transform Transform_AI = AI_car[_from_index].transform;

        Transform Transform_player = Player_car.transform;

        // Target 999 is the player. The missile spawns 0.3 units above the AI and, unlike the
        // player's missile, is not parented to the launcher.
        missile_prefab.GetComponent<missile_trace_net>().target_property_id = 999;
        missile_prefab.GetComponent<missile_trace_net>().target = Transform_player;
        missile_prefab.GetComponent<missile_auto_Move>().lauch_point = Transform_AI;

        Vector3 born_position = new Vector3(Transform_AI.position.x,
                                           Transform_AI.position.y + born_position_Y_offset, Transform_AI.position.z);
        Instantiate(missile_prefab, born_position, Transform_AI.rotation);
    }

    public void Btn_fire_daoju_03_missile___for_AI_to_sky()
    {
        // The nearest AI ahead of the player launches the sky missile; without one nothing is
        // fired.
        int car_id = decide_nearest_car_before_player___for_AI();
        if (car_id == 9999)
        {
            return;
        }

        Transform Target_for_lauch = AI_car[car_id].transform;
        Vector3 born_position = new Vector3(Target_for_lauch.position.x,
                                            Target_for_lauch.position.y + born_position_Y_offset, Target_for_lauch.position.z);

        Instantiate(missile_prefab_to_sky, born_position, Target_for_lauch.rotation);

        daoju_03_missile_to_sky___suc_Num++;
    }

    public void Btn_fire_daoju_05_spider___for_AI_to_player()
    {
        // Uses the shield target rule, and passes the AI index as the spider's creator value.
        int car_id = decide_target_car_for_AI_invincible___danji();
        if (car_id == 9999)
        {
            return;
        }

        StartCoroutine(lauch_spider(AI_car[car_id], car_id));

        daoju_05_spider___suc_Num++;
    }

    private bool can_fire_confuse_for_AI_to_player()
    {
        bool ret = true;

        // Allowed only on maps above 3.
        if (chooseMap02.current_showMap <= 3)
        {
            ret = false;
        }
        else
        {
            ret = true;
        }

        return ret;
    }

    public void Btn_fire_daoju_07_confuse_Person___for_AI_to_player()
    {
        if (!can_fire_confuse_for_AI_to_player())
        { return; }

        // One randomly chosen AI is spared, along with shielded AIs and empty slots.
        int rand__ai_id = UnityEngine.Random.Range(0, 5);

        //some is_hit
        //AI is_hit
        for (int i = 0; i < 5; i++)
        {
            if (AI_car[i] == null)
            { continue; }

            if (rand__ai_id == i)
            { continue; }

            if (AI_is_invincible[i])
            { continue; }

            GameObject obj = (GameObject)Instantiate(confuse_prefab, AI_car[i].transform.position + Vector3.up * 0.9f, Quaternion.Euler(0, 0, 0));
            obj.transform.parent = AI_car[i].transform;
            obj.transform.localPosition = new Vector3(0.04744f, 1.61f, -0.1381f);
            obj.transform.localEulerAngles = new Vector3(270, 190, 0);
            obj.transform.localScale = new Vector3(15.8046f, 15.8046f, 15.8046f);
            obj.GetComponent<confuse_destroy>().use_type = 0;
        }
        //player is_hit
        if (yourself_is_invincible == false)
        {
            // The player is hit unless shielded: the effect gets use_type 1, the confused flag is
            // set, and any drift is released.
            GameObject obj = (GameObject)Instantiate(confuse_prefab, Player_car.transform.position + Vector3.up * 0.9f, Quaternion.Euler(0, 0, 0));
            obj.transform.parent = Player_car.transform;
            obj.transform.localPosition = new Vector3(0.04744f, 1.61f, -0.1381f);
            obj.transform.localEulerAngles = new Vector3(270, 190, 0);
            obj.transform.localScale = new Vector3(15.8046f, 15.8046f, 15.8046f);
            obj.GetComponent<confuse_destroy>().use_type = 1;

            is_being_confused = true;

            daoju_07_confuse_player___suc_Num++;

            auto_release_dirft_state_02_for_Claw();
        }
    }

    public void Btn_fire_daoju_08_banana___for_AI_to_player()
    {
        // With no target, a random AI 3 or 4 drops the banana.
        int car_id = decide_target_car_for_AI_invincible___danji();
        if (car_id == 9999)
        {
            car_id = UnityEngine.Random.Range(3, 5);
        }

        StartCoroutine(lauch_banana(AI_car[car_id]));

        daoju_08_banana___suc_Num++;
    }

    public void Btn_fire_daoju_08_banana___for_AI_to_player__old()
    {
        // Like the method above, but does nothing when there is no target.
        int car_id = decide_target_car_for_AI_invincible___danji();
        if (car_id == 9999)
        {
            return;
        }

        StartCoroutine(lauch_banana(AI_car[car_id]));

        daoju_08_banana___suc_Num++;
    }

    public void Btn_fire_New___daoju_08_banana___for_AI_to_player()
    {
        // Same fallback, but drops two bananas at 0.1 and 0.6 seconds.
        int car_id = decide_target_car_for_AI_invincible___danji();
        if (car_id == 9999)
        {
            car_id = UnityEngine.Random.Range(3, 5);
        }

        StartCoroutine(ai_banana__two(AI_car[car_id]));

        daoju_08_banana___suc_Num++;
    }

    private void ai_banana__one(GameObject from_lauch_obj)
    {
        // Launches a single banana from the given car.
        StartCoroutine(lauch_banana(from_lauch_obj));
    }

    IEnumerator ai_banana__three(GameObject from_lauch_obj)
    {
        // Three bananas from the given car at 0.1, 0.6 and 1.1 seconds.
        yield return new WaitForSeconds(0.1f);

        ai_banana__one(from_lauch_obj);

        yield return new WaitForSeconds(0.5f);
        ai_banana__one(from_lauch_obj);

        yield return new WaitForSeconds(0.5f);
        ai_banana__one(from_lauch_obj);
    }

    IEnumerator ai_banana__two(GameObject from_lauch_obj)
    {
        // Two bananas from the given car at 0.1 and 0.6 seconds.
        yield return new WaitForSeconds(0.1f);

        ai_banana__one(from_lauch_obj);

        yield return new WaitForSeconds(0.5f);
        ai_banana__one(from_lauch_obj);
    }

    public void do_things_for_quit_GameRace()
    {
        // Detaches the mini map and turns it off, stops the clock, turns off the main camera and
        // switches audio listeners, then returns to car selection and destroys leftover items.
        camer_Mini_Map.Dis_assignValue();
        totalALL_net___script.Camera_small_map.GetComponent<Camera>().enabled = false;

        reset_gameTime_parameter();

        Player_car.GetComponent<Acceleration_net>().disable_AudioListener_of_toggle_Camera();
        totalALL_net___script.MainCamera.SetActive(false);
        totalALL_net___script.control_audio_listener_02();

        totalALL_net.instance.handle_on__back_ChooseCar();

        destroy_daoju_things__on_Quit_Game();
    }


    public void auto_set_playerCar__EulerAngle()
    {
        // While the clock is stopped, the car is pinned to its born point every frame so it cannot
        // drift before the start.
        if (canCount_gameTime000)
        { return; }

        Vector3 angle = Player_car_bornPoints[chooseCar03.current_showCar].eulerAngles;
        if (Player_car != null)
        {
            Player_car.transform.eulerAngles = angle;
            Player_car.transform.position = Player_car_bornPoints[chooseCar03.current_showCar].position;
        }
        
        
    }

    private void auto_set_RL_wheel___EulerAngle()
    {

    }

    void destroy_daoju_things__on_Quit_Game()
    {
        // Destroys every object tagged "daoju" when leaving the race.
        GameObject[] temp_obj = GameObject.FindGameObjectsWithTag("daoju");
        for (int i = 0; i < temp_obj.Length; i++)
        {
            Destroy(temp_obj[i]);
        }
    }

    void destroy_daoju_things__on_restart_Game()
    {
        // Destroys every object tagged "daoju" when the race restarts.
        GameObject[] temp_obj = GameObject.FindGameObjectsWithTag("daoju");
        for (int i = 0; i < temp_obj.Length; i++)
        {
            Destroy(temp_obj[i]);
        }
    }

    public void reset_Camera_Ani__Position()
    {
        // Turns the intro camera on and puts it back at its starting position.
        Camera_Animation_obj.SetActive(true);
        Camera_Animation_obj.GetComponent<test_ctrl_animation>().reset_Position();
    }

    public void trigger_Camera_Animation()
    {
        // The side comes from chooseMap02.is_Camera_ANI_end_L, and within a side the clip
        // alternates by counter parity. On the L side an even count plays from_L; on the R side an
        // odd count plays from_L.
        if (chooseMap02.is_Camera_ANI_end_L)
        {
            if (Animation_count_toggle_L % 2 == 0)
            {
                Camera_Animation_obj.GetComponent<test_ctrl_animation>().Animation__End_L__from_L();
            }
            else
            {
                Camera_Animation_obj.GetComponent<test_ctrl_animation>().Animation__End_L__from_R();
            }
            Animation_count_toggle_L++;
        }
        else
        {
            if (Animation_count_toggle_R % 2 == 1)
            {
                Camera_Animation_obj.GetComponent<test_ctrl_animation>().Animation__End_R__from_L();
            }
            else
            {
                Camera_Animation_obj.GetComponent<test_ctrl_animation>().Animation__End_R__from_R();
            }
            Animation_count_toggle_R++;
        }

        Animation_count_toggle++;
    }

    //***********trigger_Camera_Ani_done:
    public void handle_Camera_ANi_on_Finish__Tutorial()
    {
        // Hides the intro camera and, if the new tutorial is not finished, opens it at step 5
        // after 0.35 seconds.
        Camera_Animation_obj.SetActive(false);

        decide_show_New_Tutorial();
    }

    public void decide_show_New_Tutorial()
    {
        if (totalALL_net.has_finish_New_tutorial == 0)
        {
            Panel_New_tutorial.current_step = 5;
            totalALL_net.instance.delay_show_Tutorial(0.35f);
        }
    }

    public void handle_Camera_ANi_on_Finish()
    {
        // Ends the intro, shows the start panel, and re-enables the cameras that
        // handle_StartMatch_and_Result turned off.
        Camera_Animation_obj.SetActive(false);
        start_match.contrl_show_on_enter();

        enable_all_specified_Camera();
    }

    public void handle_handle_for_Locked(int _car_id)
    {
        // Ids 1..5 map to AI slots 0..4. Both coroutines start at once, so id 3 hides AI 2 at 0.7
        // s and shows it at 3.0 s, a 2.3 second gap; other ids do nothing.
        switch (_car_id)
        {
            case 1:     //以下是原来的
                StartCoroutine(disable_car(AI_car[0], 0.1F));
                StartCoroutine(enable_car(AI_car[0], 1.1F));
                break;
            case 2:
                StartCoroutine(disable_car(AI_car[1], 0.4F));
                StartCoroutine(enable_car(AI_car[1], 2.0F));
                break;
            case 3:
                StartCoroutine(disable_car(AI_car[2], 0.7F));
                StartCoroutine(enable_car(AI_car[2], 3.0F));
                break;
            case 4:
                StartCoroutine(disable_car(AI_car[3], 1.0F));
                StartCoroutine(enable_car(AI_car[3], 3.0F));
                break;
            case 5:
                StartCoroutine(disable_car(AI_car[4], 1.3F));
                StartCoroutine(enable_car(AI_car[4], 3.0F));
                break;
        }
    }

    IEnumerator enable_car(GameObject _obj, float _time)
    {
        // Activates the object after the delay.
        yield return new WaitForSeconds(_time);
        _obj.SetActive(true);
    }


    IEnumerator disable_car(GameObject _obj, float _time)
    {
        // Deactivates the object after the delay.
        yield return new WaitForSeconds(_time);
        _obj.SetActive(false);
    }

    public void handle_turn__shadow()
    {
        // Setting 1 turns shadows on; any other value turns them off, for the AIs and the player
        // alike.
        if (totalALL_net.is_cast_shadow == 1)
        { turn_on_all_car_Shadow(); }
        else
        { turn_off_all_car_Shadow(); }
    }

    public void turn_on_all_car_Shadow()
    {
        // Shadows are switched on the five AI cars first, then on the player.
        turn_on_AI_car_Shadow();
        turn_on_Player_car_Shadow();
    }

    public void turn_off_all_car_Shadow()
    {
        turn_off_AI_car_Shadow();
        turn_off_Player_car_Shadow();
    }

    private void turn_on_AI_car_Shadow()
    {
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].GetComponent<ctrl_AI_speed_property>().turn_on_shadow();
        }
    }

    private void turn_off_AI_car_Shadow()
    {
        for (int i = 0; i <= 4; i++)
        {
            AI_car[i].GetComponent<ctrl_AI_speed_property>().turn_off_shadow();
        }
    }

    private void turn_on_Player_car_Shadow()
    {
        Player_car.GetComponent<handle_other_things>().turn_on_shadow();
    }

    private void turn_off_Player_car_Shadow()
    {
        Player_car.GetComponent<handle_other_things>().turn_off_shadow();
    }

    public void disable_all_specified_Camera()
    {
        // Turns off the main camera component and the player car's toggle camera.
        totalALL_net.instance.disable_main_camera_Component();
        disable_player_camera_Component();
    }

    public void enable_all_specified_Camera()
    {
        totalALL_net.instance.enable_main_camera_Component();
        enable_player_camera_Component();
    }

    public void disable_player_camera_Component()
    {
        // Does nothing when there is no player car yet.
        if (Player_car == null)
        { return; }

        Player_car.GetComponent<Acceleration_net>().disable_toggle_Camera_component();
    }

    public void enable_player_camera_Component()
    {
        if (Player_car == null)
        { return; }

        Player_car.GetComponent<Acceleration_net>().enable_toggle_Camera_component();
    }

    void OnGUI()
    {
        
    }
}
