/*
 * Refreshes the UILabel on the same GameObject every frame with a value chosen by show_use_type.
 * Most values are prices, counts or descriptions read from static fields of other panels and
 * totalALL_net. The label is fetched once in Start, and Update uses that cached reference. Cases
 * are grouped by range: shop quantities and prices, item prices before a race, upgrade
 * descriptions, and upgrade tables indexed by level plus one. Numbers are turned into text by
 * concatenating onto an empty string or a prefix.
 */
using UnityEngine;

public class update_map_price : MonoBehaviour
{
	UILabel uilabel;

    /// <summary>
    /// Index used by cases 1, 91 and 2001 to pick an entry from their arrays.
    /// </summary>
    public int map_index;
	
	/// <summary>
	/// Selects what the label shows; values without a case leave the text as it was.
	/// </summary>
	public int show_use_type = 1; // 剩余礼金  , 零花钱 遍历用

	void Start ()
	{
		uilabel = this.gameObject.GetComponent<UILabel>();
	}

	void Update () 
	{
		switch(show_use_type)
		{
			case 1:
          		  uilabel.text = "" + totalALL_net.Map_price[map_index];
            break;

		case 2:
			uilabel.text = "暂无";
			break;

		case 3:
			// Indexed directly by chooseCar03.current_showCar, while case 4 subtracts one from the
			// same index for all_car_name.
			uilabel.text = "" + totalALL_net.carPriceNew[chooseCar03.current_showCar];
        break;

		case 4:
			uilabel.text = "" + chooseCar03.instance.all_car_name[chooseCar03.current_showCar - 1];
			break;

		case 5:
			// Looks up the car's level in car_total_lv, then the price at level - 1. For example,
			// a car at level 3 shows level_up_price[2].
			uilabel.text = "" + totalALL_net.level_up_price[totalALL_net.car_total_lv[chooseCar03.current_showCar]-1];
			break;

		case 6:
			uilabel.text = "" + totalALL_net.your_money;
			break;

		case 11:
		// During the tutorial the count shows 1 up to the step limit and 0 after it. Cases 12 to
		// 14 repeat this with limits 15, 16 and 17. Outside the tutorial each case shows the real
		// count.
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step <=14)
			{
				uilabel.text = "1";
			}else
			{
				uilabel.text = "0";
			}
		}else
		{
			uilabel.text = "" + totalALL_net.missile_inGame_Num;
		}
		break;

		case 12:
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step <=15)
			{
				uilabel.text = "1";
			}else
			{
				uilabel.text = "0";
			}
		}else
		{
			uilabel.text = "" + totalALL_net.invincible_inGame_Num;
		}
		break;

		case 13:
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step <=16)
			{
				uilabel.text = "1";
			}else
			{
				uilabel.text = "0";
			}
		}else
		{
			uilabel.text = "" + totalALL_net.spider_inGame_Num;
		}
		break;

		case 14:
		if(Panel_game_tutorial.is_being_tutorial)
		{
			if(Panel_game_tutorial.current_step <=17)
			{
				uilabel.text = "1";
			}else
			{
				uilabel.text = "0";
			}
		}else
		{
			uilabel.text = "" + totalALL_net.danqi_inGame_Num;
		}
		break;

		case 21: // 导弹价格
			uilabel.text = "" +  Panel_up_daoju.up_missile__price;
		break;

		case 22: // 氮气价格
			uilabel.text = "" +  Panel_up_daoju.up_danqi__price;
		break;

		case 23: // 无敌价格
			uilabel.text = "" +  Panel_up_daoju.up_invincible__price;
		break;

		case 31:
			// Cases 31 to 38 show buy_money_Num entries 1 to 8, and cases 41 to 48 show
			// buy_money_RMB entries 1 to 8 with a yuan sign, so index 0 of each is never read
			// here.
			uilabel.text = "" + Panel_shop.buy_money_Num[1];
		break;
		
		case 32:
			uilabel.text = "" + Panel_shop.buy_money_Num[2];
		break;
		
		case 33:
			uilabel.text = "" + Panel_shop.buy_money_Num[3];
		break;

		case 34:
			uilabel.text = "" + Panel_shop.buy_money_Num[4];
		break;
		
		case 35:
			uilabel.text = "" + Panel_shop.buy_money_Num[5];
		break;

		case 36:
			uilabel.text = "" + Panel_shop.buy_money_Num[6];
		break;


		case 37:
			uilabel.text = "" + Panel_shop.buy_money_Num[7];
		break;

		case 38:
			uilabel.text = "" + Panel_shop.buy_money_Num[8];
		break;

		case 41:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[1];
		break;
		
		case 42:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[2];
		break;
		
		case 43:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[3];
		break;
		
		case 44:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[4];
		break;
		
		case 45:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[5];
		break;

		case 46:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[6];
		break;


		case 47:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[7];
		break;

		case 48:
			uilabel.text = "¥ " + Panel_shop.buy_money_RMB[8];
		break;

     

        // Cases 61 to 65 and 201 to 204 read item prices from two different panels; the 200 range
        // adds a fixed suffix after the price.
        case 61: // enter状态的时候 , 道具价格
        uilabel.text = "" + Panel_daoju_before_StartGame.price_for__Up_MaxSpeed;
        break;

        case 62:
        uilabel.text = "" + Panel_daoju_before_StartGame.price_for__missile;
        break;

        case 63:
        uilabel.text = "" + Panel_daoju_before_StartGame.price_for__invincible;;
        break;

        case 64:
        uilabel.text = "" + Panel_daoju_before_StartGame.price_for__danqi;
        break;

        case 65:
        uilabel.text = "" + Panel_daoju_before_StartGame.price_for__spider;
        break;

		case 91:

			// Daily reward amount for map_index, prefixed with x.
			uilabel.text = "x"+ Panel_give_money.everyday_give[map_index];
			break;

		case 101:

			// Cases 101 to 106 pick one of two fixed descriptions by the item's upgrade level, 0
			// or 1; other levels leave the text unchanged. The second case of each pair shows the
			// next tier's numbers. For example, 102 at level 0 shows what 101 shows at level 1.
			if(totalALL_net.Up_daoju_missile ==0)
			{
				uilabel.text = "发射[ffff00]1枚[-]导弹,使前车减速";
			}
			else if(totalALL_net.Up_daoju_missile ==1)
			{
				uilabel.text = "发射[ffff00]2枚[-]导弹,使前车减速";
			}
			break;

		case 102:
		if(totalALL_net.Up_daoju_missile ==0)
			{
				uilabel.text = "发射[ffff00]2枚[-]导弹,使前车减速";
			}
			else if(totalALL_net.Up_daoju_missile ==1)
			{
				uilabel.text = "发射[ffff00]3枚[-]导弹,使前车减速";
			}
			break;

		case 103:
		if(totalALL_net.Up_daoju_danqi ==0)
			{
				uilabel.text = "大幅提升车速,持续[ffff00]3秒";
			}
			else if(totalALL_net.Up_daoju_danqi ==1)
			{
				uilabel.text = "大幅提升车速,持续[ffff00]4秒";
			}
			break;

		case 104:
		if(totalALL_net.Up_daoju_danqi ==0)
			{
				uilabel.text = "大幅提升车速,持续[ffff00]4秒";
			}
			else if(totalALL_net.Up_daoju_danqi ==1)
			{
				uilabel.text = "大幅提升车速,持续[ffff00]5秒";
			}
			break;

		case 105:
		if(totalALL_net.Up_daoju_invincible ==0)
			{
				uilabel.text = "使赛车处于无敌状态,持续[ffff00]8秒";
			}
			else if(totalALL_net.Up_daoju_invincible ==1)
			{
				uilabel.text = "使赛车处于无敌状态,持续[ffff00]12秒";
			}
			break;

		case 106:
		if(totalALL_net.Up_daoju_invincible ==0)
			{
				uilabel.text = "使赛车处于无敌状态,持续[ffff00]12秒";
			}
			else if(totalALL_net.Up_daoju_invincible ==1)
			{
				uilabel.text = "使赛车处于无敌状态,持续[ffff00]15秒";
			}
			break;
		

			case 201:
			uilabel.text = "" + Panel_before_StartGame.price_for__danqi + " 购买";
			break;

			case 202:
			uilabel.text = "" + Panel_before_StartGame.price_for__invincible + " 购买";
			break;

			case 203:
			uilabel.text = "" + Panel_before_StartGame.price_for__spider + " 购买";
			break;

			case 204:
			uilabel.text = "" + Panel_before_StartGame.price_for__missile + " 购买";
			break;

		case 1001: //帮助界面 , 第几页
			// Current help page over a fixed total of five.
			uilabel.text = "" + Panel_help.instance.current_page + "/5";
			break;

		case 2001: // 每日签到奖励 , 成就界面奖励
			uilabel.text = "+" + total_second.achieve_01_money[map_index];
		break;

		case 3001: // 猪猫攻击次数
			uilabel.text = "您目前的累计撞击次数为:" + totalALL_net.xiaoqiang_count;
		break;

		case 4001: // 女郎 , 
		uilabel.text = "" + totalALL_net.girl_PriceNew[Panel_daoju_girl.current_girl_index];
		break;

		case 5001: // 效果 , CD前点数字  , 当次的时间

			// Cases 5001 to 5004 show the next-level value for the item chosen by
			// current_daoju_index (1 to 4), reading entry level + 1 of a table. For example, CD
			// level 2 reads entry 3. 5001 and 5003 use the CD levels, 5002 and 5004 the plain
			// levels. An index outside 1 to 4 leaves the text unchanged.
			switch(Panel_daoju_girl.current_daoju_index)
		{
			case 1:
			uilabel.text = "" + total_second.daoju_up_price_CD___line_01[totalALL_net.danqi__CD_lv + 1];
			break;
			
			case 2:
				uilabel.text = "" + total_second.daoju_up_price_CD___line_01[totalALL_net.invincible__CD_lv + 1];
			break;
			
			case 3:
				uilabel.text = "" + total_second.daoju_up_price_CD___line_01[totalALL_net.spider__CD_lv + 1];
			break;
			
			case 4:
				uilabel.text = "" + total_second.daoju_up_price_CD___line_01[totalALL_net.missile__CD_lv + 1];
			break;
			
			default:
			break;
		}
		break;	

		case 5002:
		switch(Panel_daoju_girl.current_daoju_index)
		{
			case 1:
			uilabel.text = "" + total_second.daoju_up_price_Time___line_02[totalALL_net.danqi__lv + 1];
			break;
			
			case 2:
				uilabel.text = "" + total_second.daoju_up_price_Time___line_02[totalALL_net.invincible__lv + 1];
			break;
			
			case 3:
				uilabel.text = "" + total_second.daoju_up_price_Time___line_02[totalALL_net.spider__lv + 1];
			break;
			
			case 4:
				uilabel.text = "" + total_second.daoju_up_price_Time___line_02[totalALL_net.missile__lv + 1];
			break;
			
			default:
			break;
		}
		break;	


		case 5003: // 效果 , CD前点数字  , 下次时间
			switch(Panel_daoju_girl.current_daoju_index)
		{
			case 1:
			uilabel.text = "" + total_second.daoju_up_clip_CD___line_01[totalALL_net.danqi__CD_lv + 1];
			break;
			
			case 2:
				uilabel.text = "" + total_second.daoju_up_clip_CD___line_01[totalALL_net.invincible__CD_lv + 1];
			break;
			
			case 3:
				uilabel.text = "" + total_second.daoju_up_clip_CD___line_01[totalALL_net.spider__CD_lv + 1];
			break;
			
			case 4:
				uilabel.text = "" + total_second.daoju_up_clip_CD___line_01[totalALL_net.missile__CD_lv + 1];
			break;
			
			default:
			break;
		}
		break;	

		case 5004:

		switch(Panel_daoju_girl.current_daoju_index)
		{
			case 1:
			uilabel.text = "" + total_second.daoju_up_clip_Time___line_02[totalALL_net.danqi__lv + 1];
			break;
			
			case 2:
				uilabel.text = "" + total_second.daoju_up_clip_Time___line_02[totalALL_net.invincible__lv + 1];
			break;
			
			case 3:
				uilabel.text = "" + total_second.daoju_up_clip_Time___line_02[totalALL_net.spider__lv + 1];
			break;
			
			case 4:
				uilabel.text = "" + total_second.daoju_up_clip_Time___line_02[totalALL_net.missile__lv + 1];
			break;
			
			default:
			break;
		}
		break;	

		}
	}
}
