/*
 * Tilts this object about the Z axis in proportion to the device's sideways acceleration,
 * optionally smoothing it with a low-pass filter whose running value is kept in lowPassValueX.
 */
using UnityEngine;

public class AccelerometerInputTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// With the defaults, (1/60)/1 gives about 0.0167, so each frame moves the filtered value
		// about 1.7% toward the new reading.
		LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
		lowPassValueX = Input.acceleration.x;
	}
	
	// Update is called once per frame
	void Update () {

		// Readings smaller than 0.01 in magnitude count as zero.
		float xValue = Mathf.Abs(Input.acceleration.x) >= 0.01f ? Input.acceleration.x : 0f;

		if (useLerp) {
			lowPassValueX = Mathf.Lerp (lowPassValueX, xValue, LowPassFilterFactor);
			xValue = Mathf.Abs(lowPassValueX) >= 0.01f ? lowPassValueX: 0f;
		}

		if (xValue > 0.0f) {
			this.gameObject.transform.localEulerAngles = Vector3.back * (xValue * 90.0f);
		} else {
			this.gameObject.transform.localEulerAngles = Vector3.back * (-Mathf.Abs(xValue) * 90.0f);
		}
	}

	public float AccelerometerUpdateInterval = 1.0f / 60.0f;
	public float LowPassKernelWidthInSeconds = 1.0f;
	public float LowPassFilterFactor;

	public float lowPassValueX;

	public bool useLerp = true;
}
