/*
 * Runs the game client through the scout, transfer market and free-agent market screens against
 * the game server that the shared StartFixture runs, and checks both the labels the client shows
 * and the records in the server's World. Each test drives a Player with text lines through Run:
 * "click" and "type" lines first wait for the named UI object, and "wait" and "key" lines go
 * straight to the Player. Tests that need a special case add or change World records inside
 * lock(world) before logging in, then read the records back after the client has acted. The World
 * is shared by every test in the collection, so several tests undo their records in finally blocks
 * or cancel their sales at the end. The scout tests also depend on which of a region's players
 * earlier searches have already found.
 */
using System;
using System.IO;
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
    /// The markets from the lobby: the scout's search and bids on the players it found, its coach
    /// page with a friend's skills, the transfer market's list, filter and bids, and offers for
    /// free agents.
    /// </summary>
    [Collection("GameServer")]
    public class MarketTests
    {
        /// <summary>
        /// Hierarchy paths of UI objects as Player.Find takes them; "(Clone)" is the name Unity
        /// gives an instantiated prefab, so these paths only resolve while the popup or panel is
        /// open.
        /// </summary>
        const string Lobby = StartFixture.Lobby;
        /// <summary>
        /// Confirm is the message popup whose lbl_Description the tests compare after each request,
        /// and whose btn_Okay closes it before the next step.
        /// </summary>
        const string Confirm = "root_UI/pfb_Popup_Confirm(Clone)";
        /// <summary>
        /// Input is the popup with the money field used for scout and FA offers; its btn_Button1
        /// sends the value.
        /// </summary>
        const string Input = "root_UI/pfb_Popup_Input(Clone)";
        /// <summary>
        /// Card is the player card panel; its pnl_Button/grd_Button/btn_01 opens the offer input
        /// for the shown player.
        /// </summary>
        const string Card = "root_UI/pnl_PlayerInfo(Clone)";

        /// <summary>
        /// xUnit passes the same StartFixture to every test in the "GameServer" collection, so its
        /// World and server state carry over from one test to the next; tests in one collection do
        /// not run in parallel.
        /// </summary>
        readonly StartFixture m_start;

        public MarketTests(StartFixture start)
        {
            m_start = start;
        }

        // Each line as typed into the Player; a line that names an object waits for it first.
        static void Run(Player player, params string[] lines)
        {
            // A line fails the test when its target never appears within the limit given to
            // WaitUntil, or when Execute returns false; the first failing line stops the rest.
            foreach (string line in lines)
            {
                // Only the first two words are used here: the command, then the object path. A
                // "type" line's third word is the text, which Execute handles, so a path must
                // contain no space.
                string[] words = line.Split(' ');
                // The failure message includes Dump(), so a missing object shows what the scene
                // held at that moment.
                if (words[0] == "click" || words[0] == "type")
                    Assert.True(player.WaitUntil(() => Player.Find(words[1]) != null, 10), "no " + words[1] + ":\n" + Dump());
                // Lines such as "wait 3" or "key Escape" skip the wait above and only have to be
                // accepted by Execute.
                Assert.True(player.Execute(line));
            }
        }

        /// <summary>
        /// The scout's search through the coach, its region list, then bids from the found players'
        /// list: one refused for being too low, two taken, and the offer count and shown bids
        /// checked.
        /// </summary>
        [Fact]
        public void ScoutFindsPlayersAndTakesBidsOnThem()
        {
            const string Scout = "root_UI/pfb_Scout(Clone)";
            const string Result = "root_UI/pfb_ScoutResult(Clone)";
            // The first locale button of the scout's region popup; each test clicks it twice in a
            // row with a short wait between.
            const string Locale = "root_UI/pfb_LocaleSelectPopup/pfb_PopupScoutLocaleSelect(Clone)/obj_Group/btn_Locale_01";
            const string List = "root_UI/pfb_ScoutList(Clone)";
            Player player = m_start.AtLobby();

            // The Asia group's East Asia region, through the coach, finds two players.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item02", "wait 3",
                "click " + Scout + "/obj_Buttons/btn_01", "wait 5",
                "click " + Scout + "/obj_Buttons/btn_01", "wait 3",
                "click root_UI/pnl_Coach(Clone)/obj_Scouts/ibtn_Next", "wait 3",
                "click " + Result + "/obj_Right/obj_New", "wait 1");
            // Both names are compared as a tuple, so a failure shows the two labels side by side.
            Assert.Equal(("Go Minsu", "Bae Jihoon"), (Text(Result + "/obj_Right/obj_Group/item_00/obj_Card/lbl_YearName"), Text(Result + "/obj_Right/obj_Group/item_01/obj_Card/lbl_YearName")));
            // Each region group is kept once, however many of its regions the server sent.
            var groups = appMgr.appDataMgr.Instance.m_pScoutData.GetRegionGroupInfo();
            // The number of distinct group indexes equals the number of entries only when no group
            // appears twice.
            Assert.Equal(groups.Select(x => x.m_indexScoutRegionGroup).Distinct().Count(), groups.Count);

            // The players found in the region, listed again from the regions' popup; a bid under
            // the player's cost, then two bids.
            Run(player, "click " + Result + "/btn_FoundPlayers", "wait 3",
                "click " + List + "/btn_Local", "wait 1",
                "click " + Locale, "wait 0.5", "click " + Locale, "wait 3");
            // The label reads "remaining/5"; only the part before the slash is kept, e.g. "5/5"
            // gives 5. Each taken bid lowers it by one.
            int nOffers = int.Parse(Text(List + "/lbl_OfferCount").Split('/')[0]);
            Run(player, "click " + List + "/pnl_List/obj_Group/Item_00000", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "type " + Input + "/grp_ScoutOffer/input_Offer 1000",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            // The expected refusal text is built the same way the client would build it: the
            // localized UI_ERROR_pop_12 with ratioMaxOverBettingMoney times 100 as its argument. A
            // bid of 1,000 is below the player's cost.
            Assert.Equal(string.Format(theManagerBaseData.Instance.Method.ToLocal("$KeyString:UI_ERROR_pop_12"), (theManagerBaseData.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") * 100).ToString()), Text(Confirm + "/lbl_Description"));
            // After the refusal the same input is still open, so a new value is typed into it and
            // sent again.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "type " + Input + "/grp_ScoutOffer/input_Offer 33001",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            Assert.Equal("$KeyString:UI_scout_pop_6", Text(Confirm + "/lbl_Description"));
            // The second player's offer input is sent without typing, so the bid is whatever value
            // the input already holds; its list row later shows "30.8K".
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + Card + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + List + "/pnl_List/obj_Group/Item_00001", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2",
                "click " + Confirm + "/btn_Okay", "wait 1");
            // Two taken bids: a count of 5 before them is expected as "3/5" after them.
            Assert.Equal((nOffers - 2) + "/5", Text(List + "/lbl_OfferCount"));
            // Bids are shown abbreviated, so the typed 33,001 appears as "33K".
            Assert.Equal(("33K", "30.8K"), (Text(List + "/pnl_List/obj_Group/Item_00000/lbl_OfferMoney"), Text(List + "/pnl_List/obj_Group/Item_00001/lbl_OfferMoney")));
        }

        // A team founded while the server runs counts its own scout offers: another team's used
        // offers neither show on its scout nor refuse its bid (on East Asia's last player, found
        // here so that the other tests' searches find the region's players in their order).
        [Fact]
        public void ANewTeamCountsItsOwnScoutOffers()
        {
            const string Scout = "root_UI/pfb_Scout(Clone)";
            const string List = "root_UI/pfb_ScoutList(Clone)";
            const string Locale = "root_UI/pfb_LocaleSelectPopup/pfb_PopupScoutLocaleSelect(Clone)/obj_Group/btn_Locale_01";
            // The fixture's running World; the accounts and records added below stay in it for the
            // following tests.
            World world = m_start.m_world;
            lock (world)
            {
                // Team "Gimpo FC" is the other team: the loop spends all of its scout bids before
                // the tested team is made.
                JsonObject other = world.AddAccount("sct02", "sct02");
                world.CreateTeam(other, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Gimpo FC" });
                // CountScoutBid is called until CanScoutBid refuses, so however many bids a team
                // gets, none remain to this one.
                while (world.CanScoutBid(other))
                    world.CountScoutBid(other);
                // The tested team, "Suwon FC", is created after the other has used its bids; the
                // test logs in with this account below.
                world.CreateTeam(world.AddAccount("sct01", "sct01"), new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Suwon FC" });
                // Scout player 5010 is marked found now, so it appears in the found players' list
                // of region 1.
                world.ScoutPlayer(5010)["m_dateFound"] = "now";
                // Both the region group records and the region records of region 1 get one more
                // found player, so the two tables keep the same count.
                foreach (JsonObject region in world.Records("T_stScout_RegionGroupInfo").Concat(world.Records("T_stScout_RegionInfo")).Where(x => WorldValues.Number(x["m_indexScoutRegion"]) == 1))
                    region["m_usFoundPlayerCount"] = WorldValues.Number(region["m_usFoundPlayerCount"]) + 1;
            }
            // CloseAttendance and SignFirstSponsor come from StartFixture and are run after the
            // fresh team's login, before the scout is opened.
            Player player = LobbyTests.LogIn(m_start, "sct01");
            player.Wait(1);
            CloseAttendance(player);
            SignFirstSponsor(player);
            Run(player, "click " + Lobby + "/obj_MainBottom/Item02", "wait 3");
            // A full "5/5" shows the other team's spent bids are not counted against this team.
            Assert.Equal("5/5", Text(Scout + "/obj_ScoutPage/lbl_OfferCount"));
            Run(player, "click " + Scout + "/obj_ScoutPage/btn_FoundPlayers", "wait 1",
                "click " + Locale, "wait 0.5", "click " + Locale, "wait 3",
                "click " + List + "/pnl_List/obj_Group/Item_00000", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            // The bid is sent without a typed value and is taken; UI_scout_pop_6 is the
            // confirmation also seen on the other taken scout bids.
            Assert.Equal("$KeyString:UI_scout_pop_6", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1");
            // The one taken bid leaves four of five.
            Assert.Equal("4/5", Text(List + "/lbl_OfferCount"));
        }

        // A team founded while the server runs raises its own scout bid: it pays what the raise
        // adds, not the whole new bid.
        [Fact]
        public void AScoutRaisePaysWhatItAdds()
        {
            const string Scout = "root_UI/pfb_Scout(Clone)";
            const string List = "root_UI/pfb_ScoutList(Clone)";
            // The third locale button, matching region 3 where the new scout player is put below.
            const string Locale = "root_UI/pfb_LocaleSelectPopup/pfb_PopupScoutLocaleSelect(Clone)/obj_Group/btn_Locale_03";
            World world = m_start.m_world;
            JsonObject account;
            lock (world)
            {
                // The account's team is created first so that its fund exists before the scout
                // player is added.
                world.CreateTeam(account = world.AddAccount("sct03", "sct03"), new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Osan FC" });
                // Woo Jiwan is a found scout player of region 3 with a cost price of 25,000, whose
                // auction goods 7098 stay open for six more days, so both bids below land on an
                // open auction.
                world.Records("T_stScout_PlayerAbil").Add(new JsonObject { ["m_serialScoutPlayer"] = 5098L, ["m_strPlayerName"] = "Woo Jiwan", ["m_byAge"] = 19, ["m_indexNation"] = 41, ["m_fAvgAbil"] = 55.0, ["m_n64CostPrice"] = 25000, ["m_indexScoutRegion"] = 3, ["m_usYear"] = 2014, ["m_byPos_MC"] = 20, ["m_eBestPosition"] = "POS_MC", ["m_dateFound"] = "now", ["m_infoGoods"] = new JsonObject { ["m_serialAuction"] = 1, ["m_serialGoods"] = 7098L, ["m_dateEndBetting"] = "now+6d" } });
                // The found count of region 3 is raised in both tables, as for region 1 in the
                // previous test.
                foreach (JsonObject region in world.Records("T_stScout_RegionGroupInfo").Concat(world.Records("T_stScout_RegionInfo")).Where(x => WorldValues.Number(x["m_indexScoutRegion"]) == 3))
                    region["m_usFoundPlayerCount"] = WorldValues.Number(region["m_usFoundPlayerCount"]) + 1;
            }
            // The team's fund is read from the server record before the client logs in, as the
            // baseline for the final check.
            long n64Fund = (long)WorldValues.Number(world.Team(account)["m_n64Fund"]);
            Player player = LobbyTests.LogIn(m_start, "sct03");
            player.Wait(1);
            CloseAttendance(player);
            SignFirstSponsor(player);
            Run(player, "click " + Lobby + "/obj_MainBottom/Item02", "wait 3",
                "click " + Scout + "/obj_ScoutPage/btn_FoundPlayers", "wait 1",
                "click " + Locale, "wait 0.5", "click " + Locale, "wait 3");
            // Row finds the player's row by its shown name rather than its position, since earlier
            // tests may have added players to the list.
            Run(player, "click " + Row(List + "/pnl_List/obj_Group", "Woo Jiwan"), "wait 2");
            // The same player is bid on twice; the second bid, 30,000, raises the first, 27,000.
            foreach (string bid in new[] { "27000", "30000" })
            {
                Run(player, "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 2",
                    "type " + Input + "/grp_ScoutOffer/input_Offer " + bid,
                    "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
                Assert.Equal("$KeyString:UI_scout_pop_6", Text(Confirm + "/lbl_Description"));
                Run(player, "click " + Confirm + "/btn_Okay", "wait 1");
            }
            // Only the raise is charged on top of the first bid: 27,000 then 3,000 more make
            // 30,000 in all, not 57,000.
            Assert.Equal(n64Fund - 30000, (long)WorldValues.Number(world.Team(account)["m_n64Fund"]));
        }

        // A scout auction whose end has passed mails its player to the best bid's team, who joins
        // it as the mail is taken, and gives the other bid back by mail.
        [Fact]
        public void AnEndedScoutAuctionMailsThePlayerAndGivesTheOtherBidBack()
        {
            // The mailbox's grid of mail rows; each row has lbl_Count, lbl_Name-like labels and
            // btn_Accept.
            const string Mails = "root_UI/pfb_MailBox(Clone)/obj_MailBox/pnl_Scroll/grd_Mails";
            World world = m_start.m_world;
            lock (world)
            {
                // Ahn Jiwoo's auction, goods 7099, ended a minute ago, so the server settles it
                // once the client logs in.
                world.Records("T_stScout_PlayerAbil").Add(new JsonObject { ["m_serialScoutPlayer"] = 5099L, ["m_strPlayerName"] = "Ahn Jiwoo", ["m_byAge"] = 19, ["m_indexNation"] = 41, ["m_fAvgAbil"] = 55.0, ["m_n64CostPrice"] = 25000, ["m_indexScoutRegion"] = 3, ["m_usYear"] = 2014, ["m_byPos_MC"] = 20, ["m_eBestPosition"] = "POS_MC", ["m_infoGoods"] = new JsonObject { ["m_serialAuction"] = 1, ["m_serialGoods"] = 7099L, ["m_dateEndBetting"] = "now-1m" } });
                // The higher bid, 30,000, belongs to the first account's team, the one the test
                // logs in with.
                world.AddBid(world.FirstAccount, 7099, 30000);
                // A lower bid of 26,000 from team 1002, given as a JsonObject holding only that
                // team's serial.
                world.AddBid(new JsonObject { ["m_serialTeam"] = 1002L }, 7099, 26000);
            }
            Player player = m_start.AtLobby();
            Run(player, "click " + Lobby + "/btn_MailBox", "wait 3");
            // The mail row whose lbl_Count shows the player's name; the row's object name is that
            // label's parent's name.
            string mail = Player.Find(Mails).GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Count" && x.text == "Ahn Jiwoo").transform.parent.name;
            Run(player, "click " + Mails + "/" + mail + "/btn_Accept", "wait 2");
            // Single fails if the player was added twice or not at all when the mail was taken.
            JsonObject joined = world.Records("T_stPlayerInfo").Single(x => (string)x["m_stPlayerInfoBasic"]["m_strPlayerName"] == "Ahn Jiwoo");
            // The player now belongs to team 1001, the first account's team, with location
            // LOC_NONE, so he is not placed in the line-up.
            Assert.Equal((1001m, "LOC_NONE"), (WorldValues.Number(joined["m_stPlayerInfoBasic"]["m_serialTeam"]), (string)joined["m_stPlayerInfoBasic"]["m_eLocationPlayer"]));
            // A non-zero uniform number shows the player was given one on joining.
            Assert.NotEqual(0m, WorldValues.Number(joined["m_byUniformNumber"]));
            // The lower bidder's 26,000 comes back in a post whose XML names the amount and the
            // Scout_ReturnPrice reason.
            Assert.Contains(world.Records("T_stPostInfo"), x => WorldValues.Number(x["m_serialTeam"]) == 1002 && ((string)x["m_xmlString"]).Contains("fund=\"26000\" indexRewardGroup=\"0\" reasonType=\"Scout_ReturnPrice\""));
        }

        /// <summary>
        /// The coach page of the scout: a friend's skills listed, a budget skill lowering the
        /// search cost, and a refused search once the region is exhausted.
        /// </summary>
        [Fact]
        public void ScoutCoachLendsAFriendsSkillToASearch()
        {
            const string Scout = "root_UI/pfb_Scout(Clone)";
            const string Coach = "root_UI/pnl_Coach(Clone)/obj_Scouts";
            const string Friend = Coach + "/obj_Friends/grd_Friends/B_0000";
            const string Cards = "root_UI/pfb_ScoutResult(Clone)/obj_Right/obj_Group";
            Player player = m_start.AtLobby();
            // The team's fund as the client holds it before the search, the baseline for the 800
            // check.
            long n64Fund = appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;

            // Southeast Asia's coach page lists the friend Busan United with its three scout skills.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item02", "wait 3",
                "click " + Scout + "/obj_Buttons/btn_01", "wait 5",
                "click " + Scout + "/obj_Buttons/btn_02", "wait 3");
            Assert.Equal("Busan United", Text(Friend + "/obj_Coach/lbl_CoachTeam"));
            // The sprite names of the friend's skill icons, in the order the icons appear under
            // it.
            Assert.Equal(new[] { "Skill_Scout_01", "Skill_Scout_02", "Skill_Scout_03" }, Player.Find(Friend).GetComponentsInChildren<CoachSkillIcon>().Select(x => x.comIcon.spriteName));
            // EndsWith is used because the label holds more text before the count.
            Assert.EndsWith("3/3", Text(Coach + "/lbl_UsableCount"));

            // Its budget skill in the cost slot: the search costs 800 instead of 1,000, and finds
            // the region's last two players, after which one more search is refused.
            Assert.Equal("1,000", Text(Coach + "/obj_CoachTradeScouts/lbl_CostGameMoney"));
            // The friend is chosen first, then slot 2, the cost slot; the cost label is only
            // checked after both clicks.
            Run(player, "click " + Friend, "wait 1", "click " + Coach + "/btn_Slot2", "wait 1");
            // 1,000 lowered by a fifth gives the 800 shown.
            Assert.Equal("800", Text(Coach + "/obj_CoachTradeScouts/lbl_CostGameMoney"));
            // ibtn_Next runs the search and obj_New opens the newly found players.
            Run(player, "click " + Coach + "/ibtn_Next", "wait 3", "click root_UI/pfb_ScoutResult(Clone)/obj_Right/obj_New", "wait 1");
            Assert.Equal(("Sato Haruto", "Suzuki Ren"), (Text(Cards + "/item_00/obj_Card/lbl_YearName"), Text(Cards + "/item_01/obj_Card/lbl_YearName")));
            // The search charged 800, not 1,000, to the client's stored fund.
            Assert.Equal(n64Fund - 800, appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund);
            // Console.Error is swapped for a StringWriter so that whatever the client writes to it
            // during the refused search can be read back.
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                Run(player, "click root_UI/pfb_ScoutResult(Clone)/btn_MoreFound", "wait 1");
            }
            finally
            {
                // Restored in finally, so a failing click still gives later tests the original
                // error stream.
                Console.SetError(error);
            }
            // Any text containing "Exception" fails the test, and the whole captured log is the
            // failure message.
            Assert.False(log.ToString().Contains("Exception"), log.ToString());
            // UI_ScoutFeedBack_8 is the refusal shown when the region has no players left to find.
            Assert.Equal("$KeyString:UI_ScoutFeedBack_8", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1");
        }

        // The server's own checks: only a friend's skill of the asked group works, at its level's
        // effect; the day's uses run out; a region's last search still ends with the hint entry.
        [Fact]
        public void ServerLendsFriendsSkillsAndCountsTheirUse()
        {
            // A separate World loaded from the fixture's file, so the calls below change only this
            // copy and not the running server's world.
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount;
            // Skill 12 of the scout group has an effect whose first parameter is -0.2.
            Assert.Equal(-0.2f, world.CoachSkillEffect(account, 12, eSkillLoadingGroup.eSkillLoadingGroup_Scout).m_fParam01);
            // Skill 1 has no scout-group effect, so no effect is returned.
            Assert.Null(world.CoachSkillEffect(account, 1, eSkillLoadingGroup.eSkillLoadingGroup_Scout));
            // Skill 12 asked for under another group, TrialPlayer, returns no effect either.
            Assert.Null(world.CoachSkillEffect(account, 12, eSkillLoadingGroup.eSkillLoadingGroup_TrialPlayer));
            DateTime dateUsed;
            // Two uses are taken, leaving one usable; dateUsed receives the date UsableSkillCount
            // reports.
            world.UseSkills(account, 2);
            Assert.Equal(1, world.UsableSkillCount(account, out dateUsed));

            int nInformation;
            // The first search of region 15 returns three entries.
            Assert.Equal(3, world.ScoutFind(15, 0, 0, out nInformation).Count);
            // The next search returns exactly one entry, and it has no scout player serial: the
            // hint entry that ends a region's last search.
            Assert.Null(Assert.Single(world.ScoutFind(15, 0, 0, out nInformation))["m_serialScoutPlayer"]);
        }

        /// <summary>
        /// The transfer market's list: a refused and a taken bid, a raise, a name filter and a
        /// buyout, a bench player put on sale, and the first bid's refund mail.
        /// </summary>
        [Fact]
        public void TransferMarketListsFiltersTakesBidsAndSales()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            // Row paths are built by appending one more digit, so Rows + "0" is the row flag_0000.
            const string Rows = Market + "/obj_Main/obj_List/pnl_List/flag_000";
            const string MarketCard = Market + "/obj_Main/pnl_PlayerInfo(Clone)";
            const string Offer = MarketCard + "/pnl_DetailInfo(Clone)/obj_Offer/obj_OfferPopup";
            Player player = m_start.AtLobby();

            // The list: a bid under the sale's price is refused, one at it taken.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3");
            // The first two rows of the unfiltered list, read before any bid.
            Assert.Equal(("Baek Seungho", "Nam Taehee"), (Text(Rows + "0/lbl_Name"), Text(Rows + "1/lbl_Name")));
            // The client's fund before any bid, the baseline for both money checks below.
            long n64Fund = appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;
            // A bid of 90,000 is typed first; it is below the sale's price and refused with
            // UI_TEXT_pop_28.
            Run(player, "click " + Rows + "0", "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "type " + Offer + "/input_Betting 90000",
                "click " + Offer + "/btn_Betting", "wait 1");
            Assert.Equal("$KeyString:UI_TEXT_pop_28", Text(Confirm + "/lbl_Description"));
            // The same input then takes 100,000, which is accepted with UI_TEXT_pop_54.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "type " + Offer + "/input_Betting 100000",
                "click " + Offer + "/btn_Betting", "wait 2");
            Assert.Equal("$KeyString:UI_TEXT_pop_54", Text(Confirm + "/lbl_Description"));

            // The team raises its bid to the 111,000 the offer page suggests.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Rows + "0", "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + Offer + "/btn_Betting", "wait 2");
            Assert.Equal("$KeyString:UI_TEXT_pop_54", Text(Confirm + "/lbl_Description"));

            // The filter by name leaves one sale, bought out.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Market + "/btn_Filter", "wait 1",
                "type " + Market + "/obj_Main/pnl_TransferMarketFilter(notuse)(Clone)/obj_Name/input_Name Nam",
                "click " + Market + "/obj_FilterMenu/btn_Search", "wait 2",
                "click " + Rows + "0", "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + Offer + "/btn_Buyout", "wait 2",
                "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1");
            // Only one row is left after the filter, so the second row does not exist.
            Assert.Equal("Nam Taehee", Text(Rows + "0/lbl_Name"));
            Assert.Null(Player.Find(Rows + "1"));
            // The market's money label shows the fund less both bids and the buyout: the 100,000
            // first bid is still held until its refund mail is taken.
            Assert.Equal(UIDefineInfo.GetUIMoney(n64Fund - 100000 - 111000 - 150000), Text(Market + "/obj_Top/lbl_GameMoney"));

            // A player of the squad's bench put on sale from its card's transfer page shows among the
            // team's own sales; the bought player is in the squad's second kind, in no place; the
            // market lists the best bid.
            const string Squad = "root_UI/pfb_Squad(Clone)";
            // The transfer page inside the player card's detail info, where the price and buyout
            // inputs and btn_Ok live.
            const string Transfer = Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Base/obj_Transfer";
            // The squad is opened through the lobby's top menu and the player manager; 1_105 is a
            // bench row.
            Run(player, "click " + Market + "/btn_Back", "wait 3",
                "click " + Lobby + "/obj_MainTop/Item01", "wait 2",
                "click root_UI/pfb_PlayerManager/obj_List/Item01", "wait 3",
                "click " + Squad + "/obj_TeamMembers/pnl_List/grd_List/1_105", "wait 2");
            // The card shows the year and the name, e.g. "2014 Nam Taehee", which the own-sales
            // check below compares by its ending.
            string strName = Text(Squad + "/pnl_PlayerInfo(Clone)/obj_Card/lbl_YearName");
            // btn_04 opens the card's detail page and btn_Item01 the trade page; the sale asks
            // 70,000, buyout 140,000.
            Run(player, "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_04", "wait 2",
                "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Base/obj_Trade/btn_Item01", "wait 1",
                "type " + Transfer + "/input_Item01 70000",
                "type " + Transfer + "/input_Item02 140000",
                "click " + Transfer + "/btn_Ok", "wait 2");
            // UI_TEXT_pop_51 confirms the sale was listed.
            Assert.Equal("$KeyString:UI_TEXT_pop_51", Text(Confirm + "/lbl_Description"));
            // The second player kind in the squad's list shows the bought player in the row named
            // NONE, i.e. without a place.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Squad + "/obj_BottomMenu/obj_1TeamMembersBottom(Clone)/btn_PlayerKind", "wait 1",
                "click " + Squad + "/obj_BottomMenu/obj_1TeamMembersBottom(Clone)/list_btn_PlayerKind_Group/list_item_01", "wait 2");
            Assert.Equal("2014 Nam Taehee", Text(Squad + "/obj_TeamMembers/pnl_List/grd_List/NONE/obj_Item/obj_Common/lbl_Name"));
            Run(player, "click " + Squad + "/obj_BottomMenu/btn_Back", "wait 3",
                "click " + Lobby + "/obj_MainBottom/Item03", "wait 3");
            // The row of Baek Seungho is found by its name label; its lbl_Price sibling then shows
            // the best bid.
            UILabel best = Player.Find(Market + "/obj_Main/obj_List/pnl_List").GetComponentsInChildren<UILabel>().First(x => x.text == "Baek Seungho");
            // 111,000 is the raised bid, so the list shows the best bid rather than the sale's
            // price.
            Assert.Equal("111,000", best.transform.parent.Find("lbl_Price").GetComponent<UILabel>().text);
            // btn_TabRegist switches the list to the team's own sales.
            Run(player, "click " + Market + "/obj_Top/btn_TabRegist", "wait 2");
            // The row shows only the name, so the card's "year name" must end with it.
            Assert.EndsWith(Text(Rows + "0/lbl_Name"), strName);
            Assert.Equal(("70,000", "140,000"), (Text(Rows + "0/lbl_Price"), Text(Rows + "0/lbl_Buyout")));

            // The first bid comes back by mail: the raise cost only the difference.
            const string Mails = "root_UI/pfb_MailBox(Clone)/obj_MailBox/pnl_Scroll/grd_Mails";
            Run(player, "click " + Market + "/btn_Back", "wait 3", "click " + Lobby + "/btn_MailBox", "wait 3");
            // The refund mail is the row whose lbl_Count shows "100,000", the first bid.
            string refund = Player.Find(Mails).GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Count" && x.text == "100,000").transform.parent.name;
            Run(player, "click " + Mails + "/" + refund + "/btn_Accept", "wait 2");
            // With 100,000 back, the fund is down 111,000 and 150,000: the raise from 100,000 to
            // 111,000 cost only 11,000.
            Assert.Equal(UIDefineInfo.GetUIMoney(n64Fund - 111000 - 150000), Text("root_UI/pfb_MailBox(Clone)/obj_Money/lbl_GameMoney"));
        }

        // A sale of a founded team, bid on by Busan United, bought out by another founded team:
        // the seller is paid the buyout less the market's 5% commission by mail, and Busan
        // United's bid comes back by mail.
        [Fact]
        public void BuyoutPaysTheSellerAndGivesTheOtherBidsBack()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            const string MarketCard = Market + "/obj_Main/pnl_PlayerInfo(Clone)";
            World world = m_start.m_world;
            JsonObject seller, sale;
            string strName;
            int nUseCash;
            lock (world)
            {
                // A new account whose team sells its player; the players are offered before the
                // team is created.
                seller = world.AddAccount("mkt_s1", "mkt_s1");
                world.OfferPlayers(seller, new CPT_TEAMCREATE_UB_RQ_PLAYERS { m_indexFormation = 1, m_nProtoNation = 82 });
                world.CreateTeam(seller, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "mkt_s1" });
                // The seller's first player whose location starts with "SUB", i.e. a bench player.
                JsonObject sold = world.Records("T_stPlayerInfo").First(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)seller["m_serialTeam"] && ((string)x["m_stPlayerInfoBasic"]["m_eLocationPlayer"]).StartsWith("SUB"));
                strName = (string)sold["m_stPlayerInfoBasic"]["m_strPlayerName"];
                // The sale asks 90,000 with a 187,000 buyout; nUseCash receives the cash the
                // listing used.
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AddMarketSale(seller, (long)WorldValues.Number(sold["m_stPlayerInfoBasic"]["m_serialPlayer"]), 90000, 187000, 720, out nUseCash));
                // Single confirms the new team has exactly one sale.
                sale = world.Records("T_stTradeMarket_PlayerList").Single(x => WorldValues.Number(x["m_serialTeam"]) == (long)seller["m_serialTeam"]);
                // Team 1002 bids 96,000, the bid that must be returned once the sale is bought
                // out.
                world.AddBid(new JsonObject { ["m_serialTeam"] = 1002L }, (long)sale["m_serialMarketPlayer"], 96000);
            }
            // The buyer is another newly founded team, so its fund is untouched by the earlier
            // tests' bids.
            Player player = m_start.AtNewTeam("mkt_b1");
            Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3",
                "click " + Market + "/btn_Filter", "wait 1",
                "type " + Market + "/obj_Main/pnl_TransferMarketFilter(notuse)(Clone)/obj_Name/input_Name " + strName,
                "click " + Market + "/obj_FilterMenu/btn_Search", "wait 2",
                "click " + Market + "/obj_Main/obj_List/pnl_List/flag_0000", "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_Offer/obj_OfferPopup/btn_Buyout", "wait 2",
                "click " + Confirm + "/btn_Okay", "wait 1");
            // The sale is closed after the buyout.
            Assert.False(World.IsOpen(sale));
            // The seller is paid 187,000 less 5%: 187,000 − 9,350 = 177,650.
            Assert.Contains(world.Records("T_stPostInfo"), x => WorldValues.Number(x["m_serialTeam"]) == (long)seller["m_serialTeam"] && ((string)x["m_xmlString"]).Contains("fund=\"177650\" indexRewardGroup=\"0\" reasonType=\"TradeMarket_SuccessfulPrice\""));
            // Team 1002's 96,000 bid comes back by post with the TradeMarket_ReturnPrice reason.
            Assert.Contains(world.Records("T_stPostInfo"), x => WorldValues.Number(x["m_serialTeam"]) == 1002 && ((string)x["m_xmlString"]).Contains("fund=\"96000\" indexRewardGroup=\"0\" reasonType=\"TradeMarket_ReturnPrice\""));
        }

        // A buyout into a squad filled to its most (copies of a squad player) is refused before
        // anything is paid, on a sale of its own (a copy of Baek Seungho's), and the sale stays open.
        [Fact]
        public void ABuyoutIntoAFullSquadIsRefused()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            const string MarketCard = Market + "/obj_Main/pnl_PlayerInfo(Clone)";
            World world = m_start.m_world;
            // Every player record the test adds, kept so that the finally block removes exactly
            // these.
            var added = new System.Collections.Generic.List<JsonObject>();
            JsonObject sale, team;
            // Stays null until the fund is read after login; the finally block then keeps the
            // current fund.
            JsonNode fund = null;
            System.Collections.Generic.List<JsonObject> posts;
            // Team 1001 is the first account's team; a player counts toward the squad when its
            // basic info holds that team's serial.
            Func<JsonObject, bool> inSquad = x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == 1001;
            Func<int> squad = () => world.Records("T_stPlayerInfo").Count(inSquad);
            lock (world)
            {
                team = world.Team(world.FirstAccount);
                JsonObject model = world.Records("T_stPlayerInfo").First(inSquad);
                // One copy is added for each free place, so the squad reaches m_nPlayerMaxCount:
                // with 30 players of a 32 maximum, copies 990131 and 990132 are added.
                for (int i = squad(); i < (long)WorldValues.Number(team["m_nPlayerMaxCount"]); i++)
                {
                    added.Add((JsonObject)model.DeepClone());
                    // Each copy gets its own serial and LOC_NONE, so no two records share a serial
                    // or a line-up place.
                    added[added.Count - 1]["m_stPlayerInfoBasic"]["m_serialPlayer"] = 990101L + i;
                    added[added.Count - 1]["m_stPlayerInfoBasic"]["m_eLocationPlayer"] = "LOC_NONE";
                }
                // A copy of player 200001 becomes the player on sale, under the name the filter
                // searches for.
                added.Add((JsonObject)world.Records("T_stPlayerInfo").First(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == 200001).DeepClone());
                added[added.Count - 1]["m_stPlayerInfoBasic"]["m_serialPlayer"] = 990100L;
                added[added.Count - 1]["m_stPlayerInfoBasic"]["m_strPlayerName"] = "Fullsquad Baek";
                world.Records("T_stPlayerInfo").AddRange(added);
                // The sale is a copy of sale 9001 made to point at the copied player, ending a day
                // from now so it is open.
                sale = (JsonObject)world.MarketSale(9001).DeepClone();
                sale["m_serialMarketPlayer"] = 9901L;
                sale["m_serialPlayer"] = 990100L;
                sale["m_playerName"] = "Fullsquad Baek";
                sale["m_dateEnd"] = "now+1d";
                world.Records("T_stTradeMarket_PlayerList").Add(sale);
                // The posts before the test, so that the finally block removes only posts the
                // buyout attempt added.
                posts = world.Records("T_stPostInfo").ToList();
            }
            try
            {
                Player player = m_start.AtLobby();
                // The fund is read after AtLobby, so whatever the login does to it is already in
                // the baseline.
                lock (world)
                    fund = team["m_n64Fund"].DeepClone();
                Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3",
                    "click " + Market + "/btn_Filter", "wait 1",
                    "type " + Market + "/obj_Main/pnl_TransferMarketFilter(notuse)(Clone)/obj_Name/input_Name Fullsquad",
                    "click " + Market + "/obj_FilterMenu/btn_Search", "wait 2",
                    "click " + Market + "/obj_Main/obj_List/pnl_List/flag_0000", "wait 3",
                    "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                    "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_Offer/obj_OfferPopup/btn_Buyout", "wait 2");
                // UI_Test_pop_11 is the refusal of a buyout into a full squad.
                Assert.Equal("$KeyString:UI_Test_pop_11", Text(Confirm + "/lbl_Description"));
                Run(player, "click " + Confirm + "/btn_Okay", "wait 1");
                // One tuple checks everything together: the sale still open, the squad still at
                // its maximum, the fund unchanged and no bid recorded on sale 9901.
                lock (world)
                    Assert.Equal((true, (long)WorldValues.Number(team["m_nPlayerMaxCount"]), WorldValues.Number(fund), 0), (World.IsOpen(sale), (long)squad(), WorldValues.Number(team["m_n64Fund"]), world.Bids(9901).Count));
            }
            finally
            {
                lock (world)
                {
                    // The cleanup runs whether or not the assertions passed, so later tests see
                    // the squad, market and posts as they were.
                    world.Records("T_stPlayerInfo").RemoveAll(added.Contains);
                    world.Records("T_stTradeMarket_PlayerList").Remove(sale);
                    world.Records("T_stPostInfo").RemoveAll(x => !posts.Contains(x));
                    // Bids are kept in T_stScout_AuctionBettingTeam keyed by m_serialGoods; any
                    // bid left on 9901 is removed.
                    world.Records("T_stScout_AuctionBettingTeam").RemoveAll(x => WorldValues.Number(x["m_serialGoods"]) == 9901);
                    team["m_n64Fund"] = fund ?? team["m_n64Fund"].DeepClone();
                }
            }
        }

        // The team's own sales show a sale's best bid, as the market's list does.
        [Fact]
        public void OwnSalesShowTheBestBid()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            World world = m_start.m_world;
            JsonObject account = world.FirstAccount;
            int nUseCash;
            lock (world)
            {
                // Player 100301 is put on sale by the first account at 90,000, buyout 180,000.
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AddMarketSale(account, 100301, 90000, 180000, 720, out nUseCash));
                // The open sale of that player; closed sales of the same player from earlier tests
                // are skipped.
                JsonObject sale = world.Records("T_stTradeMarket_PlayerList").Single(x => WorldValues.Number(x["m_serialPlayer"]) == 100301 && World.IsOpen(x));
                // Team 1002 bids 95,000, above the sale's 90,000 price.
                world.AddBid(new JsonObject { ["m_serialTeam"] = 1002L }, (long)sale["m_serialMarketPlayer"], 95000);
            }
            Player player = m_start.AtLobby();
            Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3", "click " + Market + "/obj_Top/btn_TabRegist", "wait 2");
            string strRow = Row(Market + "/obj_Main/obj_List/pnl_List", "Moon Jaehyun");
            // The own-sales row shows the 95,000 best bid, not the asked 90,000.
            Assert.Equal("95,000", Text(strRow + "/lbl_Price"));
            // The sale is cancelled again so the player is off the market for later tests.
            lock (world)
                world.CancelMarketSale(account, 100301);
        }

        // A starter of the line-up (the keeper, 0_000) is refused a sale (UI_ERROR_pop_21); a
        // player of the bench (1_107) goes on sale.
        [Fact]
        public void AStartersSaleIsRefused()
        {
            const string Squad = "root_UI/pfb_Squad(Clone)";
            const string Base = Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Base";
            World world = m_start.m_world;
            // Returns the player serials of every sale, read under the lock; the set before the
            // test tells which sales it added.
            Func<long[]> sales = () => { lock (world) return world.Records("T_stTradeMarket_PlayerList").Select(x => (long)WorldValues.Number(x["m_serialPlayer"])).ToArray(); };
            long[] before = sales();
            Player player = m_start.AtLobby();
            Run(player, "click " + Lobby + "/obj_MainTop/Item01", "wait 2", "click root_UI/pfb_PlayerManager/obj_List/Item01", "wait 3");
            // The keeper's row 0_000 comes first and is refused; the bench row 1_107 is then
            // listed.
            foreach (string row in new[] { "0_000", "1_107" })
            {
                Run(player, "click " + Squad + "/obj_TeamMembers/pnl_List/grd_List/" + row, "wait 2",
                    "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_04", "wait 2",
                    "click " + Base + "/obj_Trade/btn_Item01", "wait 1",
                    "click " + Base + "/obj_Transfer/btn_Ok", "wait 2");
                // Each pass expects its own message: the starter's refusal or the listing's
                // confirmation.
                Assert.Equal(row == "0_000" ? "$KeyString:UI_ERROR_pop_21" : "$KeyString:UI_TEXT_pop_51", Text(Confirm + "/lbl_Description"));
                Run(player, "click " + Confirm + "/btn_Okay", "wait 1", "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1");
            }
            // The bench player's sale (whoever 1_107 is after the other tests) is taken off again.
            foreach (long serialPlayer in sales().Except(before))
                lock (world)
                    world.CancelMarketSale(world.FirstAccount, serialPlayer);
        }

        // A list's row by the name it shows.
        static string Row(string list, string name)
        {
            // First throws when no lbl_Name label shows the name; the row's object name is the
            // label's parent's name.
            return list + "/" + Player.Find(list).GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Name" && x.text == name).transform.parent.name;
        }

        // The end-time header sorts the sales by the time each has left, the soonest first: two
        // more sales, the sooner ending at a later second of its minute.
        [Fact]
        public void TransferMarketSortsBySalesEnds()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            // Two hours ahead, so both added sales end well in the future.
            DateTime hour = DateTime.Now.AddHours(2);
            var sales = new JsonObject[2];
            lock (m_start.m_world)
                for (int i = 0; i < 2; i++)
                {
                    // Each added sale is a copy of the first sale record with a new serial, 9901
                    // and 9902.
                    sales[i] = (JsonObject)m_start.m_world.Records("T_stTradeMarket_PlayerList").First().DeepClone();
                    sales[i]["m_serialMarketPlayer"] = 9901 + i;
                    // The first ends at the hour's 00:59 and the second an hour later at 00:00: if
                    // now is 10:20, they end 12:00:59 and 13:00:00. The sooner sale has the later
                    // second.
                    sales[i]["m_dateEnd"] = new DateTime(hour.Year, hour.Month, hour.Day, hour.Hour, 0, i == 0 ? 59 : 0).AddHours(i).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    m_start.m_world.Records("T_stTradeMarket_PlayerList").Add(sales[i]);
                }
            try
            {
                Player player = m_start.AtLobby();
                Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3",
                    "click " + Market + "/obj_Main/obj_List/obj_Top/btn_Top06", "wait 2");
                // Up to 20 rows' deadline labels; rows without a ':' or missing are dropped. Each
                // "h:m:s" becomes seconds by folding base 60: "1:40:59" gives (1·60+40)·60+59 =
                // 6059.
                int[] left = Enumerable.Range(0, 20).Select(i => Text(Market + "/obj_Main/obj_List/pnl_List/flag_" + i.ToString("0000") + "/lbl_DeadLine"))
                    .Where(x => x != null && x.Contains(':')).Select(x => x.Split(':').Aggregate(0, (sum, part) => sum * 60 + int.Parse(part))).ToArray();
                // More than three timed rows must show, or the sort check would say little.
                Assert.True(left.Length > 3, "no sales:\n" + Dump());
                // The seconds left must already be in ascending order.
                Assert.Equal(left.OrderBy(x => x), left);
            }
            finally
            {
                // The two added sales are removed even if the checks failed.
                lock (m_start.m_world)
                    m_start.m_world.Records("T_stTradeMarket_PlayerList").RemoveAll(x => sales.Contains(x));
            }
        }

        /// <summary>
        /// The wish list kept from a card's offer page, and a bench player's sale taken off after
        /// another team bid on it.
        /// </summary>
        [Fact]
        public void TransferMarketKeepsWishesAndTakesASaleOff()
        {
            const string Market = "root_UI/pfb_TransferMarket(Clone)";
            const string Rows = Market + "/obj_Main/obj_List/pnl_List";
            const string MarketCard = Market + "/obj_Main/pnl_PlayerInfo(Clone)";
            const string Squad = "root_UI/pfb_Squad(Clone)";
            const string Base = Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Base";
            Player player = m_start.AtLobby();
            // The team's cash before the listing, the baseline for the fee check.
            long n64Cash = appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash;

            // Baek Seungho's sale goes on the wish list from his card's offer page.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item03", "wait 3");
            Run(player, "click " + Row(Rows, "Baek Seungho"), "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_Offer/btn_Wish", "wait 2");
            // UI_TRANSFER_pop_1 confirms the wish was added.
            Assert.Equal("$KeyString:UI_TRANSFER_pop_1", Text(Confirm + "/lbl_Description"));

            // A player of the squad's bench put on sale for his listing fee, a bid of another team
            // on it, then the sale taken off from his card.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Market + "/btn_Back", "wait 3",
                "click " + Lobby + "/obj_MainTop/Item01", "wait 2",
                "click root_UI/pfb_PlayerManager/obj_List/Item01", "wait 3",
                "click " + Squad + "/obj_TeamMembers/pnl_List/grd_List/1_106", "wait 2");
            // The bench player in row 1_106, by the card's year-and-name label.
            string strName = Text(Squad + "/pnl_PlayerInfo(Clone)/obj_Card/lbl_YearName");
            Run(player, "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_04", "wait 2",
                "click " + Base + "/obj_Trade/btn_Item01", "wait 1",
                "type " + Base + "/obj_Transfer/input_Item01 70000",
                "type " + Base + "/obj_Transfer/input_Item02 140000");
            // The listing fee is shown as a plain number, so it parses without removing
            // separators.
            long n64Fee = long.Parse(Text(Base + "/obj_Transfer/lbl_Item03"));
            Assert.True(n64Fee > 0);
            // btn_Ok lists the sale and the confirmation is closed.
            Run(player, "click " + Base + "/obj_Transfer/btn_Ok", "wait 2", "click " + Confirm + "/btn_Okay", "wait 1");
            // The open sale whose name equals the card's label; Single fails if there is none or
            // more than one.
            JsonObject sale = m_start.m_world.Records("T_stTradeMarket_PlayerList").Single(x => (string)x["m_playerName"] == strName && World.IsOpen(x));
            // Team 1002 bids 70,000 on the sale before it is taken off.
            m_start.m_world.AddBid(new JsonObject { ["m_serialTeam"] = 1002L }, (long)sale["m_serialMarketPlayer"], 70000);
            Run(player, "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Squad + "/obj_TeamMembers/pnl_List/grd_List/1_106", "wait 2",
                "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_04", "wait 2",
                "click " + Base + "/obj_Trade/btn_Item01", "wait 2");
            // Opening the trade page of a player on sale takes it off, answered with
            // UI_TEXT_pop_25.
            Assert.Equal("$KeyString:UI_TEXT_pop_25", Text(Confirm + "/lbl_Description"));
            // Taking the sale off returns team 1002's 70,000 by post.
            Assert.Contains(m_start.m_world.Records("T_stPostInfo"), x => WorldValues.Number(x["m_serialTeam"]) == 1002 && ((string)x["m_xmlString"]).Contains("fund=\"70000\" indexRewardGroup=\"0\" reasonType=\"TradeMarket_ReturnPrice\""));

            // The market again: the fee taken, the wish list with Baek Seungho alone, his card
            // wished, and none of the team's own sales is the player's.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "click " + Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Squad + "/obj_BottomMenu/btn_Back", "wait 3",
                "click " + Lobby + "/obj_MainBottom/Item03", "wait 3");
            // The fee was charged in cash and was not given back when the sale was taken off.
            Assert.Equal(n64Cash - n64Fee, Money(Market + "/obj_Top/lbl_RealMoney"));
            Run(player, "click " + Market + "/obj_Top/btn_TabWish", "wait 2");
            // The wish list holds Baek Seungho alone, with no other name labels.
            Assert.Equal(new[] { "Baek Seungho" }, Player.Find(Rows).GetComponentsInChildren<UILabel>().Where(x => x.name == "lbl_Name").Select(x => x.text));
            Run(player, "click " + Row(Rows, "Baek Seungho"), "wait 3",
                "click " + MarketCard + "/pnl_Button/grd_Button/btn_01", "wait 2");
            // The wish icon under btn_Wish shows his card is wished.
            Assert.NotNull(Player.Find(MarketCard + "/pnl_DetailInfo(Clone)/obj_Offer/btn_Wish/obj_WishIcon"));
            Run(player, "click " + MarketCard + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", "wait 1",
                "click " + Market + "/obj_Top/btn_TabRegist", "wait 2");
            // No own-sales row ends the player's year-and-name label, so his sale is gone.
            Assert.DoesNotContain(Player.Find(Rows).GetComponentsInChildren<UILabel>(), x => x.name == "lbl_Name" && strName.EndsWith(x.text));
        }

        /// <summary>
        /// One more scout search bought with cash, and a listing refused for lack of cash.
        /// </summary>
        [Fact]
        public void OneMoreScoutSearchTakesItsCash()
        {
            const string Scout = "root_UI/pfb_Scout(Clone)";
            const string Result = "root_UI/pfb_ScoutResult(Clone)";
            Player player = m_start.AtLobby();
            long n64Cash = appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash;

            // West Asia (the Middle East group's first region) searched, then once more for the
            // cash btn_MoreFound shows.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item02", "wait 3",
                "click " + Scout + "/obj_Buttons/btn_02", "wait 5",
                "click " + Scout + "/obj_Buttons/btn_01", "wait 3",
                "click root_UI/pnl_Coach(Clone)/obj_Scouts/ibtn_Next", "wait 3",
                "click " + Result + "/obj_Right/obj_New", "wait 1");
            // The more-found button shows a cost of 10.
            Assert.Equal("10", Text(Result + "/btn_MoreFound/lbl_Cost"));
            Run(player, "click " + Result + "/btn_MoreFound", "wait 3",
                "click root_UI/pnl_Coach(Clone)/obj_Scouts/ibtn_Next", "wait 3",
                "click " + Result + "/obj_Right/obj_New", "wait 1");
            Assert.Equal("Lim Taemin", Text(Result + "/obj_Right/obj_Group/item_00/obj_Card/lbl_YearName"));
            // The cash dropped by 10 on the client's label and, below, in the server's team
            // record.
            Assert.Equal(n64Cash - 10, Money(Result + "/lbl_RealMoney"));
            Assert.Equal(n64Cash - 10, WorldValues.Number(m_start.m_world.Team(m_start.m_world.FirstAccount)["m_n64Cash"]));

            // A team short of a listing's fee is refused, and pays nothing.
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount;
            world.Team(account)["m_n64Cash"] = 5L;
            int nUseCash;
            // A listing whose fee exceeds 5 in cash is refused with ERRORCODE_NOCASH.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_NOCASH, world.AddMarketSale(account, 100012, 70000, 140000, 720, out nUseCash));
            // The refused listing took no cash.
            Assert.Equal(5m, WorldValues.Number(world.Team(account)["m_n64Cash"]));
        }

        [Fact]
        public void FAMarketTakesOffersAndShowsThemOnTheCards()
        {
            const string FA = "root_UI/pfb_FAMarket(Clone)";
            // The card paths are built by appending one digit, so Cards + "0" is
            // itm_PlayerCard_FA_00.
            const string Cards = FA + "/obj_List/pnl_List/obj_Group/itm_PlayerCard_FA_0";
            Player player = m_start.AtLobby();

            // An offer under the player's price is refused; the first card's offer and the second
            // card's suggested one are taken.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item04", "wait 3");
            // The fund label uses thousands separators, which are removed before parsing.
            long n64Fund = long.Parse(Text(FA + "/lbl_GameMoney").Replace(",", ""));
            // The first card's offer of 100,000 is below the player's price and refused with
            // UI_TEXT_pop_28.
            Run(player, "click " + Cards + "0/obj_Card", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 1",
                "type " + Input + "/grp_FAMarketOffer/input_Offer2 100000",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2");
            Assert.Equal("$KeyString:UI_TEXT_pop_28", Text(Confirm + "/lbl_Description"));
            // 150,000 is then sent and taken; Escape closes the card before the second one opens.
            Run(player, "click " + Confirm + "/btn_Okay", "wait 1",
                "type " + Input + "/grp_FAMarketOffer/input_Offer2 150000",
                "click " + Input + "/grp_Buttons/btn_Button1", "wait 2",
                "key Escape", "wait 1",
                "click " + Cards + "1/obj_Card", "wait 2",
                "click " + Card + "/pnl_Button/grd_Button/btn_01", "wait 1");
            // The second card's input already holds the suggested offer; it is read before sending
            // so the card's label can be checked against it.
            long n64Second = long.Parse(Player.Find(Input + "/grp_FAMarketOffer/input_Offer2").GetComponent<UIInput>().text);
            Run(player, "click " + Input + "/grp_Buttons/btn_Button1", "wait 2", "key Escape", "wait 1");

            // The re-fetched list shows the team's offers on both cards; the fund paid for them.
            string[] offers = { Text(Cards + "0/obj_Open/lbl_OfferPrice"), Text(Cards + "1/obj_Open/lbl_OfferPrice") };
            // Either card may hold either offer, so both are looked for among the two labels.
            Assert.Contains("150,000", offers);
            // The same format as the label: 123456 becomes "123,456".
            Assert.Contains(n64Second.ToString("###,##0"), offers);
            // The fund after both offers is less than before them; the dump is shown on failure.
            Assert.True(long.Parse(Text(FA + "/lbl_GameMoney").Replace(",", "")) < n64Fund, Dump());
        }

        // Once the FA market's period has ended, a won player's card names the best bid's team and
        // its bid, and counts both teams that offered: an FA player of its own, the world's others
        // set aside while the period is over.
        [Fact]
        public void AnEndedFAMarketShowsTheWinnerOnTheCard()
        {
            World world = m_start.m_world;
            // The first FA period record, whose end date is moved into the past below and restored
            // afterwards.
            JsonObject fa = world.Records("T_stFA_Info").First();
            // A copy of the end date, so restoring it does not reuse the node that is replaced.
            JsonNode dateEnd = fa["m_dateEnd"].DeepClone();
            // The FA players before the test, put back in the finally block.
            var others = world.Records("T_stFA_PlayerInfo").ToList();
            lock (world)
            {
                JsonObject winner = world.AddAccount("fa_w1", "fa_w1");
                world.CreateTeam(winner, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Ansan FC" });
                // Only FA player 99, priced 110,000, is left in the market.
                world.Records("T_stFA_PlayerInfo").Clear();
                world.Records("T_stFA_PlayerInfo").Add(new JsonObject { ["m_serialFAPlayer"] = 99L, ["m_nProtoLicensePlayer"] = 3, ["m_nPrice"] = 110000 });
                // The new team bids 130,000 and team 1002 bids 120,000, so the new team holds the
                // best bid.
                world.AddBid(winner, 99, 130000);
                world.AddBid(new JsonObject { ["m_serialTeam"] = 1002L }, 99, 120000);
                // The period ended a minute ago, so the list shows the closed card.
                fa["m_dateEnd"] = "now-1m";
            }
            try
            {
                Player player = m_start.AtLobby();
                Run(player, "click " + Lobby + "/obj_MainBottom/Item04", "wait 3");
                const string Item = "root_UI/pfb_FAMarket(Clone)/obj_List/pnl_List/obj_Group/itm_PlayerCard_FA_00", Close = Item + "/obj_Close";
                // The closed card names the winning team with its bid, and counts two bidders.
                Assert.Equal(("Ansan FC", UIDefineInfo.GetUIMoney(130000, true), "2"), (Text(Close + "/lbl_TeamName"), Text(Close + "/lbl_OfferPrice"), Text(Item + "/lbl_BidderCount")));
            }
            finally
            {
                lock (world)
                {
                    fa["m_dateEnd"] = dateEnd;
                    // Removes the FA_ReturnPrice posts for team 1002 that the ended market added,
                    // then restores the FA players.
                    world.Records("T_stPostInfo").RemoveAll(x => WorldValues.Number(x["m_serialTeam"]) == 1002 && (string)x["m_eRewardReason"] == "eRewardReason_FA_ReturnPrice");
                    world.Records("T_stFA_PlayerInfo").Clear();
                    world.Records("T_stFA_PlayerInfo").AddRange(others);
                }
            }
        }
    }
}
