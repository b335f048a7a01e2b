/*
 * Turns a pointer click on this object into OnOpenClicked, but only while the component is
 * enabled, so disabling it mutes clicks.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GiftBoxAvailableBehaviour : MonoBehaviour, IPointerClickHandler {
    
    // internal interface
    
    // IPointerClickHandler
    public void OnPointerClick(PointerEventData eventData) {
        if (enabled) {
            OnOpenClicked?.Invoke();
        }
    }
    
    // sets
    public System.Action OnOpenClicked;
}
