/*
 * Extends the full player record with an advertisement index, a slot number and a trial status,
 * all appended after the base fields.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerTrial : T_stPlayerInfo
    {
        public const string m_constStructName = "T_stPlayerTrial";

        // 방출된 선수
        public ushort m_indexAdvertisement;
        public int m_nSlotNum;
        public eStatusPlayerTrial m_eStatusPlayerTrial;

        public T_stPlayerTrial()
        {
        }

        public new static object Allocator()
        {
            return new T_stPlayerTrial();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The base layout is written first, so a T_stPlayerTrial record holds a complete
            // T_stPlayerInfo followed by these three values.
            base.EncodeDecode(type, ref sendBuffer);
            sendBuffer.EncodeDecode(type, ref m_indexAdvertisement);
            sendBuffer.EncodeDecode(type, ref m_nSlotNum);
            sendBuffer.EncodeDecode(type, ref m_eStatusPlayerTrial);
        }
    }
}
