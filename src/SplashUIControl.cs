using UnityEngine;
using System.Collections;

public class SplashUIControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(WaitForSecond(2));
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator WaitForSecond(float second)
	{
		// The login scene loads two seconds after Start.
		yield return new WaitForSeconds(second);
		Application.LoadLevel("LoginScene");
	}
}
