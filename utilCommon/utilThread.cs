/*
 * Base class for a background worker whose subclass implements Do. The params constructor wraps Do
 * and its arguments in a ParamProc, whose Work runs Do and then signals an auto-reset event. Start
 * launches that work on a background thread, WaitFor blocks on the event until Do returns, and
 * Stop and IsStop share a locked flag that Do can poll. The parameterless constructor creates no
 * thread, so Start and End return false for it.
 */
using System;
using System.Linq;
using System.Threading;


namespace utilCommon
{
    public abstract class utilThread
    {
        public delegate void ThreadProcType(object[] o);

        class ParamProc
        {
            public object[] m_Param = null;
            public ThreadProcType m_fnProc = null;

            public AutoResetEvent areAcceptEvent = null;
            public AutoResetEvent[] IAutoResetEvent = new AutoResetEvent[1];

            public ParamProc()
            {
                areAcceptEvent = new AutoResetEvent(false);
                IAutoResetEvent[0] = areAcceptEvent;
            }

            ~ParamProc()
            {
                areAcceptEvent = null;
            }

            public void Work()
            {
                m_fnProc(m_Param);
                // Reached only if Do returns normally, so an exception from Do leaves WaitFor
                // blocked.
                areAcceptEvent.Set();
            }
        }

        private Thread m_Thread;
        private bool m_bIsStop;
        private ParamProc m_ParamProc = null;

        public abstract void Do(object[] p);

        public utilThread()
        {
        }

        public utilThread(params object[] arg)
        {
            m_ParamProc = new ParamProc();
            m_ParamProc.m_Param = arg;
            m_ParamProc.m_fnProc = new ThreadProcType(this.Do);
            m_Thread = new System.Threading.Thread(new ThreadStart(m_ParamProc.Work));
        }

        ~utilThread()
        {
            m_Thread = null;
        }
        public bool Start()
        {
            if (m_Thread == null)
            {
                return false;
            }

            // As a background thread it does not keep the process alive at exit.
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

            // Join waits until Do returns, so End only finishes if Do watches IsStop; any
            // exception here is caught and discarded.
            m_bIsStop = true;
            try
            {
                m_Thread.Join();
                if (m_Thread.IsAlive)
                {
                    m_Thread.Abort();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return true;
        }

        public void WaitFor()
        {
            // The event auto-resets, so one completed run releases a single waiter.
            WaitHandle.WaitAll(m_ParamProc.IAutoResetEvent);
        }

        public void WaitWhile(int ms)
        {
            // The flag is only rechecked after each ms-long sleep, so Stop can take up to ms to be
            // noticed.
            while (!IsStop())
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
            bool bValue;
            lock (this)
            {
                bValue = m_bIsStop;
            }
            return bValue;
        }

        public void Sleep(int ms)
        {
            Thread.Sleep(ms);
        }
    }
}
