// Part of a plain stand-in for the game's servers: the options, each account's own. The option XML
// an account saves is what its next load returns; an account that saved none gets the world's. The
// Account tab shows the account's own invite code; another account's code may be entered once, and
// the code's owner gets the reward of the count it brings him to, by mail.
using System.Collections.Generic;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class GameDispatcher
    {
        /// <summary>
        /// The option XML each account saved, by its user serial.
        /// </summary>
        readonly Dictionary<long, string> m_options = new Dictionary<long, string>();

        partial void AddOptionRules()
        {
            m_rules[typeof(CPT_OPTION_UB_RQ_SAVE)] = (session, request, reply, account) =>
            {
                m_options[(long)account["m_serialUser"]] = ((CPT_OPTION_UB_RQ_SAVE)request).m_xmlOption;
                m_world.FillReply(reply, request, account);
            };

            m_rules[typeof(CPT_OPTION_UB_RQ_LOAD)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                string xmlOption;
                if (m_options.TryGetValue((long)account["m_serialUser"], out xmlOption))
                    ((CPT_OPTION_UB_RS_LOAD)reply).m_xmlOption = xmlOption;
            };

            m_rules[typeof(CPT_RECOMMAND_UB_RQ_MYINFO)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var myInfo = (CPT_RECOMMAND_UB_RS_MYINFO)reply;
                myInfo.m_strUniqueCodeString = World.InviteCode(account);
                myInfo.m_byRecommanderCount = (byte)(account["invitedBy"] == null ? 0 : 1);
                myInfo.m_byRecommandedCount = (byte)m_world.InvitedCount(account);
            };

            // A code is refused when the account entered one already, or when no other account has it.
            m_rules[typeof(CPT_RECOMMAND_UB_RQ_RECOMMAND)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                JsonObject inviter = m_world.FindAccountByInviteCode(((CPT_RECOMMAND_UB_RQ_RECOMMAND)request).m_strUniqueCodeString);
                var recommand = (CPT_RECOMMAND_UB_RS_RECOMMAND)reply;
                if (account["invitedBy"] != null)
                    recommand.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_RECOMMAND_ALREADY_INPUT_CODE;
                else if (inviter == null || inviter == account)
                    recommand.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_RECOMMAND_INVALID_USER;
                else
                {
                    account["invitedBy"] = (long)inviter["m_serialUser"];
                    m_world.RewardInviter(inviter);
                }
            };
        }
    }
}
