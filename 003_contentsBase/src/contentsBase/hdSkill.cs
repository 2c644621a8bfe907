using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 스킬
    public class hdSkill : IBaseData
    {
        public string   m_strSkillName = string.Empty;                     // 스킬 이름
        public byte     m_byMaxSkillLevel;                  // Range(0, skillMaxLevel)
        public string   m_strIcon = string.Empty;                          // 스킬의 아이콘 리소스 경로
        public string   m_strDesc = string.Empty;                          // 스킬의 설명
        public ushort   m_eLoadingGroup;                    // Dictionary(eLoadingGroup)
        public CLinkData    m_linkEffect;                       // 발동되는 Effect의 Unique Index. Effect Table을 참조. {eType(EFFECT), eParam(dbEffect.index)}
        public CLinkData    m_linkManagerAttribute;             // 스킬의 속성 링크에 연결된 row Link Data의 Unique Index is dbSkillManagerAttribute.index
        public packetVector m_vecSlot = new packetVector("INT");   // 스킬 슬롯 (dbSkillManagerAttribute.index List)

        // Constructor
        public hdSkill()
        {
            m_eTable = (ushort)GetTalbeType();

            // Both links are built here and are not encoded; only the slot vector below travels in
            // the stream.
            m_linkEffect = new CLinkData(this, "m_linkEffect");
            m_linkManagerAttribute = new CLinkData(this, "m_linkManagerAttribute");
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSkill();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_Skill;
        }

		/// <summary>
		/// Layout is name, level byte, icon, description, a two-byte loading group, then the slot
		/// vector.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<string> (type, ref m_strSkillName);
            // Max level fits one byte, so at most 255.
            buffer.EncodeDecode<byte> (type, ref m_byMaxSkillLevel);
            buffer.EncodeDecode<string> (type, ref m_strIcon);
            buffer.EncodeDecode<string> (type, ref m_strDesc);
            // The loading group is encoded as a raw ushort rather than as the enum.
            buffer.EncodeDecode<ushort> (type, ref m_eLoadingGroup);
            // The slot vector is last and carries its own length, so an empty list is valid.
            buffer.EncodeDecode<packetVector> (type, ref m_vecSlot);
        }
    }
}
