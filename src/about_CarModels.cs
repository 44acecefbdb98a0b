/*
 * Fits the car showroom to the screen shape on iPhone builds, and through instance lets other
 * scripts show or hide the car models and their stage backdrop together. Awake sorts the aspect
 * ratio into types 1 to 5, then sets the backdrop's horizontal stretch and the X offsets of the
 * stage and the models; ratios that match no type change nothing.
 */
using UnityEngine;

public class about_CarModels : MonoBehaviour {
	public static about_CarModels instance;
	
	//for size_ctrl.
	public GameObject car_Models_size_ctrl_obj;     //{-67,0,0}___{-10,0,0}____{-16,0,0}.
	public GameObject car_Stage_back_size_ctrl_obj;   //(-0.22,0,0)_____ (-0.055,0,0)__(-0.075,0,0).
	public GameObject total_back_size_ctrl_obj;   //___(1.06,1,1)_____(1.06,1,1)_____(0.97,1,1).
	
	int phone_type=999;
	
	public GameObject parent__car_Models_obj;
	public GameObject car_Stage_back_obj;
	public GameObject total_back;
	
	/// <summary>
	/// Same buckets as the pre-race panel, e.g. 1136/640 = 1.775 gives type 1 and 1024/640 = 1.6
	/// gives type 5.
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
		if(totalALL_net.is_iPhone_Version==false){return;}
		int Screen_width=Screen.width;
		int Screen_height=Screen.height;
		
		phone_type=decide___phone_type(Screen_width,Screen_height);
		// Here the computed type is used directly; types 1 to 3 share offsets -0.22 and -67 and
		// differ only in stretch (1.15, 1.09, 1.06), while types 4 and 5 shift the stage and
		// models much less.
		switch(phone_type)
		{
		case 1:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.15f,1,1);
			car_Stage_back_size_ctrl_obj.transform.localPosition=new Vector3(-0.22f,0,0);
			car_Models_size_ctrl_obj.transform.localPosition=new Vector3(-67,0,0);
			break;
		case 2:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.09f,1,1);
			car_Stage_back_size_ctrl_obj.transform.localPosition=new Vector3(-0.22f,0,0);
			car_Models_size_ctrl_obj.transform.localPosition=new Vector3(-67,0,0);
			break;
		case 3:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.06f,1,1);
			car_Stage_back_size_ctrl_obj.transform.localPosition=new Vector3(-0.22f,0,0);
			car_Models_size_ctrl_obj.transform.localPosition=new Vector3(-67,0,0);
			break;
		case 4:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(0.97f,1,1);
			car_Stage_back_size_ctrl_obj.transform.localPosition=new Vector3(-0.075f,0,0);
			car_Models_size_ctrl_obj.transform.localPosition=new Vector3(-16,0,0);
			break;
		case 5:
			total_back_size_ctrl_obj.transform.localScale=new Vector3(1.06f,1,1);
			car_Stage_back_size_ctrl_obj.transform.localPosition=new Vector3(-0.055f,0,0);
			car_Models_size_ctrl_obj.transform.localPosition=new Vector3(-10,0,0);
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
		// Assigned in Start, so callers reach it only after every Awake has run.
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Models and stage backdrop are switched as a pair here and in can__hide_Car.
	/// </summary>
	public void can__show_Car()
	{
		parent__car_Models_obj.SetActive(true);
		car_Stage_back_obj.SetActive(true);
	}
	
	public void can__hide_Car()
	{
		parent__car_Models_obj.SetActive(false);
		car_Stage_back_obj.SetActive(false);
	}
	
	
	
	public void handle_for_ScreenRate__150()
	{
		
	}
	
	public void handle_for_ScreenRate__166()
	{
		
	}
	
	public void handle_for_ScreenRate__170()
	{
		
	}
	
	public void handle_for_ScreenRate__177()
	{
		
	}
}
