/*
 * Rewrites the attached UILabel every frame from shared static game data, with show_use_type
 * choosing the source. Sources include a rank's leaderboard name, time or car, the coin balance, a
 * map's best time, car price, upgrade prices, skill counts, shop prices and challenge cost. Empty
 * or sentinel values show a placeholder instead.
 */
using UnityEngine;

public class update_UiLabel_Text : MonoBehaviour {

	private UILabel uilabel;
	
	/// <summary>
	/// Only the values handled in Update do anything; any other value, such as 6, leaves the label
	/// text unchanged.
	/// </summary>
	public int show_use_type = 1;
	/// <summary>
	/// 1-based rank; billboard arrays are read at your_rank minus one, so rank 1 reads entry 0.
	/// </summary>
	public int your_rank = 1;
	/// <summary>
	/// Used directly as an index into mapbestTimeString and the shop price arrays, with no offset.
	/// </summary>
	public int map_id = 1;					// map_id 主要是：状态 地图 & rank的列表应用

	void Start ()
	{
		uilabel = (UILabel)GetComponent (typeof(UILabel));		//获取对象...
	}
	
	
	void Update ()
	{
		// Looked up again if the lookup in Start left it null.
		if (uilabel == null) {
			uilabel = (UILabel)GetComponent (typeof(UILabel));		//获取对象...
		}

		switch (show_use_type) {
			
		case 1:
			if (Billboard.Current_playerName [your_rank - 1] == string.Empty) {
				uilabel.text = "暂 无";
			} else {
				uilabel.text = Billboard.Current_playerName [your_rank - 1];
			}
			break;
		case 2:
			
			if (Billboard.Current_time [your_rank - 1] == string.Empty) {
				uilabel.text = "暂 无";
			} else {
				uilabel.text = Billboard.Current_time [your_rank - 1];
			}
			
			break;
		case 3:
			
			if (Billboard.Current_car_id [your_rank - 1] == string.Empty) {
				uilabel.text = "暂 无";
			} else {
				
				// The stored id string is parsed to a byte; ids 0 to 9 pick the same index in
				// all_car_name, and any other id leaves the label as it was.
				byte car_id = System.Convert.ToByte (Billboard.Current_car_id [your_rank - 1]);
				
				switch (car_id) {
				case 0:
					uilabel.text = ""+chooseCar03.instance.all_car_name[0];
					break;
				case 1:
					uilabel.text = ""+chooseCar03.instance.all_car_name[1];					
					break;
				case 2:
					uilabel.text = ""+chooseCar03.instance.all_car_name[2];
					break;
				case 3:
					uilabel.text = ""+chooseCar03.instance.all_car_name[3];
					break;
				case 4:
					uilabel.text = ""+chooseCar03.instance.all_car_name[4];
					break;
				case 5:
					uilabel.text = ""+chooseCar03.instance.all_car_name[5];
					break;
				case 6:
					uilabel.text = ""+chooseCar03.instance.all_car_name[6];
					break;
				case 7:
					uilabel.text = ""+chooseCar03.instance.all_car_name[7];
					break;
				case 8:
					uilabel.text = ""+chooseCar03.instance.all_car_name[8];
					break;
				case 9:
					uilabel.text = ""+chooseCar03.instance.all_car_name[9];
					break;
				}
			}
			// 只有：  "选车界面" 用到了(显示 车的 倍频)
			break;
			
		case 4:
			uilabel.text = "" + totalALL_net.your_money;
			break;

			
		case 5:
			if(totalALL_net.mapbestTimeString[map_id] == "ZanWu") {
				uilabel.text = "暂 无";
			} else {	// 用于地图里面...
				uilabel.text = totalALL_net.mapbestTimeString[map_id];
			}
			break;

		case 7:
			uilabel.text = "" + totalALL_net.carPriceNew[chooseCar03.current_showCar];
			break;

		case 11:
			// Each upgrade case first reads the shown car's current level for that stat, then uses
			// it as the index into level_up_price, e.g. a torque level of 2 shows
			// level_up_price[2].
			uilabel.text = "" + totalALL_net.level_up_price[totalALL_net.Car_Torque[chooseCar03.current_showCar]];
			break;
		case 12:
			uilabel.text = "" + totalALL_net.level_up_price[totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar]];
			break;
		case 13:
			// Fixed price text, not read from any data.
			uilabel.text = "" + 500;
			break;
		case 14:
			uilabel.text = "" + totalALL_net.level_up_price[totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]];
			break;
		case 15:
			uilabel.text = "" + totalALL_net.level_up_price[totalALL_net.Car_Throttle[chooseCar03.current_showCar]];
			break;
		
		case 21:
			uilabel.text = "" + totalALL_net.danqi__clip_Num;
			break;
		case 22:
			uilabel.text = "" + totalALL_net.invincible__clip_Num;
			break;
		case 23:
			uilabel.text = "" + totalALL_net.spider__clip_Num;
			break;
		case 24:
			uilabel.text = "" + totalALL_net.missile__clip_Num;
			break;
		case 25:
			uilabel.text = "" + totalALL_net.all_skill__clip_Num;
			break;


		case 201:
			uilabel.text = "" + Panel_shop.buy_money_RMB[map_id] + " RMB";
			break;
		case 202:
			uilabel.text = "" + Panel_shop.buy_money_Num[map_id] + " 金币";
			break;
		case 203:
			uilabel.text = "X" + Panel_shop.buy_skill_clip_Num[map_id];
			break;
		case 204:
			uilabel.text = "" + Panel_shop.buy_skill_clip_RMB[map_id]+ " RMB";
			break;
			
		case 301:
			uilabel.text = "x" + total_second.challege_need__Money[chooseMap02.current_showMap];
			break;
			


		default:
			break;
		}

	}
}
