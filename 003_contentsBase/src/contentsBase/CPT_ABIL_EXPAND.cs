/*
 * Defines three request/response packet pairs for expanded player abilities: listing a team's
 * values, spending material players for ability experience, and saving one player's settings. Each
 * class returns its own PACKET_TYPE from GetPacketType and offers a static Allocator that builds
 * an instance with default fields. Each lists its fields in EncodeDecode, which both encodes and
 * decodes, depending on type. The order of the calls in EncodeDecode is the wire layout, so both
 * ends must list the same fields in the same order. Every response opens with its error code, then
 * m_keyRoute, which every packet here carries.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Asks for the expanded abilities of a team's players.
    /// </summary>
    public class CPT_ABIL_EXPAND_UB_RQ_PLAYER_LIST_EXPAND : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ABIL_EXPAND_UB_RQ_PLAYER_LIST_EXPAND;
        }

        /// <summary>
        /// Every Allocator here has this shape: no arguments, and a new default instance typed as
        /// the base class.
        /// </summary>
        public static netPacketBase Allocator()
        {
            return new CPT_ABIL_EXPAND_UB_RQ_PLAYER_LIST_EXPAND();
        }

        /// <summary>
        /// Two longs, route key then team serial. When type selects decoding, the same calls
        /// overwrite these fields through their refs.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }

    /// <summary>
    /// The expanded abilities of a team's players, one T_stPlayerAbilityExpand each.
    /// </summary>
    public class CPT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// Built at construction with T_stPlayerAbilityExpand named as its element type, so the
        /// field is never null when EncodeDecode passes it by reference.
        /// </summary>
        public packetVector m_vecPlayerAbilityExpand = new packetVector("T_stPlayerAbilityExpand");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code is encoded on every outcome, so the response layout is the same
            // whether or not the request succeeded.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecPlayerAbilityExpand);
        }
    }

    /// <summary>
    /// Tutoring: the target player takes ability experience from up to five material players (0 = empty slot).
    /// </summary>
    public class CPT_ABIL_EXPAND_UB_RQ_EXP : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The player who gains the experience; the five material serials follow it on the wire.
        /// </summary>
        public long m_serialPlayer;
        public long m_serialPlayerRes1;
        public long m_serialPlayerRes2;
        public long m_serialPlayerRes3;
        public long m_serialPlayerRes4;
        public long m_serialPlayerRes5;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ABIL_EXPAND_UB_RQ_EXP;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ABIL_EXPAND_UB_RQ_EXP();
        }

        /// <summary>
        /// All five slots are always encoded, empty ones included. This request therefore always
        /// holds seven longs, however many materials are used.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_serialPlayerRes1);
            netBuffer.EncodeDecode(type, ref m_serialPlayerRes2);
            netBuffer.EncodeDecode(type, ref m_serialPlayerRes3);
            netBuffer.EncodeDecode(type, ref m_serialPlayerRes4);
            netBuffer.EncodeDecode(type, ref m_serialPlayerRes5);
        }
    }

    /// <summary>
    /// Tutoring result: the money it cost and the bonus experience gained per ability group.
    /// </summary>
    public class CPT_ABIL_EXPAND_UB_RS_EXP : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialPlayer;
        /// <summary>
        /// The money spent is an int, narrower than the long serials before it.
        /// </summary>
        public int m_nUseMoney;
        public int m_nAttExp;
        public int m_nDefExp;
        public int m_nPhyExp;
        public int m_nMenExp;
        public int m_nGkExp;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ABIL_EXPAND_UB_RS_EXP;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ABIL_EXPAND_UB_RS_EXP();
        }

        /// <summary>
        /// Experience goes in the order attack, defence, physical, mental, goalkeeper. RQ_UPDATE
        /// sends its goalkeeper group first, so any code that maps one packet onto the other has to
        /// reorder.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_nUseMoney);
            netBuffer.EncodeDecode(type, ref m_nAttExp);
            netBuffer.EncodeDecode(type, ref m_nDefExp);
            netBuffer.EncodeDecode(type, ref m_nPhyExp);
            netBuffer.EncodeDecode(type, ref m_nMenExp);
            netBuffer.EncodeDecode(type, ref m_nGkExp);
        }
    }

    /// <summary>
    /// Saves a player's personal ability settings.
    /// </summary>
    public class CPT_ABIL_EXPAND_UB_RQ_UPDATE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        /// <summary>
        /// Thirty settings follow in five groups of six: goalkeeper, attack, defence, physical,
        /// mental. Each is a byte, so every value lies between 0 and 255.
        /// </summary>
        public byte m_ab_gk_Reflex;
        public byte m_ab_gk_Command;
        public byte m_ab_gk_GoalKick;
        public byte m_ab_gk_OneOnOne;
        public byte m_ab_gk_Handling;
        public byte m_ab_gk_ArialAbility;
        public byte m_ab_att_Pass;
        public byte m_ab_att_Cross;
        public byte m_ab_att_Shoot;
        public byte m_ab_att_OffTheBall;
        public byte m_ab_att_Dribble;
        public byte m_ab_att_Touch;
        public byte m_ab_def_Pressure;
        public byte m_ab_def_Marking;
        public byte m_ab_def_Positioning;
        public byte m_ab_def_Tackle;
        public byte m_ab_def_Intercept;
        public byte m_ab_def_Concentration;
        public byte m_ab_phy_Speed;
        public byte m_ab_phy_Accel;
        public byte m_ab_phy_Agility;
        public byte m_ab_phy_Balance;
        public byte m_ab_phy_Stamina;
        public byte m_ab_phy_Jump;
        public byte m_ab_men_Creativity;
        public byte m_ab_men_Vision;
        public byte m_ab_men_Determination;
        public byte m_ab_men_Decision;
        public byte m_ab_men_Aggressive;
        public byte m_ab_men_Influence;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ABIL_EXPAND_UB_RQ_UPDATE;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ABIL_EXPAND_UB_RQ_UPDATE();
        }

        /// <summary>
        /// The layout is two longs, then the thirty bytes in field order. Inserting a setting
        /// anywhere shifts every later byte on the wire for both ends.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_ab_gk_Reflex);
            netBuffer.EncodeDecode(type, ref m_ab_gk_Command);
            netBuffer.EncodeDecode(type, ref m_ab_gk_GoalKick);
            netBuffer.EncodeDecode(type, ref m_ab_gk_OneOnOne);
            netBuffer.EncodeDecode(type, ref m_ab_gk_Handling);
            netBuffer.EncodeDecode(type, ref m_ab_gk_ArialAbility);
            netBuffer.EncodeDecode(type, ref m_ab_att_Pass);
            netBuffer.EncodeDecode(type, ref m_ab_att_Cross);
            netBuffer.EncodeDecode(type, ref m_ab_att_Shoot);
            netBuffer.EncodeDecode(type, ref m_ab_att_OffTheBall);
            netBuffer.EncodeDecode(type, ref m_ab_att_Dribble);
            netBuffer.EncodeDecode(type, ref m_ab_att_Touch);
            netBuffer.EncodeDecode(type, ref m_ab_def_Pressure);
            netBuffer.EncodeDecode(type, ref m_ab_def_Marking);
            netBuffer.EncodeDecode(type, ref m_ab_def_Positioning);
            netBuffer.EncodeDecode(type, ref m_ab_def_Tackle);
            netBuffer.EncodeDecode(type, ref m_ab_def_Intercept);
            netBuffer.EncodeDecode(type, ref m_ab_def_Concentration);
            netBuffer.EncodeDecode(type, ref m_ab_phy_Speed);
            netBuffer.EncodeDecode(type, ref m_ab_phy_Accel);
            netBuffer.EncodeDecode(type, ref m_ab_phy_Agility);
            netBuffer.EncodeDecode(type, ref m_ab_phy_Balance);
            netBuffer.EncodeDecode(type, ref m_ab_phy_Stamina);
            netBuffer.EncodeDecode(type, ref m_ab_phy_Jump);
            netBuffer.EncodeDecode(type, ref m_ab_men_Creativity);
            netBuffer.EncodeDecode(type, ref m_ab_men_Vision);
            netBuffer.EncodeDecode(type, ref m_ab_men_Determination);
            netBuffer.EncodeDecode(type, ref m_ab_men_Decision);
            netBuffer.EncodeDecode(type, ref m_ab_men_Aggressive);
            netBuffer.EncodeDecode(type, ref m_ab_men_Influence);
        }
    }

    /// <summary>
    /// The saved ability settings, as T_stPlayerAbilityExpand entries.
    /// </summary>
    public class CPT_ABIL_EXPAND_UB_RS_UPDATE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// Same layout as RS_PLAYER_LIST_EXPAND: error code, route key, then a vector of the same
        /// element type.
        /// </summary>
        public packetVector m_vecPlayerAbilityExpand = new packetVector("T_stPlayerAbilityExpand");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ABIL_EXPAND_UB_RS_UPDATE;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ABIL_EXPAND_UB_RS_UPDATE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecPlayerAbilityExpand);
        }
    }
}
