/*
 * Defines request messages for the world-cup feature, plus the coach player search response. Each
 * is a netPacketBase subclass with a fixed id from GetPacketType, a static Allocator that builds a
 * default instance, and an EncodeDecode method. That one method serves both directions: the
 * eEncodeDecode argument selects writing to or reading from the utilEncodeDecodeBuffer, and every
 * field is passed by ref, so the order of calls defines the wire layout for both sides. Request
 * ids are even and the matching response id is one higher, e.g. 0x23f6 for the search request and
 * 0x23f7 for its response.
 */
namespace contentsBase
{
    using System.Runtime.CompilerServices;
    using netCommon;
    using utilCommon;

    public class CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH : netPacketBase
    {
        /// <summary>
        /// Declared first but encoded last; the wire position comes from the EncodeDecode call
        /// order, not from where a field is declared.
        /// </summary>
        public T_stPlayerPosition m_stPlayerPosition = new T_stPlayerPosition();
        public long m_keyRoute;
        public long m_serialTeamCoach;
        public long m_serialTeamWorldcup;
        public ushort m_indexNation;
        /// <summary>
        /// The ability bounds are a pair of 32-bit floats that travel back to back, minimum before
        /// maximum.
        /// </summary>
        public float m_fMinAvgAbility;
        public float m_fMaxAvgAbility;
        /// <summary>
        /// Id 0x23f6 (9206 decimal); the search response below uses the next id, 0x23f7.
        /// </summary>
        public override int GetPacketType() => 
            0x23f6;

        /// <summary>
        /// Returns a new instance holding the declared defaults, including its own fresh position
        /// struct.
        /// </summary>
        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Encoder and decoder stay in step only while both sides make these calls in this
            // exact sequence; inserting or reordering a line shifts every later field for the
            // peer.
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeamCoach);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeamWorldcup);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_indexNation);
            netBuffer.EncodeDecode<float>(type, ref this.m_fMinAvgAbility);
            netBuffer.EncodeDecode<float>(type, ref this.m_fMaxAvgAbility);
            // The nested position struct follows the two float bounds and is the last thing read,
            // so appending new fields belongs after it.
            netBuffer.EncodeDecode<T_stPlayerPosition>(type, ref this.m_stPlayerPosition);
        }
    }

    public class CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeamOrder;
        public long m_serialTeamTo;
        /// <summary>
        /// Starts as an empty root element, so an instance whose player list is never assigned
        /// still carries a well-formed XML document.
        /// </summary>
        public string m_xmlChoicedPlayer = "<root/>";
        /// <summary>
        /// Id 0x23f8; its response CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE uses 0x23f9.
        /// </summary>
        public override int GetPacketType() => 
            0x23f8;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeamOrder);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeamTo);
            netBuffer.EncodeDecode<string>(type, ref this.m_xmlChoicedPlayer);
        }
    }

    public class CPT_WORLDCUP_UB_RQ_SQUAD : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeamWorldCup;
        /// <summary>
        /// Signed 32-bit index, unlike the ushort indexes used elsewhere in these packets.
        /// </summary>
        public int m_nTacticIdx;
        /// <summary>
        /// Id 0x23fe pairs with response id 0x23ff.
        /// </summary>
        public override int GetPacketType() => 
            0x23fe;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RQ_SQUAD();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeamWorldCup);
            netBuffer.EncodeDecode<int>(type, ref this.m_nTacticIdx);
        }
    }

    public class CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH : netPacketBase
    {
        /// <summary>
        /// The element type is named by string; each entry is a T_stWorldcupSearchedPlayer record.
        /// </summary>
        public packetVector m_vecSearchedPlayer = new packetVector("T_stWorldcupSearchedPlayer");
        public long m_keyRoute;
        public long m_serialTeam;
        public ERRORCODE_PACKET m_eErrorCode;
        public override int GetPacketType() => 
            0x23f7;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
            // Here the error code follows the route key and team serial, while the base-info,
            // schedule and squad responses put it first, so no shared header offset can be
            // assumed.
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
            netBuffer.EncodeDecode<packetVector>(type, ref this.m_vecSearchedPlayer);
        }
    }

    public class CPT_WORLDCUP_UB_RQ_BASEINFO : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// Id 0x23fa pairs with response id 0x23fb.
        /// </summary>
        public override int GetPacketType() => 
            0x23fa;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RQ_BASEINFO();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
        }
    }

    /// <summary>
    /// Same two fields and order as CPT_WORLDCUP_UB_RQ_BASEINFO, told apart only by its packet id.
    /// </summary>
    public class CPT_WORLDCUP_UB_RQ_BASEINFO_EXTEND : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// Id 0x2400 carries on the sequence after 0x23ff; the response uses 0x2401.
        /// </summary>
        public override int GetPacketType() => 
            0x2400;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RQ_BASEINFO_EXTEND();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
        }
    }

    public class CPT_WORLDCUP_UB_RQ_SCHEDULE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialGames;
        /// <summary>
        /// Created per instance so the date field is never null when EncodeDecode passes it by ref.
        /// </summary>
        public T_MINIDATETIME m_day = new T_MINIDATETIME();
        public ushort m_usRowNumber;
        public ushort m_usRowCount;
        public override int GetPacketType() => 
            0x23fc;

        public static netPacketBase Allocator() => 
            new CPT_WORLDCUP_UB_RQ_SCHEDULE();

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref this.m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref this.m_serialGames);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref this.m_day);
            // Row number and row count are ushorts, each ranging 0 to 65535; the response carries
            // the same pair plus a total.
            netBuffer.EncodeDecode<ushort>(type, ref this.m_usRowNumber);
            netBuffer.EncodeDecode<ushort>(type, ref this.m_usRowCount);
        }
    }
}
