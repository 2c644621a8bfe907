/*
 * Requests renewal of a player's contract for a number of seasons, along with vectors of skill and
 * item entries. EncodeDecode moves the routing key, serial and season count first, then the two
 * vectors. Each vector goes through a single buffer call, the same way as the scalar fields.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_RENEW_CONTRACT : netPacketBase
    {
        // 팀 라우팅 키.
        public long         m_keyRoute;
        public long         m_serialPlayer; //계약선수 시리얼
        public int          m_nContractSeason; //재계약기간
        public packetVector m_vecSkill = new packetVector("T_stSkill_Use");//스킬 리뉴얼..
        public packetVector m_vecItem = new packetVector("T_stItem_Use");//아이템 리뉴얼.

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_RENEW_CONTRACT; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_RENEW_CONTRACT(); }
                        
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);

            netBuffer.EncodeDecode( type, ref m_serialPlayer);
            netBuffer.EncodeDecode( type, ref m_nContractSeason);

            // Skills come before items on the wire; swapping these two calls changes the order the
            // peer expects.
            netBuffer.EncodeDecode( type, ref m_vecSkill);
            netBuffer.EncodeDecode( type, ref m_vecItem);
        }
    }
}
