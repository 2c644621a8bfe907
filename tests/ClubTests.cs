using System;
using System.Threading;
using contentsBase;
using netCommon;
using player;
using UnityEngine;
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
        const string ClubManagement = "root_UI/pfb_Clubmanagement";

        readonly StartFixture m_start;

        public ClubTests(StartFixture start)
        {
            m_start = start;
        }

        // Closes the client's popup after checking its text as shown.
        static void ClosePopup(Player player, string strText)
        {
            Assert.True(player.WaitUntil(() => Player.Find(Popup) != null, 10), "no popup:\n" + Dump());
            Assert.Equal(strText, Player.Find(Popup + "/lbl_Description").GetComponent<UILabel>().processedText);
            Assert.True(player.Execute("click " + Popup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Popup) == null, 5), "the popup stays:\n" + Dump());
        }

        // The training tile opens the training setup: two players join the attack training, one
        // more than the slots hold is refused, one leaves again, and the plan is saved; the
        // settings are saved; a training is started through the coach, whose result the server
        // has none of.
        [Fact]
        public void TrainingSavesThePlanAndTheSettingsAndStartsThroughTheCoach()
        {
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/obj_MainBottom/Item01"));
            Assert.True(player.WaitUntil(() => Player.Find(Training + "/obj_TrainingSelect") != null, 10), "no training:\n" + Dump());
            Assert.True(player.Execute("click " + Training + "/obj_TrainingSelect/obj01_Attack"));
            player.Wait(0.5);
            string strBefore = Text(TrainingList + "/lbl_PlayerCount");
            for (int i = 0; i < 2; i++)
            {
                Assert.True(player.Execute("click " + TrainingList + "/pnl_StandBy/grd_StandBy/flag_000"));
                player.Wait(0.5);
            }
            Assert.True(player.Execute("click " + TrainingList + "/03obj_MF"));
            player.Wait(0.5);
            Assert.True(player.Execute("click " + TrainingList + "/pnl_StandBy/grd_StandBy/flag_000"));
            ClosePopup(player, "Up to 5 players can train.");
            Assert.True(player.Execute("click " + TrainingList + "/pnl_Select/grd_Select/flag_002"));
            player.Wait(0.5);
            Assert.Equal(("3/5", "4/5"), (strBefore, Text(TrainingList + "/lbl_PlayerCount")));
            Assert.True(player.Execute("click " + TrainingList + "/btn_Close"));
            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Save"));
            ClosePopup(player, "The training plan is saved.");

            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Setting"));
            Assert.True(player.WaitUntil(() => Player.Find(Setting) != null, 5), "no settings:\n" + Dump());
            Assert.True(player.Execute("click " + Setting + "/obj_Option/btn_StartingRest"));
            Assert.True(player.Execute("click " + Setting + "/btn_OK"));
            ClosePopup(player, "The training settings are saved.");

            Assert.True(player.Execute("click " + TrainingScreen + "/obj_TrainingButtons/btn_Start"));
            Assert.True(player.WaitUntil(() => Player.Find(Coach) != null, 10), "no coach:\n" + Dump());
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Coach + "/obj_Training/ibtn_Next"));
            ClosePopup(player, "No player was trained.");
            Assert.Null(Player.Find(Coach));
        }

        // The tutoring from the more view: a target and two materials are chosen, the money it
        // costs is shown and paid, the materials leave the team, and the target's detail opens;
        // the OK button does nothing before a material is chosen.
        [Fact]
        public void TutoringPaysForTwoMaterialsAndShowsTheTarget()
        {
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More/Item02") != null, 5), "no more view:\n" + Dump());
            Assert.True(player.Execute("click " + Lobby + "/obj_More/Item02"));
            Assert.True(player.WaitUntil(() => Player.Find(Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_00000") != null, 10), "no tutoring:\n" + Dump());
            player.Wait(2);
            long n64Fund = long.Parse(Text(Tutoring + "/lbl_GameMoney"), System.Globalization.NumberStyles.AllowThousands);
            Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_00000"));
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            player.Wait(0.5);
            Assert.Null(Player.Find(Popup));
            for (int i = 0; i < 2; i++)
                Assert.True(player.Execute("click " + Tutoring + "/obj_Bottom/pnl_List/grd_List/Player_0000" + i));
            Assert.Equal("8,000", Text(Tutoring + "/obj_Price/obj_OKMoney/lbl_Price"));
            Assert.True(player.Execute("click " + Tutoring + "/btn_OK"));
            ClosePopup(player, "Tutor the target with the chosen players?");
            const string Keeping = Tutoring + "/pnl_DetailInfo(Clone)/obj_Main/obj_Ability/obj_Stats/gobAbilityStatType_00/lbl_AbilityPercent";
            Assert.True(player.WaitUntil(() => Player.Find(Keeping)?.GetComponent<UILabel>().text == "100%", 15), "no gain in the detail:\n" + Dump());
            Assert.True(player.WaitUntil(() => Text(Tutoring + "/lbl_GameMoney") == (n64Fund - 8000).ToString("N0"), 5), "no money paid:\n" + Dump());
        }

        // The club tile opens the club's info; the manager's name and the emblem are changed and
        // saved; a save without a change says so. The next match's away team opens its info beside
        // one's own.
        [Fact]
        public void ClubSavesTheManagerAndTheEmblemAndTheAwayCardShowsTheOtherTeam()
        {
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/obj_MainBottom/Item06"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Base/obj_Common/lbl_TeamName") != null, 10), "no club info:\n" + Dump());
            player.Wait(0.5);
            Assert.Equal("Seoul FC", Text(TeamInfoMe + "/obj_Base/obj_Common/lbl_TeamName"));

            Assert.True(player.Execute("type " + TeamInfoMe + "/obj_Base/obj_Common/inp_CoachName Kim Coach"));
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Base/obj_Common/btn_Emblem"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0011") != null, 10), "no emblems:\n" + Dump());
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0011"));
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
            ClosePopup(player, "Saved.");
            Assert.Equal("Kim Coach", Text(TeamInfoMe + "/obj_Base/obj_Common/inp_CoachName/lbl_CoachName"));
            Assert.Equal("Busan United", Text(TeamInfoMe + "/obj_Base/obj_Emblem/pnl_Emblem/grd_Emblem/item_Emblem0000/lbl_Name"));

            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/obj_Base/btn_Save"));
            ClosePopup(player, "Nothing has changed.");
            Assert.True(player.Execute("click " + TeamInfoMe + "/obj_Bottom/btn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe) == null, 5), "the club info stays:\n" + Dump());

            string strAway = Text(Lobby + "/obj_NextMatchGroup/obj_Away/lbl_TeamName");
            Assert.True(player.Execute("click " + Lobby + "/obj_NextMatchGroup/obj_Away"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoOther) != null, 10), "no team info:\n" + Dump());
            player.Wait(0.5);
            Assert.Equal("Kim Coach", Text(TeamInfoOther + "/obj_MainInfo/obj_MyTeam/lbl_CoachName"));
            Assert.Equal(strAway, Text(TeamInfoOther + "/obj_MainInfo/obj_OtherTeam/lbl_TeamName"));
            Assert.True(player.Execute("click " + TeamInfoOther + "/btn_Back"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoOther) == null, 5), "the team info stays:\n" + Dump());

            // The club management (the more view's tile of its scene code, 20) opens the club's info too.
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More/Item15") != null, 5), "no more view:\n" + Dump());
            Assert.True(player.Execute("click " + Lobby + "/obj_More/Item15"));
            Assert.True(player.WaitUntil(() => Player.Find(ClubManagement + "/obj_List/Item04") != null, 10), "no club management:\n" + Dump());
            Assert.Equal(("Club", "Collection"), (Text(ClubManagement + "/obj_List/Item01/lbl_Name"), Text(ClubManagement + "/obj_List/Item04/lbl_Name")));
            Assert.True(player.Execute("click " + ClubManagement + "/obj_List/Item01"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamInfoMe + "/obj_Base/obj_Common/lbl_TeamName") != null, 10), "no club info:\n" + Dump());
        }
    
        class ClientSocket : PacketSocket4Client
        {
            readonly netPacketDispatcher m_dispatcher = new netPacketDispatcher();

            public ClientSocket()
            {
                m_dispatcher.Initialize();
            }

            public T Ask<T>(netPacketBase request) where T : netPacketBase
            {
                SendPacket(request);
                for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(10))
                {
                    netPacketBase packet;
                    if (m_dispatcher.DecodePacket(out packet, ref m_recvRingBuffer) == 0 && packet is T)
                        return (T)packet;
                }
                return null;
            }
        }

        // The rules the jobs rest on, asked by a client of the developer's team: another team's
        // info holds both teams and the asked team's cards; players of another team neither train
        // nor are tutored, nor tutor; an emblem not owned, or one uniform worn home and away, is
        // refused.
        [Fact]
        public void ClubRulesAnswerForTheAskingTeamAndRefuseWhatItDoesNotOwn()
        {
            m_start.AtIntro();
            var socket = new ClientSocket();
            Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", m_start.m_nPort, 1, "ClubTests"));
            Assert.True(SpinWait.SpinUntil(socket.IsConnected, 5000));
            Assert.NotNull(socket.Ask<CPT_HELLO_COMM_RS_HI>(new CPT_HELLO_COMM_RQ_HI { m_keyRoute = 1, m_byAcceptorConnectorType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby }));

            var other = socket.Ask<CPT_TEAM_UB_RS_TEAMINFO_OTHER>(new CPT_TEAM_UB_RQ_TEAMINFO_OTHER { m_keyRoute = 1, m_serialTeam_My = 1001, m_serialTeam_Other = 1004 });
            Assert.Equal((1001L, 1004L), (((T_stTeamInfoDetailOther)other.m_vecTeamInfoDetail[0]).m_stTeamInfoBasic.m_serialTeam, ((T_stTeamInfoDetailOther)other.m_vecTeamInfoDetail[1]).m_stTeamInfoBasic.m_serialTeam));
            Assert.Equal(2, other.m_vecPlayerCardInfo.Length());
            Assert.Equal(1004L, ((T_stPlayerCardInfo)other.m_vecPlayerCardInfo[0]).m_stPlayerInfoBasic.m_serialTeam);

            var save = new CPT_TRAINING_UB_RQ_SAVE { m_keyRoute = 1 };
            save.m_vecPlayerTraining.Add(new T_stPlayerTraining { m_serialPlayer = 400002, m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Att });
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TRAINING_PLAYER_NOT_EXISTED, socket.Ask<CPT_TRAINING_UB_RS_SAVE>(save).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_ABIL_EXPAND, socket.Ask<CPT_ABIL_EXPAND_UB_RS_EXP>(new CPT_ABIL_EXPAND_UB_RQ_EXP { m_keyRoute = 1, m_serialPlayer = 100001, m_serialPlayerRes1 = 400002 }).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_ABIL_EXPAND, socket.Ask<CPT_ABIL_EXPAND_UB_RS_EXP>(new CPT_ABIL_EXPAND_UB_RQ_EXP { m_keyRoute = 1, m_serialPlayer = 100001, m_serialPlayerRes1 = 100001 }).m_eErrorCode);

            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID, socket.Ask<CPT_TEAM_UB_RS_UNI_EM_CHANGE>(new CPT_TEAM_UB_RQ_UNI_EM_CHANGE { m_keyRoute = 1, m_indexUni_em_Home = 6 }).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID, socket.Ask<CPT_TEAM_UB_RS_UNI_EM_CHANGE>(new CPT_TEAM_UB_RQ_UNI_EM_CHANGE { m_keyRoute = 1, m_isUniform = 1, m_indexUni_em_Home = 3, m_indexUni_em_Away = 3 }).m_eErrorCode);
            socket.Disconnect_777("ClubTests");
        }
    }
}
