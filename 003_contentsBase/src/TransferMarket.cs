/*
 * Drives the transfer market screen. On Start it registers with the UI manager, shows the team
 * emblem and money, marks the shared appDataTransferMarket as entered, and asks the lobby server
 * for page 1 of the listings with a new descending-sort filter. Tab clicks switch between Market,
 * Registration and Bookmark. Each tab sends a request only when that tab's cached data is empty or
 * not yet received; otherwise it redraws the list from the cache. The filter panel is built from a
 * prefab on first use, and FilterOnOff swaps it with the list. Escape closes the topmost overlay
 * or leaves the scene, and OnDestroy clears the shared market data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

public class TransferMarket : MonoBehaviour
{
	#region Define
	#region protected Class
	#endregion protected Class

	#region protected Enum
	/// <summary>
	/// Load gives the page size of every list request made here: 20 entries.
	/// </summary>
	public enum eTransferMarketLsitValue
	{
		View = 9,
		Load = 20,
	}

    /// <summary>
    /// These are the tab identifiers passed to NaviBtnClicked.
    /// </summary>
    public enum eTransferMarketType
    {
        Market,
        Registration,
		Bookmark,

        /// <summary>
        /// If SendMarketPacket runs with None, it falls to the default branch, which logs an error
        /// and sends nothing.
        /// </summary>
        None,
    }

	#endregion protected Enum

	#region public fn
	#endregion public fn

	#region protected fn
	#endregion protected fn
	#endregion Define

	#region public var
    /// <summary>
    /// Unless the inspector sets it, this starts as Market (enum value 0). A first click on the
    /// Market tab then returns early in NaviBtnClicked and sends no request.
    /// </summary>
    public eTransferMarketType TransferMarketType;
	public GameObject               gobOnLiveBtn;
	public GameObject               gobMain;
	public TextureFromBundle 		comEmblem;
	public GameObject               gobTopPanel;
	public TransferMarketList       comTransferMarketList;
	public TransferMarketFilter     comTransferMarketFilter;
	public UILabel                  comGameMoney;
	public UILabel                  comRealMoney;
	public GameObject               gobFilterBtn;
	public GameObject               gobBackBtn;
	public GameObject               gobFilterMenu;
	#endregion public var

	#region protected var
	#endregion protected var

	/// <summary>
	/// Each missing data object makes this return early. In those cases the initial list request is
	/// never sent, and a missing team record also skips the redraw.
	/// </summary>
	void InitializeUI()
	{
        appLog.Log("TransferMarket - InitiializeUI");

        utilSingleTon<appUIMgr>.Instance.RegisterUI( eUIType.TransferMarket, this.gameObject, true, true );

		// Every data-house lookup in this class uses a table id with key 0 and casts the result to
		// the expected data type.
		appDataTeamBasic pData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0L);
        if (pData == null)
        {
			appLog.LogError("appDataTeamBasic가 없습니다.");
            return;
        }

        comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_stTeamBasic.m_indexEmblem));

		UpdateUI();

        // The page counter is reset to 1 to match the page number requested below.
        comTransferMarketList.m_nSelectPage = 1;

		appDataTransferMarket pDataTransfer = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0L);
        if (pDataTransfer == null)
        {
            appLog.LogError("appDataTransferMarket 정보가 없습니다.");

            return;
        }
        // The in-market flag is set here and cleared in OnDestroy.
        pDataTransfer.m_IsInTransferMarket = true;

		appDataLogin pDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0L);
		if (pDataLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 송수신 프로토콜 에러");

			return;
		}

        // 거래소 전체 리스트 요청
        CPT_TRADE_MARKET_UB_RQ_LIST stPacketList = new CPT_TRADE_MARKET_UB_RQ_LIST();
		stPacketList.m_keyRoute = pDataLogin.m_serialUser;
        stPacketList.m_nPageNum = 1;
		stPacketList.m_nPageSize = (int)eTransferMarketLsitValue.Load;
        // A new filter replaces any stored one every time the screen opens, so earlier filter
        // settings are dropped. The same object is stored and sent, so SendMarketPacket later
        // reuses it for Market requests.
        pDataTransfer.m_pFilter = new T_stTradeMarket_ListFilter();
		pDataTransfer.m_pFilter.m_eSortOption = eSortOption.eSortOption_DESC;
		pDataTransfer.m_pFilter.m_fMaxAbilAvg = 0.0f;
		stPacketList.m_stFilter = pDataTransfer.m_pFilter;

		// The loading page is shown before the send.
		UIDefineInfo.AddLoadingPage();

		appLog.Log("CPT_TRADE_MARKET_UB_RQ_LIST 보냅니다.");

		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stPacketList, SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// Copies the team's fund and cash into the two labels and replays each label's money effect.
    /// </summary>
    public void UpdateMoeny()
    {
		appDataTeamBasic pData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0L);
		if (pData == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

        comGameMoney.text = pData.m_stTeamBasic.m_n64Fund.ToString();
        comGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect();
        comRealMoney.text = pData.m_stTeamBasic.m_n64Cash.ToString();
        comRealMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect();
    }

    public void UpdateUI(eTransferMarketType type)
    {
        TransferMarketType = type;

        UpdateUI();
    }
    /// <summary>
    /// Reinitializes the list first, then refreshes the money labels.
    /// </summary>
    public void UpdateUI()
    {
        comTransferMarketList.InitializeUI();

        UpdateMoeny();
    }

	#region Event
    /// <summary>
    /// val must be a boxed eTransferMarketType, because it is cast directly. Clicking the tab that
    /// is already selected returns without redrawing or re-requesting.
    /// </summary>
    private void NaviBtnClicked(object val)
    {
		appLog.Log("탭 버튼 클릭 : " + val);

        if(TransferMarketType == (eTransferMarketType)val)
            return;

        UpdateUI((eTransferMarketType)val);

        // Hides the no-search-data indicator left over from the previous tab before the new tab's
        // content loads.
        comTransferMarketList.gobNoSearchData.SetActive(false);

        SendMarketPacket();
    }

    /// <summary>
    /// Picks between a server request and a redraw from the cache for the current tab. For example,
    /// Market with 0 cached entries resets to page 1 and requests 20 entries using the stored
    /// filter. Market with 15 cached entries just calls UpdateUI(false).
    /// </summary>
    private void SendMarketPacket()
    {
        appDataTransferMarket pDataTransfer = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0L);
        if (pDataTransfer == null)
        {
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
            return;
        }

		appDataLogin pDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0L);
		if (pDataLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 송수신 프로토콜 에러");

			return;
		}

        switch (TransferMarketType)
        {
            case eTransferMarketType.Market:
                if (pDataTransfer.m_dicMarketNormalList.Count == 0)
                {
                    comTransferMarketList.m_nSelectPage = 1;

                    CPT_TRADE_MARKET_UB_RQ_LIST stPacketList = new CPT_TRADE_MARKET_UB_RQ_LIST();
					stPacketList.m_keyRoute = pDataLogin.m_serialUser;
                    stPacketList.m_nPageNum = 1;
					stPacketList.m_nPageSize = (int)eTransferMarketLsitValue.Load;
                    stPacketList.m_stFilter = pDataTransfer.m_pFilter;

					UIDefineInfo.AddLoadingPage();

                    appLog.Log("CPT_TRADE_MARKET_UB_RQ_LIST 보냅니다.");

					utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stPacketList, SERVER_TYPE.SERVER_Lobby, 0);
                }
                else
                {
					appLog.LogWarning("마켓2 : " + pDataTransfer.m_dicMarketNormalList.Count);
                    comTransferMarketList.UpdateUI(false);
                }
                break;
            case eTransferMarketType.Registration:
                // The registration request carries only the user route key: no paging and no
                // filter.
                if (pDataTransfer.m_dicMarketRegistList.Count == 0)
                {
                    CPT_TRADE_MARKET_UB_RQ_LIST_REGIST stPacketRegist = new CPT_TRADE_MARKET_UB_RQ_LIST_REGIST();
					stPacketRegist.m_keyRoute = pDataLogin.m_serialUser;

					UIDefineInfo.AddLoadingPage();

                    appLog.Log("CPT_TRADE_MARKET_UB_RQ_LIST_REGIST 보냅니다.");

					utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stPacketRegist, SERVER_TYPE.SERVER_Lobby, 0);
                }
                else
                {
                    comTransferMarketList.UpdateUI(false);
                }
                break;
			case eTransferMarketType.Bookmark:
                // Bookmark is gated by the received flag rather than an entry count. The wish list
                // is requested until that flag is set, whatever its size.
                if(pDataTransfer.m_IsRecvWishPacket == false)
                {
					CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST stPacketWish = new CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST();
					stPacketWish.m_keyRoute = pDataLogin.m_serialUser;

					UIDefineInfo.AddLoadingPage();

					appLog.Log("CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST 보냅니다.");

					utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stPacketWish, SERVER_TYPE.SERVER_Lobby, 0);
                }
                else
                {
					comTransferMarketList.UpdateUI(false);
                }
				break;
            default:
				appLog.LogError("eTransferMarketType이 잘못됬습니다. : " + TransferMarketType);
                return;
        }
    }

    /// <summary>
    /// Returns before opening anything if the market data is missing.
    /// </summary>
    private void FilterBtnClicked()
    {
		appLog.Log("FilterBtnClicked");

        appDataTransferMarket pDataTransferMarket = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0L);
        if (pDataTransferMarket == null)
        {
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
            return;
        }

        // The filter panel is instantiated under gobMain the first time it is needed and reused
        // after that.
        if (comTransferMarketFilter == null)
            comTransferMarketFilter = NGUITools.AddChild(gobMain, (GameObject)Resources.Load("Prefabs/pnl_TransferMarketFilter(notuse)")).GetComponent<TransferMarketFilter>();


        FilterOnOff(true);
    }

    /// <summary>
    /// Delegates to the filter panel's Initialize to restore its inputs.
    /// </summary>
    private void FilterResetBtnClicked()
    {
        appLog.Log("FilterResetBtnClicked");

        comTransferMarketFilter.Initialize();        
    }

    /// <summary>
    /// Sends the filter first, then closes the panel. FilterOnOff(false) also calls FilterClose.
    /// </summary>
    private void FilterSearchBtnClicked()
    {
        appLog.Log("FilterSearchBtnClicked");

		// 내역제출 
        comTransferMarketFilter.SendFilterData();

		FilterOnOff(false);
    }

    private void FilterBackBtnClicked()
    {
        appLog.Log("FilterBackBtnClicked");

        FilterOnOff(false);
    }

    /// <summary>
    /// Unregistering comes first, so the UI manager drops this screen even when the market data is
    /// missing. Clearing the cache and the flag means the next visit starts again from
    /// InitializeUI's request.
    /// </summary>
    private void OnDestroy()
    {

        appLog.Log("TransferMarket - DestroyUI");

		utilSingleTon<appUIMgr>.Instance.UnregisterUI( eUIType.TransferMarket );

		appDataTransferMarket pDataTransfer = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0L);
		if (pDataTransfer == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}

        pDataTransfer.m_IsInTransferMarket = false;
        pDataTransfer.ClearAll();
    }
	#endregion Event
	#region Unity fn
	void Start()
	{
		InitializeUI();
	}

	/// <summary>
	/// Escape acts only when the UI manager's back-button check allows it. The order is: an open
	/// detail panel blocks the key, then the player info panel is destroyed, then a visible filter
	/// is closed, and only then does the screen leave.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
        {
            GameObject goDetail = GameObject.Find("pnl_DetailInfo(Clone)");
            GameObject goPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");

            if(goDetail != null)
            {
            }
            else if(goPlayerInfo != null)
            {
                Destroy(goPlayerInfo);
            }
            else if(comTransferMarketFilter != null && comTransferMarketFilter.gameObject.activeSelf)
            {
                FilterOnOff(false);
            }
            else
            {
				utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false);

				// The scene target is MainLobby when m_iMainRobbyType is 0 and Stadium for any
				// other value.
				CLoadScene pChange = CLoadScene.Allocator( 
                    utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType == 0 ? eUIType.MainLobby : eUIType.Stadium );

				pChange.ChangeScene();
            }
		}
	}

	/// <summary>
	/// Stores tab 5 for the shop before moving there.
	/// </summary>
	void GetGoldCharge()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading( true, false );

		appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);			
		dataMain.m_nShopMoveSaveTab = 5;		

		
		// If the owned-item list has not arrived yet, this requests it and returns without
		// attaching the shop.
		if (utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive == false)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList();
			return;
		}
		utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null, default(Vector3));
	}
	#endregion Unity fn

    

    /// <summary>
    /// FilterClose runs only on closing, before the panel is hidden. The filter panel and filter
    /// menu always take the opposite visibility of the list, top panel, filter button and back
    /// button.
    /// </summary>
    private void FilterOnOff(bool bOn)
    {
        if(bOn == false)
            comTransferMarketFilter.FilterClose();

        comTransferMarketFilter.gameObject.SetActive(bOn);
        comTransferMarketList.gameObject.SetActive(!bOn);
        gobTopPanel.SetActive(!bOn);
        gobFilterMenu.gameObject.SetActive(bOn);
        gobFilterBtn.gameObject.SetActive(!bOn);
        gobBackBtn.gameObject.SetActive(!bOn);
    }

    /// <summary>
    /// Locks the filter button for 2 seconds.
    /// </summary>
    public void FilterTimeLimit()
    {
        StartCoroutine(IE_FilterTimeLimit());
    }

    /// <summary>
    /// Dims the button, disables its collider so clicks are ignored, and grays its label, then
    /// restores all three after 2 seconds. If this component's object is destroyed or deactivated
    /// during the wait, Unity stops the coroutine and the restore steps do not run.
    /// </summary>
    IEnumerator IE_FilterTimeLimit()
    {
        gobFilterBtn.GetComponent<UIButton>().UpdateColor(false, true);
        gobFilterBtn.GetComponent<BoxCollider>().enabled = false;
        gobFilterBtn.GetComponentInChildren<UILabel>().color = Color.gray;

        yield return new WaitForSeconds(2);

        gobFilterBtn.GetComponentInChildren<UILabel>().color = Color.white;
        gobFilterBtn.GetComponent<BoxCollider>().enabled = true;
        gobFilterBtn.GetComponent<UIButton>().UpdateColor(true, false);
    }
	/// <summary>
	/// Leaves through an added ChangeScene_T component with a loading page, choosing the same
	/// MainLobby or Stadium target as the Escape path.
	/// </summary>
	void OnClickBackButton()
	{
		ChangeScene_T comChangeScene = transform.gameObject.AddComponent<ChangeScene_T>();
		eUIType uitype = utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType == 0 ? eUIType.MainLobby : eUIType.Stadium;
		comChangeScene.ChangeSceneWithLoadingPage(uitype);
	}
}
