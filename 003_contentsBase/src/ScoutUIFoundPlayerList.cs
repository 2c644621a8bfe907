/*
 * Shows the players found in the currently focused scout region through a reusable list whose rows
 * are ScoutUIFoundPlayerItem. Start registers the screen, fills the tip ticker, starts the
 * auction-close countdown and stores itself in appDataScout.foundListUI, where rows and other code
 * can reach it. SetList points rescoutRegion at
 * appDataScout.m_dicRegion[m_indexCurrentFocusRegion], and SetReusableItem binds rows by index
 * from it. SetReusableItem also asks the lobby server for the next page as scrolling nears the
 * loaded end. Region change, sorting and paging all send CPT_SCOUT_UB_RQ_PLAYER_FOUND with
 * different row ranges.
 */
using appCommon;
using contentsBase;
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Timers;
using utilCommon;
using appMgr;
using System.Collections.Generic;
using netCommon;

public class ScoutUIFoundPlayerList : MonoReusableItemSetter {

    public TopNotice comTopNoice;
    public GameObject BasicObject;
    public GameObject GroupObject;
    public UILabel OfferCount;

    public UILabel listLabel;
    public UILabel InfoValueLabel;
    public UILabel ScoutProgressLabel;
    
    public UILabel lblScoutUseActive;
    public UILabel lblRemainScoutTime;


    /// <summary>
    /// The arrow state of this button decides the sort direction in FinisiTimeClicked.
    /// </summary>
    public ScoutListTopBtn comFinishTimeTopBtn;
    
	public UILabel comGameMoney;
	public UILabel comRealMoney;
	
	/// <summary>
	/// Starts as an empty region, so the guards in SetReusableItem work before SetList runs.
	/// SetList then assigns the focused region object itself, so later changes to its dictionary
	/// are seen here.
	/// </summary>
	public appCommon.dataScoutRegion rescoutRegion = new appCommon.dataScoutRegion();
    /// <summary>
    /// Used only by SetDataScoutFoundPlayer; SetList takes the list component from GroupObject
    /// instead.
    /// </summary>
    public ReusableItemList m_pReusableItemList;
    /// <summary>
    /// Total row count for the region, copied in SetList. It stays 0 when the region is missing,
    /// and 0 disables paging in SetReusableItem.
    /// </summary>
    public ushort m_usTotalRow;
    
	/// <summary>
	/// Only RequestScoutSortList sends this value; the region-change and paging requests leave the
	/// packet's sort type unset. Until the sort button is clicked it holds the enum's default.
	/// </summary>
	ePlayerSortType eScoutFindSortType;
	/// <summary>
	/// Serials of players whose rows showed the New badge, added by ScoutUIFoundPlayerItem.SetData
	/// and removed from the new-player set in BackBtnClick.
	/// </summary>
	public List<long> m_RemoveScoutPlayerList = new List<long>();
    
	static bool reDraw = true;

    public void InitializeUI()
    {
        SortArrowInit();
        UpdateMoeny();
    }


	void Start () {
        // SetList runs before foundListUI is assigned a few lines below.
        SetList();
		utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.ScoutList, this.gameObject, true, true);

        // The first tip is a localized format string filled with the configured initial betting
        // count.
        string strLimitCount = string.Format(theManagerBaseData.Instance.Method.ToLocal("$KeyString:UI_Scout_tip_1"), theManagerBaseData.Instance.Method.GetConfigValue("initialBettingCount"));
        comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strLimitCount);
        comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_scout_tip_2");
        comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_scout_tip_3");
        comTopNoice.StartTween();
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_ScoutResult;
        StartCoroutine(CountDownCloseTimer());
		
		appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		pScoutData.foundListUI = this;
        InitializeUI();
    }
	
	void Update () {
		// Escape acts only when appUIMgr allows going back. An open detail or compare panel blocks
		// it, an open player-info panel is closed, and otherwise the screen returns to the scout
		// scene behind a loading overlay.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject existDetailInfo = GameObject.Find ("pnl_DetailInfo" + "(Clone)");
			GameObject existCompare = GameObject.Find ("pnl_PlayerCompare" + "(Clone)");
            GameObject existPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
            if (utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn())
            {
                if (existDetailInfo != null)
                {
                    return;
                }
                if (existCompare != null)
                {
                    return;
                }

                if (existPlayerInfo != null)
                {
                    Destroy(existPlayerInfo);
                }
                else
                {
                    utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
                    CLoadScene pLoadScene = CLoadScene.Allocator(eUIType.Scout);
                    pLoadScene.ChangeScene();
                }
            }			
		}
	}

    /// <summary>
    /// Walks the live row objects under GroupObject. The first row whose serial matches gets the
    /// new goods info and is redrawn; rows not currently spawned are not touched.
    /// </summary>
    public void SetRefreshData(T_stScout_PlayerAbil pstScoutPlayerAbil)
	{
        // need update list
        foreach (Transform xChild in GroupObject.transform)
		{
            ScoutUIFoundPlayerItem xPlayerItem = xChild.GetComponent<ScoutUIFoundPlayerItem>();

            if (xPlayerItem.m_stScoutPlayerBasic.m_serialScoutPlayer == pstScoutPlayerAbil.m_serialScoutPlayer)
            {
                xPlayerItem.m_stScoutPlayerBasic.m_infoGoods = pstScoutPlayerAbil.m_infoGoods;
                xPlayerItem.SetData(xPlayerItem.m_stScoutPlayerBasic);
                break;
            }
        }

    }

    private void OnDestory()
    {
		appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		// Clears the back-reference that rows use to queue New-badge serials.
		pScoutData.foundListUI = null;
	}

	public void OnShowFoundPlayerInfo()
	{
		// Builds the player info from appDataScout.m_stScoutPlayerAbil and opens pnl_PlayerInfo
		// under root_UI at z -300. This is the panel that the Escape handler in Update destroys.
		appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		
		var playerInfo = appScout.ScoutUI.GetConvertPlayerInfo(pScoutData.m_stScoutPlayerAbil);
		appLog.LogWarning("playerInfo  : " + playerInfo.m_stPlayerInfoBasic.m_eBestPosition);
		var detailPlayerInfo = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		var root = GameObject.Find("root_UI");
		var panelGOB = NGUITools.AddChild(root, detailPlayerInfo);
		panelGOB.transform.localPosition = new Vector3(0, 0, -300);
		panelGOB.GetComponent<CreatePlayerInfoUI>().SetData(playerInfo, true, null, false, DetailInfo.eDetailInfoType.Scout);
	}
    void ShowLocalList()
    {       
        // The popup type is set on the loaded prefab before AddChild, so the new instance is
        // created as a Scout_LocaleSelect window.
        GameObject pfb_PopupWindowPrefab =
        (GameObject)Resources.Load("prefabs/Popup/pfb_PopupWindow");
        pfb_PopupWindowPrefab.GetComponent<UIPopupWindow>().m_ePopupWindowType =
        UIPopupWindow.E_UIPopupWindowType.Scout_LocaleSelect;
        GameObject goParent = GameObject.Find("root_UI");
        GameObject pfb_PopupWindow = NGUITools.AddChild(goParent, pfb_PopupWindowPrefab);
        pfb_PopupWindow.name = "pfb_LocaleSelectPopup";
        pfb_PopupWindow.transform.localPosition = new Vector3(0, 0, -500);     
    }

	
	/// <summary>
	/// obj is a boxed int. It is unboxed to int first and then narrowed, because unboxing a boxed
	/// int straight to ushort throws.
	/// </summary>
	void OnLocaleSelect(object obj)
	{
        appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        pScoutData.m_indexCurrentFocusRegion = (ushort)(int)obj;
        
        appCommon.dataScoutRegion curScoutData = null;
        // Drops the cached rows and the total for the new region, so the reply starts a fresh
        // list.
        if (pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out curScoutData))
        {
            curScoutData.m_usTotalRow = 0;
            curScoutData.m_dicScoutFoundPlayer.Clear();
        }

		CPT_SCOUT_UB_RQ_PLAYER_FOUND playerFound = new CPT_SCOUT_UB_RQ_PLAYER_FOUND ();
		appDataLogin pLoginData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		appLog.Log("OnClick m_indexCurrentFocusRegion " + pScoutData.m_indexCurrentFocusRegion);
		playerFound.m_keyRoute = pLoginData.m_serialUser;
		playerFound.m_serialTeam = pLoginData.m_serialTeam;
		playerFound.m_indexScoutRegion = pScoutData.m_indexCurrentFocusRegion;
		// Always asks for rows 1 to 30 of the new region, with no sort type set.
		playerFound.m_usRowBegin = 1;
		playerFound.m_usRowEnd = 30;
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		theAppMain.Instance.m_client.Send2Server(playerFound , SERVER_TYPE.SERVER_Lobby);
	}
	
	
	/// <summary>
	/// Runs every 0.1 s and restarts itself while the auction is open. When the end is reached it
	/// shows "CLOSED" and "000:00:00" and stops.
	/// </summary>
	IEnumerator CountDownCloseTimer()
	{
		yield return new WaitForSeconds(0.1f);

		appCommon.appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, (ushort)UInt64.MinValue);
		if (pMainData == null)
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			yield return null;
		}

		appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		appCommon.dataAuction pAuction = pScoutData.GetDataAuction();

		// The open/end label compares the device clock, converted to the local mini-date, with
		// local times. The remaining-time label below uses server time instead.
		System.DateTime NowTime = System.DateTime.Now;
		contentsBase.T_MINIDATETIME tNowTime;
        contentsBase.T_MINIDATETIME.Datetime2Minidate(ref NowTime, out tNowTime);

		contentsBase.T_MINIDATETIME tOpenTime = new contentsBase.T_MINIDATETIME();
		contentsBase.T_MINIDATETIME tEndTime = new contentsBase.T_MINIDATETIME();
		string strOpenTime = string.Empty;
		string strEndTime = string.Empty;

		tOpenTime = pMainData.GetLocalMinidate (pAuction.m_dateAuctionBegin);
		tEndTime = pMainData.GetLocalMinidate (pAuction.m_dateAuctionEnd);

		double dbSecondsToOpen = T_MINIDATETIME.DateDiff("s",tNowTime,tOpenTime);
		// A negative value means the open time is already past. Only then is the "open ~ end"
		// range written; before opening, the label keeps its previous text.
		if(0 > dbSecondsToOpen)
		{
			// Each part is two-digit padded, for example "03/07 09:05".
			strOpenTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tOpenTime.GetnMonth(), tOpenTime.GetnDay(), tOpenTime.GetnHour(), tOpenTime.GetnMinute());
			strEndTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tEndTime.GetnMonth(), tEndTime.GetnDay(), tEndTime.GetnHour(), tEndTime.GetnMinute());

			ScoutProgressLabel.text = string.Format("{0} ~ {1}", strOpenTime, strEndTime);
		}

		double dbSecondElsp = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pAuction.m_dateAuctionEnd);

        if (dbSecondElsp <= 0)
		{
			lblScoutUseActive.text = "CLOSED";
            lblRemainScoutTime.text = "000:00:00";
        }
		else
		{
			lblScoutUseActive.text = "OPEN";
            // For example, 3725 s shows "1:02:05". Hours are not padded, while minutes and seconds
            // are.
            int nSecond = (int)(dbSecondElsp % 60);
            int nMinute = (int)(dbSecondElsp / 60.0 % 60);
            int nHour = (int)(dbSecondElsp / 3600);

            lblRemainScoutTime.text = nHour + ":" + nMinute.ToString("D2") + ":" + nSecond.ToString("D2");
			StartCoroutine(CountDownCloseTimer());
		}
	}

    /// <summary>
    /// bFirst true clears the list and rebinds from the top. false only invalidates it, redrawing
    /// rows without a reset, which suits pages appended to the same region.
    /// </summary>
    public void SetList(bool bFirst = true)
    {
        appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        appCommon.dataAuction pAuction = pScoutData.GetDataAuction();
        float fInitBettingCount = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount");
        // Shows remaining offers against the configured total. For example, a config of 5 and
        // m_byMaxBettingCount 2 gives "3/5".
        OfferCount.text = string.Format("{0}/{1}", fInitBettingCount - utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_dataAuction.m_byMaxBettingCount
                                                            , fInitBettingCount);

        // With no region data the method stops here, leaving rescoutRegion and the list as they
        // were.
        if (pScoutData == null || pScoutData.m_dicRegion.Count <= 0)
            return;

        appCommon.dataScoutRegion regionData;
        pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out regionData);
        // Reset first, so a missing focus region leaves paging disabled.
        m_usTotalRow = 0;
        if (regionData != null)
        {
            appLog.Log("pScoutData.m_dicRegion.Count : " + pScoutData.m_dicRegion.Count);
            InfoValueLabel.text = regionData.m_region.m_usFoundPlayerCount.ToString();
            Debug.LogError("regionData.m_region.m_usCurrentInformation : " + regionData.m_region.m_usCurrentInformation);
            Debug.LogError("regionData.m_region.m_usFoundPlayerCount : " + regionData.m_region.m_usFoundPlayerCount);
            m_usTotalRow = regionData.m_usTotalRow;
        }

        listLabel.text = string.Format("$KeyString:StaticNation_area_{0}", pScoutData.m_indexCurrentFocusRegion);
        appLog.Log("listObject.textLabel.text : " + listLabel);

        appCommon.dataScoutRegion focusRegion;
        pScoutData.m_dicRegion.TryGetValue(pScoutData.m_indexCurrentFocusRegion, out focusRegion);
        if (focusRegion == null || focusRegion.m_dicScoutFoundPlayer == null)
            return;

        rescoutRegion = focusRegion;

        ReusableItemList scoutDetailList = GroupObject.transform.GetComponent<ReusableItemList>();
        if (bFirst)
        {
            scoutDetailList.Clear();
        }
        else
        {
            scoutDetailList.Invalidate();
        }
    }


    /// <summary>
    /// Returns false when iIndex is past the loaded entries, which tells the list there is nothing
    /// to bind there.
    /// </summary>
    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        appLog.Log("SetReusableItem : " + iIndex);
        if (rescoutRegion.m_dicScoutFoundPlayer == null || rescoutRegion.m_dicScoutFoundPlayer.Count <= 0)
            return false;

        if (rescoutRegion.m_dicScoutFoundPlayer.Count < iIndex + 1)
            return false;

        appLog.Log("rescoutRegion.m_dicScoutFoundPlayer.Count : " + rescoutRegion.m_dicScoutFoundPlayer.Count);
        appLog.Log("iIndex : " + iIndex);
        appCommon.appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        if (pScoutData == null)
            return false;
            
        // Fires only when more rows exist on the server and the row being bound is exactly ten
        // before the loaded end; the middle test always holds when the last one does. For example,
        // with 30 loaded of 80, binding index 20 requests rows 31 to 50.
        if (rescoutRegion.m_dicScoutFoundPlayer.Count < m_usTotalRow &&
            rescoutRegion.m_dicScoutFoundPlayer.Count < iIndex + 11 &&
            rescoutRegion.m_dicScoutFoundPlayer.Count == iIndex + 10)
        {
                CPT_SCOUT_UB_RQ_PLAYER_FOUND playerFound = new CPT_SCOUT_UB_RQ_PLAYER_FOUND();
        	    appDataLogin pLoginData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
        	    appLog.Log("OnClick m_indexCurrentFocusRegion " + pScoutData.m_indexCurrentFocusRegion);
                playerFound.m_keyRoute = pLoginData.m_serialUser;
                playerFound.m_serialTeam = pLoginData.m_serialTeam;
                playerFound.m_indexScoutRegion = pScoutData.m_indexCurrentFocusRegion;
                playerFound.m_usRowBegin = (ushort)(rescoutRegion.m_dicScoutFoundPlayer.Count + 1);
                playerFound.m_usRowEnd = (ushort)(rescoutRegion.m_dicScoutFoundPlayer.Count + 20);
        	    utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
        	    theAppMain.Instance.m_client.Send2Server(playerFound, SERVER_TYPE.SERVER_Lobby);
            
        }
		// For example, index 7 becomes "Item_00007".
		gobItem.name = "Item_" + iIndex.ToString("D5");
        
        if (!gobItem.activeSelf)
            gobItem.SetActive(true);

		// Row order follows the enumeration order of the dictionary's Values, rebuilt as a list on
		// each call.
		List<appCommon.dataScoutFoundPlayer> list = rescoutRegion.m_dicScoutFoundPlayer.Values.ToList();

		gobItem.transform.GetComponent<ScoutUIFoundPlayerItem>().SetData(list[iIndex].m_player);

        return true;
    }

    public void SetDataScoutFoundPlayer(long key, contentsBase.T_stScout_GoodsInfo pT_stScout_GoodsInfo)
    {
        // Updates only when the key exists, the goods info is non-null and the stored player is
        // non-null; otherwise nothing happens.
        if (rescoutRegion.m_dicScoutFoundPlayer.ContainsKey(key) &&
            pT_stScout_GoodsInfo != null &&
            rescoutRegion.m_dicScoutFoundPlayer[key].m_player != null)
        {
            rescoutRegion.m_dicScoutFoundPlayer[key].m_player.m_infoGoods = pT_stScout_GoodsInfo;

            if (m_pReusableItemList != null)
            {
                // Redraws through the serialized list reference, and only when it is assigned.
                m_pReusableItemList.Invalidate();
            }
        }
    }

    
    public void SortArrowInit()
    {
        // Resets the sort button's two icon flags to false.
        comFinishTimeTopBtn.SetIconState(false, false);
    }

    void FinisiTimeClicked(object val)
    {
        GameObject obj = (GameObject)val;
        TransferListTopBtn targetBtn = obj.GetComponent<TransferListTopBtn>();
        appDataScout pDataScout = (appDataScout)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
        if (pDataScout == null)
        {
            appLog.LogError("pDataScout 정보가 없습니다.");
            return;
        }

        // With the arrow flag set the list is sorted newest found first (desc); otherwise it is
        // sorted ascending.
        eScoutFindSortType = (comFinishTimeTopBtn.IsArrowIconUpDown) ? ePlayerSortType.ePlayerSortType_FoundDate_desc : ePlayerSortType.ePlayerSortType_FoundDate_asc;

        RequestScoutSortList();
        
    }

    void RequestScoutSortList()
	{
        appDataScout pScoutData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        if (pScoutData == null)
            return;
            

		CPT_SCOUT_UB_RQ_PLAYER_FOUND playerFound = new CPT_SCOUT_UB_RQ_PLAYER_FOUND();
		appDataLogin pLoginData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		appLog.Log("OnClick m_indexCurrentFocusRegion " + pScoutData.m_indexCurrentFocusRegion);
		playerFound.m_keyRoute = pLoginData.m_serialUser;
		playerFound.m_serialTeam = pLoginData.m_serialTeam;
		playerFound.m_indexScoutRegion = pScoutData.m_indexCurrentFocusRegion;
		// A sort always refetches rows 1 to 30 with the chosen sort type.
		playerFound.m_usRowBegin = 1;
		playerFound.m_usRowEnd = 30;
		playerFound.m_ePlayerSortType = eScoutFindSortType;

		appLog.Log("스카우트 선수 클릭 : " + eScoutFindSortType.ToString());
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
		theAppMain.Instance.m_client.Send2Server(playerFound, SERVER_TYPE.SERVER_Lobby);
	}

    public void UpdateMoeny()
    {
		appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, (long)ulong.MinValue); ;
		if (pDataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		// The format adds thousands separators, so 1234567 shows "1,234,567" and 0 shows "0".
		comGameMoney.text = pDataTeamBasic.m_stTeamBasic.m_n64Fund.ToString("###,##0");
		comRealMoney.text = pDataTeamBasic.m_stTeamBasic.m_n64Cash.ToString("###,##0");

        appCommon.appDataScout pDataScout = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        appCommon.dataAuction pAuction = pDataScout.GetDataAuction();
        float fInitBettingCount = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount");
        // Same remaining-offer calculation as in SetList, but read through GetDataAuction.
        OfferCount.text = string.Format("{0}/{1}", fInitBettingCount - pAuction.m_byMaxBettingCount
                                                            , fInitBettingCount);

    }

    public void BackBtnClick()
    {
        appLog.Log("ScoutUIFoundPlayerList  -  BackBtnClick()");
        appDataScout pDataScout = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        // Removes every serial queued by rows from the new-player set, so those players lose the
        // New badge next time; then it changes to the scout scene with a loading page.
        if(m_RemoveScoutPlayerList.Count > 0 && pDataScout != null)
        {
            for(int i = 0 ; i < m_RemoveScoutPlayerList.Count ; i++)
            {
                if(pDataScout.m_NewScoutPlayerList.Contains(m_RemoveScoutPlayerList[i]))
                {
                    pDataScout.m_NewScoutPlayerList.Remove(m_RemoveScoutPlayerList[i]);
                }
            }
        }
        
        ChangeScene_T page = gameObject.AddComponent<ChangeScene_T>();
        page.ChangeSceneWithLoadingPage(eUIType.Scout);
    }

	void GetGoldCharge()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading (true);
		appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		pMainData.m_nShopMoveSaveTab = 5;	// 골드 충전 쪽 으로 tap 이동.
		// If the owned-item packet has not arrived yet, it asks for the item list instead of
		// opening the shop directly.
		if(utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive == false)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList();
		}else{
			utilSingleTon<appUIMgr>.Instance.AttachPrefab ("Prefabs/33_ItemShop/pfb_ItemShop", false);
		}
	}
}
