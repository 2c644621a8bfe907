/*
 * Defines one data-table record type holding six text fields, registered to the TextBroadCast
 * table type. The static Allocator and GetTalbeType pair lets table code build an empty record and
 * learn its table type. The constructor stamps that type into the inherited m_eTable.
 */
namespace contentsBase
{
    using dataCommon;
    using utilCommon;

    // ==================================================================== Text Broad Cast
    public class hdTextBroadCast : IBaseData
    {
        public string m_strEvent = "";
        public string m_strPower = "";
        public string m_strDistance = "";
        public string m_strAngle = "";
        public string m_strLocation = "";
        public string m_strText = "";

        public static IBaseData Allocator() { return new hdTextBroadCast(); }
        public static TTYPE GetTalbeType() { return TTYPE.eData_TextBroadCast; }

        public hdTextBroadCast()
        {
            m_eTable = (ushort)GetTalbeType(); // 소속 테이블
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer) {
            // The base fields are coded first, so the six strings follow them in declaration
            // order.
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_strEvent);
            buffer.EncodeDecode<string>(type, ref m_strPower);
            buffer.EncodeDecode<string>(type, ref m_strDistance);
            buffer.EncodeDecode<string>(type, ref m_strAngle);
            buffer.EncodeDecode<string>(type, ref m_strLocation);
            buffer.EncodeDecode<string>(type, ref m_strText);
        }
    }
}
