/*
 * Sets up one button on a player card. SetData works out whether the player's contract has run
 * out, then colours the background, picks the icon and label, and chooses which method the
 * attached SendMessage component will call. The button type and the detail-screen type are stored
 * first because the colour and click logic read them later. Trade, Recovery, Interview and Skill
 * buttons turn grey and get no method once the contract has ended. Bid buttons also lose their
 * method and colour when the FA or market deadline has passed, when scout betting is finished, or
 * when the market player belongs to the user's own team.
 */
using UnityEngine;
using appCommon;
using utilCommon;
using netCommon;

public class PlayerCardButton : MonoBehaviour {
	public UISprite	sprIcon;
	public UISprite sprBG;
	public UILabel	lblDescription;

	public enum eType
	{
		None = 0,
		DetailView,
		Talent,
		Skill,
		Record,
		Trade,
		Contract,
		Bid,
		Recovery,
		Substitute,
		Release,
		Interview,
		Max,
		End = Max,
	}
	/// <summary>
	/// Button type used when SetData is passed None, so a value set in the inspector can stand; any
	/// other argument overwrites it.
	/// </summary>
	public eType m_eButtonType;
	/// <summary>
	/// The detail screen this card is shown in; only the Bid checks in SetEvent and
	/// GetColorPlayerState read it.
	/// </summary>
	private DetailInfo.eDetailInfoType m_eDetailInfoType;
	
	/// <summary>
	/// Palette colours are field initializers, so they are read once when the component is created,
	/// not on each SetData.
	/// </summary>
	private Color colNormal			= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CARDBUTTON_NORMAL);
	private Color colWarning		= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CARDBUTTON_WARNING);
	private Color colSerious		= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CARDBUTTON_SERIOUS);
	private Color colNotUsable		= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CARDBUTTON_NOTUSABLE);
	private Color colDetail			= ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CARDBUTTON_DETAIL);

	public void	SetData(eType eButtonType, contentsBase.T_stPlayerInfo pPlayerInfo, DetailInfo.eDetailInfoType eDetailInfoType)
	{
		m_eDetailInfoType = eDetailInfoType;		
		
		// None keeps the stored type. For example, SetData(None, ...) with m_eButtonType set to
		// Skill sets the button up as Skill.
		if(eButtonType != eType.None)
		{
			m_eButtonType = eButtonType;	
		}
		else
		{
			eButtonType = m_eButtonType;
		}
		
		// Main data supplies the current season and server time; without it the button is left as
		// it was.
		appDataMain pMainData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0) as appCommon.appDataMain;		
		if( pMainData == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		// A contract counts as expired only once the current season is past its end season: end
		// season 5 is still valid in season 5 and expired in season 6.
		bool bIsContractExpires = pPlayerInfo.m_nContractEndSeason < pMainData.GetSerialSeason();
		
		// m_eDetailInfoType is assigned above before this runs, because SetBG reaches
		// GetColorPlayerState, which reads it for Bid buttons.
		SetBG(eButtonType, pPlayerInfo, bIsContractExpires, pMainData);
		SetIcon(eButtonType, pPlayerInfo);
		SetEvent(eButtonType, bIsContractExpires, pMainData);
	}
	
	void	SetEvent(eType eButtonType, bool bIsContractExpires, appCommon.appDataMain pMainData)
	{
		// Expects a SendMessage component on the same object. The method name chosen here is what
		// a click is routed to, and it is cleared to empty below when the button should not act.
		SendMessage sender = GetComponent<SendMessage>();
		// Types with no case here (None, Max) leave whatever method name the component already
		// had.
		switch(eButtonType)
		{
		case eType.DetailView:		sender.strMethodName = "DetailBtnClicked"; break;
		case eType.Contract:		sender.strMethodName = "ContractBtnClicked"; break;
		case eType.Recovery:		sender.strMethodName = "RecoverClicked"; break;
		case eType.Interview:		sender.strMethodName = "InterviewBtnClicked"; break;
		case eType.Talent:			sender.strMethodName = "TalentBtnClicked"; break;
		case eType.Skill:			sender.strMethodName = "SkillBtnClicked"; break;
		case eType.Record:			sender.strMethodName = "RecordBtnClicked"; break;
		case eType.Trade:			sender.strMethodName = "TradeBtnClicked"; break;
		case eType.Release:			sender.strMethodName = "RemovePlayerClicked"; break;
		case eType.Substitute:		sender.strMethodName = "ChangeKindBtnClicked"; break;
		case eType.Bid:				sender.strMethodName = "BidBtnClicked"; break;
		}
		
		// This is the same unusable set that SetBG checks; keep the two lists in step so the
		// colour and the behaviour agree.
		bool bIsUnusable = (eButtonType == eType.Trade || eButtonType == eType.Recovery || eButtonType == eType.Interview || eType.Skill == eButtonType);	
		if(bIsContractExpires && bIsUnusable)
		{
			sender.strMethodName = string.Empty;	
		}

		// Whether a bid is open depends on the detail screen; other screen types keep the method
		// name set above.
		if(eButtonType == eType.Bid)
		{
			switch(m_eDetailInfoType)
			{
				case DetailInfo.eDetailInfoType.FA:
					{
						// Seconds from server time to the FA end date; zero or a negative value
						// means bidding has closed.
						double	betTimeLeft = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_stFAInfo.m_dateEnd);							
						if(betTimeLeft <= 0 )
						{
							sender.strMethodName = string.Empty;	
						}
					}break;
				
				case DetailInfo.eDetailInfoType.Scout:
					{
						if(utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil.m_infoGoods.m_byIsFinishedBetting == 1)
						{
							sender.strMethodName = string.Empty;	
						}							
					}break;

				case DetailInfo.eDetailInfoType.TransferMarket:
					{
						// The market entry comes from the item currently selected on the player
						// card, which must carry a TransferMarketListItem.
						var	pMarketData	= utilSingleTon<appMgr.appDataMgr>.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;									

                        // A player listed by the user's own team cannot be bid on, whatever time
                        // is left.
                        if(utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam == pMarketData.pTradeMarketPlayerList.m_serialTeam)
                        {
                            sender.strMethodName = string.Empty;
                        }
                        else
                        {
                            double	betTimeLeft = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pMarketData.pTradeMarketPlayerList.m_dateEnd);							
                            if(betTimeLeft <= 0 )
                            {
                                sender.strMethodName = string.Empty;	
                            }
                        }
					}break;
			}
		}
	}
	
	void	SetBG(eType eButtonType, contentsBase.T_stPlayerInfo pPlayerInfo, bool bIsContractExpires, appCommon.appDataMain pMainData)
	{
		// Types not handled in the switch below (Talent, Skill, Record, Trade, Release,
		// Substitute) keep this normal colour unless the expiry check applies.
		Color	colCardBtn = colNormal;
		
		bool bIsUnusable = (eButtonType == eType.Trade || eButtonType == eType.Recovery || eButtonType == eType.Interview || eType.Skill == eButtonType);
		if(bIsContractExpires && bIsUnusable)
		{
			// The not-usable colour is applied whole, including its alpha, unlike the path at the
			// end, which keeps the sprite's alpha.
			sprBG.color = colNotUsable;
			return;
		}
		switch(eButtonType)
		{
			case eType.DetailView:		colCardBtn = colDetail; break; 
			case eType.Contract:
			case eType.Bid:
			case eType.Recovery:
			case eType.Interview:
				colCardBtn = GetColorPlayerState(eButtonType, pPlayerInfo, pMainData);
				break;
		}
		
		// Only RGB comes from the chosen colour; alpha stays at the sprite's current value.
		sprBG.color = new Color(colCardBtn.r, colCardBtn.g, colCardBtn.b, sprBG.alpha);
	}
	
	
	void	SetIcon(eType eButtonType, contentsBase.T_stPlayerInfo pPlayerInfo)
	{
		switch(eButtonType)
		{
			case eType.DetailView:	 	sprIcon.spriteName = "Btn_PlayerDetail_IconView";		lblDescription.text = "$KeyString:UI_TeamInformation_basic_13"; break;
			case eType.Talent:		 	sprIcon.spriteName = "Btn_PlayerDetail_IconTalent";		lblDescription.text = "$KeyString:UI_PlayerInformation_menu_3"; break;
			case eType.Skill:		 	sprIcon.spriteName = "Btn_PlayerDetail_IconSkill";	lblDescription.text = "$KeyString:UI_PlayerSkill_menu_1"; break;
			case eType.Record:			sprIcon.spriteName = "Btn_PlayerDetail_IconRecords";	lblDescription.text = "$KeyString:UI_AddList_36"; break;
			case eType.Bid:				sprIcon.spriteName = "Btn_PlayerDetail_IconBid";		lblDescription.text = "$KeyString:UI_TRANSFER_list_14"; break;
	
			case eType.Contract:		sprIcon.spriteName = "Btn_PlayerDetail_IconContact";	lblDescription.text = "$KeyString:UI_PlyerList_menu_19"; break;
			case eType.Recovery:		sprIcon.spriteName = "Btn_PlayerDetail_IconRestore";	lblDescription.text = "$KeyString:UI_PlyerList_menu_81"; break;
			case eType.Release:			sprIcon.spriteName = "Btn_PlayerDetail_IconPlayerSell";	lblDescription.text = "$KeyString:UI_Market_Money_1"; break;
			case eType.Interview:		sprIcon.spriteName = "Btn_PlayerDetail_IconTeamtalk";	lblDescription.text = "$KeyString:UI_ClubManagement_menu_5"; break;
			case eType.Substitute:
			{
				// Substitute offers a move to the other kind: an ePlayerKind_2 player gets the 1st
				// icon and any other kind gets the 2nd.
				if(pPlayerInfo.m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_2)
				{
					sprIcon.spriteName = "Btn_PlayerDetail_IconMove_1st";	
					lblDescription.text = "$KeyString:UI_TRANSFER_pop_10"; 
				}
				else
				{
					sprIcon.spriteName = "Btn_PlayerDetail_IconMove_2nd";	
					lblDescription.text = "$KeyString:UI_TRANSFER_pop_8"; 
				}				
				
				break;
			}
			case eType.Trade:
			{
				// Normal status, or no recorded state reasons, gives the plain transfer label. A
				// switched player shows the market-registered label only when the switch reason is
				// market registration. Any other status leaves the previous icon and label
				// untouched.
				if(pPlayerInfo.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Normal || pPlayerInfo.m_vecPlayerStateReson.Length() == 0)
				{
					sprIcon.spriteName = "Btn_PlayerDetail_IconTransfer";
					lblDescription.text = "$KeyString:UI_TRANSFER_list_10";
				}
				else if(pPlayerInfo.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Switch)
				{
					if(UIDefineInfo.GetPlayerSwitchReason(pPlayerInfo) == contentsBase.ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist)
					{
						sprIcon.spriteName = "Btn_PlayerDetail_IconTransfer";
						lblDescription.text = "$KeyString:UI_TEXT_pop_148";
					}
					else
					{
						sprIcon.spriteName = "Btn_PlayerDetail_IconTransfer";
						lblDescription.text = "$KeyString:UI_TRANSFER_list_10";	
					}
				}
				break;
			}
		}		
	}
	
	/// <returns>The color player state.</returns>
	/// <param name="eButtonType">e button type.</param>
	/// <param name="pPlayerInfo">p player info.</param>
	Color GetColorPlayerState(eType eButtonType, contentsBase.T_stPlayerInfo pPlayerInfo, appDataMain pMainData)
	{		
		// Maps the player's state to a colour for the given button; every path that leaves the
		// switch returns colNormal.
		switch(eButtonType)
		{
			case eType.Contract:
				
				// Counts the seasons left, including the current one. End season 7 in season 7
				// gives 1 (warning); end season 6 gives 0, and 0 or less is serious; 2 or more
				// stays normal.
				var iPeriods = pPlayerInfo.m_nContractEndSeason - pMainData.GetSerialSeason() + 1;
				Debug.Log("iPeriods : " + iPeriods);
				if (iPeriods == 1)
				{
					return colWarning;
				}
				else if (iPeriods <= 0)
				{
					return colSerious;
				}
			
				break;
				
			case eType.Recovery:
				// An injury that ends after the current server time is serious, whatever the
				// stamina.
				if (pPlayerInfo.m_stInjuryEndDate > pMainData.GetServerMinidate())
				{
					return colSerious;
				}
				var iStamina = contentsBase.PlayerFunction.GetPlayerStamina(pPlayerInfo, pMainData.GetServerMinidate());
				Debug.Log("iStamina : " + iStamina);
				// Stamina of 30 or below is serious, above 30 up to 60 is a warning, and above 60
				// is normal; for example, 45 gives a warning.
				if (iStamina <= 30)
				{
					return colSerious;
				}
				else if (iStamina <= 60)
				{
					return colWarning;
				}

				break;
				
			case eType.Interview:
				var iSatisfaction = pPlayerInfo.m_bySatisfaction;
				Debug.Log("iSatisfaction : " + iSatisfaction);
				// Satisfaction of 20 or below is serious and up to 40 is a warning, so 35 gives a
				// warning and 41 is normal.
				if (iSatisfaction <= 20)
				{
					return colSerious;
				}
				else if (iSatisfaction <= 40)
				{
					return colWarning;
				}
				
				break;
			
			case eType.Bid:
			{
				// Mirrors the Bid checks in SetEvent so that a bid button with no action is drawn
				// as not usable; other screen types fall through to normal.
				switch(m_eDetailInfoType)
				{
					case DetailInfo.eDetailInfoType.FA:
						{
							var	betTimeLeft = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_stFAInfo.m_dateEnd);					
							var	isAvailable = betTimeLeft > 0 ? true : false;			
							return isAvailable ? colNormal : colNotUsable;
						}					
					
					case DetailInfo.eDetailInfoType.Scout:
						{                       
							// A value of 0 means scout betting is still open.
							return utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_stScoutPlayerAbil.m_infoGoods.m_byIsFinishedBetting == 0 ? colNormal : colNotUsable;
						}
					
					case DetailInfo.eDetailInfoType.TransferMarket:
						{
							var	pMarketData	= utilSingleTon<appMgr.appDataMgr>.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;									
							
							if(utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam == pMarketData.pTradeMarketPlayerList.m_serialTeam)
							{
								return colNotUsable;
							}							
							else
							{
								// Same deadline rule as the FA case: the bid is usable only while
								// positive seconds remain before the market end date.
								var	betTimeLeft = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pMarketData.pTradeMarketPlayerList.m_dateEnd);							
								return betTimeLeft > 0 ? colNormal : colNotUsable;
							}		
						}
					
					default:
						break;
				}
				break;
			}			
		}
		return colNormal;	
	}
}
