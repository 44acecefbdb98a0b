/*
 * Moves the object straight up in world space at speed units per second, except while the game is
 * paused.
 */
using UnityEngine;

public class missile_towards_sky : MonoBehaviour {
	public float speed=10;		
	void Start () {
	}	
	void Update () {
		if (Car_btn_contrl_net.is_pause_game) {
			return ;
		}
		transform.Translate(Vector3.up * Time.deltaTime * speed,Space.World);
	}
}
