/*
 * Drives the training screen: Awake registers it with the UI manager and takes the five
 * per-category training lists from TrainingMgr, Start opens the category page, and SetPageUI
 * switches between the category view (Training) and the run view (TrainingAction). Escape and
 * BackBtnClick step back through open popups, then the run view, then to the lobby. GoTraining and
 * TrainingSave both tag each entry with its category, copy all five lists into one save packet and
 * into TrainingMgr's temp list, and send the packet to the lobby server. GoTraining sends nothing
 * when no entries are queued.
 */
using UnityEngine;
using netCommon;
using contentsBase;

/// <summary>
/// 훈련 설정 UI 패킷
/// </summary>
public class RenewalTrainingUI : MonoBehaviour
{
	/// <summary>
	/// PAGE 타입
	/// </summary>
	public enum PAGETYPE
	{
		TRAINING = 0,
		TRAININGACTION
	}

	/// <summary>
	/// Current page. SetPageUI and BackBtnClick set it, and BackBtnClick branches on it.
	/// </summary>
	public PAGETYPE m_ePageType = PAGETYPE.TRAINING;

	/// <summary>
	/// 오른쪽 좌석 타입
	/// </summary>
	public enum PLAYERPOSITIONTYPE
	{
		FW = 0,		// 공격수
		MC,			// 미드필더
		DC,			// 수비수
		GK			// 골키퍼
	}

	/// <summary>
	/// Selected category. Start resets it to attack. ClickTrainingType casts an int straight into
	/// it, so button values must match ePlayerTrainigType.
	/// </summary>
	public ePlayerTrainigType m_eTrainingType = ePlayerTrainigType.ePlayerTraining_Att;

	/// <summary>
	/// Both must be assigned in the inspector: SetPageUI dereferences them without null checks.
	/// </summary>
	public Training m_pTraining;
	public TrainingAction m_pTrainingAction;

	/// <summary>
	/// Page별 버튼
	/// </summary>
	public GameObject m_goBackBtn = null;
	public GameObject m_goTrainingRunBtn = null;	// 훈련 시작버튼
	/// <summary>
	/// m_goTraining and m_goAction are shown one at a time, matching the active page.
	/// </summary>
	public GameObject m_goTraining = null;
	public GameObject m_goAction = null;			// 훈련 시작 버튼 Page

	/// <summary>
	/// 도우미
	/// </summary>
	public GameObject m_pDirectHelpObj = null;

	/// <summary>
	/// 타입별 리스트(공격1,수비2,체력3,정신력4,GK5)
	/// </summary>
	public System.Collections.Generic.List<T_stPlayerTraining> m_ltTrainingAttck = new System.Collections.Generic.List<T_stPlayerTraining>();
	public System.Collections.Generic.List<T_stPlayerTraining> m_ltTrainingDefence = new System.Collections.Generic.List<T_stPlayerTraining>();
	public System.Collections.Generic.List<T_stPlayerTraining> m_ltTrainingPhysical = new System.Collections.Generic.List<T_stPlayerTraining>();
	public System.Collections.Generic.List<T_stPlayerTraining> m_ltTrainingMental = new System.Collections.Generic.List<T_stPlayerTraining>();
	public System.Collections.Generic.List<T_stPlayerTraining> m_ltTrainingGKSkill = new System.Collections.Generic.List<T_stPlayerTraining>();

	/// <summary>
	/// 초기화
	/// </summary>
	void Awake()
	{
		appLog.Log("RenewalTrainingUI::Awake()");

		// Paired with UnregisterUI for the same type in OnDestroy.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.Training, gameObject, true, true);

		appLog.Log("TrainingMgr.Instance.m_dicTraningType : " + utilCommon.utilSingleTon<TrainingMgr>.Instance.m_dicTraningType.Count);

		// Each list field ends up holding the same list object as the manager's dictionary, so
		// changes show on both sides. A category missing from the dictionary keeps the empty list
		// from its field initializer, and keys outside the five cases are ignored.
		foreach ( System.Collections.Generic.KeyValuePair<ePlayerTrainigType, System.Collections.Generic.List<T_stPlayerTraining>> pair in utilCommon.utilSingleTon< TrainingMgr >.Instance.m_dicTraningType )
		{
			switch ( pair.Key )
			{
			case ePlayerTrainigType.ePlayerTraining_Att:	m_ltTrainingAttck = pair.Value;		break;
			case ePlayerTrainigType.ePlayerTraining_Def:	m_ltTrainingDefence = pair.Value;	break;
			case ePlayerTrainigType.ePlayerTraining_Phy:	m_ltTrainingPhysical = pair.Value;	break;
			case ePlayerTrainigType.ePlayerTraining_Men:	m_ltTrainingMental = pair.Value;	break;
			case ePlayerTrainigType.ePlayerTraining_GK:		m_ltTrainingGKSkill = pair.Value;	break;
			}
		}

		// Runs only after all five lists have been assigned above.
		CheckPlayerState(ref m_ltTrainingAttck);
		CheckPlayerState(ref m_ltTrainingDefence);
		CheckPlayerState(ref m_ltTrainingPhysical);
		CheckPlayerState(ref m_ltTrainingMental);
		CheckPlayerState(ref m_ltTrainingGKSkill);
	}

	/// <summary>
	/// 초기화
	/// </summary>
	void Start()
	{
		m_eTrainingType = ePlayerTrainigType.ePlayerTraining_Att;

		SetPageUI(PAGETYPE.TRAINING);
	}

	void Update()
	{
		// Escape closes the topmost thing in a fixed order: the action page, the setting popup,
		// the coach panel, player info, player extension, and otherwise it leaves for the lobby.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// 현재 노출되어 있는 팝업이 user_Select가 아닌경우 escape키 이벤트가 불릴 수 없도록 처리 
			GameObject TrainingAction = GameObject.Find("03obj_TrainingAction");
			GameObject objTrainingSetting = GameObject.Find("pfb_TraingSetting(Clone)");
			GameObject objPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
			GameObject objPlayerExtention = GameObject.Find("pfb_PlayerExtention");
			GameObject objCoach = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);

			// Escape does nothing while the UI manager reports that the back button is blocked.
			if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn())
			{
				if (TrainingAction != null)
				{
					BackBtnClick();
				}
				else if (objTrainingSetting != null)
				{
					Destroy(objTrainingSetting);
				}
				else if (objCoach != null)
				{					
					objCoach.GetComponent<Coach>().CloseButtonClicked();
				}
				else if (objPlayerInfo != null)
				{
					Destroy(objPlayerInfo);
				}
				else if (objPlayerExtention != null)
				{
					Destroy(objPlayerExtention);
				}
				else
				{
					// Shows the network loading cover with a 5-second value, then loads Lobby_03
					// when m_iMainRobbyType is 0 and Lobby for any other value.
					utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
					var eUIType = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_iMainRobbyType == 0 ? appMgr.eUIType.Lobby_03 : appMgr.eUIType.Lobby;
					CLoadScene SceneInfo = CLoadScene.Allocator(eUIType);
					SceneInfo.ChangeScene();
				}
			}
		}
	}

	/// <summary>
	/// 선수 상태 확인
	/// </summary>
	public void CheckPlayerState( ref System.Collections.Generic.List<T_stPlayerTraining> ltPlayer )
	{
		// MainData may be null. The injury check guards against that.
		appCommon.appDataMain MainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

		System.Collections.Generic.List<T_stPlayerTraining> MyList = new System.Collections.Generic.List<T_stPlayerTraining>(); 
		// For each training entry, finds every player in TrainingMgr.m_listPlayers with the same
		// serial and tests that player against the conditions below. An entry is added to MyList
		// once per condition it meets, so it can appear several times.
		for (int j = 0; j < ltPlayer.Count; j++)
		{
			for ( int i = 0; i < utilCommon.utilSingleTon< TrainingMgr >.Instance.m_listPlayers.Count; i++ )
			{
				if ( ltPlayer[j].m_serialPlayer == utilCommon.utilSingleTon< TrainingMgr >.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer )
				{
					byte nStamina = UIDefineInfo.GetPlayerStamina(utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i]);
					byte nMinimumStamina = UIDefineInfo.GetMiniumStamina(ltPlayer[j].m_ePlayerTrainigType);
					// Low stamina: for example, a category minimum of 30 and a stamina of 20 adds
					// the entry.
					if (nMinimumStamina > nStamina && 0 <= nStamina)
					{
						MyList.Add(ltPlayer[j]);
					}
					// 부상당한 선수 비교
					if (utilCommon.utilSingleTon< TrainingMgr >.Instance.m_listPlayers[i].m_indexProtoInjury != 0 &&
						MainData != null && 
						utilCommon.utilSingleTon< TrainingMgr >.Instance.m_listPlayers[i].m_stInjuryEndDate > MainData.GetServerMinidate()) // 부상상태	
					{
						// Injured: the injury index is nonzero and the injury end date is later
						// than the server's current date.
						MyList.Add(ltPlayer[j]);
					}
					// 경험훈련 완료여부 
					var PlayerGradeTable = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerGrade);
					System.Collections.Generic.List<dataCommon.IBaseData> playerGrade = PlayerGradeTable.GetLinked();

					// Experience training done: the grade whose index equals the player's
					// experience level is picked, and an average ability at or above that grade's
					// m_nMaxAvg adds the entry.
					foreach (hdPlayerGrade grade in playerGrade)
					{
						if (utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_byExperienceLevel == grade.GetIndex())
						{							
							if (utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_fAvgAbility >= grade.m_nMaxAvg)
							{
								MyList.Add(ltPlayer[j]);
							}
						}
					}
					// 방출 예정자
					if (utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Switch)
					{
						// Players whose status is Switch are added.
						MyList.Add(ltPlayer[j]);
					}
					// 선수 계약기간 확인
					if (utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers[i].m_nContractEndSeason < MainData.GetSerialSeason())
					{
						// Contract ended: the end season is earlier than the current serial
						// season.
						MyList.Add(ltPlayer[j]);
					}
				}
			}
		}
	}

	/// <summary>
	/// Page 설정
	/// </summary>
	public void SetPageUI(PAGETYPE eType)
	{
		appLog.Log("RenewalTrainingUI::SetPage()        eType : " + eType + " m_eTrainingType : " + m_eTrainingType);

		m_ePageType = eType;

		// 훈련 타입 트리거
		m_pTraining.gameObject.SetActive(false);

		// 훈련 실행 창
		m_pTrainingAction.gameObject.SetActive(false);

		// The help icon follows the page: Training help for the category page, TrainingAction help
		// otherwise.
		UITopStateIcon.UIHelpType = (eType == PAGETYPE.TRAINING) ? appMgr.eUIHelpType.Help_Training : appMgr.eUIHelpType.Help_TrainingAction;
		switch (eType)
		{
		case PAGETYPE.TRAINING:
			m_pTraining.gameObject.SetActive(true);

			// Counts are passed in a fixed order: attack, defence, physical, mental, GK.
			m_pTraining.SetTriningTypeCount(m_ltTrainingAttck.Count, m_ltTrainingDefence.Count, m_ltTrainingPhysical.Count, m_ltTrainingMental.Count, m_ltTrainingGKSkill.Count);

			// 타입설정
			m_pTraining.SetTrainingType(m_eTrainingType);

			m_goTraining.SetActive(true);
			m_goAction.SetActive(false);
			break;

		case PAGETYPE.TRAININGACTION:
			m_pTrainingAction.gameObject.SetActive(true);

			m_goTraining.SetActive(false);
			m_goAction.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// 훈련 타입 클릭 이벤트
	/// </summary>
	void ClickTrainingType( int nType )
	{
		appLog.Log("RenewalTrainingUI::ClickTrainingType()        nType : " + nType);

		// The int comes from the category buttons. The page is rebuilt so the counts and selection
		// refresh.
		m_eTrainingType = (ePlayerTrainigType)nType;

		SetPageUI(PAGETYPE.TRAINING);
	}

	/// <summary>
	/// 훈련 타입 설졍 클로즈 버튼 클릭
	/// </summary>
	void TrainingCloseBtnClick()
	{
		appLog.Log("RenewalTrainingUI::TrainingCloseBtnClick");
	}

	/// <summary>
	/// 훈련 타입 설정 뒤로가기 버튼 클릭
	/// </summary>
	void BackBtnClick()
	{
		// On the category page it hands off to the lobby. On the run page it returns to the
		// category page.
		switch (m_ePageType)
		{
		case PAGETYPE.TRAINING:
			var eUIType = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_iMainRobbyType == 0 ? appMgr.eUIType.Lobby_03 : appMgr.eUIType.Lobby;
			// Adds another ChangeScene_T to the back button on every call, then points it at
			// Lobby_03 (m_iMainRobbyType 0) or Lobby.
			m_goBackBtn.AddComponent<ChangeScene_T>();
			m_goBackBtn.GetComponent<ChangeScene_T>().SceneType = eUIType;
			break;

		case PAGETYPE.TRAININGACTION:
			// 코치카드 사용 팝업이 없는 경우
			if (false == m_pTrainingAction.m_bActionCheck)
			{
				// Runs only while m_bActionCheck is false. Otherwise the back press is ignored.
				// The category page is restored by hand, using the Training component's own
				// m_eTrainingType rather than this class's field, and the not-upgrade panel is
				// also hidden.
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Training;
				m_ePageType = PAGETYPE.TRAINING;

				m_pTraining.gameObject.SetActive(true);
				m_pTrainingAction.gameObject.SetActive(false);
				m_pTrainingAction.m_ulNotUpgrade.gameObject.SetActive(false);
				m_pTraining.SetTriningTypeCount(m_ltTrainingAttck.Count, m_ltTrainingDefence.Count, m_ltTrainingPhysical.Count, m_ltTrainingMental.Count, m_ltTrainingGKSkill.Count);
				m_goTraining.SetActive(true);
				m_goAction.SetActive(false);
				appLog.LogWarning("m_pTraining.m_eTrainingType : " + m_pTraining.m_eTrainingType);

				m_pTraining.SetTrainingType(m_pTraining.m_eTrainingType);

				// During the tutorial sponsor, returning from the run page advances the tutorial
				// one step.
				if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
				{
					// 튜토리얼 다음 스텝
					utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
				}
			}
			break;
		}
	}

	/// <summary>
	/// 코치카드 보내기
	/// </summary>
	public void SendPacket_AddCoach()
	{
		// Without login data the request is not built; an error is logged and nothing is sent.
		appCommon.appDataLogin loginData = (appCommon.appDataLogin)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if (null == loginData)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		CPT_SKILL_UB_RQ_USABLE pSendPacket = new CPT_SKILL_UB_RQ_USABLE();

		pSendPacket.m_keyRoute = loginData.m_serialUser;
		pSendPacket.m_serialTeam = loginData.m_serialTeam;
		pSendPacket.m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Training;

		// The loading page is shown with a 5-second value before the request goes out.
		UIDefineInfo.AddLoadingPage(5.0f);

		appLog.Log("CPT_SKILL_UB_RQ_USABLE 보냄(훈련)");
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pSendPacket, SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// 코치 카드 사용
	/// </summary>
	public void AddCoach()
	{
		// Loads the pnl_Coach prefab, attaches it under root_UI in training mode, and sets its
		// local z to -250.
		GameObject objRes = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_Coach", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);

		GameObject pnl_Coach = NGUITools.AddChild(GameObject.Find("root_UI"), objRes);
		pnl_Coach.GetComponent<Coach>().SetData(Coach.eCoachType.Training);
		pnl_Coach.transform.localPosition = new Vector3(0.0f, 0.0f, -250.0f);
	}

	/// <summary>
	/// 훈련시작
	/// </summary>
	public void GoTraining()
	{
		appLog.Log("GoTraining()");
		// Set to true here and to false in TrainingSave, so TrainingMgr can tell a training start
		// from a plain save.
		utilCommon.utilSingleTon<TrainingMgr>.Instance.m_bGoTraining = true;
		appCommon.appDataLogin loginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

		// 패킷 구성
		CPT_TRAINING_UB_RQ_SAVE pSendPacket = new CPT_TRAINING_UB_RQ_SAVE();
		pSendPacket.m_keyRoute = loginData.m_serialUser;

		// 훈련 설정 저장
		for (int i = 0; i < m_ltTrainingAttck.Count; i++)
		{
			m_ltTrainingAttck[i].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Att;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingAttck[i]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingAttck[i]);
		}
		for (int j = 0; j < m_ltTrainingDefence.Count; j++)
		{
			m_ltTrainingDefence[j].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Def;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingDefence[j]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingDefence[j]);
		}
		for (int k = 0; k < m_ltTrainingPhysical.Count; k++)
		{
			m_ltTrainingPhysical[k].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Phy;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingPhysical[k]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingPhysical[k]);
		}
		for (int l = 0; l < m_ltTrainingMental.Count; l++)
		{
			m_ltTrainingMental[l].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Men;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingMental[l]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingMental[l]);
		}
		for (int m = 0; m < m_ltTrainingGKSkill.Count; m++)
		{
			m_ltTrainingGKSkill[m].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_GK;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingGKSkill[m]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingGKSkill[m]);
		}

		// Checked after packing. With zero entries nothing was added, so the alert popup is shown
		// and no request is sent.
		if (GetTraingWaitCount() == 0)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_12", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}

		utilCommon.utilSingleTon<TrainingMgr>.Instance.MakeTrainingInfo();

		// During the sponsor-mission training tutorial, the loading cover is attached to the
		// tutorial popup with a "ReconnectPopup" value instead of the plain form.
		if (utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex != UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Training)
		{
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
		}
		else
		{
			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, true, 5.0f, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_pTutorialPopup.gameObject, "ReconnectPopup");
		}
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pSendPacket, SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// 훈련설정 저장
	/// </summary>
	void TrainingSave()
	{
		appLog.Log("TrainingSave()");

		utilCommon.utilSingleTon<TrainingMgr>.Instance.m_bGoTraining = false;

		appCommon.appDataLogin loginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

		// 패킷 구성
		CPT_TRAINING_UB_RQ_SAVE pSendPacket = new CPT_TRAINING_UB_RQ_SAVE();
		pSendPacket.m_keyRoute = loginData.m_serialUser;

		// The temp list is emptied first, so it holds only this save's entries.
		utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Clear();

		// 훈련 설정 저장
		for (int i = 0; i < m_ltTrainingAttck.Count; i++)
		{
			m_ltTrainingAttck[i].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Att;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingAttck[i]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingAttck[i]);
		}
		for (int j = 0; j < m_ltTrainingDefence.Count; j++)
		{
			m_ltTrainingDefence[j].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Def;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingDefence[j]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingDefence[j]);
		}
		for (int k = 0; k < m_ltTrainingPhysical.Count; k++)
		{
			m_ltTrainingPhysical[k].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Phy;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingPhysical[k]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingPhysical[k]);
		}
		for (int l = 0; l < m_ltTrainingMental.Count; l++)
		{
			m_ltTrainingMental[l].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_Men;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingMental[l]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingMental[l]);
		}
		for (int m = 0; m < m_ltTrainingGKSkill.Count; m++)
		{
			m_ltTrainingGKSkill[m].m_ePlayerTrainigType = ePlayerTrainigType.ePlayerTraining_GK;
			pSendPacket.m_vecPlayerTraining.Add(m_ltTrainingGKSkill[m]);
			utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listTrainingListTemp.Add(m_ltTrainingGKSkill[m]);
		}

		utilCommon.utilSingleTon<TrainingMgr>.Instance.MakeTrainingInfo();

		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pSendPacket, SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// 훈련 대기 갯수 확인
	/// </summary>
	public int GetTraingWaitCount()
	{
		// Sum of the five category lists. For example, 3 + 2 + 0 + 1 + 0 gives 6.
		return ( m_ltTrainingAttck.Count + m_ltTrainingDefence.Count + m_ltTrainingPhysical.Count + m_ltTrainingMental.Count + m_ltTrainingGKSkill.Count );
	}

	/// <summary>
	/// 셋업
	/// </summary>
	void TrainingSetup()
	{
		// Only one setting popup may exist at a time, so a second call returns early.
		GameObject objSetting = GameObject.Find("pfb_TraingSetting(Clone)");
		if (objSetting != null)
		{
			return;
		}
		appLog.Log("TrainingSetup()");
		// 팝업
		GameObject objRoot = GameObject.Find( "root_UI" );
		// Loads the popup prefab from Resources and attaches it under root_UI.
		GameObject objPopup = (GameObject)Resources.Load( "prefabs/pfb_TraingSetting" ); 
		GameObject objChild = NGUITools.AddChild( objRoot, objPopup );
	}

	private void OnDestroy() 
	{		
		appLog.Log ("InroUI - OnDestroy");
		// Releases the Training registration made in Awake.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.Training);
	}
}
