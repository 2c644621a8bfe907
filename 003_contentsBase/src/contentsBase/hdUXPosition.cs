/*
 * Serializable data row describing a UI entry: category, type, display name, order, a byte flag
 * for new state, scene number and icon name. The constructor sets the table id, Allocator produces
 * blank rows, and EncodeDecode writes or reads the fields after the base fields, in declaration
 * order.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdUXPosition : IBaseData
    {
        public byte         m_byCategory;
        public byte			m_byType;
        /// <summary>
        /// The strings start empty rather than null, so a row that was never decoded still holds a
        /// defined value to encode.
        /// </summary>
        public string		m_strName                   = string.Empty;
        public byte			m_byOrder;
        public byte			m_isNew;
        public byte			m_byScene;
        public string       m_strIconName               = string.Empty;

        public hdUXPosition()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdUXPosition();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_UXPosition;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<byte>(type, ref m_byCategory);
            buffer.EncodeDecode<byte>(type, ref m_byType);
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<byte>(type, ref m_byOrder);
            buffer.EncodeDecode<byte>(type, ref m_isNew);
            buffer.EncodeDecode<byte>(type, ref m_byScene);
            buffer.EncodeDecode<string>(type, ref m_strIconName);
        }
    }
}
