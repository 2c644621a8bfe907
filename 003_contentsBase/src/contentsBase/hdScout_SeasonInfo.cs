/*
 * Holds one recruitment season's auction settings: auction serial, index, type and node, begin,
 * end and last-find dates, season serial and sequence, and maximum bid count. The constructor
 * stamps the table type. EncodeDecode moves these in an order that differs from their declaration,
 * and the encoder and decoder must follow it identically.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 영입 시즌 정보
    public class hdScout_SeasonInfo : IBaseData
    {
        /// <summary>
        /// The three date fields are created up front, so each holds a value before EncodeDecode
        /// passes it by ref for the first time.
        /// </summary>
        public T_MINIDATETIME m_dateAuctionBegin = new T_MINIDATETIME(); // 경매 처음 시간
        public T_MINIDATETIME m_dateAuctionEnd = new T_MINIDATETIME();   // 경매 끝나는 시간
        /// <summary>
        /// m_dateLastFind has no note of its own; it is serialized near the end, after the season
        /// sequence byte.
        /// </summary>
        public T_MINIDATETIME m_dateLastFind = new T_MINIDATETIME();
        public uint     m_serialAuction;       // 몇회 경매인가
        public ushort   m_indexAuction;        // Index(dbNation, dbCompetition)
        public eAuctionType m_eAuctionType;     // Skin, eMATCH_TYPE로 임의 결정
        public Int32      m_nNodeAuction;       // 경매분류, Index(dbNation, dbCompetition)
        public Int32      m_serialSeason;       // 시즌이 몇회
        public byte     m_bySeqSeason;      // 노드 정보
        public byte     m_byMaxBettingCount; // 비딩 횟수

        // Constructor
        public hdScout_SeasonInfo()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        
		// Method
		public static IBaseData Allocator() {
            return new hdScout_SeasonInfo();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_Scout_SeasonInfo;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // The sequence is serial, index, type, node, begin date, end date, season serial,
            // season sequence, last-find date, then max bets. Inserting a field anywhere shifts
            // every later one for existing data.
            buffer.EncodeDecode<uint> (type, ref m_serialAuction);
            buffer.EncodeDecode<ushort> (type, ref m_indexAuction);
            buffer.EncodeDecode<eAuctionType> (type, ref m_eAuctionType); // Skin, eMATCH_TYPE로 임의 결정
            buffer.EncodeDecode<Int32> (type, ref m_nNodeAuction);
            buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateAuctionBegin);
            buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateAuctionEnd);
            buffer.EncodeDecode<Int32> (type, ref m_serialSeason);
            buffer.EncodeDecode<byte> (type, ref m_bySeqSeason);
            buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateLastFind);
            buffer.EncodeDecode<byte> (type, ref m_byMaxBettingCount);
        }
    }
}
