using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    /// Reply to a position change; carries only the result code.
    /// </summary>
    public class CPT_PLAYER_UB_RS_POSITION_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_POSITION_CHANGE; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_POSITION_CHANGE(); }
                
        // 간단한 포지션을 변경 결과. 단순히 값만 리셋 하면 되기 때문에 무사하지만 
        // 아주 가국적인 방법으로 해킹을 시도하게 되는 경우 이런 부분의 보안이 의미가 잇음.
        // 확장성을 고려해 단순히 포지션만 넘기지 않는 방식으로 처리.
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);

        }
    }
}
