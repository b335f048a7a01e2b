/*
 * Serializable multiplayer profile holding a player's name, id and avatar URL, constructed only
 * inside its assembly.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    using System;

    [Serializable]
    public class Player : PlayGamesUserProfile
    {
        internal Player(string displayName, string playerId, string avatarUrl)
            : base(displayName, playerId, avatarUrl)
        {
        }
    }
}
