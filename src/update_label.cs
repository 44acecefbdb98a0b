/*
 * Each frame with use_type 1, shows one of two fixed texts on UILabel_script for
 * Game_manipulate_type 1 or 2; other values leave it unchanged.
 */
using UnityEngine;

public class update_label : MonoBehaviour 
{
	public int use_type;

	public UILabel UILabel_script;
	void Start () 
	{

	}

	void Update () 
	{
		
		switch(use_type)
		{
			case 1:
			switch(totalALL_net.Game_manipulate_type)
			{
			case 1:
					UILabel_script.text = "当前模式:手动";
				break;

			case 2:
					UILabel_script.text = "当前模式:自动";
					break;
				
				default:
					break;
			}
			break;	
		}
		}
}
