using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using appCommon;
using appMgr;
using contentsBase;
using gameServer;
using netCommon;
using player;
using UnityEngine;
using utilCommon;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The game server stand-in on a free loopback port and one client, for every test of the
    /// "GameServer" collection: the engine and the client keep their state in statics, so the client
    /// starts once, from its shipped settings and data with the servers' port set to the stand-in's,
    /// and each test begins on the intro (AtIntro) or in the developer account's lobby (AtLobby).
    /// Every wait is bounded.
    /// </summary>
    public class StartFixture : IDisposable
    {
        public const string Intro = "root_UI/pfb_Intro(Clone)";
        public const string InputID = Intro + "/pnl_Develop/input_ID";
        public const string InputPassword = Intro + "/pnl_Develop/input_Password";
        public const string LoginButton = Intro + "/pnl_Develop/btn_Login";
        public const string ErrorPopup = "root_UI/pfb_Popup_Confirm(Clone)";
        public const string Lobby = "root_UI/pfb_MainRobby2(Clone)";

        public readonly string m_strTemp = Path.Combine(Path.GetTempPath(), "fchm_start_" + Guid.NewGuid().ToString("N"));
        public readonly World m_world;
        public readonly GameServer m_server;
        public readonly int m_nPort;
        public readonly ReplayServer m_replays;
        public readonly int m_nReplayPort;
        public Player m_player;

        public StartFixture()
        {
            // A match minute of a tenth of a second: a match is over in nine seconds.
            World.MatchMinuteSeconds = 0.1;
            m_world = World.Load(StartFixture.WorldPath);
            m_server = new GameServer(m_world, TextWriter.Null);
            m_nPort = m_server.Start(0);
            m_replays = new ReplayServer(m_world, line => { });
            m_nReplayPort = m_replays.Start(0);
        }

        public void Dispose()
        {
            m_server.Stop();
            m_replays.Stop();
            try
            {
                Directory.Delete(m_strTemp, true);
            }
            catch (IOException)
            {
            }
        }

        internal static string WorldPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "world.json"); }
        }

        // The client's resource folder, found above the test's folder or beside this file's.
        static string ShippedResources([CallerFilePath] string strThisFile = "")
        {
            return Resources.root ?? Path.GetFullPath(Path.Combine(Path.GetDirectoryName(strThisFile), "..", "003_contentsBase", "Resources"));
        }

        // The client's resource folder, copied, with every server's port set to the stand-in's
        // (and the replay address to its replay port).
        string CopyResources()
        {
            string source = ShippedResources();
            Assert.True(Directory.Exists(source), "003_contentsBase/Resources not found: " + source);
            string target = Path.Combine(m_strTemp, "Resources");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(target, Path.GetRelativePath(source, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string frontServers = Path.Combine(target, "config", "FrontServerGroup.xml");
            File.WriteAllText(frontServers, File.ReadAllText(frontServers).Replace("port=\"41642\"", "port=\"" + m_nPort + "\""));
            string client = Path.Combine(target, "config", "client.xml");
            File.WriteAllText(client, File.ReadAllText(client).Replace(":41643/", ":" + m_nReplayPort + "/"));
            return target;
        }

        public static string Dump()
        {
            return Player.Dump(string.Empty);
        }

        // A label's text, or null while its object is not shown.
        public static string Text(string path)
        {
            GameObject go = Player.Find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        // A label's amount of money, its thousands separated by commas.
        public static long Money(string path)
        {
            return long.Parse(Text(path), System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture);
        }

        // A click once the object can be touched, then a wait for what it opens.
        public static void Click(Player player, string path, string waitFor)
        {
            Assert.True(player.WaitUntil(() => UICamera.CanTouch(Player.Find(path)), 10), "can't click " + path + ":\n" + Dump());
            Assert.True(player.Execute("click " + path));
            Assert.True(player.WaitUntil(() => Player.Find(waitFor) != null, 10), "no " + waitFor + ":\n" + Dump());
        }

        // The client on its intro: started by the first test; for the next ones, logged out of
        // where the last test left it (as the options' logout does).
        public Player AtIntro()
        {
            if (m_player == null)
            {
                Resources.root = CopyResources();
                Application.persistentDataPath = Path.Combine(m_strTemp, "data");
                m_player = new Player(TextWriter.Null);
                m_player.LoadFirstScene();
            }
            else if (Player.Find(LoginButton) == null)
                utilSingleTon<appDataMgr>.Instance.OnLogoutByFenvirio();

            // Configuration, patch check and data tables, then the intro with the developer page.
            Assert.True(m_player.WaitUntil(() => Player.Find(LoginButton) != null, 60), "no intro screen:\n" + Dump());
            m_player.Wait(0.5);
            return m_player;
        }

        // The client in the lobby of the world's developer account (or of the account whose id and
        // password are strID), freshly logged in.
        public Player AtLobby(string strID = null)
        {
            JsonObject account = World.Load(StartFixture.WorldPath).FirstAccount;
            Player player = AtIntro();
            Assert.True(player.Execute("type " + InputID + " " + (strID ?? (string)account["id"])));
            Assert.True(player.Execute("type " + InputPassword + " " + (strID ?? (string)account["password"])));
            Assert.True(player.Execute("click " + LoginButton));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/lbl_TeamName") != null, 60), "no lobby:\n" + Dump());
            player.Wait(1);
            // The lobby keeps the more view open across logins: the tests begin on its main view.
            if (Player.Find(Lobby + "/obj_More") != null)
            {
                Assert.True(player.Execute("click " + Lobby + "/btn_More"));
                Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More") == null, 10), "the more view stays:\n" + Dump());
            }
            CloseAttendance(player);
            return player;
        }

        // The client in the lobby of a team founded while the server runs, as the team creation
        // founds it (the players offered for England's 4-4-2 and the three aces of the licence
        // rows), logged in again after its first login read the season news and signed a sponsor.
        public Player AtNewTeam(string strID)
        {
            lock (m_world)
            {
                JsonObject account = m_world.AddAccount(strID, strID);
                m_world.OfferPlayers(account, new CPT_TEAMCREATE_UB_RQ_PLAYERS { m_indexFormation = 1, m_nProtoNation = 82 });
                var create = new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = strID };
                for (int i = 1; i <= 3; i++)
                    create.m_vecIndexLicensePlayer.Add(i);
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, m_world.CreateTeam(account, create));
            }
            Player player = AtLobby(strID);
            SignFirstSponsor(player);
            return AtLobby(strID);
        }

        // A new team's first login after the attendance: its season news read, then the sponsor
        // choice that follows them, the first sponsor signed, and back to the lobby.
        public static void SignFirstSponsor(Player player)
        {
            const string Select = "root_UI/pfb_SponsorSelect(Clone)";
            ReadSeasonNews(player);
            Click(player, Select + "/obj_SponsorSelectList/pnl_SponsorList/obj_SponsorItem(Clone)/col_BgBox", Select + "/btn_Contract");
            Click(player, Select + "/btn_Contract", "root_UI/obj_SponsorContractPopup(Clone)");
            Click(player, "root_UI/obj_SponsorContractPopup(Clone)/btn_OK", "root_UI/pfb_Sponsor(Clone)/btn_Back");
            Click(player, "root_UI/pfb_Sponsor(Clone)/btn_Back", Lobby + "/btn_More");
        }

        // The attendance popup of the day's first login, closed.
        public static void CloseAttendance(Player player)
        {
            const string Attendance = "root_UI/pfb_LoginCheck(Clone)";
            if (Player.Find(Attendance) != null)
            {
                Assert.True(player.Execute("click " + Attendance + "/btn_Close"));
                Assert.True(player.WaitUntil(() => Player.Find(Attendance) == null, 10), "the attendance popup stays:\n" + Dump());
            }
        }

        // The season news that open by themselves (an account that has not read them), read to
        // the end, each page once it has played: the server then keeps them read. A new team's
        // sponsor choice comes in their place when the client's own season check
        // (SeasonInfoDataMgr, kept across the logins of one run) already counts them as seen.
        public static void ReadSeasonNews(Player player)
        {
            const string Season = "root_UI/pfb_SeasonInfo(Clone)";
            Assert.True(player.WaitUntil(() => Player.Find(Season + "/obj_Begin") != null || Player.Find("root_UI/pfb_SponsorSelect(Clone)") != null, 20), "no season news:\n" + Dump());
            if (Player.Find(Season + "/obj_Begin") == null)
                return;
            SeasonInfoUI news = Player.Find(Season).GetComponent<SeasonInfoUI>();
            for (int i = 0; i < 5; i++)
            {
                Assert.True(player.WaitUntil(() => !news.IsAnimation, 20), "the page plays on:\n" + Dump());
                Assert.True(player.Execute("click " + Season + "/btn_Next"));
            }
            Assert.True(player.WaitUntil(() => Player.Find(Season) == null, 20), "the news stay:\n" + Dump());
        }
    }

    /// <summary>
    /// Runs alone: netPacketDispatcher.Initialize fills packetVector's shared allocator table, which
    /// must not be filled from two threads at once (CoreTests makes dispatchers too).
    /// </summary>
    [CollectionDefinition("GameServer", DisableParallelization = true)]
    public class GameServerCollection : ICollectionFixture<StartFixture>
    {
    }

    /// <summary>
    /// The start, end to end: a wrong password is answered with the client's own error popup; the
    /// developer account reaches the lobby, which shows the team's name from the server, also when
    /// a connect's callback comes at once; a new account creates its team of the chosen nation,
    /// whose players are those last offered for the nation and formation and those of its licence
    /// rows, and reaches the lobby with it, their cards showing their price and their details their
    /// club; a new team and account start from the world file's values; a taken team name is refused.
    /// </summary>
    [Collection("GameServer")]
    public class StartTests
    {
        const string Intro = StartFixture.Intro;
        const string InputID = StartFixture.InputID;
        const string InputPassword = StartFixture.InputPassword;
        const string LoginButton = StartFixture.LoginButton;
        const string ErrorPopup = StartFixture.ErrorPopup;
        const string Lobby = StartFixture.Lobby;

        readonly StartFixture m_start;

        public StartTests(StartFixture start)
        {
            m_start = start;
        }

        // The team of the world's account, by the world file the server reads.
        static string TeamName(long serialTeam)
        {
            JsonNode world = JsonNode.Parse(File.ReadAllText(StartFixture.WorldPath), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
            JsonNode team = world["records"]["T_stTeamInfoBasic"].AsArray().First(t => (long)t["m_serialTeam"] == serialTeam);
            return (string)team["m_strTeamName"];
        }

        Player AtIntro()
        {
            return m_start.AtIntro();
        }

        [Fact]
        public void WrongPasswordGetsTheErrorPopupAndTheDeveloperLoginReachesTheLobby()
        {
            JsonObject account = World.Load(StartFixture.WorldPath).FirstAccount;
            string strID = (string)account["id"];
            string strPassword = (string)account["password"];
            string strTeamName = TeamName((long)account["m_serialTeam"]);

            Player player = AtIntro();

            // A wrong password: the login server refuses, and the client shows its own popup.
            Assert.True(player.Execute("type " + InputID + " " + strID));
            Assert.True(player.Execute("type " + InputPassword + " " + strPassword + "-wrong"));
            Assert.True(player.Execute("click " + LoginButton));
            Assert.True(player.WaitUntil(() => Player.Find(ErrorPopup) != null, 30), "no error popup:\n" + Dump());
            Assert.Equal("$KeyString:UI_Log-in_Sign_15", Player.Find(ErrorPopup + "/lbl_Description").GetComponent<UILabel>().text);
            Assert.Null(Player.Find(Lobby));

            // Its button brings the login page back.
            Assert.True(player.Execute("click " + ErrorPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(ErrorPopup) == null && Player.Find(LoginButton) != null, 10), "the popup stays:\n" + Dump());

            // The developer account: login, session, lobby, and the main data from the server. The
            // login page shows the last account that logged in, which an earlier test may have changed.
            Assert.True(player.Execute("type " + InputID + " " + strID));
            Assert.True(player.Execute("type " + InputPassword + " " + strPassword));
            Assert.True(player.Execute("click " + LoginButton));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby) != null, 60), "no lobby:\n" + Dump());
            Assert.True(player.WaitUntil(() => Player.Find(Lobby).GetComponentsInChildren<UILabel>().Any(label => label.text == strTeamName), 10), "no team name in the lobby:\n" + Dump());
            Assert.Null(Player.Find(Intro));
        }

        // A connect whose callback comes before TryConnect_777 returns, as on a busy machine's
        // loopback: the callback ends the connect step before the caller goes on.
        class QuickConnectSocket : appUserSocket
        {
            public override bool TryConnect_777(SERVER_TYPE eServerType, string host, int port, int serverId, string strInvoker)
            {
                CONNECTION_STEP_INFO before;
                GetConnectionMgr().GetStepInfo(out before);
                bool bResult = base.TryConnect_777(eServerType, host, port, serverId, strInvoker);
                SpinWait.SpinUntil(() =>
                {
                    CONNECTION_STEP_INFO now;
                    GetConnectionMgr().GetStepInfo(out now);
                    return now.m_Step != before.m_Step || now.m_StepSub != before.m_StepSub;
                }, 5000);
                return bResult;
            }
        }

        [Fact]
        public void LoginWhoseConnectCallbackComesAtOnceReachesTheLobby()
        {
            m_start.AtIntro();
            appUserSocket client = theAppMain.Instance.m_client;
            var quick = new QuickConnectSocket { ConnectionMgr_NotifyProc = client.ConnectionMgr_NotifyProc };
            quick.SetOnError(theAppMain.Instance.UserSocket_OnError);
            quick.Start();
            theAppMain.Instance.m_client = quick;
            try
            {
                // The login and the session connects: each step is Run before its callback ends it.
                Player player = m_start.AtLobby();
                utilSingleTon<appDataMgr>.Instance.OnLogoutByFenvirio();
                Assert.True(player.WaitUntil(() => Player.Find(LoginButton) != null, 30), "no intro screen:\n" + Dump());
            }
            finally
            {
                theAppMain.Instance.m_client = client;
            }
        }

        // A new account has no team: its login, from the account's popup, opens the team creation.
        static Player NewAccount(Player player, string strID)
        {
            Assert.True(player.Execute("type " + InputID + " " + strID));
            Assert.True(player.Execute("type " + InputPassword + " " + strID));
            Assert.True(player.Execute("click " + Intro + "/pnl_Develop/btn_CreateAccount"));
            Assert.True(player.WaitUntil(() => Player.Find(ErrorPopup) != null, 30), "no account popup:\n" + Dump());
            player.Wait(0.5);
            Assert.True(player.Execute("click " + ErrorPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation) != null, 60), "no team creation:\n" + Dump());
            player.Wait(0.5);
            return player;
        }

        // The team creation, to its coach page with the team's name typed and sent.
        static Player Found(Player player, string strTeamName)
        {
            // Those of the nation, team and licence pages still ahead, then the coach page with the
            // team's name; the founded team's popup leads to the lobby, which shows the team.
            for (int i = 0; i < 3 && Player.Find(Foundation + "/pnl_CoachSetting") == null; i++)
                Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation + "/pnl_CoachSetting") != null, 10), "no coach page:\n" + Dump());
            Assert.True(player.Execute("type " + Foundation + "/pnl_CoachSetting/inp_TeamName " + strTeamName));
            Assert.True(player.Execute("click " + Foundation + "/pnl_CoachSetting/btn_Create"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamPopup) != null, 30), "no team popup:\n" + Dump());
            return player;
        }

        const string Foundation = "root_UI/pfb_Foundation(Clone)";
        const string TeamPopup = Foundation + "/pfb_Popup_Confirm(Clone)";
        const string NationList = Foundation + "/pnl_NationSetting/pnl_NationPopup/pnl_NationList";
        const string FormationList = Foundation + "/btn_Formation/obj_FormationList";

        // The names of the team page's cards, the eleven starters and the ten reserves.
        static string[] Cards()
        {
            return Enumerable.Range(0, 11).Select(i => Text(Foundation + "/obj_StartingPlayers/obj_CreatePlayer_" + i + "/obj_Player/lbl_Name"))
                .Concat(Enumerable.Range(0, 10).Select(i => Text(Foundation + "/obj_SubPlayers/obj_CreatePlayer_" + i + "/obj_Player/lbl_Name"))).ToArray();
        }

        // The players the server last offered the account, by name.
        string[] Offered(string strID)
        {
            return (m_start.m_world.FindAccount(strID)["offeredPlayers"] as JsonArray ?? new JsonArray()).Select(x => (string)x["m_stPlayerInfoBasic"]["m_strPlayerName"]).ToArray();
        }

        [Fact]
        public void NewAccountCreatesItsTeamAndReachesTheLobby()
        {
            const string strTeamName = "Jeju FC";
            const int England = 82;
            string[] formation433 = { "GK", "DL", "DC", "DC", "DR", "MC", "MC", "MC", "LWF", "ST", "RWF" };

            // The nation list's second flag, England (after the device's Korea), moves on to the team
            // page; with the formation list's 4-3-3 it shows the 21 players the server offers, the
            // starters at the formation's places; btn_Again has other players offered.
            Player player = NewAccount(AtIntro(), "new01");
            Click(player, Foundation + "/btn_NationSelect", NationList + "/flag_001");
            Click(player, NationList + "/flag_001", Foundation + "/pnl_TeamSetting");
            Click(player, Foundation + "/btn_Formation", FormationList + "/btn_formation_01");
            Assert.True(player.Execute("click " + FormationList + "/btn_formation_01"));
            Assert.True(player.WaitUntil(() => Enumerable.Range(0, 11).Select(i => Text(Foundation + "/obj_StartingPlayers/obj_CreatePlayer_" + i + "/obj_Player/lbl_Position")).SequenceEqual(formation433)
                && Cards().OrderBy(x => x).SequenceEqual(Offered("new01").OrderBy(x => x)), 10), "no 4-3-3 players:\n" + Dump());
            string[] first = Offered("new01");
            Click(player, Foundation + "/btn_Again", Foundation + "/btn_Again");
            Assert.True(player.WaitUntil(() => !Offered("new01").SequenceEqual(first) && Cards().OrderBy(x => x).SequenceEqual(Offered("new01").OrderBy(x => x)), 10), "no other players:\n" + Dump());
            string[] offered = Offered("new01");

            player = Found(player, strTeamName);
            Assert.True(player.Execute("click " + TeamPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/lbl_TeamName")?.GetComponent<UILabel>().text == strTeamName, 60), "no team name in the lobby:\n" + Dump());

            // The team is of England; the line-up lists the players last offered, and the starter
            // pack's players as their licence rows give them, each on a contract of this season
            // and two more; the offered starters are at the 4-3-3's places, each fitting his place,
            // and seven reserves on the bench.
            Assert.Equal(England, (int)WorldValues.Number(m_start.m_world.Team(m_start.m_world.FindAccount("new01"))["m_indexNation"]));
            player.Wait(1);
            CloseAttendance(player);
            Click(player, Lobby + "/obj_MainTop/Item01", "root_UI/pfb_PlayerManager/obj_List/Item01");
            Click(player, "root_UI/pfb_PlayerManager/obj_List/Item01", "root_UI/pfb_Squad(Clone)/obj_TeamMembers/lbl_PlayerCount");
            const string Rows = "root_UI/pfb_Squad(Clone)/obj_TeamMembers/pnl_List/grd_List/";
            string[] starters = UIDefineInfo.GetFormationType(UIDefineInfo.eFormationType.F4_3_3).Select(UIDefineInfo.SortItemByLineUp).ToArray();
            string[] bench = Enumerable.Range((int)eLocationPlayer.SUB_1, 7).Select(x => UIDefineInfo.SortItemByLineUp((eLocationPlayer)x)).ToArray();
            Assert.True(player.WaitUntil(() => starters.Concat(bench).All(x => Player.Find(Rows + x) != null), 10), "no line-up:\n" + Dump());
            Assert.All(starters, x => Assert.Equal(Text(Rows + x + "/obj_Item/obj_Common/btn_Lineup/lbl_Lineup"), Text(Rows + x + "/obj_Item/obj_Common/lbl_Position")));
            int nSeason = ((appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject(16, 0)).GetSerialSeason();
            T_stPlayerInfo[] players = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Values.ToArray();
            T_stPlayerInfo[] aces = players.Where(x => x.m_stPlayerInfoBasic.m_indexLicensePlayer != 0).ToArray();
            Assert.Equal(offered.OrderBy(x => x), players.Except(aces).Select(x => x.m_stPlayerInfoBasic.m_strPlayerName).OrderBy(x => x));
            Assert.All(players.Except(aces), x => Assert.Equal(England, x.m_nProtoNation));
            Assert.Equal(3, aces.Length);
            foreach (T_stPlayerInfo info in aces)
            {
                var row = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, info.m_stPlayerInfoBasic.m_indexLicensePlayer);
                Assert.Equal((row.m_strPlayerName, row.m_eBestPosition, row.m_byAge, row.m_stAbility.ab_att_Pass), (info.m_stPlayerInfoBasic.m_strPlayerName, info.m_stPlayerInfoBasic.m_eBestPosition, info.m_stPlayerInfoBasic.m_byAge, info.m_stAbility.ab_att_Pass));
                Assert.Equal(3, info.m_nContractEndSeason - nSeason + 1);
            }
        }

        // A new player's card shows his price, as the licence page works it out with his decline
        // age and rate, and his details page his licence row's club and his pay; the licence page
        // shows his age as the squad does. Every new player is paid by the client's formula and
        // retires at his licence row's retirement age, or the creation's licence rows' one.
        [Fact]
        public void NewPlayersCardShowsHisPriceAndHisDetailsHisClub()
        {
            const string Squad = "root_UI/pfb_Squad(Clone)";
            const string Card = Squad + "/pnl_PlayerInfo(Clone)";
            // The licence page's first ace, uncovered, shows the age the squad gives him.
            const string Ace = Foundation + "/obj_StartPackPlayers/pnl_CardInfo_01";
            Player player = NewAccount(AtIntro(), "card01");
            for (int i = 0; i < 2 && Player.Find(Ace + "/pnl_Secret") == null; i++)
                Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Click(player, Ace + "/pnl_Secret", Ace + "/obj_Card/lbl_Age");
            string strAce = Text(Ace + "/obj_Card/lbl_YearName"), strAge = Text(Ace + "/obj_Card/lbl_Age");
            player = Found(player, "Gimhae FC");
            Assert.True(player.Execute("click " + TeamPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/lbl_TeamName") != null, 60), "no lobby:\n" + Dump());
            player.Wait(1);
            CloseAttendance(player);
            Click(player, Lobby + "/obj_MainTop/Item01", "root_UI/pfb_PlayerManager/obj_List/Item01");
            Click(player, "root_UI/pfb_PlayerManager/obj_List/Item01", Squad + "/obj_TeamMembers/pnl_List/grd_List/NONE");
            Click(player, Squad + "/obj_TeamMembers/pnl_List/grd_List/NONE", Card + "/obj_Card/lbl_Price");
            T_stPlayerInfo info = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pSelectedPlayerInfo;
            int nSeason = ((appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject(16, 0)).GetSerialSeason();
            T_stPlayerInfo ace = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Values.First(x => strAce.EndsWith(" " + x.m_stPlayerInfoBasic.m_strPlayerName));
            Assert.Equal(strAge, PlayerFunction.GetPlayerAge(ace, nSeason).ToString());
            T_stPlayerInfoBasic basic = info.m_stPlayerInfoBasic;
            Assert.Equal((PlayerFunction.GetPlayerPrice(info), basic.m_byAge, basic.m_byAge), (info.m_nPrice, basic.m_byDeclineAge, basic.m_byDeclineRate));
            Assert.NotEqual(0, info.m_nPrice);
            Assert.Equal(UIDefineInfo.GetUIMoney(info.m_nPrice), Text(Card + "/obj_Card/lbl_Price"));

            Click(player, Card + "/pnl_Button/grd_Button/btn_00", Card + "/pnl_DetailInfo(Clone)/obj_Main/obj_Base/lbl_Team");
            var row = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, basic.m_indexLicensePlayer);
            var club = (hdNationClub)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_NationClub, row.m_indexClub);
            Assert.Equal(club?.m_strClubName, Text(Card + "/pnl_DetailInfo(Clone)/obj_Main/obj_Base/lbl_Team"));
            Assert.Equal(PlayerFunction.GetPlayerAnnualSalary(info).ToString("$ ###,##0") + " / 3YR", Text(Card + "/pnl_DetailInfo(Clone)/obj_Main/obj_Base/lbl_Pay"));
            Assert.All(utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Values, x =>
            {
                Assert.NotEqual(0, x.m_nAnnualSalary);
                Assert.Equal(PlayerFunction.GetPlayerAnnualSalary(x), x.m_nAnnualSalary);
                Assert.Equal(row.m_byRetirementAge.boundaryMax, x.m_byRetirementAge);
            });
        }

        // A team founded after the first team spent, by an account made after the first one entered
        // an invite code, starts from the world file's values.
        [Fact]
        public void NewTeamAndAccountStartFromTheirOwnValues()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject first = world.FirstAccount;
            decimal n64Fund = WorldValues.Number(world.Team(first)["m_n64Fund"]);
            Assert.True(world.Spend(first, 1000, 0));
            first["invitedBy"] = 2L;
            JsonObject account = world.AddAccount("fund01", "fund01");
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.CreateTeam(account, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Jeju FC" }));
            Assert.Equal(n64Fund, WorldValues.Number(world.Team(account)["m_n64Fund"]));
            Assert.Null(account["invitedBy"]);
        }

        [Fact]
        public void TakenTeamNameIsRefusedAndMakesNoTeam()
        {
            string strTaken = TeamName((long)m_start.m_world.FirstAccount["m_serialTeam"]);
            int nTeams = m_start.m_world.Records("T_stTeamInfoBasic").Count;

            Player player = Found(NewAccount(AtIntro(), "dup01"), strTaken);
            Assert.Equal("$KeyString:UI_ERROR_pop_3", Text(TeamPopup + "/lbl_Description"));
            Assert.Equal(nTeams, m_start.m_world.Records("T_stTeamInfoBasic").Count);
            Assert.Equal(0L, (long)m_start.m_world.FindAccount("dup01")["m_serialTeam"]);

            // Another name founds the team, which ends the creation's tutorial for the next tests.
            Assert.True(player.Execute("click " + TeamPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(TeamPopup) == null, 10), "the popup stays:\n" + Dump());
            Found(player, "Andong FC");
            Assert.True(player.Execute("click " + TeamPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/lbl_TeamName") != null, 60), "no lobby:\n" + Dump());
        }
    }
}
