/*
 * Holds one team ranking row: team serial, name, nation, emblem and level, rank in category,
 * ranked value, row number, rank change, fame, and an SNS vendor with a unique id string. Rank,
 * row, change and fame are ints, so they can go beyond the ushort range and the change can be
 * negative.
 */
using utilCommon;


namespace contentsBase
{
    public class T_stRankTeamRank : netCustomBase
    {
        public const string m_constStructName = "T_stRankTeamRank";

        public long m_serialTeam;
        public string m_strTeamName = string.Empty;
        public ushort m_indexNation;
        public ushort m_indexEmblem;
        public byte m_byTeamLevel;
        public int m_nRankInCategory;
        public float m_fRankValue;
        public int m_nRowNumber;
        public int m_nDeltaRank;
        public int m_nFame;
        /// <summary>
        /// Starts at eSns_Invalid, so a row whose vendor is never set carries that value.
        /// </summary>
        public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;
        /// <summary>
        /// Paired with m_eSnsVender and encoded right after it. It stays an empty string when
        /// unset.
        /// </summary>
        public string m_strSnsUnique = string.Empty;

        public T_stRankTeamRank()
        {
        }

        public static object Allocator()
        {
            return new T_stRankTeamRank();
        }

        /// <summary>
        /// The layout follows declaration order and ends with the SNS vendor and unique id pair.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_serialTeam);
            sendBuffer.EncodeDecode(eType, ref m_strTeamName);
            sendBuffer.EncodeDecode(eType, ref m_indexNation);
            sendBuffer.EncodeDecode(eType, ref m_indexEmblem);
            sendBuffer.EncodeDecode(eType, ref m_byTeamLevel);
            sendBuffer.EncodeDecode(eType, ref m_nRankInCategory);
            sendBuffer.EncodeDecode(eType, ref m_fRankValue);
            sendBuffer.EncodeDecode(eType, ref m_nRowNumber);
            sendBuffer.EncodeDecode(eType, ref m_nDeltaRank);
            sendBuffer.EncodeDecode(eType, ref m_nFame);
            sendBuffer.EncodeDecode(eType, ref m_eSnsVender);
            sendBuffer.EncodeDecode(eType, ref m_strSnsUnique);
        }

        
    }
}
