/*
 * Pushes nearby non-trigger rigidbodies away from this bomb when Explode is called, then destroys
 * the bomb after a delay.
 */
using UnityEngine;

public class BombExplosion : MonoBehaviour {
	public float radius = 10;
	public float force = 100f;
	public float lifeAfterExplosion;

	Collider2D[] colliders;

	// Use this for initialization
	void Start () {
	
	}

	public void Explode()
	{
		colliders = Physics2D.OverlapCircleAll(this.transform.position, radius);
		for(int i = 0; i < colliders.GetLength(0); i++)
		{
			if(!colliders[i].isTrigger && colliders[i].attachedRigidbody != null)
			{
				Vector2 distance = colliders[i].transform.position - gameObject.transform.position;
				// Strength falls off linearly with the offset on each axis and keeps its sign:
				// with radius 10, an offset of 2 gives 0.8.
				distance.x = (Mathf.Sign(distance.x) * (radius - Mathf.Abs(distance.x))) / radius;
				distance.y = (Mathf.Sign(distance.y) * (radius - Mathf.Abs(distance.y))) / radius;
				
				colliders[i].attachedRigidbody.AddForce(distance * force);
			}
		}
		
		// A negative delay leaves the bomb in place.
		if (lifeAfterExplosion >= 0f) {
			Invoke("Remove", lifeAfterExplosion);
		}
	}

	void Remove(){
		Destroy (this.gameObject);
	}

}
