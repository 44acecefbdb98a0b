/*
 * Drives one pop-up dialog that offers a gold package, a map unlock, an in-game item pack or a
 * super-car trial. The caller passes a content type to contrl_show_on_enter. That type selects
 * which content group is visible and sets jifei_index, the package tier. On confirm, jifei_index
 * is mapped to buy_index. That index is then either granted at once through
 * handle_total_sure___success or passed to IAPTools.buyItem. Confirm and cancel both clear the
 * shared static is_showing_2rd_screen flags of other panels. The results are written to
 * totalALL_net and to PlayerPrefs keys prefixed with the stored login name.
 */
using UnityEngine;

public class Panel_auto_jifei : MonoBehaviour {
	
	public GameObject Middle__01;
	
	public GameObject IAP_Obj;
	/// <summary>
	/// Filled in Start from the object tagged "jifei"; it stays null if no such object exists.
	/// </summary>
	private IAPTools IAP_Tools;
	
	public UILabel Label__Car_Price__tp_11;
	public UILabel Label_your_money__tp_11;
	public UILabel Label_need_money__tp_11;
	public UILabel Label_ask_buy__tp_11;
	
	public UILabel Label__Car_Price__tp_12;
	public UILabel Label_your_money__tp_12;
	public UILabel Label_need_money__tp_12;
	public UILabel Label_ask_buy__tp_12;
	
	public GameObject Panel_result_obj;
	
	
	public GameObject Content_type_01;
	public GameObject Content_type_02;
	public GameObject Content_type_03;
	public GameObject Content_type_04;
	public GameObject Content_type_05;
	public GameObject Content_type_11;
	public GameObject Content_type_12;
	public GameObject Content_type_23;
	
	
	public GameObject daoju_sign__missile;
	public GameObject daoju_sign__invincible;
	public GameObject daoju_sign__spider;
	public GameObject daoju_sign__danqi;
	
	public UILabel Label_get_gold_Num;
	public UILabel Label_need_money;
	
	public GameObject total_itween_obj;
	
	public Panel_shop Panel_shop_scrpit;
	public GameObject Panel_chooseCar_obj;
	
	/// <summary>
	/// Records chooseCar03.current_showCar when a super-car trial is confirmed, so the car on show
	/// before the trial is kept.
	/// </summary>
	public static int temp_current_Car = 1;
	
	
	/// <summary>
	/// Holds 999 until Awake runs on an iPhone build; values 1 to 5 match the ratio table above
	/// decide___phone_type.
	/// </summary>
	private int phone_type = 999;
	
	
	//购买道具类型编号   1-导弹,  2-无敌,  3-蜘蛛,  4-蛋蛇
	public int daoju_buy_type = 1;
	
	/// <summary>
	/// Package code: 1 to 8 are gold tiers, 31 to 34 are item packs, 666 belongs to type 23 and 999
	/// to map unlock. decide__buy_index___from_jifei_index turns it into buy_index.
	/// </summary>
	public int jifei_index = 1;
	
	
	
	/// <summary>
	/// Mirrors the _type passed to contrl_show_on_enter, and chooses the branch taken by the
	/// confirm, cancel and success handlers.
	/// </summary>
	public int show_content_type = 1;
	
	/// <summary>
	/// The dialog root is reset to begin_localScale and tweened to end_localScale over
	/// do_iTween_time seconds each time it is shown.
	/// </summary>
	public Vector3 begin_localScale = new Vector3(0.7f, 0.7f, 0.7f);
	public Vector3 end_localScale = new Vector3(0.9f, 0.9f, 0.9f);
	
	public float do_iTween_time = 0.5f;
	
	
	
	
	//1 - 16:9
	//2 - 17:10
	//3 - 5:3
	//4 - 3:2
	//5 - 8:5
	
	private int decide___phone_type(int Screen_width, int Screen_height) {
		
		int temp_phone_type = 999;
		
		// The ratio is checked against narrow bands in a fixed order, and the first match wins.
		// For example, 1920x1080 gives 1.777, which is type 1, and 2560x1600 gives 1.6, which is
		// type 5. A ratio outside every band, such as 4:3 at 1.333, keeps 999.
		float Ratio__W_and_H = (float)Screen_width / (float)Screen_height;
		
		if (Ratio__W_and_H >= 1.77f && Ratio__W_and_H <= 1.78f ) {
			temp_phone_type = 1;
		}
		else if (Ratio__W_and_H >= 1.7f && Ratio__W_and_H <= 1.71f ) {
			temp_phone_type = 2;
		}
		else if (Ratio__W_and_H >= 1.66f && Ratio__W_and_H <= 1.67f ) {
			temp_phone_type = 3;
		}
		else if (Ratio__W_and_H >= 1.49f && Ratio__W_and_H <= 1.51f ) {
			temp_phone_type = 4;
		}
		else if (Ratio__W_and_H >= 1.59f && Ratio__W_and_H <= 1.61f ) {
			temp_phone_type = 5;
		}
			
		return temp_phone_type;
	}
	
	void Awake() {
		// Non-iPhone builds skip the layout step, and phone_type keeps its field default.
		if (!totalALL_net.is_iPhone_Version) {
			return;
		}
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		
		phone_type = decide___phone_type(Screen_width, Screen_height);
		
		phone_type = 9999;
		
		switch (phone_type) {
		case 1:
			Middle__01.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
			break;
		case 2:
			Middle__01.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
			break;
		case 3:
			Middle__01.transform.localScale = new Vector3(1.07f, 1.07f, 1.07f);
			break;
		case 4:
			Middle__01.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
			break;
		case 5:
			Middle__01.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
			break;
		case 9999:
			break;
		
		default:
			break;
		}
		
	}
	
	
	// Use this for initialization
	void Start () {
		// Replaces any IAP_Obj assigned in the Inspector with the tagged scene object.
		IAP_Obj = GameObject.FindWithTag("jifei");
		
		if (IAP_Obj != null) {
			IAP_Tools = IAP_Obj.GetComponent<IAPTools>();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	/// <summary>
	/// Entry point used each time the dialog opens.
	/// </summary>
	public void contrl_show_on_enter(int _type, int _need_money) {
		// For types 11 and 12 this step computes jifei_index from the car price and fills the four
		// car labels. The call further down, decide__jifei_index, does not handle 11 or 12, so
		// this value survives. For types 4 and 5, jifei_index keeps whatever the previous opening
		// left.
		handle_label__buy_SuperCar_Ask(_type);
		do_iTween_for_enter_Show();
		decide__show_content_type(_type);
		
		// Type 1 picks its tier from _need_money. Type 3 picks it from daoju_buy_type, so that
		// field must be set before this call.
		decide__jifei_index(_type, _need_money);
		
		decide_show_Content(show_content_type);
		
		decide_Labels_content(jifei_index);
		
		// Switches off the camera gift while the dialog is up; check_can_turn_on_Camera_gift turns
		// it back on when the dialog closes.
		chooseCar03.instance.check_turn_off_Camera_gift();
		
	}
	
	
	/// <summary>
	/// Types other than 11 and 12 leave the car labels untouched.
	/// </summary>
	private void handle_label__buy_SuperCar_Ask(int _type) {
		switch (_type) {
		case 11:
			handle_labels___on_type_11();
			break;
		case 12:
			handle_labels___on_type_12();
			break;
		}
	}
	
	private void handle_labels___on_type_11() {
		// Type 11 prices the car stored at carPriceNew[5].
		int temp_Car__buy_Money = totalALL_net.carPriceNew[5];
		int temp_your___money = totalALL_net.your_money;
		
		// A player who already has enough gold gets a need of zero or below. That lands in the
		// lowest tier, 2, whenever auto_jifei__money_Num[2] is positive.
		int temp_need___money = temp_Car__buy_Money - temp_your___money;
		decide_jifei_index_from__need_money(temp_need___money);
		
		// Uses the same tier just stored in jifei_index. For example, tier 3 shows 8 yuan.
		int temp_Need__RMB = decide_RMB__from_jifei_index(jifei_index);
		
		// The [ffff00]…[-] pairs are NGUI colour markup that shows the number in yellow.
		Label__Car_Price__tp_11.text = "这辆跑车售价[ffff00]" + temp_Car__buy_Money + "[-]金币,";
		Label_your_money__tp_11.text = "您现在拥有[ffff00]" + temp_your___money + "[-]金币,";
		
		Label_need_money__tp_11.text = "还需要获取[ffff00]" + temp_need___money + "[-]金币,";
		Label_ask_buy__tp_11.text = "需支付[ffff00]" + temp_Need__RMB + "[-]元,是否获取?";
		
	}
	
	private void handle_labels___on_type_12() {
		// Same as the type 11 handler, but prices the car at carPriceNew[9] and writes to the
		// _tp_12 labels.
		int temp_Car__buy_Money = totalALL_net.carPriceNew[9];
		int temp_your___money = totalALL_net.your_money;
		
		int temp_need___money = temp_Car__buy_Money - temp_your___money;
		decide_jifei_index_from__need_money(temp_need___money);
		
		int temp_Need__RMB = decide_RMB__from_jifei_index(jifei_index);
		
		Label__Car_Price__tp_12.text = "这辆跑车售价[ffff00]" + temp_Car__buy_Money + "[-]金币,";
		Label_your_money__tp_12.text = "您现在拥有[ffff00]" + temp_your___money + "[-]金币,";
		
		Label_need_money__tp_12.text = "还需要获取[ffff00]" + temp_need___money + "[-]金币,";
		Label_ask_buy__tp_12.text = "需支付[ffff00]" + temp_Need__RMB + "[-]元,是否获取?";
		
	}
	
	/// <summary>
	/// Cancel path for the super-car trial types 4 and 5. It hides the dialog and sends the result
	/// panel straight back.
	/// </summary>
	void btn_for_cancel__on_try_Super_Car() {
		this.gameObject.SetActive(false);
		
		Panel_result_obj.GetComponent<Panel_result>().btn_return_01_directly();
		Panel_result.is_showing_2rd_screen = false;
	}
	
	/// <summary>
	/// Confirm path for type 4. It starts a replay with the blue super car and stores the flag as 1
	/// under the login-name-prefixed key.
	/// </summary>
	void btn_for_sure__on_try_Super_Car_blue() {
		this.gameObject.SetActive(false);
		
		Panel_result_obj.GetComponent<Panel_result>().btn_replay__super_Car_blue();
		Panel_result.is_showing_2rd_screen = false;
		
		totalALL_net.super_Car_blue = 1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_super_Car_blue", totalALL_net.super_Car_blue);
	}
	
	
	/// <summary>
	/// Confirm path for type 5, the same steps as the blue variant but using the black car and its
	/// key.
	/// </summary>
	void btn_for_sure__on_try_Super_Car_black() {
		this.gameObject.SetActive(false);
		
		Panel_result_obj.GetComponent<Panel_result>().btn_replay__super_Car_black();
		Panel_result.is_showing_2rd_screen = false;
		
		totalALL_net.super_Car_black = 1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_super_Car_black", totalALL_net.super_Car_black);
	}
	
	
	
	/// <summary>
	/// Shows exactly one of the eight content groups and hides the other seven. A type not listed
	/// leaves every group as it was.
	/// </summary>
	void decide_show_Content(int _type) {
		switch (_type) {
		case 1:
			Content_type_01.SetActiveRecursively(true);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(false);
			break;
		case 2:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(true);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(false);
			break;
		case 3:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(true);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(false);
			
			// Only the item-pack layout shows a sign for which item is being sold.
			decide_show_daoju_sign(daoju_buy_type);
			break;
		case 4:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(true);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(false);
			break;
		case 5:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(true);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(false);
			break;
		case 11:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(true);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(false);
			break;
		case 12:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(true);
			Content_type_23.SetActiveRecursively(false);
			break;
		case 23:
			Content_type_01.SetActiveRecursively(false);
			Content_type_02.SetActiveRecursively(false);
			Content_type_03.SetActiveRecursively(false);
			Content_type_04.SetActiveRecursively(false);
			Content_type_05.SetActiveRecursively(false);
			Content_type_11.SetActiveRecursively(false);
			Content_type_12.SetActiveRecursively(false);
			Content_type_23.SetActiveRecursively(true);
			break;
		}
		
	}
	
	/// <summary>
	/// All four signs are hidden first, so at most one ends up visible. A type outside 1 to 4
	/// leaves them all hidden.
	/// </summary>
	void decide_show_daoju_sign(int _daoju_buy_type) {
		
		daoju_sign__missile .SetActive(false);
		daoju_sign__invincible .SetActive(false);
		daoju_sign__spider .SetActive(false);
		daoju_sign__danqi .SetActive(false);
		
		switch (_daoju_buy_type) {
		case 1:
			daoju_sign__missile .SetActive(true);
			break;
		case 2:
			daoju_sign__invincible .SetActive(true);
			break;
		case 3:
			daoju_sign__spider .SetActive(true);
			break;
		case 4:
			daoju_sign__danqi .SetActive(true);
			break;
		}
	}
	
	/// <summary>
	/// Fills the shared gold and price labels from Panel_shop's tier tables. Codes outside 1 to 8,
	/// such as 31 or 999, leave both labels unchanged.
	/// </summary>
	void decide_Labels_content(int _jifei_index) {
		
		switch (_jifei_index) {
		case 1:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[1];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[1];
			break;
		case 2:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[2];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[2];
			break;
		case 3:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[3];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[3];
			break;
		case 4:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[4];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[4];
			break;
		case 5:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[5];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[5];
			break;
		case 6:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[6];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[6];
			break;
		case 7:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[7];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[7];
			break;
		case 8:
			Label_get_gold_Num.text = "" + Panel_shop.auto_jifei__money_Num[8];
			Label_need_money.text = "" + Panel_shop.auto_jifei__money_RMB[8];
			break;
		}
		
	}
	
	
	/// <summary>
	/// Types 11 and 12 are not handled here, because handle_label__buy_SuperCar_Ask has already set
	/// their tier. Types 4 and 5 leave jifei_index as it was.
	/// </summary>
	void decide__jifei_index(int _type, int _need_money) {
		switch (_type) {
		case 1:
			decide_jifei_index_from__need_money(_need_money);
			break;
		case 2:
			// 999 later maps to buy_index 13.
			jifei_index = 999;
			break;
		case 3:
			decide_jifei_index_from__daoju_type(daoju_buy_type);
			break;
		case 23:
			// 666 later maps to buy_index 5, which auto_jifei_point__success treats as the
			// skill-clip grant.
			jifei_index = 666;
			break;
			
		}
	}
	
	
	
	/// <summary>
	/// Item types 1 to 4 become codes 31 to 34; any other value leaves jifei_index unchanged.
	/// </summary>
	void decide_jifei_index_from__daoju_type(int _daoju_buy_type) {
		switch (_daoju_buy_type) {
		case 1:
			jifei_index = 31;
			break;
		case 2:
			jifei_index = 32;
			break;
		case 3:
			jifei_index = 33;
			break;
		case 4:
			jifei_index = 34;
			break;
		}
	}
	
	
	void decide__show_content_type(int _type) {
		show_content_type = _type;
	}
	
	
	
	/// <summary>
	/// Picks the smallest tier, from 2 to 4, whose gold amount is strictly greater than the need.
	/// For example, a need equal to auto_jifei__money_Num[2] moves up to tier 3. Tier 1 is never
	/// chosen, and any need of auto_jifei__money_Num[3] or more gives tier 4.
	/// </summary>
	void decide_jifei_index_from__need_money(int _need_money) {
		if (_need_money < Panel_shop.auto_jifei__money_Num[2]) {
			jifei_index = 2;
		}
		else if (_need_money < Panel_shop.auto_jifei__money_Num[3]) {
			jifei_index = 3;
		}
		else if (_need_money < Panel_shop.auto_jifei__money_Num[4]) {
			jifei_index = 4;
		}
		else {
			jifei_index = 4;
		}
	}
	
	
	void decide_jifei_index_from__need_money__old(int _need_money) {
		
		if (_need_money < Panel_shop.auto_jifei__money_Num[1]) {
			jifei_index = 1;
		}
		else if (_need_money < Panel_shop.auto_jifei__money_Num[2]) {
			jifei_index = 2;
		}
		else if (_need_money < Panel_shop.auto_jifei__money_Num[3]) {
			jifei_index = 3;
		}
		else if (_need_money < Panel_shop.auto_jifei__money_Num[4]) {
			jifei_index = 4;
		}
		else {
			jifei_index = 4;
		}
	}
	
	
	/// <summary>
	/// Returns the yuan amount shown in the car-price question; any code outside 1 to 8 returns 1.
	/// </summary>
	int decide_RMB__from_jifei_index(int _jifei_index) {
		int temp__RMB = 1;
		
		switch (_jifei_index) {
		case 1:
			temp__RMB = 2;
			break;
		case 2:
			temp__RMB = 5;
			break;
		case 3:
			temp__RMB = 8;
			break;
		case 4:
			temp__RMB = 15;
			break;
			
		case 5:
			temp__RMB = 10;
			break;
			
		case 6:
			temp__RMB = 15;
			break;
		case 7:
			temp__RMB = 20;
			break;
		case 8:
			temp__RMB = 25;
			break;
		}
		
		return temp__RMB;
	}
	
	
	
	
	void do_iTween_for_enter_Show() {
		// Resetting the scale first makes every opening tween start from the same size.
		total_itween_obj.transform.localScale = begin_localScale;
		start_iTween();
	}
	
	public void start_iTween() {
		iTween.ScaleTo(total_itween_obj, end_localScale, do_iTween_time);
	}
	
	void btn_cancel() {
		// While IAPTools reports a purchase in progress, cancel is ignored so the dialog stays
		// open.
		if (IAPTools.isNowBuying) {
			return;
		}
		
		// The item-pack dialog is opened from in-game buttons, which are reset when it closes.
		if (show_content_type == 3) {
			Car_btn_contrl_net.instance.reset_on_buy_daoju_inGame();
		}
		
		// These static flags are shared with the other panels and tell them a second screen is
		// open. Every one is cleared whichever panel opened the dialog.
		chooseCar03.is_showing_2rd_screen = false;
		modify_Car_02.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
	
		Panel_daoju_before_StartGame.is_showing_2rd_screen = false;
		Panel_up_daoju.is_showing_2rd_screen = false;
		Panel_result.is_showing_2rd_screen = false;
		Panel_daoju_girl.is_showing_2rd_screen = false;
		Panel_before_StartGame.is_showing_2rd_screen = false;
		
		this.gameObject.SetActive(false);
		
		// Runs after SetActive(false). It only re-enables the camera gift if the car-choice panel
		// is active.
		check_can_turn_on_Camera_gift();
		
	}
	
	
	/// <summary>
	/// The flow relies on buy_index being set from jifei_index before either branch uses it.
	/// </summary>
	private void btn_sure() {
		if (IAPTools.isNowBuying) {
			return;
		}
		
		decide__buy_index___from_jifei_index(jifei_index);
		
		// When IAPTools.isNoIAPVersion is false, the reward is granted on the spot and no IAPTools
		// call is made.
		if (!IAPTools.isNoIAPVersion) {
			handle_total_sure___success();
			check_can_turn_on_Camera_gift();
		}
		else {
			// Otherwise buy_index is passed to the tagged IAPTools object. The dialog stays open
			// at this point, since only handle_total_sure___success hides it.
			IAP_Tools.buyItem(buy_index);
			check_can_turn_on_Camera_gift();
		}
		
	}
	
	/// <summary>
	/// Confirm button handler. Types 4 and 5 start a car trial; the other listed types go through
	/// btn_sure; any other type does nothing.
	/// </summary>
	private void btn_sure_Total() {
		switch (show_content_type) {
		
		case 4:
		case 5:
			// Stored before the trial car replaces the current one.
			temp_current_Car = chooseCar03.current_showCar;
			
			totalALL_net.is_trying_superCar = true;
			
			if (show_content_type == 4) {
				btn_for_sure__on_try_Super_Car_blue();
			}
			
			if (show_content_type == 5) {
				btn_for_sure__on_try_Super_Car_black();
			}
			
			break;

		//走充值道路
		case 1:
		case 2:
		case 3:
		case 11:
		case 12:
		case 23:
			btn_sure();
			break;
		}
	}
	
	
	/// <summary>
	/// Cancel button handler, which routes on the same type groups as btn_sure_Total.
	/// </summary>
	private void btn_cancel_Total() {
		switch (show_content_type) {
		case 4:
		case 5:
			btn_for_cancel__on_try_Super_Car();
			break;
			
		//走充值道路
		case 1:
		case 2:
		case 3:
		case 11:
		case 12:
		case 23:
			btn_cancel();
			break;
		}
		
	}
	
	
	/// <summary>
	/// Grants the reward for show_content_type, using the buy_index chosen by the last btn_sure.
	/// Types 4 and 5 are not handled here.
	/// </summary>
	public void handle_total_sure___success() {
		switch (show_content_type) {
		//走充值道路
		case 1:
		case 11:
		case 12:
		case 23:
			// For types 11 and 12 the tier is 2 to 4, giving buy_index 1 to 3. For type 23,
			// buy_index is 5.
			auto_jifei_point__success(buy_index);
			
			chooseCar03.is_showing_2rd_screen = false;
			modify_Car_02.is_showing_2rd_screen = false;
			chooseMap02.is_showing_2rd_screen = false;
		
			Panel_daoju_before_StartGame.is_showing_2rd_screen = false;
			Panel_up_daoju.is_showing_2rd_screen = false;
			Panel_result.is_showing_2rd_screen = false;
			Panel_daoju_girl.is_showing_2rd_screen = false;
			Panel_before_StartGame.is_showing_2rd_screen = false;
			
			this.gameObject.SetActive(false);
			
			break;
			
		//因为用币,就是买关卡组 
		case 2:
			// Unlocking every map is the reward for type 2.
			handle_unlock_all_Maps();
			
			chooseCar03.is_showing_2rd_screen = false;
			modify_Car_02.is_showing_2rd_screen = false;
			chooseMap02.is_showing_2rd_screen = false;
		
			Panel_daoju_before_StartGame.is_showing_2rd_screen = false;
			Panel_up_daoju.is_showing_2rd_screen = false;
			Panel_result.is_showing_2rd_screen = false;
			Panel_daoju_girl.is_showing_2rd_screen = false;
			Panel_before_StartGame.is_showing_2rd_screen = false;
			
			this.gameObject.SetActive(false);
			
			// With the dialog closed, the map screen is re-entered and refreshed so the newly
			// unlocked maps appear.
			chooseMap02.instance.contrl_show_on_enter(0);
			chooseMap02.instance.handle_for_new_trip();
			chooseMap02.instance.check_for_trip_all_place();
			break;
		
		//买一组道具包,共10个    1-导弹,  2-无敌,  3-蜘蛛,  4-蛋蛇
		case 3:
			// Adds the pack, then resets the in-game buttons. Unlike the other branches, this one
			// leaves the is_showing_2rd_screen flags as they are.
			handle_daoju_buy__inGame();
			Car_btn_contrl_net.instance.reset_on_buy_daoju_inGame();
			
			this.gameObject.SetActive(false);
			break;
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Set by decide__buy_index___from_jifei_index. It is read both by IAPTools.buyItem and by
	/// auto_jifei_point__success.
	/// </summary>
	private int buy_index = 1;
	
	
	/// <summary>
	/// Tiers 1 to 4 map to 0 to 3; the item codes and the special codes map to 5 and 9 to 13. An
	/// unknown code keeps the previous buy_index.
	/// </summary>
	void decide__buy_index___from_jifei_index(int _jifei_index) {
		switch (_jifei_index) {
		case 1:
			buy_index = 0;
			break;
		case 2:
			buy_index = 1;
			break;
		case 3:
			buy_index = 2;
			break;
		case 4:
			buy_index = 3;
			break;
			
		//买一组道具包,共10个    1-导弹,  2-无敌,  3-蜘蛛,  4-蛋蛇
		
		//导弹
		case 31:
			buy_index = 12;
			break;
		
		//无敌
		case 32:
			buy_index = 10;
			break;
		
		//蜘蛛
		case 33:
			buy_index = 11;
			break;
			
		//蛋蛇
		case 34:
			buy_index = 9;
			break;
			
		// Code 666 comes from content type 23.
		case 666:
			buy_index = 5;
			break;
			
		case 999:
			buy_index = 13;
			break;
		}
	}
	
	
	/// <summary>
	/// Indices 0 to 3 are shifted to Panel_shop's tiers 1 to 4. For example, buy_index 2 calls
	/// jifei_point_Normal__success(3). After the shift the value is at most 4, so the second check
	/// matches only an original index of 5.
	/// </summary>
	public void auto_jifei_point__success(int _index) {
		
		if (_index >= 0 && _index <= 3) {
			_index += 1;
			Panel_shop_scrpit.jifei_point_Normal__success(_index);
		}
		
		if (_index == 5) {
			Panel_shop_scrpit.jifei_point_Normal_SkillClip__success(1);
		}
	}
	
	
	
	public void handle_unlock_all_Maps() {
		
		// Runs over indices 1 to Map_nb inclusive, so Map_has_Bought needs at least Map_nb + 1
		// slots; slot 0 is not touched.
		for (int i = 1; i <= totalALL_net.Map_nb; i++) {
			totalALL_net.Map_has_Bought[i] = 1;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_Map_has_Bought" + i, totalALL_net.Map_has_Bought[i]);
		}
		
	}
	
	
	/// <summary>
	/// Adds a pack of 10 of the item chosen by daoju_buy_type; any other value adds nothing.
	/// </summary>
	public void handle_daoju_buy__inGame() {
		switch (daoju_buy_type) {
		case 1:
			totalALL_net.missile_inGame_Num += 10;
			break;
		case 2:
			totalALL_net.invincible_inGame_Num += 10;
			break;
		case 3:
			totalALL_net.spider_inGame_Num += 10;
			break;
		case 4:
			totalALL_net.danqi_inGame_Num += 10;
			break;
		}
		
		// All four counters are saved, not just the one that changed, each under its own
		// login-name-prefixed key.
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_missile_inGame_Num", totalALL_net.missile_inGame_Num);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_invincible_inGame_Num", totalALL_net.invincible_inGame_Num);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_spider_inGame_Num", totalALL_net.spider_inGame_Num);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_danqi_inGame_Num", totalALL_net.danqi_inGame_Num);
		
		// Unlike the other PlayerPrefs writes in this class, this one is written to disk straight
		// away.
		PlayerPrefs.Save();
	}
	
	
	/// <summary>
	/// Counterpart of the check_turn_off_Camera_gift call in contrl_show_on_enter.
	/// </summary>
	void check_can_turn_on_Camera_gift() {
		if (Panel_chooseCar_obj.activeSelf) {
			chooseCar03.instance.check_turn_on_Camera_gift();
		}
	}
	
	
	

}
