/*
 * Rocks the object back and forth about its local Z axis each frame, following a sine wave.
 */
using UnityEngine;

public class AnimationWave : MonoBehaviour {

    [Range(0,100)]
    public float intensity;

    [Range(0,1)]
    public float rate;

    void Update()
    {
        transform.localRotation = Quaternion.Euler(0, 0, Mathf.Sin(Time.time * rate) * intensity);
    }
}
