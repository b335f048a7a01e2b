/*
 * Keeps the last loaded board of each type; Set replaces the previous one.
 */
using System.Collections.Generic;

/// <summary>
/// The leaderboards last loaded, by type.
/// </summary>
public class Leaderboards
{
    public LeaderboardTypes SelectedType;
    private readonly Dictionary<LeaderboardTypes, LeaderboardData> _boards = new Dictionary<LeaderboardTypes, LeaderboardData>();

    public void Set(LeaderboardTypes type, LeaderboardData board)
    {
        _boards[type] = board;
    }

    public LeaderboardData GetLocal()
    {
        // Throws KeyNotFoundException until a LOCAL board has been set.
        return _boards[LeaderboardTypes.LOCAL];
    }

    public LeaderboardData GetGlobal()
    {
        return _boards[LeaderboardTypes.GLOBAL];
    }
}
