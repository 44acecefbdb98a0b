/*
 * Shows achievement and level-up popups under a UI panel, pays each achievement's coin reward, and
 * holds static price, reward, map-name and map-type tables that are indexed from 1. Callers use
 * handle_total__show_achieve_Sign, directly or through the level-up helpers. That method creates
 * the popup in show_achieve_Sign_02, then adds the matching achieve_01_money entry to
 * totalALL_net.your_money and saves it to PlayerPrefs. Each popup raises current_show_index, and a
 * coroutine lowers it six seconds later. The number of recent popups therefore picks one of four
 * vertical slots for the next popup. The static instance field is set only once Start has run.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The prefab, slot Transform and panel fields are assigned in the Inspector. The show methods read
/// them with no null checks, so each one must be set before a popup type that uses it is shown.
/// </summary>
public class total_second : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it is null until this component's Start has run. If several instances
    /// exist, the last one to run Start is the one kept.
    /// </summary>
    public static total_second instance;

    /// <summary>
    /// Show types 1 to 31 in show_achieve_Sign_02 pick prefabs T1 to T31 by number.
    /// show_achieve_Sign only reaches T1 to T30.
    /// </summary>
    public GameObject T1___achieve_newComer_prefab;
    public GameObject T2___achieve_first_horse_prefab;
    public GameObject T3___achieve_man_of_man_prefab;
    public GameObject T4___achieve_reposition_prefab;
    public GameObject T5___achieve_NO2_use_prefab;
    public GameObject T6___achieve_First_prefab;

    public GameObject T7___achieve_Second_prefab;
    public GameObject T8___achieve_Third_prefab;
    public GameObject T9___achieve_Last_prefab;
    public GameObject T10___achieve_Knife_prefab;
    public GameObject T11___achieve_Modifier_prefab;
    public GameObject T12___achieve_crazy_landowner_prefab;

    public GameObject T13___achieve_new_trip_prefab;
    public GameObject T14___achieve_travel_ALL_prefab;
    public GameObject T15___achieve_Respect_King_prefab;
    public GameObject T16___achieve_always_Second_prefab;
    public GameObject T17___achieve_Car_god_prefab;
    public GameObject T18___achieve_Undie_xiaoqiang_prefab;

    public GameObject T19___achieve_friend_of_HaLi_prefab;
    public GameObject T20___achieve_Top_3_prefab;
    public GameObject T21___achieve_Top_10_prefab;
    public GameObject T22___achieve_Top_30_prefab;
    public GameObject T23___achieve_challenge_yourself_prefab;
    public GameObject T24___achieve_new_car_prefab;

    public GameObject T25___achieve_landowner_prefab;
    public GameObject T26___achieve_rich_boy_prefab;
    public GameObject T27___achieve_time_forward_prefab;
    public GameObject T28___achieve_velocity_forward_prefab;
    public GameObject T29___achieve_cross_time_prefab;
    /// <summary>
    /// T30 and T31 are separate prefab fields despite their similar names. Type 31 gets no reward,
    /// because handle_money__for_achieve stops at index 30.
    /// </summary>
    public GameObject T30___achieve_Fute___er_prefab;
    public GameObject T31___achieve_Fute___er_prefab;


    /// <summary>
    /// These are the popups for show types 41 and 42. They are placed at a fixed local offset under
    /// the panel rather than in a stacking slot, and they pay no reward.
    /// </summary>
    public GameObject T41___up_Level___success;
    public GameObject T42___up_Level___success;

    /// <summary>
    /// These are the four stacking slots, chosen by current_show_index after a popup is created: 1
    /// is high, 2 middle, 3 low, 4 lowest, and any other count uses middle. Every popup is first
    /// instantiated at position_middle.
    /// </summary>
    public Transform position_high;
    public Transform position_middle;
    public Transform position_low;
    public Transform position_lowest;

    /// <summary>
    /// Moves a newly created popup into the slot that matches the number of popups counted as
    /// showing. show_achieve_Sign_02 starts it only when repositioning is requested.
    /// </summary>
    private IEnumerator set_position_after_instantiate(GameObject game_obj) {

        // The slot is read when this wait ends, not when the popup was made. If two popups are
        // created in the same frame, both read the later count: the count is 2 for both, so both
        // go to middle.
        yield return new WaitForSeconds(0.001f);

        // Unity's overloaded null check also treats a destroyed object as null, so a popup
        // destroyed during the wait is left alone.
        if (game_obj != null) {

            // Example: with nothing showing, a show raises the count to 1 and the popup goes high.
            // A second show within six seconds makes the count 2 (middle), a third makes it 3
            // (low), and a fourth makes it 4 (lowest).
            switch (current_show_index) {

                case 2:
                    game_obj.transform.position = new Vector3(position_middle.position.x, position_middle.position.y, position_middle.position.z);
                    break;
                case 1:
                    game_obj.transform.position = new Vector3(position_high.position.x, position_high.position.y, position_high.position.z);
                    break;
                case 3:
                    game_obj.transform.position = new Vector3(position_low.position.x, position_low.position.y, position_low.position.z);
                    break;
                case 4:
                    game_obj.transform.position = new Vector3(position_lowest.position.x, position_lowest.position.y, position_lowest.position.z);
                    break;
                // A count of five or more falls back to the middle slot, on top of whatever popup
                // is already there.
                default:
                    game_obj.transform.position = new Vector3(position_middle.position.x, position_middle.position.y, position_middle.position.z);
                    break;

            }

        }


    }

    //挑战金额 01
    public static int[] challege_need__Money = new int[33]{0,
                                                            1500,1500,1500,1500,1500,1500,1500,1500,1500,1500,
                                                            2500,2500,2500,2500,2500,2500,2500,2500,2500,2500,
                                                            4000,4000,4000,4000,4000,4000,4000,4000,4000,4000,4000,4000
                                                          };

    /// <summary>
    /// Both challenge tables have 33 entries, with 0 at index 0, so real lookups use indices 1 to
    /// 32. The table above steps by block: 1500 for 1–10, 2500 for 11–20 and 4000 for 21–32. This
    /// _old table gives three 1500s and then 3000s in each block, so index 4 is 3000 here but 1500
    /// above.
    /// </summary>
    public static int[] challege_need__Money_old = new int[33]{0,
                                                            1500,1500,1500,3000,3000,3000,3000,3000,3000,3000,
                                                            1500,1500,1500,3000,3000,3000,3000,3000,3000,3000,
                                                            1500,1500,1500,3000,3000,3000,3000,3000,3000,3000,3000,3000
                                                          };

    /// <summary>
    /// The three per-map tables each have 33 entries with 0 at index 0, and they share the same
    /// index blocks: 1–6, 7–12, 13–18, 19–26 and 27–32. Example: index 1 gives 200, 100 and 50
    /// across the three tables, and index 20 gives 500, 240 and 120.
    /// </summary>
    public static int[] Map_1st__money = new int[33]{0,
                                                    200,200,200,200,200,200,
                                                    320,320,320,320,320,320,
                                                    400,400,400,400,400,400,
                                                    500,500,500,500,500,500,500,500,
                                                    600,600,600,600,600,600
                                                   };
    /// <summary>
    /// The trailing comma after the last 300 is legal in a C# array initializer and adds no
    /// element, so the length still matches the declared 33.
    /// </summary>
    public static int[] Map_2nd__money = new int[33]{0,
                                                        100,100,100,100,100,100,
                                                        160,160,160,160,160,160,
                                                        200,200,200,200,200,200,
                                                        240,240,240,240,240,240,240,240,
                                                        300,300,300,300,300,300,
                                                       };

    /// <summary>
    /// This is the smallest of the three per-map amounts. It uses the same index blocks as
    /// Map_1st__money, for example 80 for indices 7 to 12.
    /// </summary>
    public static int[] Map_3rd__money = new int[33]{0,
                                                    50,50,50,50,50,50,
                                                    80,80,80,80,80,80,
                                                    100,100,100,100,100,100,
                                                    120,120,120,120,120,120,120,120,
                                                    150,150,150,150,150,150
                                                   };
    


    /// <summary>
    /// The _old per-map tables restart at the lowest amount for indices 1–10, 11–20 and 21–32.
    /// Within each group they step up after 3, 6 and 9 entries. So index 11 drops back to 200 here,
    /// while Map_1st__money has 320 there.
    /// </summary>
    public static int[] Map_1st__money_old = new int[33]{0,
                                                    200,200,200,320,320,320,
                                                    400,400,400,500,
                                                    200,200,200,320,320,320,
                                                    400,400,400,500,
                                                    200,200,200,320,320,320,
                                                    400,400,400,500,500,500
                                                   };
    /// <summary>
    /// Follows the same layout as Map_1st__money_old, with 100, 160, 200 and 240 as its steps.
    /// </summary>
    public static int[] Map_2nd__money_old = new int[33]{0,
                                                        100,100,100,160,160,160,
                                                        200,200,200,240,
                                                        100,100,100,160,160,160,
                                                        200,200,200,240,
                                                        100,100,100,160,160,160,
                                                        200,200,200,240,240,240
                                                       };

    public static int[] Map_3rd__money_old = new int[33]{0,
                                                            50,50,50,80,80,80,
                                                            100,100,100,120,
                                                            50,50,50,80,80,80,
                                                            100,100,100,120,
                                                            50,50,50,80,80,80,
                                                            100,100,100,120,120,120
                                                        };

    /// <summary>
    /// Holds 31 names so that map numbers 1 to 30 index it directly. Index 0 is a placeholder,
    /// matching the other map tables.
    /// </summary>
    public static string[] map_name = new string[31] { "", "入侵金字塔", "西伯利亚", "小镇惊魂", "森林探险", "人面像的秘密", "冰川冒险", 
        "迷之小镇", "沙漠绿洲", "冰霜竞赛", "丛林竞速", "法老陵墓", "冰原狙击", "尼罗迷情", "穿越丛林", "寻找水源", 
        "疯狂雪原", "重回小镇", "废弃绿洲", "北极风光", "绿色迷阵", "埃及探索", "冰岛狂奔", "两河之争", 
        "黑森林的秘密", "炙热撒哈拉", "重临北极", "古镇揭秘", "荒漠水源", "勇闯南极", "森林终章"};

    //解锁区域显示   1.2.3.4     5
    public static int[] Map_clip_drop_type = new int[31]{0,
                                                            1,1,1,1,1,
                                                            2,2,2,2,2,
                                                            3,3,3,3,3,
                                                            4,4,4,4,4,
                                                            1,1,
                                                            2,2,
                                                            3,3,
                                                            4,4,
                                                            5,5
                                                        };

    /// <summary>
    /// Both map type tables have 31 entries indexed by map number, like map_name, with values from
    /// 1 to 5. In the table above, maps 1–5 are type 1, 6–10 type 2, 11–15 type 3 and 16–20 type 4;
    /// pairs from 21–22 to 27–28 repeat types 1 to 4, and 29–30 are type 5. This _old table cycles
    /// through 1 to 4 with 5s in between: map 10 is 5 here and 2 above.
    /// </summary>
    public static int[] Map_clip_drop_type_old = new int[31]{0,
                                                                1,2,3,4,1,
                                                                2,3,4,5,5,
                                                                1,2,3,4,
                                                                1,2,3,4,5,
                                                                5,1,2,3,
                                                                4,1,2,3,
                                                                4,5,5
                                                            };

    /// <summary>
    /// The price and amount tables come in pairs of 14 entries, with 0 at index 0 and at index 13,
    /// so the non-zero entries are at indices 1 to 12. Example: index 6 costs 1888 and pairs with
    /// amount 2, while indices 1 to 5 each cost 588 with amount 1.
    /// </summary>
    public static int[] daoju_up_price_CD___line_01 = new int[14] { 0,
                                            588,588,588,588,588, 1888,2888,3888,4888,5888, 6888,7888,0};

    /// <summary>
    /// Holds the same value as daoju_up_price_CD___line_01 at every index.
    /// </summary>
    public static int[] daoju_up_price_Time___line_02 = new int[14] { 0,
                                            588,588,588,588,588, 1888,2888,3888,4888,5888, 6888,7888,0};

    /// <summary>
    /// Pairs with daoju_up_price_CD___line_01 at the same index, rising from 1 to 8 over indices 1
    /// to 12.
    /// </summary>
    public static int[] daoju_up_clip_CD___line_01 = new int[14] { 0, 
                                    1,1,1,1,1, 2,3,4,5,6, 7,8,0};

    /// <summary>
    /// Pairs with daoju_up_price_Time___line_02 at the same index and matches
    /// daoju_up_clip_CD___line_01 entry for entry.
    /// </summary>
    public static int[] daoju_up_clip_Time___line_02 = new int[14] { 0,
                                    1,1,1,1,1, 2,3,4,5,6, 7,8,0};

    /// <summary>
    /// Gives the coin reward for each achievement show type, with 31 entries and 0 at index 0.
    /// handle_money__for_achieve reads it for types 1 to 30: type 12 adds 9999 and type 25 adds
    /// 25600.
    /// </summary>
    public static int[] achieve_01_money = new int[31]{0,
                                                        220,250,250,200,200,300,250,200,150,250,
                                                        5500,9999,300,3880,888,888,888,9999,150,3600,
                                                        2400,2200,360,660,25600,7600,4200,5600,2800,5200
                                                      };

    /// <summary>
    /// Number of popups counted as showing. Each show adds 1 and a coroutine removes it 6 seconds
    /// later, and set_position_after_instantiate reads it to pick the slot.
    /// </summary>
    private int current_show_index = 0;


    private void Start() {
        instance = this;
    }

    //这里实例化到相应的位置,直接做动画会超出UIpanel的限制位置，要用这样的方式

    private bool need_reset_Posi = true;



    /// <summary>
    /// Copied from showType at the start of each show call and read only later in that same call,
    /// to apply the special placements for 10, 19, 41 and 42.
    /// </summary>
    private int current_show_type = 1;

    /// <summary>
    /// Creates the popup for showType at the middle slot and parents it under
    /// Panel_achieve_for_parent. It also counts the popup in current_show_index and, when
    /// _need_reset_Posi is true, schedules its move into a stacking slot. Only 1–31, 41 and 42
    /// create an object, and the steps after the switch use it, so callers must keep to those
    /// values. handle_total__show_achieve_Sign passes false for 10, 19, 41 and 42.
    /// </summary>
    public void show_achieve_Sign_02(int showType, bool _need_reset_Posi) {

        GameObject achieve_sign_obj = null;

        current_show_type = showType;

        // Every case instantiates at position_middle with its rotation; only the prefab differs.
        switch (showType) {

            case 1:
                achieve_sign_obj = (GameObject)Instantiate(T1___achieve_newComer_prefab, position_middle.position, position_middle.rotation);
                break;
            case 2:
                achieve_sign_obj = (GameObject)Instantiate(T2___achieve_first_horse_prefab, position_middle.position, position_middle.rotation);
                break;
            case 3:
                achieve_sign_obj = (GameObject)Instantiate(T3___achieve_man_of_man_prefab, position_middle.position, position_middle.rotation);
                break;
            case 4:
                achieve_sign_obj = (GameObject)Instantiate(T4___achieve_reposition_prefab, position_middle.position, position_middle.rotation);
                break;
            case 5:
                achieve_sign_obj = (GameObject)Instantiate(T5___achieve_NO2_use_prefab, position_middle.position, position_middle.rotation);
                break;
            case 6:
                achieve_sign_obj = (GameObject)Instantiate(T6___achieve_First_prefab, position_middle.position, position_middle.rotation);
                break;


            case 7:
                achieve_sign_obj = (GameObject)Instantiate(T7___achieve_Second_prefab, position_middle.position, position_middle.rotation);
                break;
            case 8:
                achieve_sign_obj = (GameObject)Instantiate(T8___achieve_Third_prefab, position_middle.position, position_middle.rotation);
                break;
            case 9:
                achieve_sign_obj = (GameObject)Instantiate(T9___achieve_Last_prefab, position_middle.position, position_middle.rotation);
                break;
            case 10:
                achieve_sign_obj = (GameObject)Instantiate(T10___achieve_Knife_prefab, position_middle.position, position_middle.rotation);
                break;
            case 11:
                achieve_sign_obj = (GameObject)Instantiate(T11___achieve_Modifier_prefab, position_middle.position, position_middle.rotation);
                break;
            case 12:
                achieve_sign_obj = (GameObject)Instantiate(T12___achieve_crazy_landowner_prefab, position_middle.position, position_middle.rotation);
                break;


            case 13:
                achieve_sign_obj = (GameObject)Instantiate(T13___achieve_new_trip_prefab, position_middle.position, position_middle.rotation);
                break;
            case 14:
                achieve_sign_obj = (GameObject)Instantiate(T14___achieve_travel_ALL_prefab, position_middle.position, position_middle.rotation);
                break;
            case 15:
                achieve_sign_obj = (GameObject)Instantiate(T15___achieve_Respect_King_prefab, position_middle.position, position_middle.rotation);
                break;
            case 16:
                achieve_sign_obj = (GameObject)Instantiate(T16___achieve_always_Second_prefab, position_middle.position, position_middle.rotation);
                break;
            case 17:
                achieve_sign_obj = (GameObject)Instantiate(T17___achieve_Car_god_prefab, position_middle.position, position_middle.rotation);
                break;
            case 18:
                achieve_sign_obj = (GameObject)Instantiate(T18___achieve_Undie_xiaoqiang_prefab, position_middle.position, position_middle.rotation);
                break;


            case 19:
                achieve_sign_obj = (GameObject)Instantiate(T19___achieve_friend_of_HaLi_prefab, position_middle.position, position_middle.rotation);
                break;
            case 20:
                achieve_sign_obj = (GameObject)Instantiate(T20___achieve_Top_3_prefab, position_middle.position, position_middle.rotation);
                break;
            case 21:
                achieve_sign_obj = (GameObject)Instantiate(T21___achieve_Top_10_prefab, position_middle.position, position_middle.rotation);
                break;
            case 22:
                achieve_sign_obj = (GameObject)Instantiate(T22___achieve_Top_30_prefab, position_middle.position, position_middle.rotation);
                break;
            case 23:
                achieve_sign_obj = (GameObject)Instantiate(T23___achieve_challenge_yourself_prefab, position_middle.position, position_middle.rotation);
                break;
            case 24:
                achieve_sign_obj = (GameObject)Instantiate(T24___achieve_new_car_prefab, position_middle.position, position_middle.rotation);
                break;


            case 25:
                achieve_sign_obj = (GameObject)Instantiate(T25___achieve_landowner_prefab, position_middle.position, position_middle.rotation);
                break;
            case 26:
                achieve_sign_obj = (GameObject)Instantiate(T26___achieve_rich_boy_prefab, position_middle.position, position_middle.rotation);
                break;
            case 27:
                achieve_sign_obj = (GameObject)Instantiate(T27___achieve_time_forward_prefab, position_middle.position, position_middle.rotation);
                break;
            case 28:
                achieve_sign_obj = (GameObject)Instantiate(T28___achieve_velocity_forward_prefab, position_middle.position, position_middle.rotation);
                break;
            case 29:
                achieve_sign_obj = (GameObject)Instantiate(T29___achieve_cross_time_prefab, position_middle.position, position_middle.rotation);
                break;
            case 30:
                achieve_sign_obj = (GameObject)Instantiate(T30___achieve_Fute___er_prefab, position_middle.position, position_middle.rotation);
                break;
            
            // Type 31 has a case only in this method.
            case 31:
                achieve_sign_obj = (GameObject)Instantiate(T31___achieve_Fute___er_prefab, position_middle.position, position_middle.rotation);
                break;




            case 41:
                achieve_sign_obj = (GameObject)Instantiate(T41___up_Level___success, position_middle.position, position_middle.rotation);
                break;
            case 42:
                achieve_sign_obj = (GameObject)Instantiate(T42___up_Level___success, position_middle.position, position_middle.rotation);
                break;

        }

        // Types 10 and 19 are set explicitly onto the middle slot. handle_total__show_achieve_Sign
        // requests no repositioning for them, so they stay there.
        if (current_show_type == 10) {
            achieve_sign_obj.transform.position = new Vector3(position_middle.position.x, position_middle.position.y, position_middle.position.z);
        }

        if (current_show_type == 19) {
            achieve_sign_obj.transform.position = new Vector3(position_middle.position.x, position_middle.position.y, position_middle.position.z);
        }


        // The count is raised before the slot coroutine reads it, so it includes this popup: the
        // first popup with nothing showing reads 1 and goes to the high slot.
        current_show_index++;
        // Setting transform.parent keeps the world position, rotation and scale and adjusts the
        // local values to match. The popup therefore stays on the middle slot until a later step
        // moves it.
        achieve_sign_obj.transform.parent = Panel_achieve_for_parent;

        if (_need_reset_Posi) {

            // Schedules the slot move with the popup just created. The slot depends on the count
            // when the coroutine resumes.
            StartCoroutine(set_position_after_instantiate(achieve_sign_obj));

        }

        // Level-up popups skip the slots and sit 240 units above the panel's origin in its local
        // space. Local scale is reset to 1 because reparenting with the world scale kept can leave
        // a different local scale.
        if (current_show_type == 41 || current_show_type == 42) {
            achieve_sign_obj.transform.localPosition = new Vector3(0f, 240f, 0f);
            achieve_sign_obj.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        // Each call schedules exactly one decrement six seconds later, whether or not the popup
        // still exists. The count therefore returns to its earlier value once every popup in a
        // burst has timed out.
        StartCoroutine(reset_current_show_index());

    }


    /// <summary>
    /// Chooses a prefab for types 1–30, 41 and 42 and counts and parents the popup the same way as
    /// show_achieve_Sign_02. It never schedules a slot move and never applies the local placement
    /// for 41 and 42, so every popup stays at the middle slot's world position.
    /// </summary>
    public void show_achieve_Sign(int showType) {

        GameObject achieve_sign_obj = null;

        current_show_type = showType;

        switch (showType) {

            case 1:
                achieve_sign_obj = (GameObject)Instantiate(T1___achieve_newComer_prefab, position_middle.position, position_middle.rotation);
                break;
            case 2:
                achieve_sign_obj = (GameObject)Instantiate(T2___achieve_first_horse_prefab, position_middle.position, position_middle.rotation);
                break;
            case 3:
                achieve_sign_obj = (GameObject)Instantiate(T3___achieve_man_of_man_prefab, position_middle.position, position_middle.rotation);
                break;
            case 4:
                achieve_sign_obj = (GameObject)Instantiate(T4___achieve_reposition_prefab, position_middle.position, position_middle.rotation);
                break;
            case 5:
                achieve_sign_obj = (GameObject)Instantiate(T5___achieve_NO2_use_prefab, position_middle.position, position_middle.rotation);
                break;
            case 6:
                achieve_sign_obj = (GameObject)Instantiate(T6___achieve_First_prefab, position_middle.position, position_middle.rotation);
                break;


            case 7:
                achieve_sign_obj = (GameObject)Instantiate(T7___achieve_Second_prefab, position_middle.position, position_middle.rotation);
                break;
            case 8:
                achieve_sign_obj = (GameObject)Instantiate(T8___achieve_Third_prefab, position_middle.position, position_middle.rotation);
                break;
            case 9:
                achieve_sign_obj = (GameObject)Instantiate(T9___achieve_Last_prefab, position_middle.position, position_middle.rotation);
                break;
            case 10:
                achieve_sign_obj = (GameObject)Instantiate(T10___achieve_Knife_prefab, position_middle.position, position_middle.rotation);
                break;
            case 11:
                achieve_sign_obj = (GameObject)Instantiate(T11___achieve_Modifier_prefab, position_middle.position, position_middle.rotation);
                break;
            case 12:
                achieve_sign_obj = (GameObject)Instantiate(T12___achieve_crazy_landowner_prefab, position_middle.position, position_middle.rotation);
                break;


            case 13:
                achieve_sign_obj = (GameObject)Instantiate(T13___achieve_new_trip_prefab, position_middle.position, position_middle.rotation);
                break;
            case 14:
                achieve_sign_obj = (GameObject)Instantiate(T14___achieve_travel_ALL_prefab, position_middle.position, position_middle.rotation);
                break;
            case 15:
                achieve_sign_obj = (GameObject)Instantiate(T15___achieve_Respect_King_prefab, position_middle.position, position_middle.rotation);
                break;
            case 16:
                achieve_sign_obj = (GameObject)Instantiate(T16___achieve_always_Second_prefab, position_middle.position, position_middle.rotation);
                break;
            case 17:
                achieve_sign_obj = (GameObject)Instantiate(T17___achieve_Car_god_prefab, position_middle.position, position_middle.rotation);
                break;
            case 18:
                achieve_sign_obj = (GameObject)Instantiate(T18___achieve_Undie_xiaoqiang_prefab, position_middle.position, position_middle.rotation);
                break;


            case 19:
                achieve_sign_obj = (GameObject)Instantiate(T19___achieve_friend_of_HaLi_prefab, position_middle.position, position_middle.rotation);
                break;
            case 20:
                achieve_sign_obj = (GameObject)Instantiate(T20___achieve_Top_3_prefab, position_middle.position, position_middle.rotation);
                break;
            case 21:
                achieve_sign_obj = (GameObject)Instantiate(T21___achieve_Top_10_prefab, position_middle.position, position_middle.rotation);
                break;
            case 22:
                achieve_sign_obj = (GameObject)Instantiate(T22___achieve_Top_30_prefab, position_middle.position, position_middle.rotation);
                break;
            case 23:
                achieve_sign_obj = (GameObject)Instantiate(T23___achieve_challenge_yourself_prefab, position_middle.position, position_middle.rotation);
                break;
            case 24:
                achieve_sign_obj = (GameObject)Instantiate(T24___achieve_new_car_prefab, position_middle.position, position_middle.rotation);
                break;


            case 25:
                achieve_sign_obj = (GameObject)Instantiate(T25___achieve_landowner_prefab, position_middle.position, position_middle.rotation);
                break;
            case 26:
                achieve_sign_obj = (GameObject)Instantiate(T26___achieve_rich_boy_prefab, position_middle.position, position_middle.rotation);
                break;
            case 27:
                achieve_sign_obj = (GameObject)Instantiate(T27___achieve_time_forward_prefab, position_middle.position, position_middle.rotation);
                break;
            case 28:
                achieve_sign_obj = (GameObject)Instantiate(T28___achieve_velocity_forward_prefab, position_middle.position, position_middle.rotation);
                break;
            case 29:
                achieve_sign_obj = (GameObject)Instantiate(T29___achieve_cross_time_prefab, position_middle.position, position_middle.rotation);
                break;
            case 30:
                achieve_sign_obj = (GameObject)Instantiate(T30___achieve_Fute___er_prefab, position_middle.position, position_middle.rotation);
                break;




            case 41:
                achieve_sign_obj = (GameObject)Instantiate(T41___up_Level___success, position_middle.position, position_middle.rotation);
                break;
            case 42:
                achieve_sign_obj = (GameObject)Instantiate(T42___up_Level___success, position_middle.position, position_middle.rotation);
                break;
            
        }

        // Only type 10 gets the explicit middle placement here. Type 19 keeps its instantiate
        // position, which is the same slot.
        if (current_show_type == 10) {
            achieve_sign_obj.transform.position = new Vector3(position_middle.position.x, position_middle.position.y, position_middle.position.z);
        }

        // Popups shown here are still counted, so for six seconds they push later popups from
        // show_achieve_Sign_02 into lower slots.
        current_show_index++;
        achieve_sign_obj.transform.parent = Panel_achieve_for_parent;

        // Balances the increment above with one decrement after six seconds, as in
        // show_achieve_Sign_02.
        StartCoroutine(reset_current_show_index());

    }

    /// <summary>
    /// Every popup is parented here, and the (0, 240, 0) placement for types 41 and 42 is measured
    /// in this Transform's local space.
    /// </summary>
    public Transform Panel_achieve_for_parent;

    //test achieve
    int test_index = 1;



    /// <summary>
    /// Frees one slot count six seconds after a show. It does not track which popup it belongs to.
    /// </summary>
    private IEnumerator reset_current_show_index() {
        yield return new WaitForSeconds(6f);
        current_show_index--;
    }


    private void Update() {

    }

    private void OnGUI() {

    }


    /// <summary>
    /// Shows level-up popup 41 through the usual path. Type 41 has no reward entry, so the money
    /// step only saves the current balance again.
    /// </summary>
    public void handle_for__up_Level_success() {
        handle_total__show_achieve_Sign(41);
    }
    /// <summary>
    /// Same as the method above, but for popup 42.
    /// </summary>
    public void handle_for__up_Level_success___old() {
        handle_total__show_achieve_Sign(42);
    }

    /// <summary>
    /// Shows popup 41 now and popup 42 after 0.6 seconds. Both use the fixed local placement, so
    /// the second appears at the same spot as the first.
    /// </summary>
    public void handle_for__up_Level_success_old_02() {
        handle_total__show_achieve_Sign(41);

        StartCoroutine(show_the_twice__up_level());
    }

    /// <summary>
    /// Runs on this component, so popup 42 is never shown if the GameObject is deactivated or
    /// destroyed during the 0.6-second wait.
    /// </summary>
    private IEnumerator show_the_twice__up_level() {
        yield return new WaitForSeconds(0.6f);
        handle_total__show_achieve_Sign(42);
    }


    /// <summary>
    /// This is the main path for showing an achievement: it creates the popup first, then pays its
    /// reward and saves the balance.
    /// </summary>
    public void handle_total__show_achieve_Sign(int showType) {

        // Types 41, 42, 10 and 19 keep their fixed placement. Every other type is moved into a
        // stacking slot by the count of recent popups.
        switch (showType) {
            case 41:
            case 42:
            case 10:
            case 19:
                show_achieve_Sign_02(showType, false);
                break;
            default:
                show_achieve_Sign_02(showType, true);
                break;
        }

        // Runs after the popup is created, so an exception while creating it ends the call before
        // any reward is added.
        handle_money__for_achieve(showType);

    }

    /// <summary>
    /// Adds the reward for showType to totalALL_net.your_money, then writes the balance to
    /// PlayerPrefs. Each case from 1 to 30 adds the achieve_01_money entry at the same index; type
    /// 3, for example, adds 250.
    /// </summary>
    private void handle_money__for_achieve(int showType) {

        switch (showType) {

            case 1:
                totalALL_net.your_money += achieve_01_money[1];
                break;
            case 2:
                totalALL_net.your_money += achieve_01_money[2];
                break;
            case 3:
                totalALL_net.your_money += achieve_01_money[3];
                break;
            case 4:
                totalALL_net.your_money += achieve_01_money[4];
                break;
            case 5:
                totalALL_net.your_money += achieve_01_money[5];
                break;
            case 6:
                totalALL_net.your_money += achieve_01_money[6];
                break;


            case 7:
                totalALL_net.your_money += achieve_01_money[7];
                break;
            case 8:
                totalALL_net.your_money += achieve_01_money[8];
                break;
            case 9:
                totalALL_net.your_money += achieve_01_money[9];
                break;
            case 10:
                totalALL_net.your_money += achieve_01_money[10];
                break;
            case 11:
                totalALL_net.your_money += achieve_01_money[11];
                break;
            case 12:
                totalALL_net.your_money += achieve_01_money[12];
                break;


            case 13:
                totalALL_net.your_money += achieve_01_money[13];
                break;
            case 14:
                totalALL_net.your_money += achieve_01_money[14];
                break;
            case 15:
                totalALL_net.your_money += achieve_01_money[15];
                break;
            case 16:
                totalALL_net.your_money += achieve_01_money[16];
                break;
            case 17:
                totalALL_net.your_money += achieve_01_money[17];
                break;
            case 18:
                totalALL_net.your_money += achieve_01_money[18];
                break;


            case 19:
                totalALL_net.your_money += achieve_01_money[19];
                break;
            case 20:
                totalALL_net.your_money += achieve_01_money[20];
                break;
            case 21:
                totalALL_net.your_money += achieve_01_money[21];
                break;
            case 22:
                totalALL_net.your_money += achieve_01_money[22];
                break;
            case 23:
                totalALL_net.your_money += achieve_01_money[23];
                break;
            case 24:
                totalALL_net.your_money += achieve_01_money[24];
                break;


            case 25:
                totalALL_net.your_money += achieve_01_money[25];
                break;
            case 26:
                totalALL_net.your_money += achieve_01_money[26];
                break;
            case 27:
                totalALL_net.your_money += achieve_01_money[27];
                break;
            case 28:
                totalALL_net.your_money += achieve_01_money[28];
                break;
            case 29:
                totalALL_net.your_money += achieve_01_money[29];
                break;
            case 30:
                totalALL_net.your_money += achieve_01_money[30];
                break;
                
            // Types 31, 41, 42 and any other value add nothing, but the balance is still saved
            // below.
            default:
                break;
        }

        // The key is the stored playerLoginName followed by _your_money, so each login name keeps
        // its own saved balance. The name is read at the moment of saving.
        PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
        // Writes PlayerPrefs to storage now rather than leaving it to application quit, so the new
        // balance persists even if the game stops right afterwards.
        PlayerPrefs.Save();

    }

}
