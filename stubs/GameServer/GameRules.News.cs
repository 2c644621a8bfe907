// Part of a plain stand-in for the game's servers: the computed replies of the interview, the club
// news (real-time events) and the mailbox (World.News.cs). An interview costs one of the team's
// interviews and names the interview it invoked, whose answer pays its reward and is kept in the
// player's history, where the coach may keep it; a club news answer is kept with the team's own
// events and pays its reward; a claimed mail leaves the world and pays its contents, and a random
// player ticket brings the team a player.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddNewsRules()
        {
            m_rules[typeof(CPT_INTERVIEW_UB_RQ_HISTORY_LOAD)] = (session, request, reply, account) =>
            {
                var result = (CPT_INTERVIEW_UB_RS_HISTORY_LOAD)reply;
                List<object> history;
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = m_world.InterviewHistory(account, ((CPT_INTERVIEW_UB_RQ_HISTORY_LOAD)request).m_serialPlayer, out result.m_byInterviewCount, out result.m_dateLastUpdate, out history);
                WorldValues.FillVector(result, typeof(CPT_INTERVIEW_UB_RS_HISTORY_LOAD).GetField("m_vecHistory"), history);
            };

            m_rules[typeof(CPT_INTERVIEW_UB_RQ_INTERVIEW)] = (session, request, reply, account) =>
            {
                var result = (CPT_INTERVIEW_UB_RS_INTERVIEW)reply;
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = m_world.Interview(account, ((CPT_INTERVIEW_UB_RQ_INTERVIEW)request).m_serialPlayer, out result.m_indexInvoked, out result.m_byInterviewCount, out result.m_dateLastUpdate, out result.m_InterviewAnswerKey);
            };

            m_rules[typeof(CPT_INTERVIEW_UB_RQ_ANSWER)] = (session, request, reply, account) =>
            {
                var answer = (CPT_INTERVIEW_UB_RQ_ANSWER)request;
                var result = (CPT_INTERVIEW_UB_RS_ANSWER)reply;
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = m_world.AnswerInterview(account, answer.m_serialPlayer, answer.m_indexInvoked, answer.m_InterviewAnswerKey, answer.m_byAnswerNumber, out result.m_stAnswered, out result.m_nRewardCost);
            };

            m_rules[typeof(CPT_INTERVIEW_UB_RQ_HISTORY_SAVE)] = (session, request, reply, account) =>
            {
                var save = (CPT_INTERVIEW_UB_RQ_HISTORY_SAVE)request;
                m_world.FillReply(reply, request, account);
                ((CPT_INTERVIEW_UB_RS_HISTORY_SAVE)reply).m_eErrorCode = m_world.SaveInterview(account, save.m_serialPlayer, save.m_indexInterview, save.m_dateInterview, save.m_byIsSave);
            };

            // The team's own events, each with the team's answer, and their talkers.
            m_rules[typeof(CPT_REALEVENT_UB_RQ_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                WorldValues.FillVector(reply, typeof(CPT_REALEVENT_UB_RS_LIST).GetField("m_vecInfo"), m_world.Build(typeof(T_stRealEventInfo), m_world.RealEvents(account)));
                WorldValues.FillVector(reply, typeof(CPT_REALEVENT_UB_RS_LIST).GetField("m_vecTalker"), m_world.Build(typeof(T_stRealEventTalker), m_world.RealEventTalkers(account)));
            };

            m_rules[typeof(CPT_REALEVENT_UB_RQ_ANSWER)] = (session, request, reply, account) =>
            {
                var answer = (CPT_REALEVENT_UB_RQ_ANSWER)request;
                var result = (CPT_REALEVENT_UB_RS_ANSWER)reply;
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = m_world.AnswerRealEvent(account, answer.m_serialRealEvent, answer.m_byEventStep, answer.m_byAnswerNumber, out result.m_n64RemainFund);
            };

            m_rules[typeof(CPT_POST_UB_RQ_POP)] = (session, request, reply, account) =>
            {
                List<long> popped = m_world.PopPosts(account, ((CPT_POST_UB_RQ_POP)request).m_serialPost);
                m_world.FillReply(reply, request, account);
                if (popped == null)
                    ((CPT_POST_UB_RS_POP)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER;
                else
                    WorldValues.FillVector(reply, typeof(CPT_POST_UB_RS_POP).GetField("m_vecSuccessPost"), popped.Cast<object>());
            };

            m_rules[typeof(CPT_POST_UB_RQ_POP_RANDOM_PLAYER)] = (session, request, reply, account) =>
            {
                var result = (CPT_POST_UB_RS_POP_RANDOM_PLAYER)reply;
                JsonObject player;
                m_world.FillReply(reply, request, account);
                result.m_eErrorCode = m_world.PopRandomPlayer(account, ((CPT_POST_UB_RQ_POP_RANDOM_PLAYER)request).m_indexItem, out player);
                if (player != null)
                    result.m_stPlayerInfo = m_world.BuildPlayer(player);
            };
        }
    }
}
