/*
 * Buffers log messages in a queue and later hands them to a chain of output methods. A
 * utilLogMethod subclass links itself behind another by receiving it as the constructor argument,
 * which sets that parent's next pointer. utilLogger.Write only enqueues under a lock. SaveQueueLog
 * drains the queue and passes each message to the current method and to that method's immediate
 * successor. theManagerLogger supplies one lazily created shared logger.
 */
using System.Collections.Generic;


namespace utilCommon
{
    public abstract class utilLogMethod
    {
        private utilLogMethod m_nextMethod = null;

        /// <summary>
        /// A non-null parent gets this instance as its successor; linking a second child to the
        /// same parent replaces the first link.
        /// </summary>
        public utilLogMethod(utilLogMethod parent)
        {
            if (parent != null)
            {
                parent.m_nextMethod = this;
            }
        }

        ~utilLogMethod()
        {
        }

        public abstract void Initialize();
        public abstract void UnInitialize();
        public abstract void Write(eLogType type, string msg);

        public utilLogMethod Next()
        {
            return m_nextMethod;
        }
    }

    public class logNode
    {
        public eLogType m_eLogType;
        public string m_strMsg = "";
    }


    public class utilLogger
    {
        private Queue<logNode> m_qLog = new Queue<logNode>();
        private object theLock = new object();

        private utilLogMethod m_method = null;

        /// <summary>
        /// The previous method is uninitialized before the new one is initialized; passing null
        /// just detaches the current method.
        /// </summary>
        public void SetMethod(utilLogMethod method)
        {
            if (m_method != null)
            {
                m_method.UnInitialize();
                m_method = null;
            }

            if (method != null)
            {
                m_method = method;
                method.Initialize();
            }
        }

        public utilLogMethod GetCurrentMethod()
        {
            return m_method;
        }

        public void Write(eLogType type, string strMsg)
        {
            logNode node = new logNode();
            if (node == null) { return; }

            node.m_eLogType = type;
            node.m_strMsg = strMsg;

            lock (theLock)
            {
                m_qLog.Enqueue(node);
            }
        }

        /// <summary>
        /// Messages go out in enqueue order to the set method and its direct Next() only, so
        /// methods linked further down the chain are never called; with no method set, queued
        /// messages are still dequeued and dropped.
        /// </summary>
        public void SaveQueueLog()
        {
            while (m_qLog.Count != 0)
            {
                logNode node = null;
                lock (theLock)
                {
                    node = m_qLog.Dequeue();
                }

                if (node == null) { return; }

                if (m_method != null)
                {
                    m_method.Write(node.m_eLogType, node.m_strMsg);
                }

                if (m_method != null && m_method.Next() != null)
                {
                    m_method.Next().Write(node.m_eLogType, node.m_strMsg);
                }
            }
        }
    }

    //
    // Manager Log
    //
    public class theManagerLogger : utilLogger
    {
        private static theManagerLogger instance = null;
        private static readonly object padlock = new object();
        public static theManagerLogger Instance
        {
            get
            {
                // Locking around the null check ensures concurrent first callers all get the same
                // single instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new theManagerLogger();
                    }

                    return instance;
                }
            }
        }
    };
}
