/*
 * Receives Unity's 2D trigger enter and exit callbacks and takes no action in either.
 */
using UnityEngine;

public class WaterBehaviour : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D coll)
    {
    }

    void OnTriggerExit2D(Collider2D coll)
    {
    }
}
