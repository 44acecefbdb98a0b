/*
 * Static holders for the local player's data, another player's data, and item and weapon lists.
 * WebLogic fills myBasicInfo and myChildGameInfo from server replies.
 */
using System.Collections.Generic;
using CS2WebServer.DataStruct;
using UnityEngine;

public class GamePlayerInfo
{
	public static PlayerBasicInfo myBasicInfo = new PlayerBasicInfo();
	public static PlayerChildGameInfo myChildGameInfo = new PlayerChildGameInfo ();
	public static List<ItemDataInGame> myItemList = new List<ItemDataInGame> ();
	public static List<ItemDataInGame> myWeaponsList = new List<ItemDataInGame> ();
	public static PlayerBasicInfo otherPlayerBasicInfo = new PlayerBasicInfo ();
	public static PlayerChildGameInfo otherPlayerChildGameInfo = new PlayerChildGameInfo ();
}
