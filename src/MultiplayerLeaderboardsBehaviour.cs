/*
 * Drives a leaderboard panel whose two toggles choose local or global rankings. Awake finds child
 * UI elements by fixed paths, hooks up the toggles and sets the badge and number sprites from the
 * player's multiplayer level. Turning a toggle on clears the shown list, stores the selected type
 * on the shared leaderboard and requests that board. In the callback it shows the board and writes
 * the player's own rank and cups, or blanks them when the player has no entry. Enabling the panel
 * always starts on the local board.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MultiplayerLeaderboardsBehaviour : MonoBehaviour
{
    Text yourPosition;
    Text yourRank;

    Toggle globalToggle;
    Toggle localToggle;

    private string globalPos;
    private string localPos;

    private Image iconImage;
    private Image numberImage;

    public LeaderboardTabBehaviour Leaderboard;

    private void Awake()
    {
        iconImage = this.transform.Find("Image").GetComponent<Image>();
        numberImage = this.transform.Find("Image/ImageNumber").GetComponent<Image>();

        globalToggle = this.transform.Find("GlobalToggle").GetComponent<Toggle>();
        localToggle = this.transform.Find("LocalToggle").GetComponent<Toggle>();
        globalToggle.onValueChanged.AddListener(ToggleGlobal);
        localToggle.onValueChanged.AddListener(ToggleLocal);

        yourPosition = this.transform.Find("Image/PositionText/Position").GetComponent<Text>();
        yourRank = this.transform.Find("Image/CupImage/CupText").GetComponent<Text>();

        iconImage.sprite = UIManager.GetLevelBadgeSprite(MultiplayerManager.MPLevel, false);
        numberImage.sprite = UIManager.GetLevelNumberSprite(MultiplayerManager.MPLevel, false);
    }

    private void ToggleLocal(bool value)
    {
        // Toggles report both on and off changes; only turning on loads a board.
        if (!value) return;

        // Clears the old rows before the request so the previous board's entries are not left
        // showing.
        Leaderboard.Clear();
        MultiplayerManager.Leaderboard.SelectedType = LeaderboardTypes.LOCAL;
        MultiplayerManager.GetLeaderboard(LeaderboardTypes.LOCAL, () =>
        {
            Leaderboard.ShowLocal();
            // The player may be absent from the fetched board, so GetMe can return null.
            var me = MultiplayerManager.Leaderboard.GetLocal().GetMe();
            if (me != null)
            {
                yourPosition.text = me.Rank.ToString();
                yourRank.text = me.Cups.ToString();
            }
            else
            {
                yourPosition.text = string.Empty;
                yourRank.text = string.Empty;
            }
        });
    }

    /// <summary>
    /// Same flow as ToggleLocal, using the global board and ShowGlobal.
    /// </summary>
    private void ToggleGlobal(bool value)
    {
        if (!value) return;

        Leaderboard.Clear();
        MultiplayerManager.Leaderboard.SelectedType = LeaderboardTypes.GLOBAL;
        MultiplayerManager.GetLeaderboard(LeaderboardTypes.GLOBAL, () =>
         {
             Leaderboard.ShowGlobal();
             var me = MultiplayerManager.Leaderboard.GetGlobal().GetMe();
             if (me != null)
             {
                 yourPosition.text = me.Rank.ToString();
                 yourRank.text = me.Cups.ToString();
             }
             else
             {
                 yourPosition.text = string.Empty;
                 yourRank.text = string.Empty;
             }
         });
    }

    private void OnEnable()
    {
        // Setting isOn raises onValueChanged only when the value changes, so the explicit call
        // below loads the board even when local was already on.
        localToggle.isOn = true;
        ToggleLocal(localToggle.isOn);
    }
}
