using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Net.Sockets;



namespace utilCommon
{
    public class utilRingBuffer
    {
        private byte[] m_byStreamBuffer;
        private int m_nPositionWrite;
        private int m_nPositionRead;
        private int m_nStreamBufferSize = 1024 * 1024;//1M 
        public utilRingBuffer(int nStreamBufferSize = 1024 * 1024)
        {
            if (nStreamBufferSize > 0)
            {
                m_nStreamBufferSize = nStreamBufferSize;
            }
            m_byStreamBuffer = new byte[m_nStreamBufferSize];
        }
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
        ~utilRingBuffer()
        {
            m_byStreamBuffer = null;
        }
        public bool Write(ref byte[] byBuffer, int nSize)
        {
            lock (this)
            {
                if (nSize > 0 && nSize >= EmptySize())
                {
                    return false;
                }
                int first_chunk = Math.Min(m_nStreamBufferSize - m_nPositionWrite, nSize);
                Buffer.BlockCopy(byBuffer, 0, m_byStreamBuffer, m_nPositionWrite, first_chunk);

                nSize -= first_chunk;
                if (nSize > 0)
                {
                    Buffer.BlockCopy(byBuffer, first_chunk, m_byStreamBuffer, 0, nSize);
                    m_nPositionWrite = nSize;
                }
                else
                {
                    m_nPositionWrite = m_nPositionWrite + first_chunk;
                    m_nPositionWrite = m_nPositionWrite % m_nStreamBufferSize;
                }
            }
            return true;
        }

        public bool Read(ref byte[] buffer, int nSize)
        {
            lock (this)
            {
                if (nSize > UsedSize())
                {
                    return false;
                }
                int first_chunk = Math.Min(m_nStreamBufferSize - m_nPositionRead, nSize);
                Buffer.BlockCopy(m_byStreamBuffer, m_nPositionRead, buffer, 0, first_chunk);
     
                nSize -= first_chunk;
                if (nSize > 0)
                {
                    Buffer.BlockCopy(m_byStreamBuffer, 0, buffer, first_chunk, nSize);
                    m_nPositionRead = nSize;
                }
                else
                {
                    m_nPositionRead = m_nPositionRead + first_chunk;
                    m_nPositionRead = m_nPositionRead % m_nStreamBufferSize;
                }
            }
            return true;
        }

        public bool Get(ref byte[] buffer, int nSize)
        {
            lock (this)
            {
                if (nSize > UsedSize())
                {
                    return false;
                }
                int first_chunk = Math.Min(m_nStreamBufferSize - m_nPositionRead, nSize);
                Buffer.BlockCopy(m_byStreamBuffer, m_nPositionRead, buffer, 0, first_chunk);

                nSize -= first_chunk;
                if (nSize > 0)
                {
                    Buffer.BlockCopy(m_byStreamBuffer, 0, buffer, first_chunk, nSize);
                }
            }
            return true;
        }

        public UInt16 GetShortFromHead()
        {
            int sizeofUint16 = sizeof(UInt16);
            byte[] buffer = new byte[sizeofUint16];
            if (!this.Get(ref buffer, sizeofUint16)) 
            {
                return 0;
            }
            UInt16 value = BitConverter.ToUInt16(buffer, 0);
            return value;
        }

        public int UsedSize()
        {
            return m_nPositionWrite >= m_nPositionRead ? m_nPositionWrite - m_nPositionRead : m_nStreamBufferSize - m_nPositionRead + m_nPositionWrite;
        }

        public int EmptySize()
        {
            return m_nStreamBufferSize - UsedSize();
        }

        public bool Clear(int bytes)
        {
            if (bytes == 0)
            {
                return true;
            }
            if (bytes > UsedSize())
            {
                bytes = UsedSize();
            }
            m_nPositionRead += bytes;
            m_nPositionRead = m_nPositionRead % m_nStreamBufferSize;
            return true;
        }

    }

    public class utilSingleTon<T> where T : new()
    {
        static T instance = default(T);
        static readonly object padlock = new object();

        public static T Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = default(T) != null ? default(T) : Activator.CreateInstance<T>();                        
                    }
                    return instance;
                }
            }


        }
    }

    public class utilStackTrace
    {
        [STAThread]
        public static void Trace(Action<string> pPrintLog)
        {
            StackTrace stackTrace = new StackTrace(1, true);
            StackFrame[] stackFrames = stackTrace.GetFrames();
            foreach (StackFrame sf in stackFrames)
            {
                pPrintLog(string.Format("{0} : {1} - {2} / Line : {3}\r\n",
                     sf.GetMethod().ReflectedType.FullName, sf.GetMethod().Name, sf.GetFileName(), sf.GetFileLineNumber()));
            }
        }
    }

    public abstract class utilThread
    {
        public delegate void ThreadProcType(object[] o);
        private Thread m_Thread;
        private bool m_bIsStop;
		
        private ParamProc pp;
        public utilThread() { }

        public utilThread(params object[] arg)
        {
            pp = new ParamProc();
            pp.m_Param = arg;
            pp.m_fnProc = new ThreadProcType(Do);
            m_Thread = new Thread(new ThreadStart(pp.Work));
        }

        private class ParamProc
        {
            public object[] m_Param = null;
            public ThreadProcType m_fnProc;

            public AutoResetEvent areAcceptEvent;
            public AutoResetEvent[] IAutoResetEvent = new AutoResetEvent[1];

            public ParamProc()
            {
                areAcceptEvent = new AutoResetEvent(false);
                IAutoResetEvent[0] = areAcceptEvent;
            }

            ~ParamProc() { areAcceptEvent = null; }

            public void Work()
            {
                m_fnProc(m_Param);
                areAcceptEvent.Set();
            }
        }

        public abstract void Do(object[] p);

        ~utilThread() { m_Thread = null; }

        public bool Start()
        {
            if (m_Thread == null)
            {
                return false;
            }
            m_Thread.IsBackground = true;
            m_Thread.Start();
            return true;
        }

        public bool End()
        {
            if (m_Thread == null)
            {
                return false;
            }
            m_bIsStop = true;
#if !NETFX_CORE
            try
            {
                m_Thread.Join();
                if (m_Thread.IsAlive == true)
                {
                    m_Thread.Abort();
                }
            }

            catch (Exception e)
            {
                e.ToString();
            }
#endif
            return true;
        }
        /// <summary>
        /// wait thread until proc() done;
        /// </summary>
        public void WaitFor()
        {
            WaitHandle.WaitAll(pp.IAutoResetEvent);
        }


        public void WaitWhile(int ms)
        {
            while (IsStop() == false)
            {
                Thread.Sleep(ms);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                m_bIsStop = true;
            }
        }

        public bool IsStop()
        {
            lock (this)
            {
                return m_bIsStop;
            }
        }

        public void Sleep(int ms)
        {
#if !NETFX_CORE
            Thread.Sleep(ms);
#endif
        }
    }

    public class utilTime
    {
        public static void DateTimeToSystemTime(DateTime dateTime, out SYSTEMTIME st)
        {
            st = new SYSTEMTIME();
            st.wYear = (ushort)dateTime.ToUniversalTime().Year;
            st.wMonth = (ushort)dateTime.ToUniversalTime().Month;
            st.wDayOfWeek = (ushort)dateTime.ToUniversalTime().DayOfWeek;
            st.wDay = (ushort)dateTime.ToUniversalTime().Day;
            st.wHour = (ushort)dateTime.ToUniversalTime().Hour;
            st.wMinute = (ushort)dateTime.ToUniversalTime().Minute;
            st.wSecond = (ushort)dateTime.ToUniversalTime().Second;
            st.wMilliseconds = (ushort)dateTime.ToUniversalTime().Millisecond;
        }
    }
}
