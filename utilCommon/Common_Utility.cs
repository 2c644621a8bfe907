/*
 * Provides a fixed-size byte ring buffer with locked copy operations, a seeded random-number
 * singleton and a wrapper over the Windows INI profile calls in kernel32. The ring buffer keeps
 * only a read and a write position, and its used size is computed from them on each call. Write
 * never lets the buffer become completely full, so equal positions always mean empty. Read
 * consumes data, Get peeks at it without moving the read position, and Clear skips it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace utilCommon
{
    // multi thread 
    // ring buffer  
    public class utilRingBuffer
    {
        /// <summary>
        /// Default capacity in bytes, kept when the constructor gets a non-positive size.
        /// </summary>
        private int m_nStreamBufferSize = 204800;

        private byte[] m_byStreamBuffer;
        private int m_nPositionWrite;
        private int m_nPositionRead;

        public int GetPosRead()
        {
            return m_nPositionRead;
        }
        public int GetPosWrite()
        {
            return m_nPositionWrite;
        }
        public int GetBuffSize()
        {
            return m_nStreamBufferSize;
        }

        public utilRingBuffer(int nStreamBufferSize = 204800)
        {
            if (nStreamBufferSize > 0)
            {
                m_nStreamBufferSize = nStreamBufferSize;
            }

            m_byStreamBuffer = new byte[m_nStreamBufferSize];
        }

        ~utilRingBuffer()
        {
            m_byStreamBuffer = null;
        }

        /// <summary>
        /// Rejects nSize &gt;= free space so at least one byte always stays free. For example, with
        /// size 10, read 2 and write 8, used is 6 and empty is 4: writing 4 bytes fails and 3
        /// succeeds. On wrap, with size 10, write 8 and nSize 3, two bytes go to 8..9, one byte
        /// goes to index 0, and write becomes 1.
        /// </summary>
        public bool Write(ref byte[] byBuffer, int nSize)
        {
            lock (this)
            {
                if (nSize >= EmptySize())
                {
                    return false;
                }

                int nCopy = System.Math.Min(m_nStreamBufferSize - m_nPositionWrite, nSize);
                System.Buffer.BlockCopy(byBuffer, 0, m_byStreamBuffer, m_nPositionWrite, nCopy);

                nSize -= nCopy;
                if (nSize > 0)
                {
                    System.Buffer.BlockCopy(byBuffer, nCopy, m_byStreamBuffer, 0, nSize);
                    m_nPositionWrite = nSize;
                }
                else
                {
                    m_nPositionWrite += nCopy;
                    // Wraps write back to 0 when the copy ended exactly at the buffer end.
                    m_nPositionWrite %= m_nStreamBufferSize;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same split copy as Write but advances the read position, and copies nothing if
        /// fewer than nSize bytes are stored.
        /// </summary>
        public bool Read(ref byte[] buffer, int nSize)
        {
            lock (this)
            {
                if (nSize > UsedSize())
                {
                    return false;
                }

                int nCopy = System.Math.Min(m_nStreamBufferSize - m_nPositionRead, nSize);
                System.Buffer.BlockCopy(m_byStreamBuffer, m_nPositionRead, buffer, 0, nCopy);

                nSize -= nCopy;
                if (nSize > 0)
                {
                    System.Buffer.BlockCopy(m_byStreamBuffer, 0, buffer, nCopy, nSize);
                    m_nPositionRead = nSize;
                }
                else
                {
                    m_nPositionRead += nCopy;
                    m_nPositionRead %= m_nStreamBufferSize;
                }
            }
            return true;
        }

        /// <summary>
        /// Same copy as Read but leaves the read position untouched, so the bytes stay available.
        /// </summary>
        public bool Get(ref byte[] buffer, int nSize)
        {
            lock (this)
            {
                if (nSize > UsedSize())
                {
                    return false;
                }

                int nCopy = System.Math.Min(m_nStreamBufferSize - m_nPositionRead, nSize);
                System.Buffer.BlockCopy(m_byStreamBuffer, m_nPositionRead, buffer, 0, nCopy);

                nSize -= nCopy;
                if (nSize > 0)
                {
                    System.Buffer.BlockCopy(m_byStreamBuffer, 0, buffer, nCopy, nSize);
                }
            }
            return true;
        }

        /// <summary>
        /// Peeks two bytes converted in machine byte order; fewer than two stored bytes also yields
        /// 0, indistinguishable from a stored zero.
        /// </summary>
        public ushort GetShortFromHead()
        {
            int nReadLen = 2;
            byte[] byLength = new byte[nReadLen];
            if (Get(ref byLength, nReadLen) == false) { return 0; }
            return BitConverter.ToUInt16(byLength, 0);
        }

        public int UsedSize()
        {
            // Example: size 10, read 7, write 3 gives 10 - 7 + 3 = 6 used bytes.
            if (m_nPositionWrite < m_nPositionRead)
            {
                return m_nStreamBufferSize - m_nPositionRead + m_nPositionWrite;
            }

            return m_nPositionWrite - m_nPositionRead;
        }

        public int EmptySize()
        {
            return m_nStreamBufferSize - UsedSize();
        }

        ///현재 locate 로 부터 bytes만큼 건너뛰기
        public bool Clear(int bytes)
        {
            if (bytes == 0)
            {
                return true;
            }

            lock (this)
            {
                // Requests larger than the stored data are clamped so the read position never
                // passes the write position.
                if (bytes > UsedSize())
                {
                    bytes = UsedSize();
                }

                m_nPositionRead += bytes;
                m_nPositionRead %= m_nStreamBufferSize;
            }
            return true;
        }
    }

    // random
    class utilRandom : utilSingleTon<utilRandom>
    {
        /// <summary>
        /// The cast keeps only the low 32 bits of the tick count as the seed.
        /// </summary>
        public System.Random m_Random = new System.Random((int)System.DateTime.Now.Ticks);
        // integer
        public int Number(int nFrom, int nTo)
        {
            // nTo is exclusive, as in System.Random.Next.
            return m_Random.Next(nFrom, nTo);
        }

        // float
        public double NumberF(double fFrom, double fTo)
        {
            var min = fFrom;
            var max = fTo;
            var val = m_Random.NextDouble();

            // Scales the [0,1) sample into [fFrom, fTo); from 2 to 4 with a sample of 0.25 gives
            // 2.5.
            return (val * (max - min)) + min;
        }
    }

    // ini
    public class utilIniReadWrite
    {
        // readini
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def,
            StringBuilder retVal, int size, string filePath);

        // writeini
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        private string m_strFilePath = "";

        public void SetIniFile(string strFilePath)
        {
            m_strFilePath = strFilePath;
        }


        /// <summary>
        /// Writes to the file set by SetIniFile, so that must be called first.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, m_strFilePath);
        }

        public string IniReadValue(string section, string key)
        {
            StringBuilder strValue = new StringBuilder(2000);
            // Missing keys yield the default "error", which cannot be told apart from a stored
            // value "error"; values are limited by the 2000-character buffer.
            GetPrivateProfileString(section, key, "error", strValue, 2000, m_strFilePath);
            return strValue.ToString();
        }
    }

}
