/*
 * Shows the player's rank for one stage in the attached UILabel, rewritten every frame. The stage
 * comes from the ranking list's current map or from the map chooser's shown map. A placeholder is
 * printed for the ZanWu sentinel.
 */
using UnityEngine;

public class update_Uilabel : MonoBehaviour {

	public GameObject Panel_ranking_list;
	
	private ranking_list ranking_List;
	
	private UILabel uilabel;
	
	public int show_use_type = 1;


	// Use this for initialization
	void Start ()
	{
		uilabel = gameObject.GetComponent<UILabel>();
		
		ranking_List = Panel_ranking_list.GetComponent<ranking_list>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		switch (show_use_type) {
			
		case 1:
			// current_map is 1-based, so map 1 reads entry 0.
			if(totalALL_net.currentRank_for_each_stage[ ranking_List.current_map - 1 ] == "ZanWu") {
				uilabel.text = "暂无";
			} else {
				uilabel.text = totalALL_net.currentRank_for_each_stage[ ranking_List.current_map - 1 ];
			}
			break;
		
		case 2:
			
			// 地图1~10
			if (chooseMap02.current_showMap <= 10) {
				if(totalALL_net.currentRank_for_each_stage[ chooseMap02.current_showMap - 1] == "ZanWu") {
					uilabel.text = "暂无";
				} else {
					uilabel.text = totalALL_net.currentRank_for_each_stage[ chooseMap02.current_showMap - 1 ];
				}
			}
			
			// 地图11~20
			else if ( chooseMap02.current_showMap <= 20 ) {
				// Maps 11 to 20 share the ten rank entries with maps 1 to 10, e.g. map 14 reads
				// index 3; for maps above 30 nothing is written.
				if (totalALL_net.currentRank_for_each_stage [chooseMap02.current_showMap - 11] == "ZanWu") {
					uilabel.text = "暂无";
				} else {
					uilabel.text = totalALL_net.currentRank_for_each_stage [chooseMap02.current_showMap - 11];
				}
			}
			
			// 地图21~30
			else if ( chooseMap02.current_showMap <= 30 ) {
				if (totalALL_net.currentRank_for_each_stage [chooseMap02.current_showMap - 21] == "ZanWu") {
					uilabel.text = "暂无";
				} else {
					uilabel.text = totalALL_net.currentRank_for_each_stage [chooseMap02.current_showMap - 21];
				}
			}
			
			break;

		default:
			break;
		}

	}
}
