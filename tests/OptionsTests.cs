using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using gameServer;
using player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The options from the lobby: settings changed on the alarm and normal tabs and saved with the
    /// back key come back after the next login, on another device too (the server keeps them); the
    /// language shown is the one loaded; the Account tab shows the account's invite code and refuses
    /// a wrong one, and a code entered mails its owner the reward of his count; its Play Games
    /// buttons, on the Android player, reach the Play Games service, which is never signed in.
    /// </summary>
    [Collection("GameServer")]
    public class OptionsTests
    {
        const string Option = "root_UI/pfb_Option(Clone)";
        const string Alarm = Option + "/pnl_Alram";
        const string Normal = Option + "/pnl_Normal";
        const string Account = Option + "/pnl_Account";

        readonly StartFixture m_start;

        public OptionsTests(StartFixture start)
        {
            m_start = start;
        }

        static bool Shown(string path)
        {
            return Player.Find(path) != null;
        }

        // The options from the lobby's button: the alarm tab first.
        static void Open(Player player)
        {
            Assert.True(player.Execute("click " + StartFixture.Lobby + "/btn_Option"));
            Assert.True(player.WaitUntil(() => Shown(Alarm), 30), "no options:\n" + StartFixture.Dump());
            player.Wait(1);
        }

        static void Tab(Player player, string tab, string panel)
        {
            Assert.True(player.Execute("click " + Option + "/obj_Navi/" + tab));
            Assert.True(player.WaitUntil(() => Shown(panel), 10), "no " + tab + " tab:\n" + StartFixture.Dump());
            player.Wait(1);
        }

        [Fact]
        public void SettingsSavedWithTheBackKeyComeBackAfterTheNextLogin()
        {
            Player player = m_start.AtLobby();
            Open(player);
            bool bGameStart = Shown(Alarm + "/btn_GameStart/obj_On");
            bool bScout = Shown(Alarm + "/btn_Scout/obj_On");

            // Match start switched; scout switched and back again, which is no change.
            Assert.True(player.Execute("click " + Alarm + "/btn_GameStart"));
            Assert.True(player.Execute("click " + Alarm + "/btn_Scout"));
            Assert.True(player.Execute("click " + Alarm + "/btn_Scout"));
            Tab(player, "Normal", Normal);
            bool bToolTip = Shown(Normal + "/btn_ToolTip/obj_On");
            Assert.True(player.Execute("click " + Normal + "/btn_ToolTip"));
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => !Shown(Option), 10), "the options stay:\n" + StartFixture.Dump());

            // A new login loads the options again.
            player = m_start.AtLobby();
            Open(player);
            Assert.Equal(!bGameStart, Shown(Alarm + "/btn_GameStart/obj_On"));
            Assert.Equal(bScout, Shown(Alarm + "/btn_Scout/obj_On"));
            Tab(player, "Normal", Normal);
            Assert.Equal(!bToolTip, Shown(Normal + "/btn_ToolTip/obj_On"));
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => !Shown(Option), 10), "the options stay:\n" + StartFixture.Dump());

            // On another device (its own data folder, without the settings saved on this one) they
            // come from the server.
            string strData = Application.persistentDataPath;
            Application.persistentDataPath = Path.Combine(m_start.m_strTemp, "device2");
            try
            {
                player = m_start.AtLobby();
                Open(player);
                Assert.Equal(!bGameStart, Shown(Alarm + "/btn_GameStart/obj_On"));
                Assert.True(player.Execute("key Escape"));
                Assert.True(player.WaitUntil(() => !Shown(Option), 10), "the options stay:\n" + StartFixture.Dump());
            }
            finally
            {
                Application.persistentDataPath = strData;
            }
        }

        // The Normal tab shows the language loaded; the Account tab the account's own invite code,
        // and a code no account has is refused with its message.
        [Fact]
        public void LanguageAndInviteCodeShowAndAnUnknownCodeIsRefused()
        {
            const string Input = "root_UI/pfb_Popup_Input(Clone)";
            Player player = m_start.AtLobby();
            Open(player);
            Tab(player, "Normal", Normal);
            var language = (hdStringLanguage)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_String_Language, (ushort)(AssetBundlePatcher.LastLoadedHMDType - TTYPE.eData_String));
            Assert.Equal("English", language.m_strLanguageName);
            Assert.Equal(language.m_strLanguageName, StartFixture.Text(Normal + "/lbl_Language"));
            Tab(player, "Account", Account);
            Assert.True(player.WaitUntil(() => StartFixture.Text(Account + "/lbl_MyCode") == World.InviteCode(m_start.m_world.FirstAccount), 10), StartFixture.Dump());

            StartFixture.Click(player, Account + "/btn_Input", Input + "/grp_PresentCode/input_Code");
            Assert.True(player.Execute("type " + Input + "/grp_PresentCode/input_Code FC999999"));
            StartFixture.Click(player, Input + "/grp_Buttons/btn_Button1", StartFixture.ErrorPopup);
            Assert.Equal("$KeyString:UI_recommend_pop_6", StartFixture.Text(StartFixture.ErrorPopup + "/lbl_Description"));
            Assert.True(player.Execute("click " + StartFixture.ErrorPopup + "/btn_Okay"));

            // The code's input stays open for another try until it is closed.
            Assert.True(player.Execute("click " + Input + "/btn_Close"));
            Assert.True(player.WaitUntil(() => !Shown(Input), 10), "the code's input stays:\n" + StartFixture.Dump());
        }

        // Another account's code entered brings its owner's count to the first reward's row, whose
        // goods the owner gets by mail.
        [Fact]
        public void EnteredInviteCodeMailsItsOwnerTheRewardOfHisCount()
        {
            const string Input = "root_UI/pfb_Popup_Input(Clone)";
            World world = m_start.m_world;
            JsonObject owner = world.AddAccount("own01", "own01"), account = world.AddAccount("inv01", "inv01");
            world.CreateTeam(owner, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Owner FC" });
            world.CreateTeam(account, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Invite FC" });
            Player player = LobbyTests.LogIn(m_start, "inv01");
            Assert.True(player.WaitUntil(() => Shown("root_UI/pfb_LoginCheck(Clone)"), 10), "no attendance popup:\n" + StartFixture.Dump());
            // The attendance popup stays: its close would lead the new team to its season news.
            player.Wait(1);
            Open(player);
            Tab(player, "Account", Account);
            StartFixture.Click(player, Account + "/btn_Input", Input + "/grp_PresentCode/input_Code");
            Assert.True(player.Execute("type " + Input + "/grp_PresentCode/input_Code " + World.InviteCode(owner)));
            StartFixture.Click(player, Input + "/grp_Buttons/btn_Button1", StartFixture.ErrorPopup);
            Assert.Equal("$KeyString:UI_AddList_44\n$KeyString:UI_Return_pop_04", StartFixture.Text(StartFixture.ErrorPopup + "/lbl_Description"));
            Assert.True(player.Execute("click " + StartFixture.ErrorPopup + "/btn_Okay"));

            JsonObject mail = world.Records("T_stPostInfo").Single(x => (long)x["m_serialTeam"] == (long)owner["m_serialTeam"]);
            Assert.Equal(("eRewardReason_Recommand", "eRewardType_ShopGoods"), ((string)mail["m_eRewardReason"], (string)mail["m_eRewardType"]));
            Assert.Contains("protoShopGoods=\"2\"", (string)mail["m_xmlString"]);
        }

        // The account's own code, which the client does not send, is refused by the server too.
        [Fact]
        public void OwnInviteCodeIsRefused()
        {
            LobbyTests.ClientSocket socket = LobbyTests.ClientSocket.Connect(m_start);
            socket.SendPacket(new CPT_RECOMMAND_UB_RQ_RECOMMAND { m_keyRoute = 1, m_serialTeamRecommander = 1001, m_strUniqueCodeString = World.InviteCode(m_start.m_world.FirstAccount) });
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_RECOMMAND_INVALID_USER, Assert.IsType<CPT_RECOMMAND_UB_RS_RECOMMAND>(socket.Receive()).m_eErrorCode);
            socket.Disconnect_777("OptionsTests");
        }

        [Fact]
        public void PlayGamesButtonsShowTheSignedOutState()
        {
            Player player = m_start.AtLobby();

            // On the Android player, whose Account tab shows Play Games in place of Game Center.
            // Achievements and leaderboard: the device answers that Play Games is not signed in, so
            // each only asks the service to sign in, which it never does; nothing else opens.
            RuntimePlatform desktop = Application.platform;
            Application.platform = RuntimePlatform.Android;
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            int nScreens;
            try
            {
                Open(player);
                Tab(player, "Account", Account);
                nScreens = Player.Find("root_UI").transform.childCount;
                Assert.True(player.Execute("click " + Account + "/btn_PlayGameAchi"));
                Assert.True(player.Execute("click " + Account + "/btn_PlayGameBoard"));
                player.Wait(1);
            }
            finally
            {
                Console.SetError(error);
                Application.platform = desktop;
            }
            Assert.False(log.ToString().Contains("Exception"), log.ToString());
            Assert.True(Shown(Account + "/obj_PlayGame") && !Shown(Account + "/obj_GameCenter"), StartFixture.Dump());
            Assert.Equal(nScreens, Player.Find("root_UI").transform.childCount);
            Assert.Equal("dev01", Player.Find(Account + "/lbl_AccountID").GetComponent<UILabel>().text);
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => !Shown(Option), 10), "the options stay:\n" + StartFixture.Dump());
        }
    }
}
