/*
 * Shows a level-up reward popup and, once the player acknowledges it, confirms the level-up with
 * the lobby server. SetValue must run first, because it stores the level that later handlers
 * compare against the head of the main data's pending level-up list. OKButtonClick may show a
 * review prompt. Its answer handlers, like the branches without a prompt, lead into
 * OnCheckNextLevel, which sends the confirm packet, removes the handled level from that list and
 * destroys the popup. XButtonClick sends no confirm: it marks level-up and review as cancelled in
 * shared singletons and destroys the popup.
 */
using UnityEngine;

public class UILevelupRewardPopup : MonoBehaviour
{
	public UILabel m_lblPopupTitle = null;
	public UISprite m_sprItemBG = null;
	public TextureFromBundle m_textureItemICon = null;
	
	public UILabel m_lblLevelValue = null;
	
	// 보상 설명
	public UILabel m_lblExplnantion = null;

	/// <summary>
	/// Level shown by this popup; OnCheckNextLevel resets it to 0 once the confirm packet has been
	/// sent.
	/// </summary>
	byte m_byLevelValue = 0;

	/// <summary>
	/// Fills the level label (for example 5 becomes "Lv.5"), builds the explanation from three
	/// localized strings joined by newlines, and loads a fixed icon texture.
	/// </summary>
	public void SetValue(byte byLevel)
	{
		appLog.Log(string.Format("SetValue : {0}", byLevel));
		
		m_byLevelValue = byLevel;
		
		m_lblLevelValue.text = string.Format("Lv.{0}", m_byLevelValue);
		m_lblExplnantion.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_pop_levelup_1") + "\n" + UIDefineInfo.GetStringLocalizing("$KeyString:UI_pop_levelup_2") + "\n" + UIDefineInfo.GetStringLocalizing("$KeyString:UI_news_pop_3");
		
		m_textureItemICon.SetTextureRuntime("LevelUpPackage");
	}
	
	public void XButtonClick()
	{
		appLog.Log("XButtonClick()");

		// Closing with X still records the level-up, queues the season info UI and requests the
		// sponsor result, but it never sends the level-up confirm that OnCheckNextLevel sends.
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
		
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachSeasonInfoUI();	// 2015.08.18 시즌정보 -와 더하기 구분 없이 팝업을 팝업 리스트에 넣도록 수정

		utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
		
		// bReviewCancel lives in a shared singleton, so once it is set here, a later OKButtonClick
		// sees it as true and skips the review prompt.
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.bReviewCancel = true;
		
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.bLevelUpCancel = true;
		
		PopupDestory();
	}
	
	/// <summary>
	/// Acts only when the rank-history checked level differs from the current team level; otherwise
	/// nothing happens and the popup stays open. It goes on only if the pending level-up list is
	/// non-null and non-empty and its first entry equals this popup's level.
	/// </summary>
	void OKButtonClick()
	{
		appLog.Log("OKButtonClick()");
		
		appCommon.appDataTeamBasic team_data = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		
		int checkLevel = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nCheckLevel;	// 히스토리를 확인해 본 리그 레벨
		
		int currentLevel = team_data.m_stTeamBasic.m_byTeamLevel;	// 현재 리그 레벨

		if(checkLevel != currentLevel)
		{
			appCommon.appDataLogin login_data = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			
			contentsBase.CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM sendPacket = new contentsBase.CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM();
			
			// 레벨업 정보를 받았으면
			if(null != pMainData.m_lbyLevelUpInfo)
			{
				if(0 < pMainData.m_lbyLevelUpInfo.Count)
				{
					if(m_byLevelValue == pMainData.m_lbyLevelUpInfo[0])
					{
						bool isSetConfig = appConfig.GetConfigBoolean(appConfig.E_ConfigType.WriteReview);
						
						// The review prompt is considered only from level 5 up and only while the
						// WriteReview config is unset; for example, level 4 or a set config goes
						// straight to OnCheckNextLevel.
						if(5 <= m_byLevelValue && false == isSetConfig)
						{
							Debug.LogError("appDataMgr.Instance.bReviewCancel : " + utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.bReviewCancel);
						
							// The alert calls OnReviewOK or OnReviewCancel on this object by
							// method name, and both continue to OnCheckNextLevel; a review that
							// was already cancelled skips the alert.
							if(false == utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.bReviewCancel)
							{
								utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_Pop_text_12", gameObject, "OnReviewOK", 
								gameObject, "OnReviewCancel", null, string.Empty, string.Empty, string.Empty);
							}
							else
							{
								OnCheckNextLevel();
							}
						}
						else
						{
							OnCheckNextLevel();
						}
						
					}
					else
					{
						appLog.LogWarning(string.Format("클레서의 레벨업 정보와 메인에서 받은 레벨업 정보가 다르다. 그값이 그값인데.. 일단 확인..  m_byLevelValue : {0}, pMainData.m_lbyLevelUpInfo[0] : {1} ", m_byLevelValue, pMainData.m_lbyLevelUpInfo[0]));
					}
				}
				else
				{
					appLog.LogWarning("pMainData.m_lbyLevelUpInfo.Count : 0");
				}
			}
			else
			{
				appLog.LogWarning("pMainData.m_lbyLevelUpInfo : null");
			}
		}
	}	
	
	/// <summary>
	/// Repeats OKButtonClick's level and list checks because it is also reached from the review
	/// alert callbacks. Only when they pass does it fill the confirm packet with the user serial as
	/// route key, the team serial and this level.
	/// </summary>
	void OnCheckNextLevel()
	{
		appCommon.appDataTeamBasic team_data = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

		int checkLevel = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nCheckLevel;	// 히스토리를 확인해 본 리그 레벨
		
		int currentLevel = team_data.m_stTeamBasic.m_byTeamLevel;	// 현재 리그 레벨

		if(checkLevel != currentLevel)
		{
			appCommon.appDataLogin login_data = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			
			contentsBase.CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM sendPacket = new contentsBase.CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM();
			
			if(null != pMainData.m_lbyLevelUpInfo)	// 레벨업 정보를 받았으면
			{
				if(0 < pMainData.m_lbyLevelUpInfo.Count)
				{
					if(m_byLevelValue == pMainData.m_lbyLevelUpInfo[0])
					{
						sendPacket.m_keyRoute = login_data.m_serialUser;
						sendPacket.m_serialTeam = team_data.m_stTeamBasic.m_serialTeam;
						sendPacket.m_byTeamLevel = m_byLevelValue;
						
						appLog.Log("sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialTeam : " + sendPacket.m_serialTeam + ", sendPacket.m_byTeamLevel : " + sendPacket.m_byTeamLevel);
						
						// Turns on the network loading indicator before the packet goes to the
						// lobby server.
						utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
						
						utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
						
						m_byLevelValue = 0;

						// 지금 창 팝업창 정보를 삭제해준다.
						if(0 < pMainData.m_lbyLevelUpInfo.Count)
						{
							// List.Remove deletes the first element equal to the given value, and
							// that value was read from index 0, so exactly the handled head entry
							// is removed.
							pMainData.m_lbyLevelUpInfo.Remove(pMainData.m_lbyLevelUpInfo[0]);
						}
						else
						{
							appLog.LogError(string.Format("pMainData.m_lbyLevelUpInfo.Count : {0}", pMainData.m_lbyLevelUpInfo.Count));
						}
					}
					else
					{
						appLog.LogWarning(string.Format("클레서의 레벨업 정보와 메인에서 받은 레벨업 정보가 다르다. 그값이 그값인데.. 일단 확인..  m_byLevelValue : {0}, pMainData.m_lbyLevelUpInfo[0] : {1} ", m_byLevelValue, pMainData.m_lbyLevelUpInfo[0]));
					}
				}
				else
				{
					appLog.LogWarning("pMainData.m_lbyLevelUpInfo.Count : 0");
				}
			}
			else
			{
				appLog.LogWarning("pMainData.m_lbyLevelUpInfo : null");
			}
		}
		
		// Runs whether or not the confirm was sent, so this path always closes the popup.
		PopupDestory();
	}
	
	void OnReviewOK()
	{
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.OnWebViewReview();

		OnCheckNextLevel();
	}
	
	void OnReviewCancel()
	{
		// Storing the cancel in shared data makes later level-up popups skip the review prompt.
		utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.bReviewCancel = true;
		
		OnCheckNextLevel();
	}
	
	void PopupDestory()
	{
		// Unity's object destroy removes this popup's GameObject after the current frame's update.
		Object.DestroyObject(gameObject);
	}
}
