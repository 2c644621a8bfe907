/*
 * Sets up one main-lobby tile from an hdUXPosition_Main record. SetData writes the name and icon,
 * switches on the new badge, then calls SetScene to choose what a tap does and SetType to size the
 * collider, background, icon and labels for one of five tile shapes. SetScene either gives a
 * ChangeScene_T component a destination SceneType, or swaps that component for a SendMessage
 * component aimed at one of the OnClick methods at the bottom of the class. Those handlers reach
 * the rest of the app through the appUIMgr and SeasonInfoDataMgr singletons.
 */
using UnityEngine;

public class MainRobbyMainItem : MonoBehaviour
{
	public UILabel strName;
	public UILabel strText;
	
	public UISprite sprBG;
	public UISprite sprIcon;
	public UISprite sprNew;
	
	public RenewalMainRobby	csMainRobby;
	
	/// <summary>
	/// Called on each fresh clone by MainRobbyMainTopList.SetUXList. hdData's fields are read with
	/// no null check, so a null record throws here. strText is never filled in this method; only
	/// its layout is set, in SetType.
	/// </summary>
	public void SetData( contentsBase.hdUXPosition_Main hdData )
	{
		strName.text = hdData.m_strName;	

		// The badge is only ever switched on here, never off. When m_isNew is not 1, the badge
		// keeps whatever active state the cloned template gave it.
		if( hdData.m_isNew == 1)
		{
			sprNew.gameObject.SetActive(true);
		}			
		
		sprIcon.spriteName = hdData.m_strIconName;
		SetScene( hdData.m_byScene );
		SetType( hdData.m_byType );					
	}

	/// <summary>
	/// The argument is the record's m_byScene, despite the parameter name. A ChangeScene_T is
	/// fetched or added before the switch so that every scene case can simply assign SceneType. A
	/// value outside 0–29 matches no case and leaves that component with its existing SceneType.
	/// </summary>
	void SetScene( byte byType )
	{
		ChangeScene_T csSceneChange = transform.gameObject.GetComponent<ChangeScene_T>();
		if( null == csSceneChange )
		{
			csSceneChange = transform.gameObject.AddComponent<ChangeScene_T>();
		}	
								
		// SendMessage is only fetched here; it is added later, and only in the handler cases.
		SendMessage csSendMessage = gameObject.GetComponent<SendMessage>();		
		
		switch( byType )
		{
			case 0 :		
					// Value 0 sets no destination. It raises the alert popup immediately, while
					// SetData is running rather than on tap, and leaves the ChangeScene_T added
					// above as it is.
					utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI( null, string.Empty, "$KeyString:UI_AddList_41", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty );
					break;
			case 1 :
					csSceneChange.SceneType = appMgr.eUIType.KickOff;
					break;
			case 2 :
					// Cases 2, 21, 22, 27, 28 and 29 replace the scene change with a click
					// message. The ChangeScene_T added above is destroyed (Unity removes it at the
					// end of the frame), and SendMessage is pointed at one of this object's
					// handlers. For example, 2 calls OnClickFriendlyMatch on a click.
					if( null != gameObject.GetComponent<ChangeScene_T>() )
					{
						Destroy( gameObject.GetComponent<ChangeScene_T>() );								
					}

					if( null == csSendMessage )
					{
						csSendMessage = gameObject.AddComponent<SendMessage>();
					}
					
					// The target is this same object, so the method name must match one of the
					// handler methods defined at the bottom of this class.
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
	/// Every type first turns the background into the simple_color sprite tinted black at alpha 230
	/// of 255. The cases then resize everything. A byType outside 1–5 changes no geometry, so the
	/// prefab's own collider, scales and label settings stay in effect.
	/// </summary>
	void SetType( byte byType )
	{
		sprBG.spriteName = "simple_color";
		sprBG.color = new Color32( 0, 0, 0, 230 );
		
		switch( byType )
		{
			// 1칸
			case 1:
					// The collider center is half its size with y negated, so the box runs from
					// the object's origin to the right and downward. Here a 120×130 box centered
					// at (60, -65) covers x 0 to 120 and y 0 to -130.
					gameObject.GetComponent<BoxCollider>().center = new Vector3( 60, -65, -2 );
					gameObject.GetComponent<BoxCollider>().size = new Vector3( 120, 130, 0 );	
					
					sprBG.transform.localScale = new Vector3( 120, 130, 1 );					
					// In every type the icon is 8 units smaller than the background in each
					// direction, for example 112×122 inside 120×130.
					sprIcon.transform.localScale = new Vector3( 112, 122, 1 );					
					
					// Only types 1 and 2 set strName's pivot. Types 3–5 leave strName with its
					// existing pivot and right-align strText instead.
					strName.pivot = UIWidget.Pivot.Left;
					strName.transform.localPosition = new Vector3( 10, -95, -10 );
					strName.transform.localScale = new Vector3( 18, 18, 1 );
					strName.lineWidth = 100;
					strName.maxLineCount = 2;
					
					strText.pivot = UIWidget.Pivot.Left;			
					strText.transform.localPosition = new Vector3( 10, -55, -10 );
					strText.transform.localScale = new Vector3( 36, 36, 1 );				
					strText.lineWidth = 100;					
					break;
			// 2칸
			case 2 :
					// The wide tile is two single tiles plus an 8-unit gap: 2 × 120 + 8 = 248.
					// Tall tiles use the same rule, 2 × 130 + 8 = 268, and type 4 doubles again, 2
					// × 248 + 8 = 504.
					gameObject.GetComponent<BoxCollider>().center = new Vector3( 124, -65, -2 );
					gameObject.GetComponent<BoxCollider>().size = new Vector3( 248, 130, 0 );	
					
					sprBG.transform.localScale = new Vector3( 248, 130, 1 );					
					sprIcon.transform.localScale = new Vector3( 240, 122, 1 );					
					
					strName.pivot = UIWidget.Pivot.Left;
					strName.transform.localPosition = new Vector3( 20, -95, -10 );
					strName.transform.localScale = new Vector3( 18, 18, 1 );
					strName.lineWidth = 210;
					strName.maxLineCount = 2;
					
					strText.pivot = UIWidget.Pivot.Left;			
					strText.transform.localPosition = new Vector3( 20, -56, -10 );
					strText.transform.localScale = new Vector3( 36, 36, 1 );				
					strText.lineWidth = 200;
					break;
			// 2 칸					
			case 3 :
					// Type 3 is 248×268, two units wide and two tall. From here on the name label
					// uses the larger scale (36) and strText the smaller (18), the reverse of
					// types 1 and 2.
					gameObject.GetComponent<BoxCollider>().center = new Vector3( 124, -134, -2 );
					gameObject.GetComponent<BoxCollider>().size = new Vector3( 248, 268, 0 );										
					
					sprBG.transform.localScale = new Vector3( 248, 268, 1 );					
					sprIcon.transform.localScale = new Vector3( 240, 260, 1 );					
					
					strName.transform.localPosition = new Vector3( 70, -150, -10 );
					strName.transform.localScale = new Vector3( 36, 36, 1 );
					strName.lineWidth = 160;
					strName.maxLineCount = 2;
					
					strText.pivot = UIWidget.Pivot.Right;			
					strText.transform.localPosition = new Vector3( 230, -130, -10 );
					strText.transform.localScale = new Vector3( 18, 18, 1 );				
					strText.lineWidth = 160;					
					break;
			// 4칸
			case 4 :
					// Type 4 is a 504×130 strip. Its name is limited to one line, and strText is
					// right-pivoted at x 480 with a line width of only 20.
					gameObject.GetComponent<BoxCollider>().center = new Vector3( 252, -65, -2 );
					gameObject.GetComponent<BoxCollider>().size = new Vector3( 504, 130, 0 );					

					sprBG.transform.localScale = new Vector3( 504, 130, 1 );					
					sprIcon.transform.localScale = new Vector3( 496, 122, 1 );					
										
					strName.transform.localPosition = new Vector3( 270, -94, -10 );
					strName.transform.localScale = new Vector3( 36, 36, 1 );
					strName.lineWidth = 210;
					strName.maxLineCount = 1;
					
					strText.pivot = UIWidget.Pivot.Right;				
					strText.transform.localPosition = new Vector3( 480, -85, -10 );
					strText.transform.localScale = new Vector3( 18, 18, 1 );				
					strText.lineWidth = 20;					
					break;
			// 4칸			
			case 5 :
					// Type 5 is 504×268, the largest tile. It gives the name the biggest scale
					// used anywhere, 52, across up to two lines.
					gameObject.GetComponent<BoxCollider>().center = new Vector3( 252, -134, -2 );
					gameObject.GetComponent<BoxCollider>().size = new Vector3( 504, 268, 0 );					

					sprBG.transform.localScale = new Vector3( 504, 268, 1 );					
					sprIcon.transform.localScale = new Vector3( 496, 260, 1 );					
										
					strName.transform.localPosition = new Vector3( 270, -203, -10 );
					strName.transform.localScale = new Vector3( 52, 52, 1 );
					strName.lineWidth = 230;
					strName.maxLineCount = 2;
					
					strText.pivot = UIWidget.Pivot.Right;			
					strText.transform.localPosition = new Vector3( 480, -130, -10 );
					strText.transform.localScale = new Vector3( 18, 18, 1 );				
					strText.lineWidth = 220;					
					break;
		}		
		
		// Uses the width just set on sprBG to pin the badge 4 units in from the top-right corner,
		// e.g. x=244 on a 248-wide tile. For an unknown byType, the prefab's own scale is used.
		sprNew.transform.localPosition = new Vector3( sprBG.transform.localScale.x - 4, - 4, -10 );
	}

	/// <summary>
	/// Reached only through the SendMessage set up for byScene 21; nothing else in this class calls
	/// it.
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
		// Loads the popup prefab from Resources and clones it under the app's root UI object with
		// NGUITools.AddChild. The popup type is assigned after instantiation, so the clone's Awake
		// has already run but its Start has not. The clone is then renamed and placed at x 0, y 0,
		// z -500.
		GameObject PopupWindow  = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupWindow");
		GameObject gobParentUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_goRootUI;	
		GameObject gobMyClone = NGUITools.AddChild( gobParentUI, PopupWindow );	
		gobMyClone.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request;
		gobMyClone.name = "pfb_PopupFriendlyMatchRequest";
		gobMyClone.transform.localPosition = new Vector3( 0.0f, 0.0f, -500.0f );	
	}
	
	void OnClickSeasonInfo()
	{		
		// Reads row 0 of the main table from the DataHouse. If the row exists, the view flag is
		// true only when m_eNewSeasonViewCheck equals 1. If it is missing, the flag falls back to
		// the manager's m_bSeasonInfoCheck.
		appCommon.appDataMain csAppDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)appCommon.eTableData.eTable_Main, 0 );	
		
		if( csAppDataMain != null )
		{			
			SeasonInfoUI.IsView = csAppDataMain.m_eNewSeasonViewCheck == 1 ? true : false;
		}
		else
		{
			SeasonInfoUI.IsView = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck;
		}
		
		// Cleared only after the fallback above has read it, so moving this line earlier would
		// make that fallback always false.
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = false;

		// When every season-info packet last ended in Receive, only the GiftBox and PlayerList
		// states are reset to None. In any other state, all packet types are reset.
		if( utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.IsAllSeasonInfoPacketLastState() == SeasonInfoDataMgr.eSeasonInfoPacketState.Receive )
		{
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket( SeasonInfoDataMgr.eSeasonInfoPacketType.GiftBox, SeasonInfoDataMgr.eSeasonInfoPacketState.None );
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket( SeasonInfoDataMgr.eSeasonInfoPacketType.PlayerList, SeasonInfoDataMgr.eSeasonInfoPacketState.None );
		}	
		else
		{
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacketAll( SeasonInfoDataMgr.eSeasonInfoPacketState.None );
		}		
				
		// Both flags are raised before AttachSeasonInfoUI is called, so they are already set when
		// the season UI is attached.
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
		// Reached only through the SendMessage set up for byScene 29; it opens the main-lobby help
		// page, passing null for the remaining three arguments.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowHelp( appMgr.eUIHelpType.Help_MainRobby ,null, null, null );                
	}	

}
