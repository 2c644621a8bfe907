// Part of a plain stand-in for the game's servers: the computed replies of the squad: the players a
// team creation offers, the line-up and tactics kept, a player's contract renewed and skill taught,
// a player released, his best position changed and a position added, more player places bought,
// all players' stamina recovered and a hidden talent shown, a player moved to the other squad, the
// team colours kept, and the players' records and market state the squad's views show (the back
// numbers need no rule: the generic answer keeps them).
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddTeamRules()
        {
            m_rules[typeof(CPT_TEAMCREATE_UB_RQ_PLAYERS)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                foreach (JsonObject player in m_world.OfferPlayers(account, (CPT_TEAMCREATE_UB_RQ_PLAYERS)request))
                    ((CPT_TEAMCREATE_UB_RS_PLAYERS)reply).listCreateTeamPlayerInfo.Add(m_world.BuildPlayer(player));
            };
            // The tactics of the national team the account coaches are that team's own; any other
            // are the club's.
            m_rules[typeof(CPT_TEAM_UB_RQ_TACTICS_LOAD)] = (session, request, reply, account) =>
            {
                long serialTeam = ((CPT_TEAM_UB_RQ_TACTICS_LOAD)request).m_serialTeam;
                m_world.FillReply(reply, request, account);
                if (m_world.IsCoach((long)account["m_serialTeam"], serialTeam))
                    ((CPT_TEAM_UB_RS_TACTICS_LOAD)reply).m_stTacticsTeam = m_world.NationalTactics(serialTeam);
            };
            m_rules[typeof(CPT_TEAM_UB_RQ_TACTICS_UPDATE)] = (session, request, reply, account) =>
            {
                var update = (CPT_TEAM_UB_RQ_TACTICS_UPDATE)request;
                m_world.FillReply(reply, request, account);
                ((CPT_TEAM_UB_RS_TACTICS_UPDATE)reply).m_eErrorCode = m_world.IsCoach((long)account["m_serialTeam"], update.m_serialTeam) ? m_world.SetNationalTactics(update.m_serialTeam, update.m_stTacticsTeam) : m_world.SetTactics(account, update.m_stTacticsTeam);
            };
            m_rules[typeof(CPT_PLAYER_UB_RQ_RENEW_CONTRACT)] = (session, request, reply, account) =>
            {
                var renew = (CPT_PLAYER_UB_RS_RENEW_CONTRACT)reply;
                m_world.FillReply(reply, request, account);
                renew.m_eErrorCode = m_world.RenewContract(account, (CPT_PLAYER_UB_RQ_RENEW_CONTRACT)request, out renew.m_nContractEndSeason, out renew.m_nDeposit);
            };
            m_rules[typeof(CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP)] = (session, request, reply, account) =>
            {
                var levelUp = (CPT_PLAYER_SKILL_UB_RS_LEVEL_UP)reply;
                m_world.FillReply(reply, request, account);
                levelUp.m_useCash = m_world.CashUse(eCashUseType.eCashUseType_PlayerSkill_LevelUp, 0);
                levelUp.m_eErrorCode = m_world.LevelUpSkill(account, (CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP)request, levelUp.m_useCash, out levelUp.m_deltaSkillLevel);
            };
            m_rules[typeof(CPT_PLAYER_UB_RQ_REMOVE)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                ((CPT_PLAYER_UB_RS_REMOVE)reply).m_eErrorCode = m_world.RemovePlayer(account, ((CPT_PLAYER_UB_RQ_REMOVE)request).m_serialPlayer);
            };
            m_rules[typeof(CPT_PLAYER_UB_RQ_KIND_CHANGE)] = (session, request, reply, account) =>
            {
                var change = (CPT_PLAYER_UB_RQ_KIND_CHANGE)request;
                m_world.FillReply(reply, request, account);
                ((CPT_PLAYER_UB_RS_KIND_CHANGE)reply).m_eErrorCode = m_world.ChangeKind(account, change.m_serialPlayer, change.m_ePlayerKind);
            };
            // The team colours applied are the team's own; the lobby's notice sends them back.
            m_rules[typeof(CPT_PLAYER_UB_RQ_TEAM_COLOR_SET)] = (session, request, reply, account) =>
            {
                m_world.TeamColors(account, ((CPT_PLAYER_UB_RQ_TEAM_COLOR_SET)request).m_vecProtoTeamColor);
                m_world.FillReply(reply, request, account);
            };
            m_rules[typeof(CPT_PLAYER_UB_RQ_POSITION_CHANGE)] = (session, request, reply, account) =>
            {
                var change = (CPT_PLAYER_UB_RQ_POSITION_CHANGE)request;
                m_world.FillReply(reply, request, account);
                ((CPT_PLAYER_UB_RS_POSITION_CHANGE)reply).m_eErrorCode = m_world.ChangeBestPosition(account, change.m_serialPlayer, change.m_ePositionPlayer);
            };
            m_rules[typeof(CPT_PLAYER_UB_RQ_POSITION_ADDITION)] = (session, request, reply, account) =>
            {
                var addition = (CPT_PLAYER_UB_RQ_POSITION_ADDITION)request;
                var added = (CPT_PLAYER_UB_RS_POSITION_ADDITION)reply;
                m_world.FillReply(reply, request, account);
                added.m_eErrorCode = m_world.AddPosition(account, addition.m_serialPlayer, addition.m_ePositionPlayer, out added.m_nUseCash);
            };
            AddCashUseRule(eType => eType == eCashUseType.eCashUseType_PlayerMaxCount_Increase || eType == eCashUseType.eCashUseType_Stamina_RecoveryAll, (session, request, reply, account) =>
            {
                eCashUseType eType = ((CPT_CASH_UB_RQ_USE_COMM)request).m_eCashUseType;
                m_world.FillReply(reply, request, account);
                var use = (CPT_CASH_UB_RS_USE_COMM)reply;
                if (!(eType == eCashUseType.eCashUseType_Stamina_RecoveryAll ? m_world.RecoverStamina(account, use) : m_world.UsePlayerMaxCount(account, use)))
                    use.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOCASH;
            });
            AddCashUseRule(eType => eType == eCashUseType.eCashUseType_Talent_View, (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var use = (CPT_CASH_UB_RS_USE_COMM)reply;
                use.m_eErrorCode = m_world.ShowTalent(account, (CPT_CASH_UB_RQ_USE_COMM)request, use);
            });
            // The records of the players the request lists (<P sp="serial"/>), as the squad's
            // statistic view, the card's records page and the compare ask them.
            m_rules[typeof(CPT_STATISTICS_UB_RQ_PLAYER_RECORD)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var serials = XDocument.Parse(((CPT_STATISTICS_UB_RQ_PLAYER_RECORD)request).m_xmlPlayers).Descendants("P").Select(x => (long)x.Attribute("sp"));
                Fill(((CPT_STATISTICS_UB_RS_PLAYER_RECORD)reply).m_vecRecord, m_world.PlayerRecords(serials));
            };
            m_rules[typeof(CPT_PLAYER_UB_RQ_LIST_MARKET_INFO)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                Fill(((CPT_PLAYER_UB_RS_LIST_MARKET_INFO)reply).m_vecPlayerMarketInfo, m_world.PlayersOnSale(account));
            };
        }
    }
}
