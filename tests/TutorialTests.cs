using player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tutorial of a new account's team creation: each page shows its step, and a click on the
    /// tutorial's box moves on to the next one; once the team is founded it ends, and the back key
    /// works again.
    /// </summary>
    [Collection("GameServer")]
    public class TutorialTests
    {
        const string Intro = StartFixture.Intro;
        const string Foundation = "root_UI/pfb_Foundation(Clone)";
        const string Tutorial = "root_UI/pfb_Tutorial(Clone)";
        const string Box = Tutorial + "/btn_Box";
        const string Text = Tutorial + "/gob_Pool/TutorialItem(Clone)/lbl_Dsscription";

        readonly StartFixture m_start;

        public TutorialTests(StartFixture start)
        {
            m_start = start;
        }

        static bool Shows(string strKey)
        {
            GameObject label = Player.Find(Text);
            return label != null && label.GetComponent<UILabel>().text.Contains("$KeyString:" + strKey);
        }

        [Fact]
        public void NewTeamsCreationShowsTheTutorialUntilTheTeamIsFounded()
        {
            Player player = m_start.AtIntro();
            Assert.True(player.Execute("type " + StartFixture.InputID + " tut01"));
            Assert.True(player.Execute("type " + StartFixture.InputPassword + " tut01"));
            Assert.True(player.Execute("click " + Intro + "/pnl_Develop/btn_CreateAccount"));
            Assert.True(player.WaitUntil(() => Player.Find(StartFixture.ErrorPopup) != null, 30), "no account popup:\n" + StartFixture.Dump());
            player.Wait(0.5);
            Assert.True(player.Execute("click " + StartFixture.ErrorPopup + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation) != null, 60), "no team creation:\n" + StartFixture.Dump());

            // The nation page: the welcome points at the nation, a click at the Next button, the
            // next click closes the box.
            Assert.True(player.WaitUntil(() => Shows("UI_Sponsor_tutorial_94"), 10), "no tutorial:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Box));
            Assert.True(player.WaitUntil(() => Shows("UI_Sponsor_tutorial_96"), 10), "no next step:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Box));
            Assert.True(player.WaitUntil(() => Player.Find(Box) == null && Player.Find(Text) == null, 10), "the box stays:\n" + StartFixture.Dump());

            // The team page starts its own step; a click moves on to the formation.
            Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Assert.True(player.WaitUntil(() => Shows("UI_Sponsor_tutorial_97"), 10), "no team page step:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Box));
            Assert.True(player.WaitUntil(() => Shows("tutorial_CreatetemaNew_formation_4"), 10), "no formation step:\n" + StartFixture.Dump());

            // The team founded, the lobby has no tutorial, and the back key closes its attendance
            // popup.
            const string Attendance = "root_UI/pfb_LoginCheck(Clone)";
            Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation + "/pnl_CoachSetting") != null, 10), "no coach page:\n" + StartFixture.Dump());
            Assert.True(player.Execute("type " + Foundation + "/pnl_CoachSetting/inp_TeamName Mokpo FC"));
            Assert.True(player.Execute("click " + Foundation + "/pnl_CoachSetting/btn_Create"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation + "/pfb_Popup_Confirm(Clone)") != null, 30), "no team popup:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Foundation + "/pfb_Popup_Confirm(Clone)/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Attendance) != null, 60), "no lobby:\n" + StartFixture.Dump());
            Assert.Null(Player.Find(Tutorial));
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => Player.Find(Attendance) == null, 10), "the back key does nothing:\n" + StartFixture.Dump());
            StartFixture.ReadSeasonNews(player);
        }
    }
}
