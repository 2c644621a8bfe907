using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml; //클라 내부 기록을 위한 Xml

using UnityEngine;
using appMatch;

using appMgr;
using appCommon;
using contentsBase;
using netCommon;
using utilCommon;
using dataCommon;

public class TacticsUI : MonoBehaviour
{
	// 360 3라인 팀구성 작업..
	public enum E_LocationType
	{
		TOP11 = 0,
		SUB = 1,
		ETC = 2,
		End = 3,
	}

	private enum ePlayerSortType
	{
		eOriginal = 0,
	}

	public enum eTeamMemberListType
	{
		Basic = 0,
		BacknumberChange = 1,
	}
	
	public UILabel m_ulTitle;
	
	public UIDefineInfo.eTeamMembersViewType m_eTeamMembersViewType = UIDefineInfo.eTeamMembersViewType.Normal;
	public eTeamMemberListType TeamMemberListType = eTeamMemberListType.Basic;
	
	public UISprite				comTopBtnBG1;
	public UILabel				comTopBtnValue1;
	public UISprite				comTopBtnBG2;
	public UILabel				comTopBtnValue2;
	public GameObject			m_pHelpBtn;
	
	public UILabel				comPlayerCount;

	public TeamLineupViewChange		comTeamMemberTopView;
	
	public UISprite			m_pCurTeamLineUpSortObjSprite;
	
	public GameObject			gobFormationPanel;	/** 포메이션 패널 하위에 생기는 포메이션 메인을 걸 오브젝트 */
	public TeamLineUpFormationMain		comTeamLineUpFormationMain;	/** 포메이션메인 */
	
	public GameObject			gobStrategyPanel;	/** 팀전술 패널 하위에 생기는 팀전술 메인을 걸 오브젝트 */
	public TeamLineUpStrategy		comTeamLineUpStrategy;	/** 팀전술 메인 */
	
	public GameObject			gobPlayerSelectPanel;
	public TeamLineUpPlayerSelectMain		comTeamLineUpPlayerSelectMain;
	public GameObject			PlayerSelectPanel;	/** 배번변경 패널 하위에 생기는 배번변경메인을 걸 오브젝트 */

	public GameObject	gobTeamColorPanel;	/** 팀컬러 패널 하위에 생기는 팀컬러 메인을 걸 오브젝트 */
	public TeamLineUpTeamColor	comTeamColorMain;	/** 팀컬러 메인 */

	public TeamLineUpBottomMenu		comBottomMenu;	// 하단 네비..

	public GameObject			gobMainObject;	
	
	public TextureFromBundle	comEmblem;
	
	public GameObject	m_pNormalTopNavi;	/** 월드투어 포함 일반 모드 탑 네비 */
	public TextureFromBundle	m_tfbWncNation;	
	public NavigationBase		m_pWncTopNaviBase;	/** 월드네이션스컵 상단 네비 */
	public GameObject			m_pWncSelectPlayerObj;	/** 월드네이션스 컵 선수통합 오브젝트 */
	public GameObject			m_pNaniTextAni;	
	private bool				bFirstPlayerSelect = false;

	[HideInInspector]
	public List<GameObject> m_listRemovePlayer;

	/// <summary>
	/// appDataPlayer 여기를 기준으로 처리한다.
	/// 최종 서버로 보내는것과 팀라인업 팀구성을 수정할때 여기 정보로 한다.
	/// 수시로 UpdateUI()가 실행됨으로 m_dicPlayerTactics, m_dicPlayerInfo을 바꿔서 사용함
	/// </summary>
	[HideInInspector]
	public appDataPlayer m_pPlayerData = null;

	[HideInInspector]
	public ePlayerKind eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_1;
	[HideInInspector]
	public UIDefineInfo.eTeamMembersViewType eeTeamMembersViewType = UIDefineInfo.eTeamMembersViewType.Normal;
	
	public Dictionary<long, UpdateUI_TeamLineup> m_dicUpdateUI = new Dictionary<long, UpdateUI_TeamLineup>();
	[HideInInspector]
	public long m_n64SerialPlayer4KindChange;
	
	int m_nPlayerCount;
	
	public int m_nSetNavigationTab = 0;
	
	private bool bFirstClickPlayerSelect = true;

	Vector3	m_vPanel_StartPos;

	public	List<TeamMembersItem>	m_lstPlayerItemList	= new List<TeamMembersItem>();
	List<GameObject>				m_lstTeamMember		= new List<GameObject>();

	public	CreatePlayerInfoUI		m_comSelectPlayer	= null;
	
	public TeamLineUpSort m_pTeamLineUpSort = new TeamLineUpSort();

#region 라인업 팀워크 관련..
	public void UpdateUI_TeamWork()
	{
		appLog.LogWarning("UpdateUI_TeamWork");
		float fTeamWork = 0;
		int	nCount = 0;
		foreach(KeyValuePair<long, T_stTacticsPlayer> pair in m_pPlayerData.m_dicPlayerTactics)
		{
			if (0 <= (int)pair.Value.m_eLocation && (int)pair.Value.m_eLocation < (int)eLocationPlayer.LOC_END
				&& 0L < pair.Value.m_serialPlayer)
			{
				T_stPlayerInfo pInfo;
				if (m_pPlayerData.DicPlayerInfo.TryGetValue(pair.Value.m_serialPlayer, out pInfo))
				{
					fTeamWork += pInfo.m_byTeamWork;
					nCount++;
				}
				else
				{
					appLog.Log("m_dicPlayerInfo에서 선수를 찾을 수 없습니다. : " + pair.Value.m_serialPlayer);
				}
			}
		}
		appLog.LogWarning("fTeamwork : " + fTeamWork + "   nCount : " + nCount);
		if (null != comTeamLineUpFormationMain)
		{
			comTeamLineUpFormationMain.comTeamWork.text = nCount == 0 ? "0" : ((int)(fTeamWork / nCount)).ToString();
		}
	}
#endregion
	public void UpdateUI(long n64PlayerSerial)
	{
		if (m_dicUpdateUI.ContainsKey(n64PlayerSerial))
		{
			m_dicUpdateUI[n64PlayerSerial].UpdateUI();
		}
		else
		{
			appLog.LogError("m_dicUpdateUI에서 PLAYERSERIAL 키를 찾을 수 없습니다.   n64PlayerSerial : " + n64PlayerSerial);
		}
	}

	public void PlayerSwap(long n64PlayerSerial_Pick, long n64PlayerSerial_Target)
	{
		UpdateUI_TeamLineup pPick;
		if (!m_dicUpdateUI.TryGetValue(n64PlayerSerial_Pick, out pPick))
		{
			appLog.LogError("m_dicUpdateUI에서 n64PlayerSerial_Pick 키를 찾을 수 없습니다.   n64PlayerSerial : " + n64PlayerSerial_Pick);
			return;
		}

		UpdateUI_TeamLineup pTarget;
		if (!m_dicUpdateUI.TryGetValue(n64PlayerSerial_Target, out pTarget))
		{
			appLog.LogError("m_dicUpdateUI에서 n64PlayerSerial_Target 키를 찾을 수 없습니다.   n64PlayerSerial : " + n64PlayerSerial_Target);
			return;
		}

		pPick.SwapAndUpdateUI(pTarget);
	}

	public void UpdateUI()
	{
		foreach(KeyValuePair<long, UpdateUI_TeamLineup> pair in m_dicUpdateUI)
		{
			pair.Value.UpdateUI();
		}
	}

	private void Awake()
	{
		appLog.Log("TeamLineUp Awake");
		InitializeUI();
	}

	private void Start()
	{
		appLog.Log("TeamLineUp Start");		// 11.26 wordl nations cup
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			UITopStateIcon.UIHelpType = eUIHelpType.Help_WorldNationsCup;
			dataLinkBase pDataTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Worldcup_Time);
		
			IBaseData pData = pDataTable.GetData(3);
			
			if (null != pData)
			{
				appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
				if (null == pMainData)
				{
					appLog.Log("pMainData가 없다.");
					return;
				}
				T_stSeasonInfo season = pMainData.GetCurrentSeasonInfo();

				System.DateTime tmToday = System.DateTime.Now;
				T_MINIDATETIME curMini;
				T_MINIDATETIME.Datetime2Minidate(ref tmToday, out curMini);
				curMini = pMainData.GetServer(curMini);

				hdWorldcupTime pWorldcupTime = (hdWorldcupTime)pData;
				T_MINIDATETIME tStart = T_MINIDATETIME.DateAdd(season.m_timeCreated, pWorldcupTime.m_usStartDay, 0, 0, 0, 0);
				string[] strStartTimeArr = pWorldcupTime.m_strStartTime.Split(':');
				tStart.SetnHour(System.Convert.ToUInt32(strStartTimeArr[0]));
				tStart.SetnMinute(System.Convert.ToUInt32(strStartTimeArr[1]));

				T_MINIDATETIME tEnd = T_MINIDATETIME.DateAdd(season.m_timeCreated, pWorldcupTime.m_usEndDay, 0, 0, 0, 0);
				string[] strEndTimeArr = pWorldcupTime.m_strEndTime.Split(':');
				tEnd.SetnHour(System.Convert.ToUInt32(strEndTimeArr[0]));
				tEnd.SetnMinute(System.Convert.ToUInt32(strEndTimeArr[1]));
				
				if (tStart <= curMini && curMini < tEnd)
				{
					m_pWncTopNaviBase.GetItem()[4].GetComponentInChildren<UILabel>().color = new Color(1, 1, 0);				
					GameObject gobNaviLabel = m_pWncTopNaviBase.GetItem()[4].GetComponentInChildren<UILabel>().gameObject;					
					appLog.LogError("inTangent : " + m_pNaniTextAni.GetComponent<TweenScale>().animationCurve.keys[1].inTangent);
					gobNaviLabel.AddComponent<TweenScale>();					
					gobNaviLabel.GetComponent<TweenScale>().from = new Vector3(17f, 17f, 1f);
					gobNaviLabel.GetComponent<TweenScale>().to = new Vector3(30f, 30f, 1f);
					gobNaviLabel.GetComponent<TweenScale>().delay = 1f;
					gobNaviLabel.GetComponent<TweenScale>().duration = 2f;
					gobNaviLabel.GetComponent<TweenScale>().style = UITweener.Style.Loop;
					gobNaviLabel.GetComponent<TweenScale>().animationCurve = m_pNaniTextAni.GetComponent<TweenScale>().animationCurve;		
					gobNaviLabel.GetComponent<TweenScale>().Reset();
					gobNaviLabel.GetComponent<TweenScale>().enabled = true;
				}
				else
				{
					m_pWncTopNaviBase.GetItem()[4].GetComponent<SendMessage>().gobEventTarget = gameObject;
					m_pWncTopNaviBase.GetItem()[4].GetComponent<SendMessage>().strMethodName = "OnClickSelectPlayerOverTime";
				}
					
				string strFirstPlayerSelect = appConfig.GetConfig(appConfig.E_ConfigType.WorldNationsCup_SelectPlayerTutorial);
				appLog.LogError("strFirstPlayerSelect : " + strFirstPlayerSelect);
				
				bFirstPlayerSelect = !string.IsNullOrEmpty(strFirstPlayerSelect) && System.Convert.ToInt32(strFirstPlayerSelect) == 1 ? true : false;
				if (!bFirstPlayerSelect)
				{
					StartCoroutine(PlayerSelectHelp());
				}
			}
		}
		else
		{
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.CheckContractRetirePlayerPopup();
			UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_Squad;
		}
		
		OnCheckSquadClick();
	}

	private void TopRelocationEnd()
	{
		if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}
	
	private void OnClickSelectPlayerOverTime()
	{
		appLog.Log("OnClickSelectPlayerOverTime");
		appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.Log("pMainData가 없다.");
			return;
		}
		
		dataLinkBase pDataTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Worldcup_Time);
		
		IBaseData pData = pDataTable.GetData(3);

		if (null != pData)
		{
			hdWorldcupTime pWorldcupTime = (hdWorldcupTime)pData;
			
			T_MINIDATETIME tmCreated = pMainData.GetCurrentSeasonInfo().m_timeCreated;
			
			T_MINIDATETIME tmStart = T_MINIDATETIME.DateAdd(tmCreated, pWorldcupTime.m_usStartDay, 0, 0, 0, 0);
			tmStart = pMainData.GetLocalMinidate(tmStart);
			string [] strStartTimeArr = pWorldcupTime.m_strStartTime.Split(':');
			tmStart.SetnHour(System.Convert.ToUInt32(strStartTimeArr[0]));
			tmStart.SetnMinute(System.Convert.ToUInt32(strStartTimeArr[1]));

			T_MINIDATETIME tmEnd = T_MINIDATETIME.DateAdd(tmCreated, pWorldcupTime.m_usEndDay, 0, 0, 0, 0);
			tmEnd = pMainData.GetLocalMinidate(tmEnd);
			string [] strEndTimeArr = pWorldcupTime.m_strEndTime.Split(':');
			tmEnd.SetnHour(System.Convert.ToUInt32(strEndTimeArr[0]));
			tmEnd.SetnMinute(System.Convert.ToUInt32(strEndTimeArr[1]));

			tmCreated = pMainData.GetLocalMinidate(tmCreated);
			int nStartDayDiff = (int)T_MINIDATETIME.DateDiff("d", tmStart, tmCreated) + 1;
			int nEndDayDiff = (int)T_MINIDATETIME.DateDiff("d", tmEnd, tmCreated) + 1;
			string strStartTime = string.Format("{0:D2}:{1:D2}", tmStart.GetnHour(), tmStart.GetnMinute());
			string strEndTime = string.Format("{0:D2}:{1:D2}", tmEnd.GetnHour(), tmEnd.GetnMinute());

			string strPopUpMessage = UIDefineInfo.GetStringLocalizing("$KeyString:UI_World_pop_12");
			strPopUpMessage = string.Format(strPopUpMessage, new object[]{nStartDayDiff, strStartTime, nEndDayDiff, strEndTime});
			appLog.LogError(string.Format("시즌 {0}일차 {1} ~ {2}일차 {3}", new object[]{nStartDayDiff, strStartTime, nEndDayDiff, strEndTime}));

			strPopUpMessage = string.Format("{0}\n[ffff00]{1}\n{2}", 
				"$KeyString:UI_World_select_1", 
				"$KeyString:UI_World_pop_13", 
				strPopUpMessage);
				
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strPopUpMessage, null, string.Empty
																, null, string.Empty
																, E_EffectSoundType.AlertAlarm, string.Empty);
		}
	}
	
	private IEnumerator PlayerSelectHelp()
	{
		yield return null;
		bFirstPlayerSelect = true;
		appConfig.SetConfig(appConfig.E_ConfigType.WorldNationsCup_SelectPlayerTutorial, "1");
		Vector3 vec3orisize = m_pWncTopNaviBase.GetItem()[4].GetComponent<BoxCollider>().size;
		m_pWncTopNaviBase.GetItem()[4].GetComponent<BoxCollider>().size = new Vector3(0, -30, 0) + vec3orisize;
		utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_WorldNationsCup_PlayerSelect, null, null, null);
		m_pWncTopNaviBase.GetItem()[4].GetComponent<BoxCollider>().size = vec3orisize;
	}

	static void OnCheckSquadClick()
	{
#if UNITY_ANDROID
		if (Application.platform == RuntimePlatform.Android)
		{
			AndroidManagerTALDAVEX.On_squad_click();
		}
#endif
	}

	void Update()
	{
		if (utilSingleTon<UITutorialMgr>.Instance.m_bMakeTutorialPage == false && (int)utilSingleTon<appUIMgr>.Instance.TutorialTypeIndex <= 13)
		{
			utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_03_02_PlayerManage_PlayerItem_Select);
			if (null == utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo))
			{
				utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_03_05_PlayerManage_Position_Select);
			}
		}

		if (Input.GetKeyDown(KeyCode.Escape))
        {		
			if (utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
			{
				GameObject gobFormationPopup = GameObject.Find("pnl_FormationPopup(Clone)");
				if (null != gobFormationPopup)
				{					
					return;	
				}
				
				GameObject gobPlayerExtention = GameObject.Find("pfb_PlayerExtention_Team");
				if (null != gobPlayerExtention)
				{					
					Destroy(gobPlayerExtention);	
					return;	
				}
				
				GameObject gobCoachUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach);
				if (null != gobCoachUI)
				{							
					gobCoachUI.GetComponent<Coach>().CloseButtonClicked();
					return;
				}
					
				
				GameObject slotObj = GameObject.Find("pfb_Popup_PlayerSelect(Clone)");
				if (null != slotObj)
				{
					UIPopup_PlayerSelect comSelectPop = slotObj.GetComponent<UIPopup_PlayerSelect>();
					if (null != comSelectPop)
					{
                        comSelectPop.ClosePopupUI();
					}
					return;
				}
				
				GameObject gobDetailInfo = GameObject.Find("pnl_DetailInfo(Clone)");
				if (null != gobDetailInfo)
				{					
					return;	
				}
				
				if (null != m_comSelectPlayer)
				{
                    DestroyImmediate(m_comSelectPlayer.gameObject);
					return;
				}
				
				BackButtonClick();
            }
		}

	}

	private void InitializeUI()
	{
		appLog.Log("TeamLineUp - InitiializeUI");
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Tactics, gameObject, true, true);

		// 11.26월드컵 부분 추가..
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			m_ulTitle.text = "$KeyString:UI_TeamInformation_info_34";
			m_pWncTopNaviBase.gameObject.SetActive(true);
			m_pNormalTopNavi.SetActive(false);
		}
		else
		{
			m_pWncTopNaviBase.gameObject.SetActive(false);
			m_pNormalTopNavi.SetActive(true);
		}
		
		m_listRemovePlayer = new List<GameObject>();
		
		m_pPlayerData = (appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
		if (null == m_pPlayerData)
		{
			appLog.LogError("선수 정보 얻어오기 실패");
			return;
		}

		if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
		{
			if (!ResetMatchData())
			{
				return;
			}
		}


		comBottomMenu.SetData(this);
		Init_TeamMembers();

		appCommon.appDataTeamBasic pTeamBasic = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
		if (null == pTeamBasic)
		{
			appLog.LogError("appDataTeamBasic를 볼러올수 없습니다.");
			return;
		}

		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			comEmblem.gameObject.SetActive(false);
			m_tfbWncNation.gameObject.SetActive(true);
			m_tfbWncNation.SetTextureRuntime(UIDefineInfo.GetNation(utilSingleTon<WncMgr>.Instance.m_wMyWncNation));
		}
		else
		{
			comEmblem.gameObject.SetActive(true);
			m_tfbWncNation.gameObject.SetActive(false);
			comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeamBasic.m_stTeamBasic.m_indexEmblem));
		}

		// 360 DestroyUI부분 수정..
		if (null == comTeamLineUpFormationMain)
		{
			GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineUpFormationMain", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			GameObject pChildObj = NGUITools.AddChild(gobFormationPanel, pObj);
			comTeamLineUpFormationMain = pChildObj.GetComponent<TeamLineUpFormationMain>();
			pChildObj.SetActive(true);
		}

		Init_Formation();
		
		// 11.26
		if (!utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			// 팀컬러 할당..
			Transform TeamColorObj = comTeamLineUpFormationMain.gameObject.transform.FindChild(("obj_TeamColor"));
			if (null == TeamColorObj)
			{
				appLog.LogError("TeamLineUp.NaviBtnClicked: Missing gameobject [obj_TeamColor]");
				return;
			}

			// 팀컬러 레이블 얻어옴..
			Transform TeamColorValue1ObjTf = TeamColorObj.FindChild("lbl_Item01Value");
			Transform TeamColorValue2ObjTf = TeamColorObj.FindChild("lbl_Item02Value");

			if (null == TeamColorValue1ObjTf || null == TeamColorValue2ObjTf)
			{
				appLog.LogError(string.Format("TeamLineUp.NaviBtnClicked: Missing Label!! lbl_Item01Value {0}, lbl_Item02Value {1}", 
						TeamColorValue1ObjTf,
						TeamColorValue2ObjTf));
	
				return;
			}

			// 팀컬러에서 레이블 얻어옴..
			UILabel TeamColorValue1 = TeamColorValue1ObjTf.GetComponent<UILabel>();
			UILabel TeamColorValue2 = TeamColorValue2ObjTf.GetComponent<UILabel>();

			// 팀컬러 설정
			TeamColorValue1.text = "         -";
			TeamColorValue2.text = "         -";

			if(null == comTeamColorMain && !utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
			{
				GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineupTeamColorVer2", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
				GameObject pChildObj = NGUITools.AddChild(gobTeamColorPanel, pObj);
				comTeamColorMain = pChildObj.GetComponent<TeamLineUpTeamColor>();
			}

			// 팀컬러 패널 세팅..
			if(null != comTeamColorMain)
				comTeamColorMain.SetData();

			if(m_pPlayerData.m_listTeamColorToSend.Count >= 1)
			{
				hdTeamColor pTeamColor = (hdTeamColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamColor, m_pPlayerData.m_listTeamColorToSend[0]);
				TeamColorValue1.text = string.Format("{0} {1}", TeamLineUpTeamColor.GetTeamColorName(pTeamColor), pTeamColor.m_strGrade);
			}

			if(m_pPlayerData.m_listTeamColorToSend.Count >= 2)
			{
				hdTeamColor pTeamColor = (hdTeamColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamColor, m_pPlayerData.m_listTeamColorToSend[1]);
				TeamColorValue2.text = string.Format("{0} {1}", TeamLineUpTeamColor.GetTeamColorName(pTeamColor), pTeamColor.m_strGrade);
			}
		}
	}

	//-------------------------------------------------------------------------------
	private bool ResetMatchData ()
	{
		m_pPlayerData.ClearAll(false);	
		int	nMyTeam = utilSingleTon<MatchDataMgr>.Instance.m_eHometownType == E_HometownType.Home ? 0 : 1;
		S_MatchTeam [] stMatchTeam = utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam;
		if (stMatchTeam == null)
		{
			return false;
		}
		appDataPlayer pPlayerData = utilSingleTon<appDataMgr>.Instance.m_pPlayerData;
		pPlayerData.DicPlayerInfo.Clear();

		S_RecordHistory stRecord = utilSingleTon<MatchDataMgr>.Instance.m_RecordHistory;
		if (stRecord == null)
		{
			return	false;
		}
		appLog.LogError(stRecord.m_fTime);
		List<byte> ltIdx = new List<byte>();

		
		int nIdx = (int)eLocationPlayer.SUB_1;
		// 18명 카드 중복 체크
		for (int i = 0; i < MatchDefine.con_iMatchPlayers; ++i)
		{
			ltIdx.Add((byte)i);
		}
		// 선발 추출.
		for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
		{
			S_Position	stLocation	= stMatchTeam[nMyTeam].m_stFormation.GetLocaction((byte)i);
			int	nOriginalIdx	= stLocation.OriginalIdx;
			T_stPlayerInfo	stPlayerInfo	= MatchUtil.ConvertPlayerInfoClientToServer(stMatchTeam[nMyTeam].m_stPlayerInfo[nOriginalIdx], stRecord.m_Player[nMyTeam, nOriginalIdx]);
			stPlayerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
			stPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition = (ePositionPlayer)UIDefineInfo.ConvertBestPosition(stPlayerInfo.m_stPosition);
			stPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility(stPlayerInfo.m_stAbility, stPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_START);
			stPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer = (eLocationPlayer)(stLocation.Location);
			
			if (stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == 0)
			{
				pPlayerData.SetTemp();
				stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer = pPlayerData.GetTemp();
			}
			pPlayerData.DicPlayerInfo.Add(stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, stPlayerInfo);
			foreach(byte delIdx in ltIdx)
			{
				if (delIdx == nOriginalIdx)
				{
					ltIdx.Remove(delIdx);
					break;
				}
			}
		}
		
		// 후보 추출..
		for (int i = 0; i < MatchDefine.con_iSubstitutePlayers; ++i)
		{
			S_Position	stLocaction = new S_Position(ltIdx[i], (byte)nIdx);
			T_stPlayerInfo	stPlayerInfo = MatchUtil.ConvertPlayerInfoClientToServer(stMatchTeam[nMyTeam].m_stPlayerInfo[stLocaction.OriginalIdx], stRecord.m_Player[nMyTeam, stLocaction.OriginalIdx]);
			stPlayerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
			stPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition = (ePositionPlayer)UIDefineInfo.ConvertBestPosition(stPlayerInfo.m_stPosition);
			stPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility(stPlayerInfo.m_stAbility, stPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_START);
			stPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer = (eLocationPlayer)nIdx;

			if (stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == 0)
			{
				pPlayerData.SetTemp();
				stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer = pPlayerData.GetTemp();
			}
			pPlayerData.DicPlayerInfo.Add(stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, stPlayerInfo);

			++nIdx;
		}
		
		if (pPlayerData == null)
		{
			appLog.LogError("선수 정보 얻어오기 실패");
			return	false;
		}

		m_pPlayerData = pPlayerData;
		
		MakeMatchData();
		return true;
	}

	public void Init_TeamMembers()
	{
		appLog.Log("Init_TeamMembers");
		int nCount = 0;
		appLog.Log( m_pPlayerData.DicPlayerInfo.Count );
		appLog.Log( m_pPlayerData.DicPlayerInfo.Values.Count );

		m_lstPlayerItemList.Clear();

		foreach(GameObject goMember in m_lstTeamMember)
		{
			Destroy(goMember);
		}

		m_lstTeamMember.Clear();

		foreach (T_stPlayerInfo pPlayerInfo in m_pPlayerData.DicPlayerInfo.Values.ToList())
		{
			appLog.Log(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName +  " m_serialPlayer : " + pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + " m_indexLicensePlayer : " + pPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer);
			if (eTeamLineupPlayerKind != pPlayerInfo.m_ePlayerKind)
			{
				continue;
			}

			UpdateUI_TeamLineup pUpdateUI;
			if (!m_dicUpdateUI.TryGetValue(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, out pUpdateUI))
			{
				pUpdateUI = new UpdateUI_TeamLineup();
				pUpdateUI.n64PlayerSerial = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
				m_dicUpdateUI.Add(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, pUpdateUI);
			}

			++nCount;
		}
	}

	public void Clear_TeamMembers()
	{
		appLog.LogWarning("Clear_TeamMembers");
		for (int i = 0; i < m_lstPlayerItemList.Count; ++i)
		{
			Destroy(m_lstPlayerItemList[i].transform.parent.gameObject);
		}

		m_lstPlayerItemList.Clear();
		m_dicUpdateUI.Clear();
	}

	public void Init_Formation()
	{
		comTeamLineUpFormationMain.comFormationTop11Object.Init();
		comTeamLineUpFormationMain.comFormationSubObject.Init();
		int nTop11 = 0;
		int nSub = 0;
		UpdateUI_TeamLineup pUpdateUI;
		foreach(var pair in m_pPlayerData.m_dicPlayerTactics)
		{
			if(pair.Value.m_serialPlayer != 0)
			{			
				T_stPlayerInfo pPlayerInfo;
				if (!m_pPlayerData.DicPlayerInfo.TryGetValue(pair.Value.m_serialPlayer, out pPlayerInfo))
				{
					appLog.Log("m_pPlayerData.m_dicPlayerInfo 에서 선수를 찾을 수 없습니다.   m_serialPlayer : " + pair.Value.m_serialPlayer);
					continue;
				}
				
				switch (GetLocationType(pair.Value.m_eLocation))
				{
				case E_LocationType.TOP11:
					{
						GameObject pObj = comTeamLineUpFormationMain.comFormationTop11Object.listGobTop11[nTop11];
						pObj.SetActive(true);
						pObj.transform.localPosition = FormationBase.GetLoctionPos(pair.Value.m_eLocation);
						PlayerInfoSmall pPlayerInfoSmall = pObj.GetComponent<PlayerInfoSmall>();
						pPlayerInfoSmall.SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
						pObj.SetActive(true);
						
						if (!m_dicUpdateUI.TryGetValue(pair.Value.m_serialPlayer, out pUpdateUI))
						{
							appLog.LogError("m_dicUpdateUI에서 PLAYERSERIAL 키를 찾을 수 없습니다.   n64PlayerSerial : " + pair.Value.m_serialPlayer);
						}
						
						pUpdateUI.comPlayerInfoSmall = pObj.GetComponent<PlayerInfoSmall>();
						++nTop11;
					}
					break;
				case E_LocationType.SUB:
					{
						GameObject pObjTarget = comTeamLineUpFormationMain.comFormationSubObject.GetFormationBaseItem(pair.Value.m_eLocation);
						GameObject pObj = comTeamLineUpFormationMain.comFormationSubObject.listGobSub[nSub];
						pObj.SetActive(true);
						pObj.transform.localPosition = pObjTarget.transform.localPosition;
						PlayerInfoSmall pPlayerInfoSmall = pObj.GetComponent<PlayerInfoSmall>();
						pPlayerInfoSmall.SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
						pObj.SetActive(true);

						if (!m_dicUpdateUI.TryGetValue(pair.Value.m_serialPlayer, out pUpdateUI))
						{
							appLog.LogError("m_dicUpdateUI에서 PLAYERSERIAL 키를 찾을 수 없습니다.   n64PlayerSerial : " + pair.Value.m_serialPlayer);
						}
						
						pUpdateUI.comPlayerInfoSmall = pPlayerInfoSmall;
						++nSub;
					}
					break;
				case E_LocationType.ETC:
					appLog.Log(theManagerBaseData.Instance.Method.ToLocal(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName) + " : RES선수아이템 생성~");
					continue;
				default:
					appLog.LogError("선수아이템 추가 : E_LocationType값이 이상함 ");
					continue;
				}
			}
			else
			{
				appLog.Log("m_pPlayerData.m_dicPlayerInfo 에서 선수를 찾을 수 없습니다.   m_serialPlayer : " + pair.Value.m_serialPlayer);
			}
		}
		UpdateUI_TeamWork();
	}
	
	public void Init_Strategy()
	{
		comTeamLineUpStrategy.GetTeamStrategyComponent();
	}

	public void Init_PlayerSelect()
	{
		comTeamLineUpPlayerSelectMain.Init();
	}

	public E_LocationType GetLocationType(eLocationPlayer eLocation)
	{
		switch(eLocation)
		{
		case eLocationPlayer.LOC_START:
		case eLocationPlayer.LOC_DL:
		case eLocationPlayer.LOC_DCL:
		case eLocationPlayer.LOC_DCC:
		case eLocationPlayer.LOC_DCR:			
		case eLocationPlayer.LOC_DR:			
		case eLocationPlayer.LOC_DML:			
		case eLocationPlayer.LOC_DMCL:			
		case eLocationPlayer.LOC_DMCC:			
		case eLocationPlayer.LOC_DMCR:			
		case eLocationPlayer.LOC_DMR:			
		case eLocationPlayer.LOC_ML:			
		case eLocationPlayer.LOC_MCL:			
		case eLocationPlayer.LOC_MCC:			
		case eLocationPlayer.LOC_MCR:			
		case eLocationPlayer.LOC_MR:			
		case eLocationPlayer.LOC_AML:			
		case eLocationPlayer.LOC_AMCL:			
		case eLocationPlayer.LOC_AMCC:			
		case eLocationPlayer.LOC_AMCR:			
		case eLocationPlayer.LOC_AMR:			
		case eLocationPlayer.LOC_FL:			
		case eLocationPlayer.LOC_FCL:			
		case eLocationPlayer.LOC_FCC:			
		case eLocationPlayer.LOC_FCR:			
		case eLocationPlayer.LOC_FR:
			{
				return E_LocationType.TOP11;
			}
		case eLocationPlayer.SUB_1:							
		case eLocationPlayer.SUB_2:							
		case eLocationPlayer.SUB_3:							
		case eLocationPlayer.SUB_4:							
		case eLocationPlayer.SUB_5:							
		case eLocationPlayer.SUB_6:							
		case eLocationPlayer.SUB_7:
			{
				return E_LocationType.SUB;
			}
		case eLocationPlayer.LOC_NONE:
			{
				return E_LocationType.ETC;
			}
		default:
			{
				return E_LocationType.End;
			}
		}
	}

	private void OnDestroy()
	{
		appLog.Log("TeamLineUp OnDestroy");
		if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
		{
			utilSingleTon<MatchDataMgr>.Instance.ClearData();
		}
		m_pPlayerData.ClearTeamLineup();
		appLog.Log("m_pPlayerData : " + m_pPlayerData.m_dicPlayerTactics.Count());
		appLog.Log("TeamLineUp - DestroyUI");
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.Tactics);
	}

	public void SetPlayerInfo(T_stPlayerInfo playInfo, Vector3 pos, bool IsDetail, GameObject gobSelectItem)
	{
		GameObject pPlayer = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		GameObject Player = NGUITools.AddChild(gobMainObject, pPlayer);
		Player.transform.localPosition = pos;
		m_comSelectPlayer = Player.GetComponent<CreatePlayerInfoUI>();
		m_comSelectPlayer.SetData(playInfo, IsDetail, gobSelectItem, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
		Player.SetActive(true);
	}

	public void UpdateSelectItemUI()
	{
		if (null != m_comSelectPlayer.m_gobSelectItem)
		{
			m_comSelectPlayer.m_gobSelectItem.transform.GetChild(0).GetComponent<TeamMembersItem>().UpdateUI();
		}
	}

	public void UpdateUI_TeamMembersTopLeft()
	{
		// 포메이션화면 인원수 보여주는 곳 갱신..
		if (eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_1)
		{
			comTopBtnBG1.spriteName = "List_Tit_Blue";
			comTopBtnBG2.spriteName = "List_Tit_Txtbg";
		}
		else if (eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_2)
		{
			comTopBtnBG2.spriteName = "List_Tit_Blue";
			comTopBtnBG1.spriteName = "List_Tit_Txtbg";
		}

		UpdateUI_TeamMembersTopLeft_Value();
	}
	
	public void UpdateUI_TeamMembersTopLeft_Value()
	{
		int nCountKind_1 = 0;
		int nCountKind_2 = 0;

		foreach (T_stPlayerInfo pPlayerInfo in m_pPlayerData.DicPlayerInfo.Values.ToList())
		{
			if ((0 < pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer) && (0 < pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer))
			{
				if (pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_1)
				{
					++nCountKind_1;
				}
				else if (pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_2)
				{
					++nCountKind_2;
				}
			}
		}

		comTopBtnValue1.text = nCountKind_1.ToString();
		comTopBtnValue2.text = nCountKind_2.ToString();

		appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			comPlayerCount.text = string.Format("{0}/50", nCountKind_1 + nCountKind_2);
		}
		else
		{
			comPlayerCount.text = string.Format("{0}/{1}", (nCountKind_1 + nCountKind_2), pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount);			
		}
	}

	public void ChangeKind()
	{
	}

	public void RemovePlayer(long serialPlayer)
	{
		appLog.Log("전 길이 : " + m_listRemovePlayer.Count.ToString() + "   " + m_pPlayerData.DicPlayerInfo.ContainsKey(serialPlayer));
		if (m_pPlayerData.DicPlayerInfo.ContainsKey(serialPlayer))
		{
			m_pPlayerData.DicPlayerInfo.Remove(serialPlayer);
		}

		foreach(GameObject item in m_listRemovePlayer)
		{
			appLog.Log("검사중");
			CreatePlayerInfoUI comCreatePlayerInfoUI = item.GetComponent<CreatePlayerInfoUI>();
			if (null != comCreatePlayerInfoUI)
			{
				appLog.Log("comCreatePlayerInfoUI 검사중");
				if (serialPlayer == comCreatePlayerInfoUI.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
				{
					appLog.Log("발견");
					comCreatePlayerInfoUI.RemovePlayerItem();
					m_listRemovePlayer.Remove(item);
					break;
				}
			}
		}
		appLog.Log("후 길이 : " + m_listRemovePlayer.Count.ToString() + "   " + m_pPlayerData.DicPlayerInfo.ContainsKey(serialPlayer));
		UpdateUI_TeamMembersTopLeft_Value();
	}

	public void TeamMemberListReposition()
	{
	}

	public void BackButtonClick()
	{
		appDataPlayer pPlayerData = (appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
		if (null == pPlayerData)
		{
			appLog.LogError("선수 정보 얻어오기 실패");
			return;
		}
		
		bool bFormationResult = pPlayerData.FormationCompare();
		if(bFormationResult)
		{
			bFormationResult = pPlayerData.TacticsTeamCompare();
		}
		appLog.LogWarning("저장비교결과 : " + bFormationResult);
		
		if (!bFormationResult)
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty
												, "$KeyString:UI_Pop_memory_1", gameObject, "SaveBtnClicked"
												, gameObject, "BackChangeScene", null, string.Empty
												, string.Empty, string.Empty);
		}	
		else
		{
			if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup 
				&& null != m_pWncSelectPlayerObj
				&& m_pWncSelectPlayerObj.GetComponent<WncSelectPlayer>().m_pSearchedList.SelectPlayerCompare())
			{
				m_pWncSelectPlayerObj.GetComponent<WncSelectPlayer>().m_pSearchedList.ShowPopup(WncSelectPlayerSearchedList.eSelectPlayerSaveType.Back_Save);
			}
			else
			{
				BackChangeScene();
			}
		}
	}

	private void BackChangeScene()
	{
		if (utilSingleTon<WorldTourDataMgr>.Instance.m_bWorldTourToTactics == true)
		{
			utilSingleTon<WorldTourDataMgr>.Instance.m_bWorldTourToTactics = false;
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
			CLoadScene loadScene = CLoadScene.Allocator(eUIType.WorldTour);
			loadScene.ChangeScene();
		}
		else if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)			// 수정 World Nations Cup
		{
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
			CLoadScene pLoadScene = CLoadScene.Allocator(eUIType.WorldNationsCup);
			pLoadScene.ChangeScene();
		}
		else
		{
			ChangeScene_T changeSceneLoadingPage = transform.gameObject.AddComponent<ChangeScene_T>();
			if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Basic)
			{
				changeSceneLoadingPage.ChangeSceneWithLoadingPage(eUIType.MainRobby);
			}
			else if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
			{
				changeSceneLoadingPage.ChangeSceneWithLoadingPage(eUIType.Match);
			}
			else
			{
				appLog.LogError("어디로 가야하오...");
			}
		}
	}

	private void SaveBtnClicked()
	{
		if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
		{
			SaveFormation();
			SaveDetailTactics();
			SaveRollInfo();
			return;
		}

		UIDefineInfo.AddLoadingPage(5.0f);

		appCommon.appDataLogin pLoginDataP = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (null == pLoginDataP)
		{
			utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "button1_Click::로그인서버 정보 얻어오기 실패\n");
			return;
		}

		if (null == comTeamColorMain && !utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)		// 수정 World Nations Cup
		{
			GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineupTeamColorVer2", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			GameObject pChildObj = NGUITools.AddChild(gobTeamColorPanel, pObj);
			comTeamColorMain = pChildObj.GetComponent<TeamLineUpTeamColor>();
		}

		// 팀컬러 패널 세팅..
		if(null != comTeamColorMain)
		{
			comTeamColorMain.SetData();
		}

		CPT_PLAYER_UB_RQ_TEAM_COLOR_SET pPlayerTeamColor = new CPT_PLAYER_UB_RQ_TEAM_COLOR_SET();
		pPlayerTeamColor.m_keyRoute = pLoginDataP.m_serialUser;
		foreach(ushort item in m_pPlayerData.m_listTeamColorToSend)
		{
			pPlayerTeamColor.m_vecProtoTeamColor.Add(item);
			appLog.Log("팀컬러 저장 패킷 만들고 있다 : 팀컬러 인덱스 " + item);
		}
		theAppMain.Instance.m_client.Send2Server(pPlayerTeamColor, SERVER_TYPE.SERVER_Lobby);
		long serialTeam = 0;
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)						// 수정 World Nations Cup
		{
			serialTeam = utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
		}
		else
		{
			serialTeam = appMgr.appDataMgr.Instance.m_pLoginData.m_serialTeam;
		}
		CPT_TEAM_UB_RQ_TACTICS_UPDATE pTacticsChange = new CPT_TEAM_UB_RQ_TACTICS_UPDATE();
		pTacticsChange.m_keyRoute = pLoginDataP.m_serialUser;
		pTacticsChange.m_nTacticsIdx = 1;
		pTacticsChange.m_serialTeam = serialTeam;
		pTacticsChange.m_stTacticsTeam = m_pPlayerData.TacticsTeam;
		pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer.Clear();
		Dictionary<eLocationPlayer, T_stTacticsPlayer> dic = new Dictionary<eLocationPlayer, T_stTacticsPlayer>();
		foreach(var item in m_pPlayerData.m_dicPlayerTactics)
		{
			if (!dic.ContainsKey(item.Value.m_eLocation))
			{
				dic.Add(item.Value.m_eLocation, item.Value);
			}
            else
			{
				dic[item.Value.m_eLocation] = item.Value;
            }
		}
		for(eLocationPlayer location = eLocationPlayer.LOC_START; location < eLocationPlayer.LOC_END; location++)
		{
			T_stTacticsPlayer item;
			if (!dic.TryGetValue(location, out item))
			{
				item = new T_stTacticsPlayer();
				item.m_eLocation = location;
				item.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
			}
			else
			{
				if (item.m_serialPlayer <= -1L)
				{
					item.m_serialPlayer = -1L;
				}
			}
			pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer.Add(item);
		}
		for(eLocationPlayer location = eLocationPlayer.SUB_1; (int)location < 108; location++)
		{
			T_stTacticsPlayer item;
			if (!dic.TryGetValue(location, out item))
			{
				item = new T_stTacticsPlayer();
				item.m_eLocation = location;
				item.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
			}
			else
			{
				if (item.m_serialPlayer <= -1L)
				{
					item.m_serialPlayer = -1L;
				}
			}
			pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer.Add(item);
		}
		string strText = string.Empty;
		appLog.Log("=============== 선수포메이션 보내는 정보 sendPacket.m_stTacticsTeam.m_vecTacticsPlayer ==============");
		strText = "===============선수포메이션 보내는 정보==============";
		for(int i = 0; i < pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer.Length(); ++i)
		{
			T_stTacticsPlayer pTacticsPlayer = (T_stTacticsPlayer)pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer[i];

			appLog.LogWarning(pTacticsPlayer.m_serialPlayer + " : " + pTacticsPlayer.m_eLocation + " : ");

			strText += ("\n m_serialPlayer : " + pTacticsPlayer.m_serialPlayer + " m_eLocation : " + pTacticsPlayer.m_eLocation);
		}

		appLog.Log("===============팀전술 보내는 정보==============");
		appLog.Log("전술번호 : " + pTacticsChange.m_stTacticsTeam.m_indexTactics);
		appLog.Log("보내기정보 m_byTempo : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byTempo + 
													"  m_byWidth : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byWidth + 
													"  m_byPassDirectionWide : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byPassDirection +
													"  m_byDefenceLine : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byDefenceLine +
													"  m_byWasteTime : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byWasteTime +
													"  m_byOffsideTrap : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap);
		strText += ("\n\nn =============== 팀전술 보내는 정보 sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail ==============  \n m_byTempo : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byTempo + 
													"  \n m_byWidth : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byWidth + 
													"  \n m_byPassDirectionWide : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byPassDirection +
													"  \n m_byDefenceLine : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byDefenceLine +
													"  \n m_byWasteTime : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byWasteTime +
													"  \n m_byOffsideTrap : " + pTacticsChange.m_stTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap);
		appLog.Log("===============개인팀전술 보내는 정보==============");
		strText += ("\n\n\n =============== 개인팀전술 보내는 정보 sendPacket.m_stTacticsTeam.m_vecTacticsPlayer[index].m_stPlayerTacticsDetail ==============");

		for(int i = 0; i < pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer.Length(); ++i)
		{
			T_stTacticsPlayer pTacticsPlayer = (T_stTacticsPlayer)pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayer[i];

			appLog.LogWarning(pTacticsPlayer.m_serialPlayer + " : " + pTacticsPlayer.m_eLocation + " : " +
			                  "Dribble" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byDribble +
				              "LongShot" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byLongShot +
				              "PassType" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byPassType +
				              "ThroughPass" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byThroughPass +
				              "Cross" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byCross +
				              "Overlapping" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byOverlapping +
				              "Pressure" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byPressure +
				              "DefenceType" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byDefenceType +
				              "MarkingDistance" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byMarkingDistance);

			strText += ("\n\n m_serialPlayer : " + pTacticsPlayer.m_serialPlayer + " m_eLocation : " + pTacticsPlayer.m_eLocation + 
			            "\n Dribble" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byDribble +
			            "\n LongShot" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byLongShot +
			            "\n PassType" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byPassType +
			            "\n ThroughPass" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byThroughPass +
			            "\n Cross" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byCross +
			            "\n Overlapping" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byOverlapping +
			            "\n Pressure" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byPressure +
			            "\n DefenceType" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byDefenceType +
			            "\n MarkingDistance" + "="+ pTacticsPlayer.m_stPlayerTacticsDetail.byMarkingDistance);

		}

		pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayerRoll.Clear();
		List<long> ltPlayerSerial = new List<long>();
		foreach (var item in m_pPlayerData.m_dicTacticsPlayerRoll)
		{
			ltPlayerSerial.Clear();
			T_stTacticsPlayerRoll pSendPlayerRoll = new T_stTacticsPlayerRoll();
			pSendPlayerRoll.m_ePlayerTacticsRoll = item.Value.m_ePlayerTacticsRoll;
			for (int i = 0; i < item.Value.m_vecSerialPlayers.Length(); ++i)
			{
				ltPlayerSerial.Add((long)item.Value.m_vecSerialPlayers[i]);
			}
			
			foreach(long lPlayerSerial in ltPlayerSerial)
			{
				if (lPlayerSerial != 0)
				{
					pSendPlayerRoll.m_vecSerialPlayers.Add(lPlayerSerial);
				}
			}
	
			if (0 != pSendPlayerRoll.m_vecSerialPlayers.Length())
			{
				pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayerRoll.Add(pSendPlayerRoll);
			}

		}
		appLog.Log("===============선수지정 보내는 정보==============");
		strText += ("\n\n\n=============== 선수지정 보내는 정보 sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll[index].m_vecSerialPlayers[i] ==============");
		for(int i = 0; i < pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayerRoll.Length(); ++i)
		{
			T_stTacticsPlayerRoll pTacticsPlayerRoll = (T_stTacticsPlayerRoll)pTacticsChange.m_stTacticsTeam.m_vecTacticsPlayerRoll[i];
			
			appLog.Log("보내는 정보 타입 : " + pTacticsPlayerRoll.m_ePlayerTacticsRoll.ToString());

			for(int j = 0; j < pTacticsPlayerRoll.m_vecSerialPlayers.Length(); ++j)
			{
				appLog.Log("보내는 정보 선수시리얼넘버 : " + pTacticsPlayerRoll.m_vecSerialPlayers[j].ToString());
				strText = strText + "\n선수시리얼넘버 : " + pTacticsPlayerRoll.m_vecSerialPlayers[j].ToString();
			}
		}
		++m_pPlayerData.m_bySendPacketCount;

		appLog.Log("CPT_TEAM_UB_RQ_TACTICS_UPDATE 보냄 m_serialTeam : " + pTacticsChange.m_serialTeam + " m_keyRoute : " + pTacticsChange.m_keyRoute);
		theAppMain.Instance.m_client.Send2Server(pTacticsChange, SERVER_TYPE.SERVER_Lobby);

		strText = strText + " \n\n\n m_serialTeam : " + pTacticsChange.m_serialTeam + " m_keyRoute : " + pTacticsChange.m_keyRoute;
		appLog.Log(strText);

		dic.Clear();
		CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE pUniformChange = new CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE();
		pUniformChange.m_keyRoute = pLoginDataP.m_serialUser;

		byte byBeforeValue;
		foreach(KeyValuePair<byte, T_stPlayerInfo> item in m_pPlayerData.m_dicPlayerInfoBacknumber)
		{
			appLog.LogWarning("m_byUniformNumber : " + item.Value.m_byUniformNumber + ",  m_serialPlayer : " + item.Value.m_stPlayerInfoBasic.m_serialPlayer + ",  m_strPlayerName : " + item.Value.m_stPlayerInfoBasic.m_strPlayerName);
			if (m_pPlayerData.m_dicPlayerInfoBacknumberOriginal.TryGetValue(item.Value.m_stPlayerInfoBasic.m_serialPlayer, out byBeforeValue))
			{
				if (byBeforeValue == item.Value.m_byUniformNumber)
				{
					continue;
				}
			}
			T_stPlayerUniformNumber stUniformNumber = new T_stPlayerUniformNumber();
			stUniformNumber.m_byUniformNumber = item.Value.m_byUniformNumber;
			stUniformNumber.m_serialPlayer = item.Value.m_stPlayerInfoBasic.m_serialPlayer;
			appLog.Log("ADD !! m_byUniformNumber : " + item.Value.m_byUniformNumber + ",  m_serialPlayer : " + item.Value.m_stPlayerInfoBasic.m_serialPlayer + ",  m_strPlayerName : " + item.Value.m_stPlayerInfoBasic.m_strPlayerName);

			pUniformChange.m_vecPlayerUniformNumber.Add(stUniformNumber);
		}

		if (0 < pUniformChange.m_vecPlayerUniformNumber.Length())
		{	
			appLog.Log("CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE 보냄 : " + pUniformChange.m_vecPlayerUniformNumber.Length());
			++m_pPlayerData.m_bySendPacketCount;			
			
			theAppMain.Instance.m_client.Send2Server(pUniformChange, SERVER_TYPE.SERVER_Lobby);
		}
	}

	public void OKBtnClicked()
	{
		appLog.Log("OkBtnClicked");
		
		// 11.26 World Nations Cup
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup && null != utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer)
		{
			appCommon.appDataMain pMainData = (appCommon.appDataMain) netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (null != pMainData)
			{
				double nDiffSec = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate__Entry_Control.m_dateEnd);
				
				if (nDiffSec <= 0)
				{
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI(gameObject, string.Empty
													, "$KeyString:UI_World_select_1", null, string.Empty
													, null, string.Empty
													, E_EffectSoundType.AlertAlarm, string.Empty);
					return;
				}

				utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.OnClickOKBtn();
			}
		}	
	}
	
	private void SelectPlayerBtnClicked()
	{
		// 11.26 World Nations Cup
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.OnClickSelectPlayerBtn();
		}
	}

	//자동 위치설정
	private void ClickAutoLocation()
	{
		StartCoroutine(ClickAuto());
	}
	//360 Auto부분 수정..
	List<T_stPlayerInfo>	listableAutoList		= new List<T_stPlayerInfo>();
	Dictionary<eLocationPlayer, long>	dic18		= new Dictionary<eLocationPlayer, long>();
	public List<T_stPlayerInfo> listAutoList        = new List<T_stPlayerInfo>();
	
	private IEnumerator ClickAuto()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);

		int     nSearchCount		= 0;
		int     nSearchMax          = 15;
		float   fAbilityWeight      = 1f;
		float	fStaminaDefault		= 1f;
		float	fStaminaWeight		= 1f;
		float	fSatisfactionDefault= 1f;
		float	fSatisfactionWeight = 1f;
		float   fPosition           = 1f;
		float   fPositionRelation   = 1f;
		float   fPositionDiscord    = 1f;
		if(utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Tactics_AutoFormation, 0) != null)
		{
			hdTactcis_AutoFormation hdAuto = (hdTactcis_AutoFormation)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Tactics_AutoFormation, 0);
			fAbilityWeight      = hdAuto.m_fAbilityWeight;
			fStaminaDefault     = hdAuto.m_fStaminaDefault;
			fStaminaWeight      = hdAuto.m_fStaminaWeight;
			fSatisfactionDefault= hdAuto.m_fSatisfactionDefault;
			fSatisfactionWeight= hdAuto.m_fSatisfactionWeight;
			fPosition           = hdAuto.m_fPosition;
			fPositionRelation   = hdAuto.m_fPositionRelation;
			fPositionDiscord    = hdAuto.m_fPositionDiscord;
		}
		appDataPlayer	 pPlayerData = (appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
		appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		listableAutoList.Clear();
		dic18.Clear();
		if (pPlayerData == null)
		{
			appLog.LogError("pPlayerData 없음.");
			yield break;
		}
		T_stPlayerInfo ListInData;
		foreach (T_stPlayerInfo currPlayerData in pPlayerData.DicPlayerInfo.Values)
		{
			++nSearchCount;
			if (nSearchCount > nSearchMax)
			{
				nSearchCount = 0;
				yield return null;
			}

			if (currPlayerData.m_ePlayerKind != ePlayerKind.ePlayerKind_1)
			{
				continue;
			}
			// 계약만료
			if (currPlayerData.m_nContractEndSeason < pMainData.GetSerialSeason())
			{
				continue;
			}
			if (currPlayerData.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Switch)
			{
				continue;
			}
			// 카드 3, 1장 부족
			if (3 <= currPlayerData.m_byYellowCardCount || 1 <= currPlayerData.m_byRedCardCount)
			{
				continue;
			}
			// 부상판류
			if (pMainData.GetServerMinidate() <= currPlayerData.m_stInjuryEndDate)
			{
				continue;
			}
			if (0 < currPlayerData.m_stPlayerInfoBasic.m_serialPlayer && 0 < currPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer)
			{
				hdLicensePlayer curlicensePlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, currPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer);
				ListInData = listableAutoList.Find(delegate(T_stPlayerInfo objA)
				{
					hdLicensePlayer listPlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, objA.m_stPlayerInfoBasic.m_indexLicensePlayer);
					if (null == listPlayer || null == curlicensePlayer)
					{
						return false;
					}
					if (listPlayer.m_indexOriginalPlayer == curlicensePlayer.m_indexOriginalPlayer)
					{
						return true;
					}
					return false;
				});
				if (null != ListInData)
				{
					float fAvgAbility = ListInData.m_stPlayerInfoBasic.m_fAvgAbility;
					float fFitness = PlayerFunction.GetPlayerStamina(ListInData, pMainData.GetServerMinidate());
					float fSatisfaction = PlayerFunction.GetPlayerSatisfaction(ListInData, pMainData.GetServerMinidate());

					float AABRate = fAvgAbility * fAbilityWeight *
						(fStaminaDefault + fFitness * fStaminaWeight + fSatisfactionDefault + fSatisfaction * fSatisfactionWeight);

					float fAvgAbilityB = currPlayerData.m_stPlayerInfoBasic.m_fAvgAbility;
					float fFitnessB = PlayerFunction.GetPlayerStamina(currPlayerData, pMainData.GetServerMinidate());
					float fSatisfactionB = PlayerFunction.GetPlayerSatisfaction(currPlayerData, pMainData.GetServerMinidate());

					float BABRate = fAvgAbilityB * fAbilityWeight *
						(fStaminaDefault + fFitnessB * fStaminaWeight + fSatisfactionDefault + fSatisfactionB * fSatisfactionWeight);

					if (AABRate >= BABRate)
					{
						continue;
					}
					listableAutoList.Remove(ListInData);
				}
			}
			T_stTacticsPlayer stTacticsPlayer;
			if (m_pPlayerData.m_dicPlayerTactics.TryGetValue(currPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out stTacticsPlayer))
			{
				currPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer = stTacticsPlayer.m_eLocation;
			}
			else
			{
				currPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer = eLocationPlayer.LOC_NONE;
			}
			listableAutoList.Add(currPlayerData);
		}
		
		if (MatchDefine.con_iMatchPlayers > listableAutoList.Count)
		{
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty
															, "$KeyString:UI_Autoselect_pop_2\n$KeyString:UI_Autoselect_pop_3", null, string.Empty
															, null, string.Empty
															, E_EffectSoundType.AlertAlarm, string.Empty);
			yield break;
		}
		
		++nSearchCount;
		if (nSearchCount > nSearchMax)
		{
			nSearchCount = 0;
			yield return null;
		}
		
		listableAutoList.Sort(delegate(T_stPlayerInfo objA, T_stPlayerInfo objB) 
		{
			float fAvgAbilityA = objA.m_stPlayerInfoBasic.m_fAvgAbility;
			float fFitnessA = PlayerFunction.GetPlayerStamina(objA, pMainData.GetServerMinidate());
			float fSatisfactionA = PlayerFunction.GetPlayerSatisfaction(objA, pMainData.GetServerMinidate());

			float AABRate = fAvgAbilityA * fAbilityWeight *
				(fStaminaDefault + fFitnessA * fStaminaWeight + fSatisfactionDefault + fSatisfactionA * fSatisfactionWeight);

			float fAvgAbilityB = objB.m_stPlayerInfoBasic.m_fAvgAbility;
			float fFitnessB = PlayerFunction.GetPlayerStamina(objB, pMainData.GetServerMinidate());
			float fSatisfactionB = PlayerFunction.GetPlayerSatisfaction(objB, pMainData.GetServerMinidate());

			float BABRate = fAvgAbilityB * fAbilityWeight *
				(fStaminaDefault + fFitnessB * fStaminaWeight + fSatisfactionDefault + fSatisfactionB * fSatisfactionWeight);

			if (AABRate > BABRate)
			{
				return -1;
			}
			else if (AABRate < BABRate)
			{
				return 1;
			}
			return 0;
		});

		if (comTeamLineUpFormationMain.isShowPlyers)
		{
			comTeamLineUpFormationMain.EndHidePlayersAni();
		}

		StartCoroutine(SetAutoLocation());
	}

	//360 팀라인업부분 정리..
	private IEnumerator SetAutoLocation()
	{
		int nSearchCount	= 0;
		int	nSearchMax		= 15;
		listAutoList.Clear();

		// 등록된 선수 전체 리스트 (18명 ..)
		Dictionary<eLocationPlayer, long> dic18copy = new Dictionary<eLocationPlayer, long>();
		foreach(var pair in m_pPlayerData.m_dicPlayerTactics)
		{
			++nSearchCount;
			if(nSearchCount > nSearchMax)
			{
                nSearchCount = 0;
                yield return null;
			}
			if(pair.Value.m_serialPlayer == 0)
			{
				yield break;
			}
			T_stPlayerInfo pPlayerInfo;
			if (!m_pPlayerData.DicPlayerInfo.TryGetValue(pair.Value.m_serialPlayer, out pPlayerInfo))
			{
				appLog.Log("m_pPlayerData.m_dicPlayerInfo 에서 선수를 찾을 수 없습니다.   m_serialPlayer : " + pair.Value.m_serialPlayer);
				continue;
			}
			switch(GetLocationType(pair.Value.m_eLocation))
			{
			case E_LocationType.TOP11:
				{
					dic18.Add(pair.Value.m_eLocation, pair.Value.m_serialPlayer);
					break;
				}
			case E_LocationType.SUB:
				{
					dic18.Add(pair.Value.m_eLocation, pair.Value.m_serialPlayer);
					break;
				}
			default :
				continue;
			}
		}
		
		// 탑11 자기 포지션 선수 선발..
		dic18copy.Clear();
		dic18copy = new Dictionary<eLocationPlayer, long>(dic18);
		foreach(var pos in dic18copy)
		{
			if (GetLocationType(pos.Key) != E_LocationType.TOP11)
			{
				continue;
			}

			UIDefineInfo.PositionType posType = UIDefineInfo.GetPositionType(pos.Key);

			int j = 0;

			while(j < listableAutoList.Count)
			{
				++nSearchCount;
				if(nSearchCount > nSearchMax)
				{
					nSearchCount = 0;
					yield return null;
				}
				List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[j].m_stPosition);
				UIDefineInfo.E_WaringType eWaringType;
				eWaringType = UIDefineInfo.ComparePosition(posType, listPlayerPosType);
				if(eWaringType == UIDefineInfo.E_WaringType.None)
				{
					for (int i = 0; i < listableAutoList.Count; ++i)
					{
						if(listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
						{
							listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer;
							break;
						}
					}
					
					long nChange = dic18[pos.Key];

					if(dic18.ContainsKey(listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer))
					{
						dic18[listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
					}
					dic18.Remove(pos.Key);
					UIDefineInfo.PlayerTacticsSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					PlayerSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					UpdateUI_TeamWork();

					if (!listAutoList.Contains(listableAutoList[j]))
					{
						listAutoList.Add(listableAutoList[j]);
					}

					listableAutoList.RemoveAt(j);
					break;
				}


				++j;
			}		
		}

		// 등록된 선수 전체 리스트 (18명 ..)
		dic18copy.Clear();
		dic18copy = new Dictionary<eLocationPlayer, long>(dic18);
		foreach(var pos in dic18copy)
		{
			if (GetLocationType(pos.Key) != E_LocationType.TOP11)
			{
				continue;
			}

			UIDefineInfo.PositionType posType = UIDefineInfo.GetPositionType(pos.Key);
			
			int j = 0;
			while(j < listableAutoList.Count)
			{
				++nSearchCount;
				if(nSearchCount > nSearchMax)
				{
					nSearchCount = 0;
					yield return null;
				}
				List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[j].m_stPosition);
				UIDefineInfo.E_WaringType eWaringType;
				eWaringType = UIDefineInfo.ComparePosition(posType, listPlayerPosType);

				if(eWaringType == UIDefineInfo.E_WaringType.Sub)
				{
					for(int i = 0; i < listableAutoList.Count; ++i)
					{
						if(listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
						{
							listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer;
							break;
						}
					}

					long nChange = dic18[pos.Key];

					if(dic18.ContainsKey(listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer))
					{
						dic18[listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
					}
					dic18.Remove(pos.Key);
					UIDefineInfo.PlayerTacticsSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					PlayerSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					UpdateUI_TeamWork();

					if(!listAutoList.Contains(listableAutoList[j]))
					{
						listAutoList.Add(listableAutoList[j]);
					}

					listableAutoList.RemoveAt(j);
					break;
				}
				++j;
			}
		}

		// 남은 탑11 자리는 상위 선수로 채움..
		dic18copy.Clear();
		dic18copy = new Dictionary<eLocationPlayer, long>(dic18);
		foreach(var pos in dic18copy)
		{
			if (GetLocationType(pos.Key) != E_LocationType.TOP11)
			{
				continue;
			}

			int k = 0; 
			while(k < listableAutoList.Count) 
			{
				++nSearchCount;
				if (nSearchCount > nSearchMax)
				{
					nSearchCount = 0;
					yield return null;
				}
				if(listableAutoList[k].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
				{
					listableAutoList[k].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer;
					break;
				}
				++k;
			}

			long nChange = dic18[pos.Key];

			if(dic18.ContainsKey(listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer))
			{
				dic18[listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
			}
			dic18.Remove(pos.Key);
			UIDefineInfo.PlayerTacticsSwap(nChange, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
			PlayerSwap(nChange, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
			UpdateUI_TeamWork();

			if(!listAutoList.Contains(listableAutoList[0]))
			{
				listAutoList.Add(listableAutoList[0]);
			}

			listableAutoList.RemoveAt(0);
		}

		// 등록된 선수 전체 리스트 (18명 ..)
		dic18copy.Clear();
		dic18copy = new Dictionary<eLocationPlayer, long>(dic18);
		foreach(var pos in dic18copy)
		{
			if (GetLocationType(pos.Key) != E_LocationType.SUB)
			{
				continue;
			}

			UIDefineInfo.PositionType[] posType = new UIDefineInfo.PositionType[3];
			switch(pos.Key)
			{
			case eLocationPlayer.SUB_1:
				{
					posType[0] = UIDefineInfo.PositionType.GK;
					posType[1] = UIDefineInfo.PositionType.GK;
					posType[2] = UIDefineInfo.PositionType.GK;
				}
				break;
			case eLocationPlayer.SUB_2:
				{
					posType[0] = UIDefineInfo.PositionType.DC;
					posType[1] = UIDefineInfo.PositionType.DC;
					posType[2] = UIDefineInfo.PositionType.DC;				
				}
				break;
			case eLocationPlayer.SUB_3:
				{
					posType[0] = UIDefineInfo.PositionType.DL;
					posType[1] = UIDefineInfo.PositionType.DR;
					posType[2] = UIDefineInfo.PositionType.DR;								
				}
				break;
			case eLocationPlayer.SUB_4:
				{
					posType[0] = UIDefineInfo.PositionType.DM;
					posType[1] = UIDefineInfo.PositionType.DM;
					posType[2] = UIDefineInfo.PositionType.DM;												
				}
				break;
			case eLocationPlayer.SUB_5:
				{
					posType[0] = UIDefineInfo.PositionType.MC;
					posType[1] = UIDefineInfo.PositionType.MC;
					posType[2] = UIDefineInfo.PositionType.MC;												
				}
				break;
			case eLocationPlayer.SUB_6:
				{
					posType[0] = UIDefineInfo.PositionType.AMC;
					posType[1] = UIDefineInfo.PositionType.AML;
					posType[2] = UIDefineInfo.PositionType.AMR;
				}
				break;
			case eLocationPlayer.SUB_7:
				{
					posType[0] = UIDefineInfo.PositionType.ST;
					posType[1] = UIDefineInfo.PositionType.ST;
					posType[2] = UIDefineInfo.PositionType.ST;
				}
				break;
			}
			
			int j = 0;
			while(j < listableAutoList.Count)
			{
				List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[j].m_stPosition);
				UIDefineInfo.E_WaringType eWaringType0;
				UIDefineInfo.E_WaringType eWaringType1;
				UIDefineInfo.E_WaringType eWaringType2;
				eWaringType0 = UIDefineInfo.ComparePosition(posType[0], listPlayerPosType);
				eWaringType1 = UIDefineInfo.ComparePosition(posType[1], listPlayerPosType);
				eWaringType2 = UIDefineInfo.ComparePosition(posType[2], listPlayerPosType);
				if(eWaringType0 == UIDefineInfo.E_WaringType.None || eWaringType1 == UIDefineInfo.E_WaringType.None || eWaringType2 == UIDefineInfo.E_WaringType.None)
				{
					int k = 0; 
					while(k < listableAutoList.Count)
					{
						++nSearchCount;
						if (nSearchCount > nSearchMax)
						{
							nSearchCount = 0;
							yield return null;
						}
						if(listableAutoList[k].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
						{
							listableAutoList[k].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer;
							break;
						}
						++k;
					}
					
					long nChange = dic18[pos.Key];
					
					if(dic18.ContainsKey(listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer))
					{
						dic18[listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
					}
					dic18.Remove(pos.Key);
					UIDefineInfo.PlayerTacticsSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					PlayerSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					UpdateUI_TeamWork();

					if(!listAutoList.Contains(listableAutoList[j]))
					{
						listAutoList.Add(listableAutoList[j]);
					}

					listableAutoList.RemoveAt(j);
					break;
				}
				++j;
            }		
		}

		// 등록된 선수 전체 리스트 (18명 ..)
		dic18copy.Clear();
		dic18copy = new Dictionary<eLocationPlayer, long>(dic18);
		foreach(var pos in dic18copy)
		{
			if (GetLocationType(pos.Key) != E_LocationType.SUB)
			{
				continue;
			}
			
			UIDefineInfo.PositionType[] posType = new UIDefineInfo.PositionType[3];
			switch(pos.Key)
			{
			case eLocationPlayer.SUB_1:
				{
					posType[0] = UIDefineInfo.PositionType.GK;
					posType[1] = UIDefineInfo.PositionType.GK;
					posType[2] = UIDefineInfo.PositionType.GK;
				}
				break;
			case eLocationPlayer.SUB_2:
				{
					posType[0] = UIDefineInfo.PositionType.DC;
					posType[1] = UIDefineInfo.PositionType.DC;
					posType[2] = UIDefineInfo.PositionType.DC;				
				}
				break;
			case eLocationPlayer.SUB_3:
				{
					posType[0] = UIDefineInfo.PositionType.DL;
					posType[1] = UIDefineInfo.PositionType.DR;
					posType[2] = UIDefineInfo.PositionType.DR;								
				}
				break;
			case eLocationPlayer.SUB_4:
				{
					posType[0] = UIDefineInfo.PositionType.DM;
					posType[1] = UIDefineInfo.PositionType.DM;
					posType[2] = UIDefineInfo.PositionType.DM;												
				}
				break;
			case eLocationPlayer.SUB_5:
				{
					posType[0] = UIDefineInfo.PositionType.MC;
					posType[1] = UIDefineInfo.PositionType.MC;
					posType[2] = UIDefineInfo.PositionType.MC;												
				}
				break;
			case eLocationPlayer.SUB_6:
				{
					posType[0] = UIDefineInfo.PositionType.AMC;
					posType[1] = UIDefineInfo.PositionType.AML;
					posType[2] = UIDefineInfo.PositionType.AMR;
				}
				break;
			case eLocationPlayer.SUB_7:
				{
					posType[0] = UIDefineInfo.PositionType.ST;
					posType[1] = UIDefineInfo.PositionType.ST;
					posType[2] = UIDefineInfo.PositionType.ST;
				}
				break;
			}

            int j = 0;
			while(j < listableAutoList.Count)
			{
				List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[j].m_stPosition);
				UIDefineInfo.E_WaringType eWaringType0;
				UIDefineInfo.E_WaringType eWaringType1;
				UIDefineInfo.E_WaringType eWaringType2;
				eWaringType0 = UIDefineInfo.ComparePosition(posType[0], listPlayerPosType);
				eWaringType1 = UIDefineInfo.ComparePosition(posType[1], listPlayerPosType);
				eWaringType2 = UIDefineInfo.ComparePosition(posType[2], listPlayerPosType);
				if(eWaringType0 == UIDefineInfo.E_WaringType.Sub || eWaringType1 == UIDefineInfo.E_WaringType.Sub || eWaringType2 == UIDefineInfo.E_WaringType.Sub)
				{
					int k = 0; 
					while(k < listableAutoList.Count)
					{
						++nSearchCount;
						if (nSearchCount > nSearchMax)
						{
							nSearchCount = 0;
							yield return null;
						}
						if(listableAutoList[k].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
						{
							listableAutoList[k].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer;
							break;
						}
						++k;
					}
					
					long nChange = dic18[pos.Key];
					
					if(dic18.ContainsKey(listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer))
					{
						dic18[listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
					}
					dic18.Remove(pos.Key);
					UIDefineInfo.PlayerTacticsSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					PlayerSwap(nChange, listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer);
					UpdateUI_TeamWork();

					if(!listAutoList.Contains(listableAutoList[j]))
					{
						listAutoList.Add(listableAutoList[j]);
					}

					listableAutoList.RemoveAt(j);
					break;
				}
				++j;
			}		
		}

		dic18copy.Clear();
		dic18copy = new Dictionary<eLocationPlayer, long>(dic18);
		foreach(var pos in dic18copy)
		{
			int k = 0; 
			while(k < listableAutoList.Count) 
			{
				++nSearchCount;
				if (nSearchCount > nSearchMax)
				{
					nSearchCount = 0;
					yield return null;
				}
				if(listableAutoList[k].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
				{
					listableAutoList[k].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer;
					break;
				}
				++k;
			}

			long nChange = dic18[pos.Key];

			if(dic18.ContainsKey(listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer))
			{
				dic18[listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
			}
			dic18.Remove(pos.Key);
			UIDefineInfo.PlayerTacticsSwap(nChange, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
			PlayerSwap(nChange, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
			UpdateUI_TeamWork();

			if(!listAutoList.Contains(listableAutoList[0]))
			{
				listAutoList.Add(listableAutoList[0]);
			}

			listableAutoList.RemoveAt(0);
		}

		if(null != comTeamLineUpFormationMain)
		{
			comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().MakeList();
		}

		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

		if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

	private void SavePopupClose()
	{
		if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

	void SaveDetailTactics()
	{
		CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS pChange = new CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS();
        //0922 팀, 선수 전술버퍼 구분해줌
        pChange.m_buffer.Add((byte)2);	// 팀전술..

        T_stTacticsTeamDetail	stTeamDetail = m_pPlayerData.TacticsTeam.m_stTacticsTeamDetail;
		for (int i = 0; i < (int)E_MatchDetailTacticsTeamType.End; ++i)
		{
			pChange.m_buffer.Add((byte)255);
			pChange.m_buffer.Add((byte)i);
			byte byTacticsValue = 0;
			switch((E_MatchDetailTacticsTeamType)i)
			{
			case E_MatchDetailTacticsTeamType.DefenceLine:
				byTacticsValue = stTeamDetail.byDefenceLine;
				break;
			case E_MatchDetailTacticsTeamType.PassDirection:
				byTacticsValue = stTeamDetail.byPassDirection;
				break;
			case E_MatchDetailTacticsTeamType.OffsideTrap:
				byTacticsValue = stTeamDetail.byOffsideTrap;
				break;
			case E_MatchDetailTacticsTeamType.WasteTime:
				byTacticsValue = stTeamDetail.byWasteTime;
				break;
			case E_MatchDetailTacticsTeamType.Width:
				byTacticsValue = stTeamDetail.byWidth;
				break;
			case E_MatchDetailTacticsTeamType.AttackTempo:
				byTacticsValue = stTeamDetail.byTempo;
				break;
			}
			appLog.LogError((E_MatchDetailTacticsTeamType)i + " " + byTacticsValue);
			pChange.m_buffer.Add(byTacticsValue);
		}
        System.Collections.IEnumerator iter = m_pPlayerData.m_dicPlayerTactics.Keys.GetEnumerator();
		//한번만 하기 위해 가져옴..
		int	nMyTeam = MatchDataMgr.Instance.m_eHometownType == E_HometownType.Home ? 0 : 1;
		S_MatchTeam [] stMatchTeam = MatchDataMgr.Instance.m_MatchTeam;
		if (stMatchTeam == null)
		{
			return;
		}

        while (iter.MoveNext())
		{
			T_stTacticsPlayer	pPlayerTactics = m_pPlayerData.m_dicPlayerTactics[(long)iter.Current];
			for (int i = 0; i < stMatchTeam[nMyTeam].m_stPlayerInfo.Length; ++i )
			{
				S_MatchPlayerInfo	stPlayerInfo = stMatchTeam[nMyTeam].m_stPlayerInfo[i];
				if (stPlayerInfo.m_lPlayerID == pPlayerTactics.m_serialPlayer)
				{
					for (int j = 0; j < (int)E_MatchDetailTacticsPlayerType.End; ++j)
					{
						pChange.m_buffer.Add((byte)i);
						pChange.m_buffer.Add((byte)j);
						byte byTacticsValue = 0;
						switch((E_MatchDetailTacticsPlayerType)j)
						{
						case E_MatchDetailTacticsPlayerType.PassLength:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byPassType;
							break;
						case E_MatchDetailTacticsPlayerType.Dribble:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byDribble;
							break;
						case E_MatchDetailTacticsPlayerType.LongShot:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byLongShot;
							break;
						case E_MatchDetailTacticsPlayerType.ThroughPass:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byThroughPass;
							break;
						case E_MatchDetailTacticsPlayerType.Overlapping:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byOverlapping;
							break;
						case E_MatchDetailTacticsPlayerType.Cross:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byCross;
							break;
						case E_MatchDetailTacticsPlayerType.PressureRange:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byPressure;
							break;
						case E_MatchDetailTacticsPlayerType.DefenceType:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byDefenceType;
							break;
						case E_MatchDetailTacticsPlayerType.Marking:
							byTacticsValue = pPlayerTactics.m_stPlayerTacticsDetail.byMarkingDistance;
							break;
						}
						appLog.LogError(i + " " + (E_MatchDetailTacticsPlayerType)j + " " + byTacticsValue);
						pChange.m_buffer.Add(byTacticsValue);
					}
					break;
				}
			}
		}
		appLog.LogError("버퍼 사이즈 " + pChange.m_buffer.Length());
		appLog.LogError("시리얼 : " + MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute);
		pChange.m_keyRoute = MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute;
		pChange.m_keyMatch = MatchDataMgr.Instance.m_stMatchIdentify.m_keyMatchKey;
		pChange.m_nBuffSize = pChange.m_buffer.Length();
		MatchDataMgr.Instance.SetTacticsPacketReceiveCheck(E_MatchRequestTacticsType.TacticsOptionChange, false);
		theAppMain.Instance.m_client.Send2Server(pChange, SERVER_TYPE.SERVER_MatchEngine, MatchDataMgr.Instance.m_stMatchBasicInfo.m_usMatchEngineId);
	}

	void SaveRollInfo()
	{
	}

	void SaveFormation()
	{
		byte[]	pData = new byte[22];
		for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
		{
			if ((int)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[i].m_stPlayerInfoBasic.m_serialPlayer) > 100)
			{
				byte nChangeIndex = (byte)((int)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[i].m_stPlayerInfoBasic.m_serialPlayer) - 90);
				pData[i * 2]	 = nChangeIndex;
				pData[i * 2 + 1] = (byte)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[nChangeIndex].m_stPlayerInfoBasic.m_serialPlayer);
			}
			else
			{
				pData[i * 2]	 = (byte)i;
				pData[i * 2 + 1] = (byte)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[i].m_stPlayerInfoBasic.m_serialPlayer);
			}
		}
		S_MatchFormation stFomation = new S_MatchFormation(pData);
		for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
		{
			S_Position	stLoaction = stFomation.GetLocaction((byte)i);
			appLog.LogError(stLoaction.OriginalIdx + "  " + stLoaction.Location);
		}
		CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS pChange = new CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS();
		byte [] pFormationBytes = new byte[22];
		pFormationBytes = stFomation.GetArryByte();
		pChange.m_buffer.Add((byte)1);	// 포메이션 전술..
		foreach (byte item in pFormationBytes)
		{
			pChange.m_buffer.Add(item);
			appLog.LogError(item);
		}
		appLog.LogError("버퍼 사이즈 " + pChange.m_buffer.Length());
		appLog.LogError("시리얼 : " + MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute);
		//0923 포메이션 종류에 상관없이 이렇게 보낸다
		pChange.m_keyRoute = MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute;
		pChange.m_keyMatch = MatchDataMgr.Instance.m_stMatchIdentify.m_keyMatchKey;
		pChange.m_nBuffSize = pChange.m_buffer.Length();
        MatchDataMgr.Instance.SetAllTacticsPacketReceiveOK();
		MatchDataMgr.Instance.SetTacticsPacketReceiveCheck(E_MatchRequestTacticsType.FormationChange, false);
		theAppMain.Instance.m_client.Send2Server(pChange, SERVER_TYPE.SERVER_MatchEngine, MatchDataMgr.Instance.m_stMatchBasicInfo.m_usMatchEngineId);		
	}

	void NaviBtnClicked(object val)
	{
		appLog.Log("팀라인업 네비 클릭 : " + val + " appUIMgr.Instance.m_flagWorldNationsCup : " + utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup);
		int iIdx = (int)val;
		m_nSetNavigationTab = iIdx;
		
		comBottomMenu.ChangeBottomMenu(iIdx);
		switch(iIdx)
		{
		case 0:
			if(null == comTeamLineUpFormationMain)
			{
				GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineUpFormationMain", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
				GameObject pChildObj = NGUITools.AddChild(gobFormationPanel, pObj);
				comTeamLineUpFormationMain = pChildObj.GetComponent<TeamLineUpFormationMain>();
				pChildObj.SetActive(true);
				Init_Formation();
			}

			// 11.26
			if (!utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
			{
				// 팀컬러 할당..
				Transform TeamColorObj = comTeamLineUpFormationMain.gameObject.transform.FindChild(("obj_TeamColor"));
				if (null == TeamColorObj)
				{
					appLog.LogError("TeamLineUp.NaviBtnClicked: Missing gameobject [obj_TeamColor]");
					return;
				}
				
				// 팀컬러 레이블 얻어옴..
				Transform TeamColorValue1ObjTf = TeamColorObj.FindChild("lbl_Item01Value");
				Transform TeamColorValue2ObjTf = TeamColorObj.FindChild("lbl_Item02Value");
				
				if (null == TeamColorValue1ObjTf || null == TeamColorValue2ObjTf)
				{
					appLog.LogError(string.Format("TeamLineUp.NaviBtnClicked: Missing Label!! lbl_Item01Value {0}, lbl_Item02Value {1}", 
					                              TeamColorValue1ObjTf,
					                              TeamColorValue2ObjTf));
					
					return;
				}
				
				// 팀컬러에서 레이블 얻어옴..
				UILabel TeamColorValue1 = TeamColorValue1ObjTf.GetComponent<UILabel>();
				UILabel TeamColorValue2 = TeamColorValue2ObjTf.GetComponent<UILabel>();
				
				// 팀컬러 설정
				TeamColorValue1.text = "         -";
				TeamColorValue2.text = "         -";

				if(null == comTeamColorMain && !utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
				{
					GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineupTeamColorVer2", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
					GameObject pChildObj = NGUITools.AddChild(gobTeamColorPanel, pObj);
					comTeamColorMain = pChildObj.GetComponent<TeamLineUpTeamColor>();
				}
				
				// 팀컬러 패널 세팅..
				if(null != comTeamColorMain)
					comTeamColorMain.SetData();
				
				if(m_pPlayerData.m_listTeamColorToSend.Count >= 1)
				{
					hdTeamColor pTeamColor = (hdTeamColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamColor, m_pPlayerData.m_listTeamColorToSend[0]);
					TeamColorValue1.text = string.Format("{0} {1}", TeamLineUpTeamColor.GetTeamColorName(pTeamColor), pTeamColor.m_strGrade);
				}
				
				if(m_pPlayerData.m_listTeamColorToSend.Count >= 2)
				{
					hdTeamColor pTeamColor = (hdTeamColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamColor, m_pPlayerData.m_listTeamColorToSend[1]);
					TeamColorValue2.text = string.Format("{0} {1}", TeamLineUpTeamColor.GetTeamColorName(pTeamColor), pTeamColor.m_strGrade);
				}
			}
			break;
		case 1:
			if(null != comTeamLineUpFormationMain)
			{
				comTeamLineUpFormationMain.EndHidePlayersAni();
				comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().SetBasicItem();
			}

			if(null == comTeamLineUpStrategy)
			{
				GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineUpStrategyMain", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
				GameObject pChildObj = NGUITools.AddChild(gobStrategyPanel, pObj); 
				comTeamLineUpStrategy = pChildObj.GetComponent<TeamLineUpStrategy>();
				pChildObj.SetActive(true);
				Init_Strategy();
			}
			else
			{
				comBottomMenu.ResetStrategyType();
			}
			break;
		case 2:
			{
				if(null != comTeamLineUpFormationMain)
				{
					comTeamLineUpFormationMain.EndHidePlayersAni();
					comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().SetBasicItem();
				}
			}

			if(null == comTeamLineUpPlayerSelectMain)
			{
				GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineUpPlayerSelectMain", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
				GameObject pChildObj = NGUITools.AddChild(gobPlayerSelectPanel, pObj); 
				comTeamLineUpPlayerSelectMain = pChildObj.GetComponent<TeamLineUpPlayerSelectMain>();
				pChildObj.SetActive(true);
				Init_PlayerSelect();
			}
			comTeamLineUpPlayerSelectMain.SetData();
			break;
		case 3:
			// 11.26
			{
				if(null != comTeamLineUpFormationMain)
				{
					comTeamLineUpFormationMain.EndHidePlayersAni();
					comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().SetBasicItem();
				}

				if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
				{
					if (null == m_pWncSelectPlayerObj)
					{
						GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("07_WorldNationsCup/obj_WncSelectPlayer", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);

						if (null != pObj)
						{
							GameObject gobRootUI = GameObject.Find("root_UI");
							m_pWncSelectPlayerObj = NGUITools.AddChild(gobRootUI , pObj);
							m_pWncSelectPlayerObj.SetActive(true);
							m_pWncSelectPlayerObj.layer = 0;
							StartCoroutine(ConnectChild(gobTeamColorPanel, m_pWncSelectPlayerObj));
							utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer = m_pWncSelectPlayerObj.GetComponent<WncSelectPlayer>();
							appCommon.appDataMain pMainData = (appCommon.appDataMain) netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
							if (null != pMainData)
							{
								double nDiffSec = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate__Entry_Control.m_dateEnd);
								// 월드네이션스 컵이고 한번도 쿼리를 보낸적이 없을 때만 보낸다.
								if (0 < nDiffSec && utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup && bFirstClickPlayerSelect)
								{
									bFirstClickPlayerSelect = false;

									CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH pSend = new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH();
									
									int nMaxGrade = System.Convert.ToInt32(theManagerBaseData.Instance.Method.GetConfigValue("playerMaxGrade"));
									int nMinGrade = System.Convert.ToInt32("1");
									
									dataLinkBase pDataTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PlayerGrade);
									if (null != pDataTable)
									{
										hdPlayerGrade pGrade = (hdPlayerGrade) pDataTable.GetData((ushort)nMaxGrade);
										if (null != pGrade)
										{
											pSend.m_fMaxAvgAbility = (byte)pGrade.m_nMaxAvg;
										}
										
										pGrade = (hdPlayerGrade) pDataTable.GetData((ushort)nMinGrade);
										if (null != pGrade)
										{
											pSend.m_fMinAvgAbility = (byte)pGrade.m_nMinAvg;
										}
									}
									
									pSend.m_indexNation = utilSingleTon<WncMgr>.Instance.m_wMyWncNation;
									pSend.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
									pSend.m_serialTeamCoach = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
									pSend.m_serialTeamWorldcup = utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
									
									T_stPlayerPosition stPosition = new T_stPlayerPosition();
									stPosition.m_POS_GK = 1;
									stPosition.m_POS_DL = 1;
									stPosition.m_POS_DC = 1;
									stPosition.m_POS_DR = 1;
									stPosition.m_POS_WBL = 1;
									stPosition.m_POS_DMC = 1;
									stPosition.m_POS_WBR = 1;									
									stPosition.m_POS_ML = 1;
									stPosition.m_POS_MC = 1;
									stPosition.m_POS_MR = 1;
									stPosition.m_POS_AML = 1;
									stPosition.m_POS_AMC = 1;
									stPosition.m_POS_AMR = 1;
									stPosition.m_POS_WFL = 1;
									stPosition.m_POS_ST = 1;
									stPosition.m_POS_WFR = 1;
									pSend.m_stPlayerPosition = stPosition;

									appLog.Log(string.Format("m_fMaxAvgAbility : {0} m_fMinAvgAbility : {1} m_indexNation : {2} m_keyRoute : {3} m_serialTeamCoach : {4} m_serialTeamWorldcup : {5} "
									                         , new object[] {pSend.m_fMaxAvgAbility, pSend.m_fMinAvgAbility, pSend.m_indexNation, pSend.m_keyRoute, pSend.m_serialTeamCoach, pSend.m_serialTeamWorldcup}));
									appLog.Log("CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH 보냄");
									utilSingleTon<WncMgr>.Instance.m_pSearchInfo = pSend;
									
									utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
									
									theAppMain.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
								}
							}
						}
					}
					comBottomMenu.SetBottomBtnTypeWnc(true);
				}
				else
				{
					if (null == comTeamColorMain && !utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
					{
						GameObject pObj = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TeamLineupTeamColorVer2", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
						if (null != pObj)
						{
							GameObject pChildObj = NGUITools.AddChild(gobTeamColorPanel, pObj);
							comTeamColorMain = pChildObj.GetComponent<TeamLineUpTeamColor>();
							pChildObj.SetActive(true);
						}
					}
					// 팀컬러 설정
					if(null != comTeamColorMain)
					{
						comTeamColorMain.SetData();
					}
				}
			}
			break;
		}
		
		switch(iIdx)
		{
		case 0:		// 포메이션
			UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_Formation;
			break;
		case 1:		// 팀 전술
			UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_TeamTactics;
			break;
		case 2:		// 선수 역할
			if (TeamMemberListType == eTeamMemberListType.Basic)
			{
				UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_PlayerRoles;
			}
			else if (TeamMemberListType == eTeamMemberListType.BacknumberChange)
			{
				UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
			}
			break;
		case 3:		// 팀 색상
			UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_TeamColor;
			break;
		}
	}

	IEnumerator ConnectChild(GameObject gobParent, GameObject gobChild)
	{
		yield return null;
		gobChild.layer = gobParent.layer;
		gobChild.transform.parent = gobParent.transform;
		gobChild.transform.localPosition = Vector3.zero;
	}

	void PlussBtnClicked()
	{
		appLog.Log("PlussBtnClicked!! ");
		
		appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		List<ExtentionPopupType> popuptype = new List<ExtentionPopupType>();
		ExtentionPopupType stPopupInfo;
		stPopupInfo = new ExtentionPopupType();
		stPopupInfo.eMoneyType = UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
		stPopupInfo.eTitleType = UIPlayerExtentionContent.TITLETYPE.EXTEND_TEAM;
		stPopupInfo.m_vPos = new Vector3(108, -74, -10);
		stPopupInfo.m_lMoneyValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerMaxCount_Increase, pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount, 0.0f, 0.0f, 0.0f);
		appLog.Log("eCashUseType_PlayerMaxCount_Increase : " + stPopupInfo.m_lMoneyValue);
		if (0 >= stPopupInfo.m_lMoneyValue)
		{
			stPopupInfo.m_lMoneyValue = 0;
		}
		popuptype.Add(stPopupInfo);
		stPopupInfo = null;

		stPopupInfo = new ExtentionPopupType();
		stPopupInfo.eMoneyType = UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
		stPopupInfo.eTitleType = UIPlayerExtentionContent.TITLETYPE.RESTOREALL_TEAM;
		stPopupInfo.m_vPos = new Vector3(351, -74, -10);
		stPopupInfo.m_lMoneyValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Stamina_RecoveryAll, 0.0f, 0.0f, 0.0f, 0.0f);
		popuptype.Add(stPopupInfo);
		stPopupInfo = null;

		if (null != utilSingleTon<appUIMgr>.Instance.m_ltExtentionPopupInfo)
		{
			utilSingleTon<appUIMgr>.Instance.m_ltExtentionPopupInfo.Clear();
			utilSingleTon<appUIMgr>.Instance.m_ltExtentionPopupInfo = null;
		}

		utilSingleTon<appUIMgr>.Instance.m_ltExtentionPopupInfo = new List<ExtentionPopupType>();
		utilSingleTon<appUIMgr>.Instance.m_ltExtentionPopupInfo = popuptype;

		// 추가팝업..
		GameObject gParent = GameObject.Find("root_UI");
		GameObject pObj = (GameObject)Resources.Load("prefabs/pfb_PlayerExtention");
		GameObject pObjChild = NGUITools.AddChild(gParent, pObj);
		pObjChild.name = "pfb_PlayerExtention_Team";
	}

	public void PlayerMaxCount_IncreaseClicked()
	{
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			return;
		}

		appLog.Log("PlayerExtendClicked!!");
		
		appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		int nMyTeamMax = (int)theManagerBaseData.Instance.Method.GetConfigValue("MyPlayerSlotMaxCount");
		if (nMyTeamMax == pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount)
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty
												, "$KeyString:UI_PlyerList_Pop_2", null, string.Empty
												, null, string.Empty
												, E_EffectSoundType.AlertAlarm, string.Empty);
		}
		else
		{
			int tempCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerMaxCount_Increase, pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount, 0.0f, 0.0f, 0.0f);

			if (0 > tempCash)
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty
													, "Fail : n32CashValue = " + tempCash, null, string.Empty
													, null, string.Empty
													, E_EffectSoundType.AlertAlarm, string.Empty);
				return;
			}

			utilSingleTon<appUIMgr>.Instance.AttachPopupCashUI(null, string.Empty
												, "$KeyString:UI_PlyerList_Pop_4", "$KeyString:UI_TEXT_pop_83", tempCash
												, gameObject, "SendPacket_PlayerMaxCount_Increase"
												, true);
		}
	}

	void SendPacket_PlayerMaxCount_Increase()
	{
		appCommon.appDataLogin pLoginData = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (null == pLoginData)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}
		
		CPT_CASH_UB_RQ_USE_COMM pSend = new CPT_CASH_UB_RQ_USE_COMM();
		pSend.m_keyRoute = pLoginData.m_serialUser;
		pSend.m_eCashUseType = eCashUseType.eCashUseType_PlayerMaxCount_Increase;
		pSend.m_fParam = 0;
		pSend.m_serialPlayer = 0;
		
		appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
		appLog.Log("m_eCashUseType : " + pSend.m_eCashUseType + "  m_fParam : " + pSend.m_fParam);
		theAppMain.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
	}

	public void RecvPacket_PlayerMaxCount_Increase(CPT_CASH_UB_RS_USE_COMM packetRecv)
	{
		appLog.Log("TeamLineUp::RecvPacket_PlayerMaxCount_Increase()");
		
		appLog.LogWarning("선수단 확장 :: m_eCashUseType : " + packetRecv.m_eCashUseType
						 + "   m_fResultParam : " + packetRecv.m_fResultParam
						 + "   m_keyRoute : " + packetRecv.m_keyRoute
						 + "   m_nUseCash : " + packetRecv.m_nUseCash);
		appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount += System.Convert.ToInt32(packetRecv.m_fResultParam);
		pMainData.m_stMainInfo.m_stMyTeam.m_n64Cash -= System.Convert.ToInt32(packetRecv.m_nUseCash);
		
		UpdateUI_TeamMembersTopLeft_Value();
	}

	public void PlayerStatminaRecoveyAllClicked()
	{
		appLog.Log("PlayerStatminaRecoveyAllClicked");
		
		appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		appCommon.appDataPlayer pPlayerData = (appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);		

		if (null == pPlayerData)
		{
			appLog.LogError("appDataPlayer 정보 얻어오기 실패");
			return;
		}
		
		bool bNeedRestore = false;
		for (int i = 0; i < pPlayerData.DicPlayerInfo.Values.ToList().Count; ++i)
		{
			if (UIDefineInfo.GetPlayerStamina(pPlayerData.DicPlayerInfo.Values.ToList()[i]) != 100)
			{
				bNeedRestore = true;
			}
		}
		
		if (bNeedRestore)
		{
			int tempCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Stamina_RecoveryAll, 0.0f, 0.0f, 0.0f, 0.0f);
			if (0 > tempCash)
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty
													, "Fail : n32CashValue = " + tempCash, null, string.Empty
													, null, string.Empty
													, E_EffectSoundType.AlertAlarm, string.Empty);
			}

			utilSingleTon<appUIMgr>.Instance.AttachPopupCashUI(null, string.Empty
												, "$KeyString:UI_TEXT_pop_156", "$KeyString:UI_TEXT_pop_83", tempCash
												, gameObject, "SendPacket_Stamina_RecoveryAll"
												, true);
		}
		else
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3"
												, "$KeyString:UI_TEXT_pop_158", null, string.Empty
												, null, string.Empty
												, E_EffectSoundType.AlertAlarm, string.Empty);
		}
	}
	
	void SendPacket_Stamina_RecoveryAll()
	{
		appLog.Log("SendPacket_Stamina_RecoveryAll()");
		
		appCommon.appDataLogin pLoginData = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (null == pLoginData)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}
		
		CPT_CASH_UB_RQ_USE_COMM pSend = new CPT_CASH_UB_RQ_USE_COMM();
		pSend.m_keyRoute = pLoginData.m_serialUser;
		pSend.m_eCashUseType = eCashUseType.eCashUseType_Stamina_RecoveryAll;
		pSend.m_fParam = 0;
		pSend.m_serialPlayer = 0;
		
		appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
		appLog.Log("m_eCashUseType : " + pSend.m_eCashUseType + "  m_fParam : " + pSend.m_fParam);
		theAppMain.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
	}

    void SendRecordPacket(List<long> plist)
    {
		XmlDocument pXmlDoc = new XmlDocument();
		XmlNode pRootNode = pXmlDoc.CreateElement(string.Empty, "root", string.Empty);
		pXmlDoc.AppendChild(pRootNode);
		XmlElement pRootElement = pXmlDoc.CreateElement(string.Empty, "ARRAY_PLAYER", string.Empty);
		foreach (long item in plist)
		{
			XmlElement pRootItem = pXmlDoc.CreateElement("P");
			pRootElement.AppendChild(pRootItem);
			pRootItem.SetAttribute("sp", item.ToString());
			pXmlDoc.DocumentElement.AppendChild( pRootElement );
		}
		
		string strData = string.Empty;
		using( StringWriter writer = new StringWriter())
		{
			using( XmlWriter writer2 = XmlWriter.Create(writer) )
			{
				pXmlDoc.WriteTo(writer2);
				writer2.Flush();
				strData = writer.GetStringBuilder().ToString();
			}
		}
		
		appLog.LogWarning(strData);
		appCommon.appDataLogin pLoginDataP = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (null == pLoginDataP)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
			return;
		}

		appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RECORD 패킷 보냄 : " + plist.Count);
		CPT_STATISTICS_UB_RQ_PLAYER_RECORD pSend = new CPT_STATISTICS_UB_RQ_PLAYER_RECORD();
		pSend.m_keyRoute = pLoginDataP.m_serialUser;
		pSend.m_xmlPlayers = strData;
		pSend.m_byIsCurrentSeason = 1;
		theAppMain.Instance.m_client.Send2Server(pSend, SERVER_TYPE.SERVER_Lobby);
    }

	public void ChangeFormationType(UIDefineInfo.eFormationType type)
	{
		List<eLocationPlayer>	listLocation	= UIDefineInfo.GetFormationType(type);
		int						nCount		= 0;
		foreach(var pair in m_pPlayerData.m_dicPlayerTactics)
		{			
			if (nCount == MatchDefine.con_iStarterPlayers)
			{
				break;
			}

			if ((int)pair.Value.m_eLocation > (int)eLocationPlayer.LOC_END)
			{
				continue;
			}

			m_pPlayerData.m_dicPlayerTactics[pair.Key].m_eLocation = listLocation[nCount];

			UpdateUI_TeamLineup pUi = m_dicUpdateUI[pair.Value.m_serialPlayer];			
			pUi.comPlayerInfoSmall.transform.localPosition = FormationBase.GetLoctionPos(pair.Value.m_eLocation);
			pUi.UpdateUI();
			
			++nCount;
		}
	}
	
	private void MakeMatchRollData ()
	{		
		int	nMyTeam = MatchDataMgr.Instance.m_eHometownType == E_HometownType.Home ? 0 : 1;
		S_MatchTeam [] stMatchTeam = MatchDataMgr.Instance.m_MatchTeam;
		if (stMatchTeam == null)
		{
			return;
		}
		appDataPlayer pPlayerData = utilSingleTon<appDataMgr>.Instance.m_pPlayerData;

		if (pPlayerData.TacticsTeam == null)
		{
			pPlayerData.TacticsTeam = new T_stTacticsTeam();
		}
		if (stMatchTeam[nMyTeam].m_stRollInfo == null)
		{
			stMatchTeam[nMyTeam].m_stRollInfo = new S_MatchRollInfo();
		}
		
		packetVector pVector = new packetVector("T_stTacticsPlayerRoll");
		for (int i = 0; i < (int)ePlayerTacticsRoll.PLAYER_ROLL_END; ++i)
		{
			T_stTacticsPlayerRoll pRoll = new T_stTacticsPlayerRoll();
			pRoll.m_ePlayerTacticsRoll = (ePlayerTacticsRoll)i;
			pRoll.m_vecSerialPlayers = new packetVector("TEAMSERIAL");
			appLog.LogError(nMyTeam);
			appLog.LogError(stMatchTeam[nMyTeam].m_stRollInfo);
			List<byte> listIdx = stMatchTeam[nMyTeam].m_stRollInfo.GetRollPlayer((E_MatchRollType)i);
			foreach (byte item in listIdx)
			{
				appLog.LogError(item);
				pRoll.m_vecSerialPlayers.Add(stMatchTeam[nMyTeam].m_stPlayerInfo[item].m_lPlayerID);
				appLog.LogError(stMatchTeam[nMyTeam].m_stPlayerInfo[item].m_lPlayerID);
			}

			pVector.Add(pRoll);
		}
		pPlayerData.TacticsTeam.m_vecTacticsPlayerRoll = pVector;

		//m_dicTacticsPlayerRoll
		for (ePlayerTacticsRoll i = ePlayerTacticsRoll.PLAYER_ROLL_START; i < ePlayerTacticsRoll.PLAYER_ROLL_END; ++i)
		{
			T_stTacticsPlayerRoll pRoll = new T_stTacticsPlayerRoll();
			pRoll.m_ePlayerTacticsRoll = i;
			pPlayerData.m_dicTacticsPlayerRoll.Add(i, pRoll);
		}
		
		for (int i = 0; i < pPlayerData.TacticsTeam.m_vecTacticsPlayerRoll.Length(); ++i)
		{
			T_stTacticsPlayerRoll pTacticsPlayerRollData = (T_stTacticsPlayerRoll)pPlayerData.TacticsTeam.m_vecTacticsPlayerRoll[i] ;
			pPlayerData.m_dicTacticsPlayerRoll[pTacticsPlayerRollData.m_ePlayerTacticsRoll] = pTacticsPlayerRollData;
		}
	}

	private void MakeDetailTactics ()
	{
		int	nMyTeam = MatchDataMgr.Instance.m_eHometownType == E_HometownType.Home ? 0 : 1;
		S_MatchTeam [] stMatchTeam = MatchDataMgr.Instance.m_MatchTeam;
		if (stMatchTeam == null)
		{
			return;
		}
		appDataPlayer pPlayerData = utilSingleTon<appDataMgr>.Instance.m_pPlayerData;
		
		if (pPlayerData.TacticsTeam == null)
		{
			pPlayerData.TacticsTeam = new T_stTacticsTeam();
		}
		if (pPlayerData.TacticsTeam.m_stTacticsTeamDetail == null)
		{
			pPlayerData.TacticsTeam.m_stTacticsTeamDetail = new T_stTacticsTeamDetail();
		}
		foreach (S_MatchDetailTacticsOption item in  stMatchTeam[nMyTeam].m_stTatics.m_stTeamDetail.m_listOption)
		{
			appLog.LogError(item.m_byOptionIndex + " " + item.m_byValue);
			if (item.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.DefenceLine)
			{
				pPlayerData.TacticsTeam.m_stTacticsTeamDetail.byDefenceLine = item.m_byValue;
			}
			if (item.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.PassDirection)
			{
				pPlayerData.TacticsTeam.m_stTacticsTeamDetail.byPassDirection = item.m_byValue;
			}
			if (item.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.OffsideTrap)
			{
				pPlayerData.TacticsTeam.m_stTacticsTeamDetail.byOffsideTrap = item.m_byValue;
			}
			if (item.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.WasteTime)
			{
				pPlayerData.TacticsTeam.m_stTacticsTeamDetail.byWasteTime = item.m_byValue;
			}
			if (item.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.Width)
			{
				pPlayerData.TacticsTeam.m_stTacticsTeamDetail.byWidth = item.m_byValue;
			}
			if (item.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.AttackTempo)
			{
				pPlayerData.TacticsTeam.m_stTacticsTeamDetail.byTempo = item.m_byValue;
			}
		}
		if (pPlayerData.TacticsTeam.m_vecTacticsPlayer == null)
		{
			pPlayerData.TacticsTeam.m_vecTacticsPlayer = new packetVector("T_stTacticsPlayer");
		}
		for ( int i = 0; i < pPlayerData.DicPlayerInfo.Values.ToList().Count; ++i)
		{
			T_stPlayerInfo	pPlayer = pPlayerData.DicPlayerInfo.Values.ToList()[i];
			T_stTacticsPlayer	stTacticsPlayer = new T_stTacticsPlayer();
			stTacticsPlayer.m_eLocation = pPlayer.m_stPlayerInfoBasic.m_eLocationPlayer;
			stTacticsPlayer.m_serialPlayer = pPlayer.m_stPlayerInfoBasic.m_serialPlayer;
			foreach (S_MatchDetailTacticsOption item in  stMatchTeam[nMyTeam].m_stTatics.m_stPlayerDetail[i].m_listOption)
			{
				switch((E_MatchDetailTacticsPlayerType)item.m_byOptionIndex)
				{
				case E_MatchDetailTacticsPlayerType.PassLength:
					stTacticsPlayer.m_stPlayerTacticsDetail.byPassType = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.Dribble:
					stTacticsPlayer.m_stPlayerTacticsDetail.byDribble = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.LongShot:
					stTacticsPlayer.m_stPlayerTacticsDetail.byLongShot = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.ThroughPass:
					stTacticsPlayer.m_stPlayerTacticsDetail.byThroughPass = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.Overlapping:
					stTacticsPlayer.m_stPlayerTacticsDetail.byOverlapping = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.Cross:
					stTacticsPlayer.m_stPlayerTacticsDetail.byCross = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.PressureRange:
					stTacticsPlayer.m_stPlayerTacticsDetail.byPressure = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.DefenceType:
					stTacticsPlayer.m_stPlayerTacticsDetail.byDefenceType = item.m_byValue;
					break;
				case E_MatchDetailTacticsPlayerType.Marking:
					stTacticsPlayer.m_stPlayerTacticsDetail.byMarkingDistance = item.m_byValue;
					break;
				}
			}
			appLog.LogError(stTacticsPlayer.m_serialPlayer + " " + stTacticsPlayer.m_eLocation + " " + stTacticsPlayer.m_stPlayerTacticsDetail);
			pPlayerData.TacticsTeam.m_vecTacticsPlayer.Add(stTacticsPlayer);
			// 먼저 서버 화면 에서는 클라 키제네레이트 해준것을 사용한다..
			pPlayerData.m_dicPlayerTactics.Add(stTacticsPlayer.m_serialPlayer, stTacticsPlayer);
		}
	}

	private void MakeMatchData()
	{
		MakeMatchRollData();
		MakeDetailTactics();
	}

	// 02.29  월드투어 추가 메서드
	public void GoPlayerListOfNavi()
	{
		m_pWncTopNaviBase.NaviBasicItemClicked(m_pWncTopNaviBase.GetItem()[0]);
	}

	public void FinishNaviAnimation (object idx)
	{
		appLog.LogError("FinishNaviAnimation(object idx)");
		switch ((int) idx )
		{
		case 0 :
			break;
		case 1 :
			break;
		case 2 :
			break;
		case 3 :
			break;
		case 4:
			break;
		}
	}

	bool SetTeamLineUpFormationRefresh(T_stPlayerInfo pPlayerInfo)
	{
		if (null == comTeamLineUpFormationMain)
		{
			return false;
		}

		GameObject objTop11 = comTeamLineUpFormationMain.comFormationTop11Object.gameObject;
		int	nCount = 0;
		appLog.LogWarning("Formation =========================== top11");
		for (int i = 0; i < objTop11.transform.childCount; ++i)
		{
			PlayerInfoSmall comPlayerInfoSmall = objTop11.transform.GetChild(i).GetComponent<PlayerInfoSmall>();
			if (null == comPlayerInfoSmall)
			{
				continue;
			}
			++nCount;
			appLog.LogWarning(nCount + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
			if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
			{
				comPlayerInfoSmall.SetData(pPlayerInfo);
				return true;
			}
		}

		GameObject objSub = comTeamLineUpFormationMain.comFormationSubObject.GetComponent<FormationSub>().gobPlayerItemPanel;
		appLog.LogWarning("Formation =========================== sub");
		nCount = 0;
		for (int i = 0; i < objSub.transform.childCount; ++i)
		{
			PlayerInfoSmall comPlayerInfoSmall = objSub.transform.GetChild(i).GetComponent<PlayerInfoSmall>();
			if (null == comPlayerInfoSmall)
			{
				continue;
			}
			++nCount;
			appLog.LogWarning(nCount + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
			if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
			{
				comPlayerInfoSmall.SetData(pPlayerInfo);
				return true;
			}
		}

		GameObject objRes = comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().m_gd.gameObject;
		appLog.LogWarning("Formation =========================== res");
		nCount = 0;
		for (int i = 0; i < objRes.transform.childCount; ++i)
		{
			if (objRes.transform.GetChild(i).GetComponent<ObjectData>().objPool.Length <= 1)
			{
				continue;
			}
			if (null == objRes.transform.GetChild(i).GetComponent<ObjectData>().objPool[1])
			{
				continue;
			}
			PlayerInfoSmall comPlayerInfoSmall = objRes.transform.GetChild(i).GetComponent<ObjectData>().objPool[1].GetComponent<PlayerInfoSmall>();
			if (null == comPlayerInfoSmall)
			{
				continue;
			}
			++nCount;
			appLog.LogWarning(nCount + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
			if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
			{
				comPlayerInfoSmall.SetData(pPlayerInfo);
				return true;
			}
		}
		return false;
	}

	void SetTeamLineUpPlayerSelectRefresh(T_stPlayerInfo pPlayerInfo)
	{
		if (null == comTeamLineUpPlayerSelectMain)
		{
			return;
		}

		GameObject objTop11 = comTeamLineUpPlayerSelectMain.gobTop11Panel.gameObject;
		int nCount = 0;
		appLog.LogWarning("PlayerSelect =========================== top11");
		for (int i = 0; i < objTop11.transform.childCount; ++i)
		{
			PlayerInfoSmall comPlayerInfoSmall = objTop11.transform.GetChild(i).GetComponent<PlayerInfoSmall>();
			if (null == comPlayerInfoSmall)
			{
				continue;
			}
			++nCount;
			appLog.LogWarning(nCount + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
			if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
			{
				comPlayerInfoSmall.SetData(pPlayerInfo);
			}
		}

		GameObject objSelectType = comTeamLineUpPlayerSelectMain.gobPlayerSelectTypePanel.gameObject;
		nCount = 0;
		appLog.LogWarning("PlayerSelect =========================== selecttype");
		for (int i = 0; i < objSelectType.transform.childCount; ++i)
		{
			if (!objSelectType.transform.GetChild(i).gameObject.activeSelf)
			{
				continue;
			}
			PlayerSelectTypeItem comItem = objSelectType.transform.GetChild(i).GetComponent<PlayerSelectTypeItem>();
			List<ItemEventSelectOneSide> listSlot = comItem.listComSlot;
			for ( int j = 0; j < listSlot.Count; ++j)
			{
				PlayerInfoSmall comPlayerInfoSmall = listSlot[j].gobPlayerInfo.GetComponent<PlayerInfoSmall>();
				if (comPlayerInfoSmall == null || !comPlayerInfoSmall.gameObject.activeSelf)
				{
					continue;
				}
				++nCount;
				appLog.LogWarning(nCount + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
				if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
				{
					comPlayerInfoSmall.SetData(pPlayerInfo);
				}
			}
			listSlot = comItem.listComSlot2;
			for (int k = 0; k < listSlot.Count; ++k)
			{
				PlayerInfoSmall comPlayerInfoSmall = listSlot[k].gobPlayerInfo.GetComponent<PlayerInfoSmall>();
				if (null == comPlayerInfoSmall || !comPlayerInfoSmall.gameObject.activeSelf)
				{
					continue;
				}
				++nCount;
				appLog.LogWarning(nCount + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
				if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
				{
					comPlayerInfoSmall.SetData(pPlayerInfo);
				}
			}
		}
	}

	public void SetRefreshUI(T_stPlayerInfo pPlayerInfo)
	{
		SetTeamLineUpFormationRefresh(pPlayerInfo);

		SetTeamLineUpPlayerSelectRefresh(pPlayerInfo);
	}
}
