/*
 * Defines two request/response packet pairs. Each request carries a route key and a T_stFA_Info
 * record, and each response carries an error code and the same record. Every class returns a fixed
 * type number, provides a static Allocator that returns a new instance typed as netPacketBase, and
 * serializes through one EncodeDecode used for both directions. The order of calls in EncodeDecode
 * is therefore the wire order. Each response's number is its request's number plus one.
 */
using utilCommon;
using netCommon;

// 생성
namespace contentsBase
{
    public class CPT_FA_QA_RQ_CREATE : netPacketBase
    {
        /// <summary>
        /// Zero until the caller sets it. It is written first in both request packets, ahead of the
        /// info record.
        /// </summary>
        public long m_keyRoute = 0;
        /// <summary>
        /// Created with the packet, so the field is not null before the first encode or decode.
        /// </summary>
        public T_stFA_Info m_stFAInfo = new T_stFA_Info();

        public override int GetPacketType()
		{
			return 4421;
		}
        public static netPacketBase Allocator() 
		{ 
			return new CPT_FA_QA_RQ_CREATE(); 
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
            // The decoder reads fields in exactly this sequence, so swapping these two lines
            // changes the packet layout for both sides.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_stFAInfo);
		}
	}

    public class CPT_FA_QA_RS_CREATE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public T_stFA_Info m_stFAInfo = new T_stFA_Info();

        public override int GetPacketType()
        {
            return 4422;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RS_CREATE();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Responses put the error code first, where requests put the route key.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_stFAInfo);
        }
    }

    // FA 설정
    public class CPT_FA_QA_RQ_SET : netPacketBase
    {
        public long m_keyRoute = 0;
        public T_stFA_Info m_stFAInfo = new T_stFA_Info();

        public override int GetPacketType()
        {
            return 4423;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RQ_SET();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_stFAInfo);
        }
    }

    public class CPT_FA_QA_RS_SET : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public T_stFA_Info m_stFAInfo = new T_stFA_Info();

        public override int GetPacketType()
        {
            return 4424;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_FA_QA_RS_SET();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_stFAInfo);
        }
    }
}
