/*
 * Holds one team trial entry: team serial, advertisement index, trial end date, player hold end
 * date, trial count and trial number. T_stPlayerTrial also carries an m_indexAdvertisement field.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stTeamTrial : netCustomBase
    {
        public const string m_constStructName = "T_stTeamTrial";

        // 다른팀을 방출했다 
        public long m_serialTeam;
        public ushort m_indexAdvertisement;
        public T_MINIDATETIME m_dateTrialEndDate = new T_MINIDATETIME();
        public T_MINIDATETIME m_datePlayerHoldEndDate = new T_MINIDATETIME();
        public int m_nTrialCount;
        public int m_nTrialNum;

        public T_stTeamTrial()
        {
        }

        public static object Allocator()
        {
            return new T_stTeamTrial();
        }
        /// <summary>
        /// Encoded in declaration order. The two nested T_MINIDATETIME dates sit between the
        /// advertisement index and the two int counts.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_serialTeam);
            sendBuffer.EncodeDecode(type, ref m_indexAdvertisement);
            sendBuffer.EncodeDecode(type, ref m_dateTrialEndDate);
            sendBuffer.EncodeDecode(type, ref m_datePlayerHoldEndDate);
            sendBuffer.EncodeDecode(type, ref m_nTrialCount);
            sendBuffer.EncodeDecode(type, ref m_nTrialNum);
        }
    }
}
