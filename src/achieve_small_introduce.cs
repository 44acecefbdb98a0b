using UnityEngine;

/// <summary>
/// Achievement detail popup. It shows the shared frame objects and exactly one detail object.
/// </summary>
public class achieve_small_introduce : MonoBehaviour {
	
	public GameObject[] other_thing_for_show;
	
	public GameObject[] thing_for_introduce;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
//======================
	public void contrl_show_on_open(int index)
	{
		gameObject.SetActive(true);
		
		for(int i=0; i<other_thing_for_show.Length; i++)
		{
			other_thing_for_show[i].SetActive(true);
		}//end for
		
		for(int i=0; i<thing_for_introduce.Length; i++)
		{
			thing_for_introduce[i].SetActive(false);
		}//end for
		
		thing_for_introduce[index-1].SetActiveRecursively(true);
	}//end contrl_show_on_open
	
	void btn_sure()
	{
		// While the give-money popup is showing, the popup stays open.
		if(totalALL_net.show_give_money)
		{
			return;
		}//end if
		
		
		gameObject.SetActive(false);
		
		// Clearing this flag re-enables the buttons on the achievements list.
		achieve_list.is_showing_introduce = false;
	}//end btn_sure
}//end achieve_small_introduce
