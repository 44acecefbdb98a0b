/*
 * Spawns an explosion where this object first touches something: the big prefab for layer 10, the
 * normal one for layer 14, and nothing for any other layer.
 */
using UnityEngine;

public class handle_ai_explosion : MonoBehaviour
{
	public GameObject explosionPrefab ;
	public GameObject explosionPrefab_big ;
	public Transform spider_point ;
	
	void Start () {	
	}	
	void Update () {		
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.contacts.Length == 0) {			
			return ;
		}
		if (collision.contacts[0].otherCollider.gameObject.layer == 10 ) {			
			ContactPoint contact = collision.contacts[0];
			// The prefab's up axis is turned onto the contact normal, so the effect faces out from
			// the hit surface.
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up , contact.normal);
			Instantiate(explosionPrefab_big, contact.point , rotation);
		}else if (collision.contacts[0].otherCollider.gameObject.layer == 14 ) {
			ContactPoint contact = collision.contacts[0];
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Instantiate(explosionPrefab, contact.point , rotation);
		}
	}
}
