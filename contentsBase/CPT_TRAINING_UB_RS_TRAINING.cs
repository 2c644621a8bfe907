/*
 * Response packet that reports a training outcome: a vector of per-player results, an error code,
 * an XML skill string, the team level and experience, and several counters. Unlike the other
 * responses here, the result vector is encoded before the error code, so a reader must decode the
 * vector before it reaches the error code.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RS_TRAINING : netPacketBase
    {
        public packetVector m_vecPlayerTrainingResult	= new packetVector("T_stPlayerTrainingResult");
        public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Defaults to an empty XML root element, so the string is not null when a new instance is
		/// encoded.
		/// </summary>
		public string m_xmlSkill		= "<root/>";
		/// <summary>
		/// m_byTeamLevel and m_byRemainSkillPoint are single bytes, limited to 0 through 255. The
		/// experience and delta fields are signed 32-bit ints, encoded in declaration order.
		/// </summary>
		public byte m_byTeamLevel;
		public int m_nTeamLevelExp;
		public int m_nDeltaTeamLevelExp;
		public int m_nDeltaSkillCount;
		public byte m_byRemainSkillPoint;
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_TRAINING;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RS_TRAINING();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<packetVector>( type, ref m_vecPlayerTrainingResult );
            netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref m_eErrorCode );
            netBuffer.EncodeDecode<string>( type, ref m_xmlSkill );
            netBuffer.EncodeDecode<byte>( type, ref m_byTeamLevel );
            netBuffer.EncodeDecode<int>( type, ref m_nTeamLevelExp );
            netBuffer.EncodeDecode<int>( type, ref m_nDeltaTeamLevelExp );
            netBuffer.EncodeDecode<int>( type, ref m_nDeltaSkillCount );
            netBuffer.EncodeDecode<byte>( type, ref m_byRemainSkillPoint );
        }    
	}
}
