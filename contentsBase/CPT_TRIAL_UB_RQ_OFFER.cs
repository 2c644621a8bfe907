/*
 * Asks to sign a trial player into a team slot. It sends the routing key, an int slot number and a
 * ushort advertisement index, in declaration order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRIAL_UB_RQ_OFFER : netPacketBase
    {
        public long m_keyRoute;

// 팀 슬롯.
        public int m_nSlotNum;

// 입단시키고자 하는 선수.
        public ushort m_indexAdvertisement;

        override public int GetPacketType() { return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_OFFER; }
        
        public static netPacketBase Allocator() { return new CPT_TRIAL_UB_RQ_OFFER(); }
                
        override public void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_nSlotNum);
            // Sent as a ushort, so only indexes from 0 to 65535 can be expressed.
            netBuffer.EncodeDecode( type, ref m_indexAdvertisement);
        }
    }
}
