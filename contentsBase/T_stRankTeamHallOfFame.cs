/*
 * Hall-of-fame team ranking entry holding a team serial and name, nation and emblem indexes, rank
 * values, three counts prefixed Tops, and a row number. EncodeDecode writes every field in
 * declaration order. Because the name string sits second, the fields after it start at offsets
 * that depend on its encoded length.
 */
using System;
using utilCommon;

namespace contentsBase
{
    public class T_stRankTeamHallOfFame : netCustomBase
    {
        /// <summary>
        /// Holds the same string as the class name.
        /// </summary>
        public const string m_constStructName = "T_stRankTeamHallOfFame";

        public Int64            m_serialTeam;
        public string			m_strTeamName = "";
        public UInt16			m_indexNation;
        public UInt16			m_indexEmblem;
        public UInt16			m_usRank;
        public UInt16			m_usRankValue;
        public UInt16			m_usRankDelta;
        public UInt16			m_usTopsChmaps;
        public UInt16			m_usTopsRegular;
        public UInt16			m_usTopsFA;
        /// <summary>
        /// Although its comment marks it as not saved, it is included in EncodeDecode and so goes
        /// on the wire as the last field.
        /// </summary>
        public UInt16			m_usRowNumber;		//=> no save

        public static object Allocator()
        {
            return new T_stRankTeamHallOfFame();
        }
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
