using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 선수의 스킬 관련 속성
    public class hdSkillManagerAttribute : IBaseData
    {
        public string   m_strAttributeName = string.Empty;    // 스킬의 속성 이름
        public string   m_strOutlineColor = string.Empty;     // 선수 카드 테두리 색
        public string   m_strDesc = string.Empty;             // 스킬 속성 설명
        public string   m_strFontColor = string.Empty;        // 선수의 이름 색
        public string   m_strIcon = string.Empty;             // 스킬 속성의 아이콘 리소스 경로

        public CLinkData m_linkSkill;  // 스킬의 속성 링크에 연결된 row Link Data의 Unique Index is dbSkill.index

        // Constructor
        public hdSkillManagerAttribute()
        {
            m_eTable = (ushort)GetTalbeType();

            // The link is built here and is not encoded; only the five strings are.
            m_linkSkill = new CLinkData(this, "m_linkSkill");
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSkillManagerAttribute();
        }
        public static TTYPE GetTalbeType() {
            return TTYPE.eData_Skill_Manager_Attribute;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // Five strings in fixed order; swapping two of the same type would not fail to decode
            // but would put the wrong values in each field.
            buffer.EncodeDecode<string> (type, ref m_strAttributeName);
            buffer.EncodeDecode<string> (type, ref m_strOutlineColor);
            buffer.EncodeDecode<string> (type, ref m_strDesc);
            buffer.EncodeDecode<string> (type, ref m_strFontColor);
            buffer.EncodeDecode<string> (type, ref m_strIcon);
        }
    }
}
