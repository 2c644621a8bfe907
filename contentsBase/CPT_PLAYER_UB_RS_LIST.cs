/*
 * Returns the player list split across packets. Each packet carries an error code, the total
 * packet count, this packet's number and a vector of T_stPlayerInfo entries. A receiver can use
 * the count and number together to tell when every part has arrived. Both are bytes, so one list
 * cannot span more than 255 packets.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
	public class  CPT_PLAYER_UB_RS_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;

        public byte        m_byTotalPacketCount;
        public byte        m_byPacketNum;

        public packetVector  vecPlayerInfo = new packetVector("T_stPlayerInfo");

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_LIST; }
                
        public static netPacketBase Allocator(){ return new CPT_PLAYER_UB_RS_LIST(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer  netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);

            netBuffer.EncodeDecode( type, ref m_byTotalPacketCount);
            netBuffer.EncodeDecode( type, ref m_byPacketNum);

            netBuffer.EncodeDecode( type, ref vecPlayerInfo);
        }
    }
}
