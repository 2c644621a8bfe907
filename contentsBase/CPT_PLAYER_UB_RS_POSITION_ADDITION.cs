using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    /// Reply to adding a position; holds only the result and cash used, not the position itself.
    /// </summary>
    public class CPT_PLAYER_UB_RS_POSITION_ADDITION : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public int 	m_nUseCash;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_POSITION_ADDITION; } 
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_POSITION_ADDITION(); }
                
        // 간단한 포지션을 추가 부가. 단순히 값만 절삭 하면 되기 때문에 무사하지만 
        // 아주 가국적인 방법으로 해킹을 시도하게 되는 경우 이런 부분의 보안이 의미가 잇음.
        // 확장성을 고려해 단순히 포지션만 넘기지 않는 방식으로 처리.
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
            netBuffer.EncodeDecode( type, ref m_nUseCash);
        }
    }
}
