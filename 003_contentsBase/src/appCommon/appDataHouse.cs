/*
 * Sets up the client's in-memory data tables at startup. Initialize first maps each table id to a
 * factory delegate in m_mapAlloc, then calls OpenConfig, which creates objects for those tables;
 * Allocator resolves a table id through the same map. OpenConfig parses the bundled client config
 * XML and loads the HMD data file into the base-data manager. It then creates the table objects
 * and hands several of them to appDataMgr. It builds one server-info object per server type and
 * per child session of the selected front server, and may switch logging to the network method. It
 * reports success as a bool and stops at the first failed step, so objects after that step are
 * never created.
 */
using System;
using System.Collections.Generic;
using utilDataHouse;
using System.Xml;
using System.IO;
using UnityEngine;

using utilCommon;
using appMgr;

namespace appCommon
{
    public class appDataHouse : utilDataHouse.utilDataWareHouse
    {
        /// <summary>
        /// Table id to factory map, filled by Initialize; a table with no entry here cannot be
        /// allocated through Allocator.
        /// </summary>
        private Dictionary<eTableData, fnAlloc> m_mapAlloc = new Dictionary<eTableData, fnAlloc>();
        const long m_versionContents = 0;
        const long m_versionHMCD = 0;

        /// <summary>
        /// Same parameters as Allocator, so each registered factory receives the table id, 64-bit
        /// key and param unchanged.
        /// </summary>
        private delegate utilDataHouse.IObject fnAlloc(int nTable, long n64Key, object param);

        // 생성.
        public appDataHouse()
        {
        }

        public override void UnInitialize()
        {
        }

        /// <summary>
        /// Finds the factory for the table id and forwards the call to it. An id with no registered
        /// factory returns null, so callers must null-check what they get back.
        /// </summary>
        protected override utilDataHouse.IObject Allocator(int nTable, long n64Key, object param)
        {
            fnAlloc cb = null;
            m_mapAlloc.TryGetValue((eTableData)nTable, out cb);
            if (null == cb)
            {
                return null;
            }

            return cb(nTable, n64Key, param);
        }

        /// <summary>
        /// Reads config/client, loads the HMD file and creates every table object the client starts
        /// with. It returns false if the config asset is missing, the HMD open fails or no front
        /// server is selected, and true after the league name list is built.
        /// </summary>
        public bool OpenConfig()
        {
            XmlDocument doc = new XmlDocument();
            if (null == doc)
            {
                return false;
            }
            // With no resolver, parsing the config never fetches external DTDs or entities.
            doc.XmlResolver = null;

            TextAsset ta = Resources.Load("config/client") as TextAsset;
            if (null == ta)
            {
                // Nothing is created when the config asset is missing, because the method returns
                // before any table object exists.
                theManagerLogger.Instance.Write(eLogType.DEBUG, "config/client failed\n");
                return false;
            }
            doc.LoadXml(ta.text);

            // 검수서버인지 체크
            bool bReviewServer = utilSingleTon<theAppMain>.Instance.m_bIOSReviewVersion;
            // The suffix picks the review-server variants of some nodes; for example,
            // /DOC/FriendlyMatch becomes /DOC/FriendlyMatch_Review when the flag is set.
            string strReview = (bReviewServer ? "_Review" : string.Empty);

            appLog.Log ("OpenConfig() - bReviewServer : " + bReviewServer);

            // The HMD is read fully into memory and opened from a MemoryStream, so the base-data
            // manager never holds the file open.
            string strBundleName = AssetBundlePatcher.GetBaseHMDFileFullPath();
            byte[] _hmdBytes = LegacySystem.IO.File.ReadAllBytes(strBundleName);
            if(null == _hmdBytes)
            {
                appLog.LogError(string.Format("Opening HMD from {0} FAILED!!", strBundleName));
                return false;
            }

            MemoryStream hmdMemStream = new MemoryStream(_hmdBytes);
            long loadedSize = hmdMemStream.Length;
            bool bResultOfLoadHmd = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.Open(hmdMemStream);
            if (false == bResultOfLoadHmd)
            {
                Debug.LogError(string.Format(
                    "HMD파일 읽기 실패!!!! MemoryStream Length : {0}", hmdMemStream.Length));

                // The failure flag is set on theAppMain before returning, so other code can tell
                // that the HMD load failed.
                utilSingleTon<theAppMain>.Instance.m_bHMDLoadFailed = true;

                return false;
            }
            utilSingleTon<theAppMain>.Instance.m_bHMDLoaded = true;

            // loadedSize >> 10 converts bytes to whole KB; for example, 2,097,152 bytes logs as
            // 2048 and 1500 bytes logs as 1.
            appLog.Log(string.Format(
                "잘일었는가 : HMD 읽기가 완료되었다네. 결과는 {0}, 길이는 {1} KB 일세",
                bResultOfLoadHmd,
                loadedSize >> 10));

            appDataLogin pData = (appDataLogin)CreateObject((int)eTableData.eTable_Login, 0, 0);
            if (null != pData)
            {
                // The config must contain /DOC/Account with id and password child elements, each
                // with a value attribute; a missing node ends in a NullReferenceException.
                XmlNode pLoginNode = doc.SelectSingleNode("/DOC/Account");
                pData.m_strId = pLoginNode["id"].GetAttribute("value");
                pData.m_strPassword = pLoginNode["password"].GetAttribute("value");
                utilSingleTon<appDataMgr>.Instance.m_pLoginData = pData;
            }

            // 친선경기 : 리포트 / 아이템 / 재경기
            XmlNode pURLNodeFriendlyMatch = doc.SelectSingleNode(string.Format("/DOC/FriendlyMatch{0}", strReview));
            // The FriendlyMatch node, or its _Review variant, must exist with a URL child, because
            // its value is read directly.
            utilSingleTon<FriendlyMatch>.Instance.m_strURL_FriendlyMatch_Status = pURLNodeFriendlyMatch["URL"].GetAttribute("value");

            appDataTeamBasic pTeamBasic = (appDataTeamBasic)CreateObject((int)eTableData.eTable_TeamBasic, 0, 0);
            if (null != pTeamBasic)
            {
                // Team basic data starts empty and is filled in later; appDataMgr is given the
                // object now.
                pTeamBasic.m_stTeamBasic = null;
                utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData = pTeamBasic;
            }

            CreateObject((int)eTableData.eTable_Main, 0, 0);
            CreateObject((int)eTableData.eTable_NextMatch, 0, 0);

            appDataMatch pMatch = (appDataMatch)CreateObject((int)eTableData.eTable_Match, 0, 0);
            if (null != pMatch)
            {
                XmlNode pURLMatchNode = doc.SelectSingleNode(string.Format("/DOC/Replay{0}",strReview));
                // The replay URL comes from the Replay node, or its _Review variant, which must
                // have a URL child.
                pMatch.m_urlReplay = pURLMatchNode["URL"].GetAttribute("value");
            }

            // 이슈/포토 Hot이슈
            utilSingleTon<SeasonInfoDataMgr>.Instance.m_listHotIssue.Clear();
            // The hot-issue list is cleared first, so calling OpenConfig again replaces the URLs
            // instead of adding duplicates. Every matched URL node needs a value attribute.
            XmlNodeList pHotIssueNodeList = doc.SelectNodes(string.Format("/DOC/SeasonInfoHotIssue{0}/URL",strReview));
            if (null != pHotIssueNodeList)
            {
                Debug.LogError("pHotIssueNodeList.Count : " + pHotIssueNodeList.Count);

                foreach (XmlNode node in pHotIssueNodeList)
                {
                    utilSingleTon<SeasonInfoDataMgr>.Instance.m_listHotIssue.Add(node.Attributes["value"].Value);
                }
            }

            // 페이스북 API 버전
            XmlNode pFacebookAPI = doc.SelectSingleNode("/DOC/FacebookAPI");
            // FacebookAPI is the only optional section in the config; when it is absent, the
            // version string in appDataMgr is left as it was.
            if (null != pFacebookAPI)
            {
                utilSingleTon<appDataMgr>.Instance.m_strFacebookAPIVersion = pFacebookAPI["Version"].GetAttribute("value");

                appLog.Log("페이스북 API 버전 : " + utilSingleTon<appDataMgr>.Instance.m_strFacebookAPIVersion);
            }
            else
            {
                appLog.Log("페이스북 API 버전 : Unknown");
            }

            // 리그단계 이미지(하위리그단계/해외리그단계)
            appConfig.m_listLeagueImg.Clear();
            // Like the hot-issue list, this list is cleared before it is refilled from every URL
            // node under LeagueLevelInfo or its _Review variant.
            XmlNodeList pLeagueNameNodeList = doc.SelectNodes(string.Format("/DOC/LeagueLevelInfo{0}/URL",strReview));
            if (null != pLeagueNameNodeList)
            {
                appLog.Log("pLeagueNameNodeList.Count : " + pLeagueNameNodeList.Count);

                foreach (XmlNode node in pLeagueNameNodeList)
                {
                    appConfig.m_listLeagueImg.Add(node.Attributes["value"].Value);
                }
            }

            appDataNextMatch pNextMatch = (appDataNextMatch)CreateObject((int)eTableData.eTable_NextMatch, 0, 0);
            if (null != pNextMatch)
            {
            }

            appDataRecord pRecord = (appDataRecord)CreateObject((int)eTableData.eTable_Record, 0, 0);
            if (null != pRecord)
            {
            }

            CreateObject((int)eTableData.eTable_Interview, 0, 0);
            CreateObject((int)eTableData.eTable_TeamInfoMe, 0, 0);

            appDataCoach pCoach = (appDataCoach)CreateObject((int)eTableData.eTable_Coach, 0, 0);
            if (null != pCoach)
            {
                utilSingleTon<appDataMgr>.Instance.m_pCoachData = pCoach;
            }

            appDataPlayer pPlayer = (appDataPlayer)CreateObject((int)eTableData.eTable_Player, 0, 0);
            if (null != pPlayer)
            {
                utilSingleTon<appDataMgr>.Instance.m_pPlayerData = pPlayer;
            }

            appDataTrade pTrade = (appDataTrade)CreateObject((int)eTableData.eTable_Trade, 0, 0);
            if (null != pTrade)
            {
                utilSingleTon<appDataMgr>.Instance.m_pTradeData = pTrade;
            }

            CreateObject((int)eTableData.eTable_RealEvent, 0, 0);
            CreateObject((int)eTableData.eTable_Inven, 0, 0);
            CreateObject((int)eTableData.eTable_MatchResult, 0, 0);
            CreateObject((int)eTableData.eTable_Financial, 0, 0);
            CreateObject((int)eTableData.eTable_TransferMarket, 0, 0);

            // front 설정.
            contentsBase.frontLoginServer frontServer = utilSingleTon<theAppMain>.Instance.m_prevConfig.m_selectedFront;
            // With no selected front server, the method returns false here, so no server-info,
            // scout or config object is created and the logger is not changed.
            if (null == frontServer)
            {
                appLog.Log("null == frontServer");
                return false;
            }

            // login 이
            appDataServerInfoLogin pServerInfoLogin = (appDataServerInfoLogin)CreateObject((int)eTableData.eTable_ServerInfo, (int)netCommon.SERVER_TYPE.SERVER_Login, null);
            if (null != pServerInfoLogin)
            {
                pServerInfoLogin.m_strServerName = frontServer.m_strFrontName;
                pServerInfoLogin.m_strAddress = frontServer.m_strAddress;
                pServerInfoLogin.m_usPort = frontServer.m_usPort;
                pServerInfoLogin.m_usAcceptorConnectorID = frontServer.m_usFrontId;
            }

            foreach (contentsBase.childSession x in frontServer.m_listChildSession)
            {
                // Each child session is keyed by the session server type together with its session
                // id, so every session of the front gets its own server-info object.
                appDataServerInfoSession pServerInfoSession = (appDataServerInfoSession)CreateObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64((int)netCommon.SERVER_TYPE.SERVER_Session, x.m_usSessionId), null);
                if (null != pServerInfoSession)
                {
                    pServerInfoSession.m_strServerName = x.m_strSessionName;
                    pServerInfoSession.m_strAddress = x.m_strAddress;
                    pServerInfoSession.m_usPort = x.m_usPort;
                    pServerInfoSession.m_usAcceptorConnectorID = x.m_usSessionId;
                }
            }

            // lobby
            appDataServerInfoLobby pServerInfoLobby = (appDataServerInfoLobby)CreateObject((int)eTableData.eTable_ServerInfo, (int)netCommon.SERVER_TYPE.SERVER_Lobby, null);
            if (null != pServerInfoLobby)
            {
                pServerInfoLobby.m_strServerName = "로비서버";
                pServerInfoLobby.m_usAcceptorConnectorID = 0;
            }

            // 스케쥴서버.
            appDataServerInfoMatchSchedule pServerInfoSchedule = (appDataServerInfoMatchSchedule)CreateObject((int)eTableData.eTable_ServerInfo, (int)netCommon.SERVER_TYPE.SERVER_MatchSchedule, null);
            if (null != pServerInfoLobby)
            {
                pServerInfoSchedule.m_strServerName = "스케쥴서버";
                pServerInfoSchedule.m_usAcceptorConnectorID = 1;
            }

            // 엔진서버
            appDataServerInfoMatchEngine pServerInfoEngine = (appDataServerInfoMatchEngine)CreateObject((int)eTableData.eTable_ServerInfo, (int)netCommon.SERVER_TYPE.SERVER_MatchEngine, null);
            if (null != pServerInfoLobby)
            {
                pServerInfoEngine.m_strServerName = "엔진서버";
                pServerInfoEngine.m_usAcceptorConnectorID = 1;
            }

            // center
            appDataServerInfoCenter pServerInfoCenter = (appDataServerInfoCenter)CreateObject((int)eTableData.eTable_ServerInfo, (int)netCommon.SERVER_TYPE.SERVER_Center, null);
            if (null != pServerInfoLobby)
            {
                pServerInfoCenter.m_strServerName = "센터서버";
                pServerInfoCenter.m_usAcceptorConnectorID = 1;
            }

            appDataServerInfoPush pServerInfoPush = (appDataServerInfoPush)CreateObject((int)eTableData.eTable_ServerInfo, (int)netCommon.SERVER_TYPE.SERVER_Push, null);
            if (null != pServerInfoLobby)
            {
                pServerInfoPush.m_strServerName = "푸시서버";
                pServerInfoPush.m_usAcceptorConnectorID = 1;
            }

            appDataScout pScout = (appDataScout)CreateObject((int)eTableData.eTable_Scout, 0, 0);
            if (null != pScout)
            {
                utilSingleTon<appDataMgr>.Instance.m_pScoutData = pScout;
            }

            // The config table object keeps the LOG section values. /DOC/LOG must have logMethod,
            // URL and Who children.
            appDataConfig pConfig = (appDataConfig)CreateObject((int)eTableData.eTable_Config, 0, null);
            if (null != pConfig)
            {
                XmlNode pUrlNode = doc.SelectSingleNode("/DOC/LOG");

                pConfig.m_strLogMethod = pUrlNode["logMethod"].GetAttribute("value");
                pConfig.m_urlLog = pUrlNode["URL"].GetAttribute("value");
                pConfig.m_strWho = pUrlNode["Who"].GetAttribute("value");

                // Only the value "Network" changes logging; any other value leaves the current log
                // method as it is.
                switch (pConfig.m_strLogMethod)
                {
                    case "Network":
                        utilLogMethod pMgrLogger = theManagerLogger.Instance.GetCurrentMethod();
                        if (null == pMgrLogger)
                        {
                            // 포인터가 없을 경우 지원하지 않는 경우
                            theManagerLogger.Instance.SetMethod(new logMethodNetwork(null, pConfig.m_urlLog, pConfig.m_strWho));
                        }
                        else
                        {
                            // 기존에 로그 오브젝트가 있으면 이전 값을 가지고 생성
                            new logMethodNetwork(pMgrLogger, pConfig.m_urlLog, pConfig.m_strWho);
                        }
                        break;
                    default:
                        break;
                }
            }

            // Runs only after every step above succeeds, because each earlier failure returns
            // first.
            UIDefineInfo.MakeLeagueNameList();
            return true;
        }

        /// <summary>
        /// Registration has to come before OpenConfig, because OpenConfig creates these tables
        /// right away. OpenConfig also asks for eTable_Financial, which has no entry here, so
        /// Allocator returns null for it.
        /// </summary>
        public override void Initialize()
        {
            // Key를 사용하지 않는 형태의 사용법.

            m_mapAlloc[eTableData.eTable_Login] = appDataLogin.Allocator;
            m_mapAlloc[eTableData.eTable_ServerInfo] = IDataServerInfo.Allocator;
            m_mapAlloc[eTableData.eTable_TeamBasic] = appDataTeamBasic.Allocator;
            m_mapAlloc[eTableData.eTable_Main] = appDataMain.Allocator;
            m_mapAlloc[eTableData.eTable_Match] = appDataMatch.Allocator;
            m_mapAlloc[eTableData.eTable_NextMatch] = appDataNextMatch.Allocator;
            m_mapAlloc[eTableData.eTable_Record] = appDataRecord.Allocator;
            m_mapAlloc[eTableData.eTable_Interview] = appDataInterview.Allocator;
            m_mapAlloc[eTableData.eTable_Coach] = appDataCoach.Allocator;
            m_mapAlloc[eTableData.eTable_Player] = appDataPlayer.Allocator;
            m_mapAlloc[eTableData.eTable_Trade] = appDataTrade.Allocator;
            m_mapAlloc[eTableData.eTable_RealEvent] = appDataRealEvent.Allocator;
            m_mapAlloc[eTableData.eTable_Inven] = appDataInven.Allocator;
            m_mapAlloc[eTableData.eTable_Scout] = appDataScout.Allocator;
            m_mapAlloc[eTableData.eTable_MatchResult] = appDataMatchResult.Allocator;
            m_mapAlloc[eTableData.eTable_Config] = appDataConfig.Allocator;
            m_mapAlloc[eTableData.eTable_TransferMarket] = appDataTransferMarket.Allocator;
            m_mapAlloc[eTableData.eTable_TeamInfoMe] = appDataTeamInfoMe.Allocator;

            // The result of OpenConfig is not passed on; Initialize returns the same way whether
            // OpenConfig succeeds or fails.
            if (false == OpenConfig())
            {
                return;
            }
        }
    }
}
