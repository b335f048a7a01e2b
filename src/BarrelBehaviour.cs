/*
 * A barrel's life after a collision, default 5, with setters for its body's mass and its layer.
 */
using UnityEngine;

public class BarrelBehaviour : MonoBehaviour
{
    public float lifeAfterCollision = 5f;

    public float Mass
    {
        set { GetComponent<Rigidbody2D>().mass = value; }
    }

    public int Layer
    {
        set { gameObject.layer = value; }
    }
}
