// Part of a plain stand-in for the game's servers: the lobby's computed replies. The attendance is
// counted once a day, with the day's reward by mail. The megaphone (CPT_MEGAPHONE_BU_NT_MESSAGE)
// tells of the trades of licence players; the client sends no request of its own for it. A team's
// offer for a free agent, once taken, is told as the FA kind: the team and the player. The season
// news, once read, are kept read for the account.
using System.Linq;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddLobbyRules()
        {
            // The day's first request counts the account's attendance, which the client's popup
            // shows (m_isUserCheck 0); a later one that day is answered as already checked.
            m_rules[typeof(CPT_MAIN_UB_RQ_ATTENDANCE)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                ((CPT_MAIN_UB_RS_ATTENDANCE)reply).m_isUserCheck = (byte)(m_world.Attend(account) ? 0 : 1);
                ((CPT_MAIN_UB_RS_ATTENDANCE)reply).m_nAccAttendance = World.Attendance(account);
            };

            // The season news read to the end: the account's own flag, which the lobby's main info
            // gives (m_eNewSeasonViewCheck), is set, so the news no longer open by themselves at
            // its logins.
            m_rules[typeof(CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK)] = (session, request, reply, account) =>
            {
                account["m_eNewSeasonViewCheck"] = 1;
                m_world.FillReply(reply, request, account);
            };

            // The lobby's new-result badge: whether the asker's team has a settled match whose
            // result it has not yet opened (its reward created, not received).
            m_rules[typeof(CPT_MATCH_UB_RQ_IS_MATCH_REWARD)] = (session, request, reply, account) =>
            {
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                ((CPT_MATCH_UB_RS_IS_MATCH_REWARD)reply).m_byIsRewarded = (byte)(m_world.Records("T_stMatchInfoSchedule").Any(x => ((long)WorldValues.Number(x["m_serialTeam_Home"]) == serialTeam || (long)WorldValues.Number(x["m_serialTeam_Away"]) == serialTeam)
                    && (string)x["m_eRewardMatchReceiveType"] == eRewardMatchReceiveType.eRewardMatchReceive_Create.ToString()) ? 1 : 0);
            };

            // A player's card; the megaphone names an FA player by his m_serialFAPlayer, whose card
            // is his licence row's player; a cup match's man of the match is asked for under his
            // national team.
            m_rules[typeof(CPT_PLAYER_UB_RQ_INFO)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var info = (CPT_PLAYER_UB_RS_INFO)reply;
                var ask = (CPT_PLAYER_UB_RQ_INFO)request;
                if (info.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == 0)
                    info.m_stPlayerInfo = m_world.NationalPlayerInfo(ask.m_serialTeam, ask.m_serialPlayer) ?? m_world.FAPlayerInfo(ask.m_serialPlayer) ?? info.m_stPlayerInfo;
            };

            m_rules[typeof(CPT_FA_UB_RQ_OFFER)] = (session, request, reply, account) =>
            {
                AnswerFAOffer((CPT_FA_UB_RQ_OFFER)request, (CPT_FA_UB_RS_OFFER)reply, account);
                CPT_MEGAPHONE_BU_NT_MESSAGE message = m_world.FAOfferMegaphone(account, ((CPT_FA_UB_RQ_OFFER)request).m_serialFAPlayer);
                if (message != null && ((CPT_FA_UB_RS_OFFER)reply).m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
                    Send(session, message);
            };
        }
    }
}
