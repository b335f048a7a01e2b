/*
 * On its first collision with an object tagged Player or bike-part, calls Explode on every
 * assigned bomb and schedules its own destruction; the exploded flag blocks repeats.
 */
using UnityEngine;

public class BombTrigger : MonoBehaviour {
	public Transform[] bombs;
	
	public float lifeAfterExplosion = 2f;

	bool exploded = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		if (bombs != null && !exploded) {
			
			if (coll.gameObject.tag == "bike-part" || coll.gameObject.tag == "Player") {
				for (int i = 0; i < bombs.GetLength(0); i++) {
					if(bombs[i] != null)
					{
						bombs[i].GetComponent<BombExplosion>().Explode();
					}
				}
				
				// A negative delay leaves the trigger in place.
				if (lifeAfterExplosion >= 0f) {
					Invoke("Remove", lifeAfterExplosion);
				}
				
				exploded = true;
			}
		}
	}

	void Remove(){
		Destroy (this.gameObject);
	}
}
