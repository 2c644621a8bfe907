// Part of a plain stand-in for the game's servers: the world's parts that the interview, the club
// news (real-time events) and the mailbox read and change. An interview, its answers and their
// rewards come from the client's data tables (hdInterview, hdInterviewStep, hdRewardGroup, hdReward
// and the config values), as do a club news event's answers (hdRealEvent_Step), which each team
// keeps for itself; mails pay what their reward XML names, and a random player ticket brings a
// licence player. A team holds interviewCountMax interviews and gains
// interviewCountIncreasePerHour an hour; the answered ones are kept as T_stInterview_History
// records with the serials of their team and player beside them, and the coach's keep mark.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// A team's interviews: how many it held at the last update, and the interview invoked and
        /// not yet answered (its player, index and the key its answer must bring back).
        /// </summary>
        class TeamInterview
        {
            public int nCount;
            public DateTime dateLastUpdate;
            public long serialPlayer;
            public ushort indexInvoked;
            public int nAnswerKey;
        }

        readonly Dictionary<long, TeamInterview> m_teamInterviews = new Dictionary<long, TeamInterview>();
        readonly Random m_answerKeys = new Random();

        static long NewsNumber(JsonNode node)
        {
            return node == null ? 0 : (long)WorldValues.Number(node);
        }

        static JsonNode NewsDate(DateTime date)
        {
            T_MINIDATETIME mini;
            T_MINIDATETIME.Datetime2Minidate(ref date, out mini);
            return WorldValues.ToJson(mini);
        }

        static DateTime NewsDate(JsonNode node)
        {
            var mini = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), node);
            DateTime date;
            T_MINIDATETIME.Minidate2Datetime(ref mini, out date);
            return date;
        }

        /// <summary>
        /// A config value of the data tables (hdConfigValue), by its name.
        /// </summary>
        float NewsConfig(string strName)
        {
            return Tables.GetConfigValue(strName);
        }

        /// <summary>
        /// Pays a reward group's money rewards (hdReward type 1, its first parameter) to the team.
        /// </summary>
        public void PayRewardGroup(JsonObject account, int indexRewardGroup)
        {
            hdRewardGroup group = TableRow<hdRewardGroup>(TTYPE.eData_RewardGroup, indexRewardGroup);
            if (group == null)
                return;
            foreach (hdReward reward in group.m_linkReward.GetLinked().OfType<hdReward>().Where(x => x.m_nRewardType == 1))
                Spend(account, -reward.m_nRewardParam1, 0);
        }

        #region interview

        TeamInterview TeamInterviews(JsonObject account)
        {
            TeamInterview interview;
            if (!m_teamInterviews.TryGetValue((long)account["m_serialTeam"], out interview))
                m_teamInterviews[(long)account["m_serialTeam"]] = interview = new TeamInterview { nCount = (int)NewsConfig("interviewCountMax"), dateLastUpdate = DateTime.Now };
            return interview;
        }

        /// <summary>
        /// The interviews a team holds now: those of the last update and the ones gained by the
        /// minute since, up to the most it holds, as the client counts them
        /// (appDataInterview.GetRealInterviewCount).
        /// </summary>
        int InterviewCount(TeamInterview interview, DateTime now)
        {
            int nMinutes = (int)(now - interview.dateLastUpdate).TotalMinutes;
            return Math.Min((int)NewsConfig("interviewCountMax"), (int)(interview.nCount + nMinutes * (NewsConfig("interviewCountIncreasePerHour") / 60)));
        }

        /// <summary>
        /// A player's interview history: the team's interviews and their last update, and the
        /// player's answered interviews; refused for another team's player.
        /// </summary>
        public ERRORCODE_PACKET InterviewHistory(JsonObject account, long serialPlayer, out byte byCount, out T_MINIDATETIME dateLastUpdate, out List<object> history)
        {
            TeamInterview interview = TeamInterviews(account);
            byCount = (byte)interview.nCount;
            DateTime date = interview.dateLastUpdate;
            T_MINIDATETIME.Datetime2Minidate(ref date, out dateLastUpdate);
            history = InterviewRecords(account, serialPlayer).Select(x => Build(typeof(T_stInterview_History), x, true, new List<Leaf>())).ToList();
            return TeamPlayer(account, serialPlayer) == null ? ERRORCODE_PACKET.ERRORCODE_INTERVIEW_NOT_EXIST_PLAYER : ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        IEnumerable<JsonObject> InterviewRecords(JsonObject account, long serialPlayer)
        {
            return Records("T_stInterview_History").Where(x => NewsNumber(x["m_serialTeam"]) == (long)account["m_serialTeam"] && NewsNumber(x["m_serialPlayer"]) == serialPlayer);
        }

        /// <summary>
        /// Interviews a player of the team: refused while the team holds no interview; invokes the
        /// interview (hdInterview) whose satisfaction range holds the player's, with a new answer
        /// key. The team holds one interview less from now.
        /// </summary>
        public ERRORCODE_PACKET Interview(JsonObject account, long serialPlayer, out ushort indexInvoked, out byte byCount, out T_MINIDATETIME dateLastUpdate, out int nAnswerKey)
        {
            DateTime now = DateTime.Now;
            TeamInterview interview = TeamInterviews(account);
            indexInvoked = 0;
            nAnswerKey = 0;
            JsonObject player = TeamPlayer(account, serialPlayer);
            byte bySatisfaction = player == null ? (byte)0 : (byte)NewsNumber(player["m_bySatisfaction"]);
            hdInterview invoked = TableRows<hdInterview>(TTYPE.eData_Interview_Interview).FirstOrDefault(x => x.m_byStisfactionBegin <= bySatisfaction && bySatisfaction <= x.m_byStisfactionEnd);
            int nCount = InterviewCount(interview, now);
            ERRORCODE_PACKET eError = player == null ? ERRORCODE_PACKET.ERRORCODE_INTERVIEW_NOT_EXIST_PLAYER
                : nCount <= 0 ? ERRORCODE_PACKET.ERRORCODE_INTERVIEW_TRY_LATER
                : invoked == null ? ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_INTERVIEW : ERRORCODE_PACKET.ERRORCODE_SUCCESS;
            if (eError == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                interview.nCount = nCount - 1;
                interview.dateLastUpdate = now;
                interview.serialPlayer = serialPlayer;
                interview.indexInvoked = indexInvoked = invoked.GetIndex();
                interview.nAnswerKey = nAnswerKey = m_answerKeys.Next(1, int.MaxValue);
            }
            byCount = (byte)interview.nCount;
            DateTime date = interview.dateLastUpdate;
            T_MINIDATETIME.Datetime2Minidate(ref date, out dateLastUpdate);
            return eError;
        }

        /// <summary>
        /// Answers the interview invoked for the player: the index and key must be those it was
        /// invoked with, and the answer one of its steps' (hdInterviewStep); the team gets the
        /// step's reward group and a reviewable interview (m_byIsReview) joins the player's history,
        /// which keeps its last interviewHistoryCounts. The answered interview is given back.
        /// </summary>
        public ERRORCODE_PACKET AnswerInterview(JsonObject account, long serialPlayer, ushort indexInvoked, int nAnswerKey, byte byAnswerNumber, out T_stInterview_History answered, out int nRewardCost)
        {
            answered = new T_stInterview_History();
            nRewardCost = 0;
            TeamInterview interview;
            if (!m_teamInterviews.TryGetValue((long)account["m_serialTeam"], out interview) || interview.nAnswerKey == 0
                || interview.serialPlayer != serialPlayer || interview.indexInvoked != indexInvoked || interview.nAnswerKey != nAnswerKey)
                return ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_INTERVIEW;
            hdInterviewStep step = TableRows<hdInterviewStep>(TTYPE.eData_Interview_Step).FirstOrDefault(x => x.m_indexInterview == indexInvoked && x.m_byAnswerNumber != 0 && x.m_byAnswerNumber == byAnswerNumber);
            if (step == null)
                return ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_ANSWER;

            interview.nAnswerKey = 0;
            PayRewardGroup(account, step.m_indexRewardGroup);
            nRewardCost = step.m_nRewardCost;
            var record = new JsonObject { ["m_serialTeam"] = (long)account["m_serialTeam"], ["m_serialPlayer"] = serialPlayer, ["m_indexInterview"] = indexInvoked, ["m_byAnswerNumber"] = byAnswerNumber, ["m_dateInterview"] = NewsDate(interview.dateLastUpdate), ["m_byIsSave"] = 0 };
            hdInterview invoked = TableRow<hdInterview>(TTYPE.eData_Interview_Interview, indexInvoked);
            if (invoked != null && invoked.m_byIsReview == 1)
            {
                Records("T_stInterview_History").Add(record);
                List<JsonObject> history = InterviewRecords(account, serialPlayer).ToList();
                Records("T_stInterview_History").RemoveAll(history.Take(Math.Max(0, history.Count - (int)NewsConfig("interviewHistoryCounts"))).Contains);
            }
            answered = (T_stInterview_History)Build(typeof(T_stInterview_History), record, true, new List<Leaf>());
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Keeps or releases (byIsSave 1 or 0) an answered interview of the player's history, the
        /// one of the index and date the client shows; refused for none of the team's.
        /// </summary>
        public ERRORCODE_PACKET SaveInterview(JsonObject account, long serialPlayer, ushort indexInterview, T_MINIDATETIME dateInterview, byte byIsSave)
        {
            JsonObject record = InterviewRecords(account, serialPlayer).FirstOrDefault(x => NewsNumber(x["m_indexInterview"]) == indexInterview && NewsDate(x["m_dateInterview"]) == NewsDate(WorldValues.ToJson(dateInterview)));
            if (record == null)
                return ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_INTERVIEW;
            record["m_byIsSave"] = byIsSave;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        #endregion
        #region club news

        /// <summary>
        /// The team's club news events (T_stRealEventInfo) and its answers, which each team keeps
        /// for itself as it keeps its cheers and missions: the world file's are the first account's
        /// team's; another team starts with the world's events, none of them answered.
        /// </summary>
        public List<JsonObject> RealEvents(JsonObject account)
        {
            List<JsonObject> events = TeamRecords("T_stRealEventInfo", (long)account["m_serialTeam"]);
            if (events.Count == 0)
                foreach (JsonObject info in Records("T_stRealEventInfo").ToList())
                {
                    var copy = (JsonObject)info.DeepClone();
                    copy["m_byAnswerNumber"] = 0;
                    copy["m_dateAnswered"] = WorldValues.ToJson(new T_MINIDATETIME());
                    events.Add(copy);
                }
            return events;
        }

        /// <summary>
        /// The talkers of the team's club news events (the world file's): a player talker
        /// (eRETT_PlayerAll up to eRETT_Supporters) is the team's first player (the lowest serial).
        /// </summary>
        public List<JsonObject> RealEventTalkers(JsonObject account)
        {
            JsonObject player = Records("T_stPlayerInfo").Where(x => NewsNumber(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)account["m_serialTeam"]).MinBy(x => NewsNumber(x["m_stPlayerInfoBasic"]["m_serialPlayer"]));
            var talkers = Records("T_stRealEventTalker").Select(x => (JsonObject)x.DeepClone()).ToList();
            foreach (JsonObject talker in talkers.Where(x => player != null && NewsNumber(x["m_byTalkerType"]) >= (long)eRealEventTalkerType.eRETT_PlayerAll && NewsNumber(x["m_byTalkerType"]) < (long)eRealEventTalkerType.eRETT_Supporters))
                talker["m_strTalkerParam3"] = player["m_stPlayerInfoBasic"]["m_strPlayerName"].DeepClone();
            return talkers;
        }

        /// <summary>
        /// Answers the team's club news event (RealEvents) with one of its answers (hdRealEvent_Step
        /// of its step and answer number): refused once it is answered or past its final date; the
        /// team pays the answer's cost (the client's error 100 when it lacks the money) and gets its
        /// reward group, and the answer is kept. The team's money left is given back.
        /// </summary>
        public ERRORCODE_PACKET AnswerRealEvent(JsonObject account, long serialRealEvent, byte byEventStep, byte byAnswerNumber, out long n64RemainFund)
        {
            n64RemainFund = NewsNumber(Team(account)["m_n64Fund"]);
            DateTime now = DateTime.Now;
            JsonObject info = RealEvents(account).FirstOrDefault(x => NewsNumber(x["m_serialRealEvent"]) == serialRealEvent);
            if (info == null || NewsDate(info["m_dateAnswerFinal"]) <= now)
                return ERRORCODE_PACKET.ERRORCODE_REALEVENT_EXPIRED;
            if (NewsNumber(info["m_byAnswerNumber"]) != 0)
                return ERRORCODE_PACKET.ERRORCODE_REALEVENT_ALREADY_ANSWERED;
            hdRealEvent_Step step = TableRows<hdRealEvent_Step>(TTYPE.eData_RealEvent_Step).FirstOrDefault(x => x.m_indexRealEvent == NewsNumber(info["m_indexRealEvent"]) && x.m_nEventStep == byEventStep && x.m_nAnswerNumber != 0 && x.m_nAnswerNumber == byAnswerNumber);
            if (step == null)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_CONFIG;
            if (!Spend(account, step.m_nRewardCost, 0))
                return (ERRORCODE_PACKET)100;

            PayRewardGroup(account, step.m_indexRewardGroup);
            info["m_byAnswerNumber"] = byAnswerNumber;
            info["m_dateAnswered"] = NewsDate(now);
            n64RemainFund = NewsNumber(Team(account)["m_n64Fund"]);
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        #endregion

        #region mailbox

        /// <summary>
        /// Receives the team's mail of the serial, or all its mails for serial 0: a mail whose
        /// reward XML holds money (eRewardType_Money fund) or cash (eRewardType_Cash cash) pays it
        /// to the team, one of goods (eRewardType_ShopGoods protoShopGoods) gives the goods' items
        /// (hdShopGoodsElement: item and count), one of a player won in a bidding
        /// (eRewardType_ScoutPlayer, _FAPlayer, _MarketPlayer serialPlayer) brings him into the
        /// team (SignPlayer), and it leaves the world; other mails stay, and so do the won players'
        /// mails the squad (m_nPlayerMaxCount) has no room for. The serials received are given
        /// back; null when none is received and a won player's mail stays for want of room.
        /// </summary>
        public List<long> PopPosts(JsonObject account, long serialPost)
        {
            var popped = new List<long>();
            List<JsonObject> posts = Records("T_stPostInfo").Where(x => NewsNumber(x["m_serialTeam"]) == (long)account["m_serialTeam"] && (serialPost == 0 || NewsNumber(x["m_serialPost"]) == serialPost)).ToList();
            long nRoom = SquadRoom(account);
            bool isFull = false;
            foreach (JsonObject post in posts)
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml((string)post["m_xmlString"] ?? "<root/>");
                XmlElement money = doc.SelectSingleNode("/root/eRewardType_Money") as XmlElement;
                XmlElement cash = doc.SelectSingleNode("/root/eRewardType_Cash") as XmlElement;
                XmlElement goods = doc.SelectSingleNode("/root/eRewardType_ShopGoods") as XmlElement;
                XmlElement player = doc.SelectSingleNode("/root/eRewardType_ScoutPlayer | /root/eRewardType_FAPlayer | /root/eRewardType_MarketPlayer") as XmlElement;
                if (money == null && cash == null && goods == null && player == null)
                    continue;
                if (player != null && nRoom <= 0)
                {
                    isFull = true;
                    continue;
                }
                if (player != null)
                {
                    SignPlayer(Convert.ToInt64(player.GetAttribute("serialPlayer")), (long)account["m_serialTeam"]);
                    nRoom--;
                }
                if (goods != null)
                    GiveGoods(account, goods.GetAttribute("protoShopGoods") == "" ? 0 : Convert.ToInt32(goods.GetAttribute("protoShopGoods")));
                long n64Fund = money == null || money.GetAttribute("fund") == "" ? 0 : Convert.ToInt64(money.GetAttribute("fund"));
                long n64Cash = cash == null || cash.GetAttribute("cash") == "" ? 0 : Convert.ToInt64(cash.GetAttribute("cash"));
                Spend(account, -n64Fund, -n64Cash);
                Records("T_stPostInfo").Remove(post);
                popped.Add(NewsNumber(post["m_serialPost"]));
            }
            return isFull && popped.Count == 0 ? null : popped;
        }

        /// <summary>
        /// Opens one of the team's random player tickets (an item of eItemType_RandomPlayer):
        /// refused when the team holds none (ERRORCODE_RANDOM_PLAYER_FAILED) or its squad is full
        /// (m_nPlayerMaxCount); the ticket is taken and the team gets a player of an enabled licence
        /// row drawn at random, made as a new team's licence players are (LicensePlayer), who is
        /// given back.
        /// </summary>
        public ERRORCODE_PACKET PopRandomPlayer(JsonObject account, ushort indexItem, out JsonObject player)
        {
            player = null;
            hdItem row = TableRow<hdItem>(TTYPE.eData_Item, indexItem);
            JsonObject item = TeamItems(account).FirstOrDefault(x => NewsNumber(x["m_indexItem"]) == indexItem && NewsNumber(x["m_usAmounts"]) > 0);
            List<hdLicensePlayer> licenses = TableRows<hdLicensePlayer>(TTYPE.eData_LicensePlayer).Where(x => x.m_isEnable == 1).ToList();
            if (row == null || row.m_eItemType != eItemType.eItemType_RandomPlayer || item == null || licenses.Count == 0)
                return ERRORCODE_PACKET.ERRORCODE_RANDOM_PLAYER_FAILED;
            List<JsonObject> players = Records("T_stPlayerInfo");
            if (SquadRoom(account) <= 0)
                return ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER;

            item["m_usAmounts"] = NewsNumber(item["m_usAmounts"]) - 1;
            long serialPlayer = new[] { "T_stPlayerInfo", "T_stPlayerTrial", "T_stPlayerMultiTrade" }.SelectMany(Records).Max(x => (long?)NewsNumber(x["m_stPlayerInfoBasic"]["m_serialPlayer"])) ?? 0;
            players.Add(player = LicensePlayer(licenses[Random.Shared.Next(licenses.Count)], serialPlayer + 1, (long)account["m_serialTeam"]));
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        #endregion
    }
}
