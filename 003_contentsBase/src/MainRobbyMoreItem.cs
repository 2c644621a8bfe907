/*
 * Sets up one entry of the lobby's secondary "more" list from an hdUXPosition_MainMore record.
 * SetData fills or hides the name and icon, switches on the new badge, and then picks between two
 * child objects depending on the lock flag. Only unlocked entries reach SetScene, which wires a
 * tap the same way MainRobbyMainItem does: a ChangeScene_T destination or a SendMessage to one of
 * the handlers below. For scenes 5 and 20 it also hands this entry's badge object to csMainRobby.
 * The handler methods make the same calls as MainRobbyMainItem's.
 */
using UnityEngine;

public class MainRobbyMoreItem : MonoBehaviour
{
	public GameObject[] gobObject;
	public UILabel strName;
	public UISprite sprIcon;
	public UISprite sprNew;
	public UISprite sprFriendSprite;
	
	private contentsBase.hdUXPosition_MainMore hdItemData;
	
	public RenewalMainRobby	csMainRobby;

	public void SetData( contentsBase.hdUXPosition_MainMore hdData )
	{
		// A null record leaves the entry exactly as the prefab set it up.
		if( null == hdData )
		{
			return;
		}		
		
		hdItemData = hdData;	
		
		// Only an exactly empty string hides the label. Any other value, null included, is written
		// to the label text.
		if( string.Empty != hdItemData.m_strName )
		{		
			strName.text = hdItemData.m_strName;
		}
		else
		{
			strName.gameObject.SetActive( false );
		}
		
		if( string.Empty != hdItemData.m_strIconName )
		{		
			sprIcon.spriteName = hdItemData.m_strIconName;		
		}
		else
		{
			sprIcon.gameObject.SetActive( false );
		}
		
		// Any nonzero m_isNew shows the badge, unlike MainRobbyMainItem, which checks for exactly
		// 1. The badge is never switched off here.
		if( 0 != hdItemData.m_isNew )
		{
			sprNew.gameObject.SetActive( true );		
		}
		
		// gobObject needs at least two entries. A locked entry shows element 0 and hides element
		// 1, and it skips SetScene entirely, so it gets no ChangeScene_T or SendMessage from this
		// method.
		if( 0 != hdItemData.m_isLock )
		{
			gobObject[0].SetActive( true );
			gobObject[1].SetActive( false );
		}
		else
		{		
			gobObject[0].SetActive( false );
			gobObject[1].SetActive( true );
			
			SetScene( hdItemData.m_byScene );
		}
	}

	/// <summary>
	/// A ChangeScene_T is fetched or added first so that every scene case can assign SceneType. A
	/// value outside 0–29 leaves that component with its existing SceneType.
	/// </summary>
	void SetScene( byte byType )
	{
		ChangeScene_T csSceneChange = transform.gameObject.GetComponent<ChangeScene_T>();
		if( null == csSceneChange )
		{
			csSceneChange = transform.gameObject.AddComponent<ChangeScene_T>();
		}	
								
		SendMessage csSendMessage = gameObject.GetComponent<SendMessage>();		
		
		switch( byType )
		{
			case 0 :		
					// Value 0 sets no destination. It raises the alert popup at once, during
					// SetData, and leaves the ChangeScene_T added above in place.
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null, string.Empty, "$KeyString:UI_AddList_41", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty );
					break;
			case 1 :
					csSceneChange.SceneType = appMgr.eUIType.KickOff;
					break;
			case 2 :
					// Cases 2, 21, 22, 27, 28 and 29 destroy the ChangeScene_T added above (Unity
					// removes it at the end of the frame). They then point SendMessage at the
					// named handler on this same object, for example OnClickFriendlyMatch for 2.
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					csSendMessage.gobEventTarget = gameObject;
					csSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
					csSendMessage.strMethodName = "OnClickFriendlyMatch";							
					break;
			case 3 :
					csSceneChange.SceneType = appMgr.eUIType.WorldTour;
					break;
			case 4 :
					csSceneChange.SceneType = appMgr.eUIType.LeagueRanking;
					break;	
			case 5 :
					csSceneChange.SceneType = appMgr.eUIType.LeagueSchedule;
					// Only done when csMainRobby is assigned. The badge object goes into slot 0 of
					// gobNewMatchGame, so if several entries use scene 5, the last one set up owns
					// that slot.
					if( null != csMainRobby )
					{
							csMainRobby.gobNewMatchGame[0] = sprNew.gameObject;
					}	
					break;									
			case 6 :
					csSceneChange.SceneType = appMgr.eUIType.SponsorMission_Mission;
					break;
			case 7:
					csSceneChange.SceneType = appMgr.eUIType.WorldNationsCup;
					break;
			case 8:
					csSceneChange.SceneType = appMgr.eUIType.Squad;
					break;
			case 9:
					csSceneChange.SceneType = appMgr.eUIType.TeamLineUp;
					break;				
			case 10:
					csSceneChange.SceneType = appMgr.eUIType.Interview;
					break;					
			case 11:
					csSceneChange.SceneType = appMgr.eUIType.Training;
					break;
			case 12:
					csSceneChange.SceneType = appMgr.eUIType.Tutoring;
					break;
			case 13:
					csSceneChange.SceneType = appMgr.eUIType.Tactics;
					break;
			case 14:
					csSceneChange.SceneType = appMgr.eUIType.Trade;
					break;				
			case 15 :
					csSceneChange.SceneType = appMgr.eUIType.TradeTrial;
					break;
			case 16:
					csSceneChange.SceneType = appMgr.eUIType.Scout;
					break;
			case 17 :	
					csSceneChange.SceneType = appMgr.eUIType.TransferMarket;
					break;
			case 18 :
					csSceneChange.SceneType = appMgr.eUIType.FreeAgentMarket;
					break;
			case 19 :
					csSceneChange.SceneType = appMgr.eUIType.MultiPlayerTrade;
					break;					
			case 20 :
					csSceneChange.SceneType = appMgr.eUIType.Clubmanagement;
					// Same registration as scene 5 but into gobNewClubManageMent slot 0. This runs
					// only for unlocked entries, because locked ones never reach SetScene.
					if( null != csMainRobby )
					{
							csMainRobby.gobNewClubManageMent[0] = sprNew.gameObject;
					}	
					break;					
			case 21 :
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					csSendMessage.gobEventTarget = gameObject;
					csSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
					csSendMessage.strMethodName = "OnClickTeamInfo";
					break;
			case 22 :
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					csSendMessage.gobEventTarget = gameObject;
					csSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
					csSendMessage.strMethodName = "OnClickFreind";					
					break;	
			case 23 :
					csSceneChange.SceneType = appMgr.eUIType.RankHistory;
					break;
			case 24:
					csSceneChange.SceneType = appMgr.eUIType.Collection;
					break;					
			case 25 :
					csSceneChange.SceneType = appMgr.eUIType.ItemShop;
					break;
			case 26 :
					csSceneChange.SceneType = appMgr.eUIType.RealTimeEvent;
					break;						
			case 27 :
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					csSendMessage.gobEventTarget = gameObject;
					csSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
					csSendMessage.strMethodName = "OnClickSeasonInfo";						
					break;
			case 28 :
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					csSendMessage.gobEventTarget = gameObject;
					csSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
					csSendMessage.strMethodName = "OnClickMegaPhoneInfo";						
					break;	
			case 29 :
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					csSendMessage.gobEventTarget = gameObject;
					csSendMessage.enumMesageType = SendMessage.eSendMessageType.OnClick;
					csSendMessage.strMethodName = "OnClickMainRobbyHelp";					
					break;					
		}		
	}
	
	/// <summary>
	/// Reached only through the SendMessage set up for byScene 21.
	/// </summary>
	void OnClickTeamInfo()
	{
		UIDefineInfo.AddTeamInfoMe();
	}

	/// <summary>
	/// Reached only through the SendMessage set up for byScene 22.
	/// </summary>
	void OnClickFreind()
	{
		UIDefineInfo.AddFriend();
	}
	
	void OnClickFriendlyMatch()
	{
		// Loads the popup prefab, clones it under the root UI and sets the popup type after
		// instantiation. By then the clone's Awake has run but its Start has not. The clone is
		// then named and placed at z -500.
		GameObject PopupWindow  = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupWindow");
		GameObject gobParentUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_goRootUI;	
		GameObject gobMyClone = NGUITools.AddChild( gobParentUI, PopupWindow );	
		gobMyClone.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request;
		gobMyClone.name = "pfb_PopupFriendlyMatchRequest";
		gobMyClone.transform.localPosition = new Vector3( 0.0f, 0.0f, -500.0f );	
	}	
	
	void OnClickSeasonInfo()
	{		
		// Row 0 of the main table decides the view flag when it exists, true only when
		// m_eNewSeasonViewCheck is 1. Otherwise the flag falls back to the manager's
		// m_bSeasonInfoCheck.
		appCommon.appDataMain csAppDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)appCommon.eTableData.eTable_Main, 0 );	
		
		if( csAppDataMain != null )
		{			
			SeasonInfoUI.IsView = csAppDataMain.m_eNewSeasonViewCheck == 1 ? true : false;
		}
		else
		{
			SeasonInfoUI.IsView = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck;
		}
		
		// Reset only after the fallback above has read it; moving this line earlier would make
		// that fallback always false.
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = false;

		// If every packet last ended in Receive, only GiftBox and PlayerList go back to None; in
		// any other state, all packet types are reset.
		if( utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.IsAllSeasonInfoPacketLastState() == SeasonInfoDataMgr.eSeasonInfoPacketState.Receive )
		{
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket( SeasonInfoDataMgr.eSeasonInfoPacketType.GiftBox, SeasonInfoDataMgr.eSeasonInfoPacketState.None );
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket( SeasonInfoDataMgr.eSeasonInfoPacketType.PlayerList, SeasonInfoDataMgr.eSeasonInfoPacketState.None );
		}	
		else
		{
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacketAll( SeasonInfoDataMgr.eSeasonInfoPacketState.None );
		}		
				
		// Both flags are set before AttachSeasonInfoUI is called.
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsAttendance = true;	
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;	
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachSeasonInfoUI();	
	}

	void OnClickMegaPhoneInfo()
	{		
		// Reached only through the SendMessage set up for byScene 28.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowMegaPhoneHistory();	
	}	
	
	void OnClickMainRobbyHelp()
	{
		// Reached only through the SendMessage set up for byScene 29; the three trailing arguments
		// are passed as null.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowHelp( appMgr.eUIHelpType.Help_MainRobby ,null, null, null );                
	}	
}
