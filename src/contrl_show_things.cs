using UnityEngine;

/// <summary>
/// Holds two indices as plain data for other scripts to read.
/// </summary>
public class contrl_show_things : MonoBehaviour {
	
	public int daoju_up_index=1;
	public int daoju_down_index=1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
