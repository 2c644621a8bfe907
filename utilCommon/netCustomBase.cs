/*
 * Base for types that serialize themselves through a shared encode/decode buffer.
 */
using System.Net.Mime;

namespace utilCommon
{
    public abstract class netCustomBase
    {
        public abstract void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer);

        ~netCustomBase() { }
    }
}
