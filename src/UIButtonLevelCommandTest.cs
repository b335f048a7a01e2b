/*
 * Holds a level name and a click handler for a UI button.
 */
using UnityEngine;

public class UIButtonLevelCommandTest : MonoBehaviour
{
	public string levelName;

	void OnClick()
	{

	}
}
