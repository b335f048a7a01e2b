using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lists a leaderboard in its Text, a line an entry: rank, name, cups.
/// </summary>
public class LeaderboardTabBehaviour : MonoBehaviour
{
    public void Clear()
    {
        GetComponentInChildren<Text>().text = string.Empty;
    }

    public void ShowLocal()
    {
        Show(MultiplayerManager.Leaderboard.GetLocal());
    }

    public void ShowGlobal()
    {
        Show(MultiplayerManager.Leaderboard.GetGlobal());
    }

    private void Show(LeaderboardData board)
    {
        string lines = string.Empty;
        foreach (LeaderboardEntry entry in board.Entries)
        {
            lines += entry.Rank + ". " + entry.Name + " " + entry.Cups + "\n";
        }
        GetComponentInChildren<Text>().text = lines;
    }
}
