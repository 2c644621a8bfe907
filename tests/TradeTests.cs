using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using gameServer;
using player;
using UnityEngine;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The trade trial, the multi-player trade and the item shop, opened from the lobby: a trial
    /// with an advert and two of its players signed, another advert's free trial, two players
    /// traded for an offered one, goods bought with game money and with cash; and the server's
    /// rules they rest on.
    /// </summary>
    [Collection("GameServer")]
    public class TradeTests
    {
        const string Lobby = StartFixture.Lobby;
        const string Trial = "root_UI/pfb_Tryout_Renewal(Clone)";
        const string Cards = Trial + "/pnl_TryoutsPlayers/grp_Players";
        const string Trade = "root_UI/pfb_MultiPlayerTrade(Clone)";
        const string TradeList = Trade + "/obj_PlayerList/pnl_Scroll/grd_Players";
        const string Result = "root_UI/pfb_MultiPlayerTradeResult(Clone)";
        const string Shop = "root_UI/pfb_ItemShop(Clone)";
        const string Goods = Shop + "/pnl_Page/pnl_Scroll/grd_Items";
        const string Confirm = "root_UI/pfb_Popup_Confirm(Clone)";

        readonly StartFixture m_start;

        public TradeTests(StartFixture start)
        {
            m_start = start;
        }

        static long Money(string path)
        {
            return long.Parse(Text(path), NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }

        static void OpenMore(Player player, string item, string waitFor)
        {
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/" + item);
            Click(player, Lobby + "/obj_More/" + item, waitFor);
        }

        [Fact]
        public void TrialAdvertBringsPlayersAndTwoAreSigned()
        {
            Player player = m_start.AtLobby();
            OpenMore(player, "Item03", Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1");
            long fund = Money(Trial + "/lbl_GameMoney");

            // The first advert (National TV, 50,000) asks the coach first; its trial brings three players.
            Click(player, Trial + "/btn_Confirm", "root_UI/pnl_Coach(Clone)/obj_Trade/ibtn_Next");
            Click(player, "root_UI/pnl_Coach(Clone)/obj_Trade/ibtn_Next", Cards + "/itm_Card_02");
            Assert.Equal(new[] { "Ko Seungmin", "Ryu Jiwan", "Baek Inho" }, Enumerable.Range(0, 3).Select(i => Text(Cards + "/itm_Card_0" + i + "/obj_PlayerInfo/obj_Card/lbl_YearName")));
            Assert.True(player.WaitUntil(() => Money(Trial + "/lbl_GameMoney") == fund - 50000, 5), Dump());

            // Two players signed, each for his price, with the popup.
            const string Signed = "root_UI/pfb_Popup_Alert(Clone)";
            Click(player, Cards + "/itm_Card_00/btn_Offer", Signed);
            Assert.Equal("$KeyString:UI_Test_pop_1", Text(Signed + "/lbl_Description"));
            Click(player, Signed + "/btn_Yes", Cards + "/itm_Card_00/spr_Signed");
            Click(player, Cards + "/itm_Card_01/btn_Offer", Signed);
            Click(player, Signed + "/btn_Yes", Cards + "/itm_Card_01/spr_Signed");
            Assert.True(player.WaitUntil(() => Money(Trial + "/lbl_GameMoney") == fund - 50000 - 30000 - 25000, 5), Dump());

            // A player signed already is refused.
            Click(player, Cards + "/itm_Card_00/btn_Offer", Trial + "/pfb_Popup_Confirm(Clone)");
            Assert.Equal("$KeyString:UI_Test_pop_12", Text(Trial + "/pfb_Popup_Confirm(Clone)/lbl_Description"));
            Assert.Equal(fund - 105000, Money(Trial + "/lbl_GameMoney"));
            Assert.True(player.Execute("click " + Trial + "/pfb_Popup_Confirm(Clone)/btn_Okay"));

            // Back on the adverts, the Local Newspaper has reached its free trial, which brings its
            // players without asking the coach.
            const string Newspaper = Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1";
            Click(player, Trial + "/btn_Back", Newspaper);
            Assert.Null(Player.Find(Cards));
            Click(player, Newspaper, Newspaper + "/spr_Select");
            Assert.Equal(("GET", "FREE"), (Text(Newspaper + "/obj_Reward/lbl_FreeChance"), Text(Newspaper + "/lbl_Money")));
            Click(player, Trial + "/btn_Confirm", Cards + "/itm_Card_01");
            Assert.Equal(new[] { "Shin Dongmin", "Oh Jaewon" }, Enumerable.Range(0, 2).Select(i => Text(Cards + "/itm_Card_0" + i + "/obj_PlayerInfo/obj_Card/lbl_YearName")));
            Assert.Null(Player.Find("root_UI/pnl_Coach(Clone)"));
        }

        [Fact]
        public void TwoPlayersAreTradedForAnOfferedOne()
        {
            Player player = m_start.AtLobby();
            OpenMore(player, "Item04", TradeList + "/Player_00001");
            player.Wait(1.5);
            long cash = Money(Trade + "/lbl_CashMoney");
            string[] traded = { Text(TradeList + "/Player_00000/obj_Card/lbl_YearName"), Text(TradeList + "/Player_00001/obj_Card/lbl_YearName") };

            // One card is not enough to trade: the OK button does nothing.
            Click(player, TradeList + "/Player_00000", Trade + "/obj_SelectCards/Item_1");
            player.Wait(1);
            Assert.True(player.Execute("click " + Trade + "/btn_OK"));
            player.Wait(1);
            Assert.Null(Player.Find(Confirm));

            Click(player, TradeList + "/Player_00001", Trade + "/obj_SelectCards/Item_2");
            Click(player, Trade + "/btn_OK", Confirm);
            Click(player, Confirm + "/btn_Okay", Result + "/grd_Cards/Item03");

            // Picking an offer brings the player; the trade screen lists him instead of the traded ones.
            Click(player, Result + "/grd_Cards/Item01", Result + "/grd_Cards/Item01/spr_Select");
            string offered = Text(Result + "/grd_Cards/Item01/obj_PlayerCard/lbl_YearName");
            Assert.DoesNotContain(offered, traded);
            Click(player, Result + "/btn_OK", Confirm);
            Assert.Equal("$KeyString:UI_news_pop_3", Text(Confirm + "/lbl_Description"));
            Click(player, Confirm + "/btn_Okay", TradeList + "/Player_00000");
            List<string> names = Player.Find(TradeList).GetComponentsInChildren<SimpleInfo>().Select(x => x.comYearName.text).ToList();
            Assert.Contains(offered, names);
            Assert.DoesNotContain(traded[0], names);
            Assert.DoesNotContain(traded[1], names);
            Assert.True(player.WaitUntil(() => Money(Trade + "/lbl_CashMoney") == cash, 5), Dump());
        }

        [Fact]
        public void GoodsAreBoughtWithGameMoneyAndCash()
        {
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainBottom/Item05", Goods + "/Item_00002");
            player.Wait(1.5);
            long fund = Money(Shop + "/obj_Money/lbl_GameMoney"), cash = Money(Shop + "/obj_Money/lbl_CashMoney");

            // The pass for 1,000 of game money, the ticket for 30 cash.
            foreach (string goods in new[] { "Item_00000", "Item_00001" })
            {
                Click(player, Goods + "/" + goods + "/btn_Buy", "root_UI/pfb_ShopBuyItemBG(Clone)");
                Click(player, "root_UI/pfb_ShopBuyItemBG(Clone)/btn_Okay", Confirm);
                Assert.Equal("$KeyString:UI_Pop_Shop_02", Text(Confirm + "/lbl_Description"));
                Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
                Assert.True(player.WaitUntil(() => Player.Find(Confirm) == null, 5), Dump());
            }
            Assert.True(player.WaitUntil(() => Money(Shop + "/obj_Money/lbl_GameMoney") == fund - 1000 && Money(Shop + "/obj_Money/lbl_CashMoney") == cash - 30, 5), Dump());

            // The pack costs 50 friend points, more than the team has.
            long friendPoints = Money(Shop + "/obj_Money/lbl_FriendPoint");
            Click(player, Goods + "/Item_00002/btn_Buy", "root_UI/pfb_ShopBuyLackMoneyBG(Clone)");
            Assert.Equal("$KeyString:UI_friendpoint_pop_1", Text("root_UI/pfb_ShopBuyLackMoneyBG(Clone)/lbl_ItemDesc"));
            Assert.Null(Player.Find("root_UI/pfb_ShopBuyItemBG(Clone)"));
            Assert.Equal(friendPoints, Money(Shop + "/obj_Money/lbl_FriendPoint"));
            Assert.True(player.Execute("click root_UI/pfb_ShopBuyLackMoneyBG(Clone)/btn_Okay"));
        }

        // The server's own checks: an advert cooling down, a free trial before its reward, money or
        // points short, players that can't be traded, and the offers of a registration waiting to
        // be taken.
        [Fact]
        public void ServerRefusesWhatItsRulesForbid()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, team = world.Team(account);
            int nUseCash;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_FAILED, world.CreateTrial(account, 2, true, out nUseCash));
            team["m_n64Fund"] = 75000L;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.CreateTrial(account, 2, false, out nUseCash));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_COOLTIME, world.CreateTrial(account, 2, false, out nUseCash));
            JsonObject signed;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_NOMONEY, world.OfferTrial(account, 2, 0, out signed));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.OfferTrial(account, 2, 2, out signed));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TRIAL_OFFER_ALREADY_OFFER, world.OfferTrial(account, 2, 2, out signed));
            // Advert 1's free trial costs nothing, though its price is above the fund left.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.CreateTrial(account, 1, true, out nUseCash));
            Assert.Equal(5000m, WorldValues.Number(team["m_n64Fund"]));

            ePaymentType ePayment;
            int nPrice;
            team["m_n64Fund"] = 500L;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_NOMONEY, world.BuyGoods(account, 1, out ePayment, out nPrice));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_NO_FRIEND_POINT, world.BuyGoods(account, 3, out ePayment, out nPrice));
            Assert.Equal((500m, 10m), (WorldValues.Number(team["m_n64Fund"]), WorldValues.Number(team["m_nFriendPoint"])));

            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER, world.RegistMultiTrade(account, new List<long> { 100019 }, 0));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER, world.RegistMultiTrade(account, new List<long> { 100019, 100001 }, 0));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.RegistMultiTrade(account, new List<long> { 100019, 100020 }, 1));
            Assert.Equal(300m - (3 + 1) * 5, WorldValues.Number(team["m_n64Cash"]));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER, world.RegistMultiTrade(account, new List<long> { 100301, 100302 }, 0));
        }
    }
}
