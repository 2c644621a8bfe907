/*
 * Drives the step-by-step tutorial for the UI. ShowTutorial shows a step only if the tutorial is
 * on in the shared appUIMgr singleton and the requested step matches its current
 * TutorialTypeIndex. It then advances that index, saves it to appConfig, and dispatches to one
 * private builder per step. Most builders only call ShowHelp. The start, lobby and end builders
 * create a UIPopupTutorial whose buttons call named methods on another UI object. The end step
 * turns the tutorial off and resets the saved progress to 0.
 */
using UnityEngine;
using appMgr;

public class UITutorialMgr : utilCommon.utilSingleTon<UITutorialMgr>
{
	/// <summary>
	/// Set after any step has been dispatched. Every later ShowTutorial call returns at once until
	/// some outside code clears it, because nothing in this class sets it back to false.
	/// </summary>
	public bool m_bMakeTutorialPage;
	/// <summary>
	/// Set to true whenever a step passes the guards. This class only writes it and never reads it.
	/// </summary>
	public bool m_bCheckTutorial;

	public UITutorialMgr()
	{

	}

	/// <summary>
	/// Callers ask for the step they expect to be current. A request for any other step is ignored,
	/// so steps cannot be skipped or repeated from here.
	/// </summary>
	public void ShowTutorial(eUITutorialType eTutorialType)
	{
		// This guard is checked first, so one step is dispatched at a time. The flag is set only
		// after the switch, which lets the nested call from the match-playing step get past it.
		if(true == m_bMakeTutorialPage)
		{
			return;
		}
		if(false == utilCommon.utilSingleTon<appUIMgr>.Instance.DoTutorial)
		{
			return;
		}
		// Example: if TutorialTypeIndex is Tutorial_01_01 and the caller asks for Tutorial_01_02,
		// nothing happens.
		if(utilCommon.utilSingleTon<appUIMgr>.Instance.TutorialTypeIndex != eTutorialType)
		{
			return;
		}

		// 튜토리얼 진행 값 갱신(다음 튜토리얼)
		appConfig.E_ConfigType iKey = appConfig.E_ConfigType.Tutorial;
		// The prefix increment writes the next enum value back to appUIMgr and yields that new
		// value. So the saved number is the step to resume at, not the one being shown.
		eUITutorialType ePageType = ++utilCommon.utilSingleTon<appUIMgr>.Instance.TutorialTypeIndex;
		int iValue = (int)ePageType;
		// Progress is saved before the step is built, so it is already advanced even if a builder
		// returns early. The end step later overwrites this value with 0.
		appConfig.SetConfig( iKey, iValue );

		m_bCheckTutorial = true;
		// The switch uses the requested type, which equals the pre-increment index. Any enum value
		// without a case is still saved and still sets the flags, but shows nothing.
		switch(eTutorialType)
		{
		case eUITutorialType.Tutorial_01_01_Welcome_Tutorial_Start_Popup:
			{
				MakeTutorial_01_01_Welcome_Tutorial_Start_Popup();
			}break;
		case eUITutorialType.Tutorial_01_02_Welcome_Teamcreate_PlayerList:
			{
				MakeTutorial_01_02_Welcome_Teamcreate_PlayerList();
			}break;
		case eUITutorialType.Tutorial_01_03_Welcome_MainRobby_Popup:
			{
				MakeTutorial_01_03_Welcome_MainRobby_Popup();
			}break;

		case eUITutorialType.Tutorial_02_01_CoachSkill_MainRobby_MenuToClubManage:
			{
				MakeTutorial_02_01_CoachSkill_MainRobby_MenuToClubManage();
			}break;
		case eUITutorialType.Tutorial_02_02_CoachSkill_ClubManagement_MenuToCoach:
			{
				MakeTutorial_02_02_CoachSkill_ClubManagement_MenuToCoach();
			}break;
		case eUITutorialType.Tutorial_02_03_CoachSkill_CoachManage_Attribute_Select:
			{
				MakeTutorial_02_03_CoachSkill_CoachManage_Attribute_Select();
			}break;
		case eUITutorialType.Tutorial_02_04_CoachSkill_CoachManage_Skill_Select:
			{
				MakeTutorial_02_04_CoachSkill_CoachManage_Skill_Select();
			}break;
		case eUITutorialType.Tutorial_02_05_CoachSkill_Robby_Back_LineUp:
			{
				MakeTutorial_02_05_CoachSkill_Robby_Back_LineUp();
			}break;

		case eUITutorialType.Tutorial_03_01_PlayerManage_MenuToLineUp_StarterPack:
			{
				MakeTutorial_03_01_PlayerManage_MenuToLineUp_StarterPack();
			}break;
		case eUITutorialType.Tutorial_03_02_PlayerManage_PlayerItem_Select:
			{
				MakeTutorial_03_02_PlayerManage_PlayerItem_Select();
			}break;
		case eUITutorialType.Tutorial_03_03_PlayerManage_PlayerCard_Select:
			{
				MakeTutorial_03_03_PlayerManage_PlayerCard_Select();
			}break;
		case eUITutorialType.Tutorial_03_04_PlayerManage_PlayerDetail_View:
			{
				MakeTutorial_03_04_PlayerManage_PlayerDetail_View();
			}break;
		case eUITutorialType.Tutorial_03_05_PlayerManage_Position_Select:
			{
				MakeTutorial_03_05_PlayerManage_Position_Select();
			}break;
		case eUITutorialType.Tutorial_03_06_PlayerManage_Position_Change:
			{
				MakeTutorial_03_06_PlayerManage_Position_Change();
			}break;
		case eUITutorialType.Tutorial_03_07_PlayerManage_Save:
			{
				MakeTutorial_03_07_PlayerManage_Save();
			}break;

		case eUITutorialType.Tutorial_04_01_Exhibition_Schedule_View:
			{
				MakeTutorial_04_01_Exhibition_Schedule_View();
			}break;
		case eUITutorialType.Tutorial_04_02_Exhibition_Match_Playing:
			{
				// This step builds no UI and calls ShowTutorial again for Tutorial_05_01. That
				// call gets past the guards only if the index just incremented equals
				// Tutorial_05_01, because m_bMakeTutorialPage is still false at this point.
				MakeTutorial_04_02_Exhibition_Match_Playing();
			}break;

		case eUITutorialType.Tutorial_05_01_SNS_Tutorial_End_Popup:
			{
				MakeTutorial_05_01_SNS_Tutorial_End_Popup();
			}break;
		}
		// The flag is set even when the chosen builder returned early because a UI object was
		// missing.
		m_bMakeTutorialPage = true;
	}

	/** 00. 튜토리얼 시작 */
	private void MakeTutorial_01_01_Welcome_Tutorial_Start_Popup()
	{
		GameObject goParent = utilCommon.utilSingleTon<appUIMgr>.Instance.m_goRootUI;
		if(null == goParent)
		{
			return;
		}

		// Each call loads the popup prefab and adds a new instance under the root UI. The three
		// popup steps share this same prefab and differ only in m_eType and button bindings.
		GameObject goPrefab = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupTutorial");
		GameObject goAddChild = NGUITools.AddChild(goParent, goPrefab);
		UIPopupTutorial uiPopupTutorial = goAddChild.GetComponent<UIPopupTutorial>();

		// 타입 선택
		uiPopupTutorial.m_eType = UIPopupTutorial.E_TutorialPopupType.Start;

		// If the Foundation UI is not found, the method returns before the button binding and
		// Initialize. The popup added above stays in the hierarchy.
		GameObject goBindObject = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Foundation);
		if(null == goBindObject)
		{
			return;
		}
		// The OK button calls the method named by the string on this object. The bound UI must
		// define CheckTutorial.
		uiPopupTutorial.OkayButtonEventObject = goBindObject;
		uiPopupTutorial.OkayButtonEventMethod = "CheckTutorial";

		uiPopupTutorial.Initialize();
	}

	/** 01. 팀 생성을 위해, 선수 리스트 확인 */
	private void MakeTutorial_01_02_Welcome_Teamcreate_PlayerList()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_TeamCreate_Players);
	}

	/** 02. 로비 가이드 */
	private void MakeTutorial_01_03_Welcome_MainRobby_Popup()
	{
		GameObject goParent = utilCommon.utilSingleTon<appUIMgr>.Instance.m_goRootUI;
		if(null == goParent)
		{
			return;
		}

		GameObject goPrefab = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupTutorial");
		GameObject goAddChild = NGUITools.AddChild(goParent, goPrefab);
		UIPopupTutorial uiPopupTutorial = goAddChild.GetComponent<UIPopupTutorial>();

		// 타입 선택
		uiPopupTutorial.m_eType = UIPopupTutorial.E_TutorialPopupType.Robby;

		// Unlike the start step, this one has no null check. A missing MainRobby UI leaves the OK
		// button bound to null, and Initialize still runs.
		GameObject goBindObject = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);
		uiPopupTutorial.OkayButtonEventObject = goBindObject;
		uiPopupTutorial.OkayButtonEventMethod = "CheckTutorial";

		// 초기화
		uiPopupTutorial.Initialize();
	}

	/** 03. 코치 스킬:: 로비 > 클럽 관리 */
	private void MakeTutorial_02_01_CoachSkill_MainRobby_MenuToClubManage()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_MainRobby_MenuToClubManage);
	}

	/** 04. 코치 스킬:: 클럽 관리 > 코치 스킬 */
	private void MakeTutorial_02_02_CoachSkill_ClubManagement_MenuToCoach()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_ClubManagement_MenuToCoach);
	}

	/** 05. 코치 스킬:: 속성 선택 */
	private void MakeTutorial_02_03_CoachSkill_CoachManage_Attribute_Select()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_CoachSkill_CoachManage_Attribute_Select);
	}

	/** 06. 코치 스킬:: 스킬 선택 */
	private void MakeTutorial_02_04_CoachSkill_CoachManage_Skill_Select()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_CoachSkill_CoachManage_Skill_Select);
	}

	/** 07. 코치 스킬:: 라인업으로 */
	private void MakeTutorial_02_05_CoachSkill_Robby_Back_LineUp()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_CoachSkill_Robby_Back_LineUp);
	}

	/** 08. 선수 관리:: 메인 로비 > 라인업 > 스타터팩 */
	private void MakeTutorial_03_01_PlayerManage_MenuToLineUp_StarterPack()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_MenuToLineUp_StarterPack);
	}

	/** 09. 선수 관리:: 스타팅 팩 선수 선택 */
	private void MakeTutorial_03_02_PlayerManage_PlayerItem_Select()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_PlayerItem_Select);
	}

	/** 10. 카드 선택(교체 선수 선택) */
	private void MakeTutorial_03_03_PlayerManage_PlayerCard_Select()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_PlayerCard_Select);
	}

	/** 11. 선수 상세 정보 확인(능력치 보기) */
	private void MakeTutorial_03_04_PlayerManage_PlayerDetail_View()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_PlayerDetail_View);
	}

	/** 12. 포지션 선택 */
	private void MakeTutorial_03_05_PlayerManage_Position_Select()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_Position_Select);
	}

	/** 13. 포지션 교체 */
	private void MakeTutorial_03_06_PlayerManage_Position_Change()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_Position_Change);
	}

	/** 14. 라인업 저장 */
	private void MakeTutorial_03_07_PlayerManage_Save()
	{
		// 도움말
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_PlayerManage_Save);
	}

	/** 15. 경기 진행:: 친선 경기: 경기 일정 보기 */
	private void MakeTutorial_04_01_Exhibition_Schedule_View()
	{
		// 도움말
		GameObject goParent = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);
		// Without the MainRobby UI no help is shown. The index and config have already been
		// advanced by ShowTutorial.
		if(null == goParent)
		{
			return;
		}
		// This is the only ShowHelp call here that passes a target object and the CheckTutorial
		// method name, so closing this help calls back into the lobby.
		utilCommon.utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_Tutorial_Exhibition_Schedule_View, null, goParent, "CheckTutorial");
	}

	/** 16. 경기 결과 표시:: 경기 스킵 */
	private void MakeTutorial_04_02_Exhibition_Match_Playing()
	{
		// 바로 다음 튜토리얼로 이동
		ShowTutorial(eUITutorialType.Tutorial_05_01_SNS_Tutorial_End_Popup);
	}

	/** 17. Facebook 연동 권유 */
	private void MakeTutorial_05_01_SNS_Tutorial_End_Popup()
	{
		GameObject goParent = utilCommon.utilSingleTon<appUIMgr>.Instance.m_goRootUI;
		if(null == goParent)
		{
			return;
		}

		GameObject goPrefab = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupTutorial");
		GameObject goAddChild = NGUITools.AddChild(goParent, goPrefab);
		UIPopupTutorial uiPopupTutorial = goAddChild.GetComponent<UIPopupTutorial>();

		// 타입 선택
		uiPopupTutorial.m_eType = UIPopupTutorial.E_TutorialPopupType.End;

		GameObject goBindObject = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);
		uiPopupTutorial.OkayButtonEventObject = goBindObject;
		uiPopupTutorial.OkayButtonEventMethod = "CheckTutorial";
		// Both buttons target the MainRobby UI. OK calls CheckTutorial and the Facebook button
		// calls OnFacebookLogin.
		uiPopupTutorial.FacebookButtonEventObeject = goBindObject;
		uiPopupTutorial.FacebookButtonEventMethod = "OnFacebookLogin";

		// 초기화
		uiPopupTutorial.Initialize();

		// 튜토리얼 종료
		utilCommon.utilSingleTon<appUIMgr>.Instance.DoTutorial = false;
		
		// This resets the saved Tutorial value to 0, replacing the incremented index ShowTutorial
		// stored moments before. It runs only if the root UI exists, since the method returns
		// earlier otherwise.
		appConfig.E_ConfigType iKey = appConfig.E_ConfigType.Tutorial;
		int iValue = 0;
		appConfig.SetConfig( iKey, iValue );
	}
}
