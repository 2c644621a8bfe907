using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase	{
	// Hello!! World...
	public class stTest : netCustomBase
	{
		/// <summary>
		/// Test structure with fixed starting values of 12 and 34.
		/// </summary>
		public  int m_int = 12;
		/// <summary>
		/// Despite its name this field is an int and is encoded as four bytes, not as a short.
		/// </summary>
		public  int m_short = 34;
		public stTest(){;}

		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer )
		{
			sendBuffer.EncodeDecode<int>(type, ref m_int);
			sendBuffer.EncodeDecode<int>(type, ref m_short);
		}
	}

	//-----------------------------------------
	// hello!!
	// protocol hello handshake
	// 1001 : hello_rq
/*발신/전송 : 접속하기전 전송합니다.*/
	public class CPT_HELLO_COMM_RQ_HI : netPacketBase
	{
		/*접속대상 고유키*/
		public  uint m_keyPeer;
		/*라우터 고유키*/
		public  long m_keyRoute;
		/*대상의 종류*/
		public  byte m_byAcceptorConnectorType;
		/*대상의 고유 ID*/
		public  ushort m_usAcceptorConnectorID;
		/*어플리케이션 이름*/
		public string m_strAppName = string.Empty;
		/*리소스 버전 정보*/
		public  long m_versionContents;
		/*코드의 버젼 정보*/
		public  long m_versionHMCD;
		/*서버 접속시에만 사용합니다.*/
		public  uint m_uiTocken;
		/*발신서버 타입 */
		public  SERVER_TYPE m_eServerType;
		
		/// <summary>
		/// Handshake request sent before connecting; the type number 1001 pairs with the reply
		/// 1002.
		/// </summary>
		public CPT_HELLO_COMM_RQ_HI(){;}
		
		override public int GetPacketType(){ return  1001; }
		static public netPacketBase Allocator(){ return  new CPT_HELLO_COMM_RQ_HI(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<uint>(type, ref m_keyPeer);
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<byte>(type, ref m_byAcceptorConnectorType);
			netBuffer.EncodeDecode<ushort>(type, ref m_usAcceptorConnectorID);
			netBuffer.EncodeDecode<long>(type, ref m_versionContents);
			netBuffer.EncodeDecode<long>(type, ref m_versionHMCD);
			// The app name is declared before the versions but written after the token. Both sides
			// must encode in this exact sequence.
			netBuffer.EncodeDecode<uint>(type, ref m_uiTocken);
			netBuffer.EncodeDecode<string>(type, ref m_strAppName);
			netBuffer.EncodeDecode<SERVER_TYPE>(type, ref m_eServerType);
		}
		
	}
	// hello!!
	// protocol hello handshake
	// 1002 : hello_rs
/*수신/전송 : 응답*/
	public class CPT_HELLO_COMM_RS_HI : netPacketBase
	{
		/*접속대상 고유키*/
		public uint m_keyPeer;
		/*라우터 고유키*/
		public  long m_keyRoute;
		/*대상의 타입*/
		public  byte m_byAcceptorConnectorType;
		/*대상의 고유 ID*/
		public  ushort m_usAcceptorConnectorID;
		/*어플리케이션 이름*/
		public string m_strAppName = string.Empty;
		/*리소스 버전 정보*/
		public  long m_versionContents;
		/*코드의 버젼 정보*/
		public  long m_versionHMCD;
		/*접속 수블릭 에러 번호*/
		public  ERRORCODE_PACKET m_eErrorCode;
		/*서버 접속시에만 사용합니다.*/
		public  uint m_uiTocken;
		/*서버 시간*/
		public  T_MINIDATETIME m_dateCurrent = new T_MINIDATETIME();
		/*발신서버 타입 */
		public  SERVER_TYPE m_eServerType;

		/// <summary>
		/// Handshake reply. Its first nine fields use the same order as the request, so the two
		/// classes must change together.
		/// </summary>
		public CPT_HELLO_COMM_RS_HI(){;}
		
		override public int GetPacketType(){ return  1002; }
		static public netPacketBase Allocator(){ return  new CPT_HELLO_COMM_RS_HI(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<uint>(type, ref m_keyPeer);
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<byte>(type, ref m_byAcceptorConnectorType);
			netBuffer.EncodeDecode<ushort>(type, ref m_usAcceptorConnectorID);
			netBuffer.EncodeDecode<long>(type, ref m_versionContents);
			netBuffer.EncodeDecode<long>(type, ref m_versionHMCD);
			netBuffer.EncodeDecode<uint>(type, ref m_uiTocken);
			netBuffer.EncodeDecode<string>(type, ref m_strAppName);
			netBuffer.EncodeDecode<SERVER_TYPE>(type, ref m_eServerType);
			
			// The error code and server time are appended after the fields shared with the
			// request, unlike the other replies, which lead with the error code.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateCurrent);
		}
		

	}
}
