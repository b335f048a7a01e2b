/*
 * Relays pointer presses and releases on this UI object to assignable actions, showing its second
 * child while pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnScreenControlButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public System.Action upAction;
    public System.Action downAction;

    public void OnPointerDown(PointerEventData eventData)
    {
        if(downAction != null)
        {
            downAction();
            // The child is toggled only when the matching action is set.
            transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if(upAction != null)
        {
            upAction();
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }
}
