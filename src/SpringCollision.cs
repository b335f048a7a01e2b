/*
 * Tracks whether a collider tagged Player or bike-part is inside this trigger: entering sets
 * collisionEntered, staying sets colliding, and leaving clears both flags and the stored name.
 */
using UnityEngine;

public class SpringCollision : MonoBehaviour {
	public bool colliding = false;
	
	public bool collisionEntered = false;

	public string collName;

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.tag == "Player" || coll.tag == "bike-part") {
			collisionEntered = true;
			collName = coll.name;
		}
	}
	void OnTriggerExit2D(Collider2D coll) {
		if (coll.tag == "Player" || coll.tag == "bike-part") {
			colliding = false;
			collisionEntered = false;
			
			collName = string.Empty;
		}
	}
	void OnTriggerStay2D(Collider2D coll) {
		if (coll.tag == "Player" || coll.tag == "bike-part") {
			colliding = true;
			
			collName = coll.name;
		}
	}
}
