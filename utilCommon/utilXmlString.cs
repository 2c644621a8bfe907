/*
 * Provides a stack-trace logger and a string holder. The holder converts its text to ANSI or UTF-8
 * bytes and serializes it as a 16-bit length prefix followed by UTF-16 bytes. Its EncodeDecode
 * writes on eEncode and reads on any other value, so the reader must call it at the same point in
 * the stream as the writer.
 */
using System;
using System.Text;

namespace utilCommon
{
    public class utilStackTrace
    {
        [STAThread]
        public static void Trace(Action<string> pPrintLog)
        {

            // Skipping one frame leaves out Trace itself, and passing true captures file names and
            // line numbers, which are filled only when symbol files are available.
            System.Diagnostics.StackTrace lStackTrace = new System.Diagnostics.StackTrace(1, true);
            System.Diagnostics.StackFrame[] lFrames = lStackTrace.GetFrames();
            foreach (System.Diagnostics.StackFrame lFrame in lFrames)
            {
                // Each frame becomes its own log call, ending in CRLF.
                pPrintLog(string.Format("{0} : {1} - {2} / Line : {3}\r\n",
                    lFrame.GetMethod().ReflectedType.FullName,
                    lFrame.GetMethod().Name,
                    lFrame.GetFileName(),
                    lFrame.GetFileLineNumber()));
            }
        }


    }

    public class utilXmlstring
    {
        public string m_strXml = "";

        public utilXmlstring()
        {
        }

        public utilXmlstring(string strXml)
        {
            m_strXml = strXml;
        }

        public byte[] ToAnsi()
        {
            // Encoding.Default depends on the platform: the system ANSI code page on .NET
            // Framework, and UTF-8 on .NET Core.
            return Encoding.Default.GetBytes(m_strXml);
        }

        public byte[] ToUTF8()
        {
            return Encoding.UTF8.GetBytes(m_strXml);
        }

        public string ToUnicode()
        {
            return m_strXml;
        }

        public virtual void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            if (type == eEncodeDecode.eEncode)
            {
                byte[] lBytes = Encoding.Unicode.GetBytes(m_strXml);
                int lLength = lBytes.Length;
                // Strings whose UTF-16 byte count reaches 32767 cannot be written, because the
                // length prefix is a signed 16-bit value.
                if (lLength >= short.MaxValue)
                    throw new InvalidOperationException("String is too long to encode with a 16-bit length prefix.");

                // For example, "ab" gives 4 UTF-16 bytes, so 4 is written as the prefix, followed
                // by those 4 bytes.
                short lSize = (short)lLength;
                sendBuffer.Encode2(ref lSize);
                sendBuffer.EncodeBuffer(lBytes, lLength);
                return;
            }

            // The prefix counts bytes, not characters, so it is used directly as the length to
            // read.
            int lDecodeLength = sendBuffer.Decode2();
            byte[] lDecodeBytes = sendBuffer.DecodeBuffer(lDecodeLength);
            m_strXml = Encoding.Unicode.GetString(lDecodeBytes, 0, lDecodeLength);
        }
    }
}
