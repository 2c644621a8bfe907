/*
 * Drives the post-match result screen. On Start it reads the match result row from the shared data
 * house and fills the score header. It then picks the league or World Cup layout and navigation
 * bar, and shows the man-of-the-match panel when a player is given. Navigation clicks switch among
 * the result, reward, record and two analysis pages; the analysis pages and the replay button both
 * need the match replay file. The loadBundle coroutine fetches that file, saves it under the
 * persistent data folder and stores its path in MatchDataMgr.m_strReplayTxt, after which
 * ReplayDownloadfinished opens the replay prefab or fills the requested analysis page and old
 * replay files are pruned.
 */
using UnityEngine;
using System.Collections;
using appMgr;
using appCommon;
using appMatch;
using contentsBase;
using utilCommon;
using System;

/// <summary>
/// Registers itself with appUIMgr under eUIType.MatchResult at the end of InitializeUI and
/// unregisters under the same key in OnDestroy.
/// </summary>
public class MatchResult : MonoBehaviour
{
    /// <summary>
    /// Hidden in InitializeUI only when the server reports no replay and the match ended by
    /// forfeiture.
    /// </summary>
    public GameObject gobReplayButton;

    /// <summary>
    /// Header for league-style competitions; SetGameTypeUI shows it and hides m_gobTopInfo_Wnc, or
    /// the reverse for the World Cup.
    /// </summary>
    public GameObject m_gobTopInfo_League;
	public UILabel comHomeFame;
	public UILabel comAwayFame;
	public UILabel comHomeTeamName;
	public UILabel comAwayTeamName;
	public TextureFromBundle comHomeNation;
	public TextureFromBundle comAwayNation;
	public UILabel comHomeScore;
	public UILabel comAwayScore;
	public TextureFromBundle comHomeEmblem;
	public TextureFromBundle comAwayEmblem;
	public UILabel comGameType;
    public UISprite comPlayerHistoryArrow; // Arrow of PlayerHistory.
    public UISprite comSprHomeFame;
    public UISprite comSprAwayFame;

    /// <summary>
    /// Header shown only for World Cup matches, carrying the two nation names in place of team
    /// names and fame.
    /// </summary>
    public GameObject m_gobTopInfo_Wnc;
    public UILabel comHomeNationName_Wnc;
    public UILabel comAwayNationName_Wnc;

    public MatchResultMOM ResultMOMScript;

    /// <summary>
    /// Page indices shared by m_arrGobGroup, m_arrNaviGroup and m_arrBottomGroup. End is not a page
    /// but the marker that tells ReplayDownloadfinished to open the replay scene.
    /// </summary>
    enum E_Page
    {
        MatchResult = 0,

        Reward = 1,
        Record = 2,
        TeamAnalysis = 3,
        PlayerAnalysis = 4,

        End,
    }
    /// <summary>
    /// Last page the navigation switched to; ReplayDownloadfinished uses it to put focus back there
    /// when a download is declined or fails.
    /// </summary>
    E_Page m_eCurrentPage;

    /// <summary>
    /// Black panel raised just before the replay prefab is attached and lowered whenever a download
    /// finishes.
    /// </summary>
    public GameObject m_gobAnaylizingBlackPanel;
    public UILabel m_lblAnalyzingBlackPanel;

 	/// <summary>
 	/// Navigation bar in use, set in InitializeUI from SetGameTypeUI to either m_navi_4 or
 	/// m_navi_5.
 	/// </summary>
 	public NavigationBase m_navi;

    enum RewardMoneyType
    {
        None = 0,
        Win,
        Lose,
        Draw,
        Admission,
        AdditionalFacilities,
        HatTrick,
        SuperSub,
        Assist,
        Spy,
        Yellow,
        Red,
        Tackle,
        /// <summary>
        /// Numbering restarts at 128 here, so DrawExp, LoseExp and Fame take 129, 130 and 131.
        /// </summary>
        WinExp = 128,
        DrawExp,
        LoseExp,
        Fame,
    }

    /// <summary>
    /// What ReplayDownloadfinished does after a successful download: End opens the replay, while
    /// TeamAnalysis or PlayerAnalysis fills that page. ClickReplayOK sets End and Analysis sets the
    /// pending analysis page.
    /// </summary>
    E_Page m_eAfterReplayDownloadWhereToGo = E_Page.End;

    public NavigationBase m_navi_4;
    public NavigationBase m_navi_5;
    /// <summary>
    /// Analysis page index remembered while the download confirmation popup is open, read back by
    /// Analysis when the player confirms.
    /// </summary>
    public int iPage;
    /// <summary>
    /// Indexed by E_Page values; the navigation group is filled in InitializeUI from the active
    /// bar's button names.
    /// </summary>
    public GameObject[] m_arrGobGroup = new GameObject[5];
    public GameObject[] m_arrNaviGroup = new GameObject[5];
    public GameObject[] m_arrBottomGroup = new GameObject[5];

	/// <summary>
	/// Called once from Start. Any early return here leaves the screen unregistered with appUIMgr,
	/// because RegisterUI is the last step.
	/// </summary>
	private void InitializeUI()
	{	
        // The child scene changer is pointed back at the schedule screen that came before; any
        // previous type other than LeagueSchedule falls back to WncSchedule, and a missing changer
        // stops setup entirely.
        ChangeScene_T pChange = gameObject.GetComponentInChildren<ChangeScene_T>();
        if (null != pChange)
        {
            if (utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType == appMgr.eUIType.LeagueSchedule)
            {
                pChange.SceneType = appMgr.eUIType.LeagueSchedule;
            }
            else
            {
                pChange.SceneType = appMgr.eUIType.WncSchedule;
            }
        }
        else
        {
            appLog.LogError("pChange is null");
            return;
        }

		
		
        // Hide MOM
        m_gobAnaylizingBlackPanel.SetActive(false);
        ResultMOMScript.gameObject.SetActive(false);
        m_bMOM_On = false;

        // Clearing the cached replay path and the end-of-download flag makes every replay check on
        // this screen start again from the file system and the server.
        utilSingleTon<appMatch.MatchDataMgr>.Instance.m_strReplayTxt = null;
        utilSingleTon<appMatch.MatchDataMgr>.Instance.EndDownloadDay = false;

        // get match result data
		appDataMatchResult pMatchResult = (appDataMatchResult)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
		if (pMatchResult==null)
		{
            appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");
			return;
		}

		{
            // The competition index picks the header and the navigation bar, then each button name
            // is looked up as a child object so that m_arrNaviGroup[i] lines up with button i of
            // the bar.
            m_navi = SetGameTypeUI((eGameType)pMatchResult.m_Reward.m_indexCompetition);
  			// get activated navigation button
			for (int i = 0 ; i < m_navi.arrStrNaviName.Length ; ++i)
			{
				m_arrNaviGroup[i] = m_navi.gameObject.transform.FindChild(m_navi.arrStrNaviName[i]).gameObject;
			}
		}


		// set team ID
         if (pMatchResult.m_Reward.m_strTeamName_Home == null || pMatchResult.m_Reward.m_strTeamName_Away == null )
         {
            appLog.LogError("Missing team names, home " + pMatchResult.m_Reward.m_strTeamName_Home + ", away " + pMatchResult.m_Reward.m_strTeamName_Away);
         }
         else
         {
            // Team names go into MatchDataMgr as UTF-16 byte arrays, two bytes per character,
            // together with the home and away team serials.
            byte[] byTeamName = System.Text.UnicodeEncoding.Unicode.GetBytes(pMatchResult.m_Reward.m_strTeamName_Home);
             utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[(int)E_HometownType.Home].m_szTeamName = byTeamName;
             byTeamName = System.Text.UnicodeEncoding.Unicode.GetBytes(pMatchResult.m_Reward.m_strTeamName_Away);
             utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[(int)E_HometownType.Away].m_szTeamName = byTeamName;
             utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[(int)E_HometownType.Home].m_lTeamID = pMatchResult.m_Reward.m_serialTeam_Home;
             utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[(int)E_HometownType.Away].m_lTeamID = pMatchResult.m_Reward.m_serialTeam_Away;
         }

         // Check Replay
         if (0 == pMatchResult.m_Reward.m_byIsEnableReplay && (int)contentsBase.eGameType.eGameType_WorldCup != pMatchResult.m_Reward.m_indexCompetition )
         {
             appLog.LogError("REPLAY MISSING: m_serialGame : " + pMatchResult.m_Reward.m_serialGame + ", m_serialMatch : " + pMatchResult.m_Reward.m_serialMatch);
             appLog.Log("appMatch.MatchDataMgr.Instance.MatchResult_Forfeiture : " + utilSingleTon<appMatch.MatchDataMgr>.Instance.MatchResult_Forfeiture);

             if( utilSingleTon<appMatch.MatchDataMgr>.Instance.MatchResult_Forfeiture )
             {
                 appLog.Log("���÷��� - ������,�������϶�");
                 gobReplayButton.SetActive( false );
             }

             utilSingleTon<appMatch.MatchDataMgr>.Instance.EndDownloadDay = true;
         }

        comHomeScore.text = pMatchResult.m_Reward.m_usGoals_Home.ToString();
        comAwayScore.text = pMatchResult.m_Reward.m_usGoals_Away.ToString();

        // World Cup matches show nation names and use a 69 by 44 emblem scale. Other competitions
        // show fame, team names and the home flag with a square 69 by 69 scale.
        if (pMatchResult.m_Reward.m_indexCompetition == (int)eGameType.eGameType_WorldCup)
        {
            comHomeNationName_Wnc.text = UIDefineInfo.GetNationFullEnglishName(pMatchResult.m_Reward.m_indexNation_Home);
            comAwayNationName_Wnc.text = UIDefineInfo.GetNationFullEnglishName(pMatchResult.m_Reward.m_indexNation_Away);
            comHomeEmblem.transform.localScale = new Vector3(69f, 44f, 1f);
            comAwayEmblem.transform.localScale = new Vector3(69f, 44f, 1f);
        }
        else
        {
            comHomeFame.text = pMatchResult.m_Reward.m_nFame_Home.ToString();
            comAwayFame.text = pMatchResult.m_Reward.m_nFame_Away.ToString();
            comHomeTeamName.text = pMatchResult.m_Reward.m_strTeamName_Home;
            comAwayTeamName.text = pMatchResult.m_Reward.m_strTeamName_Away;
            comHomeNation.SetTextureRuntime(UIDefineInfo.GetNation(pMatchResult.m_Reward.m_indexNation_Home));
            comHomeEmblem.transform.localScale = new Vector3(69f, 69f, 1f);
            comAwayEmblem.transform.localScale = new Vector3(69f, 69f, 1f);
        }

        // The home flag sits left of the home name and the away flag right of the away name, each
        // 10 units past the name's scaled width. A home name at x 100 with relative width 2 and
        // scale 30 puts the flag at 100 - 60 - 10 = 30.
        Vector3 vPos = comHomeNation.transform.localPosition;
        vPos.x = (comHomeTeamName.transform.localPosition.x - comHomeTeamName.relativeSize.x * comHomeTeamName.gameObject.transform.localScale.x) - 10.0f;
        comHomeNation.transform.localPosition = vPos;

        vPos = comAwayNation.transform.localPosition;
        vPos.x = (comAwayTeamName.transform.localPosition.x + comAwayTeamName.relativeSize.x * comAwayTeamName.gameObject.transform.localScale.x) + 10.0f;
        comAwayNation.transform.localPosition = vPos;

        // The home fame icon is offset from the home fame label by the same rule, with a 4 unit
        // gap instead of 10.
        vPos = comSprHomeFame.transform.localPosition;
        vPos.x = (comHomeFame.transform.localPosition.x - comHomeFame.relativeSize.x * comHomeFame.gameObject.transform.localScale.x) - 4.0f;
        comSprHomeFame.transform.localPosition = vPos;

        comAwayNation.SetTextureRuntime( UIDefineInfo.GetNation(pMatchResult.m_Reward.m_indexNation_Away));
		comHomeEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage(pMatchResult.m_Reward.m_indexEmblem_Home ));
		comAwayEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage(pMatchResult.m_Reward.m_indexEmblem_Away ));

        comGameType.text = MatchResultGeneral.GetStringGameType(pMatchResult.m_Reward.m_indexCompetition);

        // For any result type other than normal, the Record page index is passed to
        // ReduceActiveMenuCount on the active navigation bar.
        if (pMatchResult.m_Reward.m_eMatchResultType != contentsBase.eMatchResultType.eMatchResult_Normal)
        {
            appLog.Log("000000000000000000000000000000000000");
            m_navi.ReduceActiveMenuCount((int)E_Page.Record);
        }

        utilCommon.utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.MatchResult, gameObject,true, true);
	}

    /// <summary>
    /// Replay button handler with three outcomes. A known replay path starts the replay at once. A
    /// replay the server no longer offers shows an expiry or unavailable popup. Otherwise a local
    /// file is reused, or the player is asked to confirm a download.
    /// </summary>
    private void ReplayButtonClick()
    {
        appLog.Log("���÷��� ��ư Ŭ��");

        if (utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_strReplayTxt != null)
        {
            appLog.Log("");
            ClickReplayOK();
        }
        else
        {
            if (utilCommon.utilSingleTon<MatchDataMgr>.Instance.EndDownloadDay)
            {
                // The match date is converted to local time and subtracted from now. If more whole
                // days have passed than the remainDaysReplayMatch config value, the popup names
                // that limit; otherwise a generic message appears. With a limit of 7, a match 8
                // days and 2 hours ago gives term.Days 8 and the expiry text.
                appDataMain pMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
                T_MINIDATETIME localMatchTime = utilCommon.utilSingleTon<MatchDataMgr>.Instance.MatchPlayDate;
                if (pMain == null)
                {
                    appLog.LogError("appDataMain is null");
                }
                else
                {
                    localMatchTime = pMain.GetLocalMinidate(utilCommon.utilSingleTon<MatchDataMgr>.Instance.MatchPlayDate);

                    DateTime local = pMain.GetLoaclDateTime( localMatchTime );
                    DateTime now = DateTime.Now;

                    TimeSpan term = now - local;
                    
                    float remainDay = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("remainDaysReplayMatch");
                    if(term.Days > remainDay)
                    {
                        string expireDate = string.Format(utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_TEXT_pop_104"), (utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("remainDaysReplayMatch")));
                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_3", expireDate, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                    }
                    else
                    {
                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Pop_text_7", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                    }

                }
            }
            else
            {
                // A file already saved for this match skips the download and goes straight to the
                // success path, using whatever target m_eAfterReplayDownloadWhereToGo holds.
                if( CheckReplayAlreadyDownloaded() )
                {
                    ReplayDownloadfinished(true);
                    return;
                }
                
                // The OK button calls ClickReplayOK on this object by method name, so renaming
                // that method breaks the popup.
                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, "$KeyString:UI_Pop_title_3",
                                                                            "$KeyString:UI_TEXT_pop_162\n$KeyString:UI_TEXT_pop_163",
                                                                                    gameObject,
                                                                            "ClickReplayOK",
                                                                                    gameObject,
                                                                            string.Empty,
                                                                                    gameObject,
                                                                            string.Empty,
                                                                            "$KeyString:UI_TEXT_pop_147", "$KeyString:UI_TEXT_pop_148");
            }
        }
    }

    /// <summary>
    /// Starts a replay download aimed at the replay scene. The loading indicator shown here is
    /// hidden on the error path of loadBundle or when StartReplaySceneSoftly runs.
    /// </summary>
    private void ClickReplayOK()
    {
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
        m_eAfterReplayDownloadWhereToGo = E_Page.End;
        // The target must be set before the coroutine starts, because it is read only after the
        // download completes; Analysis follows the same order.
        StartCoroutine("loadBundle");
    }


    /// <summary>
    /// Covers the screen with the black panel and waits 0.1 seconds, then hides the loading
    /// indicator and attaches the replay prefab.
    /// </summary>
    IEnumerator StartReplaySceneSoftly()
    {
        m_gobAnaylizingBlackPanel.SetActive(true);

        yield return new WaitForSeconds(0.1f);

        DestroyLoadingCircle();
        utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/04_Match/pfb_MatchReplay", false);
    }


    /// <summary>
    /// On success the stored target chooses the next step. On failure or a declined download, focus
    /// returns to the page that was showing by clicking its navigation button again.
    /// </summary>
    private void ReplayDownloadfinished( bool bSuccess )
    {
        m_gobAnaylizingBlackPanel.SetActive(false);
        if (bSuccess)
        {
            switch (m_eAfterReplayDownloadWhereToGo)
            {
                case E_Page.End:
                    StartCoroutine(StartReplaySceneSoftly());
                    break;
                case E_Page.PlayerAnalysis:
                    m_arrGobGroup[(int)E_Page.PlayerAnalysis].GetComponent<MatchUIReplayAnalysisPlayer>().SetData();
                    break;
                case E_Page.TeamAnalysis:
                    m_arrGobGroup[(int)E_Page.TeamAnalysis].GetComponent<MatchUIReplayAnalysis_Team>().SetData();
                    break;
                // MatchResult, Reward and Record are not download targets and only log an error.
                default:
                    appLog.LogError("���÷��� �ٿ� �ް� �� �������� " + m_eAfterReplayDownloadWhereToGo + " ���� �ȵ�");
                    break;
            }
        }
        else
        {
            appDataMatchResult pMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
            if (pMatchResult == null)
            {
                appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");
                return;
            }

            // World Cup bars have no MatchResult button, so page 3 maps to button 2; Mathf.Max
            // keeps page 0 at button 0 instead of going to -1.
            if (pMatchResult.m_Reward.m_indexCompetition == (int)eGameType.eGameType_WorldCup)
            {
                m_navi.NaviBasicItemClicked(m_arrNaviGroup[Mathf.Max((int)m_eCurrentPage - 1, 0)]);
            }
            else
            {
                m_navi.NaviBasicItemClicked(m_arrNaviGroup[(int)m_eCurrentPage]);
            }
        }
    }

    private void DestroyLoadingCircle()
    {
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
    }
    
    /// <summary>
    /// Builds Replay/matchReplay_{serialGame}_{serialMatch}.bytes under the persistent data path,
    /// creating the Replay folder if needed. Serials 12 and 3 give
    /// .../Replay/matchReplay_12_3.bytes. Returns an empty string when no match result is loaded.
    /// </summary>
    private string GetReplayFileName()
    {
				appDataMatchResult pMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);

				if (pMatchResult==null)
				{
						appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");

						return string.Empty;
				}
        string strSeriaizeMatchKey = string.Format("matchReplay_{0}_{1}", pMatchResult.m_Reward.m_serialGame.ToString(), pMatchResult.m_Reward.m_serialMatch.ToString());

        string strFolderRef = string.Format("{0}/{1}",Application.persistentDataPath,"Replay");
        if(!LegacySystem.IO.Directory.Exists( strFolderRef))
        {
            LegacySystem.IO.Directory.CreateDirectory( strFolderRef );
        }

        string strFullFilename = strFolderRef + "/" + strSeriaizeMatchKey + ".bytes";
        appLog.Log( "Searching downloaded replay file " + strFullFilename);
        return strFullFilename;
    }

    /// <summary>
    /// True when the replay is already known as a path or present on disk. A file found on disk
    /// becomes the stored path, so later checks take the first branch.
    /// </summary>
    private bool CheckReplayAlreadyDownloaded()
    {
        if( utilSingleTon<MatchDataMgr>.Instance.m_strReplayTxt != null )
        {
            // This branch also hides the network loading indicator; the file branch does not.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
            appLog.Log("");
            return true;
        }
        else
        {
            string strFullFilename = GetReplayFileName();
            if (System.IO.File.Exists(strFullFilename))
            {
                appLog.Log("������ �̹� ������ : �ٿ��ε� ���� ����");
                utilSingleTon<MatchDataMgr>.Instance.m_strReplayTxt = strFullFilename;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Downloads the replay for the current match. Each failure calls
    /// ReplayDownloadfinished(false), after a popup in the download error cases. A success stores
    /// the file path, calls ReplayDownloadfinished(true) and then prunes the cache.
    /// </summary>
    public IEnumerator loadBundle() 
    {
        appDataMatchResult infoMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
		if ( infoMatchResult == null )
	  {
		    appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");
		    ReplayDownloadfinished(false);
		    yield break;
	  }
	  
	    appDataMatch pDataMatch = (appDataMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
	    if ( pDataMatch == null )
	    {
		    appLog.LogError("appDataMatch�� ã�� �� �����ϴ�.");
		    ReplayDownloadfinished(false);
		    yield break;
	    }

        // Both serials go in the query string after a '?' on the base replay URL, e.g.
        // serialGame=12&serialMatch=3.
        string strURL = string.Format("{0}?serialGame={1}&serialMatch={2}", pDataMatch.m_urlReplay, infoMatchResult.m_Reward.m_serialGame.ToString(), infoMatchResult.m_Reward.m_serialMatch.ToString());
        appLog.Log(strURL);

        // Yielding the WWW object suspends the coroutine until the request completes; error stays
        // null on success.
        WWW www = new WWW( strURL );
        
        yield return www;
        
        if( www.error != null )
        {
            DestroyLoadingCircle();

            appLog.LogError("�ٿ��ε� ����");
            appLog.LogError(www.error);

            // While the replay is still offered, the popup includes a retry that calls
            // ClickReplayOK. After EndDownloadDay is set, only a plain error popup appears.
            if (!utilSingleTon<appMatch.MatchDataMgr>.Instance.EndDownloadDay)
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, "$KeyString:UI_Pop_title_3",
                                                                            "$KeyString:UI_ERROR_pop_27",
                                                                                    gameObject,
                                                                            "ClickReplayOK",
                                                                                    gameObject,
                                                                            string.Empty,
                                                                                    gameObject,
                                                                            string.Empty,
                                                                            "$KeyString:UI_TEXT_pop_164", "$KeyString:UI_TEXT_pop_148");
            }
            else
            {
			      utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_20", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }

            ReplayDownloadfinished(false);
            yield break;
        }

        appLog.Log("�ٿ����� ���� ũ�� : " + www.size );
        // A zero-size response counts as failure, so an empty file is not written.
        if( www.size == 0 )
        {
            appLog.LogError("���� ũ�� 0 ");
		    utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2", "���÷��� �ٿ��ε� ����", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            ReplayDownloadfinished(false);
            yield break;
        }

        // Any older file for the same match is removed first; the bytes are then written and the
        // path cached for CheckReplayAlreadyDownloaded and the replay or analysis pages.
        string strFullFilename = GetReplayFileName();
        if (System.IO.File.Exists(strFullFilename))
        {
            System.IO.File.Delete(strFullFilename);
        }

        System.IO.File.WriteAllBytes(strFullFilename, www.bytes);
        utilSingleTon<MatchDataMgr>.Instance.m_strReplayTxt = strFullFilename;

        appLog.Log("���÷��� �\u07BEҴٰ� �Ѵ�. " + strFullFilename + "��." + System.DateTime.Now.ToLongTimeString() + "." + System.DateTime.Now.Millisecond);
        // One frame passes between saving and using the file, and another before pruning, so
        // pruning runs after the success handling.
        yield return null;
        
      
        ReplayDownloadfinished(true);
        
        yield return null;

        CheckAndDeleteCacheFiles();
    }


    /// <summary>
    /// Limits the size of the Replay folder. Once it holds more than 30 files, they are ordered by
    /// creation time and all but the newest 15 are deleted. With 31 files, 31 - 15 = 16 of the
    /// oldest go; with 30 or fewer, nothing is removed.
    /// </summary>
    void CheckAndDeleteCacheFiles()
    {
        const int iMaxAllow = 30;
        const int iMaxDelete = 15;

        string[] files = LegacySystem.IO.Directory.GetFiles( string.Format("{0}/{1}",Application.persistentDataPath,"Replay"));

        appLog.Log( "FILES IN " + files + " : count " + files.Length);

        int count = files.Length;

        if( count > iMaxAllow )
        {
            SortedList sortedList = new SortedList();
            for( int iLoop = 0; iLoop < count; ++ iLoop )
            {
                DateTime creationTime = LegacySystem.IO.File.GetCreationTime(files[iLoop]);
                sortedList.Add( creationTime, files[iLoop] );
            }

            appLog.Log( "DELETING " + (count-iMaxDelete) + " FILES" );
            for( int iLoop = 0; iLoop < count-iMaxDelete; ++ iLoop )
            {
                DateTime time = (DateTime)sortedList.GetKey(iLoop);
                string path = (string)sortedList.GetByIndex(iLoop);

                LegacySystem.IO.File.Delete(path);
            }
        }
    }


    #region NATIVE

	/// <summary>
	/// InitializeUI must run before the MOM data is applied, since it hides the panel and clears
	/// m_bMOM_On first.
	/// </summary>
	void Start ()
	{
		InitializeUI();
        appDataMatchResult infoMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
        if (infoMatchResult != null)
        {
            if (infoMatchResult.m_stMOMPlayerInfo != null)
            {
                MOM_DetailReceived(infoMatchResult.m_stMOMPlayerInfo);
            }
        }
	}

    void OnDestroy()
    {
        utilCommon.utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.MatchResult);
    }

	/// <summary>
	/// A player serial of 0 means there is no man of the match. m_bMOM_On records the outcome so
	/// NaviBtnClicked can show or hide the panel per page.
	/// </summary>
	public void MOM_DetailReceived(T_stPlayerInfo stPlayerInfo)
	{
		if (stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer != 0)
		{
			ResultMOMScript.SetMOM(stPlayerInfo);
			ResultMOMScript.gameObject.SetActive(true);
			m_bMOM_On = true;
		}
		else
		{
			ResultMOMScript.gameObject.SetActive(false);
			m_bMOM_On = false;
		}
	}
	bool m_bMOM_On = false;

	/// <summary>
	/// Escape returns to the schedule screen that opened this one, unless appUIMgr.OnCheckBackBtn
	/// declines. The loading indicator is shown, with a 5 second value, before the scene change.
	/// </summary>
	void Update () 
	{
		if ( Input.GetKeyDown (KeyCode.Escape) )
		{
            if (utilCommon.utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn() == false)
                return;

            utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
			if( utilCommon.utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType == eUIType.LeagueSchedule)
			{
				CLoadScene pLoadScene = CLoadScene.Allocator(eUIType.LeagueSchedule);
				pLoadScene.ChangeScene();
			}
			else if( utilCommon.utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType == eUIType.WncSchedule)
			{
				CLoadScene pLoadScene = CLoadScene.Allocator(eUIType.WncSchedule);
				pLoadScene.ChangeScene();
			}
		}
	}
	#endregion NATIVE

    #region NAVIGATION

    /// <summary>
    /// i is the button index on the active bar. World Cup bars start at Reward, so index = i + 1
    /// turns the button into an E_Page value; button 2 there is TeamAnalysis (3). The MOM panel
    /// shows only on the first two buttons of league bars and the first button of World Cup bars,
    /// and only if a MOM was received.
    /// </summary>
    void NaviBtnClicked( int i )
    {
        // NAVIGATION BUTTON
        GameObject NaviFocusGobj = null;
        int iLastMomIndex = 1;

        int index = i;

        appDataMatchResult pMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
        if (pMatchResult == null)
        {
            appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");
            return;
        }

        if (pMatchResult.m_Reward.m_indexCompetition == (int)eGameType.eGameType_WorldCup)
        {
            iLastMomIndex = 0;
            index = i + 1;
        }

        bool bMomOn = false;
        if (i <= iLastMomIndex)
        {
            if (m_bMOM_On)
                bMomOn = true;
        }
        ResultMOMScript.gameObject.SetActive(bMomOn);

        BottomButton(index);

        NaviFocusGobj = m_arrGobGroup[index];
        
        // Analysis pages need the replay file. Without it, a confirmation popup opens whose OK
        // calls Analysis and whose other buttons call AnalysisNo, both by method name. iPage
        // stores the page, and m_eCurrentPage stays unchanged in that case.
        if (index == (int)E_Page.PlayerAnalysis || index == (int)E_Page.TeamAnalysis)
        {
            if (CheckReplayAlreadyDownloaded() == false)
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, "$KeyString:UI_Pop_title_3",
                                                                            "$KeyString:UI_TEXT_pop_162\n$KeyString:UI_TEXT_pop_163",
                                                                                    gameObject,
                                                                            "Analysis",
                                                                                    gameObject,
                                                                            "AnalysisNo",
                                                                                    gameObject,
                                                                            "AnalysisNo",
                                                                            "$KeyString:UI_TEXT_pop_147", "$KeyString:UI_TEXT_pop_148");
                iPage = index;
                return;
            }

            switch (index)
            {
                case (int)E_Page.TeamAnalysis:
                    {
                       NaviFocusGobj.GetComponent<MatchUIReplayAnalysis_Team>().SetData();
                       break;
                    }
                case (int)E_Page.PlayerAnalysis:
                    {
                       NaviFocusGobj.GetComponent<MatchUIReplayAnalysisPlayer>().SetData();
                       break;
                    }

            }

            m_eCurrentPage = (E_Page)index;
        }

        // The three pages that need no replay are filled directly; Record always draws with
        // argument 0.
        switch(index)
        {
            
            case (int)E_Page.MatchResult:
                m_eCurrentPage = (E_Page)index;
                break;

            case (int)E_Page.Reward:
                NaviFocusGobj.GetComponent<MatchResultReward>().SetData();
                m_eCurrentPage = (E_Page)index;
                break;

            case (int)E_Page.Record:
                NaviFocusGobj.GetComponent<MatchUIRecordTeam>().DrawRecord(0);
                m_eCurrentPage = (E_Page)index;
                break;

        }

    }

    /// <summary>
    /// Confirmed download for an analysis page. The pending page from iPage becomes the target, so
    /// ReplayDownloadfinished fills that page once loadBundle succeeds.
    /// </summary>
    private void Analysis()
    {
        GameObject NaviFocusGobj = null;
        NaviFocusGobj = m_arrGobGroup[iPage];

        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
        m_eAfterReplayDownloadWhereToGo = (E_Page)iPage;
        StartCoroutine("loadBundle");
    }

    /// <summary>
    /// Declining sends focus back to the page that was showing before the analysis button was
    /// pressed.
    /// </summary>
    private void AnalysisNo()
    {
        ReplayDownloadfinished( false );
    }


    /// <summary>
    /// Only the bottom group at iIdx stays active, with its tween running from alpha 0 to 1. The
    /// others are deactivated and their tween set from 1 to 0. Null slots are skipped.
    /// </summary>
    private void BottomButton(int iIdx)
    {
        for (int j = 0; j < m_arrBottomGroup.Length; ++j)
        {
            GameObject gobFocus = m_arrBottomGroup[j];

            if (null != gobFocus)
            {
                bool bFocus = j == iIdx;
                gobFocus.SetActive(bFocus);

                TweenAlpha tweenAlpha = gobFocus.GetComponent<TweenAlpha>();
                if (null != tweenAlpha)
                {
                    tweenAlpha.from = (true == bFocus) ? 0 : 1;
                    tweenAlpha.to = (true == bFocus) ? 1 : 0;

                    tweenAlpha.Reset();
                    tweenAlpha.enabled = true;
                }
            }
        }
    }



    #endregion NAVIGATION

    #region FUNCTIONS
    /// <summary>
    /// Turns the history arrow half a turn around z each time the spring animation ends, so it
    /// alternates direction.
    /// </summary>
    public void OnPlayerHistorySpringPositionFinished()
  {
    comPlayerHistoryArrow.transform.Rotate(0f, 0f, 180f);
  }
    #endregion FUNCTIONS

    #region

    void RecvShare()
    {

    }

	/// <summary>
	/// Builds a share post from the player's team name and this match. The outcome for the player's
	/// side picks the picture and the result word. A nonzero penalty count on either side switches
	/// to the score text with shootout figures. The post is serialized to JSON with LitJson and
	/// handed to appDataMgr.OnFacebookPost.
	/// </summary>
	void ShareButtonClick()
	{
        if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData == null)
            return;

        S_FacebookPost post = new S_FacebookPost();

        post.name = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_5"), utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName);
        appLog.Log(post.name);
        int iMyTeamIndex = utilSingleTon<MatchDataMgr>.Instance.GetMyTeamIndex();
        bool bHomeTeam = (iMyTeamIndex == (int)E_HometownType.Home);

        MatchResultGeneral.E_Result eResult = MatchResultGeneral.PleaseLetMeKnow_WinDrawLose(bHomeTeam);

        string strResult = string.Empty;
        switch (eResult)
        {
            case MatchResultGeneral.E_Result.Win:
                post.picture = "http://download.game.example/Facebook/Share_Win.jpg";
                strResult = UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_17");
                break;
            case MatchResultGeneral.E_Result.Draw:
                post.picture = "http://download.game.example/Facebook/Share_Draw.jpg";
                strResult = UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_19");
                break;
            case MatchResultGeneral.E_Result.Lose:
                post.picture = "http://download.game.example/Facebook/Share_Lose.jpg";
                strResult = UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_18");
                break;
        }

        appDataMatchResult pMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
        if (pMatchResult == null)
        {
            appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");
            return;
        }

        string strDetailScore = string.Empty;

        if (pMatchResult.m_usPenaltyShootoutAway != 0 || pMatchResult.m_usPenaltyShootoutHome != 0)
        {
            strDetailScore = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_23"), pMatchResult.m_Reward.m_strTeamName_Home, pMatchResult.m_Reward.m_usGoals_Home.ToString(), pMatchResult.m_Reward.m_usGoals_Away.ToString(), pMatchResult.m_Reward.m_strTeamName_Away, pMatchResult.m_usPenaltyShootoutHome.ToString(), pMatchResult.m_usPenaltyShootoutAway.ToString());
        }
        else
        {
            strDetailScore = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_18"), pMatchResult.m_Reward.m_strTeamName_Home, pMatchResult.m_Reward.m_usGoals_Home.ToString(), pMatchResult.m_Reward.m_usGoals_Away.ToString(), pMatchResult.m_Reward.m_strTeamName_Away);
        }

        post.link = "https://www.facebook.com/One4eleven";
        appLog.Log(post.link);
        post.description = string.Format("{0} {1}", strDetailScore, strResult);
        appLog.Log(post.description);
        post.message = "One For Eleven";
        appLog.Log(post.message);
        appLog.Log(post.picture);
        post.caption = "https://www.facebook.com/One4eleven";
        appLog.Log(post.caption);

        string jsonData = LitJson.JsonMapper.ToJson(post);

        appLog.LogWarning("bundle : " + jsonData);

        utilSingleTon<appDataMgr>.Instance.OnFacebookPost(jsonData);
	}

    #endregion FacebookShare

    /// <summary>
    /// Six league-style competitions get the league header and the five-button bar; the World Cup
    /// gets its own header and the four-button bar. Any other type only logs and returns null.
    /// </summary>
    NavigationBase SetGameTypeUI(eGameType gameType)
    {
        switch (gameType)
	    {
		    case eGameType.eGameType_RegularLeague:
            case eGameType.eGameType_FACup:
            case eGameType.eGameType_Friendly:
            case eGameType.eGameType_Champs:
            case eGameType.eGameType_Practice:
            case eGameType.eGameType_SingleTour:
                m_gobTopInfo_League.SetActive(true);
                m_gobTopInfo_Wnc.SetActive(false);

                m_navi_4.gameObject.SetActive(false);
                m_navi_5.gameObject.SetActive(true);

                return m_navi_5;

            case eGameType.eGameType_WorldCup:
                m_gobTopInfo_League.SetActive(false);
                m_gobTopInfo_Wnc.SetActive(true);

                m_navi_4.gameObject.SetActive(true);
                m_navi_5.gameObject.SetActive(false);

                return m_navi_4;

            default:
                appLog.Log("Gametype�� ������ �ƴմϴ�.");
                break;
	    }

        return null;
    }
}
