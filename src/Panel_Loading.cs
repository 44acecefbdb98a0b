/*
 * On iPhone builds, Awake sorts the screen into a layout class by its exact pixel width and has a
 * switch that would rescale and reposition the game title for that class. The two public setters
 * move the loading texture vertically between two fixed heights.
 */
using UnityEngine;

public class Panel_Loading : MonoBehaviour {
	
	public Transform Texture_game_title_transform;
	
	/// <summary>
	/// Starts at 999, the same value decide___phone_type returns for a width it does not recognise.
	/// </summary>
	int phone_type=999;
	
	public GameObject label_net____Normal;
	public GameObject label_tutorial;
	
	public GameObject Texture_loading___obj;
	
	
	/// <summary>
	/// Only exact widths match: 960→1, 1136→2, 1024→3, 2048→4, so a width such as 1334 falls
	/// through and returns 999.
	/// </summary>
	int decide___phone_type(  int Screen_width , int Screen_height){
		int return_num=999;
		
		if(Screen_width==960){
			return_num=1;
		}
		else if(Screen_width==1136){
			return_num=2;
		}
		else if(Screen_width==1024){
			return_num=3;
		}
		else if(Screen_width==2048){
			return_num=4;
		}
		
		return return_num;
	}
	
	void Awake(){
		
		// Other builds return here, leaving phone_type at 999 and the title transform as placed in
		// the scene.
		if(totalALL_net.is_iPhone_Version==false)return;
			
		int Screen_width=Screen.width;
		int Screen_height=Screen.height;
		
		phone_type=decide___phone_type( Screen_width , Screen_height );
		
		// The computed class is replaced by 9999, so the switch goes to case 9999, which changes
		// nothing.
		phone_type=9999;
		
		switch(phone_type){
			case 1:
				Texture_game_title_transform.localScale=new Vector3(1f,1f,1f);
				Texture_game_title_transform.localPosition=new Vector3(-115.8298f,41.4753f,0);
					break;
			case 2:
				Texture_game_title_transform.localScale=new Vector3(1f,1f,1f);
				Texture_game_title_transform.localPosition=new Vector3(-115.8298f,41.4753f,0);
				
				
				break;
			// Classes 3 and 4 shrink the title to 0.9 and move it to (-69, 27.6); classes 1 and 2
			// keep full scale at (-115.83, 41.48).
			case 3:
				Texture_game_title_transform.localScale=new Vector3(0.9f,0.9f,0.9f);
				Texture_game_title_transform.localPosition=new Vector3(-69f,27.6f,0);
				
				break;
			case 4:
				Texture_game_title_transform.localScale=new Vector3(0.9f,0.9f,0.9f);
				Texture_game_title_transform.localPosition=new Vector3(-69f,27.6f,0);
				
				
				break;
			case 9999:
				break;
				
			default:
				
				break;
		}
	}

	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void contrl_show_on_enter(){
	}
	
	
	/// <summary>
	/// Only y changes; x and z are copied from the current position. Low puts the texture at -320
	/// and High at -271.8555, about 48 units higher.
	/// </summary>
	public void set_Texture_loading____Low(){
		Texture_loading___obj.transform.localPosition=new Vector3( Texture_loading___obj.transform.localPosition.x,  - 320f,  Texture_loading___obj.transform.localPosition.z  );
	}
	public void set_Texture_loading____High(){
		Texture_loading___obj.transform.localPosition=new Vector3( Texture_loading___obj.transform.localPosition.x,  - 271.8555f,  Texture_loading___obj.transform.localPosition.z  );
	}
	
	
	
}
