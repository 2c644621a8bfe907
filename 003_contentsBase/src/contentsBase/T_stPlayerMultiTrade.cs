/*
 * Extends the full player record with a slot number and a reward amount. It reuses the base layout
 * and appends two fields after it.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerMultiTrade : T_stPlayerInfo
    {
        public const string m_constStructName = "T_stPlayerMultiTrade";

       
        public int m_nSlotNum;

        public long m_nRewardMoney;

        public T_stPlayerMultiTrade()
        {
        }

        public new static object Allocator()
        {
            return new T_stPlayerMultiTrade();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // Base fields go first, so these two values follow the entire T_stPlayerInfo layout,
            // including its trailing skill vector.
            base.EncodeDecode(type, ref sendBuffer);

            sendBuffer.EncodeDecode(type, ref m_nSlotNum);
            sendBuffer.EncodeDecode(type, ref m_nRewardMoney);
        }
    }
}
