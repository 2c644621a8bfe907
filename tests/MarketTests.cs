using System;
using System.Linq;
using contentsBase;
using player;
using UnityEngine;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The markets from the lobby: the scout's search and bids on the players it found, the
    /// transfer market's list, filter and bids, and offers for free agents.
    /// </summary>
    [Collection("GameServer")]
    public class MarketTests
    {
        const string Lobby = StartFixture.Lobby;
        const string Confirm = "root_UI/pfb_Popup_Confirm(Clone)";
        const string Input = "root_UI/pfb_Popup_Input(Clone)";
        const string Card = "root_UI/pnl_PlayerInfo(Clone)";

        readonly StartFixture m_start;

        public MarketTests(StartFixture start)
        {
            m_start = start;
        }

        // Each line as typed into the Player; a line that names an object waits for it first.
        static void Run(Player player, params string[] lines)
        {
            foreach (string line in lines)
            {
                string[] words = line.Split(' ');
                if (words[0] == "click" || words[0] == "type")
                    Assert.True(player.WaitUntil(() => Player.Find(words[1]) != null, 10), "no " + words[1] + ":\n" + Dump());
                Assert.True(player.Execute(line));
            }
        }

        [Fact]
        public void ScoutFindsPlayersAndTakesBidsOnThem()
        {
            const string Scout = "root_UI/pfb_Scout(Clone)";
            const string Result = "root_UI/pfb_ScoutResult(Clone)";
            const string Locale = "root_UI/pfb_LocaleSelectPopup/pfb_PopupScoutLocaleSelect(Clone)/obj_Group/btn_Locale_01";
            const string List = "root_UI/pfb_ScoutList(Clone)";
            Player player = m_start.AtLobby();

            // The Asia group's East Asia region, through the coach, finds two players.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item02", "wait 3",
                "click " + Scout + "/obj_Buttons/btn_01", "wait 5",
                "click " + Scout + "/obj_Buttons/btn_01", "wait 3",
                "click root_UI/pnl_Coach(Clone)/obj_Scouts/ibtn_Next", "wait 3",
                "click " + Result + "/obj_Right/obj_New", "wait 1");
            Assert.Equal(("Go Minsu", "Bae Jihoon"), (Text(Result + "/obj_Right/obj_Group/item_00/obj_Card/lbl_YearName"), Text(Result + "/obj_Right/obj_Group/item_01/obj_Card/lbl_YearName")));

            // The players found in the region, listed again from the regions' popup; a bid under
            // the player's cost, then two bids.
            Run(player, "click " + Result + "/btn_FoundPlayers", "wait 3",
                "click " + List + "/btn_Local", "wait 1",
                "click " + Locale, "wait 0.5", "click " + Locale, "wait 3");
            int nOffers = int.Parse(Text(List + "/lbl_OfferCount").Split('/')[0]);
            Run(player, "click " + List + "/pnl_List/obj_Group/Item_00000", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "type " + Input + "/grp_ScoutOffer/input_Offer 1000",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            Assert.Equal(string.Format(theManagerBaseData.Instance.Method.ToLocal("$KeyString:UI_ERROR_pop_12"), (theManagerBaseData.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") * 100).ToString()), Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "type " + Input + "/grp_ScoutOffer/input_Offer 33001",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            Assert.Equal("$KeyString:UI_scout_pop_6", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + Card + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + List + "/pnl_List/obj_Group/Item_00001", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2",
                "click " + Confirm + "/btn_Okay", "wait 1");
            Assert.Equal((nOffers - 2) + "/5", Text(List + "/lbl_OfferCount"));
            Assert.Equal(("33K", "30.8K"), (Text(List + "/pnl_List/obj_Group/Item_00000/lbl_OfferMoney"), Text(List + "/pnl_List/obj_Group/Item_00001/lbl_OfferMoney")));
        }

        [Fact]
        public void TransferMarketListsFiltersTakesBidsAndSales()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            const string Rows = Market + "/obj_Main/obj_List/pnl_List/flag_000";
            const string MarketCard = Market + "/obj_Main/pnl_PlayerInfo(Clone)";
            const string Offer = MarketCard + "/pnl_DetailInfo(Clone)/obj_Offer/obj_OfferPopup";
            Player player = m_start.AtLobby();

            // The list: a bid under the sale's price is refused, one at it taken.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3");
            Assert.Equal(("Baek Seungho", "Nam Taehee"), (Text(Rows + "0/lbl_Name"), Text(Rows + "1/lbl_Name")));
            long n64Fund = appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;
            Run(player, "click " + Rows + "0", "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "type " + Offer + "/input_Betting 90000",
                "click " + Offer + "/btn_Betting", "wait 1");
            Assert.Equal("$KeyString:UI_TEXT_pop_28", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "type " + Offer + "/input_Betting 100000",
                "click " + Offer + "/btn_Betting", "wait 2");
            Assert.Equal("$KeyString:UI_TEXT_pop_54", Text(Confirm + "/lbl_Description"));

            // The filter by name leaves one sale, bid for at its price.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Market + "/btn_Filter", "wait 1",
                "type " + Market + "/obj_Main/pnl_TransferMarketFilter(notuse)(Clone)/obj_Name/input_Name Nam",
                "click " + Market + "/obj_FilterMenu/btn_Search", "wait 2",
                "click " + Rows + "0", "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + Offer + "/btn_Betting", "wait 2",
                "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1");
            Assert.Equal("Nam Taehee", Text(Rows + "0/lbl_Name"));
            Assert.Null(Player.Find(Rows + "1"));
            Assert.Equal(UIDefineInfo.GetUIMoney(n64Fund - 180000), Text(Market + "/obj_Top/lbl_GameMoney"));

            // A player of the squad put on sale from its card's transfer page shows among the
            // team's own sales.
            const string Squad = "root_UI/pfb_Squad(Clone)";
            const string Transfer = Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Base/obj_Transfer";
            Run(player, "click " + Market + "/btn_Back", "wait 3",
                "click " + Lobby + "/obj_MainTop/Item01", "wait 2",
                "click root_UI/pfb_PlayerManager/obj_List/Item01", "wait 3",
                "click " + Squad + "/obj_TeamMembers/pnl_List/grd_List/0_024", "wait 2");
            string strName = Text(Squad + "/pnl_PlayerInfo(Clone)/obj_Card/lbl_YearName");
            Run(player, "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_04", "wait 2",
                "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Base/obj_Trade/btn_Item01", "wait 1",
                "type " + Transfer + "/input_Item01 70000",
                "type " + Transfer + "/input_Item02 140000",
                "click " + Transfer + "/btn_Ok", "wait 2");
            Assert.Equal("$KeyString:UI_TEXT_pop_51", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Squad + "/obj_BottomMenu/btn_Back", "wait 3",
                "click " + Lobby + "/obj_MainBottom/Item03", "wait 3",
                "click " + Market + "/obj_Top/btn_TabRegist", "wait 2");
            Assert.EndsWith(Text(Rows + "0/lbl_Name"), strName);
            Assert.Equal(("70,000", "140,000"), (Text(Rows + "0/lbl_Price"), Text(Rows + "0/lbl_Buyout")));
        }

        [Fact]
        public void FAMarketTakesOffersAndShowsThemOnTheCards()
        {
            const string FA = "root_UI/pfb_FAMarket(Clone)";
            const string Cards = FA + "/obj_List/pnl_List/obj_Group/itm_PlayerCard_FA_0";
            Player player = m_start.AtLobby();

            // An offer under the player's price is refused; the first card's offer and the second
            // card's suggested one are taken.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item04", "wait 3");
            long n64Fund = long.Parse(Text(FA + "/lbl_GameMoney").Replace(",", ""));
            Run(player, "click " + Cards + "0/obj_Card", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 1",
                "type " + Input + "/grp_FAMarketOffer/input_Offer2 100000",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            Assert.Equal("$KeyString:UI_TEXT_pop_28", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "type " + Input + "/grp_FAMarketOffer/input_Offer2 150000",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2",
                "key Escape", "wait 1",
                "click " + Cards + "1/obj_Card", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 1");
            long n64Second = long.Parse(Player.Find(Input + "/grp_FAMarketOffer/input_Offer2").GetComponent<UIInput>().text);
            Run(player, "click " + Input + "/grp_Buttons/btn_Button1", "wait 2", "key Escape", "wait 1");

            // The re-fetched list shows the team's offers on both cards; the fund paid for them.
            string[] offers = { Text(Cards + "0/obj_Open/lbl_OfferPrice"), Text(Cards + "1/obj_Open/lbl_OfferPrice") };
            Assert.Contains("150,000", offers);
            Assert.Contains(n64Second.ToString("###,##0"), offers);
            Assert.True(long.Parse(Text(FA + "/lbl_GameMoney").Replace(",", "")) < n64Fund, Dump());
        }
    }
}
