/*
 * Runs the transfer market list screen in its three modes: market, registration and bookmark.
 * UpdateUI reads the current mode from the TransferMarket UI, sets the help topic and the filter
 * button, and refills TransferListGrid. Row clicks reach PlayerItemClicked, which stores the row
 * in gobSelectItem and asks the lobby server for that listing. SendPacketPlayerInfo and
 * AddPlayerInfo later read the same row, so a row must be clicked first. Sort headers either
 * request a fresh sorted first page from the server in market mode, or re-run UpdateUI in the
 * other modes.
 */
using UnityEngine;

using contentsBase;

public class TransferMarketList : MonoBehaviour
{
	public TransferMarketListTop	comTransferMarketListTop;
	
	public UILabel					comTop03;
	public UISprite					comTop03Icon;
	public TransferListTopBtn		comTransferTopBtn4;
	public TransferListTopBtn		comTransferTopBtn5;
	public TransferListTopBtn		comTransferTopBtn6;		// 왼쪽부터 스타, 입찰가격, 즉시구매, 남은시간 순서대로 번호
	
	public TransferList	TransferListGrid;//리스트
	
	public GameObject				gobBasicItem;
	
	public GameObject				gobSelectItem;
	
	public GameObject				gobNoSearchData;
	
	public int	m_nSelectPage; // 페이지 선택시 (블락의 첫번째 선택한 번호 4; => 4번 4페이지 선택시 1,2,3,4....로 됨, 즉 요청은 1,2,3,4로함.)
	
	/// <summary>
	/// Reset to 0 by every AddTransferList, and set after a bookmark cancel request is sent.
	/// </summary>
	public long m_RemoveWishserialMarketPlayer; // 북마크로 가기 선택시 지울 선수의 seirial값 
	
	public void InitializeUI()
	{
		// 정보 초기화
		SortArrowInit();//소트 초기화
		// Passes bInit true, which goes through AddTransferList to TransferListGrid.SetData.
		UpdateUI( true );
		
		// flag 검색 결과 없음.
		gobNoSearchData.SetActive(false);
	}
	
	/// <summary>
	/// 서버에서 Data를 받은 후 UI 업데이트
	/// </summary>
	public void UpdateUI(bool bInit =false)
	{
		appCommon.appDataTransferMarket appData = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		// appData is only checked for existence here; the method stops without touching the list
		// when the transfer market data is not loaded.
		if(appData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		
		// Reg List : Page 개념은 없음.
		// Mar List : Page, sort
		// BooK List : Page, sort
		
		TransferMarket TM = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>();
		
		// Only Market mode shows the filter button; registration and bookmark modes hide it. Any
		// other mode logs an error and leaves the list and help topic as they were.
		switch(TM.TransferMarketType)
		{
		case TransferMarket.eTransferMarketType.Market://마켓
			UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TransferMarket_Market;//도움말과 연결..
			AddTransferList(bInit);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().gobFilterBtn.SetActive(true);
			//마켓에는 Page, sort가 필요
			break;
			
		case TransferMarket.eTransferMarketType.Registration://등록현황			
			AddTransferList(bInit);
			//등록현황에는 Page가 필요없음
			UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TransferMarket_Register; //도움말과 연결..
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().gobFilterBtn.SetActive(false);
			break;
			
		case TransferMarket.eTransferMarketType.Bookmark://즐겨찾기
			AddTransferList(bInit);
			UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TransferMarket_Favorite;//도움말과 연결..
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().gobFilterBtn.SetActive(false);
			//즐겨찾기에는 Page가 필요없음.
			break;
			
		default:
			appLog.LogError("eTransferMarketType가 잘못됐습니다. : " + TM.TransferMarketType);
			return;
		}
	}
	
	
	public void AddTransferList(bool bInit = false)
	{
		// Clears any pending bookmark-removal serial before the grid is refilled.
		m_RemoveWishserialMarketPlayer = 0;
		
		TransferListGrid.SetData(bInit);
	}
	
	//Page 버튼 클릭
	
	private void PageBtnClicked(object val)
	{
	}
	
	/// <summary>
	/// 클릭된 선수 item 처리
	/// </summary>
	private void PlayerItemClicked(object val)
	{
		// The clicked row is kept so that SendPacketPlayerInfo and AddPlayerInfo know which player
		// to show.
		gobSelectItem = (GameObject)val;
		appLog.Log("아이템선택됨");
		appCommon.CMarketPlayerListData pData = gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;
		
		appCommon.appDataLogin appLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 접속 데이터이 없음");
			return;
		}
		
		contentsBase.CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO req = new contentsBase.CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO();
		req.m_keyRoute		= appLogin.m_serialUser;
		// The listing is named by its market serial, not by the player serial used by the player
		// info cache.
		req.m_serialMarketPlayer	= pData.pTradeMarketPlayerList.m_serialMarketPlayer;
		// A row opened anew: its info reply asks for the player before any detail screen shows.
		((appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0)).m_IsPlayerInfoUpdate = false;
        
		UIDefineInfo.AddLoadingPage( 5.0f );
		appLog.Log("CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO 보냅니다.");
        
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(req, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}
	
	
	/// <summary>
	/// Shows details for the clicked row. If m_dicPlayerInfo has no entry for its player serial,
	/// the info is requested from the lobby server; otherwise the panel opens at once through
	/// AddPlayerInfo.
	/// </summary>
	public void SendPacketPlayerInfo()
	{
		appCommon.CMarketPlayerListData pData = gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;
		
		appCommon.appDataTransferMarket appDataTM = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if(appDataTM == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		if(appDataTM.m_dicPlayerInfo.ContainsKey(pData.pTradeMarketPlayerList.m_serialPlayer) == false)
		{
			appCommon.appDataLogin appLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if(appLogin == null)
			{
				appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 접속 데이터이 없음");
				return;
			}
			
			contentsBase.CPT_PLAYER_UB_RQ_INFO req = new contentsBase.CPT_PLAYER_UB_RQ_INFO();
			req.m_keyRoute		= appLogin.m_serialUser;
			// The route key comes from the logged-in user's serial, as in every request this class
			// sends.
			req.m_serialTeam	= pData.pTradeMarketPlayerList.m_serialTeam;		// 선수가 속한 팀 일련번호
			req.m_serialPlayer	= pData.pTradeMarketPlayerList.m_serialPlayer;		// 선수 일련번호
			req.m_nTacticIdx	= 1;	// 현재 전술위치 - 서버로 부터 받은 전술 정보의 배열인덱스
	                
			UIDefineInfo.AddLoadingPage( 5.0f );
			appLog.Log("CPT_PLAYER_UB_RQ_INFO 보냅니다. sr : " + req.m_serialPlayer + "  st : " + req.m_serialTeam);
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(req, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		}
		else
		{
			AddPlayerInfo();
		}
	}
	
	public void AddPlayerInfo()
	{
		appLog.Log("됐 다 ㅠㅠㅠㅠ  ");
		appCommon.CMarketPlayerListData pData = gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;
		appCommon.appDataTransferMarket appDataTM = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if(appDataTM == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		
		// The indexer needs the player serial to be present; a missing key throws
		// KeyNotFoundException, so callers must make sure the entry exists, as
		// SendPacketPlayerInfo does.
		T_stPlayerInfo playerInfo = appDataTM.m_dicPlayerInfo[pData.pTradeMarketPlayerList.m_serialPlayer];
		
		appLog.Log("찾음 : " + playerInfo.m_stPlayerInfoBasic.m_strPlayerName);
		
		GameObject gobPlayerInfo = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		
		// The player info panel is added under this list's parent, next to it, at local z -300.
		GameObject copyGob = NGUITools.AddChild(gameObject.transform.parent.gameObject, gobPlayerInfo);
		copyGob.transform.localPosition = new Vector3(0, 0, -300f);
		// SetData receives both the info and the clicked row object, together with the
		// TransferMarket detail type.
		copyGob.GetComponent<CreatePlayerInfoUI>().SetData(playerInfo, true, gobSelectItem, false, DetailInfo.eDetailInfoType.TransferMarket);
		copyGob.SetActive(true);
	}
	
	
	// 소트 화살표 초기화
	public void SortArrowInit()
	{
		// Header 4 is turned off outright: its arrow is reset, its bar icon hidden and its
		// collider disabled, so it no longer takes clicks.
		comTransferTopBtn4.SetIconState(false, false);
		comTransferTopBtn4.sprBarIcon.gameObject.SetActive(false);
		comTransferTopBtn4.GetComponent<BoxCollider>().enabled = false;
		// 비딩비 없앰 사가 필터에서 비딩비 필터 없앰 6개 -> 5개
		comTransferTopBtn5.SetIconState(false, false);
		comTransferTopBtn6.SetIconState(false, false);
	}
	
	
	//정렬 처리부분
	
	private void Top04_3Clicked(object val)
	{
		GameObject gob = (GameObject)val;
		// Only flips the header's arrow sprite half a turn; no sort or request follows.
		gob.GetComponentInChildren<UISprite>().transform.Rotate(new Vector3(0, 0, 1), 180);
		appLog.Log("Top04_3Clicked");
	}
	
	private void Top04_4Clicked(object val)
	{
		appLog.Log("Top04_4Clicked");
	}
	
	private void Top04_5Clicked(object val)
	{
		GameObject gob = (GameObject)val;
		TransferListTopBtn TopBtn = gob.GetComponent<TransferListTopBtn>();
		appCommon.appDataTransferMarket appData = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if(appData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		// An up arrow sorts ascending and a down arrow descending. The sort key becomes the buyout
		// price, and header 6's arrow is reset so only one header shows a direction.
		appData.m_pFilter.m_eSortOption = TopBtn.IsArrowIconUpDown ? contentsBase.eSortOption.eSortOption_ASC : contentsBase.eSortOption.eSortOption_DESC;
		appData.m_pFilter.m_eSortType = contentsBase.eSortType.eSortType_Buyout;
		comTransferTopBtn6.SetIconState(false, false);
		
		TransferMarket TM = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>();
		// Market mode asks the server for a new sorted first page. The other modes set the grid's
		// TransferType to None and rebuild through UpdateUI(true).
		if(TM.TransferMarketType == TransferMarket.eTransferMarketType.Market)
			RequestTransferMarketSortList();
		else
		{
			// 마켓계열을 제외한 나머지는 리스트 재정렬
			TransferListGrid.TransferType = TransferMarket.eTransferMarketType.None;
			UpdateUI(true);
		}
		appLog.Log("Top04_5Clicked");
	}
	
	private void Top04_6Clicked(object val)
	{
		GameObject gob = (GameObject)val;
		TransferListTopBtn TopBtn = gob.GetComponent<TransferListTopBtn>();
		appCommon.appDataTransferMarket appData = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if(appData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		appData.m_pFilter.m_eSortOption = TopBtn.IsArrowIconUpDown ? contentsBase.eSortOption.eSortOption_ASC : contentsBase.eSortOption.eSortOption_DESC;
		// Same flow as Top04_5Clicked, but sorting by end date and resetting header 5 instead.
		appData.m_pFilter.m_eSortType = contentsBase.eSortType.eSortType_EndDate;
		comTransferTopBtn5.SetIconState(false, false);
		
		TransferMarket TM = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>();
		if(TM.TransferMarketType == TransferMarket.eTransferMarketType.Market)
			RequestTransferMarketSortList();
		else
		{
			// 마켓계열을 제외한 나머지는 리스트 재정렬
			TransferListGrid.TransferType = TransferMarket.eTransferMarketType.None;
			UpdateUI(true);
		}
		appLog.Log("Top04_6Clicked");
	}
	
	// 즐겨찾기 취소
	void BookMarkClearClicked(object val)
	{
		GameObject gob = (GameObject)val;
		// The message carries the cancel button, whose parent holds the row's
		// TransferMarketListItem.
		GameObject gobItem = gob.transform.parent.gameObject;
		
		Debug.Log("BookMarkClearClicked" + gobItem.name);
		
		appCommon.appDataLogin appLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appLogin == null)
		{
			appLog.LogError("appDataLogin이 생성돼서 없습니다.");
			return;
		}
		
		contentsBase.CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL req = new contentsBase.CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL();
		req.m_keyRoute		= appLogin.m_serialUser;
		req.m_serialMarketPlayer	= gobItem.GetComponent<TransferMarketListItem>().m_pData.pTradeMarketPlayerList.m_serialMarketPlayer;
        
		UIDefineInfo.AddLoadingPage( 5.0f );
        
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(req, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		
		// The serial is stored only after the request is sent, and stays there until the next
		// AddTransferList resets it to 0.
		m_RemoveWishserialMarketPlayer = gobItem.GetComponent<TransferMarketListItem>().m_pData.pTradeMarketPlayerList.m_serialMarketPlayer;
	}
	
	private void RequestTransferMarketSortList()
	{
		appCommon.appDataTransferMarket appData = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);
		if(appData == null)
		{
			appLog.LogError("appDataTransferMarket 정보가 없습니다.");
			return;
		}
		
		appCommon.appDataLogin appLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 접속 데이터이 없음");
			return;
		}
		
		// Stored data is cleared through ClearNormalData and the list redrawn with UpdateUI(true)
		// before the request goes out.
		appData.ClearNormalData();
		// 전체 이미지 표시
		UpdateUI(true);
		
		contentsBase.CPT_TRADE_MARKET_UB_RQ_LIST req = new contentsBase.CPT_TRADE_MARKET_UB_RQ_LIST();
		req.m_keyRoute	= appLogin.m_serialUser;
		req.m_nPageNum	= 1;			// 페이지는 req가 1을 보냄 서버가 알아서 다 할 수 있게 하며, 시작블락의 
		m_nSelectPage	= 1;			// 첫번째 페이지 인덱스를 임시저장한다.
		
		req.m_nPageSize	= 20; // 한 페이지에 나오는 갯수 (고정)
		// The filter carries the sort type and option that the header handlers set just before
		// calling this.
		req.m_stFilter	= appData.m_pFilter;
        
		UIDefineInfo.AddLoadingPage( 5.0f );
		appLog.Log("CPT_TRADE_MARKET_UB_RQ_LIST 보냅니다.");
        
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(req, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}
}
