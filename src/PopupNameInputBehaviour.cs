/*
 * Drives a name-entry popup whose Button, LaterButton and InputField children are looked up and
 * wired in Awake, with the field cleared each time it is enabled. Submitting stores the typed name
 * on MultiplayerManager only when its length is 1 to 20, while choosing later still counts the
 * prompt and fires its callback; both paths close the popup through UIManager.
 */
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class PopupNameInputBehaviour : MonoBehaviour
{
    private Button _submitBtn;
    private Button _laterBtn;
    private InputField _inputField;
    private int _lastTextLenght;
    private string _playerName;

    private void Awake()
    {
        _submitBtn = transform.Find("Button").GetComponent<Button>();
        _submitBtn.onClick.AddListener( delegate { SubmitChange(); });
        _laterBtn = transform.Find("LaterButton").GetComponent<Button>();
        _laterBtn.onClick.AddListener(delegate { LaterChange();});

        _inputField = transform.Find("InputField").GetComponent<InputField>();
        _inputField.onValueChanged.AddListener(HandleValueChanged);
    }

    private void OnEnable()
    {
        _playerName = string.Empty;
        _inputField.text = _playerName;
        // Resets the cached length to zero, so an untouched field fails the range check.
        _lastTextLenght = _inputField.text.Length;
    }

    private void SubmitChange()
    {
        if (CheckInRange())
        {
            MultiplayerManager.ChangedName++;
			                MultiplayerManager.PlayerName = _inputField.text;
            MultiplayerManager.MPNameChange();
            
            UIManager.ToggleScreen(GameScreenType.PopupNameInput, false);
        }
    }
    
    [UsedImplicitly]
    public void LaterChange()
    {
        // Counts the prompt as handled even though no name was stored.
        MultiplayerManager.ChangedName++;
        MultiplayerManager.CallChangeNameCallback();
        UIManager.ToggleScreen(GameScreenType.PopupNameInput,false);
    }

    private void HandleValueChanged(string inputString)
    {
        if (_inputField.text.Length != _lastTextLenght)
        {
            _lastTextLenght = _inputField.text.Length;
        }
    }

    private void SetBtn(bool submit = false)
    {
    }

    private bool CheckIfNew()
    {
        return _inputField.text != _playerName;
    }

    private bool CheckInRange()
    {
        const int min = 1;
        const int max = 20;
        // Uses the length cached by HandleValueChanged, so 21 characters fails and 20 passes.
        return _lastTextLenght >= min && _lastTextLenght <= max;
    }
    
    
}
