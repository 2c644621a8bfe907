/*
 * Request and response message classes for four exchanges, each pairing a request type number with
 * the next number for its response: 4101/4102, 4103/4104, 4105/4106 and 4107/4108. Every class
 * reports its number, offers a static Allocator that returns a default instance as netPacketBase,
 * and serializes through one EncodeDecode method whose eEncodeDecode argument chooses between
 * writing and reading. Because one call sequence serves both directions, the order of the calls is
 * the wire layout, and both ends must keep it. Each request carries m_keyRoute, the first one with
 * a language code as well, and each response starts with an error code.
 */
using utilCommon;
using netCommon;

using eLanguageCode = TTYPE;

namespace contentsBase
{
    /// <summary>
    /// Its answer is CPT_MAIN_UB_RS_MAIN, whose type number 4102 is one above this request's 4101.
    /// </summary>
    public class CPT_MAIN_UB_RQ_MAIN : netPacketBase
	{
		public long m_keyRoute = 0;
		/// <summary>
		/// TTYPE under the eLanguageCode alias; a request sent without setting this field carries
		/// eData_String_English.
		/// </summary>
		public eLanguageCode m_eLanguageCode = eLanguageCode.eData_String_English;
        
		public override int GetPacketType()
		{
			return 4101; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RQ_MAIN();
		}

        /// <summary>
        /// Writes or reads the route key first and the language code second, the latter through the
        /// generic overload with the alias as type argument; swapping the two calls would make each
        /// side misread the other's packets.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_keyRoute );
			netBuffer.EncodeDecode<eLanguageCode>(type, ref m_eLanguageCode);
		}

	};

	/// <summary>
	/// Its fields are encoded as the error code, then the nested main info, then the scroll notice
	/// text, and a decode fills them in that same order.
	/// </summary>
	public class CPT_MAIN_UB_RS_MAIN : netPacketBase
	{
		public ERRORCODE_PACKET			m_eErrorCode			= 0;
		/// <summary>
		/// Created with the instance, so a freshly allocated response already holds a main info
		/// object to encode or decode into.
		/// </summary>
		public T_stMainInfo				m_stMainInfo			= new T_stMainInfo();
        public string					m_strScrollNotice		= "";
        
		public override int GetPacketType()
		{
			return 4102; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RS_MAIN();
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_eErrorCode );
			netBuffer.EncodeDecode( type, ref m_stMainInfo );
			netBuffer.EncodeDecode( type, ref m_strScrollNotice );
		}
	};

	public class CPT_MAIN_UB_RQ_IS_POST : netPacketBase
	{
		public long				m_keyRoute				= 0;

        public override int GetPacketType()
		{
			return 4103; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RQ_IS_POST();
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_keyRoute );
		}
	};

	public class CPT_MAIN_UB_RS_IS_POST : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode	= 0;
		/// <summary>
		/// A uint here, while the similar flag in CPT_MAIN_UB_RS_IS_USETRADEMARKET is a byte; the
		/// declared type picks the EncodeDecode overload, so changing it changes the layout both
		/// ends must share.
		/// </summary>
		public uint				m_isPost	= 0;

        public override int GetPacketType()
		{
			return 4104; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RS_IS_POST();
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_eErrorCode );
			netBuffer.EncodeDecode( type, ref m_isPost );
		}
	};

	public class CPT_MAIN_UB_RQ_NOTIFY : netPacketBase
	{
		public long				m_keyRoute				= 0;

        public override int GetPacketType()
		{
			return 4105; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RQ_NOTIFY();
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_keyRoute );
		}
	};

	public class CPT_MAIN_UB_RS_NOTIFY : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode = 0;
		public T_stNotifyMain m_stNotifyMain = new T_stNotifyMain();

        public override int GetPacketType()
		{
			return 4106; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RS_NOTIFY();
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_eErrorCode );
			netBuffer.EncodeDecode( type, ref m_stNotifyMain );
		}
	};

	public class CPT_MAIN_UB_RQ_IS_USETRADEMARKET : netPacketBase
	{
		public long				m_keyRoute				= 0;

        public override int GetPacketType()
		{
			return 4107; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RQ_IS_USETRADEMARKET();
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_keyRoute );
		}
	};

	public class CPT_MAIN_UB_RS_IS_USETRADEMARKET : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode = 0;
		public byte m_isUseTradeMarket	= 0;

        public override int GetPacketType()
		{
			return 4108; //CONSTANT_GENERATED
		}

		public static netPacketBase Allocator()
		{
            return new CPT_MAIN_UB_RS_IS_USETRADEMARKET();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( type, ref m_eErrorCode );
			netBuffer.EncodeDecode( type, ref m_isUseTradeMarket );
		}
	};
}
