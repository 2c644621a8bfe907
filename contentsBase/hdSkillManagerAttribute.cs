/// <summary>
///  클래스의 코드는또는 자동 생성 도구에 의해 수정되지 않음
/// </summary>
using utilCommon;
using dataCommon;

namespace contentsBase
{
/// <summary>
/// Row of the skill manager-attribute table, holding display strings and a link to a skill row.
/// </summary>
public class hdSkillManagerAttribute : IBaseData
{
    public static IBaseData Allocator()
    {
        return new hdSkillManagerAttribute();
    }
    
    
    public hdSkillManagerAttribute()
    {
        m_eTable = (ushort)GetTalbeType();
        // The link is built with its own field name as a string, matching the pattern used in
        // hdSkill.
        m_linkSkill = new CLinkData(this, "m_linkSkill");
    }
    
    
    public static TTYPE GetTalbeType()
    {
        return TTYPE.eData_Skill_Manager_Attribute;
    }
    
    
    public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
    {
		base.EncodeDecode(type, ref buffer);

        // Five strings follow the base fields in fixed order; the link is not encoded.
        buffer.EncodeDecode<string>(type, ref m_strAttributeName);
        buffer.EncodeDecode<string>(type, ref m_strOutlineColor);
        buffer.EncodeDecode<string>(type, ref m_strDesc);
        buffer.EncodeDecode<string>(type, ref m_strFontColor);
        buffer.EncodeDecode<string>(type, ref m_strIcon);
    }


    #region 요소
	public string m_strAttributeName = "";
	public string m_strOutlineColor = "";
	public string m_strDesc = "";
	public string m_strFontColor = "";
	public string m_strIcon = "";
    public CLinkData m_linkSkill;
    #endregion
}
}
