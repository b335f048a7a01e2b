// Stand-in for the game's multiplayer server, held in this process: it keeps the players and
// answers leaderboard and name-change requests. No network is involved.
using System.Collections.Generic;
using System.Linq;

namespace MultiplayerServerStandIn
{
    public class ServerPlayer
    {
        public string Id, Name, Country;
        public int Cups;
    }

    public static class MultiplayerServer
    {
        private static readonly List<ServerPlayer> _players = new List<ServerPlayer>();

        public static void AddPlayer(string id, string name, string country, int cups)
        {
            _players.Add(new ServerPlayer { Id = id, Name = name, Country = country, Cups = cups });
        }

        public static void Clear() => _players.Clear();

        public static ServerPlayer GetPlayer(string id) => _players.FirstOrDefault(p => p.Id == id);

        /// <summary>Players ranked by cups: "GLOBAL" all of them, "LOCAL" those of the asking player's country.</summary>
        public static List<ServerPlayer> GetLeaderboard(string type, string askingPlayerId)
        {
            ServerPlayer asking = GetPlayer(askingPlayerId);
            return _players.Where(p => type == "GLOBAL" || (asking != null && p.Country == asking.Country))
                .OrderByDescending(p => p.Cups).ToList();
        }

        public static void SetName(string playerId, string name)
        {
            ServerPlayer player = GetPlayer(playerId);
            if (player != null) player.Name = name;
        }
    }
}
