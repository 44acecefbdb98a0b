/*
 * On iPhone builds it stretches only the login screen's backdrop, using the same five aspect-ratio
 * types and stretch values as the showroom, and it exposes itself as instance from Start.
 */
using UnityEngine;

public class about_CarModels_Login : MonoBehaviour {
	public static about_CarModels_Login instance;
	
	//for size_ctrl.
	int phone_type=999;
	
	public GameObject total_back_size_ctrl_obj;   //___(1.06,1,1)_____(1.06,1,1)_____(0.97,1,1).
	
	/// <summary>
	/// E.g. 1024/640 = 1.6 gives type 5, which stretches the backdrop to 1.06 across.
	/// </summary>
	int decide___phone_type(int Screen_width,int Screen_height)
	{
		int result_phonetype=999;
		float aspect_ratio=(float)Screen_width/Screen_height;
		if(aspect_ratio>=1.77f && aspect_ratio<=1.78f){result_phonetype=1;}
		else if(aspect_ratio>=1.70f && aspect_ratio<=1.71f){result_phonetype=2;}
		else if(aspect_ratio>=1.66f && aspect_ratio<=1.67f){result_phonetype=3;}
		else if(aspect_ratio>=1.49f && aspect_ratio<=1.51f){result_phonetype=4;}
		else if(aspect_ratio>=1.59f && aspect_ratio<=1.61f){result_phonetype=5;}
		return result_phonetype;
	}
	
	void Awake()
	{
		// Only X is scaled and Y and Z stay 1; builds that are not for iPhone keep the editor
		// scale.
		if(totalALL_net.is_iPhone_Version==false){return;}
		int Screen_width=Screen.width;
		int Screen_height=Screen.height;
		
		phone_type=decide___phone_type(Screen_width,Screen_height);
		switch(phone_type)
		{
		case 1:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.15f,1,1);
			break;
		case 2:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.09f,1,1);
			break;
		case 3:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.06f,1,1);
			break;
		case 4:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(0.97f,1,1);
			break;
		case 5:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.06f,1,1);
			break;
		case 9999:
			//do nothing.
			break;
		default:
			break;
		}
	}

	// Use this for initialization
	void Start () {
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
