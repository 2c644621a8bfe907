// A plain stand-in for the game's servers: the world's parts that the world nations cup, the world
// tour and the sponsor missions read and change, kept in memory with the rest of the world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// Each team's bid to coach a world cup nation: the nation and the fund bid so far.
        /// </summary>
        readonly Dictionary<long, KeyValuePair<ushort, long>> m_coachBids = new Dictionary<long, KeyValuePair<ushort, long>>();

        /// <summary>
        /// The team's coach bid, nation 0 and no fund before its first.
        /// </summary>
        public KeyValuePair<ushort, long> CoachBid(long serialTeam)
        {
            KeyValuePair<ushort, long> bid;
            return m_coachBids.TryGetValue(serialTeam, out bid) ? bid : new KeyValuePair<ushort, long>(0, 0);
        }

        public void SetCoachBid(long serialTeam, ushort indexNation, long n64Fund)
        {
            m_coachBids[serialTeam] = new KeyValuePair<ushort, long>(indexNation, n64Fund);
        }

        /// <summary>
        /// Each team's sponsor missions: the world file's (T_stSponsorMission) are the first
        /// account's team's; another team starts with none.
        /// </summary>
        readonly Dictionary<long, List<JsonObject>> m_sponsorMissions = new Dictionary<long, List<JsonObject>>();

        public List<JsonObject> SponsorMissions(long serialTeam)
        {
            List<JsonObject> missions;
            if (!m_sponsorMissions.TryGetValue(serialTeam, out missions))
                m_sponsorMissions[serialTeam] = missions = serialTeam == (long)FirstAccount["m_serialTeam"] ? Records("T_stSponsorMission") : new List<JsonObject>();
            return missions;
        }

        /// <summary>
        /// The serial of the season in progress (the latest of T_stSeasonInfo).
        /// </summary>
        public int CurrentSeason()
        {
            return Records("T_stSeasonInfo").Select(x => (int)WorldValues.Number(x["m_serialSeason"])).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// A date of the world file as a DateTime.
        /// </summary>
        public static DateTime Date(JsonNode node)
        {
            var date = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), node);
            DateTime value;
            T_MINIDATETIME.Minidate2Datetime(ref date, out value);
            return value;
        }

        /// <summary>
        /// Whether now lies in the world cup's period of that type (T_stWorldcupDate).
        /// </summary>
        public bool InWorldcupPeriod(eWorldcupTimeType type)
        {
            return Records("T_stWorldcupDate").Any(x => x["m_eWorldcupTimeType"].GetValue<string>() == type.ToString() && Date(x["m_dateBegin"]) <= DateTime.Now && DateTime.Now < Date(x["m_dateEnd"]));
        }

        /// <summary>
        /// A record as the struct of its class.
        /// </summary>
        public object Struct(Type type, JsonObject record)
        {
            return Build(type, record, true, new List<Leaf>());
        }

        /// <summary>
        /// The world file's values for a reply class (its first "replies" entry), which a request
        /// may change: the world tour's tickets.
        /// </summary>
        public JsonObject ReplyValues(string replyName)
        {
            List<JsonObject> entries;
            return m_replies.TryGetValue(replyName, out entries) ? entries.FirstOrDefault() : null;
        }
    }
}
