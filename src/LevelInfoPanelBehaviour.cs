/*
 * Fills a level info panel with a coloured difficulty label and a coin count, and shifts the coin
 * panel by difficulty. Awake looks up the child objects. Each setter runs Awake itself if the
 * panel has not woken yet, so setters work on an inactive panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelInfoPanelBehaviour : MonoBehaviour {
    private Transform _difficultyPanel;
    private Text _difficultyText;

    private Transform _coinPanel;
    private Text _coinText;

    private Vector3 _regularPosition;
    private Vector3 _defaultPosition;

    private void Awake() {
        // A setter may have run Awake already while the panel was inactive; the positions read then
        // stay, since a setter may have moved the coin panel since.
        if (_coinText != null) {
            return;
        }
        _difficultyPanel = transform.Find("DifficultyPanel");
        _coinPanel = transform.Find("CoinPanel");
        
        _difficultyText = _difficultyPanel.Find("Text").GetComponent<Text>();
        _coinText = _coinPanel.Find("Text").GetComponent<Text>();

        _defaultPosition = _coinPanel.localPosition;
        // The raised slot is the default position lifted 10 units with z set to zero; for example,
        // (0, 20, 5) gives (0, 30, 0).
        _regularPosition = new Vector3(_coinPanel.localPosition.x, _coinPanel.localPosition.y + 10, 0);

    }

    public void SetDifficulty(RaceDifficultyLevel difficulty) {
        if (_difficultyText == null) {
            Awake();
        }
        // Resetting first keeps an earlier call from leaving the panel raised. Only Easy and
        // Medium move it up, and they leave the label text empty.
        _coinPanel.localPosition = _defaultPosition;
        string difficultyName = string.Empty;
        Color color = Color.green;
        switch (difficulty) {
            case RaceDifficultyLevel.Easy:
                _coinPanel.localPosition = _regularPosition;
                color = Color.green;
                break;
            case RaceDifficultyLevel.Medium:
                _coinPanel.localPosition = _regularPosition;
                color = Color.yellow;
                break;
        
            case RaceDifficultyLevel.Hard:
                difficultyName = Lang.Get("UI:Hard");
                color = Color.red;
                break;
        
            case RaceDifficultyLevel.Extreme:
                difficultyName = Lang.Get("UI:Extreme");
                color = Color.red;
                break;
                
        }

        // Any other difficulty value keeps the empty name and the green colour.
        _difficultyText.text = difficultyName;
        var text = _difficultyText.GetComponent<Text>();
        if (text != null) {
            text.color = color;
        }

    }

    public void SetCoint(int coins) {
        if (_coinText == null) {
            Awake();
        }
        // The count is written with plain ToString, so a negative value shows with a minus sign.
        _coinText.text = coins.ToString();
    }

}
