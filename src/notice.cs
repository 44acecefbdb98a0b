using UnityEngine;

public class notice : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}

	void btn_notice()
	{
		// An empty URL means the notice has no link, and a tap does nothing.
		if(totalALL_net.notice_03_URL != string.Empty)
		{
			Application.OpenURL(totalALL_net.notice_03_URL);
		}
	}
}//end notice
