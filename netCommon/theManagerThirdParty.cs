/*
 * Process-wide singleton holding the active packet dispatcher, a data warehouse and an INI
 * reader/writer. Replacing the dispatcher or the warehouse first uninitializes and drops the old
 * instance, then initializes the new one; passing null only tears down. UnInitialize clears the
 * logger method and the dispatcher but leaves the data warehouse in place.
 */
using netCommon;
using utilCommon;
using utilDataHouse;

namespace netCommon
{
    public class theManagerThirdParty : utilSingleTon<theManagerThirdParty>
    {
        //패킷 처리 설정
        public netPacketDispatcherBase m_Dispatcher = null;
        utilDataWareHouse m_DataHouse = null;

        private utilIniReadWrite m_IniReadWrite = new utilIniReadWrite();

        public theManagerThirdParty()
        {
        }

        ~theManagerThirdParty()
        {
        }

        public bool Initialize()
        {
            return true;
        }

        public bool UnInitialize()
        {
            theManagerLogger.Instance.SetMethod(null);
            SetMethodDispatcher(null);
            return true;
        }

        public netPacketDispatcherBase Dispatcher { get { return m_Dispatcher; } }
        /// <summary>
        /// Passing the instance that is already set first runs its UnInitialize, which clears its
        /// registrations, and then runs Initialize on it again.
        /// </summary>
        public bool SetMethodDispatcher(netPacketDispatcherBase method)
        {
            if (m_Dispatcher != null)
            {
                m_Dispatcher.UnInitialize();
                m_Dispatcher = null;
            }

            if (null != method)
            {
                m_Dispatcher = method;
                method.Initialize();
            }

            return true;
        }

        public utilDataWareHouse DataHouse { get { return m_DataHouse; } }
        /// <summary>
        /// Same replace sequence as SetMethodDispatcher: the old warehouse is uninitialized before
        /// the new one is initialized.
        /// </summary>
        public bool SetMethodDataHouse(utilDataWareHouse method)
        {
            if (m_DataHouse != null)
            {
                m_DataHouse.UnInitialize();
                m_DataHouse = null;
            }

            if (null != method)
            {
                m_DataHouse = method;
                method.Initialize();
            }

            return true;
        }


        public void SetIniFile(string strFilePath)
        {
            m_IniReadWrite.SetIniFile(strFilePath);
        }

        public void IniWriteValue(string section, string key, string value)
        {
            m_IniReadWrite.IniWriteValue(section, key, value);
        }
        public string IniReadValue(string section, string key)
        {
            return m_IniReadWrite.IniReadValue(section, key);
        }
    }
}
