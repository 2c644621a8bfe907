/// <summary>
///  클래스의 코드는또는 자동 생성 도구에 의해 수정되지 않음
/// </summary>
using utilCommon;
using dataCommon;

namespace contentsBase
{
/// <summary>
/// Row of the skill table, holding display text, a maximum level, a loading group, a slot list and
/// two links to rows in other tables.
/// </summary>
public class hdSkill : IBaseData
{
    public static IBaseData Allocator()
    {
        return new hdSkill();
    }
    
    
    public hdSkill()
    {
        // Sets the table id, then creates the two CLinkData objects, each given this row and its
        // own field name as a string; renaming a field without updating that string breaks the
        // pairing.
        m_eTable = (ushort)GetTalbeType();
        m_linkEffect = new CLinkData(this, "m_linkEffect");
        m_linkManagerAttribute = new CLinkData(this, "m_linkManagerAttribute");
    }
    
    
    public static TTYPE GetTalbeType()
    {
        return TTYPE.eData_Skill;
    }
    
    
    public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
    {
		base.EncodeDecode(type, ref buffer);

        // Only the plain fields and the slot vector are encoded here; the two links are not part
        // of this sequence.
        buffer.EncodeDecode<string>(type, ref m_strSkillName);
        buffer.EncodeDecode<byte>(type, ref m_byMaxSkillLevel);
        buffer.EncodeDecode<string>(type, ref m_strIcon);
        buffer.EncodeDecode<string>(type, ref m_strDesc);
        buffer.EncodeDecode<ushort>(type, ref m_eLoadingGroup);
        buffer.EncodeDecode<packetVector>(type, ref m_vecSlot);
    }


    #region 요소
	public string m_strSkillName = "";
	public byte m_byMaxSkillLevel = 0;
	public string m_strIcon = "";
	public string m_strDesc = "";
	public ushort m_eLoadingGroup = 0;
    public CLinkData m_linkEffect;
    public CLinkData m_linkManagerAttribute;
    /// <summary>
    /// Slot vector elements are declared with the type name "INT".
    /// </summary>
    public packetVector m_vecSlot = new packetVector("INT");
    #endregion
}
}
