using UnityEngine;

public class BikeControl : MonoBehaviour
{
    /// <summary>
    /// On while the bike waits in the start zone.
    /// </summary>
    public bool useAccelerationStart;
}
