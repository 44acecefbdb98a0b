/*
 * Holds two iTween scale animations. do_iTween_for_Action snaps to begin_Scale and grows to
 * end_Scale. do_iTween_for_back_count_Num tweens from the current scale to the local scale of
 * transform_for_reference.
 */
using UnityEngine;

public class scale_contrl : MonoBehaviour {
	
	public Transform transform_for_reference;
	
	public float iTween_time_for_Action=1f;
	public Vector3 begin_Scale=new Vector3(1f,1f,1f);
	public Vector3 end_Scale=new Vector3(2f,2f,2f);
	
	public float back_count_num_iTween_time=0.8f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void do_iTween_for_Action(){
		// Setting the start scale first lets each call replay the animation from the same size.
		gameObject.transform.localScale=begin_Scale;
		iTween.ScaleTo(gameObject,end_Scale,iTween_time_for_Action);
	}
	
	public void do_iTween_for_back_count_Num(){
		iTween.ScaleTo(gameObject,transform_for_reference.localScale,back_count_num_iTween_time);
	}

	
	
	
}
