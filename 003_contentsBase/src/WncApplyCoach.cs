/*
 * Drives the World Nations Cup coach-bidding screen, which switches between a per-nation list view
 * and a bid detail view. Both views are child objects. Start registers the screen with the UI
 * manager and wires the buttons, but the visible state is only built when InitUI is called. InitUI
 * shows the list, resets the filter, fills the notices and the flag or emblem, starts the
 * close-time countdown and shows fund and cash. Escape and the back button share GoBack.
 * m_flagOpen is written by the countdown and SetOpen, and the nation info panel reads it through
 * WncMgr.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;
using appMgr;
using System.Collections;
using System.Collections.Generic;


public class WncApplyCoach : MonoBehaviour {

	/// <summary>
	/// Picks which of the two views SetUIType shows. m_eACUT holds the current one, and GoBack
	/// branches on it.
	/// </summary>
	public enum eApplyCoachUIType
	{
		eList	=	0	,		// = 각국베팅 UI
		eBid	=	1	,		// = 베팅 상세
	};

	public	eApplyCoachUIType		m_eACUT;
	public	WncApplyCoachNationList	m_pNationList;
	public	WncBidCoach				m_pWncBidCoach;				//	감독 정보 팝업창

	public	GameObject				m_pSearchBtn;
	public	GameObject				m_pAllNationBtn;
	public	GameObject				m_pBackBtn;
	public	GameObject				m_pBidBtn;

	public	GameObject				m_pCloseTime;				//	대회 종료 까지 남은 기간
	public	UILabel					m_ulCloseTime;
	public	GameObject				m_pMoney;
	public	UILabel					m_lblGameMoney;
	public	UILabel					m_lblCashMoney;
	public	GameObject				m_pEmpty;					//	빈 공간

	public	TextureFromBundle		m_tfbMyNation;
	public	TextureFromBundle		m_tfbMyEmblem;
	public	TopNotice				m_pTopNotice;
	
	/// <summary>
	/// Starts true and InitUI sets it back to true. The countdown sets it false whenever the
	/// betting window is not running.
	/// </summary>
	public	bool					m_flagOpen		=	true;
	public	WncApplyCoachMyNationInfo MyNationInfoUI;


	void Start()
	{
		UITopStateIcon.UIHelpType	=	eUIHelpType.Help_WorldNationsCup ;

		// Paired with UnregisterUI in OnDestroy, so destroying this object (GoBack, GetGoldCharge)
		// also removes it from the UI manager.
		utilSingleTon<appUIMgr>.Instance.RegisterUI( eUIType.WorldNationsCup_ApplyCoach , this.gameObject , true , true ) ;

		AddButtonFunc() ;
	}

	void OnDestroy()
	{
		utilSingleTon<appUIMgr>.Instance.UnregisterUI( eUIType.WorldNationsCup_ApplyCoach ) ;
	}
	
	void Update()
	{
		// Escape only acts as the back button when the UI manager's OnCheckBackBtn returns true.
		if ( Input.GetKeyDown(KeyCode.Escape) && utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn() ) {
			GoBack() ;
		}
	}

	public	void	InitUI()
	{
		appLog.Log( "Init UI" ) ;

		// The list view is shown first so that its reusable list is invalidated before the filter
		// below repopulates it.
		SetUIType( eApplyCoachUIType.eList );

		// 필터 초기화 - 전체 
		OnSelectChange(0) ;

		SetTopNotice() ;

		SetNationFlagOrEmblem() ;

		
		m_flagOpen	=	true ;

		// A coroutine's first pass runs synchronously up to its first yield. So m_flagOpen and the
		// close label are already updated for the current server time when MyNationInfoUI.SetData
		// reads the flag below.
		StartCoroutine( CountDownCloseTimer() );
		SetFund( utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund );
		SetCash( utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash );
		MyNationInfoUI.SetData();
	}

	void GoBack()
	{
		// From the list view this screen is destroyed and the main cup prefab is attached in its
		// place. From the bid view only the view switches back, and this object stays.
		if ( eApplyCoachUIType.eList == m_eACUT ) {
			Destroy( this.gameObject ) ;
			utilSingleTon<appUIMgr>.Instance.AttachPrefab( "Prefabs/07_WorldNationsCup/pfb_WorldNationsCup" , false , null , new Vector3() );
		}
		else {
			SetUIType( eApplyCoachUIType.eList );
		}
	}




	/// <summary>
	/// Each run does one pass: it shows the time left in the betting window, waits one second and
	/// then starts a fresh copy of itself. When the window is closed or the main data is missing,
	/// no copy is started and the countdown stops.
	/// </summary>
	IEnumerator	CountDownCloseTimer()
	{
		appDataMain	pMain	=	(appDataMain)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main , 0L );
		if ( pMain != null )
		{
			// The code treats each difference as seconds from server time until that date. A
			// positive begin value means the window has not started yet, and a non-positive end
			// value means it has ended.
			double	dbSecondElspBeginTime	=	contentsBase.T_MINIDATETIME.DateDiff( "s" , pMain.GetServerMinidate() , utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateBegin );
			double	dbSecondElspEndTime		=	contentsBase.T_MINIDATETIME.DateDiff( "s" , pMain.GetServerMinidate() , utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateEnd );
			// 베팅 종료
			if ( dbSecondElspEndTime <= 0 || dbSecondElspBeginTime > 0 ) {
				m_flagOpen	=	false;
				m_ulCloseTime.text = "Closed";
			}
			else {
				// Splits the remaining seconds by modulo and division. For example, 93784 seconds
				// gives 4 s, 3 min, 2 h and 1 day, so the label shows "1DAY". 3725 seconds gives 0
				// days and 1 h 2 min, so it shows "01:02".
				int	nSecond	=	(int)(dbSecondElspEndTime	%	60		)	;	dbSecondElspEndTime	/=	60 ;
				int	nMinute	=	(int)(dbSecondElspEndTime	%	60		)	;	dbSecondElspEndTime	/=	60 ;
				int	nHour		=	(int)(dbSecondElspEndTime	%	24		)	;	dbSecondElspEndTime	/=	24 ;
				int	nDay		=	(int)(dbSecondElspEndTime					)	;	
				// 일
				if ( nDay > 0 ) {
					if ( nDay == 1 )
						m_ulCloseTime.text =	string.Format( "{0}DAY" , nDay	);
					else
						m_ulCloseTime.text =	string.Format( "{0}DAYS" , nDay	);
				}
				// 시
				else if ( nHour > 0 ) { 
					m_ulCloseTime.text =
												string.Format( "{0:D2}:{1:D2}", nHour	, nMinute ) ;
				}
				// 분
				else if ( nMinute > 0 ) { 
					m_ulCloseTime.text =
												string.Format( "{0:D2}:{1:D2}", nMinute, nSecond ) ;
				}
				else { 
					m_ulCloseTime.text =
												string.Format( "Soon") ;
				}

				
				yield return new WaitForSeconds( 1 );	// 1초마다 업데이트.
				StartCoroutine( CountDownCloseTimer() );
			}
		} // if ( pMain != null )



	}

	/// <summary>
	/// Shows the nation flag for m_wMyWncNation when WncMgr marks this user as a coach; otherwise
	/// it shows the team emblem from the team basic table. Either way the other texture is hidden.
	/// The texture and its scale are only set when the team basic record exists.
	/// </summary>
	void	SetNationFlagOrEmblem()
	{
		// 내가 코치의 감독일때는 국가 표시
		if (utilSingleTon <WncMgr>.Instance.m_flagIamCoach)
		{
			m_tfbMyNation.gameObject.SetActive(true);
			m_tfbMyEmblem.gameObject.SetActive(false);

			appDataTeamBasic pTeamBasic = (appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
			if (pTeamBasic != null)
			{
				m_tfbMyNation.SetTextureRuntime(UIDefineInfo.GetNation(utilSingleTon<WncMgr>.Instance.m_wMyWncNation));
				m_tfbMyNation.transform.localScale = new Vector3(54, 38, 1);
			}

		}
		// 코치의 감독이 아닌경우 팀 엠블렘
		else
		{
			m_tfbMyNation.gameObject.SetActive(false);
			m_tfbMyEmblem.gameObject.SetActive(true);
			appDataTeamBasic	pTeamBasic	=	(appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic , 0L );
			if ( pTeamBasic != null ) {
				m_tfbMyEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage(pTeamBasic.m_stTeamBasic.m_indexEmblem) );
				m_tfbMyEmblem.transform.localScale	=	new Vector3 ( 53 , 53 , 1 );
			}

		}
	}

	/// <summary>
	/// Rebuilds the notices from scratch on each call. It adds three fixed tip keys, then a fourth
	/// whose localized format string gets 20 inserted at {0}, and starts the tween.
	/// </summary>
	void SetTopNotice()
	{
		m_pTopNotice.ClearItemAll();
		m_pTopNotice.ClearList();
		m_pTopNotice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_World_tip_2");
		m_pTopNotice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_World_tip_3");
		m_pTopNotice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_World_tip_4");

		string _szStringModify = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_World_tip_8" ) ;
		m_pTopNotice.AddItem(TopNotice.eTopNoticeType.Tip, string.Format( _szStringModify, 20)) ;
		m_pTopNotice.StartTween();
	}


	/// <summary>
	/// The two views switch the same objects to opposite states. The reusable list is only
	/// invalidated on the way back to the list, so its items are redrawn. Any other value changes
	/// nothing visible but is still stored.
	/// </summary>
	public	void	SetUIType( eApplyCoachUIType eACUT )
	{
		switch ( eACUT )
		{
		case eApplyCoachUIType.eList:
			m_pNationList	.gameObject.SetActive(	true	);
			m_pWncBidCoach	.gameObject.SetActive(	false	);
			m_pSearchBtn	.SetActive(				true	);
			m_pAllNationBtn	.SetActive(				true	);
			m_pBidBtn		.SetActive(				false	);
			m_pMoney		.SetActive(				true	);
			m_pEmpty		.SetActive(				false	);
			m_pNationList.m_pReusableItemList.Invalidate();
			break;
		case eApplyCoachUIType.eBid:
			m_pNationList	.gameObject.SetActive(	false	);
			m_pWncBidCoach	.gameObject.SetActive(	true	);
			m_pSearchBtn	.SetActive(				false	);
			m_pAllNationBtn	.SetActive(				false	);
			m_pBidBtn		.SetActive(				true	);
			m_pMoney		.SetActive(				false	);
			m_pEmpty		.SetActive(				true	);
			break;
		}

		m_eACUT	=	eACUT ;
	}

	/// <summary>
	/// Maps a selection index 0 to 6 onto the codes OnFilterContinent takes. The mapping is not in
	/// order: index 1 passes 7 and index 3 passes 1. Any other index leaves the filter as it is.
	/// </summary>
	public	void	OnSelectChange( int nIndex)
	{
		appLog.Log( "OnSelectChange " + nIndex );

		switch ( nIndex )
		{
		case	0:
			m_pNationList.OnFilterContinent( 0 ) ;
			break;
		case	1:
			m_pNationList.OnFilterContinent( 7 ) ;
			break;
		case	2:
			m_pNationList.OnFilterContinent( 6 ) ;
			break;
		case	3:
			m_pNationList.OnFilterContinent( 1 ) ;
			break;
		case	4:
			m_pNationList.OnFilterContinent( 5 ) ;
			break;
		case	5:
			m_pNationList.OnFilterContinent( 4 ) ;
			break;
		case	6:
			m_pNationList.OnFilterContinent( 3 ) ;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Open shows the close-time display and gives the notice panel a 390-wide clip with the notice
	/// at x 400. Closed hides the display and uses a 540-wide clip with the notice at x 210.
	/// </summary>
	public	void		SetOpen( bool	flagValue )
	{
		appLog.LogError( "SetOpen");
		m_flagOpen	=	flagValue ;

		if		( flagValue	)	{ 
			m_pCloseTime.SetActive ( true		);
			UIPanel pPanel = m_pTopNotice.GetComponent<UIPanel>();
			if ( pPanel != null ) {
				pPanel.clipRange		=	new Vector4( 205 , -12 , 390 , 24 );
				m_pTopNotice.transform.localPosition	=	new Vector3( 400, -44 , -51 );
			}
		}
		else				{ 
			m_pCloseTime.SetActive ( false		);
			UIPanel pPanel = m_pTopNotice.GetComponent<UIPanel>();
			if ( pPanel != null ) {
				pPanel.clipRange		=	new Vector4( 270 , -12 , 540 , 24 );
				m_pTopNotice.transform.localPosition	=	new Vector3( 210, -44 , -51 );
			}
		}
	}

	/// <summary>
	/// Both money setters only update through a UIMoneyEffect on the label. Without that component
	/// the label is left unchanged.
	/// </summary>
	public	void	SetCash( long lMoney )
	{
		appLog.Log( "SetFund : " + lMoney );

		UIMoneyEffect	pMoney	=	m_lblCashMoney.GetComponent<UIMoneyEffect>() ;
		if ( pMoney != null )
			pMoney.SetMoneyEffect( lMoney , true ) ;
	}
	public	void	SetFund( long lMoney )
	{
		appLog.Log( "SetFund : " + lMoney );

		UIMoneyEffect	pMoney	=	m_lblGameMoney.GetComponent<UIMoneyEffect>() ;
		if ( pMoney != null )
			pMoney.SetMoneyEffect( lMoney , true ) ;
	}


	/// <summary>
	/// OnClickButton acts on the search and back buttons.
	/// </summary>
	void AddButtonFunc()
	{
		UIEventListener.Get(m_pSearchBtn)		.onClick	=	OnClickButton;
		UIEventListener.Get(m_pAllNationBtn)	.onClick	=	OnClickButton;
		UIEventListener.Get(m_pBackBtn)			.onClick	=	OnClickButton;
	}

	void OnClickButton(GameObject pGO)
	{
		appLog.Log( pGO.name );

		if ( pGO == m_pSearchBtn ) {
			// Looks the popup up by its clone name so a second search popup is not opened while
			// one exists. The entered text goes to the nation list's OnSearchNation.
			if ( null == GameObject.Find( "pfb_Popup_Search(Clone)")) {
				utilSingleTon<appUIMgr>.Instance.AttachPopupUISearch( this.gameObject , "$KeyString:UI_World_menu_1" , "$KeyString:UI_World_pop_1" , new UIPopup_Search.OnEvent( m_pNationList.OnSearchNation ) , 
														new Vector3( 0 , 0 , -50 )	) ;
			} 
		}
		else if ( pGO == m_pBackBtn ) {
			GoBack() ;
		}

	}

	/// <summary>
	/// Stores shop tab 5 on the main data before leaving. If the owned item list has not been
	/// received yet, it only requests that list and keeps this screen. Otherwise it opens the item
	/// shop and destroys this screen.
	/// </summary>
	void GetGoldCharge()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading( true , false , 5.0f , null , string.Empty );

		appDataMain pMain = ( appDataMain )utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main , 0L );
		pMain.m_nShopMoveSaveTab	=	5;
		if ( !utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive ) {
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList( gameObject );
			return;
		}
		utilSingleTon<appUIMgr>.Instance.AttachPrefab( "Prefabs/33_ItemShop/pfb_ItemShop" , false , null , new Vector3() );
		if ( null != this.gameObject ) {
			Destroy( this.gameObject );
		}

		return;
	}
}
