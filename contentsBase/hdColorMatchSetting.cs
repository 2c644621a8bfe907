/// <summary>
///  클래스의 코드는또는 자동 생성 도구에 의해 수정되지 않음
/// </summary>
using utilCommon;
using dataCommon;

namespace contentsBase
{
/// <summary>
/// Row of the color-palette match-setting table, pairing a uniform index and a component index for
/// field players and for goalkeepers.
/// </summary>
public class hdColorMatchSetting : IBaseData
{
    public static IBaseData Allocator()
    {
        return new hdColorMatchSetting();
    }
    
    
    public hdColorMatchSetting()
    {
        // Tags each new instance with its table id, taken from GetTalbeType.
        m_eTable = (ushort)GetTalbeType();
    }
    
    
    public static TTYPE GetTalbeType()
    {
        return TTYPE.eData_ColorPalette_MatchSetting;
    }
    
    
    public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
    {
		// Base fields come first; the four fields then follow in a fixed order, and the
		// field-player component index is a string while the goalkeeper one is an int.
		base.EncodeDecode(type, ref buffer);

        buffer.EncodeDecode<int>(type, ref m_nFP_UniformIndex);
        buffer.EncodeDecode<string>(type, ref m_strFP_CompIndex);
        buffer.EncodeDecode<int>(type, ref m_nGK_UniformIndex);
        buffer.EncodeDecode<int>(type, ref m_nGK_CompIndex);
    }


    #region 요소
	public int m_nFP_UniformIndex = 0;
	public string m_strFP_CompIndex = "";
	public int m_nGK_UniformIndex = 0;
	public int m_nGK_CompIndex = 0;
    #endregion
}
}
