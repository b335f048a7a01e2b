using System;
using MultiplayerServerStandIn;

/// <summary>
/// The player's multiplayer state and the requests to the multiplayer server.
/// </summary>
public static class MultiplayerManager
{
    public static int MPLevel = 1;
    public static string PlayerID = string.Empty;
    public static string PlayerName = string.Empty;
    public static int ChangedName;
    public static Leaderboards Leaderboard = new Leaderboards();

    /// <summary>
    /// Left by whoever opens the name popup; runs once.
    /// </summary>
    public static Action ChangeNameCallback;

    /// <summary>
    /// Asks the server for the board, keeps it, then calls onLoaded.
    /// </summary>
    public static void GetLeaderboard(LeaderboardTypes type, Action onLoaded)
    {
        var board = new LeaderboardData(PlayerID);
        foreach (ServerPlayer player in MultiplayerServer.GetLeaderboard(type.ToString(), PlayerID))
        {
            board.Entries.Add(new LeaderboardEntry { Id = player.Id, Name = player.Name, Cups = player.Cups, Rank = board.Entries.Count + 1 });
        }
        Leaderboard.Set(type, board);
        onLoaded();
    }

    public static void MPNameChange()
    {
        MultiplayerServer.SetName(PlayerID, PlayerName);
        CallChangeNameCallback();
    }

    public static void CallChangeNameCallback()
    {
        Action callback = ChangeNameCallback;
        ChangeNameCallback = null;
        if (callback != null)
        {
            callback();
        }
    }
}
