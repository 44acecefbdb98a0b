using UnityEngine;

public class update_Notice_text : MonoBehaviour {
	private UILabel uilabel;
	
	public int show_use_type = 1;
	// Use this for initialization
	void Start () 
	{
		// A UILabel is required on this same object.
		uilabel = gameObject.GetComponent<UILabel>();
	}

	// Update is called once per frame
	void Update () 
	{
		// The text is copied every frame, so changes to notice_01 appear without another call.
		// Other show_use_type values leave the label untouched.
		switch(show_use_type)
		{
			case 1:
				uilabel.text = totalALL_net.notice_01;
				break;
				
			default:break;
		}
		
	}
}//end update_Notice_text
