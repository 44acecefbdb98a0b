/*
 * Makes its object pulse by scaling back and forth by speed over time seconds, starting after
 * delay, and removes it after showTime seconds.
 */
using UnityEngine;

public class auto_scale_01 : MonoBehaviour
{
	public float showTime=4.0f;
	public float delay = 0.5f ;
	public float speed = 2.0f ;
	public float time = 1 ;
	
	void Start (){
		Destroy(gameObject, showTime );
		iTween.ScaleBy(gameObject, iTween.Hash("x", speed, "y", speed, "z", speed , "time", time, "loopType","pingPong","delay", delay));
	}
	
	void Update (){
	}
}
