using UnityEngine;

public class horizontal_move : MonoBehaviour {
	
	public float speed = 10;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves left at speed units per second, whatever the frame rate. With speed 10, half a
		// second moves it 5 units.
		transform.localPosition = new Vector3( 
			transform.localPosition.x + Time.deltaTime * (-1) * speed,
			transform.localPosition.y,
			transform.localPosition.z
			);
	}
}
