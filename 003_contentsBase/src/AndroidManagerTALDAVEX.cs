/*
 * Connects the Unity game to the running Android activity. Awake stores that activity once in a
 * static handle, reads device details from it and starts the Google Play Games layer. Static
 * wrappers then call the activity by method name for store purchases, web pages, app exit,
 * tracking events and Play Games features. The public instance methods each take one string, the
 * form that UnitySendMessage delivers, and turn it into game state, UI updates or lobby-server
 * packets. Play Games replies fill lists on the GooglePlayGameUtil singleton and then refresh the
 * GPG UI when it is open. A shared billing flag makes cbPause ignore pause events while a payment
 * screen is up.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using appCommon;
using contentsBase;
using dataCommon;
using utilCommon;
using LitJson;

public class AndroidManagerTALDAVEX : MonoBehaviour
{
    public GameObject prbPushMessge;

    /// <summary>
    /// Activity handle used by every static wrapper below. Only Awake assigns it, so it is null
    /// before Awake runs or when Awake returns early. Of the wrappers in this class, only pbGPGInit
    /// checks it for null before calling through it.
    /// </summary>
    private static AndroidJavaObject _plugins;

    private int iMessageCount = 0;

    public static bool m_flagExitPopupOnce;

    //지금부터 여기는 단말기 정보
    private static string m_stDeviceID = string.Empty;
    private static string m_stDeviceCountry = string.Empty;
    private static string m_stDeviceLanguage = string.Empty;
    /// <summary>
    /// Filled once in Awake from the activity. The same value is also copied into
    /// appDataMgr.m_strDeviceKey, so it can be read from that singleton as well.
    /// </summary>
    private static string m_stDeviceKey = string.Empty;


    //삼성 IAP
    private static string m_strSamsungGroupID = "100000104164";

    /// <summary>
    /// Returns the handle as it stands, which is null until Awake has got the current activity.
    /// </summary>
    public static AndroidJavaObject GetPlugin()
    {
        return _plugins;
    }

    //생성 될 때 싱글톤처럼 넣어줌
    void Awake()
	{
        // Each early return below leaves _plugins null and every device string empty. Any later
        // wrapper call then works on a null handle.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        if (jc == null)
        {
            appLog.LogError("Ajc is NULL !!!");
            return;
        }
        else
        {
            appLog.Log("Ajc is not null!!");
        }

        // currentActivity is UnityPlayer's static field holding the running activity. Every
        // pb-prefixed name in this class is invoked on that object.
        _plugins = jc.GetStatic<AndroidJavaObject>("currentActivity");

        if (_plugins == null)
        {
            appLog.LogError("_plugins is NULL !!!");
            return;
        }
        else
        {
            appLog.Log("_plugins is not null!!");
        }
        
        // 디바이스 정보 가져오기
        if (utilSingleTon<appDataMgr>.Instance.m_bWithoutGCM == false)
            m_stDeviceID = _plugins.Call<string>("pbGetDeviceID");

        // The device ID is fetched only when appDataMgr.m_bWithoutGCM is false. In the other case
        // it stays empty and this error is logged on each Awake.
        if (string.Empty == m_stDeviceID)
        {
            appLog.LogError("안드로이드 디바이스 아이디정보못얻어왔다");
        }

        m_stDeviceCountry = _plugins.Call<string>("pbGetStringCountryISOCode");
        appLog.Log(m_stDeviceCountry);
        m_stDeviceLanguage = _plugins.Call<string>("pbGetStringLanguageISOCode");
        appLog.Log(m_stDeviceLanguage);
        m_stDeviceKey = _plugins.Call<string>("pbGetStringDeviceKey");
        // Country and language codes stay only in this class. The device key is also pushed to
        // appDataMgr.
        utilSingleTon<appDataMgr>.Instance.m_strDeviceKey = m_stDeviceKey;
        appLog.Log(m_stDeviceKey);

        // These three lines only log. Each one is a separate synchronous call into the activity,
        // and none of them changes state.
        appLog.Log("cbGetIsConnected() : " + AndroidManagerTALDAVEX.cbGetIsConnected());
        appLog.Log("cbGetAvailableInternalMemorySize() : " + AndroidManagerTALDAVEX.cbGetAvailableInternalMemorySize());
        appLog.Log("cbGetAvailableExternalMemorySize() : " + AndroidManagerTALDAVEX.cbGetAvailableExternalMemorySize());

        // Play Games init runs last, after the device fields are filled. pbGPGInit checks _plugins
        // itself, but this line is reached only when _plugins is already non-null.
        AndroidManagerTALDAVEX.pbGPGInit();
    }

    #region 디바이스정보
    /// <summary>
    /// Returns the ID cached by Awake. When it was never filled, because m_bWithoutGCM was true or
    /// the activity returned an empty string, every call logs an error and returns an empty string.
    /// cbQuestCompleted relies on this value.
    /// </summary>
    public static string GetAndroidDeviceID()
    {
        if(string.Empty == m_stDeviceID)
        {
            appLog.LogError("Android 디바이스 아이디정보못얻어왔다");
            return string.Empty;
        }

        return m_stDeviceID;
    }

    public static string GetStringLanguage()
    {
        return m_stDeviceLanguage;
    }

    public static string GetStringCountry()
    {
        return m_stDeviceCountry;
    }

    public static string GetStringDeviceKey()
    {
        return m_stDeviceKey;
    }
    #endregion

    //약관 웹뷰 확인버튼
    public static void OnAgreeWebPage()
    {
        // Forwards the terms page's confirm action to the activity with no arguments and no return
        // value.
        _plugins.Call("onAgreeWebView");
    }

    /// <summary>
    /// Shows a push notice under the root UI. It stops silently when there is no root UI or when
    /// the pfb_Push prefab cannot be loaded.
    /// </summary>
    void cbRecvMessage(string arg)
    {
        if (null == utilSingleTon<appUIMgr>.Instance.m_goRootUI)
        {
            return;
        }

        GameObject pfbPush = (GameObject)Resources.Load("prefabs/pfb_Push");
        if (null == pfbPush)
        {
            return;
        }

        GameObject gobPush = NGUITools.AddChild(utilSingleTon<appUIMgr>.Instance.m_goRootUI, pfbPush);

        string strText = string.Empty;
        // When arg contains "realEvent", the text after the first '=' is taken as a UInt16 event
        // UID and replaced by that event's localized name. For example, "realEvent=12" has '=' at
        // index 9, so the start is 10, the substring is "12", and event 12's name is shown. Any
        // other arg is shown as it is.
        int nIndex = arg.IndexOf("realEvent");
        int nRealEventUIDIndex = arg.IndexOf("=") + 1;
        if (-1 != nIndex)
        {
            string strRealEventUID = arg.Substring(nRealEventUIDIndex, arg.Length - nRealEventUIDIndex);
            hdRealEvent_Event thdRealEvent_Event = (hdRealEvent_Event)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_RealEvent_Event, System.Convert.ToUInt16(strRealEventUID));
            strText = string.Format("{0}", utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(thdRealEvent_Event.m_strRealEventName));
        }
        else
        {
            strText = arg;
        }

        // The loaded prefab must carry a PushMsg component on its root. SetMessage gets either the
        // localized event name or the raw text.
        PushMsg pPushMsg = gobPush.GetComponent<PushMsg>();
        
        pPushMsg.SetMessage(strText);
    }

    //생성 된 다음에 수행 됨 Awake 이 후에 실행됨
    void Start()
    {

    }

	/// <summary>
	/// Called with "true" or another string. "true" shows the network loading overlay and anything
	/// else hides it. While appDataMgr.m_bBilling is set, both cases are skipped, so a payment
	/// screen does not toggle the overlay.
	/// </summary>
	public void cbPause(string strPause)
	{
        if (utilSingleTon<appDataMgr>.Instance.m_bBilling)
        {
            return;
        }

		if(strPause.Equals("true"))
		{
			utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
		}
		else
		{
			utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
		}
	}

	/// <summary>
	/// ContractAgree is stored as true before the intro is attached. The config is therefore
	/// already set when the intro prefab opens after the restart.
	/// </summary>
	public void cbAgreeComplete(string str)
	{
		appLog.Log("동의완료 : " + str);

        // 약관동의 완료(어플Restart)가 됐는지 확인
        appConfig.SetConfig(appConfig.E_ConfigType.ContractAgree, true);
		
		// App 재시작이후 약관동의가 되면 바로 진행을 시킨다.
		UILoading.Attach("01_Intro/pfb_Intro", UILoading.E_LoadingUIType.Open);
	}

    //종료버튼 이벤트
	public void cbFinishApp(string arg)
	{
        // Shutdown is handed to an Uninitialize component added to this GameObject. The argument
        // takes no part in it.
        appLog.Log("종료됩니다~~");

		gameObject.AddComponent< Uninitialize >( );
    }

    // 인터넷 연결이 정상인가
    public static bool cbGetIsConnected()
    {
        // These three queries each call the activity synchronously and return its value unchanged.
        // They need _plugins to be set.
        bool bAvailable = _plugins.Call<bool>("pbGetIsConnected");

        return bAvailable;
    }

    // 내부 메모리 사용 가능 용량
    public static long cbGetAvailableInternalMemorySize()
    {
        long nMemorySize = _plugins.Call<long>("pbGetAvailableInternalMemorySize");

        return nMemorySize;
    }

    // 외부 메모리 사용 가능 용량
    public static long cbGetAvailableExternalMemorySize()
    {
        long nMemorySize = _plugins.Call<long>("pbGetAvailableExternalMemorySize");

        return nMemorySize;
    }

    /// <summary>
    /// Localizes three keys, then gives the activity the description, yes text and no text, and
    /// finally calls pbFinishApp. pbFinishApp takes no arguments, so the three setters have to run
    /// before it for the texts to be in place.
    /// </summary>
    public static void OnExitGame()
	{
        appLog.Log("////////////OnExitGame//////////////");
        
		object[] _info = new object[3];
		
		_info[0] = UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_146");
		_info[1] = UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_147");
		_info[2] = UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_148");
		
		string[] _Str_Data = new string[3]
		{
			(string)_info[0],
			(string)_info[1],
			(string)_info[2],
		};
        
		_plugins.Call("pbSetStringFinishDescription", _Str_Data[0]);
		_plugins.Call("pbSetStringFinishYes", _Str_Data[1]);
		_plugins.Call("pbSetStringFinishNo", _Str_Data[2]);
		_plugins.Call("pbFinishApp");

    }

    /// <summary>
    /// Writes the text it receives straight to appLog, so native code can log through the game's
    /// logger.
    /// </summary>
    public void cbLog(string arg)
    {
        appLog.Log(arg);
    }

    #region 안드로이드 인앱결제
    //구매하기
    public static void BuyItem(string strItem_ID)
    {
        // Sends only the product id. The purchase handlers below read the shop goods index from
        // GlobalConsumItem.m_hdItemData, so that field must name the same goods when a result
        // arrives.
        _plugins.Call("pbBuyItem", strItem_ID);
    }

    //상세조회
    public static void DetailItem(string strItem_ID)
    {
        // Passes the product id to the activity's pbDetailItem unchanged.
        _plugins.Call("pbDetailItem", strItem_ID);
    }

    //상세조회 리턴값
    public void cbDetailItem(string strResult)
    {
        appLog.Log("cbDetailItem");
        appLog.Log(strResult);


        // The reply is read as a JSON object keyed by product id. The currency map is cleared
        // first, so each reply rebuilds it. Only GooglePlay rows of the shop product table are
        // read, and Dictionary.Add throws if two of those rows share an m_indexShopGoods. For
        // example, a row with index 7 and product id "p7" stores Json["p7"] as text under key 7.
        JsonData Json = JsonMapper.ToObject(strResult);
        ItemShopScene.m_sta_DicCurrentcy.Clear();
        dataLinkBase tTable = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsProductId);
        foreach (hdShopGoodsProductId kData in tTable.GetLinked())
        {
            if (kData.m_eMarket != eMarket.eMarket_GooglePlay)
            {
                continue;
            }
            appLog.LogWarning(kData.m_indexShopGoods + " " + Json[kData.m_strProductId].ToString());
            ItemShopScene.m_sta_DicCurrentcy.Add(kData.m_indexShopGoods, Json[kData.m_strProductId].ToString());
        }
    }

    //구매하기 리턴값
    public void cbItemBuyResult(string strResult)
    {
        appLog.Log("cbItemBuyResult");

        appLog.Log(strResult);

        // The outer JSON holds PURCHASE_1411 and SIGNATURE_1411. PURCHASE_1411 is itself JSON
        // text, parsed a second time for packageName, orderId, productId and purchaseToken. The
        // unparsed purchase text becomes the receipt, and SIGNATURE_1411 becomes the signature.
        JsonData Json = JsonMapper.ToObject(strResult);
        appLog.Log("signature : " + Json["SIGNATURE_1411"].ToString());
        appLog.Log("purchase : " + Json["PURCHASE_1411"].ToString());

        JsonData JsonPurchase = JsonMapper.ToObject(Json["PURCHASE_1411"].ToString());
        appLog.Log("packageName : " + JsonPurchase["packageName"].ToString());
        appLog.Log("orderId : " + JsonPurchase["orderId"].ToString());
        appLog.Log("productId : " + JsonPurchase["productId"].ToString());
        appLog.Log("purchaseToken : " + JsonPurchase["purchaseToken"].ToString());

        T_stBillingParam kBillingParam = new T_stBillingParam();
        kBillingParam.m_eMarket = eMarket.eMarket_GooglePlay;
        kBillingParam.m_strAppId = JsonPurchase["packageName"].ToString();
        kBillingParam.m_strProductId = JsonPurchase["productId"].ToString();
        kBillingParam.m_strOrderId = JsonPurchase["orderId"].ToString();
        kBillingParam.m_strReceipt = Json["PURCHASE_1411"].ToString();
        kBillingParam.m_strSignature = Json["SIGNATURE_1411"].ToString();

        //서버로 결제 성공 했음을 알려줌
        CPT_BILLING_UB_RQ_ITEM_BUY kPacket = new CPT_BILLING_UB_RQ_ITEM_BUY();
        // The shop index comes from GlobalConsumItem and not from the purchase JSON. The lobby
        // request is keyed by the logged-in user's serial, and m_receiverSerialTeam is 0 on this
        // path.
        kPacket.m_indexShopGoods = utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex();
        kPacket.m_keyRoute       = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        kPacket.m_receiverSerialTeam = 0;
        kPacket.m_stBillingParam = kBillingParam;

        // The finished packet is passed to SaveItemReceipt before the overlay is shown and the
        // packet goes to the lobby server.
        UIDefineInfo.SaveItemReceipt(kPacket);
        
        utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
        appLog.Log("CPT_BILLING_UB_RQ_ITEM_BUY send");
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(kPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
    }

    //strResult 가 -1이면 처리 안하면 되고
    //statusBar, naviBar 에서 결제창 나타남
    //이후 resultCode 가 0이면 초기화
    public void cbActivityResult(string strResult)
    {
        // The string "-1" means there is nothing to handle. Any other value must be JSON whose
        // requestCode and resultCode convert to Int32 through their text form.
        if (strResult.Equals("-1"))
        {
            return;
        }

        appLog.Log("cbActivityResult(string strResult) : " + strResult);

        JsonData Json = JsonMapper.ToObject(strResult);
        int nRequest = System.Convert.ToInt32(Json["requestCode"].ToString());
        int nResultCode = System.Convert.ToInt32(Json["resultCode"].ToString());

        appLog.Log("json[requestCode] : " + nRequest);
        appLog.Log("json[resultCode] : " + nResultCode);
        
        
        // onActivityResult
        if(nRequest == 1001)
        {
            // For request 1001 with result 0, m_bBilling is cleared before cbPause("false") is
            // called. The order matters: cbPause returns early while m_bBilling is true, so the
            // overlay would not be hidden otherwise. Any other result sets m_bBilling, and from
            // then on cbPause ignores pause events until something clears the flag. Other request
            // codes change nothing.
            if(nResultCode == 0)
            {
                //statusBar, naviBar  구매를 취소 했을 때
                utilSingleTon<appDataMgr>.Instance.m_bBilling = false;;
                cbPause("false");
            }
            else
            {
                // 결제가 완료되어 게임 재시작하는 과정에서 멈춤 현상 방지함. (결제에서 구매 완료 -> 결제창 사라질때 게임이 실행 된상태지만 결제창 사라지기 전까지는 UnityPause(true)가 실행됨.)
                utilSingleTon<appDataMgr>.Instance.m_bBilling = true;
            }
        }
    }
    #endregion

    #region 웹뷰
    public static void OnWebBrowser(string strURL)
    {
        // The URL is passed to the activity unchanged.
        _plugins.Call("pbWebBrowserRequest", strURL);
    }
    #endregion

    #region 어펄 tracking logic
    public static void On_NRU()
    {
        // Each tracking wrapper sends one fixed event name and an empty second argument to
        // pbSendTrackingWithEvent. A new event is added as one more wrapper with its own name
        // string.
        _plugins.Call("pbSendTrackingWithEvent", "NRU", "");
    }

    public static void On_1_invite_message()
    {
        _plugins.Call("pbSendTrackingWithEvent", "1_invite_message", "");
    }

    public static void On_10_invite_message()
    {
        _plugins.Call("pbSendTrackingWithEvent", "10_invite_message", "");
    }

    public static void On_30_invite_message()
    {
        _plugins.Call("pbSendTrackingWithEvent", "30_invite_message", "");
    }

    public static void On_trade_click()
    {
        _plugins.Call("pbSendTrackingWithEvent", "trade_click", "");
    }

    public static void On_squad_click()
    {
        _plugins.Call("pbSendTrackingWithEvent", "squad_click", "");
    }

    public static void On_replay_click()
    {
        _plugins.Call("pbSendTrackingWithEvent", "replay_click", "");
    }

    public static void On_pay_click()
    {
        _plugins.Call("pbSendTrackingWithEvent", "pay_click", "");
    }
    #endregion

    #region 'SAMSUNG IAP'
    public static void BuyItem_SamsungIAP(string strItem_ID)
    {
        // Sends the stored group ID, the item id and false, in that order.
        _plugins.Call("pbBuyItem_Samsung", m_strSamsungGroupID, strItem_ID, false);
    }

    //구매하기 리턴값
    public void cbItemBuyResult_SamsungIAP(string strResult)
    {
        appLog.Log("cbItemBuyResult_SamsungIAP : " + strResult);

        // A null or empty reply is only logged. No billing packet is built or sent.
        if(string.IsNullOrEmpty(strResult))
        {
            //UI에 결제 취소내용 출력
            appLog.Log("실패!!");
            return;
        }

        // All fields come from one flat JSON object, and the four logged keys must be present as
        // well. mItemId becomes the product id, mPaymentId the order id and mPurchaseId the
        // receipt. The signature is empty and the app id is a fixed string.
        JsonData kJsonRoot = JsonMapper.ToObject(strResult);

        appLog.Log("mPaymentId : " + kJsonRoot["mPaymentId"].ToString());
        appLog.Log("mPurchaseId : " + kJsonRoot["mPurchaseId"].ToString());
        appLog.Log("mPurchaseDate : " + kJsonRoot["mPurchaseDate"].ToString());
        appLog.Log("mVerifyUrl : " + kJsonRoot["mVerifyUrl"].ToString());

        T_stBillingParam kBillingParam = new T_stBillingParam();
        kBillingParam.m_eMarket = eMarket.eMarket_SamsungApps;
        kBillingParam.m_strAppId = "com.fenvirio.OneForEleven";
        kBillingParam.m_strProductId = kJsonRoot["mItemId"].ToString();
        kBillingParam.m_strOrderId = kJsonRoot["mPaymentId"].ToString();
        kBillingParam.m_strReceipt = kJsonRoot["mPurchaseId"].ToString();
        kBillingParam.m_strSignature = string.Empty;

        // The same GlobalConsumItem index rule as cbItemBuyResult applies. The index is read twice
        // here, once for the log and once for the packet.
        appLog.LogWarning("CPT_BILLING_UB_RQ_ITEM_BUY m_indexShopGoods : " + utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex());

        //서버로 결제 성공 했음을 알려줌
        CPT_BILLING_UB_RQ_ITEM_BUY kCPT_BILLING_UB_RQ_ITEM_BUY = new CPT_BILLING_UB_RQ_ITEM_BUY();
        kCPT_BILLING_UB_RQ_ITEM_BUY.m_indexShopGoods = utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex();
        kCPT_BILLING_UB_RQ_ITEM_BUY.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        kCPT_BILLING_UB_RQ_ITEM_BUY.m_receiverSerialTeam = 0;
        kCPT_BILLING_UB_RQ_ITEM_BUY.m_stBillingParam = kBillingParam;

        UIDefineInfo.SaveItemReceipt(kCPT_BILLING_UB_RQ_ITEM_BUY);

        utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
        appLog.Log("CPT_BILLING_UB_RQ_ITEM_BUY send");
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(kCPT_BILLING_UB_RQ_ITEM_BUY, netCommon.SERVER_TYPE.SERVER_Lobby);

    }
    #endregion

    #region 'GOOGLE PLAY GAME'
    // GPG 초기화
    public static void pbGPGInit()
    {
        // The only wrapper that checks for a null handle. If Awake failed, calling it does
        // nothing.
        if (null != _plugins)
        {
            _plugins.Call("pbGPGInit");
        }
    }

    // GPG 로그인 상태 확인
    public static bool pbGPGIsLogin()
    {
        appLog.Log("pbGPGIsLogin()");
        // Returns the activity's bool directly, after logging the call.
        return _plugins.Call<bool>("pbGPGIsLogin");
    }

    // GPG 접속 상태 확인
    public static bool pbGPGisConnecting()
    {
        return _plugins.Call<bool>("pbGPGisConnecting");
    }

    // GPG 로그인
    public static void pbGPGLogin()
    {
        _plugins.Call("pbGPGLogin");
    }

    // GPG 강제 로그아웃 
    public static void pbGPGLogout()
    {
        _plugins.Call("pbGPGLogout");
    }

    // GPG 업적 보드 표시 
    public static void pbGPGShowAchi()
    {
        _plugins.Call("pbGPGShowAchi");
    }

    // GPG 업적 가져오기 
    public static void pbGPGGetAchi()
    {
        _plugins.Call("pbGPGGetAchi");
    }

    // GPG 업적 달성하기 
    public static void pbGPGUnlockAchi(string szAchievementID)
    {
        _plugins.Call("pbGPGUnlockAchi", szAchievementID);
    }

    // GPG 리더보드 표시 
    public static void pbGPGShowLeader()
    {
        _plugins.Call("pbGPGShowLeader");
    }

    // GPG 리더보드 랭킹 가져오기 
    public static void pbGPGGetLeader(GooglePlayGameUtil.eLeaderbpardCollection eLC, GooglePlayGameUtil.eLeaderbpardTimeSpan eLTS)
    {
        int nCollection = (int)eLC;
        int nTimeSpan = (int)eLTS;
        _plugins.Call("pbGPGGetLeader");
    }

    public static void pbGPGGetLeaderMore(int nPageDirection)
    {
        _plugins.Call("pbGPGGetLeaderMore");
    }

    // GPG 리더보드 내정보 넘기기. 
    public static void pbGPGGetLeaderboardMyInfo(GooglePlayGameUtil.eLeaderbpardCollection eLC, GooglePlayGameUtil.eLeaderbpardTimeSpan eLTS)
    { 
        int nCollection = (int)eLC;
        int nTimeSpan = (int)eLTS;
        _plugins.Call("pbGPGGetLeaderboardMyInfo");

    }

    // GPG 리더보드 점수 등록하기. (팀 명성점수 등록하기.) 
    public static void pbGPGSetLeaderboardScore(int nValue)
    { 
        // The score goes to the activity as an int, unchanged.
        _plugins.Call("pbGPGSetLeaderboardScore", nValue);
    }

    // GPG 수락한 퀘스트 보여주기. 
    public static void pbGPGAcceptQuest(string szQuestID)
    { 
        _plugins.Call("pbGPGAcceptQuest", szQuestID);
    }
    
    // GPG 서버 이벤트 퀘스트 받아오기.
    public static void pbGPGShowQuest()
    { 
        _plugins.Call("pbGPGShowQuest");
    }

    // GPG 수동 이벤트 퀘스트 받아오기. (수동으로 내가 주어서 보내준다.) 
    public static void pbGPGSubmitEvent(string szEventID, int nValue)
    { 
        // Sends the event id and the value, in that order, with no local check.
        _plugins.Call("pbGPGSubmitEvent", szEventID, nValue);
    }

    // GPG 팀 이벤트 퀘스트 받아오기. (모두 공통으로 같이 보유하는 개념) 
    public static void pbGPGLoadQuest()
    { 
        _plugins.Call("pbGPGLoadQuest");
    }

    // GPG 개인 이벤트 퀘스트 받아오기.
    public static void pbGPGLoadQuest_custom()
    {
        _plugins.Call("pbGPGLoadQuest_custom");
    }

    public static void pbGPGShowSetting()
    {
        _plugins.Call("pbGPGShowSetting");
    }

    /// <summary>
    /// Stores GPGLogin as true and then reports achievements. If the main lobby UI is open, it also
    /// asks RenewalMainRobby to send fame to the social game.
    /// </summary>
    public void cbOnGPGSignInSucceeded(string szMsg)
    {
        appLog.Log("OnGPGSignInSucceeded : " + szMsg);
        appConfig.SetConfig(appConfig.E_ConfigType.GPGLogin, true);

        SetGoogleAchievement();

        GameObject goMainRobby = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
        if (goMainRobby != null)
        {
            RenewalMainRobby pRm = goMainRobby.GetComponent<RenewalMainRobby>();
            if (pRm != null)
            {
                pRm.OnSendFameToSocialGame();
            }
        }

    }

    public void cbOnGPGLogout(string szMsg)
    {
        appLog.Log("cbOnGPGLogout : " + szMsg);
        // Stores GPGLogin as false. If the GPG UI is open, it closes it through its back button
        // handler.
        appConfig.SetConfig(appConfig.E_ConfigType.GPGLogin, false);

        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();
            pGpg.ClickBackBtn();
        }

    }

    public void SetGoogleAchievement()
    {
        appLog.Log("SetGoogleAchievement");

        // Does nothing on any platform other than Android. Each section reads its data from the
        // DataHouse at index 0 and skips itself when that object is missing.
        if(Application.platform == RuntimePlatform.Android)
        {
            // 팀 관련 업적 처리
            appDataTeamBasic kTeamBasic = (appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);

            if (kTeamBasic != null)
            {
                appLog.Log("팀 레벨 관련 처리");
                // The level thresholds are separate checks, so they add up. A level of 23 passes
                // 5, 10, 15 and 20 and unlocks keys 1009 to 1012 in one call. Every call requests
                // all unlocks whose thresholds are met, including ones already requested.
                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 5)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1009]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 10)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1010]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 15)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1011]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 20)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1012]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 25)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1013]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 30)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1014]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 35)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1015]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 40)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1016]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 45)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1017]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 50)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1018]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 55)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1019]);
                }

                if (kTeamBasic.m_stTeamBasic.m_byTeamLevel >= 60)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1020]);
                }

                appLog.Log("팀 명성 관련 처리");
                // Fame works the same way. A fame of 1250 passes 1050, 1100 and 1200 and unlocks
                // keys 1001 to 1003.
                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1050)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1001]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1100)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1002]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1200)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1003]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1300)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1004]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1400)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1005]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1500)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1006]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1600)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1007]);
                }

                if (kTeamBasic.m_stTeamBasic.m_nFame >= 1700)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1008]);
                }
            }

            // 대회 관련 업적 처리
            appDataTeamInfoMe kTeamInfoMe = (appDataTeamInfoMe)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
            // For each game type present in m_dicHistory with at least one win, one key is
            // unlocked. Types missing from the dictionary are skipped through TryGetValue.
            if (kTeamInfoMe != null)
            {
                appLog.Log("대회 승리 관련 처리");
                appCommon.CTeamInfoHistory kHistory = null;

                // 정규 리그
                if (kTeamInfoMe.m_dicHistory.TryGetValue(eGameType.eGameType_RegularLeague, out kHistory))
                {
                    appLog.Log("정규 리그 " + kHistory.m_nWinCount);

                    if(kHistory.m_nWinCount >= 1)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1028]);
                    }
                }

                // FA 컵
                if (kTeamInfoMe.m_dicHistory.TryGetValue(eGameType.eGameType_FACup, out kHistory))
                {
                    appLog.Log("FA컵 " + kHistory.m_nWinCount);
                    
                    if (kHistory.m_nWinCount >= 1)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1029]);
                    }
                }

                // 챔피언 리그
                if (kTeamInfoMe.m_dicHistory.TryGetValue(eGameType.eGameType_Champs, out kHistory))
                {
                    appLog.Log("챔피언리그 " + kHistory.m_nWinCount);
                    
                    if (kHistory.m_nWinCount >= 1)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1030]);
                    }
                }

                // 월드 컵
                if (kTeamInfoMe.m_dicHistory.TryGetValue(eGameType.eGameType_WorldCup, out kHistory))
                {
                    appLog.Log("월드컵 " + kHistory.m_nWinCount);
                    
                    if (kHistory.m_nWinCount >= 1)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1080]);
                    }
                }

                // 선수단 관련 업적 처리
                appLog.Log("선수단 숫자 처리");
                // This squad block sits inside the kTeamInfoMe check, so it runs only when that
                // object was found. A max player count of 42 passes 30, 35 and 40 and unlocks keys
                // 1037 to 1039.
                appCommon.appDataMain kMain = (appCommon.appDataMain)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                if(kMain != null)
                {
                    if (kMain.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount >= 30)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1037]);
                    }

                    if (kMain.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount >= 35)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1038]);
                    }

                    if (kMain.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount >= 40)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1039]);
                    }

                    if (kMain.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount >= 45)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1040]);
                    }

                    if (kMain.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount >= 50)
                    {
                        utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1041]);
                    }
                }
            }
        }
    }

    public void cbGetLeaderboard(string szValue)
    {
        appLog.Log("cbGetLeaderboard : " + szValue);

        // The reply is a JSON array of leaderboard entries. Ranks 1 to 3 go into
        // m_mpGPGLeaderboardRank123 the first time each one is seen. A repeated rank 1 to 3, and
        // every other rank, is appended to m_lstGPGLeaderboard, and m_nLastLeaderboardRank follows
        // the last appended rank. For example, ranks [1,2,3,4,5] put 1 to 3 in the map and 4 and 5
        // in the list, and the last rank becomes 5. Neither collection is cleared here.
        GPGLeaderboard[] arrResult = LitJson.JsonMapper.ToObject<GPGLeaderboard[]>(szValue);

        appLog.Log("cbGetLeaderboard : " + arrResult.Length);
        for(int i = 0 ; i < arrResult.Length ; i++)
        {
            GPGLeaderboard result = arrResult[i];
            if (result.leaderboardRank == 1 || result.leaderboardRank == 2 || result.leaderboardRank == 3)
            {
                if (!utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.ContainsKey(result.leaderboardRank))
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Add(result.leaderboardRank, result);
                    continue;
                }
            }

            utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Add(result);
            utilSingleTon<GooglePlayGameUtil>.Instance.m_nLastLeaderboardRank = result.leaderboardRank;
        }
        
        appLog.Log("GooglePlayGameUtil.Instance.m_lstGPGLeaderboard : " + utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count);
        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();
            pGpg.m_pGPGUILeaderboard.OnFinishGetLeaderboard();
        }
    }

    public void cbGetLeaderboardMore(string szValue)
    {
        // Hides the loading overlay before parsing. An entry is kept only when its rank is not 1
        // to 3, is above m_nLastLeaderboardRank, and no listed entry shares its leaderboardId or
        // rank.
        utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

        appLog.Log("cbGetLeaderboardMore " + szValue);

        GPGLeaderboard[] arrResult = LitJson.JsonMapper.ToObject<GPGLeaderboard[]>(szValue);

        appLog.Log("cbGetLeaderboard Length : " + arrResult.Length + " GooglePlayGameUtil.Instance.m_lstGPGLeaderboard.Count : " + utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count);

        int nLastRank = 0;

        for (int cnt = 0; cnt < arrResult.Length; cnt++)
        {
            GPGLeaderboard pGpgResult = arrResult[cnt];

            // 4 등 보다 작은 랭킹이면서 
            if (pGpgResult.leaderboardRank != 1 && pGpgResult.leaderboardRank != 2 && pGpgResult.leaderboardRank != 3 &&
                pGpgResult.leaderboardRank > utilSingleTon<GooglePlayGameUtil>.Instance.m_nLastLeaderboardRank)
            {
                // 중복 된 리더보드 저장하지 않음
                bool checkEquals = true;
                foreach (GPGLeaderboard result in utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard)
                {
                    if (result.leaderboardId == pGpgResult.leaderboardId ||
                        result.leaderboardRank == pGpgResult.leaderboardRank)
                    {
                        checkEquals = false;
                        break;
                    }
                }

                if (checkEquals)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Add(pGpgResult);
                    nLastRank = pGpgResult.leaderboardRank;
                }
            }

            // After each entry, the last rank is set to nLastRank, which is the rank of the latest
            // entry kept in this batch, or 0 before any is kept. For example, a last rank of 5 and
            // a batch [6,7] keeps 6 and then 7 and ends with 7.
            utilSingleTon<GooglePlayGameUtil>.Instance.m_nLastLeaderboardRank = nLastRank;
        }

        appLog.Log("GooglePlayGameUtil.Instance.m_lstGPGLeaderboard : " + utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count);

        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();

            // After merging, the open GPG UI rebuilds its leaderboard list from the shared list.
            pGpg.m_pGPGUILeaderboard.ResetLeaderboardList();
        }
    }

    public void cbGetLeaderboardMyInfo(string szValue)
    {
        appLog.Log("cbGetLeaderboardMyInfo : " + szValue );

        // "0" means the player has no rank, and m_pMyGPGLeaderboard is left as it was. Otherwise
        // the text is parsed into it, and a rank of -1 is only logged.
        if (szValue.Equals("0"))
        {
            //test로그인 계정에서는 이런 오류가 발생 할 수 있다.
            appLog.Log("나의 순위가 정해지지 않았다");
        }
        else
        {
            utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard = LitJson.JsonMapper.ToObject<GPGLeaderboard>(szValue);

            if (utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardRank == -1)
            {
                //다른 에러일 경우 표시를 위한 테스트용 로그(-1이면 표시비대상에 해당됨)
                appLog.Log("리더보드 산정비대상이다");
            }
        }

        // The player's own entry is handled first. Only when the GPG UI is open is the overlay
        // shown and the leaderboard list requested through GetLeaderboard.
        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();
            utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
            utilSingleTon<GooglePlayGameUtil>.Instance.GetLeaderboard();
        }
    }
    
    public void cbGetAchievement(string szValue)
    {
        appLog.Log("cbGetAchievement " + szValue);

        // The list is cleared before it is refilled, so it always mirrors the latest reply. After
        // that, the open GPG UI's achievement view is notified.
        GPGAchievement[] tResult = LitJson.JsonMapper.ToObject<GPGAchievement[]>(szValue);

        utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement.Clear();
        for (int i = 0; i < tResult.Length; i++)
        {
            GPGAchievement result = tResult[i];
            utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement.Add(result);            
        }

        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();
            pGpg.m_pGPGUIAchievement.OnFinishGetAchievement();
        }
    }

    

    public void onSuccessAcceptQuest(string szValue)
    {
        // The value is only logged. The open GPG UI's quest view is told to process the quest
        // packet.
        appLog.Log("수락한 퀘스트" + szValue );
        

        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();
            pGpg.m_pGPGUIQuest.OnRecvQuestPacket();
        }


    }

    public void cbAccecptedQuestList(string szValue) // 수령한 퀘스트들 받아온다. 
    {
        // Maps every accepted quest id through GetQuestIdx to a mission index and collects them
        // into one lobby packet. An empty array still sends a packet with no indexes. This path
        // shows no overlay and sets no device ID, unlike cbQuestCompleted.
        contentsBase.CPT_SPONSOR_UB_RQ_MISSION_ADD kcptPacket = new contentsBase.CPT_SPONSOR_UB_RQ_MISSION_ADD();
        kcptPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

        appLog.Log("cbAccecptedQuestList arrQuestLiset_Accepted.Length : " + "ssss" + " szValue : " + szValue);

        GPGQuest[] arrQuestLiset_Accepted = LitJson.JsonMapper.ToObject<GPGQuest[]>(szValue);

        appLog.Log("cbAccecptedQuestList arrQuestLiset_Accepted.Length : " + arrQuestLiset_Accepted.Length + " szValue : " + szValue);
        for (int i = 0; i < arrQuestLiset_Accepted.Length; i++)
        {
            appLog.Log("수령한 퀘스트 리스트 " + arrQuestLiset_Accepted[i].questName + " " + arrQuestLiset_Accepted[i].questID);
            GPGQuest questResult = arrQuestLiset_Accepted[i];
            int nIndex = 0;
            nIndex = utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(questResult.questID);
            appLog.Log("주데스요! : " + nIndex);
            kcptPacket.m_vecIndexMission.Add(nIndex);
        
        }

        appLog.Log("CPT_SPONSOR_UB_RQ_MISSION_ADD 보냄 : " + kcptPacket.m_vecIndexMission.Length());

        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(kcptPacket, netCommon.SERVER_TYPE.SERVER_Lobby);

    }
    public void cbQuestList(string szValue) // GPG 서버가 부여한 퀘스트 리스트
    {
        // Appends to m_lstGPGQuest without clearing it, then tells the open GPG UI's quest view
        // that loading finished.
        GPGQuest[] arrQuestList = LitJson.JsonMapper.ToObject<GPGQuest[]>(szValue);

        for (int i = 0; i < arrQuestList.Length; i++)
        {
            // 2014-12-20 07:11:51 
            GPGQuest questResult = arrQuestList[i];
            string[] splitEndTimeStamp;
            string[] splitEndDay;
            string[] splitEndTime;

            // questEndTimestamp must be a date and a time separated by a space. The date is split
            // on '-' into year, month and day. The time part needs at least ten characters:
            // Remove(8,2) keeps the first eight, hh:mm:ss, and drops the next two before splitting
            // on ':'.
            splitEndTimeStamp = questResult.questEndTimestamp.Split(' ');
            splitEndDay = splitEndTimeStamp[0].Split('-');
            splitEndTime = splitEndTimeStamp[1].Remove(8, 2).Split(':');

            

            // Stored as six ints in a fixed order: year, month, day, hour, minute, second.
            // int.Parse throws on any part that is not numeric.
            questResult.arrNQuestEndTime = new int[6];

            questResult.arrNQuestEndTime[0] = int.Parse(splitEndDay[0]);
            questResult.arrNQuestEndTime[1] = int.Parse(splitEndDay[1]);
            questResult.arrNQuestEndTime[2] = int.Parse(splitEndDay[2]);
            
            questResult.arrNQuestEndTime[3] = int.Parse(splitEndTime[0]);
            questResult.arrNQuestEndTime[4] = int.Parse(splitEndTime[1]);
            questResult.arrNQuestEndTime[5] = int.Parse(splitEndTime[2]);

            appLog.Log("퀘스트 정보 Name : " + questResult.questName + "State : " + questResult.questState  + ", Id :  " + questResult.questID);
            utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Add(questResult);
        }

        GameObject goGPG = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.GPG);
        if (null != goGPG)
        {
            GPGUI pGpg = goGPG.GetComponent<GPGUI>();
            pGpg.m_pGPGUIQuest.OnFinishGetQuest();
        }
    }

    public void cbQuestCompleted(string szValue) // GPG 서버 퀘스트 보상 완료
    {
        appLog.Log("cbQuestCompleted : " + szValue);
        // Uses only the first quest of the reply, so the array needs at least one element.
        // GPGQuestReward is stored as true before the packet is built.
        GPGQuest[] arrResult = LitJson.JsonMapper.ToObject<GPGQuest[]>(szValue);

        appConfig.SetConfig(appConfig.E_ConfigType.GPGQuestReward, true);

        

        contentsBase.CPT_SPONSOR_UB_RQ_MISSION_ADD kCptQuest = new contentsBase.CPT_SPONSOR_UB_RQ_MISSION_ADD();
        kCptQuest.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        kCptQuest.m_vecIndexMission.Add(utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(arrResult[0].questID));
        // Unlike cbAccecptedQuestList, this packet carries the device ID, which is empty when
        // Awake did not fetch it. The overlay is shown, the packet is sent, and then the same
        // quest is handed to AddGPGQuestNotice.
        kCptQuest.m_strDeviceId = GetAndroidDeviceID();

        appLog.Log("CPT_SPONSOR_UB_RQ_MISSION_ADD 보냄 : " + kCptQuest.m_vecIndexMission[0]);
        utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(kCptQuest, netCommon.SERVER_TYPE.SERVER_Lobby);

        utilSingleTon<GooglePlayGameUtil>.Instance.AddGPGQuestNotice(arrResult[0]);

    }

    
    #endregion
}
