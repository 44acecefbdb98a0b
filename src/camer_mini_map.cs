using UnityEngine;

/// <summary>
/// Minimap camera. It copies the target's x, z and yaw each frame and keeps its own height, pitch
/// and roll.
/// </summary>
public class camer_mini_map : MonoBehaviour {
	
	public Transform target; // 目标物体

	[HideInInspector]
	public float distanceMin=4.0f; // 与目标最小距离
	[HideInInspector]
	public float distanceMax=30.0f; // 与目标最大距离
	[HideInInspector]
	public float x; // 物体转角x
	[HideInInspector]
	public float y; // 物体转角y

	public float yawAngle; // 偏航角
	public float distance = 10.0f; // 与目标距离
	public float height = 2.5f;  // 摄像机距离目标高度
	public float pitchAngle = -2.5f; // 俯仰角
	public float rotationDamping = 3.0f; // 旋转缓慢变化倍率
	public float heightDamping = 2.0f;  // 高度缓慢变化倍率

	private float currentYawRotationAngle; // 当前偏航角度
	private float wantedYawRotationAngle; // 理想偏航角度
	private float currentHeight; // 当前高度
	private float wantedHeight; // 理想高度
	private float deltaPitchAngle; // 当前俯仰角
	private Vector3 deltaMovement; // 目标水平速度
	private Vector3 oldVelocity; // 目标上次速度
	private Vector3 deltaVelocity; // 目标与上次速度差
	private Vector3 velocity; // 目标速度
	private Vector3 accel; // 目标加速度（未计重力）
	private float centrifugalAccel; // 摄像机z方向离心加速度
	[HideInInspector]
	public Transform myTransform; // 自身transfrom缓存


	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// LateUpdate runs after the car has moved this frame, so the map shows the current position.
	/// </summary>
	void LateUpdate()
	{
		// Unity's bool conversion is also false for a destroyed target, so following stops then.
		if(target)
		{
			// -----01--------------------------:位置
			// 就是  x,z方向车的位置
			transform.position=new Vector3(target.position.x ,myTransform.position.y, target.position.z);
			// ------02------------------------:转角: 跟随目标的y轴转角
			transform.eulerAngles =new Vector3(myTransform.eulerAngles.x,target.eulerAngles.y,myTransform.eulerAngles.z);
		}
	}
	/// <summary>
	/// Re-caches myTransform because this can be called before Start.
	/// </summary>
	public void assignValue(GameObject obj){
		target = obj.GetComponent<Transform> ();
		myTransform = transform;
	}
	/// <summary>
	/// With no target, the camera stays where it last was.
	/// </summary>
	public void Dis_assignValue(){
		target = null;
	}

}
