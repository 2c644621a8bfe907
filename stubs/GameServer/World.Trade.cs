// Part of a plain stand-in for the game's servers: the world's parts that the trade trial, the
// multi-player trade and the item shop read and change. The prices, cooldowns and what goods give
// come from the client's own data tables (fchm_client.hmd, copied beside the program), which the
// game's servers share with the client. The offers of a multi-player trade and a trial advert's
// slots are the world's records of a team of 0 (a pool), copied to the asking team with serials of
// their own; their players are drawn anew at each trade and trial.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using dataCommon;

namespace gameServer
{
    public partial class World
    {
        dataManager m_tables;

        /// <summary>
        /// The client's data tables, read once from fchm_client.hmd beside the program.
        /// </summary>
        dataManager Tables
        {
            get
            {
                if (m_tables == null)
                {
                    var tables = new dataManager();
                    tables.Initialize();
                    string path = Path.Combine(AppContext.BaseDirectory, "fchm_client.hmd");
                    if (!tables.Open(path))
                        throw new FileNotFoundException("the client's data tables do not load", path);
                    tables.SetConfigValue();
                    m_tables = tables;
                }
                return m_tables;
            }
        }

        T TableRow<T>(TTYPE table, int index) where T : IBaseData
        {
            return Tables.GetBaseDataByTable((ushort)table, (ushort)index) as T;
        }

        IEnumerable<T> TableRows<T>(TTYPE table) where T : IBaseData
        {
            dataLinkBase rows = Tables.GetTableData((ushort)table);
            return rows == null ? Enumerable.Empty<T>() : rows.GetLinked().OfType<T>();
        }

        static JsonObject TradeBasic(JsonObject player)
        {
            return (JsonObject)player["m_stPlayerInfoBasic"];
        }

        static long TradeNumber(JsonNode node)
        {
            return node == null ? 0 : (long)WorldValues.Number(node);
        }

        static DateTime TradeDate(JsonNode node)
        {
            var date = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), node);
            DateTime result;
            T_MINIDATETIME.Minidate2Datetime(ref date, out result);
            return result;
        }

        static JsonNode TradeDate(DateTime date)
        {
            T_MINIDATETIME mini;
            T_MINIDATETIME.Datetime2Minidate(ref date, out mini);
            return WorldValues.ToJson(mini);
        }

        /// <summary>
        /// The grade of an average ability, by the client's hdPlayerGrade (PlayerFunction.GetPlayerGrade).
        /// </summary>
        int TradeGrade(JsonObject player)
        {
            double fAvg = (double)WorldValues.Number(TradeBasic(player)["m_fAvgAbility"]);
            hdPlayerGrade grade = TableRows<hdPlayerGrade>(TTYPE.eData_PlayerGrade).FirstOrDefault(x => fAvg > x.m_nMinAvg && fAvg <= x.m_nMaxAvg);
            return grade == null ? 0 : Math.Min(11, (int)grade.GetIndex());
        }

        /// <summary>
        /// Copies of a pool's players (records of team 0) for the account's team, each with a new
        /// player serial.
        /// </summary>
        List<JsonObject> FromPool(string name, JsonObject account, Func<JsonObject, bool> which)
        {
            long serialPlayer = new[] { "T_stPlayerInfo", "T_stPlayerTrial", "T_stPlayerMultiTrade" }.SelectMany(Records).Max(x => (long?)TradeNumber(TradeBasic(x)["m_serialPlayer"])) ?? 0;
            var copies = new List<JsonObject>();
            foreach (JsonObject pool in Records(name).Where(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == 0 && which(x)).ToList())
            {
                var copy = (JsonObject)pool.DeepClone();
                TradeBasic(copy)["m_serialPlayer"] = ++serialPlayer;
                TradeBasic(copy)["m_serialTeam"] = (long)account["m_serialTeam"];
                copies.Add(copy);
            }
            return copies;
        }

        /// <summary>
        /// A trial or traded player joins the account's team as one of its players, without the
        /// fields of its offer, wearing a free number of the team's (FreeNumber).
        /// </summary>
        JsonObject JoinTeam(JsonObject offer, params string[] offerFields)
        {
            var player = (JsonObject)offer.DeepClone();
            foreach (string field in offerFields)
                player.Remove(field);
            TradeBasic(player)["m_eLocationPlayer"] = "LOC_NONE";
            player["m_byUniformNumber"] = FreeNumber(TradeNumber(TradeBasic(player)["m_serialTeam"]));
            Records("T_stPlayerInfo").Add(player);
            return player;
        }

        public T_stPlayerInfo BuildPlayer(JsonObject player)
        {
            return (T_stPlayerInfo)Build(typeof(T_stPlayerInfo), player, true, new List<Leaf>());
        }

        #region trade trial

        JsonObject TeamTrial(JsonObject account, int indexAdvertisement)
        {
            return Records("T_stTeamTrial").FirstOrDefault(x => TradeNumber(x["m_serialTeam"]) == (long)account["m_serialTeam"] && TradeNumber(x["m_indexAdvertisement"]) == indexAdvertisement);
        }

        /// <summary>
        /// Whether the team's trials with the advert since its last reward reach the next reward
        /// (the advert's hdTrialReward row numbered one past the rewards taken, m_nTrialNum): a
        /// free trial.
        /// </summary>
        bool HasFreeTrial(JsonObject teamTrial)
        {
            hdTrialReward reward = teamTrial == null ? null : TableRows<hdTrialReward>(TTYPE.eData_Trial_Reward).FirstOrDefault(x => x.m_nConfigTrialIdx == TradeNumber(teamTrial["m_indexAdvertisement"]) && x.m_nNum == TradeNumber(teamTrial["m_nTrialNum"]) + 1);
            return reward != null && reward.m_nTrialCount > 0 && TradeNumber(teamTrial["m_nTrialCount"]) >= reward.m_nTrialCount;
        }

        /// <summary>
        /// A trial with an advert (hdAdvertisement): while the advert cools down for the team, the
        /// players page's one more search, for the cash of the advert's one-more trial (hdCashUse,
        /// as the screen shows it; refused without one, or free); otherwise the team pays the advert's
        /// money, or when it has none that cash, and gets the advert's players (drawn anew for its
        /// pool's slots, replacing the team's earlier ones of that advert) until the hold time
        /// ends; the cooldown starts again and the trial counts towards the next reward. A free
        /// trial (bFree, the advert's free chance) is refused before the reward is reached, costs
        /// nothing and takes the reward; asked while the advert cools down with no free trial
        /// left, it is the one more search. The cash used is given back in nUseCash.
        /// </summary>
        public ERRORCODE_PACKET CreateTrial(JsonObject account, int indexAdvertisement, bool bFree, out int nUseCash)
        {
            nUseCash = 0;
            hdAdvertisement ad = TableRow<hdAdvertisement>(TTYPE.eData_Advertisement, indexAdvertisement);
            if (ad == null)
                return ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_UNKNOWN_ADVERTISEMENT;
            JsonObject teamTrial = TeamTrial(account, indexAdvertisement);
            hdCashUse cash = TableRows<hdCashUse>(TTYPE.eData_CashUse).FirstOrDefault(x => x.m_eCashUseType == eCashUseType.eCashUseType_PlayerTrial_OneMore && x.m_fParam_1 == indexAdvertisement);
            bool bOneMore = teamTrial != null && TradeDate(teamTrial["m_dateTrialEndDate"]) > DateTime.Now;
            if (bOneMore && !HasFreeTrial(teamTrial))
                bFree = false;
            if (bOneMore && (bFree || cash == null))
                return ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_COOLTIME;
            if (bFree && !HasFreeTrial(teamTrial))
                return ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_FAILED;
            if ((ad.m_nMoney <= 0 || bOneMore) && !bFree)
                nUseCash = cash == null ? 0 : (int)cash.m_fCashValue;
            if (!Spend(account, bFree || bOneMore ? 0 : Math.Max(0, ad.m_nMoney), nUseCash))
                return ad.m_nMoney > 0 && !bOneMore ? ERRORCODE_PACKET.ERRORCODE_NOMONEY : ERRORCODE_PACKET.ERRORCODE_NOCASH;

            if (teamTrial == null)
                Records("T_stTeamTrial").Add(teamTrial = new JsonObject { ["m_serialTeam"] = (long)account["m_serialTeam"], ["m_indexAdvertisement"] = indexAdvertisement });
            teamTrial["m_dateTrialEndDate"] = TradeDate(DateTime.Now.AddMinutes(ad.m_nCoolTime));
            teamTrial["m_datePlayerHoldEndDate"] = TradeDate(DateTime.Now.AddMinutes(ad.m_nPlayerHoldTime));
            teamTrial["m_nTrialCount"] = bFree ? 0 : TradeNumber(teamTrial["m_nTrialCount"]) + 1;
            teamTrial["m_nTrialNum"] = TradeNumber(teamTrial["m_nTrialNum"]) + (bFree ? 1 : 0);

            // Each slot of the advert's pool brings a player drawn anew as a founded team's offered
            // players are (OfferPlayers), of the slot's nation, nearest to its grade, none named as
            // one of the team's players or of its trials so far.
            List<JsonObject> trials = Records("T_stPlayerTrial");
            var names = new HashSet<string>(Records("T_stPlayerInfo").Concat(trials).Where(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == (long)account["m_serialTeam"]).Select(x => (string)TradeBasic(x)["m_strPlayerName"]));
            trials.RemoveAll(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == (long)account["m_serialTeam"] && TradeNumber(x["m_indexAdvertisement"]) == indexAdvertisement);
            foreach (JsonObject slot in FromPool("T_stPlayerTrial", account, x => TradeNumber(x["m_indexAdvertisement"]) == indexAdvertisement))
                trials.Add(DrawPlayer(slot, TradeGrade(slot), names, "m_indexAdvertisement", "m_nSlotNum", "m_eStatusPlayerTrial"));
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// A player drawn anew for a pool's slot as a founded team's offered players are
        /// (OfferPlayers), of the slot's nation, nearest to the grade, none named as one of names
        /// (which then holds his name too), with the slot's fields given and its serials and place.
        /// </summary>
        JsonObject DrawPlayer(JsonObject slot, int nGrade, HashSet<string> names, params string[] fields)
        {
            List<JsonObject> drawn = OfferPlayers(new JsonObject(), new CPT_TEAMCREATE_UB_RQ_PLAYERS { m_indexFormation = 1, m_nProtoNation = (byte)TradeNumber(slot["m_nProtoNation"]) });
            JsonObject player = drawn.OrderBy(x => names.Contains((string)TradeBasic(x)["m_strPlayerName"])).ThenBy(x => Math.Abs(TradeGrade(x) - nGrade)).ThenBy(x => Random.Shared.Next()).First();
            names.Add((string)TradeBasic(player)["m_strPlayerName"]);
            foreach (string field in fields)
                player[field] = slot[field].DeepClone();
            foreach (string field in new[] { "m_serialPlayer", "m_serialTeam", "m_eLocationPlayer" })
                TradeBasic(player)[field] = TradeBasic(slot)[field].DeepClone();
            return player;
        }

        /// <summary>
        /// A drawn player made anew within the band of a grade (hdPlayerGrade, the highest up to it)
        /// as OfferPlayers makes one: of that grade's experience level, every ability at an average
        /// drawn inside the band, priced and paid by it.
        /// </summary>
        JsonObject GradePlayer(JsonObject player, int nGrade)
        {
            hdPlayerGrade grade = TableRows<hdPlayerGrade>(TTYPE.eData_PlayerGrade).Where(x => x.GetIndex() <= nGrade).OrderBy(x => x.GetIndex()).Last();
            byte avg = (byte)Random.Shared.Next(grade.m_nMinAvg + 1, grade.m_nMaxAvg);
            player["m_byExperienceLevel"] = grade.GetIndex();
            TradeBasic(player)["m_fAvgAbility"] = (float)avg;
            foreach (string ability in ((JsonObject)player["m_stAbility"]).Select(x => x.Key).ToList())
                player["m_stAbility"][ability] = avg;
            player["m_nPrice"] = Price(BuildPlayer(player));
            player["m_nAnnualSalary"] = Salary(BuildPlayer(player));
            return player;
        }

        /// <summary>
        /// Signing the player of a trial slot: it must be the team's, not yet signed, within the
        /// advert's hold time, with room in the squad; the team pays its price and it joins the
        /// team's players (given back in player).
        /// </summary>
        public ERRORCODE_PACKET OfferTrial(JsonObject account, int indexAdvertisement, int nSlotNum, out JsonObject player)
        {
            player = null;
            JsonObject trial = Records("T_stPlayerTrial").FirstOrDefault(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == (long)account["m_serialTeam"] && TradeNumber(x["m_indexAdvertisement"]) == indexAdvertisement && TradeNumber(x["m_nSlotNum"]) == nSlotNum);
            JsonObject teamTrial = TeamTrial(account, indexAdvertisement);
            if (trial == null || teamTrial == null || TradeDate(teamTrial["m_datePlayerHoldEndDate"]) <= DateTime.Now)
                return ERRORCODE_PACKET.ERRORCODE_TRIAL_OFFER_TRIAL_TIME_OVER;
            if ((string)trial["m_eStatusPlayerTrial"] == eStatusPlayerTrial.eStatusPlayerTrial_Offered.ToString())
                return ERRORCODE_PACKET.ERRORCODE_TRIAL_OFFER_ALREADY_OFFER;
            if (SquadRoom(account) <= 0)
                return ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER;
            if (!Spend(account, TradeNumber(trial["m_nPrice"]), 0))
                return ERRORCODE_PACKET.ERRORCODE_NOMONEY;
            trial["m_eStatusPlayerTrial"] = eStatusPlayerTrial.eStatusPlayerTrial_Offered.ToString();
            player = JoinTeam(trial, "m_indexAdvertisement", "m_nSlotNum", "m_eStatusPlayerTrial");
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        #endregion

        #region multi-player trade

        List<JsonObject> TeamOffers(JsonObject account)
        {
            return Records("T_stPlayerMultiTrade").Where(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == (long)account["m_serialTeam"]).ToList();
        }

        /// <summary>
        /// Registers two to five of the team's free players (in no position) for a multi-player
        /// trade while no offers wait: a paid upgrade (1 low, 2 high) costs the cash of its
        /// hdCashUse row times the players' top grade plus one, as the screen shows it; the players
        /// leave the team, and three clubs offer, in slots 1 to 3, the pool's players nearest in
        /// grade to the top grade raised by the upgrade, each drawn anew (DrawPlayer) and made
        /// within that grade's band (GradePlayer), none named as one of the team's players.
        /// </summary>
        public ERRORCODE_PACKET RegistMultiTrade(JsonObject account, List<long> serialPlayers, int nCashUseType)
        {
            List<JsonObject> players = Records("T_stPlayerInfo").Where(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == (long)account["m_serialTeam"] && serialPlayers.Contains(TradeNumber(TradeBasic(x)["m_serialPlayer"]))).ToList();
            if (serialPlayers.Count < 2 || serialPlayers.Count > 5 || players.Count != serialPlayers.Distinct().Count() || players.Count != serialPlayers.Count
                || players.Any(x => (string)TradeBasic(x)["m_eLocationPlayer"] != eLocationPlayer.LOC_NONE.ToString()) || TeamOffers(account).Count > 0)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            int nTopGrade = players.Max(TradeGrade);
            hdCashUse upgrade = TableRows<hdCashUse>(TTYPE.eData_CashUse).LastOrDefault(x => x.m_eCashUseType == eCashUseType.eCashUseType_MultiPlayerTrade && x.m_fParam_1 == nCashUseType);
            if (!Spend(account, 0, nCashUseType == 0 || upgrade == null ? 0 : (nTopGrade + 1) * (int)upgrade.m_fCashValue))
                return ERRORCODE_PACKET.ERRORCODE_NOCASH;

            var names = new HashSet<string>(Records("T_stPlayerInfo").Where(x => TradeNumber(TradeBasic(x)["m_serialTeam"]) == (long)account["m_serialTeam"]).Select(x => (string)TradeBasic(x)["m_strPlayerName"]));
            Records("T_stPlayerInfo").RemoveAll(players.Contains);
            int nSlot = 0;
            List<JsonObject> offers = FromPool("T_stPlayerMultiTrade", account, x => true).OrderBy(x => Math.Abs(TradeGrade(x) - (nTopGrade + nCashUseType))).Take(3).Select(x => GradePlayer(DrawPlayer(x, nTopGrade + nCashUseType, names, "m_nRewardMoney"), nTopGrade + nCashUseType)).ToList();
            foreach (JsonObject offer in offers)
                offer["m_nSlotNum"] = ++nSlot;
            Records("T_stPlayerMultiTrade").AddRange(offers);
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Takes the offer of a slot: its player joins the team, its reward money, if any, comes in a
        /// mail (eRewardReason_MultiTrade_SuccessMoney) paid when the team receives it, and the
        /// other offers go.
        /// </summary>
        public ERRORCODE_PACKET OfferMultiTrade(JsonObject account, int nSlotNum, out JsonObject player)
        {
            player = null;
            List<JsonObject> offers = TeamOffers(account);
            JsonObject offer = offers.FirstOrDefault(x => TradeNumber(x["m_nSlotNum"]) == nSlotNum);
            if (offer == null)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            if (TradeNumber(offer["m_nRewardMoney"]) > 0)
                PostMail(account, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_MultiTrade_SuccessMoney, "fund=\"" + TradeNumber(offer["m_nRewardMoney"]) + "\"");
            Records("T_stPlayerMultiTrade").RemoveAll(offers.Contains);
            player = JoinTeam(offer, "m_nSlotNum", "m_nRewardMoney");
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        #endregion

        #region item shop

        /// <summary>
        /// The team's items (T_stItem), which each team keeps for itself.
        /// </summary>
        public List<JsonObject> TeamItems(JsonObject account)
        {
            return TeamRecords("T_stItem", (long)account["m_serialTeam"]);
        }

        /// <summary>
        /// Buys goods (hdShopGoods) with game money, cash or friend points: refused for goods not
        /// sold or sold for real money (a store's, never paid here), beyond the team's money, once
        /// goods sold a number of times a team (m_usMaxBuyCountPerTeam) have none left for the team
        /// (T_stItemRemainBuyCount, each team's own), and for goods with an item while the team's
        /// mailbox holds postMaxCount mails. The team pays the price; goods with an item come in a shop-goods mail
        /// (eRewardReason_Shop) that gives them when the team receives it, other goods' elements
        /// (hdShopGoodsElement) at once: an emblem or kit it owns from then on (T_stTeam_Uni_Em, each
        /// team's own). The payment and the price are given back.
        /// </summary>
        public ERRORCODE_PACKET BuyGoods(JsonObject account, int indexShopGoods, out ePaymentType ePayment, out int nPrice)
        {
            hdShopGoods goods = TableRow<hdShopGoods>(TTYPE.eData_Shop_Goods, indexShopGoods);
            ePayment = goods == null ? ePaymentType.ePaymentType_Invalid : goods.m_ePaymentType;
            nPrice = goods == null ? 0 : (int)goods.m_fPriceOrgin;
            if (goods == null)
                return ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_INVALID_GOODS;
            JsonObject team = Team(account);
            JsonObject remain = TeamRecords("T_stItemRemainBuyCount", (long)account["m_serialTeam"]).FirstOrDefault(x => TradeNumber(x["m_indexShopGoods"]) == indexShopGoods);
            if (goods.m_usMaxBuyCountPerTeam > 0 && remain != null && TradeNumber(remain["m_usRemainBuyCounts"]) <= 0)
                return ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_OVER_LIMIT_COUNT;
            bool isMailed = TableRows<hdShopGoodsElement>(TTYPE.eData_Shop_GoodsElement).Any(x => x.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item && x.m_linkShopGoods.GetLinked().Any(y => y.GetIndex() == indexShopGoods));
            if (isMailed && Records("T_stPostInfo").Count(x => TradeNumber(x["m_serialTeam"]) == (long)account["m_serialTeam"]) >= Tables.GetConfigValue("postMaxCount"))
                return ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_POST;
            if (ePayment == ePaymentType.ePaymentType_FriendPoint)
            {
                if (TradeNumber(team["m_nFriendPoint"]) < nPrice)
                    return ERRORCODE_PACKET.ERRORCODE_NO_FRIEND_POINT;
                team["m_nFriendPoint"] = TradeNumber(team["m_nFriendPoint"]) - nPrice;
            }
            else if (ePayment != ePaymentType.ePaymentType_GameMoney && ePayment != ePaymentType.ePaymentType_Cash)
                return ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_INVALID_PAYMENT;
            else if (!Spend(account, ePayment == ePaymentType.ePaymentType_GameMoney ? nPrice : 0, ePayment == ePaymentType.ePaymentType_Cash ? nPrice : 0))
                return ePayment == ePaymentType.ePaymentType_GameMoney ? ERRORCODE_PACKET.ERRORCODE_NOMONEY : ERRORCODE_PACKET.ERRORCODE_NOCASH;
            if (goods.m_usMaxBuyCountPerTeam > 0)
            {
                if (remain == null)
                    TeamRecords("T_stItemRemainBuyCount", (long)account["m_serialTeam"]).Add(remain = new JsonObject { ["m_indexShopGoods"] = indexShopGoods, ["m_usRemainBuyCounts"] = goods.m_usMaxBuyCountPerTeam });
                remain["m_usRemainBuyCounts"] = TradeNumber(remain["m_usRemainBuyCounts"]) - 1;
            }

            if (isMailed)
                PostMail(account, eRewardType.eRewardType_ShopGoods, eRewardReason.eRewardReason_Shop, "protoShopGoods=\"" + indexShopGoods + "\"");
            else
                GiveGoods(account, indexShopGoods);
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Gives the goods' elements (hdShopGoodsElement) to the account's team: an item and its
        /// count, or an emblem or kit the team owns from then on (T_stTeam_Uni_Em, each team's own).
        /// </summary>
        void GiveGoods(JsonObject account, int indexShopGoods)
        {
            foreach (hdShopGoodsElement element in TableRows<hdShopGoodsElement>(TTYPE.eData_Shop_GoodsElement).Where(x => x.m_linkShopGoods.GetLinked().Any(y => y.GetIndex() == indexShopGoods)))
            {
                int isUniform = element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform ? 1 : 0;
                if (element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem || isUniform == 1)
                {
                    if (!TeamRecords("T_stTeam_Uni_Em", (long)account["m_serialTeam"]).Any(x => TradeNumber(x["m_index_Uni_Em"]) == element.m_nParam1 && TradeNumber(x["m_isUniform"]) == isUniform))
                        TeamRecords("T_stTeam_Uni_Em", (long)account["m_serialTeam"]).Add(new JsonObject { ["m_index_Uni_Em"] = element.m_nParam1, ["m_isUniform"] = isUniform });
                    continue;
                }
                if (element.m_eShopGoodsType != eShopGoodsType.eShopGoodsType_Item)
                    continue;
                int nCount = Math.Max(1, element.m_nParam2);
                JsonObject item = TeamItems(account).FirstOrDefault(x => TradeNumber(x["m_indexItem"]) == element.m_nParam1);
                if (item == null)
                    TeamItems(account).Add(new JsonObject { ["m_indexItem"] = element.m_nParam1, ["m_usAmounts"] = nCount });
                else
                    item["m_usAmounts"] = TradeNumber(item["m_usAmounts"]) + nCount;
            }
        }

        #endregion
    }
}
