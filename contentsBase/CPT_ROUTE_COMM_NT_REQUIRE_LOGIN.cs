using System;using netCommon; using utilCommon;namespace contentsBase {/// <summary>
/// 연결된 TargetApp에서 로그인을 요구시 Application(client)에게 보내는 패킷, 
///  로그인 실패등의 이유로 사용됨.
///  TargetApp연결 실패시 server에서 보내오는것으로 착각하지 않도록하자.
/// </summary>
public class CPT_ROUTE_COMM_NT_REQUIRE_LOGIN:netPacketBase {
///  들어온 패킷에 errorcode인 NET_ERROR_REQUIRE_LOGIN로 세팅 한다. 
public ERRORCODE_PACKET m_eErrorCode;
/// <summary>
/// The error code is the only field, so the packet type alone tells the receiver this is a
/// login-required notice rather than an ordinary response.
/// </summary>
public override int GetPacketType(){return 2007;}public static netPacketBase Allocator(){return new CPT_ROUTE_COMM_NT_REQUIRE_LOGIN();}public override void EncodeDecode(eEncodeDecode type,ref utilEncodeDecodeBuffer netBuffer){netBuffer.EncodeDecode<ERRORCODE_PACKET>(type,ref m_eErrorCode);}}}
