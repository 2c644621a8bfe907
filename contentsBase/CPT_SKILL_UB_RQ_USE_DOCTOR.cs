using System;using netCommon;using utilCommon;namespace contentsBase {/// <summary>
///   의사 스킬 사용 요청
/// </summary>
public class CPT_SKILL_UB_RQ_USE_DOCTOR:netPacketBase {
///  라우팅에 사용된다. 
public long m_keyRoute;

///  플레이어 일련번호 
public long m_serialPlayer;

///  스킬 로딩 그룹 
public eSkillLoadingGroup m_eSkillLoadingGroup;

///  스킬 사용 정보배열;T_stSkill_Use 
public packetVector m_vecSkill=new packetVector("T_stSkill_Use");

///  아이템 사용 정보배열;T_stItem_Use 
public packetVector m_vecItem=new packetVector("T_stItem_Use");
/// <summary>
/// The packet type must match the id the server expects, and EncodeDecode must visit fields in the
/// same order on both sides, since one method both writes and reads them; reordering silently
/// shifts every later field.
/// </summary>
public override int GetPacketType(){return 7808;}public static netPacketBase Allocator(){return new CPT_SKILL_UB_RQ_USE_DOCTOR();}public override void EncodeDecode(eEncodeDecode type,ref utilEncodeDecodeBuffer netBuffer){netBuffer.EncodeDecode<long>(type,ref m_keyRoute);netBuffer.EncodeDecode<long>(type,ref m_serialPlayer);netBuffer.EncodeDecode<eSkillLoadingGroup>(type,ref m_eSkillLoadingGroup);netBuffer.EncodeDecode<packetVector>(type,ref m_vecSkill);netBuffer.EncodeDecode<packetVector>(type,ref m_vecItem);}}}
