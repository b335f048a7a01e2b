using System.Collections.Generic;

/// <summary>
/// One leaderboard's entries, best first.
/// </summary>
public class LeaderboardData
{
    public readonly List<LeaderboardEntry> Entries = new List<LeaderboardEntry>();
    private readonly string _playerID;

    public LeaderboardData(string playerID)
    {
        _playerID = playerID;
    }

    /// <summary>
    /// The local player's entry, or null when the board does not hold it.
    /// </summary>
    public LeaderboardEntry GetMe()
    {
        return Entries.Find(entry => entry.Id == _playerID);
    }
}
