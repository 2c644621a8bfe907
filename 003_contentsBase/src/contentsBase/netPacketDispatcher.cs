/*
 * Declares a dispatcher class, derived from netPacketDispatcherBase, with one public virtual
 * handler per packet name; each handler takes a socketBase client and a netPacketBase packet and
 * returns nothing. Every handler below has an empty body, so calling one on an instance whose
 * class does not override it returns at once, without reading the packet, touching the client or
 * changing any state. Behaviour comes from subclasses that override the handlers they need, and
 * virtual dispatch sends a call made through a netPacketDispatcher reference to the most-derived
 * override. The handlers share no fields, so no call order between them is needed.
 */
using UnityEngine;
using netCommon;

namespace contentsBase
{ 
    public partial class netPacketDispatcher : netPacketDispatcherBase
    {
        #region PT_MATCH_UE_RQ_BROAD_INFO
        /// <summary>
        /// A subclass override must keep this exact name and the (socketBase, netPacketBase)
        /// parameter list. Renaming this method or changing a parameter type here makes every
        /// subclass method marked override for it fail to compile.
        /// </summary>
        public virtual void ON_PT_MATCH_UE_RQ_BROAD_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UE_RQ_BROAD_INFO
    
        #region PT_MATCH_UE_RS_BROAD_INFO
        /// <summary>
        /// Nothing in this body dereferences client or packet, so a null for either passes through
        /// without an exception. An override that reads them has to do its own null checks.
        /// </summary>
        public virtual void ON_PT_MATCH_UE_RS_BROAD_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UE_RS_BROAD_INFO
    
        #region PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS
        /// <summary>
        /// The packet arrives typed as netPacketBase, so an override that needs fields of a
        /// concrete packet type must cast it itself. An "as" cast gives null on a mismatch, while a
        /// direct cast throws InvalidCastException.
        /// </summary>
        public virtual void ON_PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS
    
        #region PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS
        /// <summary>
        /// Because the return type is void, any result of handling this packet can only surface
        /// through side effects in an override, such as changed fields or a message sent on the
        /// client.
        /// </summary>
        public virtual void ON_PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS
    
        #region PT_REALEVENT_UB_RQ_LIST
        /// <summary>
        /// An override may call base.ON_PT_REALEVENT_UB_RQ_LIST, but the call runs nothing. Where
        /// the base call sits in the override, or whether it is left out, does not change the
        /// outcome.
        /// </summary>
        public virtual void ON_PT_REALEVENT_UB_RQ_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_REALEVENT_UB_RQ_LIST
    
        #region PT_REALEVENT_UB_RS_LIST
        /// <summary>
        /// Each name in an adjacent pair has its own virtual method. Overriding this one leaves
        /// ON_PT_REALEVENT_UB_RQ_LIST running the empty base body, and the reverse holds too.
        /// </summary>
        public virtual void ON_PT_REALEVENT_UB_RS_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_REALEVENT_UB_RS_LIST
    
        #region PT_REALEVENT_UB_RQ_ANSWER
        /// <summary>
        /// If a subclass declares a method with this name using "new" instead of "override", it
        /// only hides this one. Calls made through a netPacketDispatcher reference still reach this
        /// empty body.
        /// </summary>
        public virtual void ON_PT_REALEVENT_UB_RQ_ANSWER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_REALEVENT_UB_RQ_ANSWER
    
        #region PT_REALEVENT_UB_RS_ANSWER
        public virtual void ON_PT_REALEVENT_UB_RS_ANSWER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_REALEVENT_UB_RS_ANSWER
    
        #region PT_PUSH_UP_RQ_REG_DIVICEID
        /// <summary>
        /// The "virtual" modifier is what lets subclasses supply the handling. Removing it breaks
        /// every subclass that overrides this handler, because override needs a virtual, abstract
        /// or override member to replace.
        /// </summary>
        public virtual void ON_PT_PUSH_UP_RQ_REG_DIVICEID( socketBase client, netPacketBase packet){
        }
        #endregion // PT_PUSH_UP_RQ_REG_DIVICEID
    
        #region PT_PUSH_UP_RS_REG_DIVICEID
        /// <summary>
        /// Worked case: if class D derives from netPacketDispatcher and overrides only
        /// ON_PT_PUSH_UP_RQ_REG_DIVICEID, then calling this method on a D instance runs this empty
        /// body, while the RQ call on the same instance runs D's code.
        /// </summary>
        public virtual void ON_PT_PUSH_UP_RS_REG_DIVICEID( socketBase client, netPacketBase packet){
        }
        #endregion // PT_PUSH_UP_RS_REG_DIVICEID
    
        #region PT_SCOUT_UB_RQ_REGIONGROUP_INFO
        /// <summary>
        /// No field is read or written here, so concurrent or re-entrant calls cannot interfere
        /// with each other inside this body. An override that shares state across calls has to
        /// synchronise it itself.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_REGIONGROUP_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_REGIONGROUP_INFO
    
        #region PT_SCOUT_UB_RS_REGIONGROUP_INFO
        /// <summary>
        /// Each region label matches the method name without its ON_ prefix. When a packet name is
        /// added or renamed, keep the region label and the method name in step so the mapping stays
        /// readable.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RS_REGIONGROUP_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_REGIONGROUP_INFO
    
        #region PT_SCOUT_UB_RQ_LOBBY_INFO
        /// <summary>
        /// The client is passed in but this body sends nothing on it. A caller that expects a reply
        /// to follow this handler gets one only if an override sends it.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_LOBBY_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_LOBBY_INFO
    
        #region PT_SCOUT_UB_RS_LOBBY_INFO
        public virtual void ON_PT_SCOUT_UB_RS_LOBBY_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_LOBBY_INFO
    
        #region PT_SCOUT_UB_RQ_PLAYER_FIND
        /// <summary>
        /// An exception thrown by an override propagates to whatever invoked the handler, because
        /// nothing here catches it. This base body itself raises none.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_PLAYER_FIND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_PLAYER_FIND
    
        #region PT_SCOUT_UB_RS_PLAYER_FIND
        public virtual void ON_PT_SCOUT_UB_RS_PLAYER_FIND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_PLAYER_FIND
    
        #region PT_SCOUT_UB_RQ_PLAYER_FOUND
        /// <summary>
        /// These bodies neither keep nor release client or packet. Holding on to either after the
        /// handler returns is an override's own choice, and nothing here will clean it up.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_PLAYER_FOUND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_PLAYER_FOUND
    
        #region PT_SCOUT_UB_RS_PLAYER_FOUND
        public virtual void ON_PT_SCOUT_UB_RS_PLAYER_FOUND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_PLAYER_FOUND
    
        #region PT_SCOUT_UB_RQ_PLAYER_INFO
        /// <summary>
        /// A subclass can mark its override of this handler "sealed override" to stop classes
        /// further down the hierarchy from replacing it again. Without that, any deeper subclass
        /// can override it in turn.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_PLAYER_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_PLAYER_INFO
    
        #region PT_SCOUT_UB_RS_PLAYER_INFO
        public virtual void ON_PT_SCOUT_UB_RS_PLAYER_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_PLAYER_INFO
    
        #region PT_SCOUT_UB_RQ_AUCTION_REGIST
        /// <summary>
        /// Handlers are public, so code outside the dispatcher hierarchy can invoke them directly.
        /// When that happens on an instance that does not override this one, the call has no
        /// effect.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_REGIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_AUCTION_REGIST
    
        #region PT_SCOUT_UB_RS_AUCTION_REGIST
        public virtual void ON_PT_SCOUT_UB_RS_AUCTION_REGIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_AUCTION_REGIST
    
        #region PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST
        /// <summary>
        /// Overriding this handler does not require overriding any other. Each virtual slot is
        /// resolved on its own, so partial coverage of the packet set is valid C#.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST
    
        #region PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST
        public virtual void ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST
    
        #region PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER
        /// <summary>
        /// If an override of this handler touches Unity objects, Unity's rule that most of its API
        /// runs on the main thread applies. This base body makes no Unity calls.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER
    
        #region PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER
        public virtual void ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER
    
        #region PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY
        /// <summary>
        /// An override should not assume that the base has already validated or decoded the packet,
        /// since this body does neither. Any checks on the packet's contents belong in the
        /// override.
        /// </summary>
        public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY
    
        #region PT_SCOUT_UB_RS_AUCTION_DIRECTBUY
        public virtual void ON_PT_SCOUT_UB_RS_AUCTION_DIRECTBUY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UB_RS_AUCTION_DIRECTBUY
    
        #region PT_SCOUT_UA_RQ_AUCTION_REFRESH_PLAYER_RT
        /// <summary>
        /// This name carries UA where most of its neighbours carry UB. It is still an ordinary
        /// virtual handler with the same parameters and the same empty default.
        /// </summary>
        public virtual void ON_PT_SCOUT_UA_RQ_AUCTION_REFRESH_PLAYER_RT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UA_RQ_AUCTION_REFRESH_PLAYER_RT
    
        #region PT_SCOUT_UA_RS_AUCTION_REFRESH_PLAYER_RT
        /// <summary>
        /// As with the RQ handler above it, an override here gets the packet only as netPacketBase.
        /// It must narrow the type before reading packet-specific data.
        /// </summary>
        public virtual void ON_PT_SCOUT_UA_RS_AUCTION_REFRESH_PLAYER_RT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SCOUT_UA_RS_AUCTION_REFRESH_PLAYER_RT
    
        #region PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME
        /// <summary>
        /// Making this method abstract instead of virtual would force every concrete subclass to
        /// implement it and would require the class itself to be abstract. Keeping the empty
        /// virtual body avoids both.
        /// </summary>
        public virtual void ON_PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME( socketBase client, netPacketBase packet){
        }
        #endregion // PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME
    
        #region PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME
        public virtual void ON_PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME( socketBase client, netPacketBase packet){
        }
        #endregion // PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME
    
        #region PT_STATISTICS_UB_RQ_PLAYER_RECORD
        /// <summary>
        /// The parameter names client and packet are part of the signature that named-argument
        /// callers use. Renaming them breaks any call written as
        /// ON_PT_STATISTICS_UB_RQ_PLAYER_RECORD(client: x, packet: y).
        /// </summary>
        public virtual void ON_PT_STATISTICS_UB_RQ_PLAYER_RECORD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_STATISTICS_UB_RQ_PLAYER_RECORD
    
        #region PT_STATISTICS_UB_RS_PLAYER_RECORD
        public virtual void ON_PT_STATISTICS_UB_RS_PLAYER_RECORD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_STATISTICS_UB_RS_PLAYER_RECORD
    
        #region PT_INTERVIEW_UB_RQ_HISTORY_LOAD
        /// <summary>
        /// Calling this handler twice with the same arguments has no effect either time. Any guard
        /// against duplicate packets has to live in an override.
        /// </summary>
        public virtual void ON_PT_INTERVIEW_UB_RQ_HISTORY_LOAD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RQ_HISTORY_LOAD
    
        #region PT_INTERVIEW_UB_RS_HISTORY_LOAD
        public virtual void ON_PT_INTERVIEW_UB_RS_HISTORY_LOAD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RS_HISTORY_LOAD
    
        #region PT_INTERVIEW_UB_RQ_HISTORY_SAVE
        /// <summary>
        /// This body does not change the client's connection in any way. Closing or keeping the
        /// socket after the handler returns depends entirely on code outside this method.
        /// </summary>
        public virtual void ON_PT_INTERVIEW_UB_RQ_HISTORY_SAVE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RQ_HISTORY_SAVE
    
        #region PT_INTERVIEW_UB_RS_HISTORY_SAVE
        public virtual void ON_PT_INTERVIEW_UB_RS_HISTORY_SAVE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RS_HISTORY_SAVE
    
        #region PT_INTERVIEW_UB_RQ_INTERVIEW
        /// <summary>
        /// When overriding, keep the access modifier public. C# rejects an override that narrows or
        /// widens the accessibility of the virtual member it replaces.
        /// </summary>
        public virtual void ON_PT_INTERVIEW_UB_RQ_INTERVIEW( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RQ_INTERVIEW
    
        #region PT_INTERVIEW_UB_RS_INTERVIEW
        public virtual void ON_PT_INTERVIEW_UB_RS_INTERVIEW( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RS_INTERVIEW
    
        #region PT_INTERVIEW_UB_RQ_ANSWER
        /// <summary>
        /// Because the default does nothing, forgetting to override this handler in a subclass
        /// produces no compile error and no runtime error. The packet is simply left unhandled.
        /// </summary>
        public virtual void ON_PT_INTERVIEW_UB_RQ_ANSWER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RQ_ANSWER
    
        #region PT_INTERVIEW_UB_RS_ANSWER
        public virtual void ON_PT_INTERVIEW_UB_RS_ANSWER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_INTERVIEW_UB_RS_ANSWER
    
        #region PT_SKILL_UB_RQ_LEVELUP
        /// <summary>
        /// Worked case: with subclass D overriding ON_PT_SKILL_UB_RS_LEVELUP only, a call to this
        /// RQ handler on a D instance falls through to the empty body. The RS call on the same
        /// instance runs D's code.
        /// </summary>
        public virtual void ON_PT_SKILL_UB_RQ_LEVELUP( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RQ_LEVELUP
    
        #region PT_SKILL_UB_RS_LEVELUP
        public virtual void ON_PT_SKILL_UB_RS_LEVELUP( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RS_LEVELUP
    
        #region PT_SKILL_UB_RQ_USABLE
        /// <summary>
        /// An override may return early for packets it does not want. Returning at any point leaves
        /// the same state as this base body, because nothing here runs before or after the
        /// override.
        /// </summary>
        public virtual void ON_PT_SKILL_UB_RQ_USABLE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RQ_USABLE
    
        #region PT_SKILL_UB_RS_USABLE
        public virtual void ON_PT_SKILL_UB_RS_USABLE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RS_USABLE
    
        #region PT_SKILL_UB_RQ_LOAD_MINE
        /// <summary>
        /// Subclasses that inherit from an intermediate subclass get that subclass's override, not
        /// this empty body. Only when no class in the chain overrides the handler does this body
        /// run.
        /// </summary>
        public virtual void ON_PT_SKILL_UB_RQ_LOAD_MINE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RQ_LOAD_MINE
    
        #region PT_SKILL_UB_RS_LOAD_MINE
        public virtual void ON_PT_SKILL_UB_RS_LOAD_MINE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RS_LOAD_MINE
    
        #region PT_SKILL_UB_RQ_RESET
        /// <summary>
        /// The return type must stay void in any override. C# does not allow an override to change
        /// the return type of a void virtual method.
        /// </summary>
        public virtual void ON_PT_SKILL_UB_RQ_RESET( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RQ_RESET
    
        #region PT_SKILL_UB_RS_RESET
        public virtual void ON_PT_SKILL_UB_RS_RESET( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RS_RESET
    
        #region PT_SKILL_UB_RQ_USE_DOCTOR
        /// <summary>
        /// This handler has no side effects, so it is safe to invoke in tests as a no-op. A test
        /// that checks real handling needs an instance of a subclass that overrides it.
        /// </summary>
        public virtual void ON_PT_SKILL_UB_RQ_USE_DOCTOR( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RQ_USE_DOCTOR
    
        #region PT_SKILL_UB_RS_USE_DOCTOR
        public virtual void ON_PT_SKILL_UB_RS_USE_DOCTOR( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SKILL_UB_RS_USE_DOCTOR
    
        #region PT_FRIEND_UB_RQ_SEARCH
        /// <summary>
        /// Search-style handlers get no extra parameters for queries or paging. Everything an
        /// override needs has to come from the packet object or from state the override reaches
        /// itself.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_SEARCH( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_SEARCH
    
        #region PT_FRIEND_UB_RS_SEARCH
        public virtual void ON_PT_FRIEND_UB_RS_SEARCH( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_SEARCH
    
        #region PT_FRIEND_UB_RQ_OFFER
        /// <summary>
        /// An override of this handler can call other handlers on the same instance. Those calls
        /// also dispatch virtually, so they reach the subclass versions where they exist.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_OFFER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_OFFER
    
        #region PT_FRIEND_UB_RS_OFFER
        public virtual void ON_PT_FRIEND_UB_RS_OFFER( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_OFFER
    
        #region PT_FRIEND_UB_RQ_ACCEPT
        /// <summary>
        /// Nothing here records that the packet was received. If a later handler depends on an
        /// earlier one having run, that ordering has to be enforced by overrides.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_ACCEPT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_ACCEPT
    
        #region PT_FRIEND_UB_RS_ACCEPT
        public virtual void ON_PT_FRIEND_UB_RS_ACCEPT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_ACCEPT
    
        #region PT_FRIEND_UB_RQ_OFFER_CALCEL
        /// <summary>
        /// The name is used exactly as spelled, in the method, the region and any override. An
        /// override spelled differently is a new method, so C# rejects the override modifier on it.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_OFFER_CALCEL( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_OFFER_CALCEL
    
        #region PT_FRIEND_UB_RS_OFFER_CALCEL
        public virtual void ON_PT_FRIEND_UB_RS_OFFER_CALCEL( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_OFFER_CALCEL
    
        #region PT_FRIEND_UB_RQ_CANCEL
        /// <summary>
        /// This handler and ON_PT_FRIEND_UB_RQ_OFFER_CALCEL above are separate virtual members.
        /// Overriding one has no effect on the other.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_CANCEL( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_CANCEL
    
        #region PT_FRIEND_UB_RS_CANCEL
        public virtual void ON_PT_FRIEND_UB_RS_CANCEL( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_CANCEL
    
        #region PT_FRIEND_UB_RQ_LIST
        /// <summary>
        /// List-style packets arrive through the same two parameters as every other handler. Any
        /// collection inside the packet, including an empty one, is left for the override to read.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_LIST
    
        #region PT_FRIEND_UB_RS_LIST
        public virtual void ON_PT_FRIEND_UB_RS_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_LIST
    
        #region PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO
        /// <summary>
        /// A subclass override can be declared with the async modifier, but the caller then cannot
        /// await it, because the return type stays void.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO
    
        #region PT_FRIEND_UB_RS_REGULARLEAGUE_INFO
        public virtual void ON_PT_FRIEND_UB_RS_REGULARLEAGUE_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_REGULARLEAGUE_INFO
    
        #region PT_FRIEND_UB_RQ_SNS_FRIEND
        /// <summary>
        /// Since this body neither reads nor sends anything, the base class imposes no limit on how
        /// long an override may take. Slow work in an override delays whatever invoked it.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_SNS_FRIEND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_SNS_FRIEND
    
        #region PT_FRIEND_UB_RS_SNS_FRIEND
        public virtual void ON_PT_FRIEND_UB_RS_SNS_FRIEND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_SNS_FRIEND
    
        #region PT_FRIEND_UB_RQ_INVITE_FACEBOOK
        /// <summary>
        /// The default body accepts any netPacketBase instance, including one of a type unrelated
        /// to this handler's name. Only an override's own checks can reject such a packet.
        /// </summary>
        public virtual void ON_PT_FRIEND_UB_RQ_INVITE_FACEBOOK( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RQ_INVITE_FACEBOOK
    
        #region PT_FRIEND_UB_RS_INVITE_FACEBOOK
        public virtual void ON_PT_FRIEND_UB_RS_INVITE_FACEBOOK( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_UB_RS_INVITE_FACEBOOK
    
        #region PT_RECOMMAND_UB_RQ_MYINFO
        /// <summary>
        /// Each handler is an instance method, so an override can use the dispatcher's own fields.
        /// This base body touches none of them.
        /// </summary>
        public virtual void ON_PT_RECOMMAND_UB_RQ_MYINFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RECOMMAND_UB_RQ_MYINFO
    
        #region PT_RECOMMAND_UB_RS_MYINFO
        public virtual void ON_PT_RECOMMAND_UB_RS_MYINFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RECOMMAND_UB_RS_MYINFO
    
        #region PT_RECOMMAND_UB_RQ_RECOMMAND
        public virtual void ON_PT_RECOMMAND_UB_RQ_RECOMMAND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RECOMMAND_UB_RQ_RECOMMAND
    
        #region PT_RECOMMAND_UB_RS_RECOMMAND
        public virtual void ON_PT_RECOMMAND_UB_RS_RECOMMAND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RECOMMAND_UB_RS_RECOMMAND
    
        #region PT_RANK_UB_RQ_PLAYER_TOTAL
        /// <summary>
        /// Overriding this handler alone leaves ON_PT_RANK_UB_RS_PLAYER_TOTAL below at the empty
        /// default. Pairs that must be handled together both need overrides.
        /// </summary>
        public virtual void ON_PT_RANK_UB_RQ_PLAYER_TOTAL( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RQ_PLAYER_TOTAL
    
        #region PT_RANK_UB_RS_PLAYER_TOTAL
        public virtual void ON_PT_RANK_UB_RS_PLAYER_TOTAL( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RS_PLAYER_TOTAL
    
        #region PT_RANK_UB_RQ_TEAM_RANK
        public virtual void ON_PT_RANK_UB_RQ_TEAM_RANK( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RQ_TEAM_RANK
    
        #region PT_RANK_UB_RS_TEAM_RANK
        public virtual void ON_PT_RANK_UB_RS_TEAM_RANK( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RS_TEAM_RANK
    
        #region PT_RANK_UB_RQ_NATION
        /// <summary>
        /// A call through a netPacketDispatcherBase reference reaches this method only if that base
        /// type declares a matching virtual member. Otherwise the caller must hold at least a
        /// netPacketDispatcher reference.
        /// </summary>
        public virtual void ON_PT_RANK_UB_RQ_NATION( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RQ_NATION
    
        #region PT_RANK_UB_RS_NATION
        public virtual void ON_PT_RANK_UB_RS_NATION( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RS_NATION
    
        #region PT_RANK_UB_RQ_TEAM_HALLOFFAME
        public virtual void ON_PT_RANK_UB_RQ_TEAM_HALLOFFAME( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RQ_TEAM_HALLOFFAME
    
        #region PT_RANK_UB_RS_TEAM_HALLOFFAME
        public virtual void ON_PT_RANK_UB_RS_TEAM_HALLOFFAME( socketBase client, netPacketBase packet){
        }
        #endregion // PT_RANK_UB_RS_TEAM_HALLOFFAME
    
        #region PT_SHOP_UB_RQ_GOODS_BUY
        /// <summary>
        /// Any purchase processing tied to this packet name happens only in an override. The base
        /// body changes no balance, inventory or other state.
        /// </summary>
        public virtual void ON_PT_SHOP_UB_RQ_GOODS_BUY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SHOP_UB_RQ_GOODS_BUY
    
        #region PT_SHOP_UB_RS_GOODS_BUY
        public virtual void ON_PT_SHOP_UB_RS_GOODS_BUY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SHOP_UB_RS_GOODS_BUY
    
        #region PT_ITEM_UB_RQ_ITEM_LIST
        /// <summary>
        /// Exceptions thrown inside an override of this handler are not turned into a reply on the
        /// client here. Error reporting to the client must be written in the override.
        /// </summary>
        public virtual void ON_PT_ITEM_UB_RQ_ITEM_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ITEM_UB_RQ_ITEM_LIST
    
        #region PT_ITEM_UB_RS_ITEM_LIST
        public virtual void ON_PT_ITEM_UB_RS_ITEM_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ITEM_UB_RS_ITEM_LIST
    
        #region PT_CASH_UB_RQ_USE_COMM
        /// <summary>
        /// A base call inside an override of this handler is harmless at any point in the override,
        /// because this body completes immediately and returns nothing.
        /// </summary>
        public virtual void ON_PT_CASH_UB_RQ_USE_COMM( socketBase client, netPacketBase packet){
        }
        #endregion // PT_CASH_UB_RQ_USE_COMM
    
        #region PT_CASH_UB_RS_USE_COMM
        public virtual void ON_PT_CASH_UB_RS_USE_COMM( socketBase client, netPacketBase packet){
        }
        #endregion // PT_CASH_UB_RS_USE_COMM
    
        #region PT_FRIEND_POINT_RQ_USE
        /// <summary>
        /// Unlike most neighbours, this name has no UB segment. It still follows the same signature
        /// and default, so overrides treat it like any other handler.
        /// </summary>
        public virtual void ON_PT_FRIEND_POINT_RQ_USE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_POINT_RQ_USE
    
        #region PT_FRIEND_POINT_RS_USE
        public virtual void ON_PT_FRIEND_POINT_RS_USE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_FRIEND_POINT_RS_USE
    
        #region PT_MATCH_UB_RQ_MATCH_BETTING
        /// <summary>
        /// Each handler gets its own packet reference. Whether two handlers may receive the same
        /// object is up to the caller, and this body does not depend on it.
        /// </summary>
        public virtual void ON_PT_MATCH_UB_RQ_MATCH_BETTING( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UB_RQ_MATCH_BETTING
    
        #region PT_MATCH_UB_RS_MATCH_BETTING
        public virtual void ON_PT_MATCH_UB_RS_MATCH_BETTING( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UB_RS_MATCH_BETTING
    
        #region PT_MATCH_UB_RQ_MATCH_BETTING_INFO
        public virtual void ON_PT_MATCH_UB_RQ_MATCH_BETTING_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UB_RQ_MATCH_BETTING_INFO
    
        #region PT_MATCH_UB_RS_MATCH_BETTING_INFO
        public virtual void ON_PT_MATCH_UB_RS_MATCH_BETTING_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MATCH_UB_RS_MATCH_BETTING_INFO
    
        #region PT_DORMANT_UB_RQ_RETURN
        /// <summary>
        /// Because this default has no effect, a subclass that never overrides it gives the same
        /// result as one whose override does nothing. Only an override can change that.
        /// </summary>
        public virtual void ON_PT_DORMANT_UB_RQ_RETURN( socketBase client, netPacketBase packet){
        }
        #endregion // PT_DORMANT_UB_RQ_RETURN
    
        #region PT_DORMANT_UB_RS_RETURN
        public virtual void ON_PT_DORMANT_UB_RS_RETURN( socketBase client, netPacketBase packet){
        }
        #endregion // PT_DORMANT_UB_RS_RETURN
    
        #region PT_DORMANT_UB_RQ_RESERVATION
        public virtual void ON_PT_DORMANT_UB_RQ_RESERVATION( socketBase client, netPacketBase packet){
        }
        #endregion // PT_DORMANT_UB_RQ_RESERVATION
    
        #region PT_DORMANT_UB_RS_RESERVATION
        public virtual void ON_PT_DORMANT_UB_RS_RESERVATION( socketBase client, netPacketBase packet){
        }
        #endregion // PT_DORMANT_UB_RS_RESERVATION
    
        #region PT_WORLDCUP_UB_RQ_COACH_BETTING
        /// <summary>
        /// An override here may use any member reachable from client and packet. The base contract
        /// promises nothing about either beyond their declared types.
        /// </summary>
        public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_BETTING( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_COACH_BETTING
    
        #region PT_WORLDCUP_UB_RS_COACH_BETTING
        public virtual void ON_PT_WORLDCUP_UB_RS_COACH_BETTING( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_COACH_BETTING
    
        #region PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO
        public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO
    
        #region PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO
        public virtual void ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO
    
        #region PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO
        /// <summary>
        /// This handler and ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO above differ only by
        /// NATION versus NATIONS, and they are distinct virtual members with distinct overrides.
        /// </summary>
        public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO
    
        #region PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO
        public virtual void ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO
    
        #region PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH
        public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH
    
        #region PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH
        public virtual void ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH
    
        #region PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE
        /// <summary>
        /// Overrides can throw to signal a bad packet, and that exception leaves the handler for
        /// the caller. Returning quietly, as this body does, gives the caller no signal.
        /// </summary>
        public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE
    
        #region PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE
        public virtual void ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE
    
        #region PT_WORLDCUP_UB_RQ_BASEINFO
        public virtual void ON_PT_WORLDCUP_UB_RQ_BASEINFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_BASEINFO
    
        #region PT_WORLDCUP_UB_RS_BASEINFO
        public virtual void ON_PT_WORLDCUP_UB_RS_BASEINFO( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_BASEINFO
    
        #region PT_WORLDCUP_UB_RQ_SCHEDULE
        /// <summary>
        /// The two parameters give no time or sequence information, so an override that needs
        /// ordering between packets has to take it from the packet or its own state.
        /// </summary>
        public virtual void ON_PT_WORLDCUP_UB_RQ_SCHEDULE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_SCHEDULE
    
        #region PT_WORLDCUP_UB_RS_SCHEDULE
        public virtual void ON_PT_WORLDCUP_UB_RS_SCHEDULE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_SCHEDULE
    
        #region PT_WORLDCUP_UB_RQ_SQUAD
        public virtual void ON_PT_WORLDCUP_UB_RQ_SQUAD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_SQUAD
    
        #region PT_WORLDCUP_UB_RS_SQUAD
        public virtual void ON_PT_WORLDCUP_UB_RS_SQUAD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_SQUAD
    
        #region PT_WORLDCUP_UB_RQ_BASEINFO_EXTEND
        /// <summary>
        /// This handler is independent of ON_PT_WORLDCUP_UB_RQ_BASEINFO, even though the names
        /// share a prefix. An override of one is not called for the other.
        /// </summary>
        public virtual void ON_PT_WORLDCUP_UB_RQ_BASEINFO_EXTEND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RQ_BASEINFO_EXTEND
    
        #region PT_WORLDCUP_UB_RS_BASEINFO_EXTEND
        public virtual void ON_PT_WORLDCUP_UB_RS_BASEINFO_EXTEND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_WORLDCUP_UB_RS_BASEINFO_EXTEND
    
        #region PT_OPTION_UB_RQ_LOAD
        /// <summary>
        /// Any settings loaded for this packet name are read only by an override. This base body
        /// keeps no cached values between calls.
        /// </summary>
        public virtual void ON_PT_OPTION_UB_RQ_LOAD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_OPTION_UB_RQ_LOAD
    
        #region PT_OPTION_UB_RS_LOAD
        public virtual void ON_PT_OPTION_UB_RS_LOAD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_OPTION_UB_RS_LOAD
    
        #region PT_OPTION_UB_RQ_SAVE
        /// <summary>
        /// Because the default saves nothing, calling this handler on an instance that does not
        /// override it leaves any stored settings unchanged.
        /// </summary>
        public virtual void ON_PT_OPTION_UB_RQ_SAVE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_OPTION_UB_RQ_SAVE
    
        #region PT_OPTION_UB_RS_SAVE
        public virtual void ON_PT_OPTION_UB_RS_SAVE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_OPTION_UB_RS_SAVE
    
        #region PT_OPTION_UB_REP_LANGUAGE_CHANGE
        /// <summary>
        /// This name carries REP and, unlike most neighbours, no second handler with a matching
        /// name follows it. The same signature and empty default apply.
        /// </summary>
        public virtual void ON_PT_OPTION_UB_REP_LANGUAGE_CHANGE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_OPTION_UB_REP_LANGUAGE_CHANGE
    
        #region PT_BILLING_UB_RQ_ITEM_BUY
        /// <summary>
        /// Only this single name follows for this prefix, and its default body does nothing. Any
        /// handling for it lives entirely in a subclass override.
        /// </summary>
        public virtual void ON_PT_BILLING_UB_RQ_ITEM_BUY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_BILLING_UB_RQ_ITEM_BUY
    
        #region PT_MEGAPHONE_BU_NT_MESSAGE
        /// <summary>
        /// This name carries BU and NT rather than UB with RQ or RS, but it is dispatched the same
        /// way, through the same two parameters.
        /// </summary>
        public virtual void ON_PT_MEGAPHONE_BU_NT_MESSAGE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_MEGAPHONE_BU_NT_MESSAGE
    
        #region PT_SPONSOR_UB_RQ_SPONSOR_LIST
        /// <summary>
        /// Sponsor handlers form a long run of adjacent pairs. Each pair member is overridden
        /// independently, and any it leaves alone stays a no-op.
        /// </summary>
        public virtual void ON_PT_SPONSOR_UB_RQ_SPONSOR_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_SPONSOR_LIST
    
        #region PT_SPONSOR_UB_RS_SPONSOR_LIST
        public virtual void ON_PT_SPONSOR_UB_RS_SPONSOR_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_SPONSOR_LIST
    
        #region PT_SPONSOR_UB_RQ_SPONSOR_SELECT
        public virtual void ON_PT_SPONSOR_UB_RQ_SPONSOR_SELECT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_SPONSOR_SELECT
    
        #region PT_SPONSOR_UB_RS_SPONSOR_SELECT
        public virtual void ON_PT_SPONSOR_UB_RS_SPONSOR_SELECT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_SPONSOR_SELECT
    
        #region PT_SPONSOR_UB_RQ_MISSION_LIST
        public virtual void ON_PT_SPONSOR_UB_RQ_MISSION_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_MISSION_LIST
    
        #region PT_SPONSOR_UB_RS_MISSION_LIST
        /// <summary>
        /// Whatever list the packet holds is not inspected here. An override must handle an empty
        /// list itself, since this body places no rule on one.
        /// </summary>
        public virtual void ON_PT_SPONSOR_UB_RS_MISSION_LIST( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_MISSION_LIST
    
        #region PT_SPONSOR_UB_RQ_MISSION_UPDATE
        public virtual void ON_PT_SPONSOR_UB_RQ_MISSION_UPDATE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_MISSION_UPDATE
    
        #region PT_SPONSOR_UB_RS_MISSION_UPDATE
        public virtual void ON_PT_SPONSOR_UB_RS_MISSION_UPDATE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_MISSION_UPDATE
    
        #region PT_SPONSOR_UB_RQ_MISSION_REWARD
        public virtual void ON_PT_SPONSOR_UB_RQ_MISSION_REWARD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_MISSION_REWARD
    
        #region PT_SPONSOR_UB_RS_MISSION_REWARD
        /// <summary>
        /// Granting any reward tied to this packet happens only in an override. Calling this base
        /// body any number of times grants nothing.
        /// </summary>
        public virtual void ON_PT_SPONSOR_UB_RS_MISSION_REWARD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_MISSION_REWARD
    
        #region PT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT
        public virtual void ON_PT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT
    
        #region PT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT
        public virtual void ON_PT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT
    
        #region PT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD
        public virtual void ON_PT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD
    
        #region PT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD
        /// <summary>
        /// Calling this handler again with the same packet is harmless here. An override that
        /// grants something must guard against repeats itself.
        /// </summary>
        public virtual void ON_PT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD
    
        #region PT_SPONSOR_UB_RQ_MISSION_ADD
        public virtual void ON_PT_SPONSOR_UB_RQ_MISSION_ADD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_MISSION_ADD
    
        #region PT_SPONSOR_UB_RS_MISSION_ADD
        public virtual void ON_PT_SPONSOR_UB_RS_MISSION_ADD( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_MISSION_ADD
    
        #region PT_SPONSOR_UB_RQ_MISSION_REPLAY
        public virtual void ON_PT_SPONSOR_UB_RQ_MISSION_REPLAY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RQ_MISSION_REPLAY
    
        #region PT_SPONSOR_UB_RS_MISSION_REPLAY
        public virtual void ON_PT_SPONSOR_UB_RS_MISSION_REPLAY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_SPONSOR_UB_RS_MISSION_REPLAY
    
        #region PT_ABIL_EXPAND_UB_RQ_PLAYER_LIST_EXPAND
        /// <summary>
        /// Handlers added at the end of the class, like this group, follow the same pattern: a
        /// region named after the packet and a public virtual void method with the ON_ prefix and
        /// the same two parameters.
        /// </summary>
        public virtual void ON_PT_ABIL_EXPAND_UB_RQ_PLAYER_LIST_EXPAND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ABIL_EXPAND_UB_RQ_PLAYER_LIST_EXPAND
    
        #region PT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND
        public virtual void ON_PT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND
    
        #region PT_ABIL_EXPAND_UB_RQ_EXP
        public virtual void ON_PT_ABIL_EXPAND_UB_RQ_EXP( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ABIL_EXPAND_UB_RQ_EXP
    
        #region PT_ABIL_EXPAND_UB_RS_EXP
        /// <summary>
        /// An override here receives the packet only as its base type, so it must narrow the type
        /// before reading any value it carries.
        /// </summary>
        public virtual void ON_PT_ABIL_EXPAND_UB_RS_EXP( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ABIL_EXPAND_UB_RS_EXP
    
        #region PT_ABIL_EXPAND_UB_RQ_UPDATE
        public virtual void ON_PT_ABIL_EXPAND_UB_RQ_UPDATE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ABIL_EXPAND_UB_RQ_UPDATE
    
        #region PT_ABIL_EXPAND_UB_RS_UPDATE
        public virtual void ON_PT_ABIL_EXPAND_UB_RS_UPDATE( socketBase client, netPacketBase packet){
        }
        #endregion // PT_ABIL_EXPAND_UB_RS_UPDATE
    
        #region PT_XXXX_XX_XX_XXXX
        /// <summary>
        /// This handler has the same signature and empty default as the others. A subclass can
        /// override it like any of them.
        /// </summary>
        public virtual void ON_PT_XXXX_XX_XX_XXXX( socketBase client, netPacketBase packet){
        }
        #endregion // PT_XXXX_XX_XX_XXXX
    
        #region PT_YYYY_YY_YY_YYYY
        /// <summary>
        /// Like ON_PT_XXXX_XX_XX_XXXX above, this handler does nothing until a subclass overrides
        /// it. When the packet set grows, new handlers follow the same region and signature
        /// pattern.
        /// </summary>
        public virtual void ON_PT_YYYY_YY_YY_YYYY( socketBase client, netPacketBase packet){
        }
        #endregion // PT_YYYY_YY_YY_YYYY
    }
}
