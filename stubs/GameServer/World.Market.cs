// Part of a plain stand-in for the game's servers: the markets' bookkeeping on the world's records
// (the scout's searches and auctions, the transfer market's sales, the FA market's offers).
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
        /// The scout's fee for one search (config requireMoney).
        /// </summary>
        public long ScoutFindFund
        {
            get { return (long)Tables.GetConfigValue("requireMoney"); }
        }

        /// <summary>
        /// Players one search finds at most, and the information it adds to its region.
        /// </summary>
        const int ScoutFindCount = 2;
        const int ScoutFindInformation = 10;

        /// <summary>
        /// The bids teams make are T_stScout_AuctionBettingTeam records: m_serialGoods names what is
        /// bid on (a scout player's goods serial, a transfer market sale's m_serialMarketPlayer, an
        /// FA player's m_serialFAPlayer; the world keeps the three apart), the rest is the bidding
        /// team and its money.
        /// </summary>
        const string Bid = "T_stScout_AuctionBettingTeam";

        /// <summary>
        /// A record as the struct the client reads.
        /// </summary>
        public object Record(Type type, JsonObject record)
        {
            return Build(type, record, true, new List<Leaf>());
        }

        public List<JsonObject> Bids(long serialGoods)
        {
            return Records(Bid).Where(x => Long(x["m_serialGoods"]) == serialGoods).OrderByDescending(x => Long(x["m_n64BettingMoney"])).ToList();
        }

        /// <summary>
        /// The cash an hdCashUse row of the type and first parameter asks (the last such row, as
        /// the client's transfer page reads them); 0 without one.
        /// </summary>
        public int CashUse(eCashUseType eType, float fParam1)
        {
            hdCashUse row = TableRows<hdCashUse>(TTYPE.eData_CashUse).LastOrDefault(x => x.m_eCashUseType == eType && x.m_fParam_1 == fParam1);
            return row == null ? 0 : (int)row.m_fCashValue;
        }

        /// <summary>
        /// The highest bid on the goods, 0 without bids.
        /// </summary>
        public long MaxBid(long serialGoods)
        {
            return Bids(serialGoods).Select(x => Long(x["m_n64BettingMoney"])).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// The account's team's bid on the goods: a team bids again by raising its own bid.
        /// </summary>
        public void AddBid(JsonObject account, long serialGoods, long n64Money)
        {
            JsonObject team = Team(account);
            JsonObject bid = Records(Bid).FirstOrDefault(x => Long(x["m_serialGoods"]) == serialGoods && Long(x["m_serialBettingTeam"]) == Long(team["m_serialTeam"]));
            if (bid == null)
                Records(Bid).Add(bid = new JsonObject { ["m_serialGoods"] = serialGoods, ["m_serialBettingTeam"] = Long(team["m_serialTeam"]) });
            bid["m_strBettingTeamName"] = (string)team["m_strTeamName"];
            bid["m_byTeamLevel"] = Long(team["m_byTeamLevel"]);
            bid["m_indexNation"] = Long(team["m_indexNation"]);
            bid["m_indexEmblem"] = Long(team["m_indexEmblem"]);
            bid["m_strManagerName"] = (string)team["m_strManagerName"];
            bid["m_n64BettingMoney"] = n64Money;
        }

        /// <summary>
        /// The account's team's bid on the goods, 0 without one.
        /// </summary>
        public long OwnBid(JsonObject account, long serialGoods)
        {
            return Bids(serialGoods).Where(x => Long(x["m_serialBettingTeam"]) == (long)account["m_serialTeam"]).Select(x => Long(x["m_n64BettingMoney"])).DefaultIfEmpty(0).First();
        }

        /// <summary>
        /// A bid given back: a mail of its money to the account's team
        /// (eRewardReason_TradeMarket_ReturnPrice), paid when the team receives it.
        /// </summary>
        public void ReturnBid(JsonObject account, long n64Money)
        {
            PostMail(account, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_TradeMarket_ReturnPrice, "fund=\"" + n64Money + "\"");
        }

        /// <summary>
        /// A mail to the account's team: its reward type's element in the reward XML, with the
        /// attributes given and the reason.
        /// </summary>
        void PostMail(JsonObject account, eRewardType eType, eRewardReason eReason, string strAttributes)
        {
            List<JsonObject> posts = Records("T_stPostInfo");
            posts.Add(new JsonObject
            {
                ["m_serialPost"] = posts.Select(x => Long(x["m_serialPost"])).DefaultIfEmpty(7000).Max() + 1,
                ["m_serialTeam"] = (long)account["m_serialTeam"],
                ["m_eRewardType"] = eType.ToString(),
                ["m_eRewardReason"] = eReason.ToString(),
                ["m_xmlString"] = "<root><" + eType + " " + strAttributes + " indexRewardGroup=\"0\" reasonType=\"" + eReason.ToString().Substring("eRewardReason_".Length) + "\"/></root>",
                ["m_datePushDate"] = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now"))),
                ["m_datePopDate"] = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now+7d"))),
            });
        }

        /// <summary>
        /// The bids on the goods as the transfer and FA markets send them, highest first.
        /// </summary>
        public IEnumerable<object> TradeBettingTeams(long serialGoods)
        {
            return Bids(serialGoods).Select(x => Build(typeof(T_stTrade_BettingTeam), x, true, new List<Leaf>()));
        }

        #region ends of the biddings

        /// <summary>
        /// The goods whose bidding has ended and been settled (SettleMarkets), or been bought out.
        /// </summary>
        readonly HashSet<long> m_settled = new HashSet<long>();

        /// <summary>
        /// Settles once each bidding whose end has passed: a scout auction's (m_dateEndBetting), a
        /// transfer sale's (m_dateEnd) and the FA market's (its period's m_dateEnd). The best bid's
        /// team gets its player by mail (eRewardType_ScoutPlayer, _MarketPlayer, _FAPlayer), who
        /// waits in no team until the mail is taken (PopPosts); each other bid goes back to its
        /// team by mail (eRewardReason_Scout_ReturnPrice, _TradeMarket_ReturnPrice,
        /// _FA_ReturnPrice); a sale's seller is paid the best bid as a buyout pays him, and a won FA
        /// player's card names the best bid's team, its nation, emblem and bid, and keeps how many
        /// teams bid (m_nBidders). A sale that ends with no bid leaves its player with the seller,
        /// as a cancelled one does.
        /// </summary>
        public void SettleMarkets()
        {
            foreach (JsonObject scout in Records("T_stScout_PlayerAbil").Where(x => x["m_infoGoods"]?["m_dateEndBetting"] != null && Date(x["m_infoGoods"]["m_dateEndBetting"]) <= DateTime.Now))
                SettleBids(Long(scout["m_infoGoods"]["m_serialGoods"]), eRewardType.eRewardType_ScoutPlayer, eRewardReason.eRewardReason_Scout_ReturnPrice, best => best == null ? null : ScoutedPlayer(scout));
            foreach (JsonObject sale in Records("T_stTradeMarket_PlayerList").Where(x => !IsOpen(x)).ToList())
                SettleBids(Long(sale["m_serialMarketPlayer"]), eRewardType.eRewardType_MarketPlayer, eRewardReason.eRewardReason_TradeMarket_ReturnPrice, best => EndMarketSale(sale, best));
            if (Records("T_stFA_Info").Any(x => Date(x["m_dateEnd"]) <= DateTime.Now))
                foreach (JsonObject fa in Records("T_stFA_PlayerInfo").ToList())
                {
                    int nBidders = Bids(Long(fa["m_serialFAPlayer"])).Count;
                    SettleBids(Long(fa["m_serialFAPlayer"]), eRewardType.eRewardType_FAPlayer, eRewardReason.eRewardReason_FA_ReturnPrice, best =>
                    {
                        if (best == null)
                            return null;
                        fa["m_nBidders"] = nBidders;
                        fa["m_strSuccessfulTeamName"] = (string)best["m_strBettingTeamName"];
                        fa["m_successfulTeamBettingMoney"] = Long(best["m_n64BettingMoney"]);
                        fa["m_indexNation"] = Long(best["m_indexNation"]);
                        fa["m_indexEmblem"] = Long(best["m_indexEmblem"]);
                        return LicensePlayer(TableRow<hdLicensePlayer>(TTYPE.eData_LicensePlayer, (int)Long(fa["m_nProtoLicensePlayer"])), NewPlayerSerial(), 0);
                    });
                }
        }

        /// <summary>
        /// The bids on the goods settled once: the others' bids go back by mail (eReturn), and the
        /// player the best bid wins (given the best bid, or null without one; null for none) waits
        /// in no team, his mail (eType) with his name and serial sent to the best bid's team.
        /// </summary>
        void SettleBids(long serialGoods, eRewardType eType, eRewardReason eReturn, Func<JsonObject, JsonObject> winner)
        {
            if (!m_settled.Add(serialGoods))
                return;
            List<JsonObject> bids = Bids(serialGoods), outbid = bids.Skip(1).ToList();
            foreach (JsonObject bid in outbid)
                PostMail(new JsonObject { ["m_serialTeam"] = Long(bid["m_serialBettingTeam"]) }, eRewardType.eRewardType_Money, eReturn, "fund=\"" + Long(bid["m_n64BettingMoney"]) + "\"");
            Records(Bid).RemoveAll(outbid.Contains);
            JsonObject player = winner(bids.FirstOrDefault());
            if (player == null)
                return;
            if (!Records("T_stPlayerInfo").Contains(player))
                Records("T_stPlayerInfo").Add(player);
            player["m_stPlayerInfoBasic"]["m_serialTeam"] = 0;
            player["m_stPlayerInfoBasic"]["m_eLocationPlayer"] = "LOC_NONE";
            PostMail(new JsonObject { ["m_serialTeam"] = Long(bids[0]["m_serialBettingTeam"]) }, eType, eRewardReason.eRewardReason_Invalid, "playerName=\"" + System.Security.SecurityElement.Escape((string)player["m_stPlayerInfoBasic"]["m_strPlayerName"]) + "\" serialPlayer=\"" + Long(player["m_stPlayerInfoBasic"]["m_serialPlayer"]) + "\"");
        }

        /// <summary>
        /// A player of the world (one waiting in no team, by his mail's serialPlayer) joins the
        /// team, in no place of it, wearing a free number of the team's (FreeNumber).
        /// </summary>
        public void SignPlayer(long serialPlayer, long serialTeam)
        {
            JsonObject player = Records("T_stPlayerInfo").FirstOrDefault(x => Long(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == serialPlayer);
            if (player == null)
                return;
            player["m_byUniformNumber"] = FreeNumber(serialTeam);
            player["m_stPlayerInfoBasic"]["m_serialTeam"] = serialTeam;
            player["m_stPlayerInfoBasic"]["m_eLocationPlayer"] = "LOC_NONE";
            player["m_eStatusPlayer"] = "eStatusPlayer_Normal";
        }

        /// <summary>
        /// A serial no player of the world has.
        /// </summary>
        long NewPlayerSerial()
        {
            return (new[] { "T_stPlayerInfo", "T_stPlayerTrial", "T_stPlayerMultiTrade" }.SelectMany(Records).Max(x => (long?)Long(x["m_stPlayerInfoBasic"]["m_serialPlayer"])) ?? 0) + 1;
        }

        #endregion

        #region scout

        public JsonObject ScoutPlayer(long serialScoutPlayer)
        {
            return Records("T_stScout_PlayerAbil").FirstOrDefault(x => Long(x["m_serialScoutPlayer"]) == serialScoutPlayer);
        }

        static bool IsFound(JsonObject scoutPlayer)
        {
            return scoutPlayer["m_dateFound"] != null;
        }

        /// <summary>
        /// A scout player as the client reads it, its goods with the bids on them.
        /// </summary>
        public T ScoutPlayerInfo<T>(JsonObject scoutPlayer) where T : T_stScout_PlayerBasic
        {
            var player = (T)Build(typeof(T), scoutPlayer, true, new List<Leaf>());
            player.m_infoGoods.m_n64MaxBettingMoney = MaxBid(player.m_infoGoods.m_serialGoods);
            foreach (JsonObject bid in Bids(player.m_infoGoods.m_serialGoods))
                player.m_infoGoods.m_vecBettingTeam.Add(Build(typeof(T_stScout_AuctionBettingTeam), bid, true, new List<Leaf>()));
            return player;
        }

        /// <summary>
        /// A search in the region: the first players not found yet are found now (nMore more than a
        /// search finds); the region and its group count them and gain information (nMoreInformation
        /// more). Returns the found ones, then the next player still hidden, which the client always
        /// reads as the last entry (it shows it when none is found): an empty one when none is left.
        /// </summary>
        public List<JsonObject> ScoutFind(ushort indexScoutRegion, int nMore, int nMoreInformation, out int nCurrentInformation)
        {
            List<JsonObject> hidden = Records("T_stScout_PlayerAbil").Where(x => Long(x["m_indexScoutRegion"]) == indexScoutRegion && !IsFound(x)).ToList();
            List<JsonObject> found = hidden.Take(ScoutFindCount + nMore).ToList();
            JsonNode now = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now")));
            foreach (JsonObject player in found)
                player["m_dateFound"] = now.DeepClone();

            JsonObject region = Records("T_stScout_RegionInfo").FirstOrDefault(x => Long(x["m_indexScoutRegion"]) == indexScoutRegion);
            nCurrentInformation = 0;
            if (region != null)
            {
                region["m_usFoundPlayerCount"] = Long(region["m_usFoundPlayerCount"]) + found.Count;
                region["m_usCurrentInformation"] = nCurrentInformation = (int)Long(region["m_usCurrentInformation"]) + ScoutFindInformation + nMoreInformation;
            }
            foreach (JsonObject group in Records("T_stScout_RegionGroupInfo").Where(x => Long(x["m_indexScoutRegion"]) == indexScoutRegion))
                group["m_usFoundPlayerCount"] = Long(group["m_usFoundPlayerCount"]) + found.Count;

            return found.Concat(hidden.Skip(found.Count).Take(1).DefaultIfEmpty(new JsonObject())).ToList();
        }

        /// <summary>
        /// The players found in the region so far, in the order they were found.
        /// </summary>
        public List<JsonObject> ScoutFound(ushort indexScoutRegion)
        {
            return Records("T_stScout_PlayerAbil").Where(x => Long(x["m_indexScoutRegion"]) == indexScoutRegion && IsFound(x)).ToList();
        }

        /// <summary>
        /// A scout player as a new player of the world, converted as the client converts one
        /// (ScoutUI.GetConvertPlayerInfo: his price, picture, licence, nation, name, age, year,
        /// positions, abilities, talents, body, experience, club, best position and average), and
        /// made as a new team's players are beside that (OfferPlayers): normal, of the first kind,
        /// from this season on a contract of three, retiring at the creation's licence rows' age,
        /// with an empty skill slot, paid.
        /// </summary>
        JsonObject ScoutedPlayer(JsonObject scout)
        {
            var abil = (T_stScout_PlayerAbil)Record(typeof(T_stScout_PlayerAbil), scout);
            int season = CurrentSeason();
            var player = new T_stPlayerInfo
            {
                m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal, m_nPrice = (int)abil.m_n64CostPrice, m_nProtoNation = abil.m_indexNation, m_wYear = abil.m_usYear,
                m_byHeight = abil.m_byHeight, m_byWeight = abil.m_byWeight, m_eFoot = abil.m_eFoot, m_byExperienceLevel = abil.m_byExperienceLevel, m_nExp = abil.m_nExp, m_nProtoClub = abil.m_nProtoClub,
                m_ePlayerKind = ePlayerKind.ePlayerKind_1, m_bySatisfaction = 80, m_byTeamWork = 50, m_nContractStartSeason = season, m_nContractEndSeason = season + 2,
                m_byRetirementAge = TableRows<hdLicensePlayer>(TTYPE.eData_LicensePlayer).Where(x => x.m_isCreateTeam == 1).Select(x => x.m_byRetirementAge.boundaryMax).DefaultIfEmpty().Max(),
            };
            // m_byPos_ST to the position's m_POS_ST, m_byAb_att_Pass to the ability's (or talent's) ab_att_Pass.
            foreach (System.Reflection.FieldInfo field in typeof(T_stScout_PlayerAbil).GetFields().Where(x => x.Name.StartsWith("m_byPos_") || x.Name.StartsWith("m_byAb_")))
            {
                object part = field.Name.StartsWith("m_byPos_") ? player.m_stPosition : field.Name.StartsWith("m_byAb_tal_") ? player.m_stPlayerTalent : player.m_stAbility;
                part.GetType().GetField(field.Name.StartsWith("m_byPos_") ? "m_POS_" + field.Name.Substring(8) : "ab_" + field.Name.Substring(7)).SetValue(part, field.GetValue(abil));
            }
            T_stPlayerInfoBasic basic = player.m_stPlayerInfoBasic;
            basic.m_serialPlayer = NewPlayerSerial();
            basic.m_strPlayerName = abil.m_strPlayerName;
            basic.m_indexLicensePlayer = abil.m_indexLicensePlayer;
            basic.m_ePlayerType = abil.m_indexLicensePlayer == 0 ? ePlayerType.ePlayerType_Virtual : ePlayerType.ePlayerType_License;
            basic.m_indexImg = abil.m_indexImg;
            basic.m_byAge = abil.m_byAge;
            basic.m_byStamina = 100;
            basic.m_nSerialSeason = season;
            basic.m_fAvgAbility = abil.m_fAvgAbil;
            basic.m_eBestPosition = abil.m_eBestPosition;
            player.m_vecPlayerSkill.Add(new T_stPlayerSkill());
            player.m_nAnnualSalary = Salary(player);
            return (JsonObject)WorldValues.ToJson(player);
        }

        /// <summary>
        /// The season's bids each team made (m_byMaxBettingCount, as the client counts them): the
        /// world file's season record holds its first team's, a team founded since has made none.
        /// </summary>
        readonly Dictionary<long, long> m_scoutBids = new Dictionary<long, long>();

        public long ScoutBidCount(JsonObject account)
        {
            long serialTeam = (long)account["m_serialTeam"], nBids;
            if (!m_scoutBids.TryGetValue(serialTeam, out nBids) && serialTeam == Long(m_newTeam["m_serialTeam"]))
                nBids = Records("T_stScout_SeasonInfo").Select(x => Long(x["m_byMaxBettingCount"])).DefaultIfEmpty(0).Max();
            return nBids;
        }

        /// <summary>
        /// Whether the team's bids this season leave one more of the offers a season starts with
        /// (config initialBettingCount).
        /// </summary>
        public bool CanScoutBid(JsonObject account)
        {
            return ScoutBidCount(account) < Tables.GetConfigValue("initialBettingCount");
        }

        /// <summary>
        /// A bid is one more of the team's bids this season.
        /// </summary>
        public void CountScoutBid(JsonObject account)
        {
            m_scoutBids[(long)account["m_serialTeam"]] = ScoutBidCount(account) + 1;
        }

        #endregion

        #region coach skills

        /// <summary>
        /// The coach skills each team used: the day of its last use and the skills used that day.
        /// </summary>
        readonly Dictionary<long, KeyValuePair<DateTime, int>> m_skillUses = new Dictionary<long, KeyValuePair<DateTime, int>>();

        static bool IsSkillOf(hdSkill skill, eSkillLoadingGroup eGroup)
        {
            return skill != null && skill.m_eLoadingGroup == (ushort)eGroup;
        }

        /// <summary>
        /// The account's team's friends (not the requests sent or received) as its coaches.
        /// </summary>
        IEnumerable<JsonObject> Coaches(JsonObject account)
        {
            List<long> accepted = AcceptedFriends((long)account["m_serialTeam"]);
            return Friends((long)account["m_serialTeam"]).Where(x => accepted.Contains(Long(x["m_infoFriend"]["m_serialTeam"])));
        }

        /// <summary>
        /// The account's team's coaches as T_stSkill_Usable, each with its team's skills
        /// (T_stSkill_Info records) whose hdSkill row is of the loading group.
        /// </summary>
        public List<object> UsableSkills(JsonObject account, eSkillLoadingGroup eGroup)
        {
            var coaches = new List<object>();
            foreach (JsonObject friend in Coaches(account))
            {
                var coach = (T_stSkill_Usable)Record(typeof(T_stSkill_Usable), friend);
                var skills = Enumerable.Range(0, coach.m_vecSkill.Length()).Select(i => (T_stSkill_Info)coach.m_vecSkill[i]);
                WorldValues.FillVector(coach, typeof(T_stSkill_Usable).GetField("m_vecSkill"), skills.Where(x => IsSkillOf(TableRow<hdSkill>(TTYPE.eData_Skill, x.m_indexSkill), eGroup)).ToList());
                coaches.Add(coach);
            }
            return coaches;
        }

        /// <summary>
        /// The coach skills the account's team used today, and the day it last used one (today
        /// when never).
        /// </summary>
        int SkillsUsedToday(JsonObject account, out DateTime dateUsed)
        {
            KeyValuePair<DateTime, int> uses;
            if (!m_skillUses.TryGetValue((long)account["m_serialTeam"], out uses))
                uses = new KeyValuePair<DateTime, int>(DateTime.Now, 0);
            dateUsed = uses.Key;
            return uses.Key.Date == DateTime.Today ? uses.Value : 0;
        }

        /// <summary>
        /// The coach skills the account's team may still use today (config skillUsableCountOnDay).
        /// </summary>
        public int UsableSkillCount(JsonObject account, out DateTime dateUsed)
        {
            return (int)Tables.GetConfigValue("skillUsableCountOnDay") - SkillsUsedToday(account, out dateUsed);
        }

        public void UseSkills(JsonObject account, int nCount)
        {
            DateTime dateUsed;
            m_skillUses[(long)account["m_serialTeam"]] = new KeyValuePair<DateTime, int>(DateTime.Now, SkillsUsedToday(account, out dateUsed) + nCount);
        }

        /// <summary>
        /// The effect of a coach's usable skill of the loading group: the hdEffect row its hdSkill
        /// row links for its level; null for another skill.
        /// </summary>
        public hdEffect CoachSkillEffect(JsonObject account, uint serialSkill, eSkillLoadingGroup eGroup)
        {
            List<long> friends = AcceptedFriends((long)account["m_serialTeam"]);
            JsonObject skill = Records("T_stSkill_Info").FirstOrDefault(x => Long(x["m_serialSkill"]) == serialSkill && friends.Contains(Long(x["m_serialTeam"])) && Long(x["m_byIsUsable"]) == 1);
            hdSkill row = skill == null ? null : TableRow<hdSkill>(TTYPE.eData_Skill, (int)Long(skill["m_indexSkill"]));
            if (!IsSkillOf(row, eGroup))
                return null;
            return row.m_linkEffect.GetLinked().OfType<hdEffect>().FirstOrDefault(x => x.m_byEffectLevel == Long(skill["m_bySkillLevel"]));
        }

        /// <summary>
        /// Coaches' recovery skills or the team's recovery items used on one of its players
        /// (CPT_SKILL_UB_RQ_USE_DOCTOR): each skill's effect at its level, or the effect an item
        /// names (m_nParam1), of the request's group, adds its m_fParam01 to his stamina or
        /// satisfaction (up to 100) or hours to his injury's end. The skills count among the team's
        /// coach skills of the day and each item is taken. The change, or an error and nothing done.
        /// </summary>
        public ERRORCODE_PACKET UseDoctor(JsonObject account, CPT_SKILL_UB_RQ_USE_DOCTOR request, out int nDelta)
        {
            nDelta = 0;
            eSkillLoadingGroup eGroup = request.m_eSkillLoadingGroup;
            JsonObject player = TeamPlayer(account, request.m_serialPlayer);
            var items = Enumerable.Range(0, request.m_vecItem.Length()).Select(i => TeamItems(account).FirstOrDefault(x => Long(x["m_indexItem"]) == ((T_stItem_Use)request.m_vecItem[i]).m_indexItem && Long(x["m_usAmounts"]) > 0)).ToList();
            var effects = Enumerable.Range(0, request.m_vecSkill.Length()).Select(i => CoachSkillEffect(account, ((T_stSkill_Use)request.m_vecSkill[i]).m_serialSkill, eGroup)).ToList();
            effects.AddRange(items.Select(x => x == null ? null : TableRow<hdEffect>(TTYPE.eData_Effect, TableRow<hdItem>(TTYPE.eData_Item, (int)Long(x["m_indexItem"])).m_nParam1)));
            if (player == null)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            if (effects.Count == 0 || eGroup < eSkillLoadingGroup.eSkillLoadingGroup_Injury || eGroup > eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction || effects.Any(x => x == null || !IsSkillOf(x.m_linkSkill.GetFirstData() as hdSkill, eGroup)))
                return ERRORCODE_PACKET.ERRORCODE_SKILL_USE_FAILED;
            DateTime dateUsed;
            if (request.m_vecSkill.Length() > UsableSkillCount(account, out dateUsed))
                return ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT;
            nDelta = (int)effects.Sum(x => x.m_fParam01);
            if (eGroup == eSkillLoadingGroup.eSkillLoadingGroup_Injury)
                player["m_stInjuryEndDate"] = TradeDate(TradeDate(player["m_stInjuryEndDate"]).AddHours(nDelta));
            else if (eGroup == eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction)
                player["m_bySatisfaction"] = Long(player["m_bySatisfaction"]) + (nDelta = Math.Min(nDelta, 100 - (int)Long(player["m_bySatisfaction"])));
            else
            {
                int nStamina = BuildPlayer(player).m_stPlayerInfoBasic.m_byStamina;
                player["m_stPlayerInfoBasic"]["m_byStamina"] = nStamina + (nDelta = Math.Min(nDelta, 100 - nStamina));
                player["m_stPlayerInfoBasic"]["m_stStaminaLastUpdateTime"] = Now(0);
            }
            UseSkills(account, request.m_vecSkill.Length());
            foreach (JsonObject item in items)
                item["m_usAmounts"] = Long(item["m_usAmounts"]) - 1;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        #endregion

        #region transfer market

        public JsonObject MarketSale(long serialMarketPlayer)
        {
            return Records("T_stTradeMarket_PlayerList").FirstOrDefault(x => Long(x["m_serialMarketPlayer"]) == serialMarketPlayer);
        }

        public static bool IsOpen(JsonObject sale)
        {
            return Date(sale["m_dateEnd"]) > DateTime.Now;
        }

        /// <summary>
        /// The sales still open that the filter lets through: name, age, money, ability, nation and
        /// position; a bound of 0 (and an empty name, no position) lets everything through.
        /// </summary>
        public IEnumerable<JsonObject> MarketSales(T_stTradeMarket_ListFilter filter)
        {
            var positions = typeof(T_stPlayerPosition).GetFields().Where(x => Convert.ToInt64(x.GetValue(filter.m_stPosition)) != 0).Select(x => x.Name).ToList();
            foreach (JsonObject sale in Records("T_stTradeMarket_PlayerList").Where(IsOpen))
            {
                long age = Long(sale["m_byAge"]), money = Long(sale["m_n64BettingMoney"]);
                double ability = (double)WorldValues.Number(sale["m_fAvgAbility"]);
                if ((filter.m_strPlayerName != "" && !((string)sale["m_playerName"]).Contains(filter.m_strPlayerName, StringComparison.OrdinalIgnoreCase))
                    || (filter.m_byMinAge != 0 && age < filter.m_byMinAge) || (filter.m_byMaxAge != 0 && age > filter.m_byMaxAge)
                    || (filter.m_n64MinBettingMoney != 0 && money < filter.m_n64MinBettingMoney) || (filter.m_n64MaxBettingMoney != 0 && money > filter.m_n64MaxBettingMoney)
                    || (filter.m_fMinAbilAvg != 0 && ability < filter.m_fMinAbilAvg) || (filter.m_fMaxAbilAvg != 0 && ability > filter.m_fMaxAbilAvg)
                    || (filter.m_protoNation != 0 && Long(sale["m_nProtoNation"]) != filter.m_protoNation)
                    || (filter.m_byBuyOutCheck != 0 && Long(sale["m_n64BuyOutMoney"]) == 0))
                    continue;
                var position = sale["m_stPosition"] as JsonObject;
                if (positions.Count > 0 && (position == null || !positions.Any(x => Long(position[x]) != 0)))
                    continue;
                yield return sale;
            }
        }

        /// <summary>
        /// Puts the team's player on sale for the listing fee of his grade (hdCashUse
        /// eCashUseType_TradeMarket_Register, given back in nUseCash): a sale made from the
        /// player's record, with the prices and the end the request asks for; the player is then
        /// switched (on sale). Refused when the team has no such player or it is already on sale,
        /// when he starts in the team's line-up (a place of its tactics before the bench), and
        /// when the team's cash is short of the fee.
        /// </summary>
        public ERRORCODE_PACKET AddMarketSale(JsonObject account, long serialPlayer, long n64BettingMoney, long n64BuyOutMoney, int nMinutePeriod, out int nUseCash)
        {
            long serialTeam = (long)account["m_serialTeam"];
            JsonObject player = Records("T_stPlayerInfo").FirstOrDefault(x => Long(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == serialPlayer && Long(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == serialTeam);
            List<JsonObject> sales = Records("T_stTradeMarket_PlayerList");
            nUseCash = 0;
            if (player == null || sales.Any(x => Long(x["m_serialPlayer"]) == serialPlayer && IsOpen(x)))
                return ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_INVALID;
            eLocationPlayer ePlace = TacticsPlace(account, serialPlayer);
            if (ePlace >= eLocationPlayer.LOC_START && ePlace < eLocationPlayer.LOC_END)
                return ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_STARTING;
            nUseCash = CashUse(eCashUseType.eCashUseType_TradeMarket_Register, TradeGrade(player));
            if (!Spend(account, 0, nUseCash))
                return ERRORCODE_PACKET.ERRORCODE_NOCASH;
            var basic = (JsonObject)player["m_stPlayerInfoBasic"];
            var sale = new JsonObject
            {
                ["m_serialMarketPlayer"] = sales.Select(x => Long(x["m_serialMarketPlayer"])).DefaultIfEmpty(9000).Max() + 1,
                ["m_serialPlayer"] = serialPlayer,
                ["m_serialTeam"] = serialTeam,
                ["m_playerName"] = basic["m_strPlayerName"]?.DeepClone(),
                ["m_wYear"] = player["m_wYear"]?.DeepClone(),
                ["m_nProtoNation"] = player["m_nProtoNation"]?.DeepClone(),
                ["m_byAge"] = basic["m_byAge"]?.DeepClone(),
                ["m_nSerialSeason"] = basic["m_nSerialSeason"]?.DeepClone(),
                ["m_n64BettingMoney"] = n64BettingMoney,
                ["m_n64BuyOutMoney"] = n64BuyOutMoney,
                ["m_dateEnd"] = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now+" + nMinutePeriod + "m"))),
                ["m_fAvgAbility"] = basic["m_fAvgAbility"]?.DeepClone(),
                ["m_stPosition"] = player["m_stPosition"]?.DeepClone(),
                ["m_indexLicensePlayer"] = basic["m_indexLicensePlayer"]?.DeepClone(),
            };
            sales.Add(sale);
            player["m_eStatusPlayer"] = "eStatusPlayer_Switch";
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Takes the team's player off sale: the sale goes, each bid on it goes back to its team by
        /// mail as a refund (ReturnBid), and the player is back to normal. False when the player
        /// is not on sale.
        /// </summary>
        public bool CancelMarketSale(JsonObject account, long serialPlayer)
        {
            JsonObject sale = Records("T_stTradeMarket_PlayerList").FirstOrDefault(x => Long(x["m_serialPlayer"]) == serialPlayer && Long(x["m_serialTeam"]) == (long)account["m_serialTeam"] && IsOpen(x));
            if (sale == null)
                return false;
            foreach (JsonObject bid in Bids(Long(sale["m_serialMarketPlayer"])))
                ReturnBid(new JsonObject { ["m_serialTeam"] = Long(bid["m_serialBettingTeam"]) }, Long(bid["m_n64BettingMoney"]));
            Records(Bid).RemoveAll(x => Long(x["m_serialGoods"]) == Long(sale["m_serialMarketPlayer"]));
            Records("T_stTradeMarket_PlayerList").Remove(sale);
            Records("T_stPlayerInfo").First(x => Long(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == serialPlayer)["m_eStatusPlayer"] = "eStatusPlayer_Normal";
            return true;
        }

        /// <summary>
        /// The sales each team wishes for (its wish list), by team.
        /// </summary>
        readonly Dictionary<long, HashSet<long>> m_wishes = new Dictionary<long, HashSet<long>>();

        /// <summary>
        /// The market serials of the sales the account's team wishes for.
        /// </summary>
        public HashSet<long> Wishes(JsonObject account)
        {
            HashSet<long> wishes;
            if (!m_wishes.TryGetValue((long)account["m_serialTeam"], out wishes))
                m_wishes[(long)account["m_serialTeam"]] = wishes = new HashSet<long>();
            return wishes;
        }

        /// <summary>
        /// A sale as the market's list shows it: its price, or the best bid once it has bids.
        /// </summary>
        public T_stTradeMarket_PlayerList MarketSaleInfo(JsonObject sale)
        {
            var info = (T_stTradeMarket_PlayerList)Record(typeof(T_stTradeMarket_PlayerList), sale);
            info.m_n64BettingMoney = Math.Max(info.m_n64BettingMoney, MaxBid(info.m_serialMarketPlayer));
            return info;
        }

        /// <summary>
        /// A sale bought out: it ends now, the seller is paid its buyout less the market's
        /// commission (marketSaleCommission, as the sale's page tells) by mail
        /// (eRewardReason_TradeMarket_SuccessfulPrice), the other teams' bids go back to them
        /// (ReturnBid), and its player joins the buying team, in no place of it, wearing a free
        /// number of the team's (FreeNumber).
        /// </summary>
        public void SellMarketPlayer(JsonObject sale, JsonObject account)
        {
            sale["m_dateEnd"] = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now")));
            m_settled.Add(Long(sale["m_serialMarketPlayer"]));
            PaySeller(sale, Long(sale["m_n64BuyOutMoney"]));
            List<JsonObject> outbid = Bids(Long(sale["m_serialMarketPlayer"])).Where(x => Long(x["m_serialBettingTeam"]) != (long)account["m_serialTeam"]).ToList();
            foreach (JsonObject bid in outbid)
                ReturnBid(new JsonObject { ["m_serialTeam"] = Long(bid["m_serialBettingTeam"]) }, Long(bid["m_n64BettingMoney"]));
            Records(Bid).RemoveAll(outbid.Contains);
            SignPlayer(Long(sale["m_serialPlayer"]), (long)account["m_serialTeam"]);
        }

        /// <summary>
        /// The seller of a sale paid its price less the market's commission (marketSaleCommission)
        /// by mail (eRewardReason_TradeMarket_SuccessfulPrice).
        /// </summary>
        void PaySeller(JsonObject sale, long n64Money)
        {
            PostMail(new JsonObject { ["m_serialTeam"] = Long(sale["m_serialTeam"]) }, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_TradeMarket_SuccessfulPrice, "fund=\"" + (n64Money - (long)(n64Money * Tables.GetConfigValue("marketSaleCommission"))) + "\"");
        }

        /// <summary>
        /// An ended sale's player, back to normal: without a bid he stays with the seller (null);
        /// with one the seller is paid the best bid (PaySeller) and he goes to its team.
        /// </summary>
        JsonObject EndMarketSale(JsonObject sale, JsonObject best)
        {
            JsonObject player = Records("T_stPlayerInfo").FirstOrDefault(x => Long(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == Long(sale["m_serialPlayer"]));
            if (player != null)
                player["m_eStatusPlayer"] = "eStatusPlayer_Normal";
            if (best != null)
                PaySeller(sale, Long(best["m_n64BettingMoney"]));
            return best == null ? null : player;
        }

        #endregion

        #region FA market

        public JsonObject FAPlayer(long serialFAPlayer)
        {
            return Records("T_stFA_PlayerInfo").FirstOrDefault(x => Long(x["m_serialFAPlayer"]) == serialFAPlayer);
        }

        /// <summary>
        /// Whether the FA market is open now.
        /// </summary>
        public bool IsFAOpen()
        {
            JsonObject fa = Records("T_stFA_Info").FirstOrDefault();
            return fa != null && Date(fa["m_dateBegin"]) <= DateTime.Now && Date(fa["m_dateEnd"]) > DateTime.Now;
        }

        /// <summary>
        /// How many FA players the account's team has made offers for.
        /// </summary>
        public int FAOfferCount(JsonObject account)
        {
            var serials = new HashSet<long>(Records("T_stFA_PlayerInfo").Select(x => Long(x["m_serialFAPlayer"])));
            return Records(Bid).Count(x => Long(x["m_serialBettingTeam"]) == (long)account["m_serialTeam"] && serials.Contains(Long(x["m_serialGoods"])));
        }

        /// <summary>
        /// An FA player as the asking team sees it: its own offer and how many teams bid (a won
        /// player's, as his settling kept it: the outbid offers are gone by then).
        /// </summary>
        public void ShowFAOffers(T_stFA_PlayerInfo player, JsonObject account)
        {
            List<JsonObject> bids = Bids(player.m_serialFAPlayer);
            player.m_nBidders = Math.Max(player.m_nBidders, bids.Count);
            player.m_n64MyBettingMoney = OwnBid(account, player.m_serialFAPlayer);
        }

        #endregion
    }
}
