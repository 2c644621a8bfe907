/*
 * Boots and runs the client's network side: reads the bundled client and front-server XML configs,
 * picks a login front server and its sessions for the configured nation, wires the socket and
 * manager singletons together, and turns connection-step and socket-error callbacks into UI
 * reactions. PrevInitialize runs first and is gated by an initialize status that only ResetData or
 * UnInitialize puts back to Invalid. SetReviewServerList re-reads the same configs from the review
 * nodes and copies the chosen servers into the data house tables. After Initialize, the socket is
 * driven either by ProcessThread or by DoingTick, both calling appUserSocket.Update.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using contentsBase;
using netCommon;
using utilCommon;
using appMgr;
using System.Xml;
using System.Net.Sockets;

namespace appCommon
{
    /// <summary>
    /// Worker thread that pumps one appUserSocket, passed as the first constructor argument, until
    /// the thread is told to stop.
    /// </summary>
    public class ProcessThread : utilThread
    {
        public ProcessThread(params object[] arg) : base(arg) { }

        public override void Do(object[] p)
        {
            // The cast throws InvalidCastException if p[0] is not an appUserSocket; a null entry
            // just ends the thread without polling.
            appUserSocket pAppSocket = (appUserSocket)p[0];
            if (pAppSocket == null)
            {
                return;
            }
            while (false == IsStop())
            {
                pAppSocket.Update();
     			// Sleeping one millisecond per pass keeps the loop from spinning a core while
     			// still polling the socket almost continuously.
     			Sleep(1);            
            }
        }
    }

	/// <summary>
	/// Process-wide singleton holding the client socket, the pre-login config and the handlers that
	/// react to connection state changes.
	/// </summary>
	public class theAppMain : utilSingleTon<theAppMain>
	{
        public const System.UInt16 m_usDefaultLoginServerId = 1;

		public appUserSocket m_client = null;

		private static readonly object padlock = new object();
        /// <summary>
        /// Static count of refused connects, shared by every instance; nothing in this class resets
        /// it, so the every-third-refusal pattern continues across reconnects.
        /// </summary>
        private static int m_iCount = 0;
	
        /// <summary>
        /// Guards PrevInitialize so it runs once; only a fully successful pass sets
        /// PrevInitialized, and every early return leaves it Invalid so the call can be retried.
        /// </summary>
        eClientInitializeStatus m_eClientInitializeStatus = eClientInitializeStatus.eStatus_Invalid;

        public prevConfig m_prevConfig = new prevConfig();

        public bool m_bHMDLoadFailed = false;

		public bool m_bHMDLoaded = false;
		public bool m_bHMDLanguageLoaded = false;
		public bool m_bIOSReviewVersion = false;
		public bool m_bIsLogin = false;

        //ServerCheck URL
        public string m_urlServercheck = string.Empty;
        public string m_urlHomePage = "http://m.gamehome.example/";

		public string m_urlGooglePlusInfo = string.Empty;
		
		public theAppMain() { }

        ~theAppMain() {}

        public void ResetData()
        {
            // Only the initialize status is cleared, which lets PrevInitialize run again; fields
            // already loaded keep their values until overwritten.
            m_eClientInitializeStatus = eClientInitializeStatus.eStatus_Invalid;
        }

        public bool PrevInitialize()
        {
            // A second call after success returns false without reloading anything, so callers
            // cannot tell "already done" from "failed" by the result alone.
            if (m_eClientInitializeStatus != eClientInitializeStatus.eStatus_Invalid)
            {
                return false;
            }

            XmlDocument doc = new XmlDocument();
            if (doc == null)
            {
                return false;
            }

            {
                TextAsset theTextAsset = Resources.Load("config/client") as TextAsset;
                if (null == theTextAsset)
                {
                    theManagerLogger.Instance.Write(eLogType.DEBUG, "config/client failed\n");
                    return false;
                }

                // Both HMD flags are cleared on every config load so later loading starts from an
                // unloaded state.
                m_bHMDLoaded = false;
                m_bHMDLanguageLoaded = false;
                doc.LoadXml(theTextAsset.text);

                //ServerCheck URL load.
                try
                {
                    // A missing ServerCheck node makes node or node["URL"] null and throws here;
                    // the catch only logs, so startup continues with the previous URL (empty by
                    // default).
                    XmlNode node = doc.SelectSingleNode("/DOC/ServerCheck");
                    m_urlServercheck = node["URL"].GetAttribute("value");

					appLog.Log(string.Format("ServerCheck 주소 {0}", m_urlServercheck));
                }
                catch (Exception ex)
                {
                    appLog.LogError(string.Format("PrevInitialize: Fail to load /DOC/Servercheck/URL from client.xml : {0}", ex.ToString()));
                }
                // prevConfig is initialized from the whole client document before nation and
                // language are set, and both must succeed for the method to continue.
                if (m_prevConfig.Initialize(doc) == false)
                {
                    return false;
                }

				// Nation and language are fixed here rather than read from the device; the Alpha3
				// value is what SelectFrontLoginServer matches against each ChildNation's
				// nationInital attribute.
				nationInfo nation = new nationInfo();
				nation.m_usNationNumber = 0;
				nation.m_strAlpha2 = "KR";
				nation.m_strAlpha3 = "KOR";
			
				if( m_prevConfig.SetNationInfo(nation) == false )
				{
					return false;
				}

				lanaguageInfo language = new lanaguageInfo();
				language.m_str639_1 = "ko";

				if( m_prevConfig.SetLanguageInfo(language) == false )
				{
					return false;
				}

                XmlDocument docFrontServer = new XmlDocument();
                if (docFrontServer == null)
                {
                    return false;
                }

                TextAsset theTextAssetFrontServer = Resources.Load("config/FrontServerGroup") as TextAsset;
                if (null == theTextAssetFrontServer)
                {
                    theManagerLogger.Instance.Write(eLogType.DEBUG, "config/FrontServerGroupInfo failed\n");
                    return false;
                }

                docFrontServer.LoadXml(theTextAssetFrontServer.text);

                // select front login server
                if (SelectFrontLoginServer(docFrontServer, false) == false)
                {
                    appLog.Log("false == m_prevConfig.SelectFrontLoginServer(pDocFrontServer)");
                    return false;
                }

				// Google plus 정보
				try
				{
					// Like the ServerCheck URL, a missing GooglePlusInfo node is logged and does
					// not fail initialization.
					XmlNode node = doc.SelectSingleNode("/DOC/GooglePlusInfo");
					m_urlGooglePlusInfo = node["URL"].GetAttribute("value");

					appLog.Log(string.Format("GooglePlusInfo 주소 {0}", m_urlGooglePlusInfo));
				}
				catch (Exception ex)
				{
					appLog.LogError(string.Format("PrevInitialize: Fail to load /DOC/GooglePlusInfo/URL from client.xml : {0}", ex.ToString()));
				}
            }

            m_eClientInitializeStatus = eClientInitializeStatus.eStatus_PrevInitialized;

            appLog.Log("PrevInitialize() - 성공");

            return true;
        }
		
		// 심사용 서버에 연결하기 위해
		public bool SetReviewServerList()
		{
			// Reloads server addresses from the *_Review nodes of the same two config assets and,
			// when a data house exists, pushes them into its ServerInfo, FriendlyMatch and Replay
			// data; it does not look at or change the initialize status.
			appLog.Log("SetReviewServerList() - START");

			XmlDocument doc = new XmlDocument();
            if (doc == null)
            {
                return false;
            }

            TextAsset theTextAsset = Resources.Load("config/client") as TextAsset;
            if (null == theTextAsset)
            {
                theManagerLogger.Instance.Write(eLogType.DEBUG, "config/client failed\n");
                return false;
            }
            
            doc.LoadXml(theTextAsset.text);

            //ServerCheck URL load.
            try
            {
                XmlNode node = doc.SelectSingleNode("/DOC/ServerCheck_Review");
                m_urlServercheck = node["URL"].GetAttribute("value");
				appLog.Log(string.Format("ServerCheck_Review 주소 {0}", m_urlServercheck));
            }
            catch (Exception ex)
            {
                appLog.LogError(string.Format("PrevInitialize: Fail to load /DOC/ServerCheck_Review/URL from client.xml : {0}", ex.ToString()));
				// Unlike PrevInitialize, a missing ServerCheck_Review URL aborts the whole switch,
				// leaving m_prevConfig untouched.
				return false;
            }

            if (m_prevConfig.Initialize(doc) == false)
            {
                return false;
            }
			
			// FriendlyMatch 상태체크 주소, Replay 주소
			if( utilSingleTon<theManagerThirdParty>.Instance.DataHouse != null )
			{
				// FriendlyMatch 상태체크
				try
				{
					XmlNode node = doc.SelectSingleNode("/DOC/FriendlyMatch_Review");
					utilSingleTon<FriendlyMatch>.Instance.m_strURL_FriendlyMatch_Status = node["URL"].GetAttribute("value");
					appLog.Log("FriendlyMatch_Review : " + utilSingleTon<FriendlyMatch>.Instance.m_strURL_FriendlyMatch_Status);
				}
				catch (Exception ex)
				{
					appLog.LogError(string.Format("PrevInitialize: Fail to load /DOC/FriendlyMatch_Review from client.xml : {0}", ex.ToString()));
				}
				
				// Replay
				object objDataServerInfoMatch = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);
				// The replay URL is written only into an existing match record with key 0; no
				// record is created here.
				if( objDataServerInfoMatch != null )
				{
					appDataMatch data = objDataServerInfoMatch as appDataMatch;
					// Replay
					try
					{
						XmlNode node = doc.SelectSingleNode("/DOC/Replay_Review");
						data.m_urlReplay = node["URL"].GetAttribute("value");
						appLog.Log("Replay_Review : " + data.m_urlReplay);
					}
					catch (Exception ex)
					{
						appLog.LogError(string.Format("PrevInitialize: Fail to load /DOC/Replay_Review from client.xml : {0}", ex.ToString()));
					}
				}
			}

			nationInfo nation = new nationInfo();
			nation.m_usNationNumber = 0;
			nation.m_strAlpha2 = "KR";
			nation.m_strAlpha3 = "KOR";

			if( m_prevConfig.SetNationInfo(nation) == false )
			{
				return false;
			}

			lanaguageInfo language = new lanaguageInfo();
			language.m_str639_1 = "ko";

			if( m_prevConfig.SetLanguageInfo(language) == false )
			{
				return false;
			}

            XmlDocument docFrontServer = new XmlDocument();
            if (docFrontServer == null)
            {
                return false;
            }

            TextAsset theTextAssetFrontServer = Resources.Load("config/FrontServerGroup") as TextAsset;
            if (null == theTextAssetFrontServer)
            {
                theManagerLogger.Instance.Write(eLogType.DEBUG, "config/FrontServerGroupInfo failed\n");
                return false;
            }

            docFrontServer.LoadXml(theTextAssetFrontServer.text);

            // select front login server
            if (SelectFrontLoginServer(docFrontServer, true) == false)
            {
                appLog.Log("false == m_prevConfig.SelectFrontLoginServer(pDocFrontServer, bReview = true)");
                return false;
            }
			
			// The copy into the ServerInfo tables is skipped entirely when no data house exists,
			// even though the front server was already selected above.
			if( utilSingleTon<theManagerThirdParty>.Instance.DataHouse != null )
			{
				// m_selectedFront was just set by SelectFrontLoginServer on this same singleton,
				// so this reads the front chosen by the review selection.
				frontLoginServer frontServer = utilSingleTon<theAppMain>.Instance.m_prevConfig.m_selectedFront;
				if( frontServer == null )
				{
					appLog.Log("null == frontServer");
					return false;
				}
                appLog.LogError("프론트으으으으으으으으으으으으으으으-->>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>" + frontServer.m_listChildSession.Count);

                // front info
				object objFrontInfo = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)SERVER_TYPE.SERVER_Login);
				// The login server record is updated only if it already exists; unlike sessions,
				// it is never created here.
				if( objFrontInfo != null )
				{
					appDataServerInfoLogin data = objFrontInfo as appDataServerInfoLogin;
					data.m_strServerName = frontServer.m_strFrontName;
					data.m_strAddress = frontServer.m_strAddress;
					data.m_usPort = frontServer.m_usPort;
					data.m_usAcceptorConnectorID = frontServer.m_usFrontId;
				}
				
                // session info
                foreach (childSession session in frontServer.m_listChildSession)
                {
                    // Each session is keyed by combining the session server type with the session
                    // id through MAKE64, so sessions with distinct ids get distinct records; a
                    // missing record is created so every listed session ends up in the table.
                    object objDataServerInfoSession = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, session.m_usSessionId));
                    if (objDataServerInfoSession == null)
                    {
                        objDataServerInfoSession = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.CreateObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, session.m_usSessionId), null);
                    }

                    if (objDataServerInfoSession != null)
                    {
                        appDataServerInfoSession data = objDataServerInfoSession as appDataServerInfoSession;
                        data.m_strServerName = session.m_strSessionName;
                        data.m_strAddress = session.m_strAddress;
                        data.m_usPort = session.m_usPort;
                        data.m_usAcceptorConnectorID = session.m_usSessionId;
                    }
                }
			}

			appLog.Log("SetReviewServerList() - END");

			return true;
		}

        /// <summary>
        /// Collects every FrontLoginServer whose ChildNation matches the current nation's Alpha3
        /// code, picks one at random, then loads that server's ChildSession entries into it.
        /// Returns false when no nation is set, nothing matches, or the chosen server has no
        /// sessions.
        /// </summary>
        public bool SelectFrontLoginServer(XmlDocument xmlDoc, bool bReviewServer = false)
        {
            if (m_prevConfig.m_nationInfo == null || xmlDoc == null)
            {
                return false;
            }

            List<frontLoginServer> listFrontLoginServer = new List<frontLoginServer>();            

            string strReview = bReviewServer == true ? "_Review" : string.Empty;

            // With bReviewServer true the query becomes /DOC/FrontLoginServer_Review/ChildNation,
            // so review and live server groups live side by side in one file.
            XmlNodeList childNationNodes = xmlDoc.SelectNodes(string.Format("/DOC/FrontLoginServer{0}/ChildNation", strReview));
                if (childNationNodes == null)
                {
                    return false;
                }

                foreach (XmlNode childNation in childNationNodes)
                {
                    // A ChildNation without nationInital, or a parent missing name, id, address or
                    // port, throws NullReferenceException; non-numeric or out-of-range id and port
                    // throw from Convert.ToUInt16. None of these is caught here.
                    string strInital = childNation.Attributes["nationInital"].Value;
                    appLog.Log("strInital : " + strInital); 
                    appLog.Log("m_prevConfig.m_nationInfo.m_strAlpha3 : " + m_prevConfig.m_nationInfo.m_strAlpha3);

                    if (strInital == m_prevConfig.m_nationInfo.m_strAlpha3)
                    {
                        XmlNode parent = childNation.ParentNode;
                        if (parent == null)
                        {
                            return false;
                        }

                        frontLoginServer frontInfo = new frontLoginServer();
                        if (frontInfo == null)
                        {
                            return false;
                        }

                        frontInfo.m_strFrontName = parent.Attributes["name"].Value;
                        frontInfo.m_usFrontId = Convert.ToUInt16(parent.Attributes["id"].Value);
                        frontInfo.m_strAddress = parent.Attributes["address"].Value;
                        frontInfo.m_usPort = Convert.ToUInt16(parent.Attributes["port"].Value);

                        // One entry is added per matching ChildNation, so a front listing the same
                        // nation twice is added twice and becomes twice as likely to be picked.
                        listFrontLoginServer.Add(frontInfo);
                    }
                }


            if (listFrontLoginServer.Count == 0)
            {
                return false;
            }

            System.Random rnd = new System.Random();
            // The upper bound is exclusive: with three matching fronts, Next(0, 3) returns 0, 1 or
            // 2, spreading clients evenly across them.
            int iFrontIndex = rnd.Next(0, listFrontLoginServer.Count);

            m_prevConfig.m_selectedFront = listFrontLoginServer[iFrontIndex];
            if (m_prevConfig.m_selectedFront == null)
            {
                return false;
            }


            // Sessions are looked up again by the chosen front's id; e.g. id 2 gives
            // //FrontLoginServer[@id='2']/ChildSession. Two fronts sharing an id would have their
            // sessions merged into one list.
            string strQuery = string.Format("//FrontLoginServer{0}[@id='", strReview) + m_prevConfig.m_selectedFront.m_usFrontId + "']/ChildSession";
            XmlNodeList sessionNodes = xmlDoc.SelectNodes(strQuery);
            if (sessionNodes == null)
            {
                return false;
            }

            foreach (XmlNode session in sessionNodes)
            {
                childSession session_ = new childSession();
                if (session_ == null)
                {
                    return false;
                }

                session_.m_strSessionName = session.Attributes["name"].Value;
                session_.m_usSessionId = Convert.ToUInt16(session.Attributes["id"].Value);
                session_.m_strAddress = session.Attributes["address"].Value;
                session_.m_usPort = Convert.ToUInt16(session.Attributes["port"].Value);

                m_prevConfig.m_selectedFront.m_listChildSession.Add(session_);
            }
            appLog.Log("m_prevConfig.m_selectedFront.m_listChildSession.Count : " + m_prevConfig.m_selectedFront.m_listChildSession.Count);
            // A front with no sessions is treated as unusable, but it stays in m_selectedFront
            // even though false is returned.
            if (m_prevConfig.m_selectedFront.m_listChildSession.Count == 0)
            {
                return false;
            }

            

            return true;
        }

		/// <summary>
		/// Order matters: the socket's notify and error callbacks are wired and the logger, data
		/// manager, dispatcher and data house are all installed before m_client.Start(), so events
		/// from the socket find every manager in place.
		/// </summary>
		public bool Initialize()
        {
            m_client = new appUserSocket();

            m_client.ConnectionMgr_NotifyProc = ConnectionMgr_NotifyProc_Client;
            // Goes through Instance rather than m_client directly; both refer to this singleton's
            // socket when called on the singleton.
            theAppMain.Instance.m_client.SetOnError(UserSocket_OnError);

            theManagerLogger.Instance.SetMethod(new logTextBox(null));
            theManagerThirdParty.Instance.Initialize();
            theManagerBaseData.Instance.SetMethod(new dataManager());

            theManagerThirdParty.Instance.SetMethodDispatcher(new thePacketManager());
            theManagerThirdParty.Instance.SetMethodDataHouse(new appDataHouse());

            // Locale is fixed to the Korean string table, matching the "ko" language set in
            // PrevInitialize.
            theManagerBaseData.Instance.Method.SetLocale((int)TTYPE.eData_String_Korean);
            theManagerBaseData.Instance.Method.SetConfigValue();
            
            m_client.Start();

            return true;
        }

		/// <summary>
		/// Tears down in roughly the reverse order of Initialize: the socket is ended first, then
		/// the managers are detached, and m_client is nulled last so DoingTick stops updating it.
		/// </summary>
		public bool UnInitialize()
		{
            m_client.End();
            // Resetting the status here lets PrevInitialize run again after a full restart.
            m_eClientInitializeStatus = eClientInitializeStatus.eStatus_Invalid;

            theManagerThirdParty.Instance.SetMethodDataHouse(null);
            theManagerThirdParty.Instance.SetMethodDispatcher(null);
            theManagerBaseData.Instance.SetMethod(null);
            theManagerThirdParty.Instance.UnInitialize();
            theManagerLogger.Instance.SetMethod(null);

            m_client = null;
            m_bHMDLoadFailed = false;


            return true;
        }

        public void Disconnect_777(string strInvoker, Action<string> pPrintLog_CallStack = null)
        {
            if (m_client != null)
            {
                m_client.Disconnect_777(strInvoker, pPrintLog_CallStack);
            }
        }

        public void DoingTick()
        {
			// Checking m_client keeps the tick harmless before Initialize or after UnInitialize;
			// the queued log is flushed only while a client exists.
			if( m_client != null )
			{
				m_client.Update();
                theManagerLogger.Instance.SaveQueueLog();
			}
		}

        /// <summary>
        /// Dispatches connection-step notifications from the socket: completion means login
        /// succeeded, restart means logout finished, relogin is handled as a timeout and fatal
        /// errors show a popup; common errors and any unlisted step are ignored.
        /// </summary>
        public void ConnectionMgr_NotifyProc_Client(CONNECTION_STEP_INFO pStepInfo)
        {
			appLog.Log(string.Format("ConnectionMgr_NotifyProc_Client {0} - {1}", pStepInfo.m_Step, pStepInfo.m_StepSub));

            switch (pStepInfo.m_Step)
            {
                case CONNECTION_STEP.CONNSTEP_Complete:
                    OnSuccessLogin();
                    break;

                case CONNECTION_STEP.CONNSTEP_RESTART:
                    OnSuccessLogout();
                    break;

                case CONNECTION_STEP.CONNSTEP_RELOGIN:
                    OnTimeout();
                    break;

                case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                    OnFatal(pStepInfo);
                    break;

                case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                    break;
            }
        }

        public void UserSocket_OnError(netCommon.socketBase.eErrorType_777 errorType, int errorCode)
        {
            // Without a system manager there is nowhere to act on the server-check flag, so socket
            // errors are dropped.
            if (null == appDataMgr.Instance.sysMgr)
            {
                return;
            }

            switch (errorType)
            {
                case netCommon.socketBase.eErrorType_777.eErrorType_Connect:
                    {
                        switch(errorCode)
                        {
                            // 10060 is the Windows sockets connection-timed-out code; a timeout
                            // always asks for a server check.
                            case 10060 :
                                // ServerCheck 체크해야 하는 상황
                                SystemManager.m_bNeedServerCheck = true;
                                break;
                            // No connection could be made because the target machine actively refused it
                            case 10061:
                                // Post-increment means refusals number 1, 4, 7 and so on (counter
                                // values 0, 3, 6) trigger a server check, so repeated refusals do
                                // not request one every time.
                                if ((m_iCount++ % 3) == 0)
                                {
                                    SystemManager.m_bNeedServerCheck = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        void OnSuccessLogin()
        {
			appDataMgr.Instance.m_bIsSendPacket = false;

			appNetMgr.Instance.OnHideNetworkLoading();

			// Which UI is present decides the handling: no intro UI means the login completed from
			// elsewhere in the game, so a reconnect popup is shown; otherwise the intro UI
			// continues the normal flow.
			GameObject goIntro = appUIMgr.Instance.GetUI(eUIType.Intro);
			if( null == goIntro )
			{
				appLog.LogError("IntroUI not Exist");

				GameObject gobSystemManager = GameObject.Find(appConfig.GetSystemManagerName());
				if( null == gobSystemManager )
				{
					appLog.Log("gobSystemManager : " + gobSystemManager);
					return;
				}

				// Any running tutorial is ended and flagged for reload, so it can restart after
				// the reconnect instead of continuing from a stale state.
				if (UIRenewalTutorialMgr.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.None) == false )
			    {
					UIRenewalTutorialMgr.Instance.EndTutorial();
					UIRenewalTutorialMgr.Instance.m_bLoadTutorial = true;
				}

				appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_ERROR_pop_19", gobSystemManager, "ReconnectButtonClick", gobSystemManager, "ReconnectButtonClick", E_EffectSoundType.AlertAlarm, string.Empty );
				gobSystemManager.GetComponent<SystemManager>().StartCoroutine( "ReLoadInGameBanner" );
			}
			else
			{
				goIntro.GetComponentInChildren<IntroUI>().gameObject.SendMessage( "OnShowFullBanner");
				// Starts the repeating server check on the system manager, which OnSuccessLogout
				// stops through StopAllCoroutines.
				appDataMgr.Instance.sysMgr.StartCoroutine(coServerCheck());
			}

        }

        /// <summary>
        /// Calls OnServerCheck immediately, then every 30 seconds by starting a fresh copy of
        /// itself, so the loop runs until the owning MonoBehaviour's coroutines are stopped.
        /// </summary>
        IEnumerator coServerCheck()
        {
            appNetMgr.Instance.OnServerCheck(null, string.Empty);

            yield return new WaitForSeconds(30f);

            appDataMgr.Instance.sysMgr.StartCoroutine(coServerCheck());
        }

        void OnFatal(CONNECTION_STEP_INFO pStepInfo)
        {
            appLog.LogWarning("pStepInfo.m_Param : " + pStepInfo.m_Param);

            // m_Param carries the step that failed, read as a CONNECTION_STEP; a failure during
            // account creation is ignored completely, without counting a retry or showing a popup.
            CONNECTION_STEP pStep = (CONNECTION_STEP)pStepInfo.m_Param;
            switch (pStep)
            {
                case CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount:
                    return;
                default:
                    break;
            }

            // The retry counter is bumped before the intro check, so it counts fatal errors even
            // when no popup can be shown.
            appDataMgr.Instance.m_iSendPacketRetryCount++;

            appNetMgr.Instance.OnHideNetworkLoading();

            GameObject goIntro = appUIMgr.Instance.GetUI(eUIType.Intro);
            if (null == goIntro)
            {
                appLog.LogError("IntroUI not Exist");
                return;
            }

            appLog.Log( string.Format("theAppMain.OnFatal() : Popup at time {0}",Time.time));

            // Both popup buttons send OnConnectPopupAlert to the intro script's object, so either
            // choice follows the same reconnect path.
            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Log-in_Sign_15", appDataMgr.Instance.IntroScript.gameObject, "OnConnectPopupAlert", appDataMgr.Instance.IntroScript.gameObject, "OnConnectPopupAlert", E_EffectSoundType.AlertAlarm, string.Empty);
        }


        //$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$ Login $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$//

        public void OnRequestLogout()
        {
            appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);

            if (appDataMgr.Instance.m_bRestartPatch == true)
            {
                appDataMgr.Instance.m_bRestartPatch = false;
            }

            appDataMgr.Instance.ClearData();

            // A restart is requested only when the connection is not in a startable state;
            // otherwise the client is already idle and only the local data clear is needed.
            if (m_client.IsConnectionStartable() == false)
            {
                m_client.ModifyStep_RESTART("theAppMain - OnRequestLogout", 0);
            }
        }

        public void OnSuccessLogout()
        {
			appLog.LogWarning("OnSuccessLogout()");

            // Stopping every coroutine on the system manager also ends the coServerCheck loop
            // started at login.
            appDataMgr.Instance.sysMgr.StopAllCoroutines();

			appDataMgr.Instance.m_bCreateOk = false;

			appNetMgr.Instance.OnHideNetworkLoading();

			GameObject goIntro = appUIMgr.Instance.GetUI(eUIType.Intro);
			// The UI is refreshed only when the intro UI is absent.
			if( null == goIntro )
			{
				appLog.LogWarning("null == goIntro");
				appDataMgr.Instance.OnRefreshUI();				
			}
        }

        void OnTimeout()
        {
            // Relogin is handled by starting a new connection rather than resuming the old one.
            m_client.StartConnection("theAppMain - OnTimeout()", 100000000L, null); 
        }
	}
}
