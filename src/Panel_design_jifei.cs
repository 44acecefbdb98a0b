/*
 * Runs a two-page purchase prompt shown before map selection. contrl_show_on_enter resets it to
 * page 1. The return button moves to page 2 only when the player owns none of cars 3 through
 * Car_nb; otherwise it hides this panel and opens Panel_chooseMap. The confirm button asks
 * IAP_Tools to buy the item for the current page.
 */
using UnityEngine;

public class Panel_design_jifei : MonoBehaviour {

	public GameObject IAP_Obj;
	IAPTools IAP_Tools;
	public GameObject Panel_chooseMap;
	
	/// <summary>
	/// Set by the confirm button and cleared on entry and when leaving for map selection.
	/// </summary>
	public static bool is_trigger_design=false;
	public int current_jifei_index=1;
	public GameObject[]label_Ask=new GameObject[3];
	// Use this for initialization
	void Start () {
		// IAP_Tools stays null when no object is tagged jifei.
		IAP_Obj=GameObject.FindWithTag("jifei");
		if(IAP_Obj!=null)
			IAP_Tools=IAP_Obj.GetComponent<IAPTools>();
	
	}
	
	
	void Update () {
	
	}
	private void show_current_jifei_index(int current_index)
	{
		// Only labels from index 1 up are hidden; page numbers 1 and 2 index this array directly.
		for(int i=1;i<label_Ask.Length;i++)
		{
			label_Ask[i].SetActiveRecursively(false);
		}
		label_Ask[current_index].SetActiveRecursively(true);
	}
	public void contrl_show_on_enter()
	{
		is_trigger_design=false;
		current_jifei_index=1;
		this.gameObject.SetActiveRecursively(true);
		
		show_current_jifei_index(current_jifei_index);
		
	}
	public bool check_show___car_09___jifei_index()
	{
		bool return_value=false;
		// Returns true whenever the car 9 entry is not 1, meaning not owned.
		if(totalALL_net.yourCar_has_Bought[09]==1)
		{
			return_value=false;
		}
		else
		{
			return_value=true;
		}
		return return_value;
	}
	private bool check_show___car_03___jifei_index()
	{
		
		//当玩家没有购买car_03的时候，且不知道玩家已购买了除轮胎以外的其他的车辆的时候，显示该面板
		bool return_value=false;
		// Any owned car from 3 through Car_nb inclusive returns false at once, so true means none
		// of them is owned.
		for(int i=3;i<=totalALL_net.Car_nb;i++)
		{
			if(totalALL_net.yourCar_has_Bought[i]==1)
			{
				return false;
			}
		}
		if(totalALL_net.yourCar_has_Bought[3]==1)
		{
			return_value=false;
		}
		else
		{
			
			return_value=true;
		}
		return return_value;
		
	}
	private void btn_return()//点击进入chooseMap界面
	{
		// The button is ignored while a purchase is in progress.
		if(IAPTools.isNowBuying==true)
		{
			return;
		}
		bool is_car_03_jifei_index = check_show___car_03___jifei_index();
		
		switch(current_jifei_index)
		{	
			
			case 1:
				if(is_car_03_jifei_index==true)
				{
					current_jifei_index++;
					show_current_jifei_index(current_jifei_index);
				}
				else
				{
					this.handle_to___Panel_chooseMap();
				}
				break;
			case 2:
				
				this.handle_to___Panel_chooseMap();
				break;
		}
	}
	public void handle_to___Panel_chooseMap()
	{
		is_trigger_design=false;
		this.Panel_chooseMap.SetActive(true);
		this.gameObject.SetActive(false);
	}

	private void btn_sure()
	{
		
		is_trigger_design=true;
		switch(current_jifei_index)
		{
			case 1:
				if(IAPTools.isNoIAPVersion==false)
				{
					return;
				}
				if(IAPTools.isNowBuying==true)
				{
					return;
				}
				// Page 1 buys item 6 and page 2 buys item 0, each only when isNoIAPVersion is true
				// and nothing is being bought.
				IAP_Tools.buyItem(6);
				break;
			case 2:
				if(IAPTools.isNoIAPVersion==false)
				{
					return;
				}
				if(IAPTools.isNowBuying==true)
				{
					return;
				}
				IAP_Tools.buyItem(0);
				break;
		}
	
	}
}
