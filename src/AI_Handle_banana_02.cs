using UnityEngine;

/// <summary>
/// Has no behaviour.
/// </summary>
public class AI_Handle_banana_02 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
