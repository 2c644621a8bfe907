/*
 * Drives the game client's squad, tactics and player-card screens through a Player that runs text
 * commands (click, drag, type, wait, dump), and checks the labels shown against the server's
 * in-memory World, which the GameServer collection shares with other test classes. A typical test
 * edits World records under lock(world), logs in again with AtLobby so the client loads them, runs
 * '|'-separated command scripts, and reads labels with Text. It then puts the records back, in a
 * finally block or through the action KeptLineup returns, so later tests find the team as it was.
 * Saves are checked after reopening a screen or after a new login, so the check reads what the
 * server kept rather than what the client still held. The last test skips the client: its
 * ClientSocket sends packets straight to the server and polls for the replies, and a World loaded
 * from the world file is asked the same rules directly.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using contentsBase;
using gameServer;
using netCommon;
using player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The squad's jobs from the lobby: the line-up (swap, auto-place, save, the bench), the tactics
    /// (formation and team strategy), the back numbers and a player's card (more places, contract
    /// with and without a coach skill, skills, release, best position), each kept by the server and
    /// shown again on reopening; the prices of btn_Plus; and the server's refusals.
    /// </summary>
    [Collection("GameServer")]
    public class SquadTests
    {
        /// <summary>
        /// Paths walk the scene down from root_UI; a '(Clone)' part names an instantiated prefab,
        /// so such a path exists only while that screen or popup is open.
        /// </summary>
        const string Lobby = StartFixture.Lobby;
        const string Menu = "root_UI/pfb_PlayerManager";
        const string Squad = "root_UI/pfb_Squad(Clone)";
        /// <summary>
        /// Rows are named by place: the tests read the rows named 0_... as the eleven, with 0_000
        /// in goal, 1_101 and the six rows after it as the bench, and NONE as a player without a
        /// place.
        /// </summary>
        const string List = Squad + "/obj_TeamMembers/pnl_List/grd_List";
        const string Tactics = "root_UI/pfb_Tactics(Clone)";
        /// <summary>
        /// The popup that reports a save's or a request's result, either the success text or an
        /// error.
        /// </summary>
        const string Confirm = "root_UI/pfb_Popup_Confirm(Clone)";
        /// <summary>
        /// A row's card opens on a click. As these tests use them, its grd_Button buttons lead to:
        /// btn_00 the detail, btn_01 the contract coach page, btn_02 the stamina coach page, btn_05
        /// the skills, btn_07 the records, btn_08 the second squad, and btn_09 the release popup.
        /// </summary>
        const string Card = Squad + "/pnl_PlayerInfo(Clone)";
        /// <summary>
        /// Detail hangs under the card, so its paths exist only after a card button has opened it.
        /// </summary>
        const string Detail = Card + "/pnl_DetailInfo(Clone)";

        /// <summary>
        /// The collection's fixture: its world is the server's live data, and AtLobby or AtNewTeam
        /// hand back a logged-in Player.
        /// </summary>
        readonly StartFixture m_start;

        public SquadTests(StartFixture start)
        {
            m_start = start;
        }

        // A label's text, once its object is shown (a reply may still be on its way).
        string Text(string path)
        {
            // Waits on the fixture's player and ignores a timeout, so the assertion below is what
            // fails, carrying the whole UI dump in its message.
            m_start.m_player.WaitUntil(() => Player.Find(path) != null, 10);
            GameObject go = Player.Find(path);
            Assert.True(go != null, "no " + path + ":\n" + StartFixture.Dump());
            // The path must end at an object that carries a UILabel; otherwise GetComponent yields
            // null and reading text throws.
            return go.GetComponent<UILabel>().text;
        }

        /// <summary>
        /// Open goes from the lobby's top item 1 to the player manager's first entry, with a wait
        /// after each screen. Back clicks Okay on a Confirm popup first, so it expects the popup
        /// that a save or a refused request leaves.
        /// </summary>
        const string Open = "click " + Lobby + "/obj_MainTop/Item01|wait 2|click " + Menu + "/obj_List/Item01|wait 3";
        const string Back = "click " + Confirm + "/btn_Okay|click " + Squad + "/obj_BottomMenu/btn_Back|wait 3";

        // The lines as typed into the Player, separated by '|'.
        static void Run(Player player, string lines)
        {
            // Each piece must execute, or the test stops at that line: 'click A|wait 2' runs as
            // 'click A' and then 'wait 2'. A leading '|' would give an empty first piece, so the
            // fragments that begin with one are cut with Substring(1) before they run on their
            // own.
            foreach (string line in lines.Split('|'))
                Assert.True(player.Execute(line));
        }

        // The developer team's kept tactics and its players' places as they are now: the action
        // returned puts them back after a test has saved another line-up.
        Action KeptLineup()
        {
            World world = m_start.m_world;
            // The snapshot is taken under the world's lock because the server's threads read and
            // write the same records.
            lock (world)
            {
                // The tactics record is deep-cloned, so later saves that rewrite the live record
                // leave the copy as it was. Single fails if team 1001 has no tactics record or has
                // more than one.
                var tactics = (JsonObject)world.Records("T_stTacticsTeam").Single(x => WorldValues.Number(x["m_serialTeam"]) == 1001).DeepClone();
                // Each player's live basic node is kept by reference, next to a clone of its
                // place, so the restore writes the old place back onto that same node. Players
                // added after the snapshot are not in the list and keep their place.
                var places = world.Records("T_stPlayerInfo").Where(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == 1001).Select(x => (Basic: x["m_stPlayerInfoBasic"], Place: x["m_stPlayerInfoBasic"]["m_eLocationPlayer"]?.DeepClone())).ToList();
                // The returned action takes the lock again because it runs later, outside this
                // block.
                return () =>
                {
                    lock (world)
                    {
                        // Every tactics record of team 1001 is dropped before the clone goes in,
                        // so the restore works whatever the saves left there.
                        world.Records("T_stTacticsTeam").RemoveAll(x => WorldValues.Number(x["m_serialTeam"]) == 1001);
                        world.Records("T_stTacticsTeam").Add(tactics);
                        places.ForEach(x => x.Basic["m_eLocationPlayer"] = x.Place);
                    }
                };
            }
        }

        [Fact]
        public void LineupSwapsAutoPlacesAndKeepsTheSavedLineup()
        {
            // The snapshot is taken before the first change, so the restore puts back the line-up
            // as it stood when the test began.
            Action restore = KeptLineup();
            Player player = m_start.AtLobby();
            Run(player, Open);
            // The count reads 'players/places', for example '24/30'; other tests split it on '/'.
            Assert.Matches(@"^\d+/\d+$", Text(Squad + "/obj_TeamMembers/lbl_PlayerCount"));
            // The names at rows 0_002 and 0_004 are read before any drag, so the swap can be
            // checked by name.
            string dcl = Text(List + "/0_002/obj_Item/obj_Common/lbl_Name"), dcr = Text(List + "/0_004/obj_Item/obj_Common/lbl_Name");

            // A row dropped on itself changes nothing; on another row the two swap places.
            Run(player, "drag " + List + "/0_002 " + List + "/0_002|drag " + List + "/0_004 " + List + "/0_002|wait 1");
            // After 0_004 is dropped on 0_002, each row shows the other's name. The first drag,
            // 0_002 onto itself, must have left both rows as they were, or this pair would differ.
            Assert.Equal((dcr, dcl), (Text(List + "/0_002/obj_Item/obj_Common/lbl_Name"), Text(List + "/0_004/obj_Item/obj_Common/lbl_Name")));
            // Auto place reorders the whole list, so the names read above no longer tie to any
            // row.
            Run(player, "click " + Squad + "/obj_BottomMenu/btn_AutoLocation|wait 2");
            // Row 0_000 is the goal, and after auto place its position label reads GK.
            Assert.Equal("GK", Text(List + "/0_000/obj_Item/obj_Common/lbl_Position"));
            // The tactics have a bench, which the auto place fills too.
            Assert.Equal("SUB", Text(List + "/1_101/obj_Item/obj_Common/btn_Lineup/lbl_Lineup"));

            // The names of rows 0_012 and 0_014, read after auto place, for the swap that the
            // alert's Yes saves.
            string mcl = Text(List + "/0_012/obj_Item/obj_Common/lbl_Name"), mcr = Text(List + "/0_014/obj_Item/obj_Common/lbl_Name");
            // Leaving unsaved asks first; its Yes saves.
            Run(player, "drag " + List + "/0_014 " + List + "/0_012|wait 1|click " + Squad + "/obj_BottomMenu/btn_Back|wait 1");
            // Labels show the key strings themselves, so the tests compare '$KeyString:' keys
            // rather than translated text.
            Assert.Equal("$KeyString:UI_Pop_memory_1", Text("root_UI/pfb_Popup_Alert(Clone)/lbl_Description"));
            Run(player, "click root_UI/pfb_Popup_Alert(Clone)/btn_Yes|wait 2");
            // UI_AddList_40 is the Confirm text that every successful save in this class shows.
            Assert.Equal("$KeyString:UI_AddList_40", Text(Confirm + "/lbl_Description"));

            // Back clears the Confirm and leaves; Open then loads the list again, so the check
            // below reads the kept line-up.
            Run(player, Back + "|" + Open + "|dump " + Squad + "/obj_TeamMembers");
            // The names stay swapped after the reload, so the server kept the saved line-up.
            Assert.Equal((mcr, mcl), (Text(List + "/0_012/obj_Item/obj_Common/lbl_Name"), Text(List + "/0_014/obj_Item/obj_Common/lbl_Name")));
            restore();
        }

        // A row's place button opens the formation popup: the row's own player changes nothing, a
        // bench player takes his place, kept by the save; the popup goes once faded.
        [Fact]
        public void FormationPopupSwapsARowsPlayerAndTheSaveKeepsIt()
        {
            // The formation popup opens inside the team members panel when a row's place button is
            // clicked.
            const string Popup = Squad + "/obj_TeamMembers/pnl_FormationPopup(Clone)";
            const string Keeper = List + "/0_000/obj_Item/obj_Common/lbl_Name";
            Player player = m_start.AtLobby();
            Run(player, Open + "|click " + List + "/0_000/obj_Item/obj_Common/btn_Lineup|wait 1");
            // keeper is the goal row's label and bench the popup's first bench entry.
            string keeper = Text(Keeper), bench = Text(Popup + "/obj_Sub/itm_Sub(Clone)/lbl_Name");
            // The row's name label carries more text before the name, so only its end is compared
            // with the popup's bare name.
            Assert.EndsWith(Text(Popup + "/obj_Top11/itm_Top11(Clone)/lbl_Name"), keeper);
            // The top-eleven item is the row's own player, so clicking it must leave the keeper in
            // place.
            Run(player, "click " + Popup + "/obj_Top11/itm_Top11(Clone)|wait 1");
            Assert.Equal(keeper, Text(Keeper));
            Run(player, "click " + Popup + "/obj_Sub/itm_Sub(Clone)|wait 1");
            // Picking the bench player swaps him in and closes the popup.
            Assert.Null(Player.Find(Popup));
            Assert.EndsWith(bench, Text(Keeper));
            // Save, Back and Open reload the list from the server before the check.
            Run(player, "click " + Squad + "/obj_BottomMenu/btn_Save|wait 2|" + Back + "|" + Open);
            Assert.EndsWith(bench, Text(Keeper));

            // The keeper, now on the bench, is dragged back in goal.
            string row = Enumerable.Range(101, 7).Select(i => List + "/1_" + i).First(x => Text(x + "/obj_Item/obj_Common/lbl_Name") == keeper);
            // The bench row found above, searched by exact name among the seven rows 1_101 to
            // 1_107, is dropped on the goal row; First fails if the keeper is on none of them.
            Run(player, "drag " + row + " " + List + "/0_000|wait 1");
            Assert.Equal(keeper, Text(Keeper));
            // The save keeps the keeper back in goal, so the team leaves this test as it entered
            // it.
            Run(player, "click " + Squad + "/obj_BottomMenu/btn_Save|wait 2|" + Back);
        }

        // The keeper swapped with the bench's first and saved: tomorrow's league match against
        // Daegu Rovers, before its kick-off, fields the substitute in goal and the keeper on its
        // bench. The keeper is then put back in goal.
        [Fact]
        public void SavedSwapIsPlayedByTheNextMatch()
        {
            const string Popup = Squad + "/obj_TeamMembers/pnl_FormationPopup(Clone)";
            // The path ends in '/' so item names can be appended; itm_00 is in goal and itm_11 to
            // itm_17 are the bench.
            const string Home = "root_UI/pfb_Match(Clone)/sc_MatchUI/pnl_TopMenu/obj_Group/Page_01_LineUp/obj_LineUp/obj_HomeList/";
            Player player = m_start.AtLobby();
            Run(player, Open + "|click " + List + "/0_000/obj_Item/obj_Common/btn_Lineup|wait 1");
            // Both names come from the popup, so they carry no row prefix and are compared with
            // the match page as they are.
            string keeper = Text(Popup + "/obj_Top11/itm_Top11(Clone)/lbl_Name"), bench = Text(Popup + "/obj_Sub/itm_Sub(Clone)/lbl_Name");
            // The first bench player takes the goal, and the save goes to the server before the
            // match is opened.
            Run(player, "click " + Popup + "/obj_Sub/itm_Sub(Clone)|wait 1|click " + Squad + "/obj_BottomMenu/btn_Save|wait 2|" + Back);
            // MatchTests.Date and Row find the league match's row; the path they give ends in '/',
            // so the button name is appended to it.
            string match = MatchTests.Row(player, MatchTests.Date(m_start, 6003), "Daegu Rovers");
            // btn_Before opens the match before kick-off, and its line-up tab shows the home side
            // as it will be fielded.
            Run(player, "click " + match + "btn_Before|wait 3|click root_UI/pfb_Match(Clone)/sc_MatchUI/pnl_TopMenu/obj_Menu/Button_01_LineUp|wait 1");
            // The substitute now stands at itm_00, with the position GK.
            Assert.Equal((bench, "GK"), (Text(Home + "itm_00/lbl_Name"), Text(Home + "itm_00/lbl_Position")));
            // Range(11, 7) gives itm_11 to itm_17, the bench, and the keeper must appear on one of
            // them.
            Assert.Contains(keeper, Enumerable.Range(11, 7).Select(i => Text(Home + "itm_" + i + "/lbl_Name")));

            // From the match page back to the squad, to undo the swap.
            Run(player, "click root_UI/pfb_Match(Clone)/sc_MatchUI/btn_Back|wait 2|" + Open);
            // EndsWith is used because the row label carries a prefix that the popup name lacks.
            string row = Enumerable.Range(101, 7).Select(i => List + "/1_" + i).First(x => Text(x + "/obj_Item/obj_Common/lbl_Name").EndsWith(keeper));
            // Dragging the keeper back and saving puts him in goal again on the server.
            Run(player, "drag " + row + " " + List + "/0_000|wait 1|click " + Squad + "/obj_BottomMenu/btn_Save|wait 2|" + Back);
        }

        // The bench's keeper, put on sale, swapped into goal: the save is refused with the error's
        // text and the kept line-up stays.
        [Fact]
        public void SaveRefusesAPlayerOnSaleInTheEleven()
        {
            const string Keeper = List + "/0_000/obj_Item/obj_Common/lbl_Name";
            Action restore = KeptLineup();
            World world = m_start.m_world;
            int nUseCash;
            lock (world)
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AddMarketSale(world.FirstAccount, 100012, 70000, 140000, 720, out nUseCash));
            // Everything after the listing sits inside try, so the finally cancels the sale
            // whatever the assertions do.
            try
            {
                Player player = m_start.AtLobby();
                Run(player, Open);
                string keeper = Text(Keeper);
                // Row 1_101, the player on sale, is dropped on the goal row 0_000 and the line-up
                // is saved.
                Run(player, "drag " + List + "/1_101 " + List + "/0_000|wait 1|click " + Squad + "/obj_BottomMenu/btn_Save|wait 2");
                // UI_TEXT_pop_149 is the refusal shown on the Confirm popup.
                Assert.Equal("$KeyString:UI_TEXT_pop_149", Text(Confirm + "/lbl_Description"));
                // Back clears the refusal and tries to leave; the unsaved-changes alert follows,
                // and No leaves without saving, so the reopened list shows the server's line-up.
                Run(player, Back + "|click root_UI/pfb_Popup_Alert(Clone)/btn_No|wait 2|" + Open);
                Assert.Equal(keeper, Text(Keeper));
            }
            finally
            {
                lock (world)
                {
                    // The sale is cancelled and the listing's cost is passed negated to Spend, to
                    // undo the charge; restore then puts back the tactics.
                    world.CancelMarketSale(world.FirstAccount, 100012);
                    world.Spend(world.FirstAccount, 0, -nUseCash);
                }
                restore();
            }
        }

        // Tactics with an empty bench place open the line-up without the contract and retirement
        // alert: the empty place is no retiring player.
        [Fact]
        public void EmptyBenchPlaceBringsNoRetirementAlert()
        {
            Action restore = KeptLineup();
            try
            {
                // The last entry of the tactics player list gets serial -1, which this test takes
                // as an empty bench place.
                lock (m_start.m_world)
                    m_start.m_world.Records("T_stTacticsTeam").Single(x => WorldValues.Number(x["m_serialTeam"]) == 1001)["m_vecTacticsPlayer"].AsArray().Last()["m_serialPlayer"] = -1;
                Player player = m_start.AtLobby();
                Run(player, Open);
                // The count label proves the squad opened, so the null check below means no popup
                // came, not that the screen failed to load.
                Assert.True(Player.Find(Squad + "/obj_TeamMembers/lbl_PlayerCount") != null, StartFixture.Dump());
                Assert.Null(Player.Find(Confirm));
            }
            finally
            {
                restore();
            }
        }

        [Fact]
        public void TacticsKeepTheFormationAndTheTeamStrategy()
        {
            const string Bottom = Tactics + "/obj_BottomMenu/obj_2TeamFormationBottom(Clone)";
            // Types holds the team strategy checkboxes; Personal holds the per-player strategy and
            // its sliders.
            const string Types = Tactics + "/obj_Strategy/obj_TeamLineUpStrategyMain(Clone)/obj_TeamStrategy(Clone)/obj_Types";
            const string Main = Tactics + "/obj_Formation/obj_TeamLineUpFormationMain(Clone)";
            const string StrategyType = Tactics + "/obj_BottomMenu/obj_3StrategyBottom(Clone)";
            const string Personal = Tactics + "/obj_Strategy/obj_TeamLineUpStrategyMain(Clone)/obj_PersonalStrategy(Clone)";
            // OpenPersonal starts with '|' so it can be appended to a script. It switches the
            // strategy type to list_item_01 and selects the player at row 0_002.
            const string OpenPersonal = "|click " + StrategyType + "/btn_StrategyType|wait 1|click " + StrategyType + "/list_btn_StrategyType_Group/list_item_01|wait 1|click " + Personal + "/grd_Players/0_002|wait 1";
            Action restore = KeptLineup();
            Player player = m_start.AtLobby();

            // A card dragged onto another card, then onto a place of the board, swaps the two players.
            Run(player, "click " + Lobby + "/obj_MainTop/Item02|wait 3");
            // The cards of the eleven, in child order; the test works on the third and fourth.
            var cards = Player.Find(Main + "/obj_Top11").GetComponentsInChildren<PlayerInfoSmall>().ToList();
            string first = cards[2].comPlayerName.text, second = cards[3].comPlayerName.text;
            // Player.Drag takes GameObjects directly, in place of a path-based drag command.
            Assert.True(player.Drag(cards[2].gameObject, cards[3].gameObject));
            // The swap changes the names shown on the same card objects: cards[2] now reads second
            // and cards[3] reads first.
            Assert.Equal((second, first), (cards[2].comPlayerName.text, cards[3].comPlayerName.text));
            // The board place that sits at cards[3]'s local position; Single fails unless exactly
            // one place matches.
            var place = Player.Find(Main + "/pnl_FormationBase(Clone)").GetComponentsInChildren<ItemEventFormationOneSide>().Single(x => x.transform.localPosition == cards[3].transform.localPosition);
            Assert.True(player.Drag(cards[2].gameObject, place.gameObject));
            // Dropped on that place, cards[2], which shows second, swaps with the player there, so
            // both cards read as they did before the first drag.
            Assert.Equal((first, second), (cards[2].comPlayerName.text, cards[3].comPlayerName.text));

            // The tab shown already stays; 3-5-2 places the eleven, the first strategy is chosen, and
            // a player's first personal slider is dragged to its end.
            Run(player, "click " + Tactics + "/obj_TopNavi/Formation|click " + Bottom + "/btn_Formation|wait 1" +
                "|click " + Bottom + "/list_btn_Formation_Group/list_item_02|wait 1|click " + Tactics + "/obj_TopNavi/Strategy|wait 1" +
                "|click " + Types + "/obj_TypeItem(Clone)|wait 1" + OpenPersonal +
                "|drag " + Personal + "/pnl_Settings/obj_StrategySettingItem(Clone)/obj_Slider " + Personal + "/pnl_Settings/obj_StrategySettingItem(Clone)/lbl_Max" +
                "|click " + Tactics + "/obj_BottomMenu/btn_Save|wait 2");
            // The player's name at row 0_002 of the personal list, to check that the same player
            // is shown after the reload.
            string personal = Text(Personal + "/grd_Players/0_002/lbl_Name");
            Assert.Equal("$KeyString:UI_AddList_40", Text(Confirm + "/lbl_Description"));
            // The Confirm is cleared and the tactics are left and reopened from the lobby, so the
            // checks below read the saved tactics.
            Run(player, "click " + Confirm + "/btn_Okay|click " + Tactics + "/obj_BottomMenu/btn_Back|wait 3|click " + Lobby + "/obj_MainTop/Item02|wait 3|dump " + Tactics + "/obj_Formation");

            var places = Player.Find(Tactics + "/obj_Formation/obj_TeamLineUpFormationMain(Clone)/obj_Top11").GetComponentsInChildren<PlayerInfoSmall>().Select(x => x.transform.localPosition).ToList();
            // The expected positions: the 3-5-2 layout's places mapped to board positions.
            var expected = UIDefineInfo.GetFormationType(UIDefineInfo.eFormationType.F3_5_2).Select(FormationBase.GetLoctionPos).ToList();
            // Every expected position must be held, and there must be exactly eleven cards, so no
            // card sits off the formation.
            Assert.True(expected.All(places.Contains) && places.Count == 11, string.Join(" ", places));
            Run(player, "click " + Tactics + "/obj_TopNavi/Strategy|wait 1");
            // Of the first two strategy checkboxes, only the first one, chosen before the save, is
            // checked.
            Assert.Equal(new[] { true, false }, Player.Find(Types).GetComponentsInChildren<UICheckbox>().Take(2).Select(x => x.isChecked));
            // The leading '|' is cut so that OpenPersonal runs on its own.
            Run(player, OpenPersonal.Substring(1));
            Assert.Equal(personal, Text(Personal + "/grd_Players/0_002/lbl_Name"));
            // The first slider, dragged onto its Max label, reads 1; the second, left untouched,
            // reads 0.01.
            Assert.Equal(new[] { 1f, 0.01f }, Player.Find(Personal + "/pnl_Settings").GetComponentsInChildren<UISlider>().Take(2).Select(x => x.sliderValue));
            restore();
        }

        [Fact]
        public void BackNumbersGoToTheChosenNumbers()
        {
            const string Numbers = Squad + "/obj_BacknumberChange/pfb_SquadBacknumberChange(Clone)";
            const string Players = Numbers + "/pnl_PlayerList/grd_PlayerList", Cells = Numbers + "/pnl_BacknumberList/grd_BacknumberList";
            // Tab is a whole command line with its wait, joined after the More menu steps.
            const string Tab = "click " + Squad + "/obj_TopNavi/BackNumbers|wait 1";
            Player player = m_start.AtLobby();
            // Here the squad is opened through the lobby's More menu, item 1, and then the
            // BackNumbers tab.
            Run(player, "click " + Lobby + "/btn_More|wait 1|click " + Lobby + "/obj_More/Item01|wait 3|" + Tab);
            // The player list's rows are named by back number, so obj_0001 holds the player who
            // wears 1.
            string first = Text(Players + "/obj_0001/obj_Info/lbl_Name"), second = Text(Players + "/obj_0002/obj_Info/lbl_Name");

            // Two free numbers swap nothing; a player and then a free number give him the number.
            Run(player, "click " + Cells + "/obj_0040|click " + Cells + "/obj_0041|click " + Players + "/obj_0001|click " + Cells + "/obj_0040" +
                "|click " + Players + "/obj_0002|click " + Cells + "/obj_0041|click " + Squad + "/obj_BottomMenu/btn_Save|wait 2");
            // After the clicks above, cells 40 then 41 move nothing, player 1 then cell 40 gives
            // him 40, and player 2 then cell 41 gives him 41.
            Assert.Equal("$KeyString:UI_AddList_40", Text(Confirm + "/lbl_Description"));
            // After the reopen, the rows are named by the new numbers.
            Run(player, Back + "|click " + Lobby + "/obj_More/Item01|wait 3|" + Tab + "|dump " + Numbers + "/pnl_PlayerList");
            Assert.Equal((first, "40"), (Text(Players + "/obj_0040/obj_Info/lbl_Name"), Text(Players + "/obj_0040/obj_Info/lbl_Backnumber")));
            // No restore follows, so in the shared world these two players keep 40 and 41.
            Assert.Equal(second, Text(Players + "/obj_0041/obj_Info/lbl_Name"));
        }

        // A team founded while the server runs: each of its 24 players wears a number of his own.
        [Fact]
        public void FoundedTeamsPlayersWearNumbersOfTheirOwn()
        {
            const string Players = Squad + "/obj_BacknumberChange/pfb_SquadBacknumberChange(Clone)/pnl_PlayerList/grd_PlayerList";
            // AtNewTeam founds a team for the account num01 and logs it in.
            Player player = m_start.AtNewTeam("num01");
            Run(player, "click " + Lobby + "/btn_More|wait 1|click " + Lobby + "/obj_More/Item01|wait 3|click " + Squad + "/obj_TopNavi/BackNumbers|wait 1");
            // The back number labels, in child order, must read exactly 1 to 24, so a missing,
            // repeated or extra number fails, and so does a list out of order.
            Assert.Equal(Enumerable.Range(1, 24).Select(x => x.ToString()), Player.Find(Players).GetComponentsInChildren<UILabel>().Where(x => x.name == "lbl_Backnumber").Select(x => x.text));
        }

        [Fact]
        public void PlayerCardBuysPlacesRenewsTheContractAndTeachesASkill()
        {
            const string Extension = "root_UI/pfb_PlayerExtention_Team";
            const string Skill = Detail + "/obj_Main/obj_Ability/obj_Skill";
            Player player = m_start.AtLobby();
            Run(player, Open);
            // count is 'players/places' before the purchase.
            string count = Text(Squad + "/obj_TeamMembers/lbl_PlayerCount");

            // Recovering full stamina is refused on the client; one more place is bought.
            Run(player, "click " + Squad + "/btn_Plus|wait 1|click " + Extension + "/obj_Contents/item_0001|click " + Extension + "/btn_OK|wait 1");
            // item_0001 is the stamina recovery; with every player's stamina full, the client
            // answers UI_TEXT_pop_158 and buys nothing.
            Assert.Equal("$KeyString:UI_TEXT_pop_158", Text(Confirm + "/lbl_Description"));
            // OK with the default item buys one more place.
            Run(player, "click " + Confirm + "/btn_Okay|click " + Squad + "/btn_Plus|wait 1|click " + Extension + "/btn_OK|wait 2");
            // Only the places part grows: '24/30' becomes '24/31'.
            Assert.Equal(count.Split('/')[0] + "/" + (int.Parse(count.Split('/')[1]) + 1), Text(Squad + "/obj_TeamMembers/lbl_PlayerCount"));

            // Row 0_000's card and its btn_01 open the contract coach page.
            Run(player, "click " + List + "/0_000|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_01|wait 2");
            // The remaining contract reads like '3year', and dropping 'year' leaves the number of
            // seasons.
            int years = int.Parse(Text("root_UI/pnl_Coach(Clone)/obj_Player/obj_Contract/lbl_LeftContract").Replace("year", ""));
            // The server charges the price the coach page shows, and the fund drops by it.
            long price = long.Parse(Text("root_UI/pnl_Coach(Clone)/obj_Player/obj_Contract/lbl_ContractMoney").Replace(",", ""));
            // The fund before the renewal, with its thousands commas removed.
            long fund = long.Parse(Text("root_UI/pnl_Coach(Clone)/obj_Player/lbl_GameMoney").Replace(",", ""));
            // ibtn_Next renews the contract.
            Run(player, "click root_UI/pnl_Coach(Clone)/obj_Player/ibtn_Next|wait 2");
            // The Confirm shows the price in the '$###,##0' format, so 1234567 gives '$1,234,567'.
            Assert.Equal("$KeyString:UI_Test_pop_1\n" + price.ToString("$###,##0"), Text(Confirm + "/lbl_Description"));
            // The coach page is opened again so its fund label is read fresh.
            Run(player, "click " + Confirm + "/btn_Okay|click " + Card + "/pnl_Button/grd_Button/btn_01|wait 2");
            // The fund label drops by exactly the price that was shown.
            Assert.Equal((fund - price).ToString("#,##0"), Text("root_UI/pnl_Coach(Clone)/obj_Player/lbl_GameMoney"));

            // A friend's contract skill takes its discount off the next year, and the server charges
            // that price and counts the skill among the day's uses.
            price = long.Parse(Text("root_UI/pnl_Coach(Clone)/obj_Player/obj_Contract/lbl_ContractMoney").Replace(",", ""));
            // B_0000, the first friend, applies his contract skill.
            Run(player, "click root_UI/pnl_Coach(Clone)/obj_Player/obj_Friends/grd_Friends/B_0000|wait 1");
            // The price is read again after the skill is chosen.
            long discounted = long.Parse(Text("root_UI/pnl_Coach(Clone)/obj_Player/obj_Contract/lbl_ContractMoney").Replace(",", ""));
            // Ten percent off, computed in float and truncated to long: 150000 gives 150000 -
            // 15000 = 135000.
            Assert.Equal((long)(price - price * 0.1f), discounted);
            World world = m_start.m_world;
            DateTime dateUsed;
            int nUsable;
            // The day's usable coach skill count, read before the renewal.
            lock (world)
                nUsable = world.UsableSkillCount(world.FirstAccount, out dateUsed);
            Run(player, "click root_UI/pnl_Coach(Clone)/obj_Player/ibtn_Next|wait 2");
            // The Confirm shows the discounted price, not the full one.
            Assert.Equal("$KeyString:UI_Test_pop_1\n" + discounted.ToString("$###,##0"), Text(Confirm + "/lbl_Description"));
            lock (world)
            {
                // One use fewer after the renewal.
                Assert.Equal(nUsable - 1, world.UsableSkillCount(world.FirstAccount, out dateUsed));
                // The use is given back to the shared server: the scout's test counts from none used.
                world.UseSkills(world.FirstAccount, -1);
            }

            // The skill is learned from a teammate, then raised a level by him, and once more from
            // his own level (Lv.2) to Lv.3.
            const string Learn = "|click " + Skill + "/obj_SkillPanel/obj_Panel_0/obj_Common/btn_Target|wait 1|click " + Skill + "/obj_TargetList/obj_Item_0/obj_SkillInfo1" +
                "|click " + Detail + "/obj_BottomMenu/obj_SkillPlayerList/ibtn_OK|wait 1|click root_UI/pfb_Popup_Cash(Clone)/btn_Okay|wait 8|click " + Skill + "/obj_CardAnimation|wait 1";
            // Each level is paid the price of its type that the cash popup shows (hdCashUse).
            long cash = Cash();
            // The Confirm is cleared, the card's btn_05 opens the skills page, and Learn runs
            // once.
            Run(player, "click " + Confirm + "/btn_Okay|click " + Card + "/pnl_Button/grd_Button/btn_05|wait 2" + Learn);
            // The cash drops by the level-up price that UIDefineInfo.GetCashUse gives.
            Assert.Equal(cash - UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerSkill_LevelUp), Cash());
            // The first Learn teaches the skill and shows UI_PlayerSkill_pop_2.
            Assert.Equal("$KeyString:UI_PlayerSkill_pop_2", Text("root_UI/pfb_Popup_Info(Clone)/lbl_Description"));
            Run(player, "click root_UI/pfb_Popup_Info(Clone)/btn_Okay" + Learn);
            // The second Learn raises it from Lv.1 to Lv.2.
            Assert.Equal("The skill rose from Lv.1 to Lv.2.", Text("root_UI/pfb_Popup_Info(Clone)/lbl_Description"));
            // The third Learn, taught from the teacher's own level, follows; the dumps go to the
            // log.
            Run(player, "click root_UI/pfb_Popup_Info(Clone)/btn_Okay" + Learn + "|dump " + Squad + "/obj_TeamMembers/lbl_PlayerCount|dump " + Detail + "/obj_Main|dump root_UI/pfb_Popup_Info(Clone)");
            Assert.Equal("The skill rose from Lv.2 to Lv.3.", Text("root_UI/pfb_Popup_Info(Clone)/lbl_Description"));
            // The skill panel shows the current level, Lv.3, and the next, Lv.4.
            Assert.Equal(("Lv.3", "Lv.4"), (Text(Skill + "/obj_SkillPanel/obj_Panel_0/obj_SkillDescription_1/lbl_Level"), Text(Skill + "/obj_SkillPanel/obj_Panel_0/obj_SkillDescription_2/lbl_Level")));
            // The pay line keeps the discounted price, and each of the two renewals added a
            // season: with 3 left before and a price of 135000, it reads '$ 135,000 / 5YR'.
            Assert.Equal(string.Format("$ {0:#,##0} / {1}YR", discounted, years + 2), Text(Detail + "/obj_Main/obj_Base/lbl_Pay"));
            Run(player, "click root_UI/pfb_Popup_Info(Clone)/btn_Okay|wait 1");
            // The info popup closes on Okay.
            Assert.Null(Player.Find("root_UI/pfb_Popup_Info(Clone)"));

            // A player without a skill slot is offered one for a slot item, which the team lacks.
            Run(player, "click " + Detail + "/obj_BottomMenu/ibtn_Back|wait 1|click " + List + "/0_002|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_05|wait 2");
            // For the player at row 0_002, panel 1's target button offers a slot,
            // UI_PlayerSkill_menu_13.
            Assert.Equal("$KeyString:UI_PlayerSkill_menu_13", Text(Skill + "/obj_SkillPanel/obj_Panel_1/obj_Common/btn_Target/lbl_Text"));
            Run(player, "click " + Skill + "/obj_SkillPanel/obj_Panel_0/obj_Common/btn_Target|wait 2");
            // The team has no slot item, so the shop's text UI_Pop_Shop_4 comes up.
            Assert.Equal("$KeyString:UI_Pop_Shop_4", Text(Confirm + "/lbl_Description"));
            Run(player, "click " + Confirm + "/btn_Okay");
        }

        // A team's cash on the server.
        long Cash()
        {
            // Reads m_n64Cash under the world's lock and converts the stored number to long.
            lock (m_start.m_world)
                return (long)WorldValues.Number(m_start.m_world.Team(m_start.m_world.FirstAccount)["m_n64Cash"]);
        }

        [Fact]
        public void PlusTakesThePricesItShows()
        {
            const string Extension = "root_UI/pfb_PlayerExtention_Team";
            World world = m_start.m_world;
            lock (world)
            {
                // The goalkeeper, serial 100001, gets stamina 50.
                JsonNode basic = world.TeamPlayer(world.FirstAccount, 100001)["m_stPlayerInfoBasic"];
                basic["m_byStamina"] = 50L;
                // The stamina update time is stamped now, formatted with invariant culture so the
                // text does not depend on the machine's settings.
                basic["m_stStaminaLastUpdateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            Player player = m_start.AtLobby();
            // cash is read after login and before any purchase.
            long cash = Cash();
            Run(player, Open + "|click " + Squad + "/btn_Plus|wait 1");
            // item_0000 shows the price of a place and item_0001 that of the stamina recovery.
            long places = long.Parse(Text(Extension + "/obj_Contents/item_0000/lbl_MoneyValue")), recovery = long.Parse(Text(Extension + "/obj_Contents/item_0001/lbl_MoneyValue"));

            // The stamina comes back for its own price, then a place is bought for its own.
            Run(player, "click " + Extension + "/obj_Contents/item_0001|click " + Extension + "/btn_OK|wait 2|click root_UI/pfb_Popup_Info(Clone)/btn_Okay");
            // The server took exactly the recovery's price.
            Assert.Equal(cash - recovery, Cash());
            // A place is bought with the default item, and the squad is left for the lobby.
            Run(player, "click " + Squad + "/btn_Plus|wait 1|click " + Extension + "/btn_OK|wait 2|click " + Squad + "/obj_BottomMenu/btn_Back|wait 3");
            // The lobby's cash label shows both prices gone, formatted with thousands commas.
            Assert.Equal((cash - recovery - places).ToString("#,##0"), Text(Lobby + "/lbl_CashMoney"));
            Run(player, Open);
            // The goalkeeper's row shows 100 after the recovery.
            Assert.Equal("100", Text(List + "/0_000/obj_Item/obj_View/obj_Normal/lbl_Stamina"));
        }

        [Fact]
        public void ReleaseTakesThePlayerOffTheTeam()
        {
            // Release is the card's btn_09, and Select is the popup it opens.
            const string Select = "root_UI/pfb_Popup_PlayerSelect(Clone)", Release = Card + "/pnl_Button/grd_Button/btn_09";
            World world = m_start.m_world;
            Player player = m_start.AtLobby();
            Run(player, Open);
            string count = Text(Squad + "/obj_TeamMembers/lbl_PlayerCount");

            // The popup closed keeps him; its OK releases him.
            Run(player, "click " + List + "/NONE|wait 1|click " + Release + "|wait 1");
            // The popup names the player at the NONE row.
            string name = Text(Select + "/lbl_PlayerName");
            // The refund text is parsed with commas allowed, so '12,345' gives 12345.
            long refund = long.Parse(Text(Select + "/obj_Money/lbl_Money"), NumberStyles.AllowThousands), fund;
            Assert.True(refund > 0);
            JsonObject record;
            int index;
            lock (world)
            {
                // The record is found by name, and it must be the very object that TeamPlayer
                // returns for its serial, so a player of the same name in another team is skipped.
                // Its index lets the finally put it back at the same position.
                index = world.Records("T_stPlayerInfo").FindIndex(x => (string)x["m_stPlayerInfoBasic"]["m_strPlayerName"] == name && world.TeamPlayer(world.FirstAccount, (long)WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialPlayer"])) == x);
                record = world.Records("T_stPlayerInfo")[index];
                // The club's fund before the release.
                fund = (long)WorldValues.Number(world.Team(world.FirstAccount)["m_n64Fund"]);
            }
            try
            {
                // Close keeps the player; btn_09 again and Okay then release him.
                Run(player, "click " + Select + "/btn_Close|wait 1|click " + Release + "|wait 1|click " + Select + "/btn_Okay|wait 2");
                // The card closes once the player is gone.
                Assert.Null(Player.Find(Card));
                // The club gets back the share of his price the popup showed.
                lock (world)
                    Assert.Equal(fund + refund, (long)WorldValues.Number(world.Team(world.FirstAccount)["m_n64Fund"]));
                // A player of the line-up is refused.
                Run(player, "click " + List + "/0_000|wait 1|click " + Release + "|wait 1|click " + Select + "/btn_Okay|wait 2");
                // A player in the line-up, row 0_000, gets the server's error code in the Confirm
                // text.
                Assert.Equal("Fail : ERRORCODE_PLAYER_REMOVE_STARTING_MEMBER", Text(Confirm + "/lbl_Description"));
                // Back and Open reload the list from the server.
                Run(player, Back + "|" + Open + "|dump " + Squad + "/obj_TeamMembers");
                // The expression runs left to right: the first part minus one, and then the
                // strings, so '25/30' becomes '24/30'.
                Assert.Equal(int.Parse(count.Split('/')[0]) - 1 + "/" + count.Split('/')[1], Text(Squad + "/obj_TeamMembers/lbl_PlayerCount"));
                // No list label is the released player's name with its prefix, while another
                // player's label is still listed.
                Assert.DoesNotContain("2014 " + name, Player.Find(List).GetComponentsInChildren<UILabel>().Select(x => x.text));
                Assert.Contains("2014 Kim Minjun", Player.Find(List).GetComponentsInChildren<UILabel>().Select(x => x.text));
            }
            finally
            {
                // The player comes back for the tests after.
                lock (world)
                    if (world.TeamPlayer(world.FirstAccount, (long)WorldValues.Number(record["m_stPlayerInfoBasic"]["m_serialPlayer"])) == null)
                        world.Records("T_stPlayerInfo").Insert(index, record);
            }
        }

        [Fact]
        public void PositionPageKeepsTheBestPosition()
        {
            // The position page is the card's btn_00 and then list_item_02 of the strategy type
            // list.
            const string Position = Detail + "/obj_Main/obj_Ability/obj_Position", Bottom = Detail + "/obj_BottomMenu/obj_Ability";
            const string Page = "|click " + List + "/0_000|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_00|wait 2|click " + Bottom + "/btn_StrategyType|wait 1|click " + Bottom + "/list_btn_StrategyType_Group/list_item_02|wait 1";
            World world = m_start.m_world;
            // The cash before the position is bought.
            long cash = Cash();
            JsonObject keeper;
            lock (world)
            {
                // The page offers no position to learn, so the server's addition is asked on the
                // world: the goalkeeper learns DC at his best value, for its price, once.
                keeper = world.TeamPlayer(world.FirstAccount, 100001);
                // keeper is the live record, so the assertions below see what AddPosition wrote
                // into it.
                int nUseCash;
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AddPosition(world.FirstAccount, 100001, ePositionPlayer.POS_DC, out nUseCash));
                // The same position asked for a second time is refused as already acquired, and it
                // costs nothing more.
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_ALREADY_ACQUIRED, world.AddPosition(world.FirstAccount, 100001, ePositionPlayer.POS_DC, out nUseCash));
                // The new DC value is 20 and the cash dropped by 10, taken only once.
                Assert.Equal((20m, cash - 10), (WorldValues.Number(keeper["m_stPosition"]["m_POS_DC"]), Cash()));
            }
            try
            {
                Player player = m_start.AtLobby();
                Run(player, Open + Page);
                // The two best slots read GK and DC.
                Assert.Equal(("GK", "DC"), (Text(Position + "/btn_Best0/lbl_Name"), Text(Position + "/btn_Best1/lbl_Name")));
                // His best slot asks nothing; the other becomes his best, kept after a new login.
                Run(player, "click " + Position + "/btn_Best0|wait 1");
                // btn_Best0 is already the best, so clicking it brings no Confirm.
                Assert.Null(Player.Find(Confirm));
                Run(player, "click " + Position + "/btn_Best1|wait 2");
                // btn_Best1 asks first, and Okay makes DC the best position.
                Assert.Equal("$KeyString:UI_position_pop_1", Text(Confirm + "/lbl_Description"));
                Run(player, "click " + Confirm + "/btn_Okay|wait 1");
                // A new login loads the player again from the server.
                player = m_start.AtLobby();
                Run(player, Open + Page + "|dump " + Position);
                // Only btn_Best1 shows the selection marker.
                Assert.Equal((false, true), (Player.Find(Position + "/btn_Best0/spr_SelectOn") != null, Player.Find(Position + "/btn_Best1/spr_SelectOn") != null));
            }
            finally
            {
                lock (world)
                {
                    ((JsonObject)keeper["m_stPosition"]).Remove("m_POS_DC");
                    // With DC removed, the best position is set back to POS_GK.
                    keeper["m_stPlayerInfoBasic"]["m_eBestPosition"] = "POS_GK";
                }
            }
        }

        [Fact]
        public void CardRecoversStaminaByAFriendsPhysio()
        {
            // Recover opens row 0_000's card and its btn_02, the stamina coach page.
            const string Coach = "root_UI/pnl_Coach(Clone)/obj_Player";
            const string Recover = Open + "|click " + List + "/0_000|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_02|wait 2";
            World world = m_start.m_world;
            JsonObject keeper;
            DateTime dateUsed;
            int nUsable;
            lock (world)
            {
                // The goalkeeper tired, as a training leaves him.
                keeper = world.TeamPlayer(world.FirstAccount, 100001);
                // The stamina is written straight into the record, as 60.
                keeper["m_stPlayerInfoBasic"]["m_byStamina"] = 60;
                // The usable skill count before the physio.
                nUsable = world.UsableSkillCount(world.FirstAccount, out dateUsed);
            }
            try
            {
                Player player = m_start.AtLobby();
                Run(player, Recover);
                // The coach page shows the 60 set above.
                Assert.Equal("60", Text(Coach + "/obj_Stamina/lbl_Stamina"));
                // Busan United's Physio gives him the 30 of its effect and counts among the day's uses.
                Run(player, "click " + Coach + "/obj_Friends/grd_Friends/B_0000|wait 1|click " + Coach + "/ibtn_Next|wait 2");
                // The first friend, then Next, applies the physio, and UI_Coach_pop_4 confirms it.
                Assert.Equal("$KeyString:UI_Coach_pop_4", Text(Confirm + "/lbl_Description"));
                // One use fewer on the server.
                lock (world)
                    Assert.Equal(nUsable - 1, world.UsableSkillCount(world.FirstAccount, out dateUsed));
                Run(player, "click " + Confirm + "/btn_Okay");
                // A new login makes the page read the stamina the server kept.
                player = m_start.AtLobby();
                Run(player, Recover);
                // 60 plus the physio's 30 gives 90.
                Assert.Equal("90", Text(Coach + "/obj_Stamina/lbl_Stamina"));
                Run(player, "click root_UI/pnl_Coach(Clone)/btn_Close|wait 1");
            }
            finally
            {
                lock (world)
                {
                    // The stamina goes back to 100 and the day's use is returned.
                    keeper["m_stPlayerInfoBasic"]["m_byStamina"] = 100;
                    world.UseSkills(world.FirstAccount, -1);
                }
            }
        }

        // The bottom menu's recovery gives every player his stamina back for its cash, kept by the server.
        [Fact]
        public void RecoveryGivesEveryPlayerHisStaminaBack()
        {
            World world = m_start.m_world;
            JsonObject keeper;
            long n64Cash;
            lock (world)
            {
                // The goalkeeper is set to stamina 60, and the cash is saved so the finally can
                // restore it.
                keeper = world.TeamPlayer(world.FirstAccount, 100001);
                keeper["m_stPlayerInfoBasic"]["m_byStamina"] = 60;
                n64Cash = (long)WorldValues.Number(world.Team(world.FirstAccount)["m_n64Cash"]);
            }
            try
            {
                Player player = m_start.AtLobby();
                Run(player, Open);
                Assert.Equal("60", Text(List + "/0_000/obj_Item/obj_View/obj_Normal/lbl_Stamina"));
                // The recovery button, then Okay on the cash popup, pays for it.
                Run(player, "click " + Squad + "/obj_BottomMenu/obj_1TeamMembersBottom(Clone)/btn_Recovery|wait 1|click root_UI/pfb_Popup_Cash(Clone)/btn_Okay|wait 2");
                Assert.Equal("100", Text(List + "/0_000/obj_Item/obj_View/obj_Normal/lbl_Stamina"));
                // On the server, the stamina is 100 and the cash is 5 less.
                lock (world)
                    Assert.Equal((100m, n64Cash - 5), (WorldValues.Number(keeper["m_stPlayerInfoBasic"]["m_byStamina"]), (long)WorldValues.Number(world.Team(world.FirstAccount)["m_n64Cash"])));
                Run(player, "click root_UI/pfb_Popup_Info(Clone)/btn_Okay");
            }
            finally
            {
                lock (world)
                {
                    keeper["m_stPlayerInfoBasic"]["m_byStamina"] = 100;
                    // The cash is put back to the value read before.
                    world.Team(world.FirstAccount)["m_n64Cash"] = n64Cash;
                }
            }
        }

        [Fact]
        public void RolesTabSetsAutoSelectsAndKeepsTheRoles()
        {
            const string Main = Tactics + "/obj_PlayerSelect/obj_TeamLineUpPlayerSelectMain(Clone)", Types = Main + "/obj_Types";
            // Roles opens the tactics from the lobby's item 2 and then its Roles tab.
            const string Roles = "click " + Lobby + "/obj_MainTop/Item02|wait 3|click " + Tactics + "/obj_TopNavi/Roles|wait 2";
            // Save starts with '|' and ends by reopening the Roles tab, so what comes after it
            // reads the tab as the server kept it.
            const string Save = "|click " + Tactics + "/obj_BottomMenu/btn_Save|wait 2|click " + Confirm + "/btn_Okay|click " + Tactics + "/obj_BottomMenu/btn_Back|wait 3|" + Roles;
            World world = m_start.m_world;
            try
            {
                Player player = m_start.AtLobby();
                Run(player, Roles);
                // The names of the starters at items 02 and 09, before they are dropped on the
                // captain and penalty slots.
                string captain = Text(Main + "/obj_Top11/obj_Top11Item02/obj_Player/lbl_Name"), taker = Text(Main + "/obj_Top11/obj_Top11Item09/obj_Player/lbl_Name");
                // Two starters dropped on two roles' slots take them, kept once saved.
                Run(player, "drag " + Main + "/obj_Top11/obj_Top11Item02 " + Types + "/obj_Captain/obj_Slot|drag " + Main + "/obj_Top11/obj_Top11Item09 " + Types + "/obj_Penaltykick/obj_Slot|wait 1" + Save);
                Assert.Equal((captain, taker), (Text(Types + "/obj_Captain/obj_Slot/obj_PlayerInfo/obj_Player/lbl_Name"), Text(Types + "/obj_Penaltykick/obj_Slot/obj_PlayerInfo/obj_Player/lbl_Name")));
                // The free kick's second slot is still empty before the auto select.
                Assert.Null(Player.Find(Types + "/obj_Freekick/obj_Slot2/obj_PlayerInfo"));
                // The auto select fills every role's slots with starters.
                Run(player, "click " + Tactics + "/obj_BottomMenu/obj_4PlayerSelectBottom(Clone)/btn_PlayerSelectAuto|wait 1" + Save);
                // After the auto select and the reload, that slot holds a name.
                Assert.NotEqual("", Text(Types + "/obj_Freekick/obj_Slot2/obj_PlayerInfo/obj_Player/lbl_Name"));
            }
            finally
            {
                // The team's role list is removed from its tactics record, so the tests after find
                // no saved roles.
                lock (world)
                    world.Records("T_stTacticsTeam").First(x => (long)WorldValues.Number(x["m_serialTeam"]) == 1001).Remove("m_vecTacticsPlayerRoll");
            }
        }

        // The roles tab lists all eleven starters: the last one takes a role too.
        [Fact]
        public void RolesTabGivesTheLastStarterARole()
        {
            const string Main = Tactics + "/obj_PlayerSelect/obj_TeamLineUpPlayerSelectMain(Clone)";
            Player player = m_start.AtLobby();
            Run(player, "click " + Lobby + "/obj_MainTop/Item02|wait 3|click " + Tactics + "/obj_TopNavi/Roles|wait 2");
            // Top11Item10 is the last starter's row.
            string last = Text(Main + "/obj_Top11/obj_Top11Item10/obj_Player/lbl_Name");
            Run(player, "drag " + Main + "/obj_Top11/obj_Top11Item10 " + Main + "/obj_Types/obj_Captain/obj_Slot|wait 1");
            Assert.Equal(last, Text(Main + "/obj_Types/obj_Captain/obj_Slot/obj_PlayerInfo/obj_Player/lbl_Name"));
            // Back asks about the unsaved roles, and No leaves without saving.
            Run(player, "click " + Tactics + "/obj_BottomMenu/btn_Back|wait 1|click root_UI/pfb_Popup_Alert(Clone)/btn_No|wait 3");
        }

        // The records of a world player as the server sums them from the played matches.
        T_stStatistics_PlayerRecord Record(long serialPlayer)
        {
            // Only the match count and the goals conceded are summed into a fresh record; the
            // other fields stay at their defaults, so callers read only these two.
            lock (m_start.m_world)
                return m_start.m_world.PlayerRecords(new[] { serialPlayer }).Aggregate(new T_stStatistics_PlayerRecord(), (sum, x) => { sum.m_usMatchs += x.m_usMatchs; sum.m_usGKConceed += x.m_usGKConceed; return sum; });
        }

        [Fact]
        public void ViewListShowsTheRecordsAndTheMarketState()
        {
            const string Views = Squad + "/obj_BottomMenu/obj_1TeamMembersBottom(Clone)";
            // View ends in 'list_item_0', so the digit appended picks the item: '1' gives the
            // statistic view and '3' the transfer view.
            const string View = "|click " + Views + "/btn_ViewType|wait 1|click " + Views + "/list_btn_ViewType_Group/list_item_0";
            World world = m_start.m_world;
            int nUseCash;
            lock (world)
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AddMarketSale(world.FirstAccount, 100012, 70000, 140000, 720, out nUseCash));
            try
            {
                // The statistic view shows the goalkeeper's matches of the season, the transfer view the sale's price of the bench's first.
                Player player = m_start.AtLobby();
                Run(player, Open + View + "1|wait 2");
                // The statistic view's match count equals the goalkeeper's records summed from the
                // world.
                Assert.Equal(Record(100001).m_usMatchs.ToString(), Text(List + "/0_000/obj_Item/obj_View/obj_Statistic/lbl_Match"));
                // The leading '|' is cut so that View runs on its own.
                Run(player, View.Substring(1) + "3|wait 2");
                // Row 1_101 shows the sale price with thousands commas.
                Assert.Equal("70,000", Text(List + "/1_101/obj_Item/obj_View/obj_Transfer/lbl_BettingMoney"));
                // A player who is not on sale shows '-'.
                Assert.Equal("-", Text(List + "/0_002/obj_Item/obj_View/obj_Transfer/lbl_BettingMoney"));
            }
            finally
            {
                lock (world)
                    world.CancelMarketSale(world.FirstAccount, 100012);
            }
        }

        [Fact]
        public void RecordsPageShowsThePlayersRecords()
        {
            const string Total = Detail + "/obj_Main/obj_Record/obj_Total";
            Player player = m_start.AtLobby();
            // The goalkeeper's page has the keeper's headings and his goals against.
            Run(player, Open + "|click " + List + "/0_000|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_07|wait 2");
            // The records are read after the page opens, from the same world the page was filled
            // from.
            T_stStatistics_PlayerRecord keeper = Record(100001);
            // The keeper's totals: the matches followed by '(0)', his goals conceded, and the
            // keeper's own third heading.
            Assert.Equal((keeper.m_usMatchs + "(0)", keeper.m_usGKConceed.ToString(), "$KeyString:player_records_gk_2"), (Text(Total + "/lbl_Item02"), Text(Total + "/lbl_Item04"), Text(Total + "/lbl_Title03")));
            // Next comes row 0_002, a field player, and his records page.
            Run(player, "click " + Detail + "/obj_BottomMenu/ibtn_Back|wait 1|click " + List + "/0_002|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_07|wait 2");
            // A field player gets different headings at titles 03 to 05.
            Assert.Equal(("$KeyString:UI_TeamInformation_record_9", "$KeyString:UI_TeamInformation_record_10", "$KeyString:UI_BoradCasting_BA_21"), (Text(Total + "/lbl_Title03"), Text(Total + "/lbl_Title04"), Text(Total + "/lbl_Title05")));
        }

        [Fact]
        public void CompareShowsTheTwoPlayersAbilitiesAndRecords()
        {
            const string Compare = Detail + "/pnl_PlayerCompare(Clone)";
            Player player = m_start.AtLobby();
            // Row 0_002's detail, then btn_Compare, opens the compare list.
            Run(player, Open + "|click " + List + "/0_002|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_00|wait 2|click " + Detail + "/obj_BottomMenu/obj_Ability/btn_Compare|wait 2");
            Assert.Equal("Compare", Text(Detail + "/obj_BottomMenu/obj_Ability/btn_Compare/lbl_Text"));
            // The list offers the other field players; one chosen is compared, and its records are asked.
            string other = Text(Detail + "/obj_BottomMenu/pnl_PlayerCompareList(Clone)/pnl_List/grd_List/0_004/lbl_Name");
            // Row 0_004 of the compare list is chosen.
            Run(player, "click " + Detail + "/obj_BottomMenu/pnl_PlayerCompareList(Clone)/pnl_List/grd_List/0_004|wait 2");
            // The right side now shows that player.
            Assert.Equal(other, Text(Compare + "/obj_Ability/obj_RightPlayer/lbl_YearName"));
            // The panel given a keeper pair and then field players again keeps no keeper layout.
            T_stPlayerInfo left = Player.Find(Detail).GetComponent<DetailInfo>().m_pPlayerInfo;
            // Any client player whose best position converts to GK; First fails if the client
            // knows none.
            T_stPlayerInfo keeper = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Values.First(x => UIDefineInfo.ConvertBestPosition(x.m_stPosition) == UIDefineInfo.PositionType.GK);
            // SetData is called on the component directly, first with a keeper pair and then with
            // the left player twice, so the panel must give up the keeper layout.
            Player.Find(Compare).GetComponent<PlayerCompare>().SetData(keeper, keeper);
            Player.Find(Compare).GetComponent<PlayerCompare>().SetData(left, left);
            // The Record tab asks the server for the records.
            Run(player, "click " + Compare + "/obj_TopNavi/Record|wait 2");
            long serial = Player.Find(Detail).GetComponent<DetailInfo>().m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
            // The first record row's left value is the matches followed by '(0)'.
            Assert.Equal(Record(serial).m_usMatchs + "(0)", Text(Compare + "/obj_Record/obj_Detail/obj_RecordItem(Clone)/obj_RecordChild(Clone)/lbl_LeftVal"));
            Assert.Equal("$KeyString:UI_TeamInformation_record_9", Text(Compare + "/obj_Record/obj_Detail/obj_RecordItem(Clone)/obj_RecordChild(Clone)#4/lbl_Title"));
        }

        [Fact]
        public void HiddenTalentIsShownForItsPriceAndKept()
        {
            const string Bottom = Detail + "/obj_BottomMenu/obj_Ability", Talent = Detail + "/obj_Main/obj_Ability/obj_Talent/obj_TalentItem(Clone)";
            // The talent page is row 0_002's detail and then list_item_01 of the strategy type
            // list.
            const string Page = "|click " + List + "/0_002|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_00|wait 2|click " + Bottom + "/btn_StrategyType|wait 1|click " + Bottom + "/list_btn_StrategyType_Group/list_item_01|wait 1";
            World world = m_start.m_world;
            // The cash before the reveal.
            long cash = Cash();
            Player player = m_start.AtLobby();
            Run(player, Open + Page);
            // The world record of the player the detail shows, kept for the finally.
            JsonObject shown = world.TeamPlayer(world.FirstAccount, Player.Find(Detail).GetComponent<DetailInfo>().m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
            try
            {
                Run(player, "click " + Talent + "|wait 1");
                // The price, as the cash popup shows it.
                long price = long.Parse(Text("root_UI/pfb_Popup_Cash(Clone)/lbl_UseCash"));
                Run(player, "click root_UI/pfb_Popup_Cash(Clone)/btn_Okay|wait 2");
                // The server took exactly that price.
                Assert.Equal(cash - price, Cash());
                // The first card (the intelligence) stays shown after a new login.
                player = m_start.AtLobby();
                Run(player, Open + Page);
                // The first talent's grade sprite is no longer the hidden one.
                Assert.NotEqual("PlayerDetail_Talent_Rank_Hidden", Player.Find(Talent + "/spr_Grade").GetComponent<UISprite>().spriteName);
            }
            finally
            {
                // Removing m_ePlayerInformationNotify from the record undoes the reveal for the
                // tests after.
                lock (world)
                    shown.Remove("m_ePlayerInformationNotify");
            }
        }

        // The manager's name saved in the club info shows when the info is opened again.
        [Fact]
        public void ClubInfoOpenedAgainShowsTheSavedManagerName()
        {
            const string Info = "root_UI/pnl_TeamInfoMe(Clone)";
            Player player = m_start.AtLobby();
            // The lobby's bottom item 6 opens the club info; the name is typed, saved and
            // confirmed, and the info is reopened.
            Run(player, "click " + Lobby + "/obj_MainBottom/Item06|wait 1|type " + Info + "/obj_Base/obj_Common/inp_CoachName T2 Boss|click " + Info + "/obj_Bottom/obj_Base/btn_Save|wait 1" +
                "|click " + Confirm + "/btn_Okay|click " + Info + "/obj_Bottom/btn_Back|wait 1|click " + Lobby + "/obj_MainBottom/Item06|wait 1");
            // No restore follows, so the manager name stays in the world.
            Assert.Equal("T2 Boss", Text(Info + "/obj_Base/obj_Common/inp_CoachName/lbl_CoachName"));
        }

        // The card's btn_08 moves a player without a place to the second squad, kept after a new
        // login; a placed player is refused.
        [Fact]
        public void SecondSquadTakesAPlayerWithoutAPlace()
        {
            // A new team is founded for the account t2kind.
            Player player = m_start.AtNewTeam("t2kind");
            // Row 0_000 is in the line-up and is refused with the same error code as a release.
            Run(player, Open + "|click " + List + "/0_000|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_08|wait 2");
            Assert.Equal("Fail : ERRORCODE_PLAYER_REMOVE_STARTING_MEMBER", Text(Confirm + "/lbl_Description"));
            // The NONE row's player is moved to the second squad.
            Run(player, "click " + Confirm + "/btn_Okay|click " + List + "/NONE|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_08|wait 2");
            // AtLobby with the account name logs that team in again.
            player = m_start.AtLobby("t2kind");
            Run(player, Open);
            // The kind labels read 23 and 1: of the new team's 24 players, one moved to the second
            // squad.
            Assert.Equal(("23", "1"), (Text(Squad + "/obj_TeamMembers/lbl_Kind1"), Text(Squad + "/obj_TeamMembers/lbl_Kind2")));
        }

        // A team colour applied and saved with the tactics is the team's own: after a new login the
        // tab shows it applied.
        [Fact]
        public void TeamColourIsKeptAfterANewLogin()
        {
            // The first colour item; its btn_Cancel shows once the colour is applied.
            const string Item = Tactics + "/obj_TeamColor/obj_TeamLineupTeamColorVer2(Clone)/obj_ItemList/pnl_Items/obj_item_0";
            const string Colours = "click " + Lobby + "/obj_MainTop/Item02|wait 3|click " + Tactics + "/obj_TopNavi/TeamColor|wait 2";
            Player player = m_start.AtLobby();
            try
            {
                // The colour is applied, saved with the tactics and confirmed.
                Run(player, Colours + "|click " + Item + "/btn_Apply|wait 1|click " + Tactics + "/obj_BottomMenu/btn_Save|wait 2|click " + Confirm + "/btn_Okay");
                // The client started anew knows no colours: only the server's list brings them back.
                appMgr.appDataMgr.Instance.m_pPlayerData.m_listTeamColorToSend.Clear();
                appMgr.appDataMgr.Instance.m_pPlayerData.m_listTeamColorOriginal.Clear();
                player = m_start.AtLobby();
                Run(player, Colours);
                // btn_Cancel is present, so the colour came back applied.
                Assert.True(Player.Find(Item + "/btn_Cancel") != null, StartFixture.Dump());
            }
            finally
            {
                // The team's teamColors field is removed.
                lock (m_start.m_world)
                    m_start.m_world.Team(m_start.m_world.FirstAccount).Remove("teamColors");
            }
        }

        // The card's detail counts the matches the player played and his average rating, as his
        // records (the world's past matches) have them.
        [Fact]
        public void CardDetailShowsTheMatchesAndTheRatingOfTheRecords()
        {
            Player player = m_start.AtLobby();
            Run(player, Open + "|click " + List + "/0_002|wait 1|click " + Card + "/pnl_Button/grd_Button/btn_00|wait 2");
            // The serial of the player the detail shows.
            long serial = Player.Find(Detail).GetComponent<DetailInfo>().m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
            T_stStatistics_PlayerRecord[] records;
            lock (m_start.m_world)
                records = m_start.m_world.PlayerRecords(new[] { serial }).ToArray();
            // The sum runs over every record row, so rows of 4, 3 and 5 matches give 12.
            int matches = records.Sum(x => x.m_usMatchs);
            // The match count must be above zero, so the average below is defined.
            Assert.True(matches > 0);
            Assert.Equal(matches.ToString(), Text(Detail + "/obj_Main/obj_Base/lbl_MatchCount"));
            // The rating label, parsed with invariant culture, must lie within 0.06 of the mean:
            // ratings summing 68.4 over 12 matches give 5.7, so the label must read between 5.64
            // and 5.76.
            Assert.InRange(float.Parse(Text(Detail + "/obj_Main/obj_Base/lbl_Rating"), CultureInfo.InvariantCulture), records.Sum(x => x.m_fRatings) / matches - 0.06, records.Sum(x => x.m_fRatings) / matches + 0.06);
        }

        // A won player's mail taken with a full squad (as many players as its m_nPlayerMaxCount) is
        // refused with UI_Test_pop_11: the squad keeps its count and the mail stays in the mailbox.
        [Fact]
        public void AWonPlayersMailWaitsWhileTheSquadIsFull()
        {
            // The mailbox's grid, where each mail is a MailBoxListItem.
            const string Mails = "root_UI/pfb_MailBox(Clone)/obj_MailBox/pnl_Scroll/grd_Mails";
            World world = m_start.m_world;
            var added = new System.Collections.Generic.List<JsonObject>();
            JsonObject post;
            long nMax;
            // A record is in the squad when its team is 1001.
            Func<JsonObject, bool> inSquad = x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == 1001;
            // Counts the squad afresh at each call, so it reflects the copies once they are added.
            Func<int> squad = () => world.Records("T_stPlayerInfo").Count(inSquad);
            lock (world)
            {
                // Copies of a squad player fill it up to its most; one more (the last) waits in no
                // team for his mail.
                nMax = (long)WorldValues.Number(world.Team(world.FirstAccount)["m_nPlayerMaxCount"]);
                // The copies are cloned from this player, so they carry a squad player's data.
                JsonObject model = world.Records("T_stPlayerInfo").First(inSquad);
                // The loop runs from the current count up to nMax inclusive: with 24 players and a
                // most of 30, i runs from 24 to 30, giving seven copies with serials 990025 to
                // 990031.
                for (int i = squad(); i <= nMax; i++)
                {
                    added.Add((JsonObject)model.DeepClone());
                    added[added.Count - 1]["m_stPlayerInfoBasic"]["m_serialPlayer"] = 990001L + i;
                    // The copies get no place, so they stay out of the line-up.
                    added[added.Count - 1]["m_stPlayerInfoBasic"]["m_eLocationPlayer"] = "LOC_NONE";
                }
                // The loop made one copy more than needed; that last one, serial 990001 + nMax, is
                // moved to no team, so the squad holds exactly nMax.
                added[added.Count - 1]["m_stPlayerInfoBasic"]["m_serialTeam"] = 0L;
                world.Records("T_stPlayerInfo").AddRange(added);
                // The mail, serial 7199, names the teamless copy's serial as the market player it
                // gives.
                post = new JsonObject { ["m_serialPost"] = 7199L, ["m_serialTeam"] = 1001L, ["m_eRewardType"] = "eRewardType_MarketPlayer", ["m_eRewardReason"] = "eRewardReason_Invalid", ["m_xmlString"] = "<root><eRewardType_MarketPlayer playerName=\"Won Player\" serialPlayer=\"" + (990001L + nMax) + "\" indexRewardGroup=\"0\" reasonType=\"Invalid\"/></root>", ["m_datePushDate"] = "now", ["m_datePopDate"] = "now+7d" };
                world.Records("T_stPostInfo").Add(post);
            }
            try
            {
                Player player = m_start.AtLobby();
                Run(player, "click " + Lobby + "/btn_MailBox|wait 3");
                // The mail's row is found by its post serial, 7199, and addressed by its object
                // name.
                string mail = Mails + "/" + Player.Find(Mails).GetComponentsInChildren<MailBoxListItem>().Single(x => x.m_lSaveserialPost == 7199).name;
                // Accepting tries to add the player to the full squad.
                Run(player, "click " + mail + "/btn_Accept|wait 2");
                Assert.Equal("$KeyString:UI_Test_pop_11", Text(Confirm + "/lbl_Description"));
                Run(player, "click " + Confirm + "/btn_Okay|wait 1");
                // The mail's row is still in the list.
                Assert.True(Player.Find(mail) != null, StartFixture.Dump());
                lock (world)
                    Assert.Equal(((int)nMax, true), (squad(), world.Records("T_stPostInfo").Contains(post)));
            }
            finally
            {
                lock (world)
                {
                    // RemoveAll with added.Contains removes exactly the added copies, matched as
                    // the same objects.
                    world.Records("T_stPlayerInfo").RemoveAll(added.Contains);
                    world.Records("T_stPostInfo").Remove(post);
                }
            }
        }

        /// <summary>
        /// A raw client socket for the packet test, apart from the one in LobbyTests.
        /// </summary>
        class ClientSocket : PacketSocket4Client
        {
            /// <summary>
            /// This socket's own dispatcher decodes replies from the receive ring buffer.
            /// </summary>
            readonly netPacketDispatcher m_dispatcher = new netPacketDispatcher();

            public ClientSocket()
            {
                // A dispatcher is set on theManagerThirdParty only when none is there yet.
                if (theManagerThirdParty.Instance.Dispatcher == null)
                    theManagerThirdParty.Instance.SetMethodDispatcher(new netPacketDispatcher());
                m_dispatcher.Initialize();
            }

            /// <summary>
            /// Sends the request, then tries to decode every 10 ms for up to 5 seconds. A decoded
            /// packet of another type fails the test, and a timeout returns null, so a caller that
            /// reads m_eErrorCode then throws.
            /// </summary>
            public T Ask<T>(netPacketBase request) where T : netPacketBase
            {
                SendPacket(request);
                for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(10))
                {
                    netPacketBase packet;
                    if (m_dispatcher.DecodePacket(out packet, ref m_recvRingBuffer) == 0)
                        return Assert.IsType<T>(packet);
                }
                return null;
            }
        }

        static CPT_TEAM_UB_RQ_TACTICS_UPDATE Lineup(params long[] serials)
        {
            // Route key 1 and tactics index 1 of team 1001.
            var update = new CPT_TEAM_UB_RQ_TACTICS_UPDATE { m_keyRoute = 1, m_nTacticsIdx = 1, m_serialTeam = 1001 };
            // Each serial's location is its index cast to eLocationPlayer, so Lineup(100001,
            // 200001) puts the first player at location 0 and the second at 1.
            for (int i = 0; i < serials.Length; i++)
                update.m_stTacticsTeam.m_vecTacticsPlayer.Add(new T_stTacticsPlayer { m_serialPlayer = serials[i], m_eLocation = (eLocationPlayer)i });
            return update;
        }

        // The server refuses what its rules forbid, and then changes nothing: another team's player
        // or one player twice in the tactics, a contract past five seasons left or with a coach
        // skill that is not a contract's or beyond the day's uses, a skill the teacher lacks or one
        // at the top level.
        [Fact]
        public void ServerRefusesWhatTheSquadRulesForbid()
        {
            var socket = new ClientSocket();
            // Connects to the fixture's server on localhost, at its port.
            Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", m_start.m_nPort, 1, "SquadTests"));
            // Waits up to 5000 ms for the connection.
            Assert.True(SpinWait.SpinUntil(socket.IsConnected, 5000));
            // The hello, sent as a user-to-lobby connector, goes before the requests, and its
            // reply must be CPT_HELLO_COMM_RS_HI.
            socket.Ask<CPT_HELLO_COMM_RS_HI>(new CPT_HELLO_COMM_RQ_HI { m_keyRoute = 1, m_byAcceptorConnectorType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby });

            // 200001 is a player outside team 1001.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TACTICS_INVALID_PLAYER, socket.Ask<CPT_TEAM_UB_RS_TACTICS_UPDATE>(Lineup(100001, 200001)).m_eErrorCode);
            // 100001 appears twice in the line-up.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TACTICS_PLAYER_OVERLAP, socket.Ask<CPT_TEAM_UB_RS_TACTICS_UPDATE>(Lineup(100001, 100002, 100001)).m_eErrorCode);
            // Loading the tactics after both refusals still gives at least eleven players, so
            // neither update shortened them.
            var tactics = socket.Ask<CPT_TEAM_UB_RS_TACTICS_LOAD>(new CPT_TEAM_UB_RQ_TACTICS_LOAD { m_keyRoute = 1, m_nTacticsIdx = 1, m_serialTeam = 1001 });
            Assert.True(tactics.m_stTacticsTeam.m_vecTacticsPlayer.Length() >= 11);

            // Five more seasons for player 100003 go past the contract's limit.
            var renew = socket.Ask<CPT_PLAYER_UB_RS_RENEW_CONTRACT>(new CPT_PLAYER_UB_RQ_RENEW_CONTRACT { m_keyRoute = 1, m_serialPlayer = 100003, m_nContractSeason = 5 });
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_CONTRACT_MAX_SEASON, renew.m_eErrorCode);
            var skilled = new CPT_PLAYER_UB_RQ_RENEW_CONTRACT { m_keyRoute = 1, m_serialPlayer = 100003, m_nContractSeason = 1 };
            // Skill serial 1 in the recharter cost slot is refused.
            skilled.m_vecSkill.Add(new T_stSkill_Use { m_eSlot = eSkillSlot.eSkillSlot_Recharter_Cost, m_serialSkill = 1 });
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SKILL_USE_FAILED, socket.Ask<CPT_PLAYER_UB_RS_RENEW_CONTRACT>(skilled).m_eErrorCode);
            // 100003 is named as the teacher of skill index 1, which he lacks.
            var skill = socket.Ask<CPT_PLAYER_SKILL_UB_RS_LEVEL_UP>(new CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP { m_keyRoute = 1, m_serialPlayerStudent = 100001, m_serialPlayerTeacher = 100003, m_indexPlayerSkill = 1 });
            // The refusal also reports a level change of zero.
            Assert.Equal((ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_TEACHER_NOT_SKILL, (byte)0), (skill.m_eErrorCode, skill.m_deltaSkillLevel));
            // The socket is closed before the world part, which needs no connection.
            socket.Disconnect_777("SquadTests");

            // On a world of its own: a skill at the config's top level (playerMaxSkillLevel, 5) rises
            // no further, though its teacher has it as high; a contract's coach skill is refused once
            // the day's uses (skillUsableCountOnDay, 3) are used up.
            World world = World.Load(StartFixture.WorldPath);
            // The student's first skill is set to index 1 at level 5, and the teacher's first
            // skill to level 5 as well.
            world.TeamPlayer(world.FirstAccount, 100001)["m_vecPlayerSkill"][0]["m_indexPlayerSkill"] = 1L;
            world.TeamPlayer(world.FirstAccount, 100001)["m_vecPlayerSkill"][0]["m_bySkillLevel"] = 5L;
            world.TeamPlayer(world.FirstAccount, 100012)["m_vecPlayerSkill"][0]["m_bySkillLevel"] = 5L;
            byte byDelta;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_MAX_LEVEL, world.LevelUpSkill(world.FirstAccount, new CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP { m_serialPlayerStudent = 100001, m_serialPlayerTeacher = 100012, m_indexPlayerSkill = 1 }, 10, out byDelta));
            var contract = new CPT_PLAYER_UB_RQ_RENEW_CONTRACT { m_serialPlayer = 100003, m_nContractSeason = 1 };
            // Skill serial 31 goes in the contract's cost slot.
            contract.m_vecSkill.Add(new T_stSkill_Use { m_eSlot = eSkillSlot.eSkillSlot_Recharter_Cost, m_serialSkill = 31 });
            int nEndSeason, nDeposit;
            // Three uses are spent, the day's whole count.
            world.UseSkills(world.FirstAccount, 3);
            Assert.Equal(ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT, world.RenewContract(world.FirstAccount, contract, out nEndSeason, out nDeposit));
        }
    }
}
