/*
 * Forwards a pointer release on this object to an optional Callback; nothing happens when none is
 * assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PointerUpHandler : MonoBehaviour, IPointerUpHandler
{
    public delegate void PointerUpDelegate();

    public PointerUpDelegate Callback;

    public void OnPointerUp(PointerEventData eventData)
    {
        if (Callback != null)
            Callback();
    }
}
