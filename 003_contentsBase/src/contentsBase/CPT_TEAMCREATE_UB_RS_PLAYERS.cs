/*
 * Packet carrying an ERRORCODE_PACKET value and a packetVector of player entries.
 */
using netCommon;
using utilCommon;
namespace contentsBase
{
    public class CPT_TEAMCREATE_UB_RS_PLAYERS : netPacketBase
    {
        /// <summary>
        /// No initialiser, so it holds the enum's zero value until set.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;

        public packetVector listCreateTeamPlayerInfo = new packetVector("T_stPlayerInfo");
        public override int GetPacketType() 
        {
            return (short)PACKET_TYPE.EPT_TEAMCREATE_UB_RS_PLAYERS; 
        }
        public static netPacketBase Allocator() 
        {
            return new CPT_TEAMCREATE_UB_RS_PLAYERS(); 
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The vector is encoded before the error code, the reverse of most packets here, so a
            // reader gets the list first.
            netBuffer.EncodeDecode(type, ref listCreateTeamPlayerInfo);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }

    }

}
