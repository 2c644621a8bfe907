/*
 * Defines two linked table row types: auction entries and their time slots. Each constructor tags
 * the row with its table type and creates a CLinkData for its link field. A static Allocator
 * builds empty rows. EncodeDecode, steered by its direction argument, moves the base fields and
 * then the row fields in one fixed order, and the link fields are not part of that data.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdAuction : IBaseData
    {
        public eAuctionType	m_eAuctionType;
        public int		m_nParam1;
        public int		m_nParam2;
        public ushort	m_usSeqAuction;
        public byte		m_byIsService;
        public ushort	m_usDayBegin;
        public ushort	m_usDayEnd;
        public byte		m_byIsClearNewSeason;
        public string	m_strAuctionName = string.Empty;
        public string	m_strTimeBegin = string.Empty;
        public string	m_strTimeEnd = string.Empty;
        public CLinkData m_linkTimes = null;

        public hdAuction() : base()
        {
            m_eTable    = (ushort)GetTalbeType();
            // The link object receives the owning row and the field's own name as a string.
            m_linkTimes = new CLinkData( this , "m_linkTimes" );
        }

        public static IBaseData Allocator() 
        {
            return new hdAuction();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Auction;
        }

        public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Encode order differs from declaration order: the name comes first and each day is
            // followed by its time string. One sequence serves both directions, so reordering
            // changes the row layout.
            buffer.EncodeDecode<string>(type, ref m_strAuctionName);
            buffer.EncodeDecode<eAuctionType>(type, ref m_eAuctionType);
            buffer.EncodeDecode<int>(type, ref m_nParam1);
            buffer.EncodeDecode<int>(type, ref m_nParam2);
            buffer.EncodeDecode<ushort>(type, ref m_usSeqAuction);
            buffer.EncodeDecode<byte>(type, ref m_byIsService);
            buffer.EncodeDecode<ushort>(type, ref m_usDayBegin);
            buffer.EncodeDecode<string>(type, ref m_strTimeBegin);
            buffer.EncodeDecode<ushort>(type, ref m_usDayEnd);
            buffer.EncodeDecode<string>(type, ref m_strTimeEnd);
            buffer.EncodeDecode<byte>(type, ref m_byIsClearNewSeason);
        }
    }

    public class hdAuctionTimes : IBaseData
    {
        public ushort m_indexAuction;
        public ushort m_usTime;
        public byte m_byIsEnable;
        public CLinkData m_linkAuction = null;

        public hdAuctionTimes()
            : base()
        {
            m_eTable = (ushort)GetTalbeType();
            m_linkAuction = new CLinkData( this , "m_linkAuction" );
        }

        public static IBaseData Allocator() 
        {
            return new hdAuctionTimes();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_AuctionTimes;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Three fields in declaration order; m_linkAuction is not encoded.
            buffer.EncodeDecode<ushort>(type, ref m_indexAuction);
            buffer.EncodeDecode<ushort>(type, ref m_usTime);
            buffer.EncodeDecode<byte>(type, ref m_byIsEnable);
        }
    }
}
