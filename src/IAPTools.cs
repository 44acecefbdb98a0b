using UnityEngine;

/// <summary>
/// The store, on the object tagged jifei. buyItem asks billing for an item; on a paid answer it calls
/// the success handler of the panel that asked. Panels share item numbers, so the one asking is told
/// by their own state and by which panel is showing when the purchase starts.
/// </summary>
public class IAPTools : MonoBehaviour {

	public static IAPTools instance;
	public static bool isNowBuying = false;
	public static bool isNoIAPVersion = true;	// true: every purchase goes to the store
	public static int quDaoID = 0;				// sales channel: picks the more-games page

	void Awake () {
		instance = this;
	}

	public void buyItem (int _item) {
		isNowBuying = true;
		System.Action _success = success_of(_item);
		CmBillingAndroid.Instance.Pay(_item, (bool _paid) => {
			isNowBuying = false;
			if (!_paid) {
				Debug.Log("支付未成功, 未获得商品 " + _item);
			} else if (_success != null) {
				_success();
			}
		});
	}

	// The success handler of the panel that asks for this item now.
	System.Action success_of (int _item) {
		Panel_design_jifei _design = showing<Panel_design_jifei>();
		Panel_auto_jifei _auto = showing<Panel_auto_jifei>();
		Panel_new_comer _new_comer = showing<Panel_new_comer>();
		Panel_daoju_girl _girl = showing<Panel_daoju_girl>();
		modify_Car _modify = showing<modify_Car>();
		Panel_shop _shop = showing<Panel_shop>();

		// The after-race offers: the first sells car 9 (item 6), the second car 3 (item 0).
		if (Panel_design_jifei.is_trigger_design && _design != null && (_item == 6 || _item == 0)) {
			return () => {
				chooseCar03.instance.handle_sucess_buy_car_RMB(_design.current_jifei_index == 1 ? 9 : 3);
				_design.handle_to___Panel_chooseMap();
			};
		}
		// The top-up offer: coins (0-3), skill clips (5), ten of an item (9-12), all maps (13).
		if (_auto != null && (_item <= 3 || _item == 5 || (_item >= 9 && _item <= 13))) {
			return _auto.handle_total_sure___success;
		}
		switch (_item) {
		case 0: case 1: case 2: case 3:
			return () => _shop.jifei_point_Normal__success(_item + 1);
		case 4:
			return () => _shop.handle_gold_month_success();
		case 5:
			return () => _shop.jifei_point_Normal_SkillClip__success(1);
		case 6:
			return () => chooseCar03.instance.handle_sucess_buy_car_RMB(6);
		case 7:
			return () => chooseCar03.instance.handle_sucess_buy_car_RMB(10);
		case 8:
			// modify_Car buys only when isNoIAPVersion is false, the map and companion 4 only when true.
			if (!isNoIAPVersion) {
				return () => _modify.change_volume_successful();
			}
			if (chooseCar03.is_showing_daoju_girl && _girl != null) {
				return _girl.handle_success_buy_girl_RMB;
			}
			return () => chooseMap02.instance.buy_Map_of_beijing_successful();
		case 13:
			if (_new_comer != null) {
				return _new_comer.handle_suc___new_comer_gift;
			}
			return () => _shop.handle_success__new_comer_gift();
		case 14:
			return () => _shop.handle_success__worth_gift();
		case 15:
			return () => _shop.handle_success__ultimate_gift();
		}
		return null;
	}

	// The first panel of this type that is on screen, or null.
	static T showing<T> () where T : Component {
		foreach (T _panel in FindObjectsOfType(typeof(T))) {
			if (_panel.gameObject.activeInHierarchy) {
				return _panel;
			}
		}
		return null;
	}
}
