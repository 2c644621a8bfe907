/*
 * Serializable data row for an additional main-screen UI entry, carrying order, scene, name, icon
 * name and two byte flags for new and locked state. The constructor sets the table id, Allocator
 * returns blank rows, and EncodeDecode streams the fields after the base fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdUXPosition_MainMore : IBaseData
    {
        public byte			m_byOrder;
        public byte			m_byScene;
        public string		m_strName               = string.Empty;
        public string		m_strIconName           = string.Empty;
        public byte			m_isNew;
        public byte			m_isLock;

        public hdUXPosition_MainMore()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdUXPosition_MainMore();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_UXPosition_MainMore;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Base fields come first, then the fields below. A field inserted at any other place
            // shifts every later field on decode.
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<byte>(type, ref m_byOrder);
            buffer.EncodeDecode<byte>(type, ref m_byScene);
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<string>(type, ref m_strIconName);
            buffer.EncodeDecode<byte>(type, ref m_isNew);
            buffer.EncodeDecode<byte>(type, ref m_isLock);
        }
    }
}
