/*
 * Test structure that encodes two int fields, preset to 12 and 34, through EncodeDecode in
 * declaration order.
 */
using utilCommon;

namespace contentsBase
{
    public class stTest : netCustomBase
    {
        public int m_int = 12;
        public int m_short = 34;


        public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer )
        {
            sendBuffer.EncodeDecode( type, ref m_int );
            sendBuffer.EncodeDecode( type, ref m_short ); 
        }
    }
}
