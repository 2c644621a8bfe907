using System;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Handshake request sent on connect; it carries the route key, acceptor details, content
    /// versions and token.
    /// </summary>
    public class CPT_HELLO_COMM_RQ_HI : netCommon.netPacketBase
    {
        public uint m_keyPeer;      // 상대 peer의 키
        public long m_keyRoute;     // content 패킷을 라우팅하기 위한 키 [/ throw smallnetClient when Authorized status];
		public byte m_byAcceptorConnectorType;	// 자신을 acceptor 할 connector 종류
		public ushort m_usAcceptorConnectorID;	// 자신을 accept 할 ConnectorID/SessionID 어카운터 따라그 종류가 결정됨.
        public Int64 m_versionContents;
        public Int64 m_versionHMCD;
        public uint m_uiTocken;
        /// <summary>
        /// Empty by default so the string field never encodes a null.
        /// </summary>
        public string m_strAppName = "";
        public netCommon.SERVER_TYPE m_eServerType;


        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_HELLO_COMM_RQ_HI; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_HELLO_COMM_RQ_HI(); }	// overriding... to allocate instance
        
        /// <summary>
        /// The order here must match the reply's leading fields, because both sides read
        /// positionally.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyPeer);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_byAcceptorConnectorType);
            netBuffer.EncodeDecode(type, ref m_usAcceptorConnectorID);
            netBuffer.EncodeDecode(type, ref m_versionContents);
            netBuffer.EncodeDecode(type, ref m_versionHMCD);
            netBuffer.EncodeDecode(type, ref m_uiTocken);
            netBuffer.EncodeDecode(type, ref m_strAppName);
            netBuffer.EncodeDecode(type, ref m_eServerType);
        }
    }

    /// <summary>
    /// Handshake reply; it repeats the request fields and adds an error code and the current server
    /// time.
    /// </summary>
    public class CPT_HELLO_COMM_RS_HI : netCommon.netPacketBase
    {
        public uint m_keyPeer;      // 상대 peer의 ID
        public long m_keyRoute;     // content 패킷을 라우팅하기 위한 키 [/ throw smallnetClient when Authorized status];
		public byte m_byAcceptorConnectorType;	// 자신을 acceptor 할 connector 종류
		public ushort m_usAcceptorConnectorID;	// 자신을 accept 할 ConnectorID/SessionID 어카운터 따라그 종류가 결정됨.
        public Int64 m_versionContents;
        public Int64 m_versionHMCD;
        /// <summary>
        /// Declared before the token, but it is encoded only after the server type, so wire order
        /// differs from declaration order.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public uint m_uiTocken;
        public string m_strAppName = "";
        public netCommon.SERVER_TYPE m_eServerType;
        public T_MINIDATETIME m_dateCurrent = new T_MINIDATETIME();

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_HELLO_COMM_RS_HI; }	// overriding... to get packet type.
        public static netCommon.netPacketBase Allocator() { return new CPT_HELLO_COMM_RS_HI(); }	// overriding... to allocate instance
        
        /// <summary>
        /// The first nine fields follow the request's layout; the error code and date are appended
        /// at the end.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyPeer);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_byAcceptorConnectorType);
            netBuffer.EncodeDecode(type, ref m_usAcceptorConnectorID);
            netBuffer.EncodeDecode(type, ref m_versionContents);
            netBuffer.EncodeDecode(type, ref m_versionHMCD);
            netBuffer.EncodeDecode(type, ref m_uiTocken);
            netBuffer.EncodeDecode(type, ref m_strAppName);
            netBuffer.EncodeDecode(type, ref m_eServerType);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_dateCurrent );
        }
    }
}
