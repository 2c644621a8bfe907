using System;
using System.IO;
using player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The options from the lobby: settings changed on the alarm and normal tabs and saved with the
    /// back key come back after the next login, on another device too (the server keeps them); the
    /// Account tab's Play Games buttons reach the Play Games service, which is never signed in.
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

        [Fact]
        public void PlayGamesButtonsShowTheSignedOutState()
        {
            Player player = m_start.AtLobby();
            Open(player);
            Tab(player, "Account", Account);
            int nScreens = Player.Find("root_UI").transform.childCount;

            // Achievements and leaderboard: the device answers that Play Games is not signed in, so
            // each only asks the service to sign in, which it never does; nothing else opens.
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                Assert.True(player.Execute("click " + Account + "/btn_PlayGameAchi"));
                Assert.True(player.Execute("click " + Account + "/btn_PlayGameBoard"));
                player.Wait(1);
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.False(log.ToString().Contains("Exception"), log.ToString());
            Assert.Equal(nScreens, Player.Find("root_UI").transform.childCount);
            Assert.Equal("dev01", Player.Find(Account + "/lbl_AccountID").GetComponent<UILabel>().text);
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => !Shown(Option), 10), "the options stay:\n" + StartFixture.Dump());
        }
    }
}
