// A plain stand-in for the game's match engine and match schedule servers: the live match and its
// broadcast, tactics changes during a match, and the records of a played match, computed from the
// world's schedule and the teams' players (World.Match.cs).
using System.Collections.Generic;
using System.Linq;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        /// <summary>
        /// The most a broadcast reply carries (a packet holds at most netCommon.Common
        /// MAX_PACKET_BUF_LEN bytes); the client asks for the rest from the second it ends at.
        /// </summary>
        const int BroadcastBytes = 12000;

        partial void AddMatchRules()
        {
            // The match of the key and its state now; a key of a match the engine does not have
            // (or the asker's team may not follow yet) is answered with an empty key (no live
            // match).
            m_rules[typeof(CPT_MATCH_UE_RQ_LIVEMATCH)] = (session, request, reply, account) =>
            {
                var live = (CPT_MATCH_UE_RQ_LIVEMATCH)request;
                var answer = (CPT_MATCH_UE_RS_LIVEMATCH)reply;
                m_world.FillReply(reply, request, account);
                World.Match match = m_world.FindMatch(live.m_keyMatch.GetGameSerial(), live.m_keyMatch.GetMatchSerial());
                if (match == null || !m_world.Watchable(match, TeamOf(account)))
                    answer.m_keyMatch = new T_MATCHKEY();
                else
                    answer.m_eStatusMatch = match.Status;
            };

            // The broadcast after the asked second up to the second the match has reached, or as
            // far as one reply carries.
            m_rules[typeof(CPT_MATCH_UE_RQ_BROAD)] = (session, request, reply, account) =>
            {
                var broad = (CPT_MATCH_UE_RQ_BROAD)request;
                var answer = (CPT_MATCH_UE_RS_BROAD)reply;
                m_world.FillReply(reply, request, account);
                World.Match match = m_world.FindMatch(broad.m_keyMatch.GetGameSerial(), broad.m_keyMatch.GetMatchSerial());
                if (match == null || !m_world.Watchable(match, TeamOf(account)))
                {
                    answer.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NOT_EXISTED;
                    return;
                }
                float end = match.Second;
                byte[] events = m_world.MatchEvents(match, broad.m_fBroadBeginSecond, ref end, BroadcastBytes);
                if (events.Length == 0)
                    answer.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NO_DATA_TO_SEND;
                WorldValues.FillVector(answer, typeof(CPT_MATCH_UE_RS_BROAD).GetField("m_buffer"), events.Cast<object>());
                answer.m_nBuffSize = events.Length;
                answer.m_secondStart = broad.m_fBroadBeginSecond;
                answer.m_secondEnd = end;
            };

            // A tactics change (type 2: triples of player index or 255 for the team, option and
            // value up to 100) for the asker's team in a match the engine has and that is not over,
            // kept, played from the next minute and broadcast to the asker as BROAD_INFO;
            // m_iChangeFormaitonErrorCode tells why one is refused.
            m_rules[typeof(CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS)] = (session, request, reply, account) =>
            {
                var change = (CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS)request;
                var answer = (CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS)reply;
                m_world.FillReply(reply, request, account);
                World.Match match = m_world.FindMatch(change.m_keyMatch.GetGameSerial(), change.m_keyMatch.GetMatchSerial());
                if (match == null || !m_world.Watchable(match, TeamOf(account)))
                {
                    answer.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NOT_EXISTED;
                    return;
                }
                byte[] buffer = Enumerable.Range(0, change.m_buffer.Length()).Select(i => (byte)change.m_buffer[i]).ToArray();
                int team = match.TeamIndex((long)account["m_serialTeam"]);
                bool valid = buffer.Length == change.m_nBuffSize && buffer.Length % 3 == 1 && buffer[0] == 2;
                for (int i = 1; valid && i < buffer.Length; i += 3)
                    valid = (buffer[i] == 255 || buffer[i] < 18) && buffer[i + 2] <= 100;
                if (team < 0)
                    answer.m_iChangeFormaitonErrorCode = (int)ERRORCODE_PACKET.ERRORCODE_TACTICS_UNKNOWN_TEAM;
                else if (match.Status == eStatusMatch.eStatusMatch_PlayEnd)
                    answer.m_iChangeFormaitonErrorCode = (int)ERRORCODE_PACKET.ERRORCODE_MATCH_NO_CALCULATING_AVAILABLE_NOW;
                else if (!valid)
                    answer.m_iChangeFormaitonErrorCode = (int)ERRORCODE_PACKET.ERRORCODE_TACTICS_INVALID_PLAYER;
                if (answer.m_iChangeFormaitonErrorCode != 0)
                    return;

                byte[] info = m_world.ChangeTactics(match, team, buffer.Skip(1).ToArray());
                var broadcast = new CPT_MATCH_UE_RS_BROAD_INFO { m_keyRoute = change.m_keyRoute, m_keyMatch = change.m_keyMatch, m_nBuffSize = info.Length, m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SUCCESS };
                WorldValues.FillVector(broadcast, typeof(CPT_MATCH_UE_RS_BROAD_INFO).GetField("m_buffer"), info.Cast<object>());
                Send(session, broadcast);
            };

            // The records of a played match; one not played has none.
            m_rules[typeof(CPT_MATCH_UM_RQ_MATCH_RECORD)] = (session, request, reply, account) =>
            {
                var record = (CPT_MATCH_UM_RQ_MATCH_RECORD)request;
                var answer = (CPT_MATCH_UM_RS_MATCH_RECORD)reply;
                m_world.FillReply(reply, request, account);
                // A world tour stage's is asked for by its game alone (match serial 0).
                long serialMatch = record.m_keyMatch.GetMatchSerial() != 0 ? record.m_keyMatch.GetMatchSerial() : m_world.TourMatchSerial(record.m_keyMatch.GetGameSerial());
                World.Match match = m_world.FindMatch(record.m_keyMatch.GetGameSerial(), serialMatch);
                if (match == null || !match.Played)
                {
                    answer.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NOT_EXISTED;
                    return;
                }
                // A cup match's result asks for its records alone: its reward (as a league match's
                // reward reply gives it) comes first.
                T_stMatchReward reward = match.Competition == (ushort)eGameType.eGameType_WorldCup ? m_world.CupMatchReward(match, TeamOf(account)) : null;
                if (reward != null)
                    Send(session, new CPT_MATCH_UB_RS_MATCH_RESULT_REWARD { m_keyRoute = record.m_keyRoute, m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SUCCESS, m_stMatchReward = reward });
                List<T_stMatchRecordTeam> teams;
                List<T_stMatchRecordPlayer> players;
                List<T_stMatchRecordGoals> goals;
                m_world.MatchRecords(match, out teams, out players, out goals, out answer.m_serialPlayerMOM);
                answer.m_usSeedHome = match.Seeds[0];
                answer.m_usSeedAway = match.Seeds[1];
                answer.m_serialTeamHome = match.Teams[0];
                answer.m_serialTeamAway = match.Teams[1];
                WorldValues.FillVector(answer, typeof(CPT_MATCH_UM_RS_MATCH_RECORD).GetField("m_vecRecordTeam"), teams);
                WorldValues.FillVector(answer, typeof(CPT_MATCH_UM_RS_MATCH_RECORD).GetField("m_vecRecordPlayer"), players);
                WorldValues.FillVector(answer, typeof(CPT_MATCH_UM_RS_MATCH_RECORD).GetField("m_vecRecordGoals"), goals);
            };
        }
    }
}
