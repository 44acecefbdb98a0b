/*
 * Fills a leaderboard panel of up to 30 rows from a '|'-separated string of name,kills,deaths
 * entries and shows the player's rank. A second method switches from the billboard panel back to
 * the main menu. The three label arrays are indexed in step with billboardItems.
 */
using System;
using UnityEngine;

public class BillboardUIControl : MonoBehaviour {

	// Use this for initialization
	public UILabel lab_myRank;

	void Start () {
		for (int i = 0; i < billboardItems.Length; i ++)
		{
			lab_playerNames[i].text = string.Empty;
			lab_kills[i].text = string.Empty;
			lab_deaths[i].text = string.Empty;
		} 
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	public void clickBillboardBackToMenu()
	{
		panel_billboard.SetActive(false);
		panel_mainMenu.SetActive(true);
	}	
	
	public void setBillboardData(string billboardData, int myRank)
	{
		string[] tmpStrs = billboardData.Split('|');
		for (int i = 0; i < billboardItems.Length; i ++)
		{
			if (i < 30)
			{
				// Appending ",," guarantees three fields: "Tom,5" gives name Tom, kills 5 and
				// empty deaths, and a missing entry clears the row.
				string[] tmpStr02 = ((i < tmpStrs.Length ? tmpStrs[i] : string.Empty) + ",,").Split(',');
				lab_playerNames[i].text = tmpStr02[0].Trim();
				
				lab_kills[i].text = tmpStr02[1].Trim();
				lab_deaths[i].text = tmpStr02[2].Trim();
			}
		}
		
		// A rank of 0 or below shows the no-rank text.
		if (myRank <= 0)
		{
			lab_myRank.text = "您的排名:暂无";
		}
		else
		{
			lab_myRank.text = "您的排名:"+myRank;
		}
		
	}
	
	//-------------------------------------
	public GameObject panel_mainMenu;
	public GameObject panel_billboard;
	
	public GameObject[] billboardItems;
	
	public UILabel[] lab_playerNames;
	public UILabel[] lab_kills;
	public UILabel[] lab_deaths;
}
