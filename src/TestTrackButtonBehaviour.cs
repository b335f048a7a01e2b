/*
 * Listens for clicks on the serialized button only while this component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestTrackButtonBehaviour : MonoBehaviour
{
    [SerializeField] private Button _testButton;

    private void OnEnable()
    {
        _testButton.onClick.AddListener(HandleTestButtonClicked);
    }

    private void OnDisable()
    {
        // Removing the listener on disable stops re-enabling from adding a second copy of it.
        _testButton.onClick.RemoveListener(HandleTestButtonClicked);
    }

    private void HandleTestButtonClicked()
    {
        
    }
}
