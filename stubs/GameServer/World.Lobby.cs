// Part of a plain stand-in for the game's servers: the lobby's megaphone messages, made from the
// world's records.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// The megaphone kind the client shows for a free agent (eStatusMegaPhone_FA_Info).
        /// </summary>
        const byte MegaphoneFAInfo = 2;

        /// <summary>
        /// The megaphone of an offer for an FA player: the account's team and the FA player's licence
        /// player; null when the world has no such FA player or the account no team.
        /// </summary>
        public CPT_MEGAPHONE_BU_NT_MESSAGE FAOfferMegaphone(JsonObject account, int serialFAPlayer)
        {
            JsonObject faPlayer = Records("T_stFA_PlayerInfo").FirstOrDefault(x => (long)x["m_serialFAPlayer"] == serialFAPlayer);
            JsonObject team = Team(account);
            if (faPlayer == null || team == null)
                return null;
            var message = new CPT_MEGAPHONE_BU_NT_MESSAGE { m_byType = MegaphoneFAInfo };
            message.m_vecTeam.Add(Build(typeof(T_stTeamInfoBasic), team, true, new List<Leaf>()));
            message.m_vecPlayer.Add(new T_stPlayerInfoBasic { m_indexLicensePlayer = (ushort)(long)faPlayer["m_nProtoLicensePlayer"] });
            return message;
        }
    }
}
