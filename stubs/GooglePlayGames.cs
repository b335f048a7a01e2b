// Stand-in for the Google Play Games plug-in's types that the game's code names
// (GooglePlayGames, GooglePlayGames.BasicApi): a response status and a user profile, no service.
namespace GooglePlayGames.BasicApi
{
    /// <summary>Success values lie above zero, failures at zero or below.</summary>
    public enum ResponseStatus
    {
        Success = 1,
        Failed = 0,
        Timeout = -1,
    }
}

namespace GooglePlayGames
{
    [System.Serializable]
    public class PlayGamesUserProfile
    {
        public PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
        {
        }
    }
}
