/*
 * Packet class with no payload fields: GetPacketType alone identifies it, and Allocator returns a
 * new instance.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_YYYY_YY_YY_YYYY : netPacketBase
    {
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_YYYY_YY_YY_YYYY;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_YYYY_YY_YY_YYYY();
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
