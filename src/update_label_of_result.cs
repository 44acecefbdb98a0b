/*
 * Shows sliver_count as UILabel text, rewritten every frame.
 */
using UnityEngine;

public class update_label_of_result : MonoBehaviour {

	public UILabel ui_label;
	public int sliver_count=199;
	public int gold_count=20;

	void Start () {

	}
	void Update () {
		ui_label.text=string.Empty+sliver_count;
	}
	/// <summary>
	/// Values set here appear on the next Update.
	/// </summary>
	public void assign_sliver_count__value(int sliver_Count,int gold_Count){
			sliver_count=sliver_Count;
			gold_count=gold_Count;
	}
}
