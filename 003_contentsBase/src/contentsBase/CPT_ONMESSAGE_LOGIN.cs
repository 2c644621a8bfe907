using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase	{
	//-----------------------------------------
	// ID & Password 기본 로그인
	// protocol create account by developer
	// 3001 : login UL create account by developer rq
	public class CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER : netPacketBase
	{
		/// <summary>
		/// Developer account creation sends the login id and password as plain strings, id first.
		/// </summary>
		public string m_strLoginId = string.Empty;
		public string m_strPassword = string.Empty;

		public CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER(){;}
		
		override public int GetPacketType(){ return  3001; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<string>(type, ref m_strLoginId);
			netBuffer.EncodeDecode<string>(type, ref m_strPassword);
		}
		
	}

	// protocol create account by developer
	// 3002 : login UL create account by developer rs
	public class CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER : netPacketBase
	{
		public long m_serialUser;
		public ERRORCODE_PACKET m_eErrorCode;

		public CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER(){;}
		
		override public int GetPacketType(){ return  3002; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			// This reply writes the user serial before the error code, the reverse of most replies
			// here.
			netBuffer.EncodeDecode<long>(type, ref m_serialUser);
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}
	
	// protocol login by developer
	// 3003 : login UL login by developer rq
	public class CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER : netPacketBase
	{
		/*슈퍼 고유키*/
		public long m_n64UniqueKeySuper;
		/*디바이스 ID*/
		public string m_strDeviceId = string.Empty;
		/*국가코드*/
		public string m_strNationAhpha3 = "NON";
		/*마켓정보*/
		public eMarket m_eMarket;
		/*단말기 O/S 정보*/
		public eOSType m_eOSType;
		/// <summary>
		/// The developer login extends the guest login layout: the same five leading fields, then
		/// id and password.
		/// </summary>
		public string m_strLoginId = string.Empty;
		public string m_strPassword = string.Empty;

		public CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER(){;}
		
		override public int GetPacketType(){ return  3003; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<long>(type, ref m_n64UniqueKeySuper);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceId);
			// A three-letter nation code defaults to NON when the client does not set one.
			netBuffer.EncodeDecode<string>(type, ref m_strNationAhpha3);
			netBuffer.EncodeDecode<eMarket>(type, ref m_eMarket);
			netBuffer.EncodeDecode<eOSType>(type, ref m_eOSType);
			netBuffer.EncodeDecode<string>(type, ref m_strLoginId);
			netBuffer.EncodeDecode<string>(type, ref m_strPassword);
		}
		
	}

	// protocol login by common
	// 3004 : login UL login by commom rs
	public class CPT_LOGIN_UL_RS_LOGIN_BY_COMMON : netPacketBase
	{
		/*로비 서버 ID (네트웍 연결 정보)*/
		public ushort m_usLobbyServerId;
		/*세션 서버 ID (메인 DB 정보 획득)*/
		public ushort m_usSessionServerId;
		/*유저 시리얼*/
		public long m_serialUser;
		/*로비 선장에 사용할 토큰키(보안은 이곳에 중점)*/
		public uint m_uiTocken;
		/*로그인한 에러 코드*/
		public  ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Shared reply to the login requests; it gives the lobby and session server ids and the
		/// token used to enter the lobby.
		/// </summary>
		public CPT_LOGIN_UL_RS_LOGIN_BY_COMMON(){;}
		
		override public int GetPacketType(){ return  3004; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UL_RS_LOGIN_BY_COMMON(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ushort>(type, ref m_usLobbyServerId);
			netBuffer.EncodeDecode<ushort>(type, ref m_usSessionServerId);
			netBuffer.EncodeDecode<long>(type, ref m_serialUser);
			netBuffer.EncodeDecode<uint>(type, ref m_uiTocken);
			// The error code is the last field here, so a reader must decode the whole reply
			// before it can check for failure.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
		
	}

	// protocol duplogined
	// 3008 : login UB nt duplogined
	public class CPT_LOGIN_UB_NT_DUPLOGINED : netPacketBase
	{
		/// <summary>
		/// Notification with no body; only the type number 3008 carries meaning.
		/// </summary>
		public CPT_LOGIN_UB_NT_DUPLOGINED(){;}
		
		override public int GetPacketType(){ return  3008; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UB_NT_DUPLOGINED(); }
		
		/// <summary>
		/// Nothing is encoded; the packet is empty on the wire.
		/// </summary>
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
		}
	}

	//-----------------------------------------
	// Device ID를 이용한 GUEST 로그인
	// protocol login by guest
	// 3009 : login UB login by guest rq
	public class CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST : netPacketBase
	{
		/*슈퍼 고유키*/
		public long m_n64UniqueKeySuper;
		/*디바이스 ID*/
		public string m_strDeviceId = string.Empty;
		/*국가코드*/
		public string m_strNationAhpha3 = "NON";
		/*마켓정보*/
		public eMarket m_eMarket;
		/*단말기 O/S 정보*/
		public eOSType m_eOSType;

		/// <summary>
		/// Guest login: the base layout shared by all login requests.
		/// </summary>
		public CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST(){;}
		
		override public int GetPacketType(){ return  3009; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<long>(type, ref m_n64UniqueKeySuper);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceId);
			netBuffer.EncodeDecode<string>(type, ref m_strNationAhpha3);
			netBuffer.EncodeDecode<eMarket>(type, ref m_eMarket);
			netBuffer.EncodeDecode<eOSType>(type, ref m_eOSType);
		}
	}

	//-----------------------------------------
	// facebook 를 이용한 로그인
	// protocol login by facebook
	// 3010 : login UB login by facebook rq
	public class CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK : netPacketBase
	{
		/*슈퍼 고유키*/
		public long m_n64UniqueKeySuper;
		/*디바이스 ID*/
		public string m_strDeviceId = string.Empty;
		/*국가코드*/
		public string m_strNationAhpha3 = "NON";
		/*마켓정보*/
		public eMarket m_eMarket;
		/*단말기 O/S 정보*/
		public eOSType m_eOSType;
		/*SNS 고유정보*/
		public string m_strSnsUnique = string.Empty;
		/*SNS Vender*/
		public eSnsVender m_eVender = eSnsVender.eSns_Facebook;
		/*SNS Access Token*/
		public string m_strSnsToken = string.Empty;

		/// <summary>
		/// Social login request; the vendor defaults to the Facebook value but is still sent on the
		/// wire.
		/// </summary>
		public CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK(){;}
		
		override public int GetPacketType(){ return  3010; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<long>(type, ref m_n64UniqueKeySuper);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceId);
			netBuffer.EncodeDecode<string>(type, ref m_strNationAhpha3);
			netBuffer.EncodeDecode<eMarket>(type, ref m_eMarket);
			netBuffer.EncodeDecode<eOSType>(type, ref m_eOSType);
			// The SNS fields follow the five guest fields, in the order unique id, vendor, token.
			netBuffer.EncodeDecode<string>(type, ref m_strSnsUnique);
			netBuffer.EncodeDecode<eSnsVender>(type, ref m_eVender);
			netBuffer.EncodeDecode<string>(type, ref m_strSnsToken);
		}
	}

	//-----------------------------------------
	// FENVIRIO 를 이용한 로그인
	// protocol login by fenvirio
	// 3011 : login UB login fenvirio rq
	public class CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO : netPacketBase
	{
		/*슈퍼 고유키*/
		public long m_n64UniqueKeySuper;
		/*디바이스 ID*/
		public string m_strDeviceId = string.Empty;
		/*국가코드*/
		public string m_strNationAhpha3 = "NON";
		/*마켓정보*/
		public eMarket m_eMarket;
		/*단말기 O/S 정보*/
		public eOSType m_eOSType;
		/*SNS 고유정보*/
		public string m_strSnsUnique = string.Empty;
		/*Token*/
		public string m_strFenvirioToken = string.Empty;

		/// <summary>
		/// This request sends no vendor field: the SNS unique id is followed directly by its own
		/// token.
		/// </summary>
		public CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO(){;}
		
		override public int GetPacketType(){ return  3011; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<long>(type, ref m_n64UniqueKeySuper);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceId);
			netBuffer.EncodeDecode<string>(type, ref m_strNationAhpha3);
			netBuffer.EncodeDecode<eMarket>(type, ref m_eMarket);
			netBuffer.EncodeDecode<eOSType>(type, ref m_eOSType);
			netBuffer.EncodeDecode<string>(type, ref m_strSnsUnique);
			netBuffer.EncodeDecode<string>(type, ref m_strFenvirioToken);
		}
	}
	
	//-----------------------------------------
	// GooglePlus를 이용한 로그인
	// protocol login by googleplus
	// 3012 : login UB login by googleplus rq
	public class CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS : netPacketBase
	{
		/*슈퍼 고유키*/
		public long m_n64UniqueKeySuper;
		/*디바이스 ID*/
		public string m_strDeviceId = string.Empty;
		/*국가코드*/
		public string m_strNationAhpha3 = "NON";
		/*마켓정보*/
		public eMarket m_eMarket;
		/*단말기 O/S 정보*/
		public eOSType m_eOSType;
		/*SNS 고유정보*/
		public string m_strSnsUnique = string.Empty;
		/*SNS Vender*/
		public eSnsVender m_eVender = eSnsVender.eSns_GooglePlus;
		/*SNS Access Token*/
		public string m_strSnsToken = string.Empty;

		/// <summary>
		/// Same layout as the Facebook request; only the default vendor differs.
		/// </summary>
		public CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS(){;}
		
		override public int GetPacketType(){ return  3012; }
		static public netPacketBase Allocator(){ return  new CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<long>(type, ref m_n64UniqueKeySuper);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceId);
			netBuffer.EncodeDecode<string>(type, ref m_strNationAhpha3);
			netBuffer.EncodeDecode<eMarket>(type, ref m_eMarket);
			netBuffer.EncodeDecode<eOSType>(type, ref m_eOSType);
			netBuffer.EncodeDecode<string>(type, ref m_strSnsUnique);
			netBuffer.EncodeDecode<eSnsVender>(type, ref m_eVender);
			netBuffer.EncodeDecode<string>(type, ref m_strSnsToken);
		}
	}
}
