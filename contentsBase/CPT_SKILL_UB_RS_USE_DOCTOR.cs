using System;using netCommon;namespace contentsBase {/// <summary>
///  의사 스킬 사용 응답
/// </summary>
public class CPT_SKILL_UB_RS_USE_DOCTOR:netPacketBase {
/// <summary>
/// Carries no comment of its own; it is encoded first, ahead of the routing key, and the other
/// fields are read after it in this order.
/// </summary>
public ERRORCODE_PACKET m_eErrorCode;

///  라우팅에 사용됨. 
public long m_keyRoute;

///  XmlDoc로 만든 플레이어의 스킬 정보 
public string m_xmlSkill="";

///  스킬 요소 변화 개수 
public int  m_nDeltaSkillCount;
/// <summary>
/// The XML skill string is written before the delta count, so readers must decode them in that
/// order.
/// </summary>
public override int GetPacketType(){return 7809;}public static netPacketBase Allocator(){return new CPT_SKILL_UB_RS_USE_DOCTOR();}public override void EncodeDecode(utilCommon.eEncodeDecode type,ref utilCommon.utilEncodeDecodeBuffer netBuffer){netBuffer.EncodeDecode<ERRORCODE_PACKET>(type,ref m_eErrorCode);netBuffer.EncodeDecode<long>(type,ref m_keyRoute);netBuffer.EncodeDecode<string>(type,ref m_xmlSkill);netBuffer.EncodeDecode<int>(type,ref m_nDeltaSkillCount);}}}
