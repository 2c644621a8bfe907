using System.Collections.Generic;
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
    /// traded for an offered one, goods bought on the shop's tabs with game money and with friend
    /// points and received from the mailbox, a real-money good left unpaid; and the server's rules
    /// they rest on.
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
            Assert.Equal(3, Enumerable.Range(0, 3).Select(i => Text(Cards + "/itm_Card_0" + i + "/obj_PlayerInfo/obj_Card/lbl_YearName")).Distinct().Count());
            Assert.True(player.WaitUntil(() => Money(Trial + "/lbl_GameMoney") == fund - 50000, 5), Dump());
            long[] prices = Enumerable.Range(0, 2).Select(i => (long)WorldValues.Number(m_start.m_world.Records("T_stPlayerTrial").Single(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == 1001 && WorldValues.Number(x["m_indexAdvertisement"]) == 2 && WorldValues.Number(x["m_nSlotNum"]) == i)["m_nPrice"])).ToArray();

            // Two players signed, each for his price, with the popup.
            const string Signed = "root_UI/pfb_Popup_Alert(Clone)";
            Click(player, Cards + "/itm_Card_00/btn_Offer", Signed);
            Assert.Equal("$KeyString:UI_Test_pop_1", Text(Signed + "/lbl_Description"));
            Click(player, Signed + "/btn_Yes", Cards + "/itm_Card_00/spr_Signed");
            Click(player, Cards + "/itm_Card_01/btn_Offer", Signed);
            Click(player, Signed + "/btn_Yes", Cards + "/itm_Card_01/spr_Signed");
            Assert.True(player.WaitUntil(() => Money(Trial + "/lbl_GameMoney") == fund - 50000 - prices[0] - prices[1], 5), Dump());

            // A player signed already is refused.
            Click(player, Cards + "/itm_Card_00/btn_Offer", Trial + "/pfb_Popup_Confirm(Clone)");
            Assert.Equal("$KeyString:UI_Test_pop_12", Text(Trial + "/pfb_Popup_Confirm(Clone)/lbl_Description"));
            Assert.Equal(fund - 50000 - prices[0] - prices[1], Money(Trial + "/lbl_GameMoney"));
            Assert.True(player.Execute("click " + Trial + "/pfb_Popup_Confirm(Clone)/btn_Okay"));

            // Back on the adverts, the Local Newspaper has reached its free trial, which brings its
            // players without asking the coach.
            const string Newspaper = Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1";
            Click(player, Trial + "/btn_Back", Newspaper);
            Assert.Null(Player.Find(Cards));
            Click(player, Newspaper, Newspaper + "/spr_Select");
            Assert.Equal(("GET", "FREE"), (Text(Newspaper + "/obj_Reward/lbl_FreeChance"), Text(Newspaper + "/lbl_Money")));
            Click(player, Trial + "/btn_Confirm", Cards + "/itm_Card_01");
            Assert.Null(Player.Find("root_UI/pnl_Coach(Clone)"));
        }

        // A founded team's trials are its own: the Local Newspaper shows its price and no trial yet,
        // and its trial, paid through the coach, brings the advert's players.
        [Fact]
        public void FoundedTeamsTrialIsItsOwn()
        {
            const string Newspaper = Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1";
            Player player = m_start.AtNewTeam("trl01");
            OpenMore(player, "Item03", Newspaper);
            Click(player, Newspaper, Newspaper + "/spr_Select");
            Assert.Equal(("-", "20,000"), (Text(Newspaper + "/obj_Reward/lbl_FreeChance"), Text(Newspaper + "/lbl_Money")));
            Click(player, Trial + "/btn_Confirm", "root_UI/pnl_Coach(Clone)/obj_Trade/ibtn_Next");
            Click(player, "root_UI/pnl_Coach(Clone)/obj_Trade/ibtn_Next", Cards + "/itm_Card_01");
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

        // A founded team trades twice: the second trade's offers, drawn anew, name none of the
        // team's players, the one its first trade brought among them.
        [Fact]
        public void MultiTradesOffersNameNoneOfTheTeamsPlayers()
        {
            Player player = m_start.AtNewTeam("mpt_t1");
            long serialTeam = (long)m_start.m_world.FindAccount("mpt_t1")["m_serialTeam"];
            OpenMore(player, "Item04", TradeList + "/Player_00001");
            for (int i = 0; i < 2; i++)
            {
                player.Wait(1.5);
                Click(player, TradeList + "/Player_00000", Trade + "/obj_SelectCards/Item_1");
                Click(player, TradeList + "/Player_00001", Trade + "/obj_SelectCards/Item_2");
                List<string> names;
                lock (m_start.m_world)
                    names = m_start.m_world.Records("T_stPlayerInfo").Where(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == serialTeam).Select(x => (string)x["m_stPlayerInfoBasic"]["m_strPlayerName"]).ToList();
                Click(player, Trade + "/btn_OK", Confirm);
                Click(player, Confirm + "/btn_Okay", Result + "/grd_Cards/Item03");
                string[] offers = null;
                Assert.True(player.WaitUntil(() => !(offers = Enumerable.Range(1, 3).Select(n => Text(Result + "/grd_Cards/Item0" + n + "/obj_PlayerCard/lbl_YearName")).ToArray()).Contains(null), 10), Dump());
                Assert.DoesNotContain(offers, x => names.Any(x.EndsWith));
                Click(player, Result + "/grd_Cards/Item01", Result + "/grd_Cards/Item01/spr_Select");
                Click(player, Result + "/btn_OK", Confirm);
                Click(player, Confirm + "/btn_Okay", TradeList + "/Player_00001");
            }
        }

        // A founded team trades its two aces (grade 4) with the high upgrade: its offers are of the
        // grade it aims at (6), so the one taken lists first and, chosen with another, prices the
        // high upgrade by that grade, (6 + 1) × 10.
        [Fact]
        public void HighUpgradeBringsOffersOfTheAimedGrade()
        {
            const string High = Trade + "/obj_GradePrice/btn_High";
            Player player = m_start.AtNewTeam("mpt_t2");
            OpenMore(player, "Item04", TradeList + "/Player_00001");
            player.Wait(1.5);
            Click(player, TradeList + "/Player_00000", Trade + "/obj_SelectCards/Item_1");
            Click(player, TradeList + "/Player_00001", Trade + "/obj_SelectCards/Item_2");
            Assert.True(player.WaitUntil(() => Text(High + "/lbl_Price") == "50", 5), Dump());
            Assert.True(player.Execute("click " + High));
            Assert.True(player.WaitUntil(() => Text(Trade + "/lbl_Grade") == "$KeyString:UI_Multiplayer_select_6", 5), Dump());
            Click(player, Trade + "/btn_OK", Confirm);
            Click(player, Confirm + "/btn_Okay", Result + "/grd_Cards/Item03");
            Click(player, Result + "/grd_Cards/Item01", Result + "/grd_Cards/Item01/spr_Select");
            Click(player, Result + "/btn_OK", Confirm);
            Click(player, Confirm + "/btn_Okay", TradeList + "/Player_00001");
            player.Wait(1.5);
            Click(player, TradeList + "/Player_00000", Trade + "/obj_SelectCards/Item_1");
            Click(player, TradeList + "/Player_00001", Trade + "/obj_SelectCards/Item_2");
            Assert.True(player.WaitUntil(() => Text(High + "/lbl_Price") == "70", 5), Dump());
        }

        [Fact]
        public void ShopTabsSellForGameMoneyAndFriendPointsButRealMoneyStaysUnpaid()
        {
            Player player = m_start.AtLobby();
            // The trial's coach page sends to the shop's coach tab, with its drill cards.
            OpenMore(player, "Item03", Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1");
            Click(player, Trial + "/btn_Confirm", "root_UI/pnl_Coach(Clone)/btn_Shop");
            Click(player, "root_UI/pnl_Coach(Clone)/btn_Shop", Goods + "/Item_00001");
            Assert.Equal("Top_Navi_On", Player.Find(Shop + "/obj_Navi/Coach/obj_BG/spr_NaviBG").GetComponent<UISprite>().spriteName);
            Assert.Equal(new[] { "Attack Drill Card", "Fitness Drill Card" }, new[] { Text(Goods + "/Item_00000/lbl_Name"), Text(Goods + "/Item_00001/lbl_Name") });
            player.Wait(1.5);
            long fund = Money(Shop + "/obj_Money/lbl_GameMoney"), cash = Money(Shop + "/obj_Money/lbl_CashMoney"), points = Money(Shop + "/obj_Money/lbl_FriendPoint");

            // The attack card for 5,000 of game money, then on the friends tab the mind card for 5 friend points.
            foreach (string tab in new[] { "Coach", "Friends" })
            {
                Click(player, Shop + "/obj_Navi/" + tab, Goods + "/Item_00000");
                Assert.True(player.WaitUntil(() => Text(Goods + "/Item_00000/lbl_Name") == (tab == "Coach" ? "Attack Drill Card" : "Mind Drill Card"), 5), Dump());
                Click(player, Goods + "/Item_00000/btn_Buy", "root_UI/pfb_ShopBuyItemBG(Clone)");
                Click(player, "root_UI/pfb_ShopBuyItemBG(Clone)/btn_Okay", Confirm);
                Assert.Equal("$KeyString:UI_Pop_Shop_02", Text(Confirm + "/lbl_Description"));
                Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
                Assert.True(player.WaitUntil(() => Player.Find(Confirm) == null, 5), Dump());
                player.Wait(0.5);
            }
            Assert.True(player.WaitUntil(() => Money(Shop + "/obj_Money/lbl_GameMoney") == fund - 5000 && Money(Shop + "/obj_Money/lbl_FriendPoint") == points - 5, 5), Dump());

            // The pack's 50 friend points are more than the team has left.
            Click(player, Goods + "/Item_00001/btn_Buy", "root_UI/pfb_ShopBuyLackMoneyBG(Clone)");
            Assert.Equal("$KeyString:UI_friendpoint_pop_1", Text("root_UI/pfb_ShopBuyLackMoneyBG(Clone)/lbl_ItemDesc"));
            Assert.True(player.Execute("click root_UI/pfb_ShopBuyLackMoneyBG(Clone)/btn_Okay"));

            // Gold is sold for real money: as the Android player, the billing asks the device's store,
            // whose loading goes when the purchase comes back unpaid; nothing is bought or shown.
            Click(player, Shop + "/obj_Navi/Gold", Goods + "/Item_00001");
            Assert.True(player.WaitUntil(() => Text(Goods + "/Item_00000/lbl_Name") == "100 Gold", 5), Dump());
            Click(player, Goods + "/Item_00000/btn_Buy", "root_UI/pfb_ShopBuyItemBG(Clone)");
            Assert.Equal("$KeyString:UI_Shop_monetary_4", Text("root_UI/pfb_ShopBuyItemBG(Clone)/lbl_Price"));
            RuntimePlatform desktop = Application.platform;
            Application.platform = RuntimePlatform.Android;
            try
            {
                Click(player, "root_UI/pfb_ShopBuyItemBG(Clone)/btn_Okay", "root_UI/pnl_Loading(Clone)");
                Assert.True(player.WaitUntil(() => Player.Find("root_UI/pnl_Loading(Clone)") == null, 5), Dump());
            }
            finally
            {
                Application.platform = desktop;
            }
            player.Wait(1);
            Assert.Null(Player.Find("root_UI/pfb_ShopBuyItemBG(Clone)"));
            Assert.Null(Player.Find(Confirm));
            Assert.Equal((fund - 5000, cash, points - 5), (Money(Shop + "/obj_Money/lbl_GameMoney"), Money(Shop + "/obj_Money/lbl_CashMoney"), Money(Shop + "/obj_Money/lbl_FriendPoint")));

            // The two cards come in the shop's mails; received, they are among the Items tab's.
            const string MailBox = "root_UI/pfb_MailBox(Clone)";
            const string Mails = MailBox + "/obj_MailBox/pnl_Scroll/grd_Mails";
            Assert.True(player.Execute("key Escape"));
            Click(player, Lobby + "/btn_MailBox", Mails + "/Item_00000");
            foreach (string card in new[] { "Attack Drill Card", "Mind Drill Card" })
            {
                Transform mail = Player.Find(Mails).GetComponentsInChildren<UILabel>().Single(x => x.name == "lbl_Count" && x.text == card).transform.parent;
                Assert.Equal("$KeyString:UI_TEXT_menu_32", mail.Find("lbl_Title").GetComponent<UILabel>().text);
                Click(player, Mails + "/" + mail.name + "/btn_Accept", Mails);
                Assert.True(player.WaitUntil(() => Player.Find(Mails).GetComponentsInChildren<UILabel>().All(x => x.text != card), 5), Dump());
            }
            player.Wait(1);
            Click(player, MailBox + "/obj_Navi/Items", MailBox + "/obj_Inventory/pnl_Scroll/grd_Items/ReusableItem_00000");
            string[] amounts = m_start.m_world.TeamItems(m_start.m_world.FirstAccount).Select(x => x["m_usAmounts"].ToString()).OrderBy(x => x).ToArray();
            Assert.True(player.WaitUntil(() => Enumerable.Range(0, amounts.Length + 1).Select(i => Text(MailBox + "/obj_Inventory/pnl_Scroll/grd_Items/ReusableItem_" + i.ToString("00000") + "/lbl_Count")).Where(x => x != null).OrderBy(x => x).SequenceEqual(amounts), 5), Dump());
        }

        // The back key from the trade trial lands on the trade menu, whose entries open the trade
        // trial and the multi-player trade.
        [Fact]
        public void TradeMenuListsTheTrialAndTheMultiTrade()
        {
            const string Menu = "root_UI/pfb_Trade/obj_List";
            Player player = m_start.AtLobby();
            OpenMore(player, "Item03", Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1");
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => Player.Find(Menu + "/Item02") != null, 10), Dump());
            Assert.Equal(("Trade", "Trade Trial", "Multi Trade"), (Text("root_UI/pfb_Trade/lbl_Title"), Text(Menu + "/Item01/lbl_Name"), Text(Menu + "/Item02/lbl_Name")));
            Assert.Equal(appMgr.eUIType.TradeTrial, Player.Find(Menu + "/Item01").GetComponent<ChangeScene_T>().SceneType);
            Click(player, Menu + "/Item02", TradeList + "/Player_00000");
        }

        // Each team keeps its own emblems and kits and its goods' buys left: an emblem one team
        // bought is not another's, which may still buy it.
        [Fact]
        public void EmblemsKitsAndBuysLeftAreEachTeams()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, other = world.AddAccount("emblem01", "emblem01");
            world.CreateTeam(other, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Ulsan FC" });
            ePaymentType ePayment;
            int nPrice;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.BuyGoods(account, 6, out ePayment, out nPrice));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_OVER_LIMIT_COUNT, world.BuyGoods(account, 6, out ePayment, out nPrice));
            Assert.True(world.OwnsUniEm(account, 4, false));
            Assert.False(world.OwnsUniEm(other, 4, false));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.BuyGoods(other, 6, out ePayment, out nPrice));
            Assert.True(world.OwnsUniEm(other, 4, false));
        }

        // A founded team owns the emblem it was founded with: its club info lists it, worn.
        [Fact]
        public void AFoundedTeamOwnsItsEmblem()
        {
            const string Info = "root_UI/pnl_TeamInfoMe(Clone)";
            Player player = m_start.AtNewTeam("embt8");
            Click(player, Lobby + "/obj_MainBottom/Item06", Info + "/obj_Create/item_Type(Clone)");
            Assert.True(player.Execute("click " + Info + "/obj_Create/item_Type(Clone)"));
            Click(player, Info + "/obj_Bottom/obj_Create/btn_Next", Info + "/obj_Base/obj_Common/btn_Emblem");
            Click(player, Info + "/obj_Base/obj_Common/btn_Emblem", Info + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0000");
        }

        // The server's own checks: a free trial before its reward, a free chance asked while the
        // advert cools down taken as the one more search, money or
        // points short, a full mailbox, players that can't be traded, and the offers of a
        // registration waiting to be taken.
        [Fact]
        public void ServerRefusesWhatItsRulesForbid()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, team = world.Team(account);
            int nUseCash;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_FAILED, world.CreateTrial(account, 2, true, out nUseCash));
            team["m_n64Fund"] = 75000L;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.CreateTrial(account, 2, false, out nUseCash));
            Assert.Equal((ERRORCODE_PACKET.ERRORCODE_SUCCESS, 20), (world.CreateTrial(account, 2, true, out nUseCash), nUseCash));
            JsonObject signed;
            decimal price = WorldValues.Number(world.Records("T_stPlayerTrial").Single(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == 1001 && WorldValues.Number(x["m_nSlotNum"]) == 2)["m_nPrice"]);
            team["m_n64Fund"] = (long)price - 1;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_NOMONEY, world.OfferTrial(account, 2, 2, out signed));
            team["m_n64Fund"] = (long)price + 5000;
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
            world.Records("T_stPostInfo").AddRange(Enumerable.Range(0, 100).Select(i => new JsonObject { ["m_serialPost"] = 9000 + i, ["m_serialTeam"] = 1001L }));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_POST, world.BuyGoods(account, 11, out ePayment, out nPrice));
            Assert.Equal(10m, WorldValues.Number(team["m_nFriendPoint"]));

            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER, world.RegistMultiTrade(account, new List<long> { 100019 }, 0));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER, world.RegistMultiTrade(account, new List<long> { 100019, 100001 }, 0));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.RegistMultiTrade(account, new List<long> { 100019, 100020 }, 1));
            Assert.Equal(300m - 20 - (3 + 1) * 5, WorldValues.Number(team["m_n64Cash"]));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER, world.RegistMultiTrade(account, new List<long> { 100301, 100302 }, 0));
        }

        // Goods paid each way: an emblem for game money (once a team), a kit for cash, a card for
        // friend points, each given to the team, the card by a mail that gives it to the team that
        // receives it; gold for real money is the store's, never paid here.
        [Fact]
        public void ShopChargesEachPaymentAndGivesTheGoods()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, team = world.Team(account);
            var before = (WorldValues.Number(team["m_n64Fund"]), WorldValues.Number(team["m_n64Cash"]), WorldValues.Number(team["m_nFriendPoint"]));
            ePaymentType ePayment;
            int nPrice;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_INVALID_PAYMENT, world.BuyGoods(account, 4, out ePayment, out nPrice));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.BuyGoods(account, 6, out ePayment, out nPrice));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SHOP_BUY_OVER_LIMIT_COUNT, world.BuyGoods(account, 6, out ePayment, out nPrice));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.BuyGoods(account, 7, out ePayment, out nPrice));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.BuyGoods(account, 11, out ePayment, out nPrice));
            Assert.Equal((before.Item1 - 20000, before.Item2 - 20, before.Item3 - 5), (WorldValues.Number(team["m_n64Fund"]), WorldValues.Number(team["m_n64Cash"]), WorldValues.Number(team["m_nFriendPoint"])));
            Assert.Contains(world.Records("T_stTeam_Uni_Em"), x => WorldValues.Number(x["m_index_Uni_Em"]) == 4 && WorldValues.Number(x["m_isUniform"]) == 0);
            Assert.Contains(world.Records("T_stTeam_Uni_Em"), x => WorldValues.Number(x["m_index_Uni_Em"]) == 4 && WorldValues.Number(x["m_isUniform"]) == 1);
            Assert.DoesNotContain(world.TeamItems(account), x => WorldValues.Number(x["m_indexItem"]) == 800);
            long serialPost = (long)world.Records("T_stPostInfo").Single(x => (string)x["m_eRewardReason"] == eRewardReason.eRewardReason_Shop.ToString())["m_serialPost"];
            Assert.Equal(new List<long> { serialPost }, world.PopPosts(account, serialPost));

            JsonObject other = world.AddAccount("shop01", "shop01");
            var create = new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Jeju FC" };
            create.m_vecIndexLicensePlayer.Add(1);
            world.CreateTeam(other, create);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.BuyGoods(other, 11, out ePayment, out nPrice));
            world.PopPosts(other, 0);
            Assert.Equal((1m, 1m), (WorldValues.Number(world.TeamItems(account).Single(x => WorldValues.Number(x["m_indexItem"]) == 800)["m_usAmounts"]), WorldValues.Number(world.TeamItems(other).Single(x => WorldValues.Number(x["m_indexItem"]) == 800)["m_usAmounts"])));
        }

        // A taken offer's reward money comes by mail (the multi-player trade's reason), which pays
        // it once received.
        [Fact]
        public void TakenOffersRewardComesByMail()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, team = world.Team(account);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.RegistMultiTrade(account, new List<long> { 100019, 100020 }, 0));
            JsonObject offer = world.Records("T_stPlayerMultiTrade").Single(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == 1001 && WorldValues.Number(x["m_nRewardMoney"]) > 0);
            decimal fund = WorldValues.Number(team["m_n64Fund"]);
            JsonObject player;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.OfferMultiTrade(account, (int)WorldValues.Number(offer["m_nSlotNum"]), out player));
            Assert.Equal(fund, WorldValues.Number(team["m_n64Fund"]));
            long serialPost = (long)world.Records("T_stPostInfo").Single(x => (string)x["m_eRewardReason"] == eRewardReason.eRewardReason_MultiTrade_SuccessMoney.ToString())["m_serialPost"];
            world.PopPosts(account, serialPost);
            Assert.Equal(fund + WorldValues.Number(offer["m_nRewardMoney"]), WorldValues.Number(team["m_n64Fund"]));
        }

        // The players page's one more search: after a trial its btn_OneMore shows the advert's
        // one-more cash; through the coach it searches again while the advert cools down, for that
        // cash: the signed player's card comes back unsigned, and the lobby shows the cash taken.
        [Fact]
        public void TrialsOneMoreSearchIsPaidInCash()
        {
            const string Next = "root_UI/pnl_Coach(Clone)/obj_Trade/ibtn_Next", Signed = "root_UI/pfb_Popup_Alert(Clone)";
            Player player = m_start.AtNewTeam("trial_t6");
            OpenMore(player, "Item03", Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1");
            long cash = Money(Trial + "/lbl_CashMoney");
            Click(player, Trial + "/btn_Confirm", Next);
            Click(player, Next, Cards + "/itm_Card_02");
            Assert.Equal("20", Text(Trial + "/pnl_TryoutsPlayers/btn_OneMore/lbl_Cash"));
            Click(player, Cards + "/itm_Card_00/btn_Offer", Signed);
            Click(player, Signed + "/btn_Yes", Cards + "/itm_Card_00/spr_Signed");
            Click(player, Trial + "/pnl_TryoutsPlayers/btn_OneMore", Next);
            Click(player, Next, Cards + "/itm_Card_02");
            Assert.True(player.WaitUntil(() => Player.Find(Next) == null && Player.Find(Cards + "/itm_Card_00/spr_Signed") == null && Player.Find(Cards + "/itm_Card_02") != null, 10), Dump());
            m_start.AtLobby("trial_t6");
            Assert.Equal(cash - 20, Money(Lobby + "/lbl_CashMoney"));
        }

        // After the Local Newspaper's free trial, its players page's one more search (sent as one
        // more) is the paid one: it is not refused, its players are drawn anew, so the one signed
        // does not come again, and the lobby shows its cash taken.
        [Fact]
        public void OneMoreAfterTheFreeTrialDrawsNewPlayers()
        {
            const string Newspaper = Trial + "/pnl_ADSetting/pnl_Ads/ad_Itm_1", Signed = "root_UI/pfb_Popup_Alert(Clone)";
            Player player = m_start.AtNewTeam("trial_t7");
            lock (m_start.m_world)
                m_start.m_world.Records("T_stTeamTrial").Add(new JsonObject { ["m_serialTeam"] = (long)m_start.m_world.FindAccount("trial_t7")["m_serialTeam"], ["m_indexAdvertisement"] = 1, ["m_dateTrialEndDate"] = "now-1h", ["m_datePlayerHoldEndDate"] = "now-1h", ["m_nTrialCount"] = 3, ["m_nTrialNum"] = 0 });
            OpenMore(player, "Item03", Newspaper);
            long cash = Money(Trial + "/lbl_CashMoney");
            Click(player, Newspaper, Newspaper + "/spr_Select");
            Click(player, Trial + "/btn_Confirm", Cards + "/itm_Card_01");
            string name = Text(Cards + "/itm_Card_00/obj_PlayerInfo/obj_Card/lbl_YearName");
            Click(player, Cards + "/itm_Card_00/btn_Offer", Signed);
            Click(player, Signed + "/btn_Yes", Cards + "/itm_Card_00/spr_Signed");
            Click(player, Trial + "/pnl_TryoutsPlayers/btn_OneMore", Cards);
            Assert.True(player.WaitUntil(() => Player.Find(Cards + "/itm_Card_00/spr_Signed") == null && Player.Find(Cards + "/itm_Card_01") != null, 10), Dump());
            Assert.DoesNotContain(name, Enumerable.Range(0, 2).Select(i => Text(Cards + "/itm_Card_0" + i + "/obj_PlayerInfo/obj_Card/lbl_YearName")));
            m_start.AtLobby("trial_t7");
            Assert.Equal(cash - 10, Money(Lobby + "/lbl_CashMoney"));
        }

        // A kit bought in the shop is worn: the club's home kit opens the kit list, where the Sky
        // Kit is chosen, and the away kit takes the Red one; saved and logged in again, the kit
        // list (the bottom list's Uniform entry) shows them worn home and away.
        [Fact]
        public void BoughtKitIsWornHomeAndAway()
        {
            const string Club = "root_UI/pnl_TeamInfoMe(Clone)", Kits = Club + "/obj_Base/obj_Uniform/pnl_Uniform/grd_Uniform/item_Uniform", Types = Club + "/obj_Bottom/obj_Base/btn_BaseType";
            Player player = m_start.AtNewTeam("kits_t6");
            ePaymentType ePayment;
            int nPrice;
            lock (m_start.m_world)
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, m_start.m_world.BuyGoods(m_start.m_world.FindAccount("kits_t6"), 7, out ePayment, out nPrice));
            // The club's info asks a founded team for its coach at each login.
            void Open()
            {
                player = m_start.AtLobby("kits_t6");
                Click(player, Lobby + "/obj_MainBottom/Item06", Club + "/obj_Create/item_Type(Clone)");
                Assert.True(player.Execute("click " + Club + "/obj_Create/item_Type(Clone)"));
                Click(player, Club + "/obj_Bottom/obj_Create/btn_Next", Club + "/obj_Base/obj_Info/obj_Squad/item_Squad(Clone)");
            }
            Open();
            Click(player, Club + "/obj_Base/obj_Common/tex_UniformHome", Kits + "0012");
            Assert.Equal("Sky", Text(Kits + "0012/lbl_Name"));
            Click(player, Kits + "0012", Kits + "0012/spr_SelectBG");
            Click(player, Club + "/obj_Base/obj_Common/tex_UniformAway", Kits + "0001/spr_SelectBG");
            Click(player, Kits + "0000", Kits + "0000/spr_SelectBG");
            Click(player, Club + "/obj_Bottom/obj_Base/btn_Save", Confirm);
            Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
            Open();
            Click(player, Types, Club + "/obj_Bottom/obj_Base/list_btn_BaseType_Group/list_item_02");
            Click(player, Club + "/obj_Bottom/obj_Base/list_btn_BaseType_Group/list_item_02", Kits + "0001");
            Assert.Equal(("Sky", "Red"), (Text(Kits + "0000/lbl_Name"), Text(Kits + "0001/lbl_Name")));
        }
    }
}
