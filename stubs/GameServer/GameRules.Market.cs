// Part of a plain stand-in for the game's servers: the computed replies of the scout and the
// transfer market (the FA market's offer is the lobby's rule, which also tells it with the
// megaphone): the coaches' skills, searches that find players and cost the scout's fee, bids that
// cost what is bid, lists narrowed to what is asked for, a player put on sale and taken off it, the
// team's wish list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddMarketRules()
        {
            // A region group's regions: those the world's group records put in it.
            m_rules[typeof(CPT_SCOUT_UB_RQ_REGIONGROUP_INFO)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SCOUT_UB_RQ_REGIONGROUP_INFO)request;
                var rs = (CPT_SCOUT_UB_RS_REGIONGROUP_INFO)reply;
                m_world.FillReply(rs, rq, account);
                var regions = m_world.Records("T_stScout_RegionGroupInfo").Where(x => WorldValues.Number(x["m_indexScoutRegionGroup"]) == rq.m_indexScoutRegionGroup).Select(x => (ushort)WorldValues.Number(x["m_indexScoutRegion"])).ToList();
                var group = Enumerable.Range(0, rs.m_vecRegionInfo.Length()).Select(i => rs.m_vecRegionInfo[i]).Where(x => regions.Contains(((T_stScout_RegionInfo)x).m_indexScoutRegion)).ToList();
                WorldValues.FillVector(rs, typeof(CPT_SCOUT_UB_RS_REGIONGROUP_INFO).GetField("m_vecRegionInfo"), group);
            };

            // The scout's seasons, each with the asking team's own bids.
            m_rules[typeof(CPT_SCOUT_UB_RQ_LOBBY_INFO)] = (session, request, reply, account) =>
            {
                var rs = (CPT_SCOUT_UB_RS_LOBBY_INFO)reply;
                m_world.FillReply(rs, request, account);
                for (int i = 0; i < rs.m_vecScout_SeasonInfo.Length(); i++)
                    ((T_stScout_SeasonInfo)rs.m_vecScout_SeasonInfo[i]).m_byMaxBettingCount = (byte)m_world.ScoutBidCount(account);
            };

            // The coaches' skills of the asked group, and how many the team may still use today.
            m_rules[typeof(CPT_SKILL_UB_RQ_USABLE)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SKILL_UB_RQ_USABLE)request;
                var rs = (CPT_SKILL_UB_RS_USABLE)reply;
                m_world.FillReply(rs, rq, account);
                DateTime dateUsed;
                rs.m_byUsableSkillCount = (byte)Math.Max(m_world.UsableSkillCount(account, out dateUsed), 0);
                T_MINIDATETIME.Datetime2Minidate(ref dateUsed, out rs.m_dateUsed);
                WorldValues.FillVector(rs, typeof(CPT_SKILL_UB_RS_USABLE).GetField("m_vecUsableSkill"), m_world.UsableSkills(account, rq.m_eLoadingGroup));
            };

            // A coach's recovery skill or a recovery item used on a player: the change the client
            // adds to his value, and the item it takes one of.
            m_rules[typeof(CPT_SKILL_UB_RQ_USE_DOCTOR)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SKILL_UB_RQ_USE_DOCTOR)request;
                var rs = (CPT_SKILL_UB_RS_USE_DOCTOR)reply;
                m_world.FillReply(rs, rq, account);
                int nDelta;
                rs.m_eErrorCode = m_world.UseDoctor(account, rq, out nDelta);
                rs.m_nDeltaSkillCount = rq.m_vecSkill.Length();
                rs.m_xmlSkill = string.Format("<root><skill deltaValue=\"{0}\" indexItem=\"{1}\"/></root>", nDelta, rq.m_vecItem.Length() == 0 ? 0 : ((T_stItem_Use)rq.m_vecItem[0]).m_indexItem);
            };

            // A search costs the scout's fee and finds the region's next players. The coaches'
            // scout skills chosen for it (no more than the team may use today) work as their
            // effect rows say at their level: the cost's lowers the fee by its share, the
            // information's adds its amount, the find rate's is the chance of one more player. A
            // search asked as one more (m_isOneMore, the result's btn_MoreFound) also costs the cash
            // of its hdCashUse row.
            m_rules[typeof(CPT_SCOUT_UB_RQ_PLAYER_FIND)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SCOUT_UB_RQ_PLAYER_FIND)request;
                var rs = (CPT_SCOUT_UB_RS_PLAYER_FIND)reply;
                m_world.FillReply(rs, rq, account);
                var effects = new List<KeyValuePair<eSkillSlot, hdEffect>>();
                for (int i = 0; i < rq.m_vecSkill.Length(); i++)
                {
                    var use = (T_stSkill_Use)rq.m_vecSkill[i];
                    effects.Add(new KeyValuePair<eSkillSlot, hdEffect>(use.m_eSlot, m_world.CoachSkillEffect(account, use.m_serialSkill, eSkillLoadingGroup.eSkillLoadingGroup_Scout)));
                }
                if (effects.Any(x => x.Value == null))
                {
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SKILL_USE_FAILED;
                    return;
                }
                DateTime dateUsed;
                if (effects.Count > m_world.UsableSkillCount(account, out dateUsed))
                {
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT;
                    return;
                }
                Func<eSkillSlot, float> param = slot => effects.Where(x => x.Key == slot).Sum(x => x.Value.m_fParam01);
                rs.m_nUseCash = rq.m_isOneMore == 0 ? 0 : m_world.CashUse(eCashUseType.eCashUseType_Scout_OneMore, 0);
                if (!m_world.Spend(account, (long)(m_world.ScoutFindFund * (1f + param(eSkillSlot.eSkillSlot_Scout_Cost))), rs.m_nUseCash))
                {
                    rs.m_eErrorCode = WorldValues.Number(m_world.Team(account)["m_n64Cash"]) < rs.m_nUseCash ? ERRORCODE_PACKET.ERRORCODE_NOCASH : ERRORCODE_PACKET.ERRORCODE_NOMONEY;
                    return;
                }
                m_world.UseSkills(account, effects.Count);
                int nMore = Random.Shared.NextDouble() < param(eSkillSlot.eSkillSlot_Scout_ExtendedFindRate) ? 1 : 0;
                int nCurrentInformation;
                rs.m_vecPlayer.Clear();
                foreach (JsonObject player in m_world.ScoutFind(rq.m_indexScoutRegion, nMore, (int)param(eSkillSlot.eSkillSlot_Scout_Information), out nCurrentInformation))
                    rs.m_vecPlayer.Add(m_world.ScoutPlayerInfo<T_stScout_PlayerAbil>(player));
                rs.m_nCurrentInformation = nCurrentInformation;
                rs.m_n64CurrentMoney = (long)WorldValues.Number(m_world.Team(account)["m_n64Fund"]);
            };

            // The players found in the region, the rows asked for.
            m_rules[typeof(CPT_SCOUT_UB_RQ_PLAYER_FOUND)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SCOUT_UB_RQ_PLAYER_FOUND)request;
                var rs = (CPT_SCOUT_UB_RS_PLAYER_FOUND)reply;
                m_world.FillReply(rs, rq, account);
                var found = m_world.ScoutFound(rq.m_indexScoutRegion);
                rs.m_usTotalRows = (ushort)found.Count;
                rs.m_vecPlayer.Clear();
                foreach (JsonObject player in found.Skip(Math.Max(rq.m_usRowBegin - 1, 0)).Take(Math.Max(rq.m_usRowEnd - rq.m_usRowBegin + 1, 0)))
                    rs.m_vecPlayer.Add(m_world.ScoutPlayerInfo<T_stScout_PlayerBasic>(player));
            };

            m_rules[typeof(CPT_SCOUT_UB_RQ_PLAYER_INFO)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SCOUT_UB_RQ_PLAYER_INFO)request;
                var rs = (CPT_SCOUT_UB_RS_PLAYER_INFO)reply;
                m_world.FillReply(rs, rq, account);
                JsonObject player = m_world.ScoutPlayer(rq.m_serialScoutPlayer);
                if (player == null)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
                else
                    rs.m_infoPlayer = m_world.ScoutPlayerInfo<T_stScout_PlayerAbil>(player);
            };

            // A bid on a found player while the season's offers last: at least the player's cost,
            // above the best bid, paid now (a raise of the team's own bid pays what it adds).
            m_rules[typeof(CPT_SCOUT_UB_RQ_AUCTION_REGIST)] = (session, request, reply, account) =>
            {
                var rq = (CPT_SCOUT_UB_RQ_AUCTION_REGIST)request;
                var rs = (CPT_SCOUT_UB_RS_AUCTION_REGIST)reply;
                m_world.FillReply(rs, rq, account);
                JsonObject player = m_world.ScoutPlayer(rq.m_serialScoutPlayer);
                if (player == null)
                {
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
                    return;
                }
                T_stScout_PlayerAbil abil = m_world.ScoutPlayerInfo<T_stScout_PlayerAbil>(player);
                if (!m_world.CanScoutBid(account))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SCOUTE_BID_COUNT_LIMIT;
                else if (rq.m_n64BettingMoney < abil.m_n64CostPrice)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SCOUTE_BELOW_PLAYER_PRICE;
                else if (rq.m_n64BettingMoney <= abil.m_infoGoods.m_n64MaxBettingMoney)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SCOUTE_OFFER_SHORT_BETTING_MONEY;
                else if (!m_world.Spend(account, rq.m_n64BettingMoney - m_world.OwnBid(account, abil.m_infoGoods.m_serialGoods), 0))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOMONEY;
                else
                {
                    m_world.AddBid(account, abil.m_infoGoods.m_serialGoods, rq.m_n64BettingMoney);
                    m_world.CountScoutBid(account);
                    rs.m_infoGoods = m_world.ScoutPlayerInfo<T_stScout_PlayerAbil>(player).m_infoGoods;
                }
                rs.m_n64CurrentMoney = (long)WorldValues.Number(m_world.Team(account)["m_n64Fund"]);
            };

            // The sales the filter lets through, sorted as asked, one page of them.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_LIST)] = (session, request, reply, account) =>
            {
                var rq = (CPT_TRADE_MARKET_UB_RQ_LIST)request;
                var rs = (CPT_TRADE_MARKET_UB_RS_LIST)reply;
                m_world.FillReply(rs, rq, account);
                var sales = m_world.MarketSales(rq.m_stFilter).Select(m_world.MarketSaleInfo).ToList();
                Func<T_stTradeMarket_PlayerList, IComparable> key;
                switch (rq.m_stFilter.m_eSortType)
                {
                    case eSortType.eSortType_Age: key = x => x.m_byAge; break;
                    case eSortType.eSortType_Buyout: key = x => x.m_n64BuyOutMoney; break;
                    case eSortType.eSortType_EndDate: key = x => World.Date(WorldValues.ToJson(x.m_dateEnd)); break;
                    case eSortType.eSortType_BettingMoney: key = x => x.m_n64BettingMoney; break;
                    default: key = x => x.m_fAvgAbility; break;
                }
                sales = (rq.m_stFilter.m_eSortOption == eSortOption.eSortOption_ASC ? sales.OrderBy(key) : sales.OrderByDescending(key)).ToList();
                int nPageSize = Math.Max(rq.m_nPageSize, 1);
                rs.m_nMaxPageNum = Math.Max((sales.Count + nPageSize - 1) / nPageSize, 1);
                rs.m_vecPlayerList.Clear();
                foreach (T_stTradeMarket_PlayerList sale in sales.Skip((Math.Max(rq.m_nPageNum, 1) - 1) * nPageSize).Take(nPageSize))
                    rs.m_vecPlayerList.Add(sale);
            };

            // The team's own sales, each with its price or the best bid once it has bids.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_LIST_REGIST)] = (session, request, reply, account) =>
            {
                var rs = (CPT_TRADE_MARKET_UB_RS_LIST_REGIST)reply;
                m_world.FillReply(rs, request, account);
                rs.m_vecPlayerList.Clear();
                foreach (JsonObject sale in m_world.Records("T_stTradeMarket_PlayerList").Where(x => (long)WorldValues.Number(x["m_serialTeam"]) == (long)account["m_serialTeam"]))
                {
                    var mine = (T_stTradeMarket_PlayerList_MyReg)m_world.Record(typeof(T_stTradeMarket_PlayerList_MyReg), sale);
                    mine.m_n64BettingMoney = Math.Max(mine.m_n64BettingMoney, m_world.MaxBid(mine.m_serialMarketPlayer));
                    // -1 still on sale, 0 sold, 1 not sold.
                    mine.m_wIsSuccessfulBid = World.IsOpen(sale) ? -1 : m_world.Bids(mine.m_serialMarketPlayer).Count > 0 ? 0 : 1;
                    rs.m_vecPlayerList.Add(mine);
                }
            };

            // A sale's bids and end, and whether the team wishes for it.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO)] = (session, request, reply, account) =>
            {
                var rq = (CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO)request;
                var rs = (CPT_TRADE_MARKET_UB_RS_PLAYER_INFO)reply;
                m_world.FillReply(rs, rq, account);
                JsonObject sale = m_world.MarketSale(rq.m_serialMarketPlayer);
                if (sale == null)
                {
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_INVALID;
                    return;
                }
                WorldValues.FillVector(rs, typeof(CPT_TRADE_MARKET_UB_RS_PLAYER_INFO).GetField("m_vecBettingTeam"), m_world.TradeBettingTeams(rq.m_serialMarketPlayer));
                rs.m_dateEnd = ((T_stTradeMarket_PlayerList)m_world.Record(typeof(T_stTradeMarket_PlayerList), sale)).m_dateEnd;
                rs.m_isFinished = (byte)(World.IsOpen(sale) ? 0 : 1);
                rs.m_isWish = (byte)(m_world.Wishes(account).Contains(rq.m_serialMarketPlayer) ? 1 : 0);
            };

            // A sale on the team's wish list, while it is open.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST)] = (session, request, reply, account) =>
            {
                var rq = (CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST)request;
                var rs = (CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST)reply;
                m_world.FillReply(rs, rq, account);
                JsonObject sale = m_world.MarketSale(rq.m_serialMarketPlayer);
                if (sale == null)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_INVALID;
                else if (!World.IsOpen(sale))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_WISH_LIST_TRADE_END;
                else
                    m_world.Wishes(account).Add(rq.m_serialMarketPlayer);
            };

            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                m_world.Wishes(account).Remove(((CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL)request).m_serialMarketPlayer);
            };

            // The sales on the team's wish list that the market still has.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                WorldValues.FillVector(reply, typeof(CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST).GetField("m_vecPlayerList"), m_world.Wishes(account).Select(m_world.MarketSale).Where(x => x != null).Select(m_world.MarketSaleInfo));
            };

            // A bid (betting money) or a buyout (buyout money): paid now, the team's earlier bid on
            // the sale given back by mail; a buyout ends the sale and the player joins the team,
            // so it needs room in the squad (m_nPlayerMaxCount).
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_OFFER)] = (session, request, reply, account) =>
            {
                var rq = (CPT_TRADE_MARKET_UB_RQ_OFFER)request;
                var rs = (CPT_TRADE_MARKET_UB_RS_OFFER)reply;
                m_world.FillReply(rs, rq, account);
                JsonObject sale = m_world.MarketSale(rq.m_serialMarketPlayer);
                if (sale == null)
                {
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_INVALID;
                    return;
                }
                var info = (T_stTradeMarket_PlayerList)m_world.Record(typeof(T_stTradeMarket_PlayerList), sale);
                bool bBuyOut = rq.m_n64BuyOutMoney > 0;
                long n64Money = bBuyOut ? rq.m_n64BuyOutMoney : rq.m_n64BettingMoney;
                if (!World.IsOpen(sale))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_OFFER_CLOSED;
                else if (info.m_serialTeam == (long)account["m_serialTeam"])
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_INVALID;
                else if (bBuyOut && (info.m_n64BuyOutMoney == 0 || n64Money != info.m_n64BuyOutMoney))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_OFFER_NOT_BUYOUT;
                else if (!bBuyOut && (n64Money < info.m_n64BettingMoney || n64Money <= m_world.MaxBid(info.m_serialMarketPlayer)))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_OFFER_SHORT_BETTING_MONEY;
                else if (bBuyOut && m_world.SquadRoom(account) <= 0)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER;
                else if (!m_world.Spend(account, n64Money, 0))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOMONEY;
                else
                {
                    long n64OwnBid = m_world.OwnBid(account, info.m_serialMarketPlayer);
                    if (n64OwnBid > 0)
                        m_world.ReturnBid(account, n64OwnBid);
                    m_world.AddBid(account, info.m_serialMarketPlayer, n64Money);
                    if (bBuyOut)
                        m_world.SellMarketPlayer(sale, account);
                    WorldValues.FillVector(rs, typeof(CPT_TRADE_MARKET_UB_RS_OFFER).GetField("m_vecBettingTeam"), m_world.TradeBettingTeams(info.m_serialMarketPlayer));
                    rs.m_dateEnd = ((T_stTradeMarket_PlayerList)m_world.Record(typeof(T_stTradeMarket_PlayerList), sale)).m_dateEnd;
                }
            };

            // The team's player put on sale, for its listing fee in cash.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_REGIST)] = (session, request, reply, account) =>
            {
                var rq = (CPT_TRADE_MARKET_UB_RQ_REGIST)request;
                var rs = (CPT_TRADE_MARKET_UB_RS_REGIST)reply;
                m_world.FillReply(rs, rq, account);
                if (rq.m_n64BettingMoney <= 0 || (rq.m_n64BuyOutMoney != 0 && rq.m_n64BuyOutMoney < rq.m_n64BettingMoney))
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_BELOW_PLAYER_PRICE;
                else if (rq.m_nMinutePeriod <= 0)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_INVALID_PERIOD;
                else
                    rs.m_eErrorCode = m_world.AddMarketSale(account, rq.m_serialPlayer, rq.m_n64BettingMoney, rq.m_n64BuyOutMoney, rq.m_nMinutePeriod, out rs.m_nUseCash);
            };

            // The team's player taken off sale, the bids on it given back.
            m_rules[typeof(CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                if (!m_world.CancelMarketSale(account, ((CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL)request).m_serialPlayer))
                    ((CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_INVALID;
            };

            // The FA players with the asking team's own offers.
            m_rules[typeof(CPT_FA_UB_RQ_LIST)] = (session, request, reply, account) =>
            {
                var rs = (CPT_FA_UB_RS_LIST)reply;
                m_world.FillReply(rs, request, account);
                for (int i = 0; i < rs.m_vecFAPlayerInfo.Length(); i++)
                    m_world.ShowFAOffers((T_stFA_PlayerInfo)rs.m_vecFAPlayerInfo[i], account);
            };

            // The teams bidding for an FA player.
            m_rules[typeof(CPT_FA_UB_RQ_PLAYER_INFO)] = (session, request, reply, account) =>
            {
                var rq = (CPT_FA_UB_RQ_PLAYER_INFO)request;
                var rs = (CPT_FA_UB_RS_PLAYER_INFO)reply;
                m_world.FillReply(rs, rq, account);
                if (m_world.FAPlayer(rq.m_serialFAPlayer) == null)
                    rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FA_PLAYER_INVALID;
                else
                    WorldValues.FillVector(rs, typeof(CPT_FA_UB_RS_PLAYER_INFO).GetField("m_vecBettingTeam"), m_world.TradeBettingTeams(rq.m_serialFAPlayer));
            };
        }

        /// <summary>
        /// An offer for an FA player while the market is open: at least the player's price and
        /// above the team's last offer for it, for at most the market's number of players; the team
        /// pays what it adds to its offer.
        /// </summary>
        void AnswerFAOffer(CPT_FA_UB_RQ_OFFER rq, CPT_FA_UB_RS_OFFER rs, JsonObject account)
        {
            m_world.FillReply(rs, rq, account);
            JsonObject player = m_world.FAPlayer(rq.m_serialFAPlayer);
            if (player == null)
            {
                rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FA_PLAYER_INVALID;
                return;
            }
            var info = (T_stFA_PlayerInfo)m_world.Record(typeof(T_stFA_PlayerInfo), player);
            m_world.ShowFAOffers(info, account);
            JsonObject fa = m_world.Records("T_stFA_Info").First();
            if (!m_world.IsFAOpen())
                rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FA_CLOSED;
            else if (rq.m_n64BettingMoney < info.m_nPrice)
                rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FA_BELOW_PLAYER_PRICE;
            else if (rq.m_n64BettingMoney <= info.m_n64MyBettingMoney)
                rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FA_BELOW_BEFORE_BID_PRICE;
            else if (info.m_n64MyBettingMoney == 0 && m_world.FAOfferCount(account) >= (long)WorldValues.Number(fa["m_nMaxOfferCount"]))
                rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FA_BID_COUNT_LIMIT;
            else if (!m_world.Spend(account, rq.m_n64BettingMoney - info.m_n64MyBettingMoney, 0))
                rs.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOMONEY;
            else
            {
                rs.m_nUseFund = (int)(rq.m_n64BettingMoney - info.m_n64MyBettingMoney);
                m_world.AddBid(account, rq.m_serialFAPlayer, rq.m_n64BettingMoney);
                WorldValues.FillVector(rs, typeof(CPT_FA_UB_RS_OFFER).GetField("m_vecBettingTeam"), m_world.TradeBettingTeams(rq.m_serialFAPlayer));
            }
        }
    }
}
