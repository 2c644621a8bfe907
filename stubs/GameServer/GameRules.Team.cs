// Part of a plain stand-in for the game's servers: the computed replies of the squad, the tactics,
// the back numbers and the player's detail, contract and skills.
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddTeamRules()
        {
            m_rules[typeof(CPT_TEAM_UB_RQ_TACTICS_UPDATE)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                ((CPT_TEAM_UB_RS_TACTICS_UPDATE)reply).m_eErrorCode = m_world.SetTactics(account, ((CPT_TEAM_UB_RQ_TACTICS_UPDATE)request).m_stTacticsTeam);
            };
        }
    }
}
