/*
 * Packet class with no payload fields: GetPacketType alone identifies it, and Allocator returns a
 * new instance.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_XXXX_XX_XX_XXXX : netPacketBase
    {
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_XXXX_XX_XX_XXXX;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_XXXX_XX_XX_XXXX();
        }
        /// <summary>
        /// The body is empty, so this class adds no bytes when encoding and reads none when
        /// decoding.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
        }
    }
}
