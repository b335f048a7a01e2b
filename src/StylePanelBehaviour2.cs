using UnityEngine;

/// <summary>
/// The garage's bike panel: it centres the bike carousel on the selected bike and on each item
/// the player presses.
/// </summary>
public class StylePanelBehaviour2 : MonoBehaviour
{
	public void CenterOnActiveToggle()
	{
		Garage_CharacterScrollView scrollView = GetComponentInChildren<Garage_CharacterScrollView>();
		scrollView.Init();
		scrollView.panelDelegate = index => scrollView.CenterOnSelectedItemSmooth(index);
		for (int i = 0; i < BikeLineupManager.LengthOfBikes(); i++)
		{
			if (BikeLineupManager.IsEqualToSelected(i))
			{
				scrollView.CenterOnSelectedItemSmooth(i);
			}
		}
	}
}
