/*
 * Serializable data row for a UI entry on a main screen, with position, order, scene, type, name,
 * a byte flag for new state, icon name, and a width and height. The constructor tags the row with
 * its table id, Allocator creates blank instances, and EncodeDecode handles the fields after the
 * base fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdUXPosition_Main : IBaseData
    {
        public byte			m_byPosition;
        public byte			m_byOrder;
        public byte			m_byScene;
        public byte			m_byType;
        public string		m_strName                   = string.Empty;
        /// <summary>
        /// Flag held as a byte rather than a bool, so it is encoded with the byte overload.
        /// </summary>
        public byte			m_isNew;
        public string       m_strIconName               = string.Empty;
        public byte			m_byWidth;
        public byte			m_byHeight;

        public hdUXPosition_Main()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdUXPosition_Main();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_UXPosition_Main;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // The field order here matches declaration order and is the buffer layout in both
            // directions.
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<byte>(type, ref m_byPosition);
            buffer.EncodeDecode<byte>(type, ref m_byOrder);
            buffer.EncodeDecode<byte>(type, ref m_byScene);
            buffer.EncodeDecode<byte>(type, ref m_byType);
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<byte>(type, ref m_isNew);
            buffer.EncodeDecode<string>(type, ref m_strIconName);
            buffer.EncodeDecode<byte>(type, ref m_byWidth);
            buffer.EncodeDecode<byte>(type, ref m_byHeight);
        }
    }
}
