/*
 * On click, passes this button's color to the subscribed delegate, if one is set.
 */
using UnityEngine;

public class UIButtonColorDelegate : MonoBehaviour
{
	public delegate void ColorButtonDelegate(Color color);

	public Color color;

	public ColorButtonDelegate buttonDelegate;

	void OnClick()
	{
		if(buttonDelegate != null)
		{
			buttonDelegate(color);
		}
	}
}
