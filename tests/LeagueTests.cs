using System;
using System.Linq;
using player;
using UnityEngine;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The league's screens from the lobby: the schedule by day, the standings with their views,
    /// the rank history's tabs, the friends with a match and a request, the friendly match against
    /// a team the server picks, and the season news.
    /// </summary>
    [Collection("GameServer")]
    public class LeagueTests
    {
        const string Lobby = StartFixture.Lobby;
        const string Popup = StartFixture.ErrorPopup;

        readonly StartFixture m_start;

        public LeagueTests(StartFixture start)
        {
            m_start = start;
        }

        static void Click(Player player, string path)
        {
            Assert.True(player.Execute("click " + path));
        }

        static void Until(Player player, Func<bool> condition, string what)
        {
            Assert.True(player.WaitUntil(condition, 20), what + ":\n" + Dump());
        }

        // A tab of a navigation bar, which takes a click a moment after the last one.
        static void Tab(Player player, string path)
        {
            player.Wait(0.5);
            Click(player, path);
        }

        // The popup's text, then its OK closes it.
        static string PopupText(Player player)
        {
            Until(player, () => Player.Find(Popup) != null, "no popup");
            string text = Text(Popup + "/lbl_Description");
            Click(player, Popup + "/btn_Okay");
            Until(player, () => Player.Find(Popup) == null, "the popup stays");
            return text;
        }

        // A played match's goals, home and away, as the match engine wrote them into the schedule.
        string[] Goals(long serialMatch)
        {
            lock (m_start.m_world)
            {
                var match = m_start.m_world.Records("T_stMatchInfoSchedule").Single(x => (long)x["m_serialMatch"] == serialMatch);
                return new[] { match["m_usGoals_Home"].ToString(), match["m_usGoals_Away"].ToString() };
            }
        }

        static Player More(StartFixture start, string item)
        {
            Player player = start.AtLobby();
            Click(player, Lobby + "/btn_More");
            Until(player, () => Player.Find(Lobby + "/obj_More/" + item) != null, "no more tiles");
            Click(player, Lobby + "/obj_More/" + item);
            return player;
        }

        [Fact]
        public void ScheduleShowsTheMatchesOfTheDayClicked()
        {
            const string All = "root_UI/pfb_LeagueSchedule(Clone)/obj_All";
            const string Dates = All + "/obj_Dates/pnl_Scroll/grd_Dates/";
            const string Row = All + "/obj_Matches/pnl_Scroll/grd_Matches/item_0000/";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item03");
            Until(player, () => Player.Find(Dates + "item_0013") != null, "no schedule");
            DateTime day = DateTime.Today.AddDays(-2);
            Assert.Equal(day.Year + "-" + day.Month + "-" + day.Day, Text(Dates + "item_0005/lbl_Date"));

            Click(player, Dates + "item_0005");
            Until(player, () => Text(Row + "lbl_AwayTeamName") == "Suwon Stars", "no match of two days ago");
            Assert.Equal(("Seoul FC", Goals(6001)[0], Goals(6001)[1]), (Text(Row + "lbl_HomeTeamName"), Text(Row + "lbl_HomeScore1"), Text(Row + "lbl_AwayScore1")));

            Click(player, Dates + "item_0008");
            Until(player, () => Text(Row + "lbl_AwayTeamName") == "Daegu Rovers", "no match of tomorrow");
            Assert.Equal("Fixtures_Btn_Wait", Player.Find(Row + "btn_Before").GetComponent<UISprite>().spriteName);

            // The day shown is not asked for again.
            GameObject row = Player.Find(Row);
            Click(player, Dates + "item_0008");
            player.Wait(1);
            Assert.Same(row, Player.Find(Row));
        }

        [Fact]
        public void StandingsListTheLeagueAndSwitchViews()
        {
            const string Standing = "root_UI/pfb_Standing(Clone)";
            const string League = Standing + "/obj_LeagueRL";
            const string Table = League + "/obj_TeamRecord/obj_StandingTeamRecordList(Clone)";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item04");
            Until(player, () => Text(Table + "/obj_Grid/obj_Item(Clone)0005/lbl_TeamName") == "Suwon Stars", "no table");
            Assert.Equal(("Seoul FC", "7", "1st"), (Text(Table + "/obj_Grid/obj_Item(Clone)0000/lbl_TeamName"), Text(Table + "/obj_Grid/obj_Item(Clone)0000/lbl_PTS"), Text(Table + "/lbl_Rank")));

            Click(player, Standing + "/obj_BottomRL/btn_PlayerRecord");
            const string Players = League + "/obj_StandingPlayerRecord(Clone)/pnl_List/obj_Grid/obj_Item(Clone)0001/";
            Until(player, () => Text(Players + "lbl_PlayerName") == "2014 Kim Minjun", "no men of the match");
            Click(player, Standing + "/obj_BottomRL/btn_Goal");
            Until(player, () => Text(Players + "lbl_PlayerName") == "2014 Park Dohyun", "no scorers");
            Assert.Equal("3", Text(Players + "lbl_Value"));

            Click(player, Standing + "/obj_BottomRL/btn_Reward");
            Until(player, () => Text(League + "/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00001/lbl_Money") == "$100,000", "no rewards");

            // The team's champions league opens on its final to come; the semi-finals show the ties
            // played.
            Tab(player, Standing + "/obj_Navi/Champions");
            const string Final = Standing + "/obj_LeagueCL/obj_TeamRecord/obj_StandingTeamRecordFinal(Clone)/";
            Until(player, () => Text(Final + "obj_Away/lbl_TeamName") == "Daegu Rovers", "no final");
            Assert.Equal(("Seoul FC", "Lv.1"), (Text(Final + "obj_Home/lbl_TeamName"), Text(Final + "lbl_TitleLeagueLevel")));
            Assert.NotNull(Player.Find(Final + "spr_VS"));
            Click(player, Standing + "/obj_BottomCL/btn_SemiFinal");
            const string Ties = Standing + "/obj_LeagueCL/obj_TeamRecord/obj_StandingTeamRecordTorn(Clone)/obj_Grid/";
            Until(player, () => Text(Ties + "obj_Item(Clone)0001/lbl_Away") == "Daegu Rovers", "no semi-finals");
            Assert.Equal(("Seoul FC", string.Join(" : ", Goals(6501)), "Incheon City"), (Text(Ties + "obj_Item(Clone)0000/lbl_Home"), Text(Ties + "obj_Item(Clone)0000/lbl_Score"), Text(Ties + "obj_Item(Clone)0000/lbl_Away")));
            Assert.Equal(("Busan United", string.Join(" : ", Goals(6502))), (Text(Ties + "obj_Item(Clone)0001/lbl_Home"), Text(Ties + "obj_Item(Clone)0001/lbl_Score")));
            Assert.Null(Player.Find(Final));
        }

        [Fact]
        public void RankHistoryTabsFillTheirLists()
        {
            const string History = "root_UI/pfb_RankHistory(Clone)";
            Player player = More(m_start, "Item11");
            Until(player, () => Text(History + "/obj_Fame/obj_MyRank/pnl_Scroll/grd_List/item_0000000006/lbl_TeamName") == "Suwon Stars", "no fame ranking");
            Assert.Equal("1", Text(History + "/obj_Fame/obj_MyRank/lbl_MyRank"));

            Tab(player, History + "/obj_Navi/Nation");
            const string Nation = History + "/obj_Nation/pnl_Scroll/grd_List/item_0000000001/";
            Until(player, () => Text(Nation + "lbl_Nation") == "Korea Republic", "no nations");
            Assert.Equal("190", Text(Nation + "lbl_Score"));

            Tab(player, History + "/obj_Navi/Total");
            Until(player, () => Text(History + "/obj_Total/obj_Top/pnl_Scroll/grd_List/item_0001/lbl_TeamName") == "Seoul FC", "no wins ranking");
            Assert.Equal(("2", "0"), (Text(History + "/obj_Total/obj_Top/pnl_Scroll/grd_List/item_0001/lbl_Score"), Text(History + "/obj_Total/obj_Top/pnl_Scroll/grd_List/item_0006/lbl_Score")));

            Tab(player, History + "/obj_Navi/FameHall");
            Until(player, () => Text(History + "/obj_FameHall/obj_Top/pnl_Scroll/grd_List/item_0000000001/lbl_TeamName") == "Busan United", "no hall of fame");
        }

        [Fact]
        public void FriendsPlayAMatchAndAskATeamFound()
        {
            const string Friend = "root_UI/pnl_Friend(Clone)";
            const string Search = Friend + "/pnl_FriendSearchPopup(Clone)";
            const string Busan = Friend + "/obj_List/pnl_List/grd_List/A_00000/obj_Disable/";
            Player player = More(m_start, "Item09");
            Until(player, () => Text(Busan + "lbl_TeamName") == "Busan United", "no friends");
            Assert.Equal("1/30", Text(Friend + "/obj_List/lbl_Count"));

            Click(player, Busan + "btn_Action");
            Assert.Equal("A friendly match against Busan United is set.", PopupText(player));

            // A search without a name is not sent.
            Click(player, Friend + "/btn_Search");
            Until(player, () => Player.Find(Search) != null, "no search");
            Click(player, Search + "/btn_Search");
            Assert.Equal("$KeyString:UI_Friend_pop_1", PopupText(player));

            Assert.True(player.Execute("type " + Search + "/inp_Name Incheon City"));
            Click(player, Search + "/btn_Search");
            const string Found = Search + "/obj_Item/obj_FriendItem(Clone)/obj_Disable/";
            Until(player, () => Text(Found + "lbl_TeamName") == "Incheon City", "nothing found");
            Click(player, Found + "btn_Action");
            Assert.Equal("$KeyString:UI_Friend_pop_4", PopupText(player));

            Tab(player, Friend + "/obj_Navi/Requests");
            Until(player, () => Text(Friend + "/obj_Request/pnl_Send/grd_List/B_00000/obj_Disable/lbl_TeamName") == "Incheon City", "no request sent");
            Assert.Equal("1", Text(Friend + "/obj_Request/lbl_SendCount"));
        }

        [Fact]
        public void FriendlyMatchAgainstTeamsTheServerPicks()
        {
            const string Request = "root_UI/pfb_PopupFriendlyMatchRequest/pfb_PopupFriendlyMatchRequest(Clone)";
            Player player = m_start.AtLobby();
            Func<int> left = () =>
            {
                Click(player, Lobby + "/btn_FriendlyMatch");
                Until(player, () => Text(Request + "/lbl_Count") != null, "no request popup");
                return int.Parse(Text(Request + "/lbl_Count").Split('/')[0]);
            };

            // No asks for nothing.
            int before = left();
            Click(player, Request + "/btn_No");
            Until(player, () => Player.Find(Request) == null, "the popup stays");
            Assert.Equal(before, left());

            Click(player, Request + "/btn_Yes");
            string first = PopupText(player);
            Assert.Equal(before - 1, left());
            Click(player, Request + "/btn_Yes");
            string second = PopupText(player);
            Assert.StartsWith("A friendly match against ", first);
            Assert.DoesNotContain("against  is", first);
            Assert.DoesNotContain("Seoul FC", first + second);
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void SeasonNewsGoesThroughItsPagesAndCloses()
        {
            const string Season = "root_UI/pfb_SeasonInfo(Clone)";
            Player player = More(m_start, "Item12");
            Until(player, () => Player.Find(Season + "/obj_Begin") != null, "no season news");
            SeasonInfoUI news = Player.Find(Season).GetComponent<SeasonInfoUI>();

            // Next while the page plays is not taken.
            Click(player, Season + "/btn_Next");
            Assert.NotNull(Player.Find(Season + "/obj_Begin"));

            foreach (string page in new[] { "obj_Finance", "obj_ContractRetire", "obj_ContractRetire", "obj_SeasonOutlook", null })
            {
                Until(player, () => !news.IsAnimation, "the page plays on");
                Click(player, Season + "/btn_Next");
                if (page != null)
                    Until(player, () => Player.Find(Season + "/" + page) != null, "no " + page);
            }
            Until(player, () => Player.Find(Season) == null, "the news stay");

            Click(player, Lobby + "/btn_SeasonInfo");
            Until(player, () => Player.Find(Season + "/btn_Close") != null, "no season news again");
            player.Wait(0.5);
            Click(player, Season + "/btn_Close");
            Until(player, () => Player.Find(Season) == null, "close leaves them open");
        }
    }
}
