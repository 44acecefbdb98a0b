/*
 * Pulses the object's scale with iTween.ScaleBy while can_auto_scale is set, growing until x
 * reaches 1.08 and shrinking until x reaches 0.92. The reset methods stop the pulse and restore
 * original_scale, either at once or after a short coroutine delay.
 */
using UnityEngine;
using System.Collections;

public class auto_scale : MonoBehaviour {
	
	public bool can_auto_scale;
	
	float min_limit=0.92f;
	float max_limit=1.08f;
	public Vector3 original_scale=new Vector3(1,1,1);
	Vector3 scale_bigger=new Vector3(1.03f,1.03f,1.03f);
	Vector3 scale_smaller=new Vector3(0.97f,0.97f,0.97f);
	
	public float time=0.03f;
	
	byte scaleType=1;
	
	public static bool need_reset_auto_size=false;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The static flag lets only the first active instance to update schedule reset_scale_02.
		// Other instances skip this until some code sets the flag back to false.
		if(auto_scale.need_reset_auto_size==false && gameObject.active){
			StartCoroutine(reset_scale_02());
			auto_scale.need_reset_auto_size=true;
		}
		
		
		if(can_auto_scale==false)return;
		
		if(scaleType==1){//逐渐变大
			iTween.ScaleBy(gameObject,scale_bigger,time);
			
			if(transform.localScale.x>=max_limit){
				scaleType=2;
			}
		}
		
		// This is a separate if, so on the frame the direction flips to 2, the shrink step runs
		// right after the grow step.
		if(scaleType==2){
			iTween.ScaleBy(gameObject,scale_smaller,time);
			
			if(transform.localScale.x<=min_limit){
				scaleType=1;
			}
		}
	}
	public void reset(){
		can_auto_scale=false;
		scaleType=1;
		// The delayed reset is started only on an active object, because Unity cannot start a
		// coroutine on an inactive one.
		if(gameObject.active){
			StartCoroutine(reset_scale());
		}
	}
	
	public void reset_02(){
		can_auto_scale=false;
		scaleType=1;
		transform.localScale=original_scale;
	}
	
	IEnumerator reset_scale()
	{
		yield return new WaitForSeconds(0.05f);
		transform.localScale=original_scale;
	}
	
	public void reset_new(){
		can_auto_scale=false;
		scaleType=1;
		transform.localScale=original_scale;
	}

	
	IEnumerator reset_scale_02()
	{
		yield return new WaitForSeconds(0.01f);
		can_auto_scale=false;
		scaleType=1;
		transform.localScale=original_scale;
	}
	
}
