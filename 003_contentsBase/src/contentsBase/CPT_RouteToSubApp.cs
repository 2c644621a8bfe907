/*
 * Defines the packets used for routing. A wrapper carries a byte payload from a client toward a
 * target server with a routing header in front. An echo request and response pair exchange an int
 * list under a route key, and a notice carries only an error code. EncodeDecode serves both
 * directions, so each class's field order is its wire format and must be the same on both ends.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_ROUTE_COMM_CLIENT2SERVER : netPacketBase
    {
        /// <summary>
        /// The target type, server type and target id are the first three fields encoded, so a
        /// reader gets them before any of the payload.
        /// </summary>
        public byte m_bTargetType;
        public byte m_byServerType;
        /// <summary>
        /// ushort keeps target and route server ids in the range 0 to 65535.
        /// </summary>
        public ushort m_usTargetId;
        public ushort m_usRouteServerId;	// 중간에 한번에서 경유한 서버의 아이디
        public long m_keyRoute; 			// RouteProcessor에서의 Key	
        public uint m_uiTocken;
        /// <summary>
        /// Holds the routed content as a list with element type "BYTE"; it is encoded last, after
        /// every header field.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ROUTE_COMM_CLIENT2SERVER;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ROUTE_COMM_CLIENT2SERVER();
        }

        /// <summary>
        /// Header fields first, then the token, then the byte list; a change to this order has to
        /// be made on both sides at once.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_bTargetType);
            netBuffer.EncodeDecode(type, ref m_byServerType);
            netBuffer.EncodeDecode(type, ref m_usTargetId);
            netBuffer.EncodeDecode(type, ref m_usRouteServerId);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_uiTocken);
            netBuffer.EncodeDecode(type, ref m_buffer);
        }
    }

    public class CPT_ROUTE_COMM_RQ_ECHO : netPacketBase
    {
        public long m_keyRoute; // RouteProcessor에서의 Key
        /// <summary>
        /// List with element type "INT"; the response declares a list with the same element type.
        /// </summary>
        public packetVector m_Enum = new packetVector("INT");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ROUTE_COMM_RQ_ECHO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ROUTE_COMM_RQ_ECHO();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_Enum);
        }
    }

    public class CPT_ROUTE_COMM_RS_ECHO : netPacketBase
    {
        public long m_keyRoute; // RouteProcessor에서의 Key
        public string m_strAppName = string.Empty;		//ServerInfo의 appName
        /// <summary>
        /// Also encoded last, after the application name.
        /// </summary>
        public packetVector m_Enum = new packetVector("INT");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ROUTE_COMM_RS_ECHO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ROUTE_COMM_RS_ECHO();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            // m_strAppName sits between the key and the list, so the response layout differs from
            // the request's even though both end with m_Enum.
            netBuffer.EncodeDecode(type, ref m_strAppName);
            netBuffer.EncodeDecode(type, ref m_Enum);
        }
    }

    /// <summary>
    /// Carries nothing but an error code; its encoding is that single enum value.
    /// </summary>
    public class CPT_ROUTE_COMM_NT_REQUIRE_LOGIN : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_ROUTE_COMM_NT_REQUIRE_LOGIN;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_ROUTE_COMM_NT_REQUIRE_LOGIN();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
