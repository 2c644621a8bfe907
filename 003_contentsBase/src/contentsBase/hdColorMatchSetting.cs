/*
 * Defines the row type for the match-setting color palette table, with uniform and component index
 * fields for FP and GK. The constructor tags the table type, Allocator creates empty rows and
 * EncodeDecode handles both directions.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdColorMatchSetting : IBaseData
    {
        public int m_nFP_UniformIndex;
		/// <summary>
		/// The FP component index is a string, unlike the integer GK one, and is encoded as a
		/// string.
		/// </summary>
		public string m_strFP_CompIndex = string.Empty;
        public int m_nGK_UniformIndex;
        public int m_nGK_CompIndex;

        public hdColorMatchSetting()
            : base()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator() 
        {
            return new hdColorMatchSetting();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_ColorPalette_MatchSetting;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nFP_UniformIndex);
            buffer.EncodeDecode<string>(type, ref m_strFP_CompIndex);
            buffer.EncodeDecode<int>(type, ref m_nGK_UniformIndex);
            buffer.EncodeDecode<int>(type, ref m_nGK_CompIndex);
        }
    }

}
