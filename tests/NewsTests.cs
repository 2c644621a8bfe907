using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using appMgr;
using contentsBase;
using gameServer;
using player;
using UnityEngine;
using utilCommon;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The interview, the club news and the mailbox, opened from the lobby: two players interviewed
    /// until the team holds no interview, an answered interview kept, a player's satisfaction
    /// recovered by a friend's Motivator, two club news events
    /// answered and a new team's own events, one mail received and then all, all received with
    /// room for one of two won players, a random player ticket opened; and the server's rules they
    /// rest on.
    /// </summary>
    [Collection("GameServer")]
    public class NewsTests
    {
        const string Lobby = StartFixture.Lobby;
        const string Interview = "root_UI/pfb_Interview(Clone)";
        const string Players = Interview + "/obj_Basic/pnl_Scroll/grd_Players";
        const string Talk = Interview + "/pnl_InterviewTalk(Clone)/grd_Talk";
        const string InterviewLabel = Interview + "/obj_SelectInBottom/btn_Interview/lbl_Interview";
        const string Reward = "root_UI/pfb_NewRewardPopup(Clone)";
        const string News = "root_UI/pfb_RealTimeEvent(Clone)";
        const string Events = News + "/obj_EventList/pnl_Scroll/grd_Events";
        const string UnRead = News + "/obj_Bottom/lbl_UnReadCount";
        const string Multi = News + "/obj_Detail/obj_RealTimeMulti(Clone)/obj_Root";
        const string Single = News + "/obj_Detail/obj_RealTimeSingle(Clone)/obj_Root";
        const string MailBox = "root_UI/pfb_MailBox(Clone)";
        const string Mails = MailBox + "/obj_MailBox/pnl_Scroll/grd_Mails";
        const string Confirm = "root_UI/pfb_Popup_Confirm(Clone)";

        readonly StartFixture m_start;

        public NewsTests(StartFixture start)
        {
            m_start = start;
        }

        // A talk line is clicked once its animation has ended.
        static void ClickLine(Player player, string path, string waitFor)
        {
            player.Wait(2.5);
            Click(player, path, waitFor);
        }

        // A player tapped and interviewed, the talk read to the coach's answers and one answered:
        // the reward popup is closed, and back on the player's page.
        static void InterviewPlayer(Player player, string item, string answer)
        {
            Click(player, Players + "/" + item, InterviewLabel);
            Click(player, Interview + "/obj_SelectInBottom/btn_Interview", Talk + "/obj_TalkItem000");
            ClickLine(player, Talk + "/obj_TalkItem000", Talk + "/obj_TalkItem001");
            ClickLine(player, Talk + "/obj_TalkItem001", Talk + "/obj_InterviewTalkAnswer(Clone)");
            ClickLine(player, Talk + "/obj_InterviewTalkAnswer(Clone)/" + answer, Reward);
            Assert.True(player.Execute("click " + Reward + "/btn_Okay"));
            Click(player, Interview + "/btn_Back", InterviewLabel);
        }

        [Fact]
        public void TwoPlayersAreInterviewedUntilTheTeamHoldsNoInterview()
        {
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item05");
            Click(player, Lobby + "/obj_More/Item05", Players + "/0_001");

            InterviewPlayer(player, "0_000", "btn_AnswerA");
            Assert.Equal("$KeyString:UI_AddList_37 1/2 ", Text(InterviewLabel));
            Assert.Equal("Playing Time", Text(Interview + "/obj_SelectIn/pnl_History/grd_History/B_1001/lbl_Name"));
            Click(player, Interview + "/btn_Back", Players + "/0_001");
            InterviewPlayer(player, "0_001", "btn_AnswerB");
            Assert.Equal("$KeyString:UI_AddList_37 0/2 ", Text(InterviewLabel));

            // No interview left: the button asks nothing.
            Assert.True(player.Execute("click " + Interview + "/obj_SelectInBottom/btn_Interview"));
            player.Wait(2);
            Assert.Null(Player.Find(Interview + "/pnl_InterviewTalk(Clone)"));
            Assert.Equal("Playing Time", Text(Interview + "/obj_SelectIn/pnl_History/grd_History/B_1001/lbl_Name"));
        }

        // A player's page opens the coach page of his satisfaction's recovery (btn_Recover), and
        // a row of his answered interviews opens the interview again.
        [Fact]
        public void APlayersPageRecoversSatisfactionAndReopensAnAnsweredInterview()
        {
            const string Coach = "root_UI/pnl_Coach(Clone)";
            lock (m_start.m_world)
                m_start.m_world.Records("T_stInterview_History").Add(new JsonObject { ["m_serialTeam"] = 1001L, ["m_serialPlayer"] = 100009L, ["m_indexInterview"] = 1, ["m_byAnswerNumber"] = 1, ["m_dateInterview"] = "now-1h", ["m_byIsSave"] = 0 });
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item05");
            Click(player, Lobby + "/obj_More/Item05", Players + "/0_001");
            string row = Player.Find(Players).GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_Name" && x.text == "Jang Juwon").transform.parent.parent.name;
            Click(player, Players + "/" + row, Interview + "/obj_SelectInBottom/btn_Recover");
            Click(player, Interview + "/obj_SelectInBottom/btn_Recover", Coach + "/obj_Player/obj_Satisfaction");
            Assert.Equal("Jang Juwon", Text(Coach + "/obj_Player/obj_PlayerInfoPos/obj_PlayerInfo(Clone)/obj_Card/lbl_YearName"));
            Click(player, Coach + "/btn_Close", Interview + "/obj_SelectIn/pnl_History/grd_History/B_1001");
            Click(player, Interview + "/obj_SelectIn/pnl_History/grd_History/B_1001", Talk + "/obj_TalkItem000");
        }

        // A founded team's Manager raises his Motivator, the tenth of the club info's skill cells
        // (each named item_Skill(Clone)), and the team becomes the developer's team's friend; the
        // developer's interview recovery uses it on Kim Minjun: his satisfaction rises by the
        // skill's level-1 effect and the day's uses drop by one.
        [Fact]
        public void AFriendsMotivatorRecoversAPlayersSatisfaction()
        {
            const string Info = "root_UI/pnl_TeamInfoMe(Clone)";
            const string Skills = Info + "/obj_Base/obj_Info/grd_Skill";
            const string Coach = "root_UI/pnl_Coach(Clone)/obj_Player";
            World world = m_start.m_world;
            Player player = m_start.AtNewTeam("nwsmv");
            Click(player, Lobby + "/obj_MainBottom/Item06", Info + "/obj_Create/item_Type(Clone)");
            Assert.True(player.Execute("click " + Info + "/obj_Create/item_Type(Clone)"));
            Click(player, Info + "/obj_Bottom/obj_Create/btn_Next", Skills + "/item_Skill(Clone)#9");
            player.Wait(0.5);
            Assert.Equal("Motivator", Text(Skills + "/item_Skill(Clone)#9/lbl_Desc"));
            Assert.True(player.Execute("click " + Skills + "/item_Skill(Clone)#9"));
            Click(player, Info + "/obj_Bottom/obj_Base/btn_Save", Confirm + "/btn_Okay");
            Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));

            long serialTeam;
            JsonObject kim;
            long nSatisfaction;
            int nUsable;
            DateTime dateUsed;
            lock (world)
            {
                serialTeam = (long)world.FindAccount("nwsmv")["m_serialTeam"];
                world.Befriend(serialTeam, 1001);
                kim = world.Records("T_stPlayerInfo").First(x => (long)WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == 100001);
                nSatisfaction = (long)WorldValues.Number(kim["m_bySatisfaction"]);
                nUsable = world.UsableSkillCount(world.FirstAccount, out dateUsed);
            }
            try
            {
                player = m_start.AtLobby();
                Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item05");
                Click(player, Lobby + "/obj_More/Item05", Players + "/0_000");
                Click(player, Players + "/0_000", Interview + "/obj_SelectInBottom/btn_Recover");
                Click(player, Interview + "/obj_SelectInBottom/btn_Recover", Coach + "/obj_Friends/grd_Friends/B_0000");
                Assert.Equal("nwsmv", Text(Coach + "/obj_Friends/grd_Friends/B_0000/obj_Coach/lbl_CoachTeam"));
                Assert.True(player.Execute("click " + Coach + "/obj_Friends/grd_Friends/B_0000"));
                player.Wait(1);
                Click(player, Coach + "/ibtn_Next", Confirm + "/lbl_Description");
                Assert.Equal("The satisfaction has recovered.", Player.Find(Confirm + "/lbl_Description").GetComponent<UILabel>().processedText);
                Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
                lock (world)
                {
                    Assert.Equal(Math.Min(nSatisfaction + 10, 100), (long)WorldValues.Number(kim["m_bySatisfaction"]));
                    Assert.Equal(nUsable - 1, world.UsableSkillCount(world.FirstAccount, out dateUsed));
                }
            }
            finally
            {
                lock (world)
                {
                    kim["m_bySatisfaction"] = nSatisfaction;
                    world.UseSkills(world.FirstAccount, world.UsableSkillCount(world.FirstAccount, out dateUsed) - nUsable);
                    world.Unfriend(serialTeam, 1001);
                }
            }
        }

        [Fact]
        public void TwoClubNewsEventsAreAnsweredAndAClosedOneDoesNotOpen()
        {
            Player player = m_start.AtLobby();
            long n64Fund = long.Parse(Text(Lobby + "/lbl_GameMoney"), System.Globalization.NumberStyles.AllowThousands);
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item10");
            Click(player, Lobby + "/obj_More/Item10", Events + "/EventItem_002");
            int nUnRead = int.Parse(Text(UnRead));

            // The team dinner is a talk, read to its answers; A has the club pay for it.
            Click(player, Events + "/EventItem_000", Multi + "/pnl_Talk/grd_Talk/obj_TalkItem000");
            ClickLine(player, Multi + "/pnl_Talk/grd_Talk/obj_TalkItem000", Multi + "/pnl_Talk/grd_Talk/obj_TalkItem001");
            ClickLine(player, Multi + "/pnl_Talk/grd_Talk/obj_TalkItem001", Multi + "/pnl_Talk/grd_Talk/obj_TalkAnswer(Clone)");
            player.Wait(2.5);
            Assert.True(player.Execute("click " + Multi + "/pnl_Talk/grd_Talk/obj_TalkAnswer(Clone)/btn_AnswerA"));
            ClickLine(player, Multi + "/btn_Back", UnRead);
            Assert.Equal((nUnRead - 1).ToString(), Text(UnRead));

            // The open training is one question; A brings the supporters' reward.
            Click(player, Events + "/EventItem_001", Single + "/btn_Back");
            ClickLine(player, Single + "/obj_Block/pnl_Main/obj_MainRoot/btn_AnswerA", Reward);
            Assert.True(player.Execute("click " + Reward + "/btn_Okay"));
            Click(player, Single + "/btn_Back", UnRead);
            Assert.Equal((nUnRead - 2).ToString(), Text(UnRead));
            player.Wait(1.5);
            Assert.Equal(new[] { "$KeyString:UI_news_state_1", "$KeyString:UI_news_state_1", "$KeyString:UI_news_state_2" },
                Enumerable.Range(0, 3).Select(i => Text(Events + "/EventItem_00" + i + "/lbl_State")));

            // A closed event doesn't open.
            Assert.True(player.Execute("click " + Events + "/EventItem_002"));
            player.Wait(1);
            Assert.Null(Player.Find(Single));

            // The back key leaves for the lobby, whose fund shows the dinner's cost and the
            // training's reward.
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => Player.Find(News) == null && Text(Lobby + "/lbl_GameMoney") == (n64Fund - 2000 + 3000).ToString("N0"), 20), "the lobby's fund:\n" + Dump());
        }

        [Fact]
        public void OneMailAndThenAllAreReceived()
        {
            Player player = m_start.AtLobby();
            // After the world's five mails, the attendance's money of each day the account attended
            // (its first two days' rewards; two days when the run crossed midnight), as the server
            // counted them.
            Click(player, Lobby + "/btn_MailBox", Mails + "/Item_00004");
            long[] attended;
            lock (m_start.m_world)
                attended = new[] { 10000L, 20000L }.Take(World.Attendance(m_start.m_world.FirstAccount)).ToArray();
            string last = Mails + "/Item_" + (4 + attended.Length).ToString("D5");
            Assert.True(player.WaitUntil(() => Player.Find(last) != null, 10), Dump());
            T_stTeamInfoBasic team = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic;
            long fund = team.m_n64Fund, cash = team.m_n64Cash;
            Assert.Equal(new[] { "20", "10,000", "5,000", "1,000", "Transfer Market Pass" }.Concat(attended.Select(x => x.ToString("N0"))), Enumerable.Range(0, 5 + attended.Length).Select(i => Text(Mails + "/Item_0000" + i + "/lbl_Count")));

            // The gold of the first mail, then the money and the items of all the others.
            Click(player, Mails + "/Item_00000/btn_Accept", Mails);
            Assert.True(player.WaitUntil(() => Player.Find(last) == null && Text(MailBox + "/obj_Money/lbl_CashMoney") == UIDefineInfo.GetUIMoney(cash + 20), 5), Dump());
            Assert.Equal("10,000", Text(Mails + "/Item_00000/lbl_Count"));
            Click(player, MailBox + "/obj_MailBoxBottom/btn_GetAll", MailBox + "/obj_MailBox/lbl_Empty");
            Assert.True(player.WaitUntil(() => Text(MailBox + "/obj_Money/lbl_GameMoney") == UIDefineInfo.GetUIMoney(fund + 16000 + attended.Sum()), 5), Dump());
            Assert.Null(Player.Find(Mails + "/Item_00000"));

            // Nothing left to receive.
            Click(player, MailBox + "/obj_MailBoxBottom/btn_GetAll", Confirm);
            Assert.Equal("$KeyString:UI_Shop_pop_1", Text(Confirm + "/lbl_Description"));
            Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
        }

        // A team founded while the server runs, its squad one short of its most, with two won
        // players' mails: btn_GetAll receives its other mails and the first player, the second
        // player's mail stays in the mailbox.
        [Fact]
        public void GetAllReceivesTheWonPlayersThereIsRoomFor()
        {
            Player player = m_start.AtNewTeam("getall1");
            World world = m_start.m_world;
            var added = new List<JsonObject>();
            var posts = new List<JsonObject>();
            long nMax;
            Func<int> squad;
            lock (world)
            {
                JsonObject account = world.FindAccount("getall1");
                Func<JsonObject, bool> inSquad = x => (long)WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)account["m_serialTeam"];
                squad = () => world.Records("T_stPlayerInfo").Count(inSquad);
                nMax = (long)WorldValues.Number(world.Team(account)["m_nPlayerMaxCount"]);
                // Copies of a squad player fill it to one short of its most; the last two wait in
                // no team for their mails.
                JsonObject model = world.Records("T_stPlayerInfo").First(inSquad);
                for (int i = squad(); i <= nMax; i++)
                {
                    added.Add((JsonObject)model.DeepClone());
                    added[added.Count - 1]["m_stPlayerInfoBasic"]["m_serialPlayer"] = 991001L + i;
                    added[added.Count - 1]["m_stPlayerInfoBasic"]["m_eLocationPlayer"] = "LOC_NONE";
                }
                foreach (JsonObject waiting in added.Skip(added.Count - 2))
                {
                    waiting["m_stPlayerInfoBasic"]["m_serialTeam"] = 0L;
                    posts.Add(new JsonObject { ["m_serialPost"] = 7291L + posts.Count, ["m_serialTeam"] = account["m_serialTeam"].DeepClone(), ["m_eRewardType"] = "eRewardType_MarketPlayer", ["m_eRewardReason"] = "eRewardReason_Invalid", ["m_xmlString"] = "<root><eRewardType_MarketPlayer playerName=\"Won Player\" serialPlayer=\"" + waiting["m_stPlayerInfoBasic"]["m_serialPlayer"] + "\" indexRewardGroup=\"0\" reasonType=\"Invalid\"/></root>", ["m_datePushDate"] = "now", ["m_datePopDate"] = "now+7d" });
                }
                world.Records("T_stPlayerInfo").AddRange(added);
                world.Records("T_stPostInfo").AddRange(posts);
            }
            try
            {
                Click(player, Lobby + "/btn_MailBox", Mails + "/Item_00002");
                Click(player, MailBox + "/obj_MailBoxBottom/btn_GetAll", Mails);
                Assert.True(player.WaitUntil(() => Player.Find(Mails + "/Item_00001") == null, 5), Dump());
                Assert.Equal(7292, Player.Find(Mails).GetComponentsInChildren<MailBoxListItem>().Single().m_lSaveserialPost);
                Assert.Null(Player.Find(Confirm));
                lock (world)
                {
                    Assert.Equal((int)nMax, squad());
                    Assert.Equal(new[] { posts[1] }, world.Records("T_stPostInfo").Where(x => WorldValues.Number(x["m_serialTeam"]) == WorldValues.Number(posts[1]["m_serialTeam"])));
                }
            }
            finally
            {
                lock (world)
                {
                    world.Records("T_stPlayerInfo").RemoveAll(added.Contains);
                    world.Records("T_stPostInfo").RemoveAll(posts.Contains);
                }
            }
        }

        // A history row's mark keeps the answered interview, and the server keeps the mark.
        [Fact]
        public void AnAnsweredInterviewIsKept()
        {
            World world = m_start.m_world;
            JsonObject record = new JsonObject { ["m_serialTeam"] = 1001L, ["m_serialPlayer"] = 100003L, ["m_indexInterview"] = 1, ["m_byAnswerNumber"] = 1, ["m_dateInterview"] = "2014-03-01 18:00:00", ["m_byIsSave"] = 0 };
            lock (world)
                world.Records("T_stInterview_History").Add(record);
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item05");
            Click(player, Lobby + "/obj_More/Item05", Players + "/0_001");
            string row = Players + "/" + Player.Find(Players).GetComponentsInChildren<UILabel>().Single(x => x.name == "lbl_Name" && x.text.EndsWith("Park Dohyun")).transform.parent.parent.name;
            const string History = Interview + "/obj_SelectIn/pnl_History/grd_History";
            Click(player, row, History + "/B_1001/lbl_Save");
            Assert.Equal("$KeyString:UI_interview_button_1", Text(History + "/B_1001/lbl_Save"));

            Click(player, History + "/B_1001/lbl_Save", History + "/A_1001");
            Assert.Equal("$KeyString:UI_interview_button_2", Text(History + "/A_1001/lbl_Save"));
            lock (world)
                Assert.Equal(1, (int)WorldValues.Number(record["m_byIsSave"]));

            // Kept when the player's page is opened again.
            Click(player, Interview + "/btn_Back", row);
            Click(player, row, History + "/A_1001/lbl_Save");
            Assert.Equal("$KeyString:UI_interview_button_2", Text(History + "/A_1001/lbl_Save"));
        }

        // A team founded after another team answered the team dinner has the dinner to answer.
        [Fact]
        public void ANewTeamsClubNewsWaitForItsOwnAnswers()
        {
            const string Foundation = "root_UI/pfb_Foundation(Clone)";
            World world = m_start.m_world;
            lock (world)
            {
                JsonObject other = world.AddAccount("nws02", "nws02");
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.CreateTeam(other, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Gwangju FC" }));
                long n64Fund;
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AnswerRealEvent(other, 8002, 3, 2, out n64Fund));
            }

            // A new account founds its team, reads its season news and signs a sponsor, which
            // leads to the lobby.
            Player player = m_start.AtIntro();
            Assert.True(player.Execute("type " + StartFixture.InputID + " nws01"));
            Assert.True(player.Execute("type " + StartFixture.InputPassword + " nws01"));
            Click(player, StartFixture.Intro + "/pnl_Develop/btn_CreateAccount", Confirm);
            player.Wait(0.5);
            Click(player, Confirm + "/btn_Okay", Foundation);
            player.Wait(0.5);
            for (int i = 0; i < 3; i++)
                Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Assert.True(player.Execute("type " + Foundation + "/pnl_CoachSetting/inp_TeamName Daejeon FC"));
            Click(player, Foundation + "/pnl_CoachSetting/btn_Create", Foundation + "/pfb_Popup_Confirm(Clone)");
            Click(player, Foundation + "/pfb_Popup_Confirm(Clone)/btn_Okay", "root_UI/pfb_LoginCheck(Clone)");
            player.Wait(1);
            CloseAttendance(player);
            SignFirstSponsor(player);

            // Its club news (the lobby keeps the more view open across logins): the dinner and the
            // open training wait, and the dinner's talk ends in its answers.
            player.Wait(1);
            if (Player.Find(Lobby + "/obj_More") == null)
                Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item10");
            Click(player, Lobby + "/obj_More/Item10", Events + "/EventItem_002");
            Assert.Equal(("2", null), (Text(UnRead), Text(Events + "/EventItem_000/lbl_State")));
            Click(player, Events + "/EventItem_000", Multi + "/pnl_Talk/grd_Talk/obj_TalkItem000");
            ClickLine(player, Multi + "/pnl_Talk/grd_Talk/obj_TalkItem000", Multi + "/pnl_Talk/grd_Talk/obj_TalkItem001");
            ClickLine(player, Multi + "/pnl_Talk/grd_Talk/obj_TalkItem001", Multi + "/pnl_Talk/grd_Talk/obj_TalkAnswer(Clone)/btn_AnswerA");
        }

        // The Random Player Ticket of the Items tab brings a player the server draws from the
        // licence rows: his card shows, and the team holds him and one ticket less.
        [Fact]
        public void ARandomPlayerTicketBringsAPlayer()
        {
            World world = m_start.m_world;
            JsonObject account = world.FirstAccount, ticket;
            int nPlayers;
            lock (world)
            {
                ticket = world.TeamItems(account).First(x => (int)WorldValues.Number(x["m_indexItem"]) == 2);
                ticket["m_usAmounts"] = (int)WorldValues.Number(ticket["m_usAmounts"]) + 1;
                nPlayers = world.Records("T_stPlayerInfo").Count;
            }
            int nAmount = (int)WorldValues.Number(ticket["m_usAmounts"]);
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_MailBox", MailBox + "/obj_Navi/Items");
            player.Wait(1);
            Click(player, MailBox + "/obj_Navi/Items", MailBox + "/obj_Inventory/pnl_Scroll/grd_Items/ReusableItem_00000");
            string item = MailBox + "/obj_Inventory/pnl_Scroll/grd_Items/" + Player.Find(MailBox + "/obj_Inventory/pnl_Scroll/grd_Items").GetComponentsInChildren<InventoryItem>().First(x => x.m_tItemData.GetIndex() == 2).name;
            Click(player, item, MailBox + "/obj_Inventory/btn_Player");
            Assert.Equal("Random Player Ticket", Text(MailBox + "/obj_Inventory/lbl_ItemName"));

            Click(player, MailBox + "/obj_Inventory/btn_Player", MailBox + "/obj_CardAnimation/obj_Center/obj_PlayerInfo(Clone)/obj_Card/lbl_YearName");
            JsonObject drawn;
            lock (world)
            {
                Assert.Equal(nPlayers + 1, world.Records("T_stPlayerInfo").Count);
                drawn = world.Records("T_stPlayerInfo").Last();
                Assert.Equal((long)account["m_serialTeam"], (long)WorldValues.Number(drawn["m_stPlayerInfoBasic"]["m_serialTeam"]));
                Assert.Equal(nAmount - 1, (int)WorldValues.Number(ticket["m_usAmounts"]));
            }
            Assert.Equal(drawn["m_wYear"] + " " + drawn["m_stPlayerInfoBasic"]["m_strPlayerName"], Text(MailBox + "/obj_CardAnimation/obj_Center/obj_PlayerInfo(Clone)/obj_Card/lbl_YearName"));
            Assert.Equal((nAmount - 1).ToString(), Text(MailBox + "/obj_Inventory/lbl_ItemCount"));

            // The card is tapped away once shown; the drawn player leaves the shared world again.
            player.Wait(1.5);
            Assert.True(player.Execute("click " + MailBox + "/obj_CardAnimation"));
            Assert.True(player.WaitUntil(() => Player.Find(MailBox + "/obj_CardAnimation") == null, 5), Dump());
            lock (world)
                world.Records("T_stPlayerInfo").Remove(drawn);
        }

        // The server's own checks: interviews run out, an answer must bring its interview's key and
        // one of its answers, an event is answered once and before its end, and a mail is received
        // by its own team only, one of goods giving their items.
        [Fact]
        public void ServerRefusesWhatItsRulesForbid()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject account = world.FirstAccount;
            decimal fund = WorldValues.Number(world.Team(account)["m_n64Fund"]);
            ushort indexInvoked;
            byte byCount;
            T_MINIDATETIME date;
            int nKey;
            T_stInterview_History answered;
            int nCost;
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INTERVIEW_NOT_EXIST_PLAYER, world.Interview(account, 200001, out indexInvoked, out byCount, out date, out nKey));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.Interview(account, 100001, out indexInvoked, out byCount, out date, out nKey));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_INTERVIEW, world.AnswerInterview(account, 100001, indexInvoked, nKey + 1, 1, out answered, out nCost));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_ANSWER, world.AnswerInterview(account, 100001, indexInvoked, nKey, 3, out answered, out nCost));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AnswerInterview(account, 100001, indexInvoked, nKey, 1, out answered, out nCost));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INTERVIEW_INVALID_INTERVIEW, world.AnswerInterview(account, 100001, indexInvoked, nKey, 1, out answered, out nCost));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.Interview(account, 100002, out indexInvoked, out byCount, out date, out nKey));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_INTERVIEW_TRY_LATER, world.Interview(account, 100003, out indexInvoked, out byCount, out date, out nKey));
            Assert.Equal(0, byCount);
            Assert.Equal(fund + 5000, WorldValues.Number(world.Team(account)["m_n64Fund"]));

            long n64Fund;
            world.Team(account)["m_n64Fund"] = 1000L;
            Assert.Equal((ERRORCODE_PACKET)100, world.AnswerRealEvent(account, 8002, 3, 1, out n64Fund));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.AnswerRealEvent(account, 8002, 3, 2, out n64Fund));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_REALEVENT_ALREADY_ANSWERED, world.AnswerRealEvent(account, 8002, 3, 1, out n64Fund));
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_REALEVENT_EXPIRED, world.AnswerRealEvent(account, 8003, 2, 1, out n64Fund));
            Assert.Equal(1000, n64Fund);

            world.Records("T_stPostInfo").First(x => (long)x["m_serialPost"] == 7001)["m_serialTeam"] = 1002L;
            Assert.Equal(new List<long>(), world.PopPosts(account, 7001));
            decimal passes = WorldValues.Number(world.Records("T_stItem").First(x => (int)x["m_indexItem"] == 1)["m_usAmounts"]);
            Assert.Equal(new List<long> { 7004, 7002, 7003, 7005 }, world.PopPosts(account, 0));
            Assert.Equal(7000m, WorldValues.Number(world.Team(account)["m_n64Fund"]));
            Assert.Equal(passes + 3, WorldValues.Number(world.Records("T_stItem").First(x => (int)x["m_indexItem"] == 1)["m_usAmounts"]));
        }

        // A new team's dinner is asked for by one of its own players.
        [Fact]
        public void ANewTeamsDinnerIsAskedForByItsOwnPlayer()
        {
            Player player = m_start.AtNewTeam("nwst8");
            List<string> names;
            lock (m_start.m_world)
                names = m_start.m_world.Records("T_stPlayerInfo").Where(x => (long)WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)m_start.m_world.FindAccount("nwst8")["m_serialTeam"]).Select(x => (string)x["m_stPlayerInfoBasic"]["m_strPlayerName"]).ToList();
            if (Player.Find(Lobby + "/obj_More") == null)
                Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item10");
            Click(player, Lobby + "/obj_More/Item10", Events + "/EventItem_002");
            Click(player, Events + "/EventItem_000", Multi + "/pnl_Talk/grd_Talk/obj_TalkItem000");
            Assert.Contains(Text(Multi + "/pnl_Talk/grd_Talk/obj_TalkItem000/lbl_Name"), names);
        }
    }
}
