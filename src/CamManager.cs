/*
 * Each frame hands the target and distance to the follow and orbit camera scripts on the same
 * object. The C key cycles cameraChangeCount 0, 1, 2, 0 to enable follow, orbit or neither.
 */
using UnityEngine;

public class CamManager : MonoBehaviour {
	
	//声明对摄像机和MouseOrbit对象的引用
	private SmoothFollow_new cameraScript;
	private MouseOrbit orbitScript;
	
	//声明变量
	public int cameraChangeCount;
	
	//target对象
	public GameObject target;
	public float dist = 10.0f;
	
	void Start(){
	    cameraScript = GetComponent<SmoothFollow_new>();
		orbitScript = GetComponent<MouseOrbit>();
	}
	
	void Update () {
		cameraScript.target = target.transform;
		cameraScript.distance = dist;
		// Height follows distance: dist 10 gives a height of about 3.33.
		cameraScript.height = dist / 3;
		
		orbitScript.target = target.transform;
		orbitScript.distance = dist;
		
		if (Input.GetKeyDown(KeyCode.C)){
			cameraChangeCount++;
			
			if (cameraChangeCount == 3){
				cameraChangeCount = 0;
			}
		}
		switch (cameraChangeCount){
		
		case 0:
			orbitScript.enabled = false;
			cameraScript.enabled = true;
		    break;
			
		case 1:
			orbitScript.enabled = true;
			cameraScript.enabled = false;
			break;
			
		case 2:
			orbitScript.enabled = false;
			cameraScript.enabled = false;
			break;	
			
		}

		
	}
	
}
