/*
 * One row of the coach-application nation list. It shows a nation's flag, name, points and bid
 * count, and then either a support button or the chosen coach's emblem, nation and name. SetNation
 * has to run before SetFlagSupport and before any click, because both compare m_wNation with
 * WncMgr.Instance.m_wMyBettingNation. A click stores this row in WncMgr and opens an amount-input
 * popup. The popup passes the entered amount to SendPacketFormPopup, which checks it against the
 * team fund, the last bid and a minimum before it sends a coach-betting request to the lobby
 * server.
 */
using UnityEngine;

using netCommon;
using appMgr;
using utilCommon;
using contentsBase;
using appCommon;

public class WncApplyCoachNationItem : MonoBehaviour
{
	// Prefab 연결
	public WncApplyCoach m_pWncApplyCoach;

	// Nation
	public TextureFromBundle m_tfbNation;
	public UILabel m_ulNationName;
	public UILabel m_ulPoint;
	public UILabel m_ulBidCount;
	public UILabel m_ulSupport;
	public UISprite m_spSupport;
	public GameObject m_pSupportBtn;


	// Coach Team
	public GameObject m_pCoachTeam;
	public TextureFromBundle m_pCoachNation;
	public UILabel m_ulCoachName;
	public TextureFromBundle m_pCoachEmblem;

	// 데이터
	public ushort m_wNation;

	/// <summary>
	/// Registers the click handler once, when the component starts.
	/// </summary>
	void Start( )
	{
		AddButtonFunc();
	}

	// 국가 정보 셋팅
	public void SetNation( ushort wNation )
	{
		m_wNation = wNation;
		m_tfbNation.SetTextureRuntime( UIDefineInfo.GetNation( wNation ) );
		m_ulNationName.text = UIDefineInfo.GetNationFullEnglishName( wNation );
	}

	// 포인트 셋팅
	public void SetPoint( int nPoint )
	{
		m_ulPoint.text = nPoint.ToString( );
	}

	// 입찰 횟수
	public void SetBidCount( int nBidCount )
	{
		m_ulBidCount.text = nBidCount.ToString( );
	}

	// 감독 지원 가능 여부
	public void SetFlagSupport( bool flag )
	{
		appLog.Log( "SetFlagSupport : " + flag );
		// Both display states are reset first: the support button is shown and the coach team
		// hidden, whatever the row showed before it was reused.
		m_pSupportBtn.SetActive( true );
		m_pCoachTeam.SetActive( false );
	
		if( flag )
		{
			// 감독 지원 가능
			m_spSupport.spriteName = "Btn_Result";
			m_ulSupport.text = "$KeyString:UI_World_menu_9"; // 지원 하기
			// If the player has already bet on this nation, the label changes to the
			// additional-support text.
			if( WncMgr.Instance.m_wMyBettingNation == m_wNation )
				m_ulSupport.text = "$KeyString:UI_World_menu_49"; // 추가 지원 하기
			// UIButton
			BoxCollider pBoxCollider = m_pSupportBtn.GetComponent<BoxCollider>( );
			// Turning the collider off is what stops clicks from reaching OnClickButton; changing
			// the sprite alone would leave the button clickable.
			if( pBoxCollider != null )
				pBoxCollider.enabled = true;
		}
		else
		{
			// 감독 지원 불가능
			m_spSupport.spriteName = "Btn_Result_no";
			m_ulSupport.text = "$KeyString:UI_World_menu_10"; // 지원 불가
			// UIButton
			BoxCollider pBoxCollider = m_pSupportBtn.GetComponent<BoxCollider>( );
			if( pBoxCollider != null )
				pBoxCollider.enabled = false;

		}
	}

	// 선택 된 감독
	public void SetFlagSelected( bool flag, ushort wEmblem, ushort wNation, string szName )
	{
		m_pSupportBtn.SetActive( false );
		// The coach team stays visible only when flag is true, because the else branch hides it
		// again.
		m_pCoachTeam.SetActive( true );
		
		if( flag )
		{
			// 셋팅 완료
			m_pCoachTeam.SetActive( true );
			m_pCoachEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage( wEmblem ) );
			m_pCoachNation.SetTextureRuntime( UIDefineInfo.GetNation( wNation ) );
			m_ulCoachName.text = szName;
		}
		else
		{
			m_pCoachTeam.SetActive( false );
		}
	}

	#region Button
	// Button 함수
	public void AddButtonFunc( )
	{
		UIEventListener.Get( m_pSupportBtn ).onClick = OnClickButton;
	}

	public void OnClickButton( GameObject pGO )
	{
		appLog.Log( pGO.name );

		// 감독 지원 하기
		if( pGO == m_pSupportBtn )
		{
			// Records the row and its nation in WncMgr so that later steps of the bid can tell
			// which nation is being bid on.
			WncMgr.Instance.m_pCurWncApplyCoachNationItem = this;
			WncMgr.Instance.m_pCurWncApplyCoachNationIdx = WncMgr.Instance.m_pCurWncApplyCoachNationItem.m_wNation;

			// A last bid of zero opens the first-bid popup type, and any other value opens the
			// overbid type. Both name SendPacketFormPopup as a string callback on this gameObject,
			// so renaming that method would break the callback.
			if ( WncMgr.Instance.m_lLastBettingMoney == 0 )
				appUIMgr.Instance.AttachPopupInputUI( WncMgr.Instance.m_pWncApplyCoach.gameObject, UIPopup_Input.E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First, null, null, this.gameObject, "SendPacketFormPopup" );
			else
				appUIMgr.Instance.AttachPopupInputUI( WncMgr.Instance.m_pWncApplyCoach.gameObject, UIPopup_Input.E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over, null, null, this.gameObject, "SendPacketFormPopup" );
		}
	}

	void SendPacketFormPopup( object obj )
	{
		appLog.Log( obj );
		appLog.Log( "SendPacketFormPopup " + 
		           " m_lCurBettingMoney : " + WncMgr.Instance.m_lCurBettingMoney + ""
		           + " m_lLastBettingMoney : " + WncMgr.Instance.m_lLastBettingMoney + ""
		           + " 차이 : " + ( WncMgr.Instance.m_lCurBettingMoney - WncMgr.Instance.m_lLastBettingMoney ) + ""
		           + " 현재 내가 가진 돈 " + appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund
		           );
		
		// The popup value is parsed with long.Parse, which throws on text that is not a whole
		// number.
		WncMgr.Instance.m_lCurBettingMoney = long.Parse( obj.ToString( ) );
		
		// 가진돈보다 많이 입찰
		if( WncMgr.Instance.m_lCurBettingMoney - WncMgr.Instance.m_lLastBettingMoney > appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund )
		{
			// The fund only has to cover the increase over the previous bid. For example, with a
			// last bid of 600000, a new bid of 1000000 needs a fund of at least 400000. Otherwise
			// an alert is shown and the input popup is closed.
			appUIMgr.Instance.AttachPopupUI( null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty );
			GameObject pPopupInput = GameObject.Find( "pfb_Popup_Input(Clone)" );
			if( pPopupInput != null )
				pPopupInput.GetComponent<UIPopup_Input>( ).ClosePopupUI( );
			return;
		}
		
		// 입찰금이 이전보다 낮음
		if( WncMgr.Instance.m_lCurBettingMoney <= WncMgr.Instance.m_lLastBettingMoney )
		{
			// The new bid has to be strictly higher than the last one, so an equal amount is
			// rejected.
			appUIMgr.Instance.AttachPopupUI( null, string.Empty, "$KeyString:UI_TEXT_pop_28", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty );
			GameObject pPopupInput = GameObject.Find( "pfb_Popup_Input(Clone)" );
			if( pPopupInput != null )
				pPopupInput.GetComponent<UIPopup_Input>( ).ClosePopupUI( );
			return;
		}
		
		// 입찰금액이 50만원보다 적을 경우
		if( WncMgr.Instance.m_lCurBettingMoney < 500000 )
		{
			// Bids below 500000 are rejected, even when they pass both checks above.
			appUIMgr.Instance.AttachPopupUI( null, string.Empty, "$KeyString:UI_World_pop_5", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty );
			GameObject pPopupInput = GameObject.Find( "pfb_Popup_Input(Clone)" );
			if( pPopupInput != null )
				pPopupInput.GetComponent<UIPopup_Input>( ).ClosePopupUI( );
			return;
		}
		
		appDataTeamBasic pMyTeamBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0 );
		// If the team data is missing, the method returns without an alert and sends nothing.
		if( pMyTeamBasicData == null )
			return;

		// The repeat-bid flag has to be computed before m_wMyBettingNation is overwritten just
		// below.
		if( WncMgr.Instance.m_wMyBettingNation == m_wNation )
		{
			WncMgr.Instance.m_flagMyBettingNationAgain = true;
		}
		else
		{
			WncMgr.Instance.m_flagMyBettingNationAgain = false;
		}
		
		WncMgr.Instance.m_wMyBettingNation = m_wNation;
		CPT_WORLDCUP_UB_RQ_COACH_BETTING pSendData = new CPT_WORLDCUP_UB_RQ_COACH_BETTING( );
		pSendData.m_indexNation = m_wNation;
		pSendData.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		pSendData.m_n64BettingFund = WncMgr.Instance.m_lCurBettingMoney;
		pSendData.m_serialTeam = pMyTeamBasicData.m_stTeamBasic.m_serialTeam;
		// The request carries the nation, the user serial, the full bid amount (not the
		// difference) and the team serial.
		theAppMain.Instance.m_client.Send2Server( pSendData, SERVER_TYPE.SERVER_Lobby, 0 );
		
		appLog.Log( "CPT_WORLDCUP_UB_RQ_COACH_BETTING 보냄 국가 : " + m_wNation + " 돈 : " + WncMgr.Instance.m_lCurBettingMoney );
	}
	#endregion
}
