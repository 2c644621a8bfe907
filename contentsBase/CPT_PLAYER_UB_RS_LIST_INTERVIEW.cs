/*
 * Returns the interview list in parts, with the same layout as the player list reply: an error
 * code, a byte total count, a byte packet number and a vector. Only the vector's element name
 * differs, T_stPlayerInfo_Interview. Any change to the call order here must be mirrored on the
 * peer.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
	public class  CPT_PLAYER_UB_RS_LIST_INTERVIEW : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;

        public byte        m_byTotalPacketCount;
        public byte        m_byPacketNum;

        public packetVector  vecPlayerInfo = new packetVector("T_stPlayerInfo_Interview");

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_LIST_INTERVIEW; }
                
        public static netPacketBase Allocator(){ return new CPT_PLAYER_UB_RS_LIST_INTERVIEW(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer  netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);

            netBuffer.EncodeDecode( type, ref m_byTotalPacketCount);
            netBuffer.EncodeDecode( type, ref m_byPacketNum);

            netBuffer.EncodeDecode( type, ref vecPlayerInfo);
        }
    }
}
