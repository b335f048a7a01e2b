/// <summary>
/// One leaderboard line; GetLeaderboard numbers Rank from 1 by position.
/// </summary>
public class LeaderboardEntry
{
    public string Id;
    public string Name;
    public int Rank;
    public int Cups;
}
