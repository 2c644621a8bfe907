/*
 * Adds empty virtual handlers to the partial netPacketDispatcher, one per packet type. They cover
 * request and response traffic for the main screen, advert popups, player skills, trials, the
 * trade market, the multi trade market and single tour matches. Each takes the socket the packet
 * came on and the packet typed as netPacketBase, so an override must cast to the concrete packet
 * class before reading any field. Without an override the body is empty, and the packet produces
 * no response and no error.
 */
using netCommon;

namespace contentsBase
{
    /// <summary>
    /// Handlers that Initialize registers and that no other part of the class declares; like the
    /// others they do nothing until the client overrides them.
    /// </summary>
    public partial class netPacketDispatcher : netPacketDispatcherBase
    {
        /// <summary>
        /// RQ and RS handlers share one class, so a single dispatcher type covers both directions.
        /// Only the handlers that are overridden do anything.
        /// </summary>
        public virtual void ON_PT_MAIN_UB_RQ_SNSINFO(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RS_SNSINFO(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RQ_ATTENDANCE(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RS_ATTENDANCE(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RQ_ONLYONE(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RS_ONLYONE(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RQ_NEWSEASON_VIEW(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW(socketBase client, netPacketBase packet) { }
        /// <summary>
        /// Responses _02 and _03 have no request handler of their own in this list. The single
        /// NEWSEASON_VIEW request handler shares their name stem.
        /// </summary>
        public virtual void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_02(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_03(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_AD_UB_RQ_POPUP_LIST(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_AD_UB_RS_POPUP_LIST(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_TRIAL_UB_RQ_CREATE_VIP(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_TRIAL_UB_RS_CREATE_VIP(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_TRIAL_UB_RQ_LIST_VIP(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_TRIAL_UB_RS_LIST_VIP(socketBase client, netPacketBase packet) { }
        /// <summary>
        /// Only this pair carries UA rather than UB. Override it by its exact name as written,
        /// because C# matches an override by method name and signature.
        /// </summary>
        public virtual void ON_PT_TRADE_MARKET_UA_RQ_PLAYER_INFO_RT(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_TRADE_MARKET_UA_RS_PLAYER_INFO_RT(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MULTI_TRADE_MARKET_UB_RQ_REGIST(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MULTI_TRADE_MARKET_UB_RS_REGIST(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MULTI_TRADE_MARKET_UB_RQ_OFFER(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MULTI_TRADE_MARKET_UB_RS_OFFER(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MULTI_TRADE_MARKET_UB_RQ_LIST(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MULTI_TRADE_MARKET_UB_RS_LIST(socketBase client, netPacketBase packet) { }
        /// <summary>
        /// The single tour handlers come as four RQ/RS pairs: match, info, reward and use-item.
        /// Each override sees only netPacketBase until it casts.
        /// </summary>
        public virtual void ON_PT_MATCH_UB_RQ_MATCH_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RS_MATCH_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RQ_INFO_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RS_INFO_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RQ_REWARD_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RS_REWARD_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
        public virtual void ON_PT_MATCH_UB_RS_USEITEM_SINGLE_TOUR(socketBase client, netPacketBase packet) { }
    }
}
