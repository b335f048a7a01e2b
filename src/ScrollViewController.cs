using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Tells its listener when the player starts (true) and stops (false) dragging the list.
/// </summary>
public class ScrollViewController : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
	public delegate void ScrollDelegate(bool isScrolling);

	public ScrollDelegate scrollDelegate;

	public void OnBeginDrag(PointerEventData eventData)
	{
		if (scrollDelegate != null)
		{
			scrollDelegate(true);
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (scrollDelegate != null)
		{
			scrollDelegate(false);
		}
	}
}
