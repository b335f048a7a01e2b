/*
 * On Start, closes the PopupSliderContainer screen if UIManager reports it active.
 */
using UnityEngine;

public class PopupSliderContainerBehaviour : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (UIManager.IsScreenActive(GameScreenType.PopupSliderContainer))
        {
            UIManager.ToggleScreen(GameScreenType.PopupSliderContainer);
        }
    }
}
