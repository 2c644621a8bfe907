/*
 * Holds one hall-of-fame team entry: team serial, name, nation, emblem, rank, rank value, rank
 * change, three title counts and a row number. Every numeric field except the serial is a ushort,
 * so each fits 0 to 65535.
 */
using utilCommon;

namespace contentsBase
{
    public class T_stRankTeamHallOfFame : netCustomBase
    {
        public const string m_constStructName = "T_stRankTeamHallOfFame";

        public long m_serialTeam;
        public string m_strTeamName = string.Empty;
        public ushort m_indexNation;
        public ushort m_indexEmblem;
        public ushort m_usRank;
        public ushort m_usRankValue;
        /// <summary>
        /// Unsigned, so unlike the int m_nDeltaRank of T_stRankTeamRank and T_stRankNation, this
        /// field has no negative range.
        /// </summary>
        public ushort m_usRankDelta;
        public ushort m_usTopsChmaps;
        public ushort m_usTopsRegular;
        public ushort m_usTopsFA;
        public ushort m_usRowNumber;

        public T_stRankTeamHallOfFame()
        {
        }

        public static object Allocator()
        {
            return new T_stRankTeamHallOfFame();
        }

        /// <summary>
        /// Encoded in declaration order, with the team name as the only string, second after the
        /// serial.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_serialTeam);
            sendBuffer.EncodeDecode(eType, ref m_strTeamName);
            sendBuffer.EncodeDecode(eType, ref m_indexNation);
            sendBuffer.EncodeDecode(eType, ref m_indexEmblem);
            sendBuffer.EncodeDecode(eType, ref m_usRank);
            sendBuffer.EncodeDecode(eType, ref m_usRankValue);
            sendBuffer.EncodeDecode(eType, ref m_usRankDelta);
            sendBuffer.EncodeDecode(eType, ref m_usTopsChmaps);
            sendBuffer.EncodeDecode(eType, ref m_usTopsRegular);
            sendBuffer.EncodeDecode(eType, ref m_usTopsFA);
            sendBuffer.EncodeDecode(eType, ref m_usRowNumber);
        }

        
    }
}
