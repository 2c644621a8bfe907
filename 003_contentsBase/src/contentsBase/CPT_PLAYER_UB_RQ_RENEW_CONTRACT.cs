using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_RENEW_CONTRACT : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        public int m_nContractSeason;
        /// <summary>
        /// This is declared as a byte, not a bool, so a caller can set any value from 0 to 255.
        /// </summary>
        public byte m_bUseCash;
        public int m_nContackCash;
        public packetVector m_vecSkill = new packetVector("T_stSkill_Use");
        public packetVector m_vecItem = new packetVector("T_stItem_Use");

        public CPT_PLAYER_UB_RQ_RENEW_CONTRACT()
        {

        }

        public override int GetPacketType()
        {
            return 4207;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_RENEW_CONTRACT();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_nContractSeason);


            // The vectors are encoded here, ahead of m_bUseCash even though that field is declared
            // first; matching declaration order instead would change the layout.
            netBuffer.EncodeDecode(type, ref m_vecSkill);
            netBuffer.EncodeDecode(type, ref m_vecItem);

            netBuffer.EncodeDecode(type, ref m_bUseCash);
            netBuffer.EncodeDecode(type, ref m_nContackCash);
        }
    }
}
