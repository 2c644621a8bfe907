/*
 * Abstract packet base: one EncodeDecode serves both directions, and GetPacketType defaults to 0.
 */
using utilCommon;

namespace netCommon
{
    public abstract class netPacketBase
    {
        protected netPacketBase()
        {
        }
        
        public abstract void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer);

        public virtual int GetPacketType()
        {
            return 0;
        }
    }
}
