/*
 * Serializable data row that maps a category byte to a name. The constructor sets its table id,
 * and EncodeDecode streams both fields after the base fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdUXPosition_SceneNum : IBaseData
    {
        public byte			m_byCategory;
        public string		m_strName               = string.Empty;

        public hdUXPosition_SceneNum()
        {
            // Set here so that a row carries its table id even before any data is decoded into it.
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdUXPosition_SceneNum();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_UXPosition_SceneNum;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<byte>(type, ref m_byCategory);
            buffer.EncodeDecode<string>(type, ref m_strName);
        }
    }
}
