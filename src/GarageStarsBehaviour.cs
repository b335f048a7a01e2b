/*
 * Shows the player's star total from DataManager.Stars in the StarsCount text under
 * StarsBasePanel/StarsPanel, and refreshes it on Awake and every time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageStarsBehaviour : MonoBehaviour 
{
	private Transform _starBasePanel;
	private Transform _starPanel;
	private Text _starCount;

	private void Init()
	{
	}

	private void Awake()
	{
		
		_starBasePanel = transform.Find("StarsBasePanel");
		_starPanel = _starBasePanel.Find("StarsPanel");
		_starCount = _starPanel.Find("StarsCount").GetComponent<Text>();
		SetStars();
	}

	void OnEnable()
	{
		SetStars();
	}

	private void SetStars()
	{
		if (_starCount == null)
		{
			Awake();
		}
		_starCount.text = DataManager.Stars.ToString();
	}
}
