/*
 * Fills a panel for the player's own nation from WncMgr's nation map and makes its apply button
 * the entry point for a coach bid. SetData finds the entry matching the team's nation, shows
 * stage, name, flag, points and bid count, and sets the button by the coach screen's m_flagOpen. A
 * click stores the nation in WncMgr and opens an input popup. The popup calls SendPacketFormPopup
 * by name, which checks the amount and sends the betting request to the lobby server. A failed
 * check shows an alert and closes the input popup.
 */
using System.Collections.Generic;
using UnityEngine;
using appCommon;
using utilCommon;

public class WncApplyCoachMyNationInfo : MonoBehaviour {

	public	UILabel				m_lblNationName		;
	public	UILabel				m_lblNationStage	;
	public	UILabel				m_lblNationPoint	;
	public	UILabel				m_lblNationApply	;
	public	TextureFromBundle	m_tfbNationFlag		;
	public	UIImageButton		m_ibtnApply			;
	/// <summary>
	/// Set by SetData only when a matching nation is found, so otherwise it keeps its earlier
	/// value. OnClickApply and the outgoing packet both use it.
	/// </summary>
	public	ushort				m_wNation			;

	public	void	SetData()
	{
		// 국가 정보
		appCommon.appDataTeamBasic	pTeamBasicData	=	(appCommon.appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic , 0L );
		if ( pTeamBasicData == null ) 
			return ;

		// 내 국가 정보가 리스트에 있는지 확인하자
		WncNationInfo pNationInfo	=	null;
		// Scans every nation entry and stops at the first one whose m_wNation equals the team's
		// m_indexNation.
		foreach ( KeyValuePair< ushort , WncNationInfo > item in utilCommon.utilSingleTon<WncMgr>.Instance.m_mpAllNationInfo ) {
			if ( pTeamBasicData.m_stTeamBasic.m_indexNation == item.Value.m_wNation ) {
				m_wNation										=	item.Value.m_wNation	;
				pNationInfo										=	item.Value				;
				break;
			}
		}

		// A stage of zero hides the label. Stage 1 shows rank 1 or 2 as a digit, or nothing for
		// any other rank. Stage 2 uses a standing key. Stages 3 to 9 build a UI_FA_menu_ key
		// numbered 12 minus the stage, so stage 4 gives UI_FA_menu_8.
		if ( utilSingleTon<WncMgr>.Instance.m_usBeforeStage == 0 ) {
			m_lblNationStage.gameObject.SetActive(false);
		}
		else {
			m_lblNationStage.gameObject.SetActive(true);
			string strOut;
			switch (utilSingleTon<WncMgr>.Instance.m_usBeforeStage)
			{
				case 1:
					if (utilSingleTon<WncMgr>.Instance.m_usBeforeStageInRank == 1)
					{
						strOut =  "1";
					}
					else if(utilSingleTon<WncMgr>.Instance.m_usBeforeStageInRank == 2)
					{
						strOut =  "2";
					}
					else
						strOut = string.Empty;
					break;
				case 2:
					strOut = "$KeyString:UI_World_standing_1";
					break;
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
					strOut = string.Format(" {0}{1}", "$KeyString:UI_FA_menu_", (12 - utilSingleTon<WncMgr>.Instance.m_usBeforeStage).ToString());
					break;
				default:
					appLog.LogError("인덱스가 맞지 않음.");
					strOut = string.Empty;
					break;
			}
			m_lblNationStage.text = string.Format("{0} [808080]{1} ", "$KeyString:UI_World_menu_51", strOut);
		}

		// 국가 명 
		m_lblNationName		.text	=	UIDefineInfo.GetNationFullEnglishName( pNationInfo.m_wNation );
		m_tfbNationFlag		.spriteName	=	UIDefineInfo.GetNation( pNationInfo.m_wNation );
		m_lblNationPoint	.text	=	pNationInfo.m_nPoint		.ToString();
		m_lblNationApply	.text	=	pNationInfo.m_nBidCount.ToString();

		m_ibtnApply.gameObject.SetActive(true);
		appLog.Log( "nationInfo.m_flagAbleSupport : " + pNationInfo.m_flagAbleSupport );
		// While the window is open, the button is enabled when the nation accepts support. Its
		// label key depends on whether this nation is already the player's betting nation. Slots 2
		// and 3 are hidden.
		if ( utilSingleTon<WncMgr>.Instance.m_pWncApplyCoach.m_flagOpen ) {
			// 코치 베팅 신청 가능
			if ( pNationInfo.m_flagAbleSupport ) {
				m_ibtnApply.GetComponent<BoxCollider>().enabled = true;
				m_ibtnApply.normalSprite = "Btn_Worldcup";
				// 코치 신청 가능 일때
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(1).SetActive(true);
				if ( utilSingleTon<WncMgr>.Instance.m_wMyBettingNation == m_wNation ) {
					m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_49";
				}else {
					m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_9";
				}
			}
			// 코치 신청 불가한 경우
			else {
				m_ibtnApply.GetComponent<BoxCollider>().enabled = false;
				m_ibtnApply.normalSprite = "Btn_Worldcup_no";
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(1).SetActive(false);
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_10";
			}
			m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(2).SetActive(false);
			m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(3).SetActive(false);
		}
		else {
			// 코치 신청된 국가 클릭 불가
			if ( pNationInfo.m_flagSelected ) {
				m_ibtnApply.GetComponent<BoxCollider>().enabled = false;
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(1).SetActive(false);
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(2).SetActive(true);
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(3).SetActive(true);
				m_ibtnApply.normalSprite = "Btn_Worldcup_no";
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>()			.text			=	pNationInfo.m_szCoachName	;
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(2).GetComponent<TextureFromBundle>().spriteName	=	UIDefineInfo.GetNation( pNationInfo.m_wCoachNation	)	;
				m_ibtnApply.gameObject.GetComponent<ObjectData>().GetObject(3).GetComponent<TextureFromBundle>().spriteName	=	UIDefineInfo.GetEmblemImage(	pNationInfo.m_wCoachEmblem	)	;
			}
			// 미신청 국가도 베팅 불가
			else {
				m_ibtnApply.gameObject.SetActive(false);

			}
		}

		// Needed after changing normalSprite, so the button shows the new sprite.
		m_ibtnApply	.UpdateImage();
	}

	/// <summary>
	/// The popup type depends on whether a previous bet exists: zero last money opens the first-bid
	/// input, anything else opens the raise input. The popup calls back by the method name
	/// "SendPacketFormPopup", so renaming that method breaks the callback.
	/// </summary>
	public	void	OnClickApply()
	{
		utilSingleTon<WncMgr>.Instance.m_pCurWncApplyCoachNationItem	=	null		;
		utilSingleTon<WncMgr>.Instance.m_pCurWncApplyCoachNationIdx		=	m_wNation	;

		GameObject	pParent	=	utilSingleTon<WncMgr>.Instance.m_pWncApplyCoach.gameObject ;
		if ( utilSingleTon<WncMgr>.Instance.m_lLastBettingMoney == 0L ) {
			utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupInputUI( pParent , UIPopup_Input.E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_First , null , null , this.gameObject , "SendPacketFormPopup" , null , null ) ;
		}
		else {
			utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupInputUI( pParent , UIPopup_Input.E_PopupInputType.WorldNationsCup_ApplyCoah_Bid_Over , null , null , this.gameObject , "SendPacketFormPopup" , null , null ) ;
		}
	}

	/// <summary>
	/// The checks run in order: added amount against fund, then above the last bet, then at least
	/// 500000. For example, with fund 1000000, last bet 300000 and entry 1200000, the difference of
	/// 900000 fits the fund, so the bet is sent. Only the added amount has to be covered by the
	/// fund.
	/// </summary>
	void	SendPacketFormPopup( object obj )
	{
		WncMgr	pWncMgr	=	utilSingleTon<WncMgr>.Instance ;
		long	lFund	=	utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund ;

		appLog.Log( obj );
		appLog.Log( "SendPacketFormPopup m_lCurBettingMoney : " + pWncMgr.m_lCurBettingMoney
							+ " m_lLastBettingMoney : " + pWncMgr.m_lLastBettingMoney
							+ " 차이 : " + ( pWncMgr.m_lCurBettingMoney - pWncMgr.m_lLastBettingMoney )
							+ " 현재 내가 가진 돈 " + lFund );

		// The popup result's string form must parse as a long; long.Parse throws otherwise.
		pWncMgr.m_lCurBettingMoney	=	long.Parse( obj.ToString() );

		// 보유 자금 부족
		if ( pWncMgr.m_lCurBettingMoney - pWncMgr.m_lLastBettingMoney > lFund ) {
			ShowAlertAndCloseInput( "$KeyString:UI_TEXT_pop_88" );
			return;
		}
		// 이전 베팅 금액 이하
		if ( pWncMgr.m_lCurBettingMoney <= pWncMgr.m_lLastBettingMoney ) {
			ShowAlertAndCloseInput( "$KeyString:UI_TEXT_pop_28" );
			return;
		}
		// 최소 베팅 금액 미만
		if ( pWncMgr.m_lCurBettingMoney < 500000L ) {
			ShowAlertAndCloseInput( "$KeyString:UI_World_pop_5" );
			return;
		}

		appCommon.appDataTeamBasic	pTeamBasicData	=	(appCommon.appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic , 0L );
		if ( pTeamBasicData == null )
			return ;

		// Records whether this bet repeats the previous nation before overwriting it. The betting
		// nation is updated before any server reply.
		pWncMgr.m_flagMyBettingNationAgain	=	( pWncMgr.m_wMyBettingNation == m_wNation );
		pWncMgr.m_wMyBettingNation			=	m_wNation ;

		contentsBase.CPT_WORLDCUP_UB_RQ_COACH_BETTING	pPacket	=	new contentsBase.CPT_WORLDCUP_UB_RQ_COACH_BETTING();
		pPacket.m_indexNation		=	m_wNation ;
		pPacket.m_keyRoute			=	utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser ;
		pPacket.m_n64BettingFund	=	pWncMgr.m_lCurBettingMoney ;
		pPacket.m_serialTeam		=	pTeamBasicData.m_stTeamBasic.m_serialTeam ;
		utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( pPacket , netCommon.SERVER_TYPE.SERVER_Lobby , 0);

		appLog.Log( "CPT_WORLDCUP_UB_RQ_COACH_BETTING 보냄 국가 : " + m_wNation + " 돈 : " + pWncMgr.m_lCurBettingMoney );
	}

	/// <summary>
	/// Shows the alert with no parent and the alarm sound. It then finds the input popup by its
	/// clone name and closes it.
	/// </summary>
	void	ShowAlertAndCloseInput( string szMessage )
	{
		utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null , string.Empty , szMessage , null , string.Empty , null , string.Empty , appMgr.E_EffectSoundType.AlertAlarm , string.Empty );

		GameObject	pInput	=	GameObject.Find( "pfb_Popup_Input(Clone)" );
		if ( pInput != null ) {
			pInput.GetComponent<UIPopup_Input>().ClosePopupUI();
		}
	}




}
