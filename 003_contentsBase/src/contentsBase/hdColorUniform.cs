/*
 * Defines the row type for the uniform color palette table: a uniform type, a color group and
 * three color strings. It has the same table-type tagging constructor, Allocator factory and
 * two-way EncodeDecode as the other row types.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdColorUniform : IBaseData
    {
        public int m_nUniformType;
        public int m_nColorGroup;
        public string m_strColorFont = string.Empty;
        public string m_strColorMain = string.Empty;
        public string m_strColorPattern = string.Empty;

        public hdColorUniform()
            : base()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator() 
        {
            return new hdColorUniform();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_ColorPalette_Uniform;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nUniformType);
            buffer.EncodeDecode<string>(type, ref m_strColorFont);
            buffer.EncodeDecode<string>(type, ref m_strColorMain);
            buffer.EncodeDecode<string>(type, ref m_strColorPattern);
            // m_nColorGroup is encoded last rather than in its declared position, so the row
            // layout is type, the three color strings, then group.
            buffer.EncodeDecode<int>(type, ref m_nColorGroup);
        }
    }     
    
}
