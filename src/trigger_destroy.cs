using UnityEngine;

public class trigger_destroy : MonoBehaviour {
	public GameObject obj_to_destroy;
	
	// Use this for initialization
	void Start () 
	{}

	// Update is called once per frame
	void Update () 
	{
		// The limit grows with the notice length. Notice_Length 100 gives -(220 + 540) = -760.
		if(transform.localPosition.x < (-(220 + Billboard.Notice_Length*5.4)))
		{
			Object.Destroy(obj_to_destroy);
		}
	}
}//end trigger_destroy
