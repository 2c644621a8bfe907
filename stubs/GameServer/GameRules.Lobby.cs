// Part of a plain stand-in for the game's servers: the lobby's computed replies. The megaphone
// (CPT_MEGAPHONE_BU_NT_MESSAGE) tells of the trades of licence players; the client sends no request
// of its own for it. A team's offer for a free agent, once taken, is told as the FA kind: the team
// and the player.
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddLobbyRules()
        {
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
