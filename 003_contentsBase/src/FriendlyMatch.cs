/*
 *  FriendlyMatch.cs 
 *  친선경기 정보 UI 담당 스크립트
 */
using System;
using System.Collections;
using LitJson;

using appMgr;
using contentsBase;
using netCommon;
using utilCommon;
using appCommon;

/// <summary>
/// Tracks the logged-in team's one-on-one friendly match and drives the lobby icon and popups from
/// it. Each public request method (random matching, status, offer, no-wait, response) goes through
/// SendPacket, which builds a packet from the login data, shows a network loading indicator and
/// sends it to the lobby server. The status can also be fetched over HTTP, and that JSON reply is
/// turned into the same status packet and passed to OnPacketStatus. Incoming replies land in the
/// OnPacket handlers, which store the latest status and pick a popup from m_eStatusType; OnPopup
/// resets that value to None after each popup. SetIcon and CheckNextMatch read the stored status
/// and next-match packets to choose the icon shown on friendlyIcon.
/// </summary>
public class FriendlyMatch : utilSingleTon<FriendlyMatch> 
{
    public enum E_FriendlyStatusType
    {
        None,

        Offer,
        Cancel,
        Accept,

        Not
    };

    private enum E_FriendlyMatchType
    {
        MATCHINGSYSTEM,
        STATUS,
        STATUS_WEB,
        OFFER,
        RESPONSE,
        NOWAIT,
    };

    /// <summary>
    /// Set by SendPacketOffer, SendPacketNoWait and OnPacketResponse, read by OnPacketStatus and
    /// OnPopup to decide which popup a reply produces, and put back to None at the end of OnPopup.
    /// </summary>
    public E_FriendlyStatusType m_eStatusType = E_FriendlyStatusType.None;
    /// <summary>
    /// Icon updated by SetIcon, SetNextMatch and CheckNextMatch; SetIcon and SetNextMatch skip it
    /// when it is null.
    /// </summary>
    public FriendlyMatchIcon friendlyIcon = null;

    public string m_strTargetTeamname = string.Empty;
    /// <summary>
    /// When true, OnCheck returns without asking the system manager to check.
    /// </summary>
    public bool bCheck = false;

    /// <summary>
    /// Last status reply that came back with a success code; only its first entry is ever read.
    /// </summary>
    public CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS m_recvStatusPacket = null;
    /// <summary>
    /// Stored by SetNextMatch and read by CheckNextMatch, which returns Invalid while this is null.
    /// </summary>
    public CPT_MATCH_UB_RS_NEXTMATCH m_recvNextMatchPacket = null;

    public int m_iFriendlyMatchCount = 0;
    
    public T_MATCHKEY m_bFreindlyMatchKey = null;

    public long m_lMatchingSystemRequestSerialTeam = 0;
    public long m_lMatchingSystemTargetSerialTeam = 0;

    /// <summary>
    /// Endpoint for WebRequestStatus; while it is empty the web status request ends without sending
    /// anything.
    /// </summary>
    public string m_strURL_FriendlyMatch_Status = string.Empty;

    public bool bMatchLive = false;

	/// <summary>
	/// Hands the check to the SystemManager component on the object named by appConfig, doing
	/// nothing if bCheck is set or that object isn't found.
	/// </summary>
	public void OnCheck()
	{
        if (bCheck == true)
        {
            return;
        }

        UnityEngine.GameObject objMgr = UnityEngine.GameObject.Find(appConfig.GetSystemManagerName());

        if (null == objMgr)
        {
            return;
        }
        
        SystemManager sysMgr = objMgr.GetComponent<SystemManager>();

        sysMgr.OnCheckFriendlyMatch();
	}

    public void SendPacketStatus()
    {
        appLog.Log("CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS send");

        SendPacket(E_FriendlyMatchType.STATUS);
    }

    public void SendPacketStatusWeb()
    {
        appLog.Log("SendPacketStatusWeb() send");

        SendPacket(E_FriendlyMatchType.STATUS_WEB);
    }

    /// <summary>
    /// Coroutine started by SendPacket for STATUS_WEB: posts the team serial, parses the JSON reply
    /// and feeds it to OnPacketStatus as a success packet holding a single status entry.
    /// </summary>
    private IEnumerator WebRequestStatus()
    {
        if (0 >= m_strURL_FriendlyMatch_Status.Length)
        {
            yield break;
        }

        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;
        appLog.Log(string.Format("pLoginData.m_serialTeam : {0}", pLoginData.m_serialTeam));

        // Form body for the request, e.g. team 1234 gives serialTeam=1234; giving WWW a byte body
        // makes it a POST.
        string strData = string.Format("serialTeam={0}", pLoginData.m_serialTeam);

        UnityEngine.WWW www = new UnityEngine.WWW(m_strURL_FriendlyMatch_Status, System.Text.Encoding.UTF8.GetBytes(strData));

        // Suspends the coroutine until the request has finished, after which error and text can be
        // read.
        yield return www;

        // 에러 발생시에 대한 처리 입니다. 
        if (www.error != null)
        {
            appLog.LogError(string.Format("Server Check Error : URL {0} , Error {1}", m_strURL_FriendlyMatch_Status, www.error));

            yield break;
        }

        appLog.LogWarning("=========== S = T = A = T = U = S ===============");

        string strRecv = www.text;
        appLog.Log(strRecv);

        JsonData json = JsonMapper.ToObject(strRecv);
        // LitJson maps JSON keys onto S_FriendlyMatchResponce fields by name.
        S_FriendlyMatchResponce stResponse = JsonMapper.ToObject<S_FriendlyMatchResponce>(strRecv);

        appLog.Log(stResponse.serialTeamOffer);
        appLog.Log(stResponse.serialTeamResponser);
        appLog.Log(stResponse.teamNameOffer);
        appLog.Log(stResponse.teamNameResponser);
        appLog.Log(stResponse.e1vs1MatchResponseType);
        appLog.Log(stResponse.pushDate);
        appLog.Log(stResponse.matchedCountOnToday);

        // A reply missing any team field is dropped, so m_recvStatusPacket keeps its earlier value
        // and no popup appears.
        if (null == stResponse ||
             null == stResponse.serialTeamOffer ||
             null == stResponse.serialTeamResponser ||
             null == stResponse.teamNameOffer ||
             null == stResponse.teamNameResponser)
        {
            yield break;
        }

        CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS packetRecv = new CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS();
       
        // The daily count is narrowed to a byte; in the default unchecked context a value of 256
        // would become 0.
        packetRecv.m_byMatchedCountOnToday = (byte)stResponse.matchedCountOnToday;

        T_stMatch1vs1Status stMatch1vs1Status = new T_stMatch1vs1Status();
        // Team serials arrive as strings; Convert.ToInt64 throws on a non-numeric value, which
        // ends the coroutine before OnPacketStatus is reached.
        stMatch1vs1Status.m_serialTeamOffer = Convert.ToInt64(stResponse.serialTeamOffer);
        stMatch1vs1Status.m_serialTeamResponser = Convert.ToInt64(stResponse.serialTeamResponser);
        stMatch1vs1Status.m_strTeamNameOffer = stResponse.teamNameOffer;
        stMatch1vs1Status.m_strTeamNameResponser = stResponse.teamNameResponser;
        // The integer goes straight into the enum, so its numbering has to match the server's
        // values.
        stMatch1vs1Status.m_e1vs1MatchResponseType = (e1vs1MatchResponseType)stResponse.e1vs1MatchResponseType;
        // The push time becomes the invoke date that SetIcon uses as the start of the response
        // window.
        T_MINIDATETIME.Datetime2Minidate(ref stResponse.pushDate, out stMatch1vs1Status.m_dateInvoked);

        // Marked as success so that OnPacketStatus stores it instead of showing an error popup.
        packetRecv.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        packetRecv.m_vecMatch1vs1Status = new packetVector("T_stMatch1vs1Status");
        packetRecv.m_vecMatch1vs1Status.Add(stMatch1vs1Status);

        OnPacketStatus(packetRecv);

        appLog.LogWarning("==================================================");

        yield break;
    }

    /// <summary>
    /// Shape of the web status reply; field names have to match the JSON keys for LitJson to fill
    /// them.
    /// </summary>
    private class S_FriendlyMatchResponce
    {
        public string serialTeamOffer;
        public string serialTeamResponser;
        public string teamNameOffer;
        public string teamNameResponser;
        public int e1vs1MatchResponseType;
        public DateTime pushDate;
        public int matchedCountOnToday;
    }

    private CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS MakePacketStatus()
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;

        CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS packet = new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS
        {
            m_keyRoute = pLoginData.m_serialUser,
            m_serialTeam = pLoginData.m_serialTeam
        };

        return packet;
    }

    /// <summary>
    /// Records Offer or Cancel before sending so that the later status reply shows the matching
    /// popup: byIsCancel 0 gives Offer and any other value, e.g. 1, gives Cancel. The target team
    /// goes into the responder slot.
    /// </summary>
    public void SendPacketOffer(long lTargetSerialTeam, byte byIsCancel)
    {
        appLog.Log("CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER send "+lTargetSerialTeam+"  , byIsCancel : "+ byIsCancel);

        m_eStatusType = byIsCancel == 0 ? E_FriendlyStatusType.Offer : E_FriendlyStatusType.Cancel;

        SendPacket(E_FriendlyMatchType.OFFER, 0, lTargetSerialTeam, byIsCancel);
    }

    /// <summary>
    /// The offering team is taken from the login data and the responder is the target team passed
    /// in.
    /// </summary>
    private CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER MakePacketOffer(long lTeamOffer, long lTeamResponser, byte byIsCancel)
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;

        CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER packet = new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER
        {
            m_keyRoute = pLoginData.m_serialUser,
            m_byIsCancel = byIsCancel,
            m_serialTeamOffer = pLoginData.m_serialTeam        ,
            m_serialTeamResponser = lTeamResponser
        };
        return packet;
    }

    /// <summary>
    /// Keeps the same Offer/Cancel bookkeeping as SendPacketOffer, so a later status reply is
    /// handled the same way.
    /// </summary>
    public void SendPacketNoWait(long lTargetSerialTeam, byte byIsCancel)
    {
        appLog.Log("CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT send " + lTargetSerialTeam + "  , byIsCancel : " + byIsCancel);
        m_eStatusType = byIsCancel == 0 ? E_FriendlyStatusType.Offer : E_FriendlyStatusType.Cancel;

        SendPacket(E_FriendlyMatchType.NOWAIT, 0, lTargetSerialTeam, byIsCancel);
    }

    /// <summary>
    /// Runs inside SendPacket before the loading indicator is shown, so hiding it here clears any
    /// earlier indicator and SendPacket then shows a fresh one.
    /// </summary>
    private CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT MakePacketNoWait(long lTeamOffer, long lTeamTarget, byte byIsCancel)
    {
        // 타겟에도 팀이 있어서 유저가 온라인 상태라는 것이 증명되었으므로 . 유저 선택 여부에 팝업을 비활성화 한다.
        appMgr.appNetMgr.Instance.OnHideNetworkLoading();

        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;
        
        CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT packet = new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT
        {
            m_keyRoute = pLoginData.m_serialUser,
            m_serialTeamOffer = pLoginData.m_serialTeam,
            m_serialTeamTarget = lTeamTarget
        };

        return packet;
    }
    
    /// <summary>
    /// Answers a received offer: the requesting team goes into the offer slot, and byIsAccept is
    /// sent as the accept flag.
    /// </summary>
    public void SendPacketResponse(long lRequestSerialTeam, byte byIsAccept)
    {
        appLog.Log("CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE send : " + lRequestSerialTeam + "  ,   byIsAccept : " + byIsAccept);

        SendPacket(E_FriendlyMatchType.RESPONSE, lRequestSerialTeam, 0, byIsAccept);
    }

    /// <summary>
    /// The responder is the logged-in team, which mirrors the offer packet where the logged-in team
    /// is the offerer.
    /// </summary>
    private CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE MakePacketResponse(long lTeamOffer, long lTeamResponser, byte byIsAccept)
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;

        CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE packet = new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE
        {
            m_byIsAccept = byIsAccept,
            m_keyRoute = pLoginData.m_serialUser,
            m_serialTeamOffer = lTeamOffer ,
            m_serialTeamResponser = pLoginData.m_serialTeam
        };

        return packet;
    }

    /// <summary>
    /// Asks the lobby server for a random friendly opponent; only the offering team is sent.
    /// </summary>
    public void SendPacketMatchingGame()
    {
        appLog.Log("CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM send");

        SendPacket(E_FriendlyMatchType.MATCHINGSYSTEM);
    }

    private CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM MakePacketMatchingSystem()
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;

        CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM packet = new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM
        {
            m_keyRoute = pLoginData.m_serialUser,
            m_serialTeamOffer = pLoginData.m_serialTeam
        };
        return packet;
    }

    /// <summary>
    /// Builds the request for eType and sends it to the lobby server; the two team arguments fill
    /// whichever slot each builder reads, and byParam carries the cancel or accept flag. STATUS_WEB
    /// returns early because the coroutine makes its own HTTP request and shows no loading
    /// indicator.
    /// </summary>
    void SendPacket(E_FriendlyMatchType eType, long lTeamOffer = 0, long lTeamResponser = 0, byte byParam = 0)
    {
        netPacketBase packet = null;

        switch (eType)
        {
            case E_FriendlyMatchType.MATCHINGSYSTEM:
                packet = MakePacketMatchingSystem();
                break;
            case E_FriendlyMatchType.STATUS:
                packet = MakePacketStatus();
                break;
            case E_FriendlyMatchType.STATUS_WEB:
                appDataMgr.Instance.sysMgr.StartCoroutine(WebRequestStatus());
                return;
            case E_FriendlyMatchType.OFFER:
                packet = MakePacketOffer(lTeamOffer, lTeamResponser, byParam);
                break;
            case E_FriendlyMatchType.RESPONSE:
                packet = MakePacketResponse(lTeamOffer, lTeamResponser, byParam);
                break;
            case E_FriendlyMatchType.NOWAIT:
                packet = MakePacketNoWait(lTeamOffer, lTeamResponser, byParam);
                break;
        }

        // An enum value with no case leaves packet null, so nothing is sent and no indicator
        // appears.
        if (null == packet)
        {
            return;
        }

        // Shown for every socket request; OnPopup is where the friendly replies hide it again.
        appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
        theAppMain.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// Chooses the icon from the first status entry while its response window is still open. A
    /// missing icon, status packet or status list, or an empty list, sets the icon to None when
    /// there is an icon.
    /// </summary>
    public void SetIcon()
    {
        if (null == friendlyIcon ||
           null == m_recvStatusPacket ||
           null == m_recvStatusPacket.m_vecMatch1vs1Status ||
           0 >= m_recvStatusPacket.m_vecMatch1vs1Status.Length())
        {
            if (null != friendlyIcon)
            {
                friendlyIcon.SetIcon(FriendlyMatchIcon.E_IconType.None);
            }
            return;
        }

        appLog.LogWarning("friendlyIcon : " + friendlyIcon);
        appLog.LogWarning("m_recvStatusPacket : " + m_recvStatusPacket);
        appLog.LogWarning("m_recvStatusPacket.m_vecMatch1vs1Status : " + m_recvStatusPacket.m_vecMatch1vs1Status);
        appLog.LogWarning("m_recvStatusPacket.m_vecMatch1vs1Status.Length() : " + m_recvStatusPacket.m_vecMatch1vs1Status.Length());

        // Main table data supplies the server's current time, which the window check uses instead
        // of the device clock.
        appDataMain appMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0); 
        T_stMatch1vs1Status stMatch1vs1Status = (T_stMatch1vs1Status)m_recvStatusPacket.m_vecMatch1vs1Status[0];

        // The window end is the invoke time plus the configured value: invoked at 10:00 with 30
        // gives 10:30, so at server time 10:20 the seconds difference is positive and an icon is
        // chosen, while at 10:40 it isn't and the icon becomes None.
        float fParam = theManagerBaseData.Instance.Method.GetConfigValue("match1vs1ResponseMinute");
        T_MINIDATETIME dateEndTime = T_MINIDATETIME.DateAdd(stMatch1vs1Status.m_dateInvoked, 0, 0, (int)fParam, 0, 0);//+30분
        double dTotalSec = T_MINIDATETIME.DateDiff("s", appMainData.GetServerMinidate(), dateEndTime);

        appLog.LogWarning("1111111111111111111111111111111111111111111123123123");
        if (0 >= dTotalSec)
        {
            appLog.LogWarning("111111111111111111111111111111111111111134534543543545355435");
            friendlyIcon.SetIcon(FriendlyMatchIcon.E_IconType.None);
            return;
        }
        else
        {
            appLog.LogWarning("정상이요");
        }

        FriendlyMatchIcon.E_IconType eType = FriendlyMatchIcon.E_IconType.None;

        // Accept shows MatchReady, Timeout shows Request and Deny shows Cancel; any other response
        // type leaves None.
        switch (stMatch1vs1Status.m_e1vs1MatchResponseType)
        {
            case e1vs1MatchResponseType.e1vs1MatchResponseType_Accept:
                eType = FriendlyMatchIcon.E_IconType.MatchReady;
                break;
            case e1vs1MatchResponseType.e1vs1MatchResponseType_Timeout:
                eType = FriendlyMatchIcon.E_IconType.Request;
                break;
            case e1vs1MatchResponseType.e1vs1MatchResponseType_Deny:
                eType = FriendlyMatchIcon.E_IconType.Cancel;
                break;
        }

        friendlyIcon.SetIcon(eType);
    }

    /// <summary>
    /// Returns the first status entry of the stored reply, or null when there is no reply or its
    /// list is empty; the callers test for null before use.
    /// </summary>
    public T_stMatch1vs1Status GetMatch1vs1Status()
    {
        if (null == m_recvStatusPacket ||
            null == m_recvStatusPacket.m_vecMatch1vs1Status ||
            0 >= m_recvStatusPacket.m_vecMatch1vs1Status.Length())
        {
            return null;
        }

        return (T_stMatch1vs1Status)m_recvStatusPacket.m_vecMatch1vs1Status[0];
    }

    /// <summary>
    /// Handles the reply to an accept or decline. An error code only shows an alert. Otherwise
    /// m_byIsAccept 1 sets Accept and any other value sets Cancel, a popup is shown from the stored
    /// status, and a fresh status request follows.
    /// </summary>
    public void OnPacketResponse(CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE packetRecv)
    {
        if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
        {
            appMgr.appUIMgr.Instance.AttachPopupUI(null , string.Empty, packetRecv.m_eErrorCode.ToString(), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
            return;
        }

        m_eStatusType = packetRecv.m_byIsAccept == 1 ? E_FriendlyStatusType.Accept : E_FriendlyStatusType.Cancel;

        T_stMatch1vs1Status stMatch1vs1Status = GetMatch1vs1Status();

        // Needs a status received earlier; the popup's bRequest is true when the logged-in team
        // made the offer.
        if (null!=stMatch1vs1Status)
        {
			//서버에서 NextMatchCheck 을 할때 m_e1vs1MatchResponseType  <T_stMatch1vs1Status > 여기에 매치 응답 자료에 대한 체크가 없음
			OnPopup(GetMatch1vs1Status(), GetMatch1vs1Status().m_serialTeamOffer == appDataMgr.Instance.m_pLoginData.m_serialTeam);

            // 클라이언트에서 상대의 응답결과를 받았으니 서버에 다시 요청을 줌
            //FriendlyMatch::m_vec1vs1Match 에 m_e1vs1MatchResponseType 갱신을 하기 위해서 다시 요청 
            FriendlyMatch.Instance.SendPacketStatus();

        }
        else
        {
            appLog.Log("FriendlyMatch.cs  OnPacketResponse() - stMatch1vs1Status == null ");
        }
    }

    /// <summary>
    /// Only a cancel sent by the logged-in team shows a popup here, using the current
    /// m_eStatusType. With a stored status a new status request always follows so that
    /// m_recvStatusPacket is replaced; without one nothing is sent.
    /// </summary>
    public void OnPacketOffer(CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER packetRecv)
    {
        if (null != GetMatch1vs1Status())
        {
            if (packetRecv.m_serialTeamOffer == appDataMgr.Instance.m_pLoginData.m_serialTeam &&
                packetRecv.m_byIsCancel == 0x01)
            {
                OnPopup(GetMatch1vs1Status(), true);
            }
 
            // 클라이언트에서 상대의 응답결과를 받았으니 서버에 다시 요청을 줌
            //FriendlyMatch::m_vec1vs1Match 에 m_e1vs1MatchResponseType 갱신을 하기 위해서 다시 요청 
            FriendlyMatch.Instance.SendPacketStatus();
        }
		else
		{
            UnityEngine.Debug.Log("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~null == GetMatch1vs1Status()");
		}
    }

    /// <summary>
    /// Shared by the socket reply and WebRequestStatus. The packet is stored before the dispatch,
    /// so SetIcon and GetMatch1vs1Status see it even when m_eStatusType is None and no popup
    /// follows.
    /// </summary>
    public void OnPacketStatus(CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS packetRecv)
    {
        if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
        {
            appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, packetRecv.m_eErrorCode.ToString(), null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
            return;
        }

        m_recvStatusPacket = packetRecv;

        T_stMatch1vs1Status stMatch1vs1Status = GetMatch1vs1Status();
        
        if (null == stMatch1vs1Status)
        {
            return;
        }

        // None and Not match no case, so a status that arrives without a pending request only
        // updates the stored packet.
        switch (m_eStatusType)
        {
            case E_FriendlyStatusType.Offer:
                OnStatusOffer(stMatch1vs1Status);
                break;
            case E_FriendlyStatusType.Cancel:
                OnStatusCancel(stMatch1vs1Status);
                break;
            case E_FriendlyStatusType.Accept:
                OnStatusAccept(stMatch1vs1Status);
                break;
        }
    }

    /// <summary>
    /// bRequest is true when this client's team made the offer, e.g. login team 7 with offer team
    /// 7.
    /// </summary>
    public void OnStatusOffer(T_stMatch1vs1Status stMatch1vs1Status)
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;

        bool bRequest = (stMatch1vs1Status.m_serialTeamOffer == pLoginData.m_serialTeam);

        OnPopup(stMatch1vs1Status, bRequest);
    }

    /// <summary>
    /// Same role test as OnStatusOffer; OnPopup then chooses the cancel text from m_eStatusType.
    /// </summary>
    public void OnStatusCancel(T_stMatch1vs1Status stMatch1vs1Status)
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;

        bool bRequest = (stMatch1vs1Status.m_serialTeamOffer == pLoginData.m_serialTeam);

        OnPopup(stMatch1vs1Status, bRequest);
    }

    /// <summary>
    /// Same role test again; for Accept, OnPopup shows nothing and only hides loading and resets
    /// the state.
    /// </summary>
    public void OnStatusAccept(T_stMatch1vs1Status stMatch1vs1Status)
    {
        appDataLogin pLoginData = appDataMgr.Instance.m_pLoginData;
       
        bool bRequest = (stMatch1vs1Status.m_serialTeamOffer == pLoginData.m_serialTeam);

        OnPopup(stMatch1vs1Status, bRequest);
    }

    /// <summary>
    /// Picks a popup from m_eStatusType and bRequest: the offering side sees the responder's team
    /// name and the other side sees the offerer's. Accept shows nothing. m_eStatusType is reset to
    /// None at the end, so a later status reply doesn't repeat the same popup.
    /// </summary>
    public void OnPopup(T_stMatch1vs1Status stMatch1vs1Status, bool bRequest)
    {
        // 유저가 온라인 상태라는 것이 증명되었으므로 . 유저 선택 여부에 팝업을 비활성화 한다.
        appMgr.appNetMgr.Instance.OnHideNetworkLoading();

        appLog.LogWarning("OnPopup(T_stMatch1vs1Status stMatch1vs1Status, bool bRequest)");
        appLog.Log(m_eStatusType + " " + stMatch1vs1Status + " " + bRequest);

        UnityEngine.Vector3 vHighLight = ColorPalette.GetVectorPalette(ColorPalette.E_ColorPalette.HELP_MENUAL_MAIN_TITLE);
        UnityEngine.Vector3 vWhite = ColorPalette.GetVectorPalette(ColorPalette.E_ColorPalette.WHITE);


        switch (m_eStatusType)
        {
            case E_FriendlyStatusType.Offer:
                if (bRequest)
                {
                    // No offer confirmation is shown while the MainRobby UI exists; the break
                    // still reaches the reset below.
                    if (null != appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.MainRobby))
                    {
                        break;
                    }

                    appMgr.appUIMgr.Instance.AttachPopupUI(null,
                        "$KeyString:UI_Pop_title_3",
                        String.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_1"), stMatch1vs1Status.m_strTeamNameResponser),
                        null, string.Empty,
                        null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null,
                        "$KeyString:UI_Pop_title_3",
                        String.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_7"), stMatch1vs1Status.m_strTeamNameOffer),
                        null, string.Empty,
                        null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                break;
            case E_FriendlyStatusType.Cancel:
                // A cancel seen by the offering side names the responder, and seen by the other
                // side names the offerer.
                if (bRequest)
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null,
                        "$KeyString:UI_Pop_title_3",
                        String.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_3"), stMatch1vs1Status.m_strTeamNameResponser),
                        null, string.Empty,
                        null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else
                {
                    appMgr.appUIMgr.Instance.AttachPopupUI(null,
                        "$KeyString:UI_Pop_title_3",
                        String.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_6"), stMatch1vs1Status.m_strTeamNameOffer),
                        null, string.Empty,
                        null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
                }
                break;
            case E_FriendlyStatusType.Accept:
                break;
        }

        m_eStatusType = E_FriendlyStatusType.None;
    }

    void SendPacketNextMatch()
    {
        CPT_MATCH_UB_RQ_NEXTMATCH packet = new CPT_MATCH_UB_RQ_NEXTMATCH();
    }

    /// <summary>
    /// Stores the next-match packet and sets the icon from CheckNextMatch.
    /// </summary>
    public void SetNextMatch(CPT_MATCH_UB_RS_NEXTMATCH packetRecv)
    {
        m_recvNextMatchPacket = packetRecv;

        if (null != friendlyIcon)
        {
            friendlyIcon.SetIcon(CheckNextMatch());
        }
    }

    /// <summary>
    /// Looks for the first friendly-type entry in the next-match list: LoadBegin gives MatchWait,
    /// PlayBegin gives MatchLive and any other status None. The icon is set here and the same value
    /// is returned, so SetNextMatch sets it a second time.
    /// </summary>
    public FriendlyMatchIcon.E_IconType CheckNextMatch()
    {
        appLog.Log("CheckNextMatch");
        if( null == m_recvNextMatchPacket)
        {
            appLog.Log("m_recvNextMatchPacket is null");
            return FriendlyMatchIcon.E_IconType.Invalid;
        }

        for (int i = 0; i < m_recvNextMatchPacket.m_vecNextMatch.Length(); ++i)
        {
            T_stMatchInfo_Next match = (T_stMatchInfo_Next)m_recvNextMatchPacket.m_vecNextMatch[i];
            appLog.Log((eGameType)match.m_indexCompetition);
            // The competition index is a byte, so the enum is cast to byte before the comparison.
            if(match.m_indexCompetition == (byte)eGameType.eGameType_Friendly)
            {
                if(match.m_eStatusMatch == eStatusMatch.eStatusMatch_LoadBegin)
                {
                    friendlyIcon.SetIcon(FriendlyMatchIcon.E_IconType.MatchWait);
                    return FriendlyMatchIcon.E_IconType.MatchWait;
                }
                else if(match.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin)
                {
                    friendlyIcon.SetIcon(FriendlyMatchIcon.E_IconType.MatchLive);
                    return FriendlyMatchIcon.E_IconType.MatchLive;
                }

                friendlyIcon.SetIcon(FriendlyMatchIcon.E_IconType.None);
                return FriendlyMatchIcon.E_IconType.None;
            }
        }

        // With no friendly entry, None is returned and the icon is left unchanged here.
        return FriendlyMatchIcon.E_IconType.None;
    }
}
