/*
 * Tests of training, tutoring, the club's info and another team's info, mostly by driving the game
 * client and checking its labels. Most tests log in through the shared StartFixture with AtLobby,
 * or with AtNewTeam for a freshly founded account. They press UI elements by their hierarchy paths
 * with Execute or Click, and read back labels with Text. Reads and writes of the fixture's shared
 * World are made under lock (world), and some tests that change shared records put them back in
 * finally blocks. Three tests skip the client: two call World.Train and World.Tutor on a world of
 * their own from World.Load, and one talks to the server through the nested ClientSocket, which
 * sends a request packet and polls until a reply of the asked type arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using contentsBase;
using netCommon;
using player;
using UnityEngine;
using gameServer;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// Training, tutoring, and the club's and another team's info, through the client from the
    /// lobby.
    /// </summary>
    [Collection("GameServer")]
    public class ClubTests
    {
        /// <summary>
        /// Paths in the client's scene hierarchy, as Player.Find and the click commands take them.
        /// The "(Clone)" suffix is the name Unity gives an instantiated prefab. Nested paths are
        /// built by concatenation, so renaming a parent changes every path built on it.
        /// </summary>
        const string Lobby = StartFixture.Lobby;
        const string Popup = StartFixture.ErrorPopup;
        const string TeamInfoMe = "root_UI/pnl_TeamInfoMe(Clone)";
        const string TeamInfoOther = "root_UI/pfb_RenewalTeamInfoOther(Clone)";
        const string TrainingScreen = "root_UI/pfb_Training(Clone)";
        const string Training = TrainingScreen + "/obj_Training";
        const string TrainingList = Training + "/obj_TrainingList";
        const string Setting = "root_UI/pfb_TraingSetting(Clone)";
        const string Coach = "root_UI/pnl_Coach(Clone)";
        const string Tutoring = "root_UI/pfb_Tutoring(Clone)";
        const string Squad = "root_UI/pfb_Squad(Clone)";
        const string ClubManagement = "root_UI/pfb_Clubmanagement";

        /// <summary>
        /// The fixture is shared by the GameServer collection, whose tests xUnit runs one at a
        /// time. Its world, the accounts and the teams founded here therefore outlive each test,
        /// which is why some tests use account names of their own or restore records afterwards.
        /// </summary>
        readonly StartFixture m_start;

        public ClubTests(StartFixture start)
        {
            m_start = start;
        }

        // Closes the client's popup after checking its text as shown.
        static void ClosePopup(Player player, string strText)
        {
            // Waits up to 10 seconds for the popup and compares processedText, the text the label
            // actually renders, with the expected message. It then waits up to 5 seconds for the
            // popup to close, so that the next step cannot meet the same popup again. Dump's
            // output goes into each failure message.
            Assert.True(player.WaitUntil(() => Player.Find(Popup) != null, 10), "no popup:\n" + Dump());
            Assert.Equal(strText, Player.Find(Popup + "/lbl_Description").GetComponent<UILabel>().processedText);
            Assert.True(player.Execute("click " + Popup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Popup) == null, 5), "the popup stays:\n" + Dump());
        }

        // The training tile opens the training setup: two players join the attack training, one
        // more than the slots hold is refused, one leaves again, and the plan is saved; the
        // settings are saved; a training is started through the coach: its result page lists the
        // players with their gains, which the squad shows after the screens are left, and the
        // stamina they spent is bought back.
        [Fact]
        public void TrainingSavesThePlanAndTheSettingsAndTrainsThroughTheCoach()
        {
            // The shared first account already has three players planned for the attack training,
            // as the expected "3/5" below shows.
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/obj_MainBottom/Item01"));
            Assert.True(player.WaitUntil(() => Player.Find(Training + "/obj_TrainingSelect") != null, 10), "no training:\n" + Dump());
            Assert.True(player.Execute("click " + Training + "/obj_TrainingSelect/obj01_Attack"));
            player.Wait(0.5);
            // Worked count: 3 planned, plus the two standby players added next, makes 5/5. The
            // sixth, from the MF tab, is refused with the popup, and removing one from the select
            // list leaves 4/5.
            string strBefore = Text(TrainingList + "/lbl_PlayerCount");
            // Each click on the standby grid's first flag adds one player. The half-second waits
            // let the client settle between clicks.
            for (int i = 0; i < 2; i++)
            {
                Assert.True(player.Execute("click " + TrainingList + "/pnl_StandBy/grd_StandBy/flag_000"));
                player.Wait(0.5);
            }
            // Switching to the MF tab and adding one more would make a sixth, which the client
            // refuses with the popup checked next.
            Assert.True(player.Execute("click " + TrainingList + "/03obj_MF"));
            player.Wait(0.5);
            Assert.True(player.Execute("click " + TrainingList + "/pnl_StandBy/grd_StandBy/flag_000"));
            ClosePopup(player, "Up to 5 players can train.");
            // Removing the third selected player brings the count from 5 down to 4.
            Assert.True(player.Execute("click " + TrainingList + "/pnl_Select/grd_Select/flag_002"));
            player.Wait(0.5);
            Assert.Equal(("3/5", "4/5"), (strBefore, Text(TrainingList + "/lbl_PlayerCount")));
            // The list is closed before saving. The save's popup confirms that the plan was sent.
            Assert.True(player.Execute("click " + TrainingList + "/btn_Close"));
            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Save"));
            ClosePopup(player, "The training plan is saved.");

            // Training the starters and resting the substitutes are chosen, then saved with OK.
            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Setting"));
            Assert.True(player.WaitUntil(() => Player.Find(Setting) != null, 5), "no settings:\n" + Dump());
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_StartingTraining"));
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_SubstituteRest"));
            Assert.True(player.Execute("click " + Setting + "/btn_OK"));
            ClosePopup(player, "The training settings are saved.");

            // Start opens the coach page, and the half-second wait lets it finish before Next is
            // pressed. The results are awaited by their fourth row, item_0003, and by then the
            // coach page must be gone.
            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Start"));
            Assert.True(player.WaitUntil(() => Player.Find(Coach) != null, 10), "no coach:\n" + Dump());
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Coach + "/obj_Training/ibtn_Next"));
            const string Rows = TrainingScreen + "/03obj_TrainingAction/pnl_Scroll/grd_Players";
            Assert.True(player.WaitUntil(() => Player.Find(Rows + "/item_0003") != null, 15), "no training results:\n" + Dump());
            Assert.Null(Player.Find(Coach));
            // The first row's name, its first ability's title and that ability's new value are
            // kept so they can be found again in the squad.
            string strName = Text(Rows + "/item_0000/lbl_Name"), strAbility = Text(Rows + "/item_0000/obj_Ability0/lbl_Title"), strValue = Text(Rows + "/item_0000/obj_Ability0/lbl_Value");

            // Three presses on Back lead from the result page back to the lobby, which is awaited
            // by its top menu.
            for (int i = 0; i < 3; i++)
                Assert.True(player.Execute("click " + TrainingScreen + "/btn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_MainTop/Item01") != null, 15), "no lobby:\n" + Dump());
            // The squad is reached through the player manager. Each Click is given the element to
            // press and an element the next step needs.
            Click(player, Lobby + "/obj_MainTop/Item01", "root_UI/pfb_PlayerManager/obj_List/Item01");
            Click(player, "root_UI/pfb_PlayerManager/obj_List/Item01", Squad + "/obj_TeamMembers/pnl_List/grd_List/0_000");
            // row finds the squad row whose name label ends with a space and the trained player's
            // name, then climbs three parents from the label to the row object. It is a function
            // so that each call looks the row up again, after the list is redrawn.
            Func<GameObject> row = () => Player.Find(Squad + "/obj_TeamMembers/pnl_List/grd_List").GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Name" && x.text.EndsWith(" " + strName)).transform.parent.parent.parent.gameObject;
            Assert.True(UICamera.Click(row()));
            Click(player, Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_00", Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Ability/obj_Stats");
            player.Wait(1);
            // The trained ability is found by its title among the detail's stats. Its value must
            // equal the one the training results showed.
            UILabel title = Player.Find(Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Ability/obj_Stats").GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Title" && x.text == strAbility);
            Assert.Equal(strValue, title.transform.parent.Find("lbl_Value").GetComponent<UILabel>().text);

            // Back in the squad, the plus button opens the team extension, where item_0001 is
            // chosen and confirmed and its info popup closed.
            Click(player, Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back", Squad + "/btn_Plus");
            Click(player, Squad + "/btn_Plus", "root_UI/pfb_PlayerExtention_Team/obj_Contents/item_0001");
            Assert.True(player.Execute("click root_UI/pfb_PlayerExtention_Team/obj_Contents/item_0001"));
            Click(player, "root_UI/pfb_PlayerExtention_Team/btn_OK", "root_UI/pfb_Popup_Info(Clone)");
            Assert.True(player.Execute("click root_UI/pfb_Popup_Info(Clone)/btn_Okay"));
            // The wait polls the trained player's stamina label until it reads 100 again.
            Assert.True(player.WaitUntil(() => row().transform.Find("obj_Item/obj_View/obj_Normal/lbl_Stamina").GetComponent<UILabel>().text == "100", 5), "no stamina back:\n" + Dump());
        }

        // A founded team trains its own plan: it starts empty, two of its players are planned and
        // saved, its settings saved, and the training trains them; its settings are kept.
        [Fact]
        public void FoundedTeamTrainsItsOwnPlanAndKeepsItsSettings()
        {
            // A new account founds its own team, so its plan starts empty, at "0/5". flag_001 is
            // awaited so that at least two standby players are listed before two are added.
            Player player = m_start.AtNewTeam("trn01");
            Click(player, Lobby + "/obj_MainBottom/Item01", Training + "/obj_TrainingSelect/obj01_Attack");
            Click(player, Training + "/obj_TrainingSelect/obj01_Attack", TrainingList + "/pnl_StandBy/grd_StandBy/flag_001");
            Assert.Equal("0/5", Text(TrainingList + "/lbl_PlayerCount"));
            for (int i = 0; i < 2; i++)
            {
                Assert.True(player.Execute("click " + TrainingList + "/pnl_StandBy/grd_StandBy/flag_000"));
                player.Wait(0.5);
            }
            Assert.True(player.Execute("click " + TrainingList + "/btn_Close"));
            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Save"));
            ClosePopup(player, "The training plan is saved.");
            // btn_StartingRest is awaited only to know the options are shown. Then training the
            // starters and resting the substitutes are chosen and saved.
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Setting", Setting + "/obj_Option/btn_StartingRest");
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_StartingTraining"));
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_SubstituteRest"));
            Assert.True(player.Execute("click " + Setting + "/btn_OK"));
            ClosePopup(player, "The training settings are saved.");
            // Waiting for item_0001 after Next shows that both planned players were trained.
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Start", Coach + "/obj_Training/ibtn_Next");
            player.Wait(0.5);
            Click(player, Coach + "/obj_Training/ibtn_Next", TrainingScreen + "/03obj_TrainingAction/pnl_Scroll/grd_Players/item_0001");

            // A new login for the same account shows whether the server kept the settings: resting
            // the substitutes is selected, and training them is not.
            player = m_start.AtLobby("trn01");
            Click(player, Lobby + "/obj_MainBottom/Item01", TrainingScreen + "/obj_TrainingButtons/btn_Setting");
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Setting", Setting + "/obj_Option/btn_SubstituteRest/spr_Select");
            player.Wait(0.5);
            // A selected option has a spr_Select child, so the pair compares whether that child
            // exists on the two substitute buttons.
            Assert.Equal((true, false), (Player.Find(Setting + "/obj_Option/btn_SubstituteRest/spr_Select") != null, Player.Find(Setting + "/obj_Option/btn_SubstituteTraining/spr_Select") != null));
        }

        // The tutoring from the more view: a target and two materials are chosen, the money it
        // costs is shown and paid, the materials leave the team, and the target's detail opens
        // with his level and percentage raised as the preview showed them; a second tutoring raises
        // them again; the OK button does nothing before a material is chosen.
        [Fact]
        public void TutoringPaysForTwoMaterialsAndRaisesTheTargetsLevels()
        {
            // The tutoring is opened from the more view's Item02. The two-second wait lets the
            // list and the fund label fill before the fund is read.
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More/Item02") != null, 5), "no more view:\n" + Dump());
            Assert.True(player.Execute("click " + Lobby + "/obj_More/Item02"));
            Assert.True(player.WaitUntil(() => Player.Find(Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_00000") != null, 10), "no tutoring:\n" + Dump());
            player.Wait(2);
            // The fund label carries thousands separators, hence AllowThousands: "1,234,567"
            // parses to 1234567.
            long n64Fund = long.Parse(Text(Tutoring + "/lbl_GameMoney"), System.Globalization.NumberStyles.AllowThousands);
            // The first click picks the target. OK with no material yet must open no popup.
            Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_00000"));
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            player.Wait(0.5);
            Assert.Null(Player.Find(Popup));
            // These two clicks pick the materials, and for two materials the price label reads
            // 8,000.
            for (int i = 0; i < 2; i++)
                Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_0000" + i));
            Assert.Equal("8,000", Text(Tutoring + "/obj_Price/obj_OKMoney/lbl_Price"));
            // The target's level and percentage as the preview shows them ("[e6e6e6]20%[ffC201]
            // (+120%)"), and as the detail after OK shows them: the same.
            const string Stats = Tutoring + "/pnl_DetailInfo(Clone)/obj_Main/obj_Ability/obj_Stats/gobAbilityStatType_00";
            // preview reads the target's goalkeeping level and the percentage part of its coloured
            // text. Splitting "[e6e6e6]20%[ffC201](+120%)" at every bracket gives "", "e6e6e6",
            // "20%", "ffC201", "(+120%)", and index 2 is "20%".
            Func<(string, string)> preview = () => (Text(Tutoring + "/obj_Target/obj_TargetInfo/obj_Stats/obj_GK/lbl_Lv"), Text(Tutoring + "/obj_Target/obj_TargetInfo/obj_Stats/obj_GK/lbl_Percent").Split(']', '[')[2]);
            // shown reads the same pair from the detail after OK: the level is what remains of the
            // level sprite's name once its fixed prefix is removed, and the percentage is the
            // label's text.
            Func<(string, string)> shown = () => (Player.Find(Stats + "/spr_AbilityLv").GetComponent<UISprite>().spriteName.Replace("Tutoring_Consolidation_font_", ""), Text(Stats + "/lbl_AbilityPercent"));
            (string, string) first = preview();
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            ClosePopup(player, "Tutor the target with the chosen players?");
            Assert.True(player.WaitUntil(() => Player.Find(Stats) != null, 15), "no detail:\n" + Dump());
            player.Wait(1);
            Assert.Equal(first, shown());
            // The fund is compared as text: the fund read before, less the 8,000 shown, formatted
            // by N0 with separators and no decimals. For example, 1,234,567 must become 1,226,567.
            Assert.True(player.WaitUntil(() => Text(Tutoring + "/lbl_GameMoney") == (n64Fund - 8000).ToString("N0"), 5), "no money paid:\n" + Dump());

            // Leaving the detail returns to the list for a second tutoring, which needs the detail
            // gone first.
            Assert.True(player.Execute("click " + Tutoring + "/pnl_DetailInfo(Clone)/obj_BottomMenu/ibtn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(Stats) == null, 5), "the detail stays:\n" + Dump());
            // This time three clicks pick the target and two materials again.
            foreach (string item in new[] { "Player_00000", "Player_00001", "Player_00002" })
            {
                Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/pnl_List/grd_List/" + item));
                player.Wait(0.5);
            }
            (string, string) second = preview();
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            ClosePopup(player, "Tutor the target with the chosen players?");
            Assert.True(player.WaitUntil(() => Player.Find(Stats) != null, 15), "no detail:\n" + Dump());
            player.Wait(1);
            Assert.Equal(second, shown());
            // The second preview must differ from the first, so the second tutoring raised the
            // level or the percentage again.
            Assert.NotEqual(first, second);
        }

        // A founded team's tutoring: its players have their talents, so that the target's detail
        // after OK shows the materials' value as the preview did, and their foot.
        [Fact]
        public void FoundedTeamsTutoringRaisesItsTarget()
        {
            const string Detail = Tutoring + "/pnl_DetailInfo(Clone)";
            Player player = m_start.AtNewTeam("tut01");
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item02");
            Click(player, Lobby + "/obj_More/Item02", Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_00001");
            player.Wait(2);
            // The first click takes the target and the two after it take the materials, the first
            // of them on the same slot name.
            foreach (string item in new[] { "Player_00000", "Player_00000", "Player_00001" })
            {
                Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/pnl_List/grd_List/" + item));
                player.Wait(0.5);
            }
            // The PHY preview's percentage is read with the same bracket split as above. "0%"
            // would mean the materials gave the target nothing.
            string strPreview = Text(Tutoring + "/obj_Target/obj_TargetInfo/obj_Stats/obj_PHY/lbl_Percent").Split(']', '[')[2];
            Assert.NotEqual("0%", strPreview);
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            ClosePopup(player, "Tutor the target with the chosen players?");
            // The detail's fourth stat row is the one compared with the PHY preview. Its existence
            // shows that the detail has opened.
            Assert.True(player.WaitUntil(() => Player.Find(Detail + "/obj_Main/obj_Ability/obj_Stats/gobAbilityStatType_03") != null, 15), "no detail:\n" + Dump());
            player.Wait(1);
            Assert.Equal(strPreview, Text(Detail + "/obj_Main/obj_Ability/obj_Stats/gobAbilityStatType_03/lbl_AbilityPercent"));
            // A foot label other than "-" shows that the detail carries the target's foot.
            Assert.NotEqual("-", Text(Detail + "/obj_Top/obj_Card/lbl_Foot"));
        }

        // The tutoring list's position tabs filter it: the keepers' tab lists the keepers alone,
        // the all tab every player again.
        [Fact]
        public void TutoringPositionTabsFilterTheList()
        {
            const string List = Tutoring + "/obj_Bottom/pnl_List/grd_List";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item02");
            Click(player, Lobby + "/obj_More/Item02", List + "/Player_00002");
            // Positions lists the text of every position label under the grid. It reads the list
            // again on each call, so the waits see the redrawn list.
            string[] Positions() => Player.Find(List).GetComponentsInChildren<UILabel>().Where(x => x.name == "lbl_Position").Select(x => x.text).ToArray();
            // The count under the all tab, which must be met again once the filter is lifted.
            int nAll = Positions().Length;
            Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/obj_Position/obj_GK"));
            // The wait also needs at least one label, so an empty list cannot pass as "all
            // keepers".
            Assert.True(player.WaitUntil(() => Positions().Length > 0 && Positions().All(x => x == "GK"), 5), Dump());
            Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/obj_Position/obj_All"));
            Assert.True(player.WaitUntil(() => Positions().Length == nAll, 5), Dump());
        }

        // A founded team's club info, its coach chosen, shows its own players' abilities.
        [Fact]
        public void FoundedTeamsClubInfoShowsItsPlayersAbilities()
        {
            // Opening a founded team's club info asks for a coach type first. Tactician is chosen
            // by its title, by clicking the label's parent.
            World world = m_start.m_world;
            Player player = m_start.AtNewTeam("clb01");
            Click(player, Lobby + "/obj_MainBottom/Item06", TeamInfoMe + "/obj_Create/item_Type(Clone)");
            Assert.True(UICamera.Click(Player.Find(TeamInfoMe + "/obj_Create").GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Title" && x.text == "Tactician").transform.parent.gameObject));
            Click(player, TeamInfoMe + "/obj_Bottom/obj_Create/btn_Next", TeamInfoMe + "/obj_Base/obj_Info/obj_Squad/item_Squad(Clone)");
            T_stPlayerAvgCategory avg;
            // The expected averages come from the world, under its lock, looked up by the founded
            // account's m_serialTeam.
            lock (world)
                avg = world.PlayerAvgCategory((long)world.FindAccount("clb01")["m_serialTeam"]);
            // Each average is cast to int, which truncates, so 57.8 becomes "57". The five must
            // match the squad's lbl_Value labels in the order m_fAttAvg, m_fDefAvg, m_fPhyAvg,
            // m_fMenAvg, m_fGkAvg.
            Assert.Equal(new[] { avg.m_fAttAvg, avg.m_fDefAvg, avg.m_fPhyAvg, avg.m_fMenAvg, avg.m_fGkAvg }.Select(x => ((int)x).ToString()), Player.Find(TeamInfoMe + "/obj_Base/obj_Info/obj_Squad").GetComponentsInChildren<UILabel>().Where(x => x.name == "lbl_Value").Select(x => x.text));
        }

        // The club tile opens the club's info; the manager's name and the emblem are changed and
        // saved; a save without a change says so. The next match's away team opens its info beside
        // one's own.
        [Fact]
        public void ClubSavesTheManagerAndTheEmblemAndTheAwayCardShowsTheOtherTeam()
        {
            // The shared first account's club. Its team name is checked before anything is
            // changed.
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/obj_MainBottom/Item06"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Base/obj_Common/lbl_TeamName") != null, 10), "no club info:\n" + Dump());
            player.Wait(0.5);
            Assert.Equal("Seoul FC", Text(TeamInfoMe + "/obj_Base/obj_Common/lbl_TeamName"));

            // type enters the manager's name into the input. The emblem grid must list
            // item_Emblem0011 before it is chosen.
            Assert.True(player.Execute("type " + TeamInfoMe + "/obj_Base/obj_Common/inp_CoachName Kim Coach"));
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Base/obj_Common/btn_Emblem"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0011") != null, 10), "no emblems:\n" + Dump());
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0011"));
            // Saving both changes shows the "Saved." popup. The name label then holds the typed
            // name, and the first emblem slot's label reads the expected name.
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
            ClosePopup(player, "Saved.");
            Assert.Equal("Kim Coach", Text(TeamInfoMe + "/obj_Base/obj_Common/inp_CoachName/lbl_CoachName"));
            Assert.Equal("Founder's Shield", Text(TeamInfoMe + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0000/lbl_Name"));

            // A second save with nothing new is answered with a popup of its own.
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
            ClosePopup(player, "Nothing has changed.");
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/btn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe) == null, 5), "the club info stays:\n" + Dump());

            // The away team's name is read from the lobby's next match before its info is opened.
            string strAway = Text(Lobby + "/obj_NextMatchGroup/obj_Away/lbl_TeamName");
            Assert.True(player.Execute("click " + Lobby + "/obj_NextMatchGroup/obj_Away"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoOther) != null, 10), "no team info:\n" + Dump());
            player.Wait(0.5);
            // The own side's coach label must show the name saved above. The wait gives the info
            // up to ten seconds to arrive.
            Assert.True(player.WaitUntil(() => Text(TeamInfoOther + "/obj_MainInfo/obj_MyTeam/lbl_CoachName") == "Kim Coach", 10), "not the team's own coach:\n" + Dump());
            Assert.Equal(strAway, Text(TeamInfoOther + "/obj_MainInfo/obj_OtherTeam/lbl_TeamName"));
            // Each team's abilities are its own players' (the two teams' keepers differ).
            Assert.NotEqual(Text(TeamInfoOther + "/obj_MainInfo/obj_Center/lbl_MyGK"), Text(TeamInfoOther + "/obj_MainInfo/obj_Center/lbl_OtherGK"));
            // The info is closed and must be gone before the more view is used.
            Assert.True(player.Execute("click " + TeamInfoOther + "/btn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoOther) == null, 5), "the team info stays:\n" + Dump());

            // The club management (the more view's tile of its scene code, 20) opens the club's info too.
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            // Item15 of the more view opens the club management. Its first and fourth entries must
            // be named as asserted, and the first must lead back to the club info.
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More/Item15") != null, 5), "no more view:\n" + Dump());
            Assert.True(player.Execute("click " + Lobby + "/obj_More/Item15"));
            Assert.True(player.WaitUntil(() => Player.Find(ClubManagement + "/obj_List/Item04") != null, 10), "no club management:\n" + Dump());
            Assert.Equal(("Club", "Collection"), (Text(ClubManagement + "/obj_List/Item01/lbl_Name"), Text(ClubManagement + "/obj_List/Item04/lbl_Name")));
            Assert.True(player.Execute("click " + ClubManagement + "/obj_List/Item01"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Base/obj_Common/lbl_TeamName") != null, 10), "no club info:\n" + Dump());
        }

        // Another team's info switches the coaches' skills for both teams' kits and asks that team
        // for a friendly match, one of the day's fewer.
        [Fact]
        public void OtherTeamsInfoShowsTheKitsAndAsksAFriendly()
        {
            // The highest match serial in the schedule before the test marks where this test's own
            // friendly begins. The finally block removes the friendlies above it, so later tests
            // see the schedule as it was.
            World world = m_start.m_world;
            List<JsonObject> schedule = world.Records("T_stMatchInfoSchedule");
            long lastMatch;
            lock (world)
                lastMatch = schedule.Max(x => (long)WorldValues.Number(x["m_serialMatch"]));
            try
            {
                Player player = m_start.AtLobby();
                string strAway = Text(Lobby + "/obj_NextMatchGroup/obj_Away/lbl_TeamName");
                Click(player, Lobby + "/obj_NextMatchGroup/obj_Away", TeamInfoOther + "/btn_Uniform");
                player.Wait(0.5);
                // The uniform button's label names the view it switches to: "Kits" while the
                // coaches show, and "Coach" once the kits show, at which point the other team's
                // coach info is gone.
                Assert.Equal("Kits", Player.Find(TeamInfoOther + "/btn_Uniform/lbl_Uniform").GetComponent<UILabel>().processedText);
                Click(player, TeamInfoOther + "/btn_Uniform", TeamInfoOther + "/obj_MainInfo/obj_OtherTeam/obj_Uniform/tex_Home");
                player.Wait(0.5);
                Assert.Equal("Coach", Player.Find(TeamInfoOther + "/btn_Uniform/lbl_Uniform").GetComponent<UILabel>().processedText);
                Assert.Null(Player.Find(TeamInfoOther + "/obj_MainInfo/obj_OtherTeam/obj_CoachInfo"));

                // The friendly count is the number between "(" and "/". "MATCH(3/3)" splits into
                // "MATCH", "3", "3)", so nLeft is 3, and once the match is set the label must
                // start with "MATCH(2/".
                int nLeft = int.Parse(Text(TeamInfoOther + "/btn_FriendlyMatch/lbl_FriendlyMatch").Split('(', '/')[1]);
                Click(player, TeamInfoOther + "/btn_FriendlyMatch", Popup);
                ClosePopup(player, "A friendly match against " + strAway + " is set.");
                Assert.True(player.WaitUntil(() => Text(TeamInfoOther + "/btn_FriendlyMatch/lbl_FriendlyMatch").StartsWith("MATCH(" + (nLeft - 1) + "/"), 10), "the count stays:\n" + Dump());
                Assert.True(player.Execute("click " + TeamInfoOther + "/btn_Back"));
            }
            finally
            {
                // The removal runs under the lock even when an assertion fails, and only
                // friendlies newer than lastMatch are removed.
                lock (world)
                    schedule.RemoveAll(x => (long)WorldValues.Number(x["m_serialMatch"]) > lastMatch && (long)WorldValues.Number(x["m_indexCompetition"]) == (long)eGameType.eGameType_Friendly);
            }
        }

        // A point a tutoring gave the keeper is spent from his detail (goalkeeping's details, a
        // plus on reflexes, save): after a new login his detail shows the grown reflexes and one
        // point less.
        [Fact]
        public void AbilityPointSpentInTheDetailIsKeptAfterANewLogin()
        {
            World world = m_start.m_world;
            // The keeper 100001 gets one more goalkeeping point in his ability expansion record,
            // created with a count of 0 if he has none, so that the detail has a point to spend.
            lock (world)
            {
                JsonObject expand = world.Records("T_stPlayerAbilityExpand").FirstOrDefault(x => WorldValues.Number(x["serialPlayer"]) == 100001);
                if (expand == null)
                    world.Records("T_stPlayerAbilityExpand").Add(expand = new JsonObject { ["serialPlayer"] = 100001 });
                expand["ab_gk_Point"] = (expand["ab_gk_Point"] == null ? 0 : WorldValues.Number(expand["ab_gk_Point"])) + 1;
            }
            const string Detail = Squad + "/pnl_PlayerInfo(Clone)/pnl_DetailInfo(Clone)/obj_Main/obj_Ability";
            // openKeeper logs in anew on each call, so the second call shows what the server kept.
            // It walks from the player manager to the first squad row, his detail and the
            // goalkeeping details.
            Func<Player> openKeeper = () =>
            {
                Player opened = m_start.AtLobby();
                Click(opened, Lobby + "/obj_MainTop/Item01", "root_UI/pfb_PlayerManager/obj_List/Item01");
                Click(opened, "root_UI/pfb_PlayerManager/obj_List/Item01", Squad + "/obj_TeamMembers/pnl_List/grd_List/0_000");
                Click(opened, Squad + "/obj_TeamMembers/pnl_List/grd_List/0_000", Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_00");
                Click(opened, Squad + "/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_00", Detail + "/obj_Stats/gobAbilityStatType_00/btn_Detail");
                Click(opened, Detail + "/obj_Stats/gobAbilityStatType_00/btn_Detail", Detail + "/obj_StatsDetail/obj_DetailTitle/obj_Basicitem0");
                opened.Wait(0.5);
                return opened;
            };
            Player player = openKeeper();
            // The points still to spend, read before the plus is pressed.
            int nPoints = int.Parse(Text(Detail + "/obj_StatsDetail/lbl_AbleSpecialAbility"));
            Assert.True(player.Execute("click " + Detail + "/obj_StatsDetail/obj_DetailTitle/obj_Basicitem0/btn_Plus"));
            player.Wait(0.5);
            string strReflexes = Text(Detail + "/obj_StatsDetail/obj_DetailTitle/obj_Basicitem0/lbl_Value");
            // Placing the point adds a "(+n)" part to the reflexes value.
            Assert.Contains("(+", strReflexes);
            Assert.True(player.Execute("click " + Detail + "/obj_StatsDetail/btn_Save"));
            // The save is confirmed by the same popup text that the training plan's save shows.
            ClosePopup(player, "The training plan is saved.");

            // The returned player is not needed here, as the labels below are read by their paths.
            openKeeper();
            // After the new login the value, its "(+n)" included, must be the same and the points
            // one fewer: a count of 3 before gives "2".
            Assert.Equal((strReflexes, (nPoints - 1).ToString()), (Text(Detail + "/obj_StatsDetail/obj_DetailTitle/obj_Basicitem0/lbl_Value"), Text(Detail + "/obj_StatsDetail/lbl_AbleSpecialAbility")));
        }

        // A training that takes the team to its next level: back in the lobby the level-up popup
        // shows the level, its OK confirms it and sends its reward to the mailbox, and the next
        // login shows no popup.
        [Fact]
        public void LevelUpPopupConfirmsTheLevelAndMailsItsReward()
        {
            const string LevelUp = "root_UI/pfb_LevelUpRewardPopup(Clone)";
            World world = m_start.m_world;
            JsonObject team = world.Team(world.FirstAccount);
            int nMails, nPlayers;
            lock (world)
            {
                // Level 1 with 99 experience, so that this training takes the team to level 2. The
                // team's levelUps entry is removed before training.
                team["m_byTeamLevel"] = 1;
                team["m_nTeamLevelExp"] = 99;
                team.Remove("levelUps");
                // The planned players are those of the training plan found on the first account's
                // team, with unknown ones dropped. Each gets full stamina, so that stamina refuses
                // none of them.
                List<JsonObject> planned = world.Records("T_stPlayerTraining").Select(x => world.TeamPlayer(world.FirstAccount, (long)WorldValues.Number(x["m_serialPlayer"]))).Where(x => x != null).ToList();
                foreach (JsonObject plan in planned)
                    plan["m_stPlayerInfoBasic"]["m_byStamina"] = 100;
                // Level-up reward mails already present are counted so that exactly one more can
                // be expected.
                nMails = world.Records("T_stPostInfo").Count(x => (string)x["m_eRewardReason"] == "eRewardReason_TeamLevelup");
                nPlayers = planned.Count;
            }
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainBottom/Item01", TrainingScreen + "/obj_TrainingButtons/btn_Start");
            player.Wait(0.5);
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Start", Coach + "/obj_Training/ibtn_Next");
            player.Wait(0.5);
            // The last result row is named by the player count, so four planned players give
            // item_0003. This naming fits counts of up to ten.
            Click(player, Coach + "/obj_Training/ibtn_Next", TrainingScreen + "/03obj_TrainingAction/pnl_Scroll/grd_Players/item_000" + (nPlayers - 1));
            // Three Backs lead to the lobby, and the one-second wait after the first gives the
            // screen time to change.
            Assert.True(player.Execute("click " + TrainingScreen + "/btn_Back"));
            player.Wait(1);
            Assert.True(player.Execute("click " + TrainingScreen + "/btn_Back"));
            Assert.True(player.Execute("click " + TrainingScreen + "/btn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(LevelUp + "/btn_OK") != null, 15), "no level-up popup:\n" + Dump());
            Assert.Equal("Lv.2", Text(LevelUp + "/lbl_LevelValue"));
            Assert.True(player.Execute("click " + LevelUp + "/btn_OK"));
            Assert.True(player.WaitUntil(() => Player.Find(LevelUp) == null, 5), "the popup stays:\n" + Dump());
            // Each poll counts the mails under the lock.
            Assert.True(player.WaitUntil(() => { lock (world) return world.Records("T_stPostInfo").Count(x => (string)x["m_eRewardReason"] == "eRewardReason_TeamLevelup") == nMails + 1; }, 5), "no reward mailed");

            // A new login: the lobby shows Lv.2 and no popup, since the level was confirmed.
            m_start.AtLobby();
            Assert.Equal("Lv.2", Text(Lobby + "/lbl_TeamLv"));
            Assert.Null(Player.Find(LevelUp));
        }

        // The club's info raises a skill for its skill point and saves it; its reset, for the
        // cash the popup asks, removes the skills and gives their points back, so that the coach
        // chooses them anew, also when the info is opened again.
        [Fact]
        public void ClubSkillRisesForItsPointAndTheResetGivesThePointsBackForCash()
        {
            World world = m_start.m_world;
            JsonObject team = world.Team(world.FirstAccount);
            // The skill point is cloned and team 1001's skill records are deep-copied before the
            // test changes them. The finally block puts both back, replacing the team's records
            // with the copies.
            JsonNode points = team["m_bySkillPoint"].DeepClone();
            List<JsonObject> skills;
            lock (world)
            {
                // One point, enough for one level of a skill that needs 1Pts.
                team["m_bySkillPoint"] = 1;
                skills = world.Records("T_stSkill_Info").Where(x => WorldValues.Number(x["m_serialTeam"]) == 1001).Select(x => (JsonObject)x.DeepClone()).ToList();
            }
            const string Info = TeamInfoMe + "/obj_Base/obj_Info";
            try
            {
                Player player = m_start.AtLobby();
                Click(player, Lobby + "/obj_MainBottom/Item06", Info + "/grd_Skill/item_Skill(Clone)");
                player.Wait(0.5);
                string strLevel = Text(Info + "/grd_Skill/item_Skill(Clone)/lbl_Lv");
                // The point label must read "+1" and the first skill must need "1Pts".
                Assert.Equal(("+1", "1Pts"), (Text(Info + "/lbl_SkillPoint"), Text(Info + "/grd_Skill/item_Skill(Clone)/lbl_NeedPoint")));
                // Clicking the skill spends the point, and the save sends the change.
                Assert.True(player.Execute("click " + Info + "/grd_Skill/item_Skill(Clone)"));
                Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
                ClosePopup(player, "Saved.");
                Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/btn_Back"));
                Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe) == null, 5), "the club info stays:\n" + Dump());
                Click(player, Lobby + "/obj_MainBottom/Item06", Info + "/grd_Skill/item_Skill(Clone)");
                player.Wait(0.5);
                // strLevel, such as "Lv.2", loses its three-character prefix "Lv." to give 2, so
                // the level after saving must read "Lv.3" and the points "+0".
                Assert.Equal(("+0", "Lv." + (int.Parse(strLevel.Substring(3)) + 1)), (Text(Info + "/lbl_SkillPoint"), Text(Info + "/grd_Skill/item_Skill(Clone)/lbl_Lv")));

                // The reset asks for cash through its popup. Afterwards the cash must be 3 per
                // team level less, so a level 2 team pays 6.
                long n64Cash = Money(Lobby + "/lbl_CashMoney");
                Click(player, Info + "/btn_Reset", "root_UI/pfb_Popup_Cash(Clone)/btn_Okay");
                Assert.True(player.Execute("click root_UI/pfb_Popup_Cash(Clone)/btn_Okay"));
                // After the reset the club info asks for a coach type again.
                Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Create/item_Type(Clone)") != null, 10), "no coach choice:\n" + Dump());
                Assert.Equal(n64Cash - 3 * (long)WorldValues.Number(team["m_byTeamLevel"]), Money(Lobby + "/lbl_CashMoney"));
                Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/btn_Back"));
                Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe) == null, 5), "the club info stays:\n" + Dump());
                // Opened again it asks for the coach; the one chosen has the points of both skills'
                // levels back (two levels of one point each, one level of the other).
                Click(player, Lobby + "/obj_MainBottom/Item06", TeamInfoMe + "/obj_Create/item_Type(Clone)");
                Assert.True(UICamera.Click(Player.Find(TeamInfoMe + "/obj_Create").GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Title" && x.text == "Tactician").transform.parent.gameObject));
                Click(player, TeamInfoMe + "/obj_Bottom/obj_Create/btn_Next", Info + "/lbl_SkillPoint");
                Assert.True(player.WaitUntil(() => Text(Info + "/lbl_SkillPoint") == "+3", 5), "no points back:\n" + Dump());
            }
            finally
            {
                lock (world)
                {
                    // Under the lock, the team's skill records are removed and the copies taken
                    // before the test are added back.
                    world.Records("T_stSkill_Info").RemoveAll(x => WorldValues.Number(x["m_serialTeam"]) == 1001);
                    world.Records("T_stSkill_Info").AddRange(skills);
                    team["m_bySkillPoint"] = points;
                }
            }
        }

        // A skill save the server refuses (the team's point spent meanwhile) shows its error and
        // takes the loading page away, as the last save awaited has been answered.
        [Fact]
        public void RefusedSkillSaveTakesTheLoadingPageAway()
        {
            World world = m_start.m_world;
            JsonObject team = world.Team(world.FirstAccount);
            JsonNode points = team["m_bySkillPoint"].DeepClone();
            const string Info = TeamInfoMe + "/obj_Base/obj_Info";
            // With one point the skill shows as affordable when the info opens.
            lock (world)
                team["m_bySkillPoint"] = 1;
            try
            {
                Player player = m_start.AtLobby();
                Click(player, Lobby + "/obj_MainBottom/Item06", Info + "/grd_Skill/item_Skill(Clone)");
                player.Wait(0.5);
                // Taking the point away only after the info has opened lets the client send the
                // save, which the server then refuses.
                lock (world)
                    team["m_bySkillPoint"] = 0;
                Assert.True(player.Execute("click " + Info + "/grd_Skill/item_Skill(Clone)"));
                Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
                // The popup shows the error code's name after "Fail : ".
                ClosePopup(player, "Fail : ERRORCODE_SKILL_NOT_ENOUGH_POINT");
                // After the popup closes, the loading page must go within five seconds.
                Assert.True(player.WaitUntil(() => Player.Find("root_UI/pnl_Loading(Clone)") == null, 5), "the loading page stays:\n" + Dump());
            }
            finally
            {
                lock (world)
                    team["m_bySkillPoint"] = points;
            }
        }

        // A training keeps each player's average ability as the client computes it from his new
        // values, so that one it brings to the top of his experience level's grade (Kang Yejun,
        // 59.5 at level 3, whose grade ends at 60, after four attack trainings) is refused the next.
        [Fact]
        public void TrainingKeepsTheAverageSoThatThePlayerAtTheTopOfHisGradeIsRefused()
        {
            // A world from World.Load rather than the fixture's m_world, changed here without
            // locks and without a client. The plan is cleared so that player 100006's attack
            // training is the only one.
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, player = world.TeamPlayer(account, 100006);
            world.Records("T_stPlayerTraining").Clear();
            world.Records("T_stPlayerTraining").Add(new JsonObject { ["m_serialPlayer"] = 100006, ["m_ePlayerTrainigType"] = "ePlayerTraining_Att" });
            int nExp;
            // Each round restores full stamina, so that only the average can stop him, and each of
            // the four trainings must succeed.
            for (int i = 0; i < 4; i++)
            {
                player["m_stPlayerInfoBasic"]["m_byStamina"] = 100;
                Assert.Equal(eTrainingResultType.eTrainingResultType_Success, world.Train(account, out nExp).Single().m_eTrainingResultType);
            }
            // After the fourth, the average kept is exactly 60.
            Assert.Equal(60m, WorldValues.Number(player["m_stPlayerInfoBasic"]["m_fAvgAbility"]));
            // A fifth training is refused for his experience level and gives a single result.
            Assert.Equal(eTrainingResultType.eTrainingResultType_ShortExpLevel, world.Train(account, out nExp).Single().m_eTrainingResultType);
        }
    
        /// <summary>
        /// A bare client connection for the rules test. Its dispatcher decodes the packets that
        /// gather in the base class's m_recvRingBuffer.
        /// </summary>
        class ClientSocket : PacketSocket4Client
        {
            readonly netPacketDispatcher m_dispatcher = new netPacketDispatcher();

            public ClientSocket()
            {
                // The dispatcher is initialized before any DecodePacket call.
                m_dispatcher.Initialize();
            }

            /// <summary>
            /// Sends the request, then polls every 10 ms for up to 5 seconds and returns the first
            /// decoded packet of type T; packets of other types decoded meanwhile are dropped. It
            /// returns null after 5 seconds, so a caller reading a field of the answer then fails
            /// with a NullReferenceException.
            /// </summary>
            public T Ask<T>(netPacketBase request) where T : netPacketBase
            {
                SendPacket(request);
                for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(10))
                {
                    netPacketBase packet;
                    // A result of 0 from DecodePacket is taken as a decoded packet, and only one
                    // of the asked type ends the wait.
                    if (m_dispatcher.DecodePacket(out packet, ref m_recvRingBuffer) == 0 && packet is T)
                        return (T)packet;
                }
                return null;
            }
        }

        // The rules the jobs rest on, asked by a client of the developer's team: another team's
        // info holds both teams, each team's abilities its own players', and the asked team's
        // cards; players of another team neither train nor are tutored, nor tutor; an emblem not
        // owned, or one uniform worn home and away, is refused.
        [Fact]
        public void ClubRulesAnswerForTheAskingTeamAndRefuseWhatItDoesNotOwn()
        {
            // The socket connects to the login server on the fixture's port and waits up to 5
            // seconds to be connected. The hello answer must arrive before the other requests are
            // sent.
            m_start.AtIntro();
            var socket = new ClientSocket();
            Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", m_start.m_nPort, 1, "ClubTests"));
            Assert.True(SpinWait.SpinUntil(socket.IsConnected, 5000));
            Assert.NotNull(socket.Ask<CPT_HELLO_COMM_RS_HI>(new CPT_HELLO_COMM_RQ_HI { m_keyRoute = 1, m_byAcceptorConnectorType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby }));

            // Team 1001 asks about 1004: the first detail must be the asking team's and the second
            // the asked team's. The cards must be 1004's, as many as the world holds for that
            // team.
            var other = socket.Ask<CPT_TEAM_UB_RS_TEAMINFO_OTHER>(new CPT_TEAM_UB_RQ_TEAMINFO_OTHER { m_keyRoute = 1, m_serialTeam_My = 1001, m_serialTeam_Other = 1004 });
            Assert.Equal((1001L, 1004L), (((T_stTeamInfoDetailOther)other.m_vecTeamInfoDetail[0]).m_stTeamInfoBasic.m_serialTeam, ((T_stTeamInfoDetailOther)other.m_vecTeamInfoDetail[1]).m_stTeamInfoBasic.m_serialTeam));
            Assert.Equal(m_start.m_world.TeamPlayers(1004).Count, other.m_vecPlayerCardInfo.Length());
            Assert.Equal(1004L, ((T_stPlayerCardInfo)other.m_vecPlayerCardInfo[0]).m_stPlayerInfoBasic.m_serialTeam);
            // Two other teams compare each by its own players: their keepers' goalkeeping (58, 55).
            var fifth = socket.Ask<CPT_TEAM_UB_RS_TEAMINFO_OTHER>(new CPT_TEAM_UB_RQ_TEAMINFO_OTHER { m_keyRoute = 1, m_serialTeam_My = 1001, m_serialTeam_Other = 1005 });
            Assert.Equal((58f, 55f), (((T_stTeamInfoDetailOther)other.m_vecTeamInfoDetail[1]).m_stPlayerAvgCategory.m_fGkAvg, ((T_stTeamInfoDetailOther)fifth.m_vecTeamInfoDetail[1]).m_stPlayerAvgCategory.m_fGkAvg));

            // A training plan naming 400002, a player the asking team does not have, is refused as
            // not existing. A tutoring that uses that player as a material is refused, and so is
            // one whose material is the target itself.
            var save = new CPT_TRAINING_UB_RQ_SAVE { m_keyRoute = 1 };
            save.m_vecPlayerTraining.Add(new T_stPlayerTraining { m_serialPlayer = 400002, m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Att });
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TRAINING_PLAYER_NOT_EXISTED, socket.Ask<CPT_TRAINING_UB_RS_SAVE>(save).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_ABIL_EXPAND, socket.Ask<CPT_ABIL_EXPAND_UB_RS_EXP>(new CPT_ABIL_EXPAND_UB_RQ_EXP { m_keyRoute = 1, m_serialPlayer = 100001, m_serialPlayerRes1 = 400002 }).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_ABIL_EXPAND, socket.Ask<CPT_ABIL_EXPAND_UB_RS_EXP>(new CPT_ABIL_EXPAND_UB_RQ_EXP { m_keyRoute = 1, m_serialPlayer = 100001, m_serialPlayerRes1 = 100001 }).m_eErrorCode);

            // An emblem change to index 6 is refused, and so is a uniform change (m_isUniform 1)
            // with index 3 both home and away.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID, socket.Ask<CPT_TEAM_UB_RS_UNI_EM_CHANGE>(new CPT_TEAM_UB_RQ_UNI_EM_CHANGE { m_keyRoute = 1, m_indexUni_em_Home = 6 }).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID, socket.Ask<CPT_TEAM_UB_RS_UNI_EM_CHANGE>(new CPT_TEAM_UB_RQ_UNI_EM_CHANGE { m_keyRoute = 1, m_isUniform = 1, m_indexUni_em_Home = 3, m_indexUni_em_Away = 3 }).m_eErrorCode);
            // The socket is disconnected before the test ends.
            socket.Disconnect_777("ClubTests");
        }

        // The training and tutoring rules by the tables: a player short of stamina gains nothing, nor
        // does one whose average ability has reached the top of his experience level's grade (64 at
        // level 1, up to 40), an ability grows no further than the end value, and the team's
        // experience raises its level; a tutoring's experience turns into points level by level, and
        // stops at the last level.
        [Fact]
        public void TrainingAndTutoringFollowTheTables()
        {
            // A world of its own from World.Load. Each field set below picks a case the assertions
            // check.
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount, team = world.Team(account);
            JsonObject keeper = world.TeamPlayer(account, 100001), back = world.TeamPlayer(account, 100003), forward = world.TeamPlayer(account, 100010);
            // The keeper gets too little stamina, the back gets an ability record of marking at 99
            // and positioning at 20, the forward gets experience level 1, and the team gets 98
            // experience.
            keeper["m_stPlayerInfoBasic"]["m_byStamina"] = 10;
            back["m_stAbility"] = new JsonObject { ["ab_def_Marking"] = 99, ["ab_def_Positioning"] = 20 };
            forward["m_byExperienceLevel"] = 1;
            team["m_nTeamLevelExp"] = 98;
            int nExp;
            var results = world.Train(account, out nExp);
            T_stPlayerTrainingResult keeping = results.Single(x => x.m_serialPlayer == 100001), defending = results.Single(x => x.m_serialPlayer == 100003), attacking = results.Single(x => x.m_serialPlayer == 100010);
            // The keeper is refused for stamina, with no result entries, and his stamina stays at
            // 10.
            Assert.Equal((eTrainingResultType.eTrainingResultType_ShortStamina, 0, 10m), (keeping.m_eTrainingResultType, keeping.m_vecTrainingResult.Length(), WorldValues.Number(keeper["m_stPlayerInfoBasic"]["m_byStamina"])));
            // The forward is refused for his experience level, and his stamina stays at 100.
            Assert.Equal((eTrainingResultType.eTrainingResultType_ShortExpLevel, 0, 100m), (attacking.m_eTrainingResultType, attacking.m_vecTrainingResult.Length(), WorldValues.Number(forward["m_stPlayerInfoBasic"]["m_byStamina"])));
            // The back gains 3 positioning and then 1 tackle, and no marking.
            Assert.Equal(new[] { (eAbilPlayer.AB_DEF_POSITIONING, (byte)3), (eAbilPlayer.AB_DEF_TACKLE, (byte)1) }, Enumerable.Range(0, defending.m_vecTrainingResult.Length()).Select(i => (T_stTrainingResult)defending.m_vecTrainingResult[i]).Select(x => (x.m_eAbilPlayer, x.m_increasePoint)));
            // Marking stays at 99, positioning rises from 20 to 23, and stamina ends at 80.
            Assert.Equal((99m, 23m, 80m), (WorldValues.Number(back["m_stAbility"]["ab_def_Marking"]), WorldValues.Number(back["m_stAbility"]["ab_def_Positioning"]), WorldValues.Number(back["m_stPlayerInfoBasic"]["m_byStamina"])));
            // The training earns 4 team experience: 98 + 4 = 102 must come out as level 2 with 2
            // experience left, and 2 skill points.
            Assert.Equal((4, 2m, 2m, 2m), (nExp, WorldValues.Number(team["m_byTeamLevel"]), WorldValues.Number(team["m_nTeamLevelExp"]), WorldValues.Number(team["m_bySkillPoint"])));

            // 235,000 of material, a ninth of it to each of the keeper's categories (a third for the
            // position, whose row has no shares, and a third for his even talents), as the client's
            // preview: level 1 (20,000) and 6,111 towards level 2.
            Assert.Equal(8000, world.Tutor(account, 100001, new long[] { 100024, 100025 }));
            JsonObject expand = world.Records("T_stPlayerAbilityExpand").Single(x => WorldValues.Number(x["serialPlayer"]) == 100001);
            // The keeper's expansion record keeps the point under ab_gk_Point and the remaining
            // experience under ab_gk_Exp.
            Assert.Equal((1m, 6111m), (WorldValues.Number(expand["ab_gk_Point"]), WorldValues.Number(expand["ab_gk_Exp"])));
            // Material 100021's price is raised to 10,000,000 before tutoring with it, and the
            // points must then end at 6.
            world.TeamPlayer(account, 100021)["m_nPrice"] = 10000000;
            world.Tutor(account, 100001, new long[] { 100021 });
            Assert.Equal(6m, WorldValues.Number(expand["ab_gk_Point"]));
        }

        // A founded team's keeper, put first by the keepers' tab and chosen as the target, tutored
        // with two others: his detail after OK shows the goalkeeping his preview showed.
        [Fact]
        public void FoundedTeamsKeeperIsTutoredAsAKeeper()
        {
            const string List = Tutoring + "/obj_Bottom/pnl_List/grd_List";
            Player player = m_start.AtNewTeam("t1gk");
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item02");
            Click(player, Lobby + "/obj_More/Item02", List + "/Player_00001");
            player.Wait(2);
            // The keepers' tab is pressed before anything is chosen, and the wait checks that its
            // first card shows GK.
            Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/obj_Position/obj_GK"));
            Assert.True(player.WaitUntil(() => Text(List + "/Player_00000/obj_Card/lbl_Position") == "GK", 10), "no keeper:\n" + Dump());
            // The keeper the target; two of all the players the materials.
            foreach (string item in new[] { List + "/Player_00000", Tutoring + "/obj_Bottom/obj_Position/obj_All", List + "/Player_00000", List + "/Player_00001" })
            {
                Assert.True(player.Execute("click " + item));
                player.Wait(0.5);
            }
            // The target card must still show GK after the all tab, so the keeper stayed the
            // target.
            Assert.Equal("GK", Text(Tutoring + "/obj_Target/obj_TargetCard/obj_Card/lbl_Position"));
            const string Preview = Tutoring + "/obj_Target/obj_TargetInfo/obj_Stats/obj_GK/lbl_Percent";
            // The preview is read only once Text yields a value for it, split at its brackets as
            // in the tutoring test, and it must not be "0%".
            Assert.True(player.WaitUntil(() => Text(Preview) != null, 10), "no preview:\n" + Dump());
            string strPreview = Text(Preview).Split(']', '[')[2];
            Assert.NotEqual("0%", strPreview);
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            ClosePopup(player, "Tutor the target with the chosen players?");
            const string Keeping = Tutoring + "/pnl_DetailInfo(Clone)/obj_Main/obj_Ability/obj_Stats/gobAbilityStatType_00/lbl_AbilityPercent";
            Assert.True(player.WaitUntil(() => Player.Find(Keeping) != null, 15), "no detail:\n" + Dump());
            player.Wait(1);
            Assert.Equal(strPreview, Text(Keeping));
        }

        // A founded team buys an Attack Drill Card and receives it from its mailbox; its plan of a
        // forward without a place and a starter, its settings resting the starters, trained with
        // the card in the attack slot: the starter rests, the other gains a point more at 60 (the
        // card's 20%, rounded up), and the server takes the card.
        [Fact]
        public void TrainingRestsTheStartersAndTheDrillCardRaisesTheGains()
        {
            const string Rows = TrainingScreen + "/03obj_TrainingAction/pnl_Scroll/grd_Players";
            const string Goods = "root_UI/pfb_ItemShop(Clone)/pnl_Page/pnl_Scroll/grd_Items", Mails = "root_UI/pfb_MailBox(Clone)/obj_MailBox/pnl_Scroll/grd_Mails";
            World world = m_start.m_world;
            Player player = m_start.AtNewTeam("t1drl");
            List<JsonObject> planned;
            lock (world)
            {
                JsonObject account = world.FindAccount("t1drl");
                // Two players of the founded team: the first whose location starts with LOC_NONE,
                // which becomes planned[0], and the first whose location starts with LOC_F. Each
                // gets 60 in pass, shoot and dribble and an attack plan, set in the world before
                // the client trains.
                planned = new[] { "LOC_NONE", "LOC_F" }.Select(l => world.Records("T_stPlayerInfo").First(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)account["m_serialTeam"] && ((string)x["m_stPlayerInfoBasic"]["m_eLocationPlayer"]).StartsWith(l))).ToList();
                foreach (JsonObject forward in planned)
                {
                    foreach (string ability in new[] { "ab_att_Pass", "ab_att_Shoot", "ab_att_Dribble" })
                        forward["m_stAbility"][ability] = 60;
                    // The serial is cloned because a JsonNode can belong to only one parent in
                    // System.Text.Json.
                    world.Records("T_stPlayerTraining").Add(new JsonObject { ["m_serialPlayer"] = forward["m_stPlayerInfoBasic"]["m_serialPlayer"].DeepClone(), ["m_ePlayerTrainigType"] = "ePlayerTraining_Att" });
                }
            }
            // The card is bought from the item shop's Coach tab, whose first good is checked by
            // name before buying.
            Click(player, Lobby + "/obj_MainBottom/Item05", "root_UI/pfb_ItemShop(Clone)/obj_Navi/Coach");
            player.Wait(1.5);
            Click(player, "root_UI/pfb_ItemShop(Clone)/obj_Navi/Coach", Goods + "/Item_00000");
            Assert.True(player.WaitUntil(() => Text(Goods + "/Item_00000/lbl_Name") == "Attack Drill Card", 5), Dump());
            Click(player, Goods + "/Item_00000/btn_Buy", "root_UI/pfb_ShopBuyItemBG(Clone)");
            Click(player, "root_UI/pfb_ShopBuyItemBG(Clone)/btn_Okay", Popup);
            Assert.True(player.Execute("click " + Popup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Popup) == null, 5), Dump());
            // Escape leaves the shop. The card counts as owned only once its mail is accepted.
            Assert.True(player.Execute("key Escape"));
            Click(player, Lobby + "/btn_MailBox", Mails + "/Item_00000");
            // The mail is found by its count label reading the card's name, and its Accept button
            // is pressed through that row's name.
            Click(player, Mails + "/" + Player.Find(Mails).GetComponentsInChildren<UILabel>().Single(x => x.name == "lbl_Count" && x.text == "Attack Drill Card").transform.parent.name + "/btn_Accept", Mails);
            // owned sums, under the lock, the amounts of the team's items with index 600. It must
            // reach 1 after the mail and 0 after the training.
            Func<decimal> owned = () => { lock (world) return world.TeamItems(world.FindAccount("t1drl")).Where(x => WorldValues.Number(x["m_indexItem"]) == 600).Sum(x => WorldValues.Number(x["m_usAmounts"])); };
            Assert.True(player.WaitUntil(() => owned() == 1, 5), Dump());
            Assert.True(player.Execute("key Escape"));
            Click(player, Lobby + "/obj_MainBottom/Item01", TrainingScreen + "/obj_TrainingButtons/btn_Setting");
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Setting", Setting + "/obj_Option/btn_StartingRest");
            // Only StartingRest is pressed here, so the starters rest.
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_StartingRest"));
            Assert.True(player.Execute("click " + Setting + "/btn_OK"));
            ClosePopup(player, "The training settings are saved.");
            // The first coach, A_0000, is chosen and the card is set into slot 1 before Next.
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Start", Coach + "/obj_Training/obj_Friends/grd_Friends/A_0000");
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Coach + "/obj_Training/obj_Friends/grd_Friends/A_0000"));
            Assert.True(player.Execute("click " + Coach + "/obj_Training/btn_Slot1"));
            Click(player, Coach + "/obj_Training/ibtn_Next", Rows + "/item_0000");
            // There is only one result row, because the starter rested.
            Assert.Null(Player.Find(Rows + "/item_0001"));
            // The row is the LOC_NONE player's, whose first ability reads 62 with the Growth_2
            // sprite.
            Assert.Equal(((string)planned[0]["m_stPlayerInfoBasic"]["m_strPlayerName"], "62", "Training_Icon_Growth_2"), (Text(Rows + "/item_0000/lbl_Name"), Text(Rows + "/item_0000/obj_Ability0/lbl_Value"), Player.Find(Rows + "/item_0000/obj_Ability0/spr_StatPoint").GetComponent<UISprite>().spriteName));
            Assert.Equal(0m, owned());
        }

        // The Mind Drill Card put in the coach page's mental slot shows the card, its 20% and level
        // 1, under the mental slot's own skill icon.
        [Fact]
        public void TheMindDrillCardFillsTheMentalSlot()
        {
            const string Slot = Coach + "/obj_Training/btn_Slot4";
            World world = m_start.m_world;
            // The team is founded first, then the card is added in the world, then a new login
            // follows so that the client starts with the card on record.
            m_start.AtNewTeam("t1mnd");
            lock (world)
                world.TeamItems(world.FindAccount("t1mnd")).Add(new JsonObject { ["m_indexItem"] = 800, ["m_usAmounts"] = 1 });
            Player player = m_start.AtLobby("t1mnd");
            // The item shop fetches the team's items.
            Click(player, Lobby + "/obj_MainBottom/Item05", "root_UI/pfb_ItemShop(Clone)/obj_Navi/Coach");
            player.Wait(1.5);
            Assert.True(player.Execute("key Escape"));
            Click(player, Lobby + "/obj_MainBottom/Item01", TrainingScreen + "/obj_TrainingButtons/btn_Start");
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Start", Coach + "/obj_Training/obj_Friends/grd_Friends/A_0002");
            player.Wait(0.5);
            // The third coach, A_0002, is chosen before the mental slot, btn_Slot4, is pressed.
            // Its name, value, level and icon are then checked together.
            Assert.True(player.Execute("click " + Coach + "/obj_Training/obj_Friends/grd_Friends/A_0002"));
            Assert.True(player.Execute("click " + Slot));
            Assert.Equal(("Mind Drill Card", "20%", "1", "Skill_Training_03"), (Text(Slot + "/lbl_CoachInfo"), Text(Slot + "/lbl_Value"), Text(Slot + "/lbl_SkillLv"), Player.Find(Slot + "/spr_SkillIcon").GetComponent<UISprite>().spriteName));
        }

        // A founded team's keeper goes to the bench in the squad for its first substitute, saved:
        // with the settings training the starters and resting the substitutes, the substitute in
        // goal trains and the keeper on the bench rests.
        [Fact]
        public void TrainingRestsByTheLineupTheSquadSaved()
        {
            // The local Popup names the formation popup and hides the class's constant within this
            // method. ClosePopup still checks the error popup, as its own body sees only the class
            // constant.
            const string List = Squad + "/obj_TeamMembers/pnl_List/grd_List", Popup = Squad + "/obj_TeamMembers/pnl_FormationPopup(Clone)";
            const string Rows = TrainingScreen + "/03obj_TrainingAction/pnl_Scroll/grd_Players";
            World world = m_start.m_world;
            Player player = m_start.AtNewTeam("t1rst");
            // The team's player at a place of its kept tactics.
            Func<string, JsonObject> at = place =>
            {
                // Under the lock, at finds the founded team's tactics record, the player serial
                // placed at the given location, and that player's record.
                lock (world)
                {
                    JsonObject tactics = world.Records("T_stTacticsTeam").Single(x => WorldValues.Number(x["m_serialTeam"]) == (long)world.FindAccount("t1rst")["m_serialTeam"]);
                    decimal serial = WorldValues.Number(tactics["m_vecTacticsPlayer"].AsArray().Single(x => (string)x["m_eLocation"] == place)["m_serialPlayer"]);
                    return world.Records("T_stPlayerInfo").Single(x => WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == serial);
                }
            };
            // The keeper and the first substitute are found before the lineup changes.
            JsonObject keeper = at("LOC_GK"), substitute = at("SUB_1");
            Click(player, Lobby + "/obj_MainTop/Item01", "root_UI/pfb_PlayerManager/obj_List/Item01");
            // The first squad row's lineup button opens the formation popup, whose substitute item
            // swaps the two.
            Click(player, "root_UI/pfb_PlayerManager/obj_List/Item01", List + "/0_000/obj_Item/obj_Common/btn_Lineup");
            Click(player, List + "/0_000/obj_Item/obj_Common/btn_Lineup", Popup + "/obj_Sub/itm_Sub(Clone)");
            Assert.True(player.Execute("click " + Popup + "/obj_Sub/itm_Sub(Clone)"));
            Assert.True(player.Execute("click " + Squad + "/obj_BottomMenu/btn_Save"));
            ClosePopup(player, "The tactics have been changed.");
            // The world must now hold them the other way round. The tuples compare the same record
            // objects, because at returns the elements of the world's list.
            Assert.Equal((substitute, keeper), (at("LOC_GK"), at("SUB_1")));
            // Both are planned for attack training under the lock.
            lock (world)
                foreach (JsonObject planned in new[] { keeper, substitute })
                    world.Records("T_stPlayerTraining").Add(new JsonObject { ["m_serialPlayer"] = planned["m_stPlayerInfoBasic"]["m_serialPlayer"].DeepClone(), ["m_ePlayerTrainigType"] = "ePlayerTraining_Att" });

            // A new login, so that the client loads the plan added in the world.
            player = m_start.AtLobby("t1rst");
            Click(player, Lobby + "/obj_MainBottom/Item01", TrainingScreen + "/obj_TrainingButtons/btn_Setting");
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Setting", Setting + "/obj_Option/btn_StartingTraining");
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_StartingTraining"));
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_SubstituteRest"));
            Assert.True(player.Execute("click " + Setting + "/btn_OK"));
            ClosePopup(player, "The training settings are saved.");
            Click(player, TrainingScreen + "/obj_TrainingButtons/btn_Start", Coach + "/obj_Training/ibtn_Next");
            player.Wait(0.5);
            Click(player, Coach + "/obj_Training/ibtn_Next", Rows + "/item_0000");
            // One row only: the substitute now in goal trains, and the keeper on the bench rests.
            Assert.Null(Player.Find(Rows + "/item_0001"));
            Assert.Equal((string)substitute["m_stPlayerInfoBasic"]["m_strPlayerName"], Text(Rows + "/item_0000/lbl_Name"));
        }

        // A founded team chooses the Manager as its coach and raises his Training Drill with its
        // skill point: saved, the club info opened after a new login shows the Manager's skill at
        // its level, without asking for the coach again.
        [Fact]
        public void FoundedTeamsManagerSkillRisesAndTheCoachIsKept()
        {
            const string Info = TeamInfoMe + "/obj_Base/obj_Info";
            World world = m_start.m_world;
            Player player = m_start.AtNewTeam("t1mgr");
            // One skill point is given to the founded team before its club info opens.
            lock (world)
                world.Team(world.FindAccount("t1mgr"))["m_bySkillPoint"] = 1;
            Click(player, Lobby + "/obj_MainBottom/Item06", TeamInfoMe + "/obj_Create/item_Type(Clone)");
            // The first coach type offered is pressed, and the info must then name it Manager.
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Create/item_Type(Clone)"));
            Click(player, TeamInfoMe + "/obj_Bottom/obj_Create/btn_Next", Info + "/grd_Skill/item_Skill(Clone)");
            player.Wait(0.5);
            Assert.Equal(("Manager", "1Pts"), (Text(Info + "/lbl_AttributeName"), Text(Info + "/grd_Skill/item_Skill(Clone)/lbl_NeedPoint")));
            // Pressing the skill spends the point, and its level label is awaited before saving.
            Click(player, Info + "/grd_Skill/item_Skill(Clone)", Info + "/grd_Skill/item_Skill(Clone)/lbl_Lv");
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
            ClosePopup(player, "Saved.");

            // After a new login the coach choice panel must be absent and the skill must read
            // Lv.1.
            player = m_start.AtLobby("t1mgr");
            Click(player, Lobby + "/obj_MainBottom/Item06", Info + "/grd_Skill/item_Skill(Clone)");
            player.Wait(0.5);
            Assert.Null(Player.Find(TeamInfoMe + "/obj_Create"));
            Assert.Equal(("Manager", "Lv.1"), (Text(Info + "/lbl_AttributeName"), Text(Info + "/grd_Skill/item_Skill(Clone)/lbl_Lv")));
        }
    }
}
