// Part of a plain stand-in for the game's servers: the computed replies of the trade trial, the
// multi-player trade and the item shop (World.Trade.cs). A trial costs its advert's price and
// brings its players, a signed trial player costs his price; registered players leave for the
// offers of other clubs, one of which is taken; goods cost their price in their payment. The
// trial screen's refresh (CPT_TRIAL_UB_RQ_LIST) is answered with the team's paid trials as well
// (CPT_TRIAL_UB_RS_LIST_VIP), which is what the screen shows and redraws on a refresh.
using System.Collections.Generic;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddTradeRules()
        {
            m_rules[typeof(CPT_TRIAL_UB_RQ_LIST)] = (session, request, reply, account) =>
            {
                var list = new CPT_TRIAL_UB_RS_LIST_VIP();
                m_world.FillReply(list, request, account);
                Send(session, list);
                m_world.FillReply(reply, request, account);
            };

            // A trial asked as one more (m_isOneMore) is the advert's free chance; one asked while
            // the advert cools down (as one more too, once no free trial is left) is the players
            // page's paid one more search.
            m_rules[typeof(CPT_TRIAL_UB_RQ_CREATE_VIP)] = (session, request, reply, account) =>
            {
                var result = (CPT_TRIAL_UB_RS_CREATE_VIP)reply;
                var create = (CPT_TRIAL_UB_RQ_CREATE_VIP)request;
                int nUseCash;
                ERRORCODE_PACKET eError = m_world.CreateTrial(account, create.m_indexAdvertisement, create.m_isOneMore == 1, out nUseCash);
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = eError;
                result.m_nUseCash = nUseCash;
            };

            m_rules[typeof(CPT_TRIAL_UB_RQ_OFFER)] = (session, request, reply, account) =>
            {
                var offer = (CPT_TRIAL_UB_RQ_OFFER)request;
                JsonObject player;
                ERRORCODE_PACKET eError = m_world.OfferTrial(account, offer.m_indexAdvertisement, offer.m_nSlotNum, out player);
                m_world.FillReply(reply, request, account);
                ((CPT_TRIAL_UB_RS_OFFER)reply).m_eErrorCode = eError;
                if (player != null)
                    ((CPT_TRIAL_UB_RS_OFFER)reply).m_stPlayerInfo = m_world.BuildPlayer(player);
            };

            // The cash left is the team's after the upgrade's price, which the client shows.
            m_rules[typeof(CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST)] = (session, request, reply, account) =>
            {
                var regist = (CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST)request;
                var serials = new List<long>();
                for (int i = 0; i < regist.m_vecSerialPlayer.Length(); i++)
                    serials.Add((long)regist.m_vecSerialPlayer[i]);
                ERRORCODE_PACKET eError = m_world.RegistMultiTrade(account, serials, regist.m_nCashUseType);
                m_world.FillReply(reply, request, account);
                ((CPT_MULTI_TRADE_MARKET_UB_RS_REGIST)reply).m_eErrorCode = eError;
                ((CPT_MULTI_TRADE_MARKET_UB_RS_REGIST)reply).m_n64ResultCash = (long)WorldValues.Number(m_world.Team(account)["m_n64Cash"]);
            };

            m_rules[typeof(CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER)] = (session, request, reply, account) =>
            {
                JsonObject player;
                ERRORCODE_PACKET eError = m_world.OfferMultiTrade(account, ((CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER)request).m_nSlotNum, out player);
                m_world.FillReply(reply, request, account);
                ((CPT_MULTI_TRADE_MARKET_UB_RS_OFFER)reply).m_eErrorCode = eError;
                if (player != null)
                    ((CPT_MULTI_TRADE_MARKET_UB_RS_OFFER)reply).m_stPlayerInfo = m_world.BuildPlayer(player);
            };

            // The price goes back as the change of the money paid with (a purchase's is negative), with
            // the team's buys left.
            m_rules[typeof(CPT_SHOP_UB_RQ_GOODS_BUY)] = (session, request, reply, account) =>
            {
                var result = (CPT_SHOP_UB_RS_GOODS_BUY)reply;
                ePaymentType ePayment;
                int nPrice;
                ERRORCODE_PACKET eError = m_world.BuyGoods(account, ((CPT_SHOP_UB_RQ_GOODS_BUY)request).m_indexShopGoods, out ePayment, out nPrice);
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = eError;
                result.m_ePaymentType = ePayment;
                result.m_nDeltaPrice = eError == ERRORCODE_PACKET.ERRORCODE_SUCCESS ? -nPrice : 0;
                WorldValues.FillVector(reply, typeof(CPT_SHOP_UB_RS_GOODS_BUY).GetField("m_vecRemainBuyCount"), m_world.Build(typeof(T_stItemRemainBuyCount), m_world.TeamRecords("T_stItemRemainBuyCount", (long)account["m_serialTeam"])));
            };

            // The items listed (the mailbox's Items tab) and the goods' buys left are the team's own.
            m_rules[typeof(CPT_ITEM_UB_RQ_ITEM_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                WorldValues.FillVector(reply, typeof(CPT_ITEM_UB_RS_ITEM_LIST).GetField("m_vecItem"), m_world.Build(typeof(T_stItem), m_world.TeamItems(account)));
                WorldValues.FillVector(reply, typeof(CPT_ITEM_UB_RS_ITEM_LIST).GetField("m_vecRemainBuyCount"), m_world.Build(typeof(T_stItemRemainBuyCount), m_world.TeamRecords("T_stItemRemainBuyCount", (long)account["m_serialTeam"])));
            };
        }
    }
}
