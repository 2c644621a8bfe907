/*
 * Holds scouting season state tied to an auction: auction serial, index, type and node, the
 * auction's begin and end dates, season serial and sequence, the last find date and a maximum
 * betting count. EncodeDecode moves these fields in declaration order through the buffer.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stScout_SeasonInfo : netCustomBase
    {
        public const string m_constStructName = "T_stScout_SeasonInfo";

        /// <summary>
        /// A uint, unlike the long serials used in the rank records. The buffer overload is chosen
        /// by the declared type, so changing this type changes how the value is encoded.
        /// </summary>
        public uint m_serialAuction;
        public ushort m_indexAuction;
        public eAuctionType m_eAuctionType;
        public int m_nNodeAuction;
        /// <summary>
        /// The date records are built at construction, so none of them is null when handed to the
        /// buffer by ref.
        /// </summary>
        public T_MINIDATETIME m_dateAuctionBegin = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateAuctionEnd = new T_MINIDATETIME();
        public int m_serialSeason;
        /// <summary>
        /// A byte, so the season sequence runs from 0 to 255.
        /// </summary>
        public byte m_bySeqSeason;
        public T_MINIDATETIME m_dateLastFind = new T_MINIDATETIME();
        public byte m_byMaxBettingCount;
      
        public T_stScout_SeasonInfo()
        {
        }

        public static object Allocator()
        {
            return new T_stScout_SeasonInfo();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialAuction);
            netBuffer.EncodeDecode(eType, ref m_indexAuction);
            netBuffer.EncodeDecode(eType, ref m_eAuctionType);
            netBuffer.EncodeDecode(eType, ref m_nNodeAuction);
            netBuffer.EncodeDecode(eType, ref m_dateAuctionBegin);
            netBuffer.EncodeDecode(eType, ref m_dateAuctionEnd);
            netBuffer.EncodeDecode(eType, ref m_serialSeason);
            netBuffer.EncodeDecode(eType, ref m_bySeqSeason);
            netBuffer.EncodeDecode(eType, ref m_dateLastFind);
            netBuffer.EncodeDecode(eType, ref m_byMaxBettingCount);
        }

        
    }
}
