using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bike picture of one garage carousel item.
/// </summary>
public class Garage_Character2D : MonoBehaviour
{
	private const float MinScale = 0.5f;

	public void Init(int styleId)
	{
		GetComponent<Image>().sprite = BikeLineupManager.GetIcon(styleId);
	}

	/// <summary>
	/// The picture shrinks as it leaves the centre: distance 0 shows it whole, 0.25 at 0.75.
	/// </summary>
	public void UpdateImage(float distance)
	{
		transform.localScale = Vector3.one * Mathf.Max(1f - distance, MinScale);
	}

	/// <summary>
	/// Plays the selection animation; the scroll view calls it once per newly selected item.
	/// </summary>
	public void ChangeOnce()
	{
		GetComponent<Animator>().SetTrigger("Change");
	}
}
