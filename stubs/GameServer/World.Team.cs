// Part of a plain stand-in for the game's servers: the team's players and tactics as the squad,
// tactics and player requests change them.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// The player of that serial in the account's team, or null.
        /// </summary>
        public JsonObject TeamPlayer(JsonObject account, long serialPlayer)
        {
            return Records("T_stPlayerInfo").FirstOrDefault(x => (long)x["m_stPlayerInfoBasic"]["m_serialPlayer"] == serialPlayer
                && (long)x["m_stPlayerInfoBasic"]["m_serialTeam"] == (long)account["m_serialTeam"]);
        }

        /// <summary>
        /// Keeps the tactics a team sends as its own, in place of those it had: the players at
        /// their locations (a serial of 0 is a location left out, -1 an empty place of the
        /// formation), the formation, the team's strategy and the players' roles. A player not in
        /// the team, or one at two locations, refuses it and nothing changes.
        /// </summary>
        public ERRORCODE_PACKET SetTactics(JsonObject account, T_stTacticsTeam tactics)
        {
            long serialTeam = (long)account["m_serialTeam"];
            var serials = new HashSet<long>();
            var players = new JsonArray();
            for (int i = 0; i < tactics.m_vecTacticsPlayer.Length(); i++)
            {
                var player = (T_stTacticsPlayer)tactics.m_vecTacticsPlayer[i];
                if (player.m_serialPlayer == 0)
                    continue;
                if (player.m_serialPlayer > 0 && TeamPlayer(account, player.m_serialPlayer) == null)
                    return ERRORCODE_PACKET.ERRORCODE_TACTICS_INVALID_PLAYER;
                if (player.m_serialPlayer > 0 && !serials.Add(player.m_serialPlayer))
                    return ERRORCODE_PACKET.ERRORCODE_TACTICS_PLAYER_OVERLAP;
                players.Add(WorldValues.ToJson(player));
            }
            var record = (JsonObject)WorldValues.ToJson(tactics);
            record["m_serialTeam"] = serialTeam;
            record["m_vecTacticsPlayer"] = players;
            List<JsonObject> records = Records("T_stTacticsTeam");
            records.RemoveAll(x => (long)x["m_serialTeam"] == serialTeam);
            records.Add(record);
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }
    }
}
