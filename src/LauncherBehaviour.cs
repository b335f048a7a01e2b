/*
 * Holds a launcher's push force, default 100, and sets its layer.
 */
using UnityEngine;

public class LauncherBehaviour : MonoBehaviour
{
    public float force = 100f;

    public int Layer
    {
        set { gameObject.layer = value; }
    }
}
