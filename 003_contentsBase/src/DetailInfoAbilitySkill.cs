/*
 * Drives the skill tab of a player detail screen as a page switcher over four child pages: the
 * skill panel, the target list, the trainer item page and the card animation. Each SetPage_ method
 * hides all four, shows one, and reconfigures the shared back button and bottom menu. Growing a
 * skill runs through OnClickedTargetList, which records the slot, then OKButtonClicked, which
 * records the teacher player and skill and opens a cost popup naming OnClickedSKillGrow.
 * OnClickedSKillGrow checks money and sends the request, and OnSkillGrowResult animates, updates
 * the slot and deducts currency. OnAnimFinshedAndClicked shows the outcome and reloads through
 * SetData. The slot index and the target fields are shared state, so these calls depend on that
 * order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using contentsBase;
using netCommon;
using appCommon;
using appMgr;

public class DetailInfoAbilitySkill
	: MonoBehaviour
{
	/// <summary>
	/// Root objects of the four child pages, assigned in the Inspector; TurnOffAllChildren and
	/// InitializeUI dereference every one of them, so each must be set.
	/// </summary>
	public GameObject m_objCardAnimation = null;

	public GameObject m_objSkillPanel = null;

	public GameObject m_objTargetList = null;

	public GameObject m_objTrainerSkill = null;

	/// <summary>
	/// Shared bottom menu and back button; every SetPage_ method rewrites their mode and
	/// visibility.
	/// </summary>
	public DetailInfoBottomMenu m_comBottomMenu = null;

	public DetailInfoBackbutton m_comBackButton = null;

	/// <summary>
	/// Component caches filled by InitializeUI on the first SetData call.
	/// </summary>
	[HideInInspector]
	public DetailInfoAbilitySkill_Panel m_scriptSkillPanel = null;

	[HideInInspector]
	public DetailInfoAbilitySkill_TargetList m_scriptTargetList = null;

	private PlayerSkillGrowthAnimation m_scriptAnim = null;

	[HideInInspector]
	public DetailInfoAbilitySkill_Trainer m_scriptTrainerSkill = null;

	/// <summary>
	/// Slot index into m_stPlayerInfo.m_vecPlayerSkill chosen in OnClickedTargetList; it stays -1
	/// until the first click and is read by OKButtonClicked, OnClickedSKillGrow and
	/// OnSkillGrowResult.
	/// </summary>
	private int m_iLastClickedPanelIndex = -1;

	/// <summary>
	/// Rebuilt on every SetData from the player's skill vector, with level-0 entries given skill
	/// index 0.
	/// </summary>
	[HideInInspector]
	public List<T_stPlayerSkill> m_listPlayerSkill = new List< T_stPlayerSkill>();

	/// <summary>
	/// True only while the target list page is shown: set by SetPage_TargetList, cleared by
	/// SetPage_SKillPanel and SetPage_2CardAnimation.
	/// </summary>
	[HideInInspector]
	public bool m_bInTargetList;

	private bool m_bInitialized;

	private T_stPlayerInfo m_stPlayerInfo;

	/// <summary>
	/// Teacher player and skill picked in OKButtonClicked. The player is reset to null by
	/// BackButtonClicked and OnAnimFinshedAndClicked; null makes OnClickedSKillGrow refuse and
	/// forces OnClickedTargetList to rebuild the list.
	/// </summary>
	private T_stPlayerInfo m_stTargetPlayerInfo;

	private T_stPlayerSkill m_stTargetSkill;

	/// <summary>
	/// Outcome of the last grow attempt, written by OnSkillGrowResult and read by
	/// OnAnimFinshedAndClicked to pick its message and by OnClickOneMoreTime to allow a retry.
	/// </summary>
	private DetailInfoAbilitySkill.E_LastResult m_eLastResult;

	private bool m_bLastActionNewSkill;

	private int m_iLastLevelBefore;

	private int m_iLastLevelAfter;

	public T_stPlayerInfo GetPlayerInfo(){ return m_stPlayerInfo; }

	/// <summary>
	/// Each SetPage_ method calls this first, so at most one child page is active afterwards.
	/// </summary>
	private void TurnOffAllChildren()
	{
		m_objTargetList.SetActive(false);
		
		m_objSkillPanel.SetActive(false);
		
		m_objCardAnimation.SetActive(false);
		
		m_objTrainerSkill.SetActive(false);
	}

	private void InitializeUI()
	{
		m_scriptAnim = m_objCardAnimation.GetComponent< PlayerSkillGrowthAnimation>();
		m_scriptSkillPanel = m_objSkillPanel.GetComponent<DetailInfoAbilitySkill_Panel>();
		m_scriptTargetList = m_objTargetList.GetComponent<DetailInfoAbilitySkill_TargetList>();
		m_scriptTrainerSkill = m_objTrainerSkill.GetComponent<DetailInfoAbilitySkill_Trainer>();
		// Only three of the four components are checked, and m_bInitialized is set even after the
		// error log, so the lookups are not repeated.
		if (m_scriptAnim == null ||
		    m_scriptSkillPanel == null ||
		    m_scriptTargetList == null)
		{
			appLog.LogError("스킬 탭 초기화 개실패");
		}

		m_bInitialized = true;
	}

	void Update()
	{

	}

	public void SetData( T_stPlayerInfo pPlayerData )
	{
		// Initialization is lazy: the first SetData call fetches the components.
		if ( false == m_bInitialized )
			InitializeUI();

		TurnOffAllChildren();

		m_stPlayerInfo = pPlayerData;

		// The list is cleared first so that repeated SetData calls, such as the reloads after
		// server results, do not append duplicates.
		m_listPlayerSkill.Clear();
		for ( Int32 i = 0; i < pPlayerData.m_vecPlayerSkill.Length(); ++i )
		{
			T_stPlayerSkill skillData = (T_stPlayerSkill)pPlayerData.m_vecPlayerSkill[i];
			
			//스킬 0레벨은 인덱스 0이다.
			if( skillData.m_bySkillLevel == 0)
				skillData.m_indexPlayerSkill = 0;
			
			m_listPlayerSkill.Add( skillData );
		}

		// The panel receives the whole player record, not the filtered list.
		m_scriptSkillPanel.SetData( pPlayerData );

		// Every SetData call, including the reloads after results, ends on the skill panel page.
		this.SetPage_SKillPanel();
	}

	private void SetPage_SKillPanel()
	{
		m_bInTargetList = false;

		TurnOffAllChildren();

		m_objSkillPanel.SetActive(true);

		m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.Basic;

		// The OK button starts off on this page; it is enabled only through
		// OnClickedTargetListItem.
		m_comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.Ability);
		// 최초 로딩시 Ok 버튼이 꺼지도록 수정.
		m_comBottomMenu.SetOKButtonActive(false);

		m_comBackButton.gameObject.SetActive(true);
	}

	private void SetPage_TargetList()
	{
		TurnOffAllChildren();
		
		m_objTargetList.SetActive(true);

		m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.SkillPlayerList;

		m_comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.SkillPlayerList);
		m_comBottomMenu.SetOKButtonActive(false);
		
		m_comBackButton.gameObject.SetActive(true);

		m_bInTargetList = true;
	}
	
	/// <summary>
	/// The trainer page is filled with the GK skill category when the player's best position
	/// converts to GK, and with the Att category otherwise. Any earlier selection and its highlight
	/// sprite are cleared before the page is shown.
	/// </summary>
	public void SetPage_TrainerItem()
	{
		TurnOffAllChildren();

		bool bGK =  UIDefineInfo.ConvertBestPosition(m_stPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK; 

		m_scriptTrainerSkill.SelectedItem = null;
		m_scriptTrainerSkill.SelectedSprite.gameObject.SetActive(false);
		m_objTrainerSkill.SetActive( true );
		m_scriptTrainerSkill.SetData( bGK ? contentsBase.ePlayerSkillCategory.ePlayerSkillCategory_GK : contentsBase.ePlayerSkillCategory.ePlayerSkillCategory_Att );

		m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.SkillTrainerItem;
		
		m_comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.SkillTrainerItem );
		m_comBottomMenu.SetOKButtonActive(false);
		
		m_comBackButton.gameObject.SetActive(true);
	}

	/// <summary>
	/// The back button is hidden while the animation runs; the SetData call in
	/// OnAnimFinshedAndClicked brings it back.
	/// </summary>
	private void SetPage_2CardAnimation()
	{
		TurnOffAllChildren();

		m_objCardAnimation.SetActive(true);

		m_bInTargetList = false;
	
		m_comBottomMenu.SetOKButtonActive(false);
		m_comBackButton.gameObject.SetActive(false);
	}

	public void OnClickedTargetListItem()
	{
		// OK is enabled exactly when the list holds a selected item.
		m_comBottomMenu.SetOKButtonActive(m_scriptTargetList.m_objLastClicked != null);
	}

	public void OnClickedTargetList(int iSkillIndex)
	{

		int iPlayerSkillCount = m_stPlayerInfo.m_vecPlayerSkill.Length();
	
		// Logs and returns when the index is greater than the slot count.
		if (iPlayerSkillCount < iSkillIndex)
		{
			appLog.LogError("OnClickTargetList: my skills " + iPlayerSkillCount + ", iSkillIndex " + iSkillIndex);
			return;
		}

		// The list is rebuilt only for a different slot or after the target player was cleared;
		// reopening the same slot keeps the earlier list and its selection.
		if (m_iLastClickedPanelIndex != iSkillIndex || m_stTargetPlayerInfo == null)
		{
			T_stPlayerSkill skillData = (T_stPlayerSkill)m_stPlayerInfo.m_vecPlayerSkill[iSkillIndex];
			m_scriptTargetList.SetData(m_stPlayerInfo, skillData);
		}

		this.SetPage_TargetList();

		// Stored after the page switch; the later grow steps read the slot through this index.
		m_iLastClickedPanelIndex = iSkillIndex;
	}

	/// <summary>
	/// A level delta of 1 or more counts as Success. For example, delta 0 gives Failure and leaves
	/// the slot unchanged.
	/// </summary>
	public void OnSkillGrowResult(CPT_PLAYER_SKILL_UB_RS_LEVEL_UP result)
	{
		//스킬 성장 or 신규 스킬 습득
		m_eLastResult = 1 <= result.m_deltaSkillLevel ? DetailInfoAbilitySkill.E_LastResult.Success : DetailInfoAbilitySkill.E_LastResult.Failure;

		if (this.m_iLastClickedPanelIndex >= m_stPlayerInfo.m_vecPlayerSkill.Length())
		{
			appLog.Log( "잘못된 인덱스 : " + m_iLastClickedPanelIndex.ToString() );
			return;
		}
		T_stPlayerSkill existSkill = (T_stPlayerSkill)m_stPlayerInfo.m_vecPlayerSkill[m_iLastClickedPanelIndex];

		// A slot at level 0 means a new skill is being learned rather than an existing one
		// levelled.
		m_bLastActionNewSkill = existSkill.m_bySkillLevel == 0;
		m_iLastLevelBefore = existSkill.m_bySkillLevel;


		// The animation is always given level + 1 (level 3 shows 4), together with the success
		// flag that decides how it plays.
		m_scriptAnim.SetData(this.m_stPlayerInfo, this.m_stTargetPlayerInfo, this.m_stTargetSkill.m_indexPlayerSkill,
		                     existSkill.m_bySkillLevel + 1, m_iLastClickedPanelIndex, m_eLastResult == DetailInfoAbilitySkill.E_LastResult.Success );
		SetPage_2CardAnimation();

		//스킬 성장 or 신규 스킬 습득
		if (m_eLastResult == DetailInfoAbilitySkill.E_LastResult.Success)
		{
			// A slot with a nonzero skill index adds the delta (level 2, delta 1 gives 3). An
			// empty slot, index 0 as SetData forces for level 0, takes the teacher skill's index
			// with level equal to the delta.
			if (0 < existSkill.m_indexPlayerSkill)
			{
				existSkill.m_bySkillLevel += result.m_deltaSkillLevel;
			}
			else
			{
				existSkill.m_indexPlayerSkill = m_stTargetSkill.m_indexPlayerSkill;
				existSkill.m_bySkillLevel = result.m_deltaSkillLevel;
			}
		}

		// On Failure this equals m_iLastLevelBefore.
		m_iLastLevelAfter = existSkill.m_bySkillLevel;

		appDataTeamBasic teamBasicData =
			utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0) as appDataTeamBasic;
		if (teamBasicData == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

		// Cash type 0 subtracts m_useCash from Cash; any other type subtracts m_nUseDollar from
		// Fund. The money display is refreshed afterwards, while the log line always reports Cash.
		if (0 == result.m_nCashType)
			teamBasicData.m_stTeamBasic.m_n64Cash -= result.m_useCash;
		else
			teamBasicData.m_stTeamBasic.m_n64Fund -= result.m_nUseDollar;

		m_comBottomMenu.comAbility.comAbility_Money.SetData();
		appLog.Log("skill learning used cash " + result.m_useCash + ", remain " + teamBasicData.m_stTeamBasic.m_n64Cash);
	}

	/// <summary>
	/// On success an empty slot (level 0, index 0) is appended to the player's skill vector and the
	/// tab reloads through SetData. The local count of item 1100 then drops by one.
	/// </summary>
	public void OnSlotLearnResult( CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS result )
	{
		switch (result.m_eErrorCode)
		{
		// 성공
		case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
		{
			// 슬롯을 늘든다.
			T_stPlayerSkill newSkillSlot = new T_stPlayerSkill();
			newSkillSlot.m_bySkillLevel = 0;
			newSkillSlot.m_indexPlayerSkill = 0;
			m_stPlayerInfo.m_vecPlayerSkill.Add(newSkillSlot);

			this.SetData(m_stPlayerInfo);

			// 스킬 슬롯 개방에 사용된
			// 스킬 습득 지침서 장수를 차감한다.
			Int32 indexItem = 1100;
			appLog.Log("indexItem : " + indexItem);
			if (0 != indexItem)
			{
				appDataInven dataInven = 
				utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0) as appDataInven;
				if (dataInven == null)
				{
					appLog.LogError("appDataInven 정보가 없습니다.");
					return;
				}

				dataInven.GetMyItemDataType(indexItem).m_tItem.m_usAmounts -= 1;
			}
		}
		break;
		// 선수 스킬 슬롯 개방에 필요한 아이템이 부족함
		case ERRORCODE_PACKET.ERRORCODE_ITEM_NONE:
			// 없으면 살 건지 물어보고...
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Pop_Shop_4",
			                              null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			break;
		// 선수 스킬 슬롯이 최대
		case ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_SLOT_MAX:
			break;
		case ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER:
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_PlayerSkill_pop_12", null, string.Empty,
			                       null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			break;
		// 패킷 에러 처리 
		default:
			utilSingleTon<appUIMgr>.Instance.AttachPopupUIError( result.m_eErrorCode );
			break;
		}
	}

	/// <summary>
	/// On success the slot named by the server receives the returned skill index at level 1, but
	/// only if the index is inside the vector. The tab reloads, and the local count of item 1101
	/// drops by one even when the slot was out of range.
	/// </summary>
	public void OnTrainerItemResult( CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN result )
	{
		switch( result.m_eErrorCode )
		{
		case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
		{
			// 스킬 습득
			if(result.m_slotIndex < this.m_stPlayerInfo.m_vecPlayerSkill.Length())
			{
				T_stPlayerSkill existSkill = (T_stPlayerSkill)m_stPlayerInfo.m_vecPlayerSkill[result.m_slotIndex];
				existSkill.m_indexPlayerSkill = result.m_indexPlayerSkill;
				existSkill.m_bySkillLevel = 1;
			}
			
			this.SetData(m_stPlayerInfo);

			// 슬롯 스킬 습득에 사용된
			// 지침서 장수 차감
			Int32 indexItem = 1101;
			appLog.Log("indexItem : " + indexItem);
			if (0 != indexItem)
			{
				appDataInven dataInven = 
				utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0) as appDataInven;
				if (dataInven == null)
				{
					appLog.LogError("appDataInven 정보가 없습니다.");
					return;
				}

				dataInven.GetMyItemDataType(indexItem).m_tItem.m_usAmounts -= 1;
			}
		}
		break;
		// 지침서가 없음
		case ERRORCODE_PACKET.ERRORCODE_ITEM_NONE:
			break;
		// 새로운 스킬은 습득할 수 없는 스킬 슬롯입니다
		case ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_SLOT_MAX:
			break;
		// 패킷 에러 처리 
		default:
			utilSingleTon<appUIMgr>.Instance.AttachPopupUIError( result.m_eErrorCode );
			break;
		}
	}

	/// <summary>
	/// When the trainer page is active the OK press goes to the trainer component; otherwise it
	/// confirms the selected teacher from the target list.
	/// </summary>
	public void OKButtonClicked()
	{
		if( true == m_objTrainerSkill.activeSelf )
		{
			m_scriptTrainerSkill.OnClickTrainer();
		}
		else
		{
			if (null == m_scriptTargetList.m_objLastClicked)
			{
				return;
			}

			DetailInfoAbilitySkill_TargetListItem comTargetItem =
				m_scriptTargetList.m_objLastClicked.GetComponent<DetailInfoAbilitySkill_TargetListItem>();
			if (null == comTargetItem)
			{
				appLog.LogError( "OKButtonClicked : no item component" );
				return;
			}

			// 이 선수와 이 스킬이 타겟!
			//정보는 모두 SKILL_LIST_ITEM 에 넣어두니 m_objLastClicked에서 가져온다.
			m_stTargetPlayerInfo = comTargetItem.m_stPlayerInfo;
			// 리스트 순서랑 패킷의 순서랑은 다르니까! 조심해서 사용합시다!
			m_stTargetSkill = comTargetItem.m_arrPlayerSkill[m_scriptTargetList.m_iLastClickedSkillIndex];

			// 클릭된 스킬 정보!
			T_stPlayerSkill targetSkill = (T_stPlayerSkill)m_stPlayerInfo.m_vecPlayerSkill[ m_iLastClickedPanelIndex ];

			// A level-0 slot uses the new-skill text. Otherwise pop_4 is formatted with the
			// current and next level, for example 2 and 3.
			bool bIsNewSkill = (((T_stPlayerSkill)m_stPlayerInfo.m_vecPlayerSkill[m_iLastClickedPanelIndex]).m_bySkillLevel == 0);

			hdPlayerSkillAbility skillData =
				utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_PlayerSkillAbility, m_stTargetSkill.m_indexPlayerSkill)
					as hdPlayerSkillAbility;

		//	스킬 문구
			
			string strMsg = bIsNewSkill ? "$KeyString:UI_PlayerSkill_pop_1"
			
							 : string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_PlayerSkill_pop_4"), targetSkill.m_bySkillLevel, targetSkill.m_bySkillLevel + 1);
				

			// Cost and the cash-or-fund flag are looked up for the next level. The popup gets this
			// gameObject and the method name "OnClickedSKillGrow" as its callback, so renaming
			// that method breaks the link; the final argument is true when the cost is 0.
			int iIsCash = UIDefineInfo.GetIsCashUse(eCashUseType.eCashUseType_PlayerSkill_LevelUp, targetSkill.m_bySkillLevel + 1, 0.0f,  0.0f, 0.0f );
			appLog.LogWarning("iIsCash : "+iIsCash);

			int iUseCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerSkill_LevelUp, targetSkill.m_bySkillLevel + 1, 0.0f,  0.0f, 0.0f );

			utilSingleTon<appUIMgr>.Instance.AttachPopupCashUI( null, "$KeyString:UI_PlayerSkill_menu_1"/*"스킬 성장"*/, skillData.m_strSkillName, strMsg,
			                       iUseCash, this.gameObject,
			                       "OnClickedSKillGrow", 0 == iUseCash );
		}
	}

	/// <summary>
	/// A retry is allowed only after a Failure and reuses the stored teacher and skill.
	/// </summary>
	public void OnClickOneMoreTime()
	{
		appLog.Log("한번더 눌러짐");
		if (m_eLastResult != DetailInfoAbilitySkill.E_LastResult.Failure)
		{
			appLog.LogError("한번더 버튼이 이 상태에서 눌러지다니 : " + m_eLastResult.ToString());
			return;
		}

		//다시 시도
		this.OnClickedSKillGrow();
	}

	public void OnClickedSKillGrow()
	{
		if (m_stTargetPlayerInfo == null)
		{
			appLog.LogError("스킬 성장 타겟 선수(티처) 없음???");
			return;
		}

		// OK is disabled before the request so it cannot be pressed again.
		m_comBottomMenu.SetOKButtonActive(false);
		appDataLogin dataLogin =
			utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0) as appDataLogin;

		if (dataLogin == null)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		// 클릭된 스킬 정보!
		T_stPlayerSkill targetSkill = (T_stPlayerSkill)m_stPlayerInfo.m_vecPlayerSkill[ m_iLastClickedPanelIndex ];
		
		int iUseCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerSkill_LevelUp, targetSkill.m_bySkillLevel + 1, 
		                                       0.0f,  0.0f, 0.0f );
		int iIsCash = UIDefineInfo.GetIsCashUse(eCashUseType.eCashUseType_PlayerSkill_LevelUp, targetSkill.m_bySkillLevel + 1, 
		                                       0.0f,  0.0f, 0.0f );
		// A flag of 0 compares the cost against Cash and any other value against Fund, matching
		// the deduction in OnSkillGrowResult.
		long myCash = iIsCash == 0 ? utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash :
									  utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;


		// When money is short or the tutorial flag is set, no request is sent. The selected item's
		// two check sprites and the selection are cleared, and either the pop_88 popup (flag 1) or
		// an alert with the NoMoneyPopup callback on sysMgr is shown.
		if ( iUseCash > myCash || utilSingleTon<appDataMgr>.Instance.m_bTempConnectToTutorial == true)
		{
			DetailInfoAbilitySkill_TargetListItem comTargetItem =
				m_scriptTargetList.m_objLastClicked.GetComponent<DetailInfoAbilitySkill_TargetListItem>();
			if (null != comTargetItem)
			{
				comTargetItem.m_sprCheck[0].gameObject.SetActive(false);
				comTargetItem.m_sprCheck[1].gameObject.SetActive(false);
				m_scriptTargetList.m_objLastClicked = null;
			}

			// 캐쉬 영역으로 이동시키는 걸로 살건지 물어보세요!
			if (1 == iIsCash)
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88",
				                              null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, "", "$KeyString:UI_TEXT_pop_87",
				                          null, "", utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject, "NoMoneyPopup",
				                          null, string.Empty, "$KeyString:UI_Test_pop_4", "$KeyString:UI_Pop_Name_04");
			}

			return;
		}

		// The request carries the user serial as route key, this player as the student, the target
		// player as the teacher, and the teacher's skill index.
		CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP ClientPtk = new CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP();
		ClientPtk.m_keyRoute = dataLogin.m_serialUser;

		// 고유 선수 번호
		ClientPtk.m_serialPlayerStudent = m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;		// 스킬 성장할 선수 고유 번호
		ClientPtk.m_serialPlayerTeacher = m_stTargetPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;	// 스킬 성장에 사용되는 선수 고유 번호
		ClientPtk.m_indexPlayerSkill = m_stTargetSkill.m_indexPlayerSkill;							// 스킬 성장에 사용되는 선수의 스킬 인덱스
		
		appLog.Log( "CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP 보냄 : student " + ClientPtk.m_serialPlayerStudent
		            + ", teacher " + ClientPtk.m_serialPlayerTeacher
		            + ", skill " + ClientPtk.m_indexPlayerSkill );

		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(ClientPtk, SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// 스킬 패널로 돌아갑니다
	/// </summary>
	public void BackButtonClicked()
	{
		// Clearing the teacher makes the next OnClickedTargetList rebuild the target list.
		m_stTargetPlayerInfo = null;
		appLog.Log("obj_SKill.BackButtonClicked");

		SetPage_SKillPanel();	
	}

	/// <summary>
	/// anim이 끝나서 돌아왔을 때~ 애니에서 클릭 들어옴
	/// </summary>
	public void OnAnimFinshedAndClicked()
	{
		// One of four message keys is chosen by success and by new-versus-levelled skill; a
		// successful level-up is formatted with the before and after levels, for example 2 and 3.
		string strResult = string.Empty;
		if (m_eLastResult == DetailInfoAbilitySkill.E_LastResult.Success)
		{
			if (m_bLastActionNewSkill)
			{	//신규습득
				strResult = "$KeyString:UI_PlayerSkill_pop_2";
			}
			else
			{	//레지스트 업
				strResult = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_PlayerSkill_pop_5"), m_iLastLevelBefore, m_iLastLevelAfter);
			}
		}
		else
		{
			if (m_bLastActionNewSkill)
			{	//신규습득 실패
				strResult = "$KeyString:UI_PlayerSkill_pop_3";
			}
			else
			{	//레지스트 업 실패
				strResult = "$KeyString:UI_PlayerSkill_pop_6";
			}
		}

		// The skill name shown comes from the base data of the teacher's skill.
		hdPlayerSkillAbility skillData =
			utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_PlayerSkillAbility, m_stTargetSkill.m_indexPlayerSkill)
				as hdPlayerSkillAbility;
		utilSingleTon<appUIMgr>.Instance.AttachPopupInfoUI(null, "$KeyString:UI_PlayerSkill_menu_1"/*"스킬 성장"*/, skillData.m_strSkillName, strResult);

		// Resets the teacher and reloads the tab, which also returns it to the skill panel.
		m_stTargetPlayerInfo = null;
		SetData( m_stPlayerInfo );
	}

	/// <summary>
	/// None is the default until the first result arrives, so OnClickOneMoreTime rejects retries
	/// before any attempt.
	/// </summary>
	private enum E_LastResult
	{
		None = 0,
		Success,
		Failure
	}
}
