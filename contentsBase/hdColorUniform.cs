/// <summary>
///  클래스의 코드는또는 자동 생성 도구에 의해 수정되지 않음
/// </summary>
using utilCommon;
using dataCommon;

namespace contentsBase
{
/// <summary>
/// Row of the color-palette uniform table, holding a uniform type, three color strings and a color
/// group.
/// </summary>
public class hdColorUniform : IBaseData
{
    public static IBaseData Allocator()
    {
        return new hdColorUniform();
    }
    
    
    public hdColorUniform()
    {
        // Tags each new instance with the uniform table id from GetTalbeType.
        m_eTable = (ushort)GetTalbeType();
    }
    
    
    public static TTYPE GetTalbeType()
    {
        return TTYPE.eData_ColorPalette_Uniform;
    }
    
    
    public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
    {
		base.EncodeDecode(type, ref buffer);

        // The wire order (type, font, main, pattern, group) differs from the declaration order
        // below; the encoded order is the one that matters.
        buffer.EncodeDecode<int>(type, ref m_nUniformType);
        buffer.EncodeDecode<string>(type, ref m_strColorFont);
        buffer.EncodeDecode<string>(type, ref m_strColorMain);
        buffer.EncodeDecode<string>(type, ref m_strColorPattern);
        buffer.EncodeDecode<int>(type, ref m_nColorGroup);
    }


    #region 요소
	public string m_strColorFont = "";
	public string m_strColorMain = "";
	public string m_strColorPattern = "";
	public int m_nUniformType = 0;
	public int m_nColorGroup = 0;
    #endregion
}
}
