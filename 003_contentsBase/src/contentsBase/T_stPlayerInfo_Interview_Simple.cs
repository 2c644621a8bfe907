/*
 * Packs the first eight fields of T_stPlayerInfo_Interview_Detail: the serials, name, average
 * ability, status, contract kind, satisfaction and satisfaction update time. They use the same
 * types and the same order. As a result, the leading bytes of a Detail record are laid out like a
 * whole Simple record.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerInfo_Interview_Simple : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerInfo_Interview_Simple";

        public long m_serialTeam;
        public long m_serialPlayer;
        public string m_strPlayerName = string.Empty;
        public float m_fAvgAbility;
        public eStatusPlayer m_eStatusPlayer;
        public ePlayerKind m_ePlayerKind;         // 계약상태
        public byte m_bySatisfaction;                    // 선수 만족도
        public T_MINIDATETIME m_stSatisfactionLastUpdatetime = new T_MINIDATETIME();    // 선수 만족도 갱신일자

        public T_stPlayerInfo_Interview_Simple()
        {
        }

        public static object Allocator()
        {
            return new T_stPlayerInfo_Interview_Simple();
        }
        /// <summary>
        /// These eight calls mirror the first eight in
        /// T_stPlayerInfo_Interview_Detail.EncodeDecode. Changing one without the other breaks that
        /// shared prefix.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_serialTeam);
            sendBuffer.EncodeDecode(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode(type, ref m_strPlayerName);
            sendBuffer.EncodeDecode(type, ref m_fAvgAbility);
            sendBuffer.EncodeDecode(type, ref m_eStatusPlayer);
            sendBuffer.EncodeDecode(type, ref m_ePlayerKind);
            sendBuffer.EncodeDecode(type, ref m_bySatisfaction);
            sendBuffer.EncodeDecode(type, ref m_stSatisfactionLastUpdatetime);
        }
    }
}
