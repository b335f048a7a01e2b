/*
 * Hands its stored index to the listener when OnClick runs; with no listener set, nothing happens.
 */
using UnityEngine;

public class UIClickIndexDelegate : MonoBehaviour
{
	public delegate void IndexDelegate(int index);

	public int index;

	public IndexDelegate indexDelegate;

	void OnClick()
	{
		if (indexDelegate != null)
		{
			indexDelegate(index);
		}
	}
}
