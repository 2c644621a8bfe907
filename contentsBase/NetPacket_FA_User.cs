/*
 * Declares three request/response packet pairs, types 4451 through 4456, for list, offer and
 * player-info exchanges keyed by m_serialFA and m_serialFAPlayer. Requests start with a route key.
 * Responses start with an error code, followed by records or packetVector lists. Each class
 * serializes through one EncodeDecode used for both writing and reading, so the sequence of calls
 * fixes the order the peer must match. A static Allocator returns a new instance typed as
 * netPacketBase.
 */
using utilCommon;
using netCommon;

// 설정
namespace contentsBase
{
    public class CPT_FA_UB_RQ_LIST : netPacketBase
    {
        public long m_keyRoute      = 0;
        public int m_serialFA       = 0;

        public override int GetPacketType()
        {
            return 4451;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_UB_RQ_LIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialFA);
        }
    }

    public class CPT_FA_UB_RS_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public T_stFA_Info      m_stFAInfo      = new T_stFA_Info();
        /// <summary>
        /// The vector receives its element type's name as a string literal. The compiler does not
        /// check this text, so it has to stay in step with the element type by hand.
        /// </summary>
        public utilCommon.packetVector m_vecFAPlayerInfo = new utilCommon.packetVector("T_stFA_PlayerInfo");

        public override int GetPacketType()
        {
            return 4452;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_UB_RS_LIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_stFAInfo);
            // The list is encoded last, after the single info record, so a reader gets the info
            // before the list.
            netBuffer.EncodeDecode(type, ref m_vecFAPlayerInfo);
        }
    }

    public class CPT_FA_UB_RQ_OFFER : netPacketBase
    {
        public long m_keyRoute          = 0;
        public int m_serialFA           = 0;
        public int m_serialFAPlayer     = 0;
        /// <summary>
        /// A 64-bit amount, wider than the int fields before it, and the last field of the offer
        /// request.
        /// </summary>
        public long m_n64BettingMoney   = 0;

        public override int GetPacketType()
        {
            return 4453;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_UB_RQ_OFFER();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialFA);
            netBuffer.EncodeDecode(type, ref m_serialFAPlayer);
            netBuffer.EncodeDecode(type, ref m_n64BettingMoney);
        }
    }

    public class CPT_FA_UB_RS_OFFER : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Uses the same string-named element type as the vector in CPT_FA_UB_RS_PLAYER_INFO. Both
        /// responses carry their list right after the error code.
        /// </summary>
        public utilCommon.packetVector m_vecBettingTeam = new utilCommon.packetVector( "T_stTrade_BettingTeam" );
        public int m_nUseFund   = 0;
        public int m_nUseCash   = 0;

        public override int GetPacketType()
        {
            return 4454;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_UB_RS_OFFER();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecBettingTeam);
            // Fund and cash amounts follow the list, so a reader must consume the whole vector
            // before reaching them.
            netBuffer.EncodeDecode(type, ref m_nUseFund);
            netBuffer.EncodeDecode(type, ref m_nUseCash);
        }
    }

    public class CPT_FA_UB_RQ_PLAYER_INFO : netPacketBase
    {
        public long m_keyRoute = 0;
        public int m_serialFA = 0;
        public int m_serialFAPlayer = 0;

        public override int GetPacketType()
        {
            return 4455;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_UB_RQ_PLAYER_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialFA);
            netBuffer.EncodeDecode(type, ref m_serialFAPlayer);
        }
    }

    public class CPT_FA_UB_RS_PLAYER_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public utilCommon.packetVector m_vecBettingTeam = new utilCommon.packetVector( "T_stTrade_BettingTeam" );

        public override int GetPacketType()
        {
            return 4456;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_UB_RS_PLAYER_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecBettingTeam);
        }
    }
}
