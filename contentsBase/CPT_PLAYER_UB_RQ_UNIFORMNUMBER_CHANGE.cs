/*
 * Submits uniform number changes as a vector of T_stPlayerUniformNumber entries after the routing
 * key, so several entries can travel in one request. A single buffer call encodes or decodes the
 * whole vector.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE : netPacketBase
    {
        // 팀 라우팅 키.
        public long       	        m_keyRoute;
        public packetVector         m_vecPlayerUniformNumber = new packetVector("T_stPlayerUniformNumber");

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_vecPlayerUniformNumber);
        }
    }
}
