/*
 * Carries one post entry: its serial, the owning team, the reward type and reason, an XML payload,
 * push and pop dates, and the sender team's serial.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPostInfo : netCustomBase
    {
        public const string m_constStructName = "T_stPostInfo";
        public T_stPostInfo()
        {
        }

        public static object Allocator()
        {
            return new T_stPostInfo();
        }

        /// <summary>
        /// The fields are declared below this method and in a different order. This method's order
        /// defines the layout, not the declarations. For example, the XML string is sent before the
        /// two dates, the sender serial comes after them, and the reward reason comes last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_serialPost);
            sendBuffer.EncodeDecode(type, ref m_serialTeam);
            sendBuffer.EncodeDecode(type, ref m_eRewardType);
            sendBuffer.EncodeDecode(type, ref m_xmlString);
            sendBuffer.EncodeDecode(type, ref m_datePushDate);
            sendBuffer.EncodeDecode(type, ref m_datePopDate);
            sendBuffer.EncodeDecode(type, ref m_n64SenderSerialTeam);
            sendBuffer.EncodeDecode(type, ref m_eRewardReason);
        }

        public long m_serialPost;
        public long m_serialTeam;
        public eRewardType m_eRewardType;
        public long m_n64SenderSerialTeam;
        public eRewardReason m_eRewardReason;           //보상 사유 
        /// <summary>
        /// Defaults to an empty root element, so an unfilled entry still holds well-formed XML.
        /// </summary>
        public string m_xmlString = "<root/>";
        public T_MINIDATETIME m_datePushDate = new T_MINIDATETIME();
        public T_MINIDATETIME m_datePopDate = new T_MINIDATETIME();
    }
}
