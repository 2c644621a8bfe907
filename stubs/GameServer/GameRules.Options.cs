// Part of a plain stand-in for the game's servers: the options, each account's own. The option XML
// an account saves is what its next load returns; an account that saved none gets the world's.
using System.Collections.Generic;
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
        }
    }
}
