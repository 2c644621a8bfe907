/*
 * Drives one UI icon that shows the friendly-match state held by the FriendlyMatch singleton. On
 * Awake the component registers itself on that singleton, hides the sprite and applies the state
 * returned by CheckNextMatch. Later SetIcon calls switch the sprite's visibility and name.
 * OnIconClick branches on the stored state. With no match it opens a request popup. With a ready,
 * waiting or live match it searches the received next-match packet for a friendly match that is
 * loading or playing. It hands that match to GoToMatch, which fills the match data manager and the
 * result reward record before attaching the match prefab.
 */
using UnityEngine;

using contentsBase;
using appCommon;


public class FriendlyMatchIcon : MonoBehaviour {
	/// <summary>
	/// None is 1 and Invalid is 0, so a new component's m_eType starts as Invalid. Invalid differs
	/// from every state SetIcon handles, so the first real SetIcon call never returns early.
	/// </summary>
	public enum E_IconType
	{
		None = 1,
		Request,
		MatchReady,
		MatchWait,
		MatchLive,
		Cancel,
		Invalid = 0,
	}
	
	/// <summary>
	/// Must carry a TweenAlpha component, because GetStringIconSpriteName reads it for every state
	/// that shows the sprite.
	/// </summary>
	public UISprite IconSprite;
	public UITweener[] arrRequestDot;
	
	//============================================================================
	private E_IconType m_eType;
	//============================================================================


	//============================================================================
	void Awake()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.friendlyIcon = this;
		// The sprite starts hidden, so if CheckNextMatch returns a value the switch in SetIcon
		// ignores, such as Invalid, the icon stays off.
		IconSprite.gameObject.SetActive(false);
		SetIcon(utilCommon.utilSingleTon<FriendlyMatch>.Instance.CheckNextMatch());
	}
	
	/// <summary>
	/// Once the icon is in MatchWait or MatchLive it only accepts another MatchWait or MatchLive.
	/// For example, a later Request or Cancel is dropped and the wait or live sprite remains.
	/// </summary>
	public void SetIcon(E_IconType eType)
	{
		if(m_eType == E_IconType.MatchWait ||
			m_eType == E_IconType.MatchLive)
		{
			if(eType != E_IconType.MatchWait && eType != E_IconType.MatchLive)
			{
				return;
			}
		}
		
		// Without this check, a repeated MatchLive call would reset and restart the alpha tween
		// each time.
		if(m_eType == eType)
		{
			return;
		}
		
		// The state is stored before the switch, so even an unhandled value such as Invalid is
		// recorded while the sprite is left as it was.
		m_eType = eType;
		
		switch(eType)
		{
		case E_IconType.None:
		case E_IconType.Cancel:
			IconSprite.gameObject.SetActive(false);
			break;
		case E_IconType.Request:
		case E_IconType.MatchReady:
		case E_IconType.MatchWait:
		case E_IconType.MatchLive:
			IconSprite.gameObject.SetActive(true);
			IconSprite.spriteName = GetStringIconSpriteName(eType);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Besides choosing the name, this disables the sprite's TweenAlpha on every call and
	/// re-enables it only for MatchLive, so the tween runs only while the live sprite shows. Every
	/// listed state except MatchLive maps to "navi_Wait", and any other value yields an empty name.
	/// </summary>
	private string GetStringIconSpriteName(E_IconType eType)
	{		
		//매치 Wait 및 Live 예외처리
		if(IconSprite.GetComponent<TweenAlpha>().enabled)
		{
			IconSprite.GetComponent<TweenAlpha>().enabled = false;
		}

		switch(eType)
		{
		case E_IconType.None:
			return "navi_Wait";
		case E_IconType.Request:
			return "navi_Wait";
		case E_IconType.MatchReady:
			return "navi_Wait";
		case E_IconType.MatchWait:
			return "navi_Wait";
		case E_IconType.MatchLive:
			// Resetting before enabling makes the tween start again from its beginning rather than
			// resume mid-fade.
			IconSprite.GetComponent<TweenAlpha>().Reset();
			IconSprite.GetComponent<TweenAlpha>().enabled = true;
			return "navi_Live";
		case E_IconType.Cancel:
			return "navi_Wait";
		default:
			return string.Empty;
		}
	}
	
	public void OnChangeIcon(GameObject go)
	{
	}

	void OnIconClick()
	{
		appLog.Log(m_eType);

		switch(m_eType)
		{
		case E_IconType.None:
		{
			GameObject go;
			GameObject root;
			GameObject RequestPopup;
			
			// Builds the request popup as a child of the root UI and sets its window type so
			// UIPopupWindow treats it as the friendly-match request. It is centred in x and y with
			// a local z of -500.
			go = Resources.Load( "prefabs/Popup/pfb_PopupWindow" ) as GameObject;
			root = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_goRootUI;
			RequestPopup = NGUITools.AddChild(root, go);
			RequestPopup.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request;
			RequestPopup.name = "pfb_PopupFriendlyMatchRequest";
			RequestPopup.transform.localPosition = new Vector3(0.0f, 0.0f, -500.0f);
		}
			break;
		case E_IconType.Request:
			SetResponse();
			break;
		case E_IconType.MatchReady:
		case E_IconType.MatchWait:
		case E_IconType.MatchLive:
			//경기 전으로 판단되면 친선경기 view로 전환
			SetMatchView();
			break;
		case E_IconType.Cancel:
			//Cancel
			break;
		}	
	}

	/// <summary>
	/// Returns quietly when no next-match packet has arrived. Otherwise it walks m_vecNextMatch in
	/// order and acts only on friendly entries whose status is LoadBegin or PlayBegin, skipping
	/// friendly entries in any other status.
	/// </summary>
	void SetMatchView()
	{
		if(utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_recvNextMatchPacket == null)
		{
			return;
		}
		

		for(int i = 0; i < utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_recvNextMatchPacket.m_vecNextMatch.Length(); i++)
		{
			T_stMatchInfo_Next item = (T_stMatchInfo_Next)utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_recvNextMatchPacket.m_vecNextMatch[i];
			appLog.Log((eGameType)item.m_indexCompetition);

			if(item.m_indexCompetition == (int)eGameType.eGameType_Friendly)
			{
				if(item.m_eStatusMatch == eStatusMatch.eStatusMatch_LoadBegin ||
				   item.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin)
				{
					
					T_stMatchInfoTeam_Next tHomeTeamInfo = null;
					T_stMatchInfoTeam_Next tAwayTeamInfo = null;

					// Each team row is compared with the home seed first and then the away seed.
					// If no row matches a seed, that team is passed to GoToMatch as null. If both
					// seeds are equal, only the home slot is filled.
					for(int j = 0; j < utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_recvNextMatchPacket.m_vecNextMatchTeam.Length(); j++)
					{
						T_stMatchInfoTeam_Next teamItem = (T_stMatchInfoTeam_Next)utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_recvNextMatchPacket.m_vecNextMatchTeam[j];
						
						if(teamItem.m_usTeamSeed == item.m_usSeedHome)
						{
							tHomeTeamInfo = teamItem;
						}
						else if(teamItem.m_usTeamSeed == item.m_usSeedAway)
						{
							tAwayTeamInfo = teamItem;
						}
					}
					
					GoToMatch(item, tHomeTeamInfo, tAwayTeamInfo);
					// Only the first qualifying friendly match is opened.
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// If the logged-in team made the offer, the message names the responder; otherwise it names
	/// the offerer. The same localized text is used either way, and nothing is shown when there is
	/// no 1vs1 status.
	/// </summary>
	void SetMacthWait()
	{
		T_stMatch1vs1Status matchInfo = utilCommon.utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();
		appDataLogin login = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		
		if(matchInfo == null)
		{
			return;
		}
		
		string text = string.Empty;
		if(matchInfo.m_serialTeamOffer == login.m_serialTeam)
		{
			text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_4"), matchInfo.m_strTeamNameResponser);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", text, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
		}
		else
		{
			text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_4"), matchInfo.m_strTeamNameOffer);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", text, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);	
		}
	}
	
	/// <summary>
	/// Picks the opponent's name the same way as SetMacthWait. The offerer gets an alert popup that
	/// calls SetOfferResultYes on this object, and the responder's popup calls SetResponseResultNo.
	/// The callbacks are passed by name as strings, so renaming those methods breaks the popups.
	/// </summary>
	void SetMatchReady()
	{
		T_stMatch1vs1Status matchInfo = utilCommon.utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();
		appDataLogin login = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		
		if(matchInfo == null)
		{
			return;
		}
		
		string text = string.Empty;
		if(matchInfo.m_serialTeamOffer == login.m_serialTeam)
		{
			text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_15"), matchInfo.m_strTeamNameResponser);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupAlertUI(null, "$KeyString:UI_Pop_title_3", text, gameObject, "SetOfferResultYes", null, string.Empty, null, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_15"), matchInfo.m_strTeamNameOffer);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", text, gameObject, "SetResponseResultNo", null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
		}
	}
	
	void SetReqeustable()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.SendPacketMatchingGame();
	}
	
	void SetResponse ()
	{
	}
	
	/// <summary>
	/// Sends the offer to the responder's team serial with 1, while the response methods below
	/// target the offerer's serial with 1 or 0.
	/// </summary>
	void SetOfferResultYes()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.SendPacketOffer(
			utilCommon.utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status().m_serialTeamResponser,
			1);
		
	}
	
	void SetResponseResultYes()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.SendPacketResponse(
			utilCommon.utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status().m_serialTeamOffer,
			1);
		
	}
	
	void SetResponseResultNo()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.SendPacketResponse(
			utilCommon.utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status().m_serialTeamOffer,
			0);
	}
	
	/// <summary>
	/// Needs the NextMatch and MatchResult table objects at index 0 and returns early without
	/// either. It copies info and both team rows into MatchDataMgr, then reads the home and away
	/// fields back from those rows, so both rows must be non-null by then.
	/// </summary>
	public void GoToMatch(
	                        T_stMatchInfo_Next info, T_stMatchInfoTeam_Next HomeTeamInfo, T_stMatchInfoTeam_Next AwayTeamInfo)
	{
		appDataNextMatch nextMatch = (appDataNextMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0);
		if(nextMatch == null)
		{
			return;
		}
		
		appDataMatchResult appDataMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
		if(appDataMatchResult == null)
		{
			appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
			return;
		}
		
		appLog.LogError(appDataMatchResult);
		appLog.LogError(appDataMatchResult.m_Reward);
		appLog.LogError(nextMatch);
		appLog.LogError(nextMatch.m_stNextMatchInfo);
		
		
		if(utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stMatchBasicInfo == null)
		{
			utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
		}
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stMatchBasicInfo = info;
		
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo = HomeTeamInfo;
		
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo = AwayTeamInfo;
		
		// The competition index is set to the fixed value 4 rather than taken from info.
		appDataMatchResult.m_Reward.m_indexCompetition = 4;
		
		appDataMatchResult.m_Reward.m_serialTeam_Home = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_serialTeam;
		appDataMatchResult.m_Reward.m_indexNation_Home = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_indexNation;
		appDataMatchResult.m_Reward.m_indexEmblem_Home = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_indexEmblem;		
		appDataMatchResult.m_Reward.m_nFame_Home = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_usFame;
		
		appDataMatchResult.m_Reward.m_serialTeam_Away = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_serialTeam;
		appDataMatchResult.m_Reward.m_indexNation_Away = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_indexNation;
		appDataMatchResult.m_Reward.m_indexEmblem_Away = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_indexEmblem;		
		appDataMatchResult.m_Reward.m_nFame_Away = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_usFame;

		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.OnRequestMatchSetup();
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.OnRequestMatchBroadcast();
		
		// The hometown type is 0 when the home team's name equals the player's own team name and 1
		// otherwise. The comparison uses names, not team serials.
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_eHometownType = 
		(appMatch.E_HometownType)((utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_strTeamName == utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName) ? 0: 1);
		
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.MatchStartTime = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stMatchBasicInfo.m_timeMatchStart;
		
		utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance.m_fPacketLastReceiveTime = 0.0f;
		
		// The match prefab is attached last, after every MatchDataMgr field and reward value above
		// has been set.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/04_Match/pfb_Match");
	}	
}
