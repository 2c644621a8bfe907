/*
 * Builds a scrollable match schedule for the player's team from the match table in the shared data
 * store. It fills an all-competitions container plus one container per competition. Start runs
 * InitializeUI, which shows the team level, name and emblem and then calls SetScheduleListItems;
 * that pass sends each match through AddItem twice, once with slot 0 and once with its competition
 * index. AddItem shares three pieces of state across calls: per-slot vertical cursors, per-slot
 * scroll targets and a list of day keys that already have a header row. Popup selections switch
 * which container is visible, and OnDestroy clears the schedule data and unregisters the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using utilCommon;

public class LeagueSchedule : MonoBehaviour
{
	public UILabel comTeamLvName;
	public UISprite comEmblem;

	public GameObject gobAllLeague;
	public GameObject gobRegularLeague;	
	public GameObject gobChamps;
	public GameObject gobFACup;
	public GameObject gobFriendly;

	/// <summary>
	/// Vertical layout cursor per slot: slot 0 is the all-competitions container and the other
	/// slots are competition indices, so any index passed to AddItem must lie in 0 to 6.
	/// </summary>
	float[] m_arrCurrItemPosY = new float[7];
	/// <summary>
	/// Y offset of the first match in each slot whose reward type is Create; 0.0 means not yet
	/// recorded, and SetSpringPanel scrolls to this value.
	/// </summary>
	float[] m_arrLastPlayGamePos = new float[7];
	/// <summary>
	/// Keys of the form year_month_day_slot for which a date header row already exists; cleared in
	/// OnDestroy.
	/// </summary>
	List<string> m_ListMatchDay = new List<string>();

	void Start()
	{
		InitializeUI();
	}

	void InitializeUI()
	{
		appLog.Log("LeagueSchedule - InitiializeUI");
		utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.LeagueSchedule, this.gameObject, true, true);

		appCommon.appDataTeamBasic pBasicInfo = (appCommon.appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		// Without team data the header labels stay unset and the schedule list is never built.
		if (pBasicInfo == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		comTeamLvName.text = string.Format("Lv.{0} {1}", pBasicInfo.m_stTeamBasic.m_byTeamLevel.ToString(), pBasicInfo.m_stTeamBasic.m_strTeamName.ToString());
		comEmblem.spriteName = UIDefineInfo.GetEmblemImage(pBasicInfo.m_stTeamBasic.m_indexEmblem);

		SetScheduleListItems();
	}

	void ChangePanel(contentsBase.eGameType type)
	{
		// Exactly one of the five containers is left active; an unlisted type logs an error and
		// leaves the current visibility unchanged.
		switch (type)
		{
			case contentsBase.eGameType.eGameType_Invalid:
				gobAllLeague.SetActive(true);
				gobRegularLeague.SetActive(false);
				gobChamps.SetActive(false);
				gobFACup.SetActive(false);
				gobFriendly.SetActive(false);
			break;
			case contentsBase.eGameType.eGameType_RegularLeague:
				gobAllLeague.SetActive(false);
				gobRegularLeague.SetActive(true);
				gobChamps.SetActive(false);
				gobFACup.SetActive(false);
				gobFriendly.SetActive(false);
			break;
			case contentsBase.eGameType.eGameType_Champs:
				gobAllLeague.SetActive(false);
				gobRegularLeague.SetActive(false);
				gobChamps.SetActive(true);
				gobFACup.SetActive(false);
				gobFriendly.SetActive(false);
			break;
			case contentsBase.eGameType.eGameType_FACup:
				gobAllLeague.SetActive(false);
				gobRegularLeague.SetActive(false);
				gobChamps.SetActive(false);
				gobFACup.SetActive(true);
				gobFriendly.SetActive(false);
			break;
			case contentsBase.eGameType.eGameType_Friendly:
				gobAllLeague.SetActive(false);
				gobRegularLeague.SetActive(false);
				gobChamps.SetActive(false);
				gobFACup.SetActive(false);
				gobFriendly.SetActive(true);
			break;
			default:
				appLog.LogError("LeagueSchedule::ChangeGameType() 에러입니다.");
			return;
		}		
	}

	/// <summary>
	/// Maps a competition to its container; gobAllLeague is never returned here because
	/// SetScheduleListItems adds to it directly, and unlisted types log an error and yield null.
	/// </summary>
	GameObject GetGOBByCompetitionType(contentsBase.eGameType type)
	{
		switch (type)
		{
			case contentsBase.eGameType.eGameType_RegularLeague:
			return gobRegularLeague;
			case contentsBase.eGameType.eGameType_Champs:
			return gobChamps;
			case contentsBase.eGameType.eGameType_FACup:
			return gobFACup;
			case contentsBase.eGameType.eGameType_Friendly:
			return gobFriendly;
		}
		appLog.LogError("LeagueSchedule::GetGOBByCompetitionType() 에러입니다.");
		return null;
	}

	/// <summary>
	/// Translates the popup row to a game type: row 0 means all competitions and rows 1 to 4 the
	/// single competitions; any other row logs an error and falls back to Invalid, which
	/// ChangePanel shows as the all-competitions view.
	/// </summary>
	contentsBase.eGameType GetTransPopupIndex2GameType(int index)
	{
		contentsBase.eGameType eGameType = contentsBase.eGameType.eGameType_Invalid;
		switch (index)
		{
			case 0:
				eGameType = contentsBase.eGameType.eGameType_Invalid;
			break;
			case 1:
				eGameType = contentsBase.eGameType.eGameType_RegularLeague;
			break;
			case 2:
				eGameType = contentsBase.eGameType.eGameType_Champs;
			break;
			case 3:
				eGameType = contentsBase.eGameType.eGameType_FACup;
			break;
			case 4:
				eGameType = contentsBase.eGameType.eGameType_Friendly;
			break;
			default:
				appLog.LogError("팝업리스트가 게임타입수보다 많을 수 없습니다.");
			return eGameType;
		}
		return eGameType;
	}
	
	/// <summary>
	/// Linear scan, so each AddItem call costs time in proportion to the number of headers already
	/// placed.
	/// </summary>
	bool FindMatchDayInList(string strMatchDay)
	{
		foreach (string mStr in m_ListMatchDay)
		{
			if (mStr == strMatchDay)
				return true;
		}
		return false;
	}

	void SetScheduleListItems()
	{
		appCommon.appDataMatch pSchedule = (appCommon.appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
		if (pSchedule == null)
		{
			appLog.LogError("리그일정 정보 DWH가 없어요");
			return;
		}

		// Each match appears twice: in the all-competitions list under slot 0, and in its own
		// competition's list under slot m_indexCompetition, which also selects that list's layout
		// cursor.
		for (int i = 0; i < pSchedule.m_listLeagueSchedule.Count; ++i)
		{
			contentsBase.T_stMatchInfoSchedule stMatchSchedule = pSchedule.m_listLeagueSchedule[i];
			AddItem(gobAllLeague, stMatchSchedule, 0);

			GameObject gobParent = GetGOBByCompetitionType((contentsBase.eGameType)stMatchSchedule.m_indexCompetition);
			AddItem(gobParent, stMatchSchedule, stMatchSchedule.m_indexCompetition);
		}
		// The all-competitions view is shown once every container has been filled.
		ChangePanel(contentsBase.eGameType.eGameType_Invalid);
	}

	void AddItem(GameObject gobParent, contentsBase.T_stMatchInfoSchedule info, int index)
	{
		// The slot is part of the key, so the same day gets a separate header in each container; a
		// match whose day is already headed in slot 0 still adds a header in its competition slot.
		string strMatchDay = string.Format("{0}_{1}_{2}_{3}", info.m_timeMatchStart.GetnYear(), info.m_timeMatchStart.GetnMonth(), info.m_timeMatchStart.GetnDay(), index.ToString());
		bool bFind = FindMatchDayInList(strMatchDay);
		if (bFind == false)
		{
			GameObject pfbTitle = (GameObject)utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_ScheduleItemTitle", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			GameObject gobTitle = NGUITools.AddChild(gobParent, pfbTitle);
			gobTitle.GetComponent<ScheduleItemTitle>().SetData(info.m_timeMatchStart);
			// Rows stack downward: each is placed at minus the current cursor, and the cursor then
			// grows by the row's collider height; with a 40-high header and a 100-high item on an
			// empty slot, the header sits at 0, the item at -40, and the cursor ends at 140.
			gobTitle.transform.localPosition = new Vector3(0.0f, -(m_arrCurrItemPosY[index]), 0.0f);
			m_arrCurrItemPosY[index] += gobTitle.GetComponent<BoxCollider>().size.y;

			m_ListMatchDay.Add(strMatchDay);
		}

		// The recorded value is the cursor before this match's row is placed, which is the row's
		// own offset as a positive number.
		if (info.m_eRewardMatchReceiveType == contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Create)
		{
			if (m_arrLastPlayGamePos[index] == 0.0f)	// 한번만 넣어주면 된다
			{
				m_arrLastPlayGamePos[index] = m_arrCurrItemPosY[index];
			}				
		}

		GameObject pfbItem = (GameObject)utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_ScheduleItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		GameObject gob = NGUITools.AddChild(gobParent, pfbItem);
		gob.GetComponent<ScheduleItem>().SetData(info);
		gob.transform.localPosition = new Vector3(0.0f, -(m_arrCurrItemPosY[index]), 0.0f);
		m_arrCurrItemPosY[index] += gob.GetComponent<BoxCollider>().size.y;
	}

	/// <summary>
	/// Starts the scroll animation of four containers toward their recorded positions; the second
	/// argument picks which m_arrLastPlayGamePos slot is read for each.
	/// </summary>
	void InitializePos()
	{
		SetSpringPanel(gobAllLeague, 0);
		SetSpringPanel(gobRegularLeague, 1);
		SetSpringPanel(gobChamps, 5);
		SetSpringPanel(gobFACup, 3);
	}

	void SetSpringPanel(GameObject gob, int index)
	{
		appLog.LogError(m_arrLastPlayGamePos[index]);
		// Reuses an existing SpringPanel or adds one, then sets its target and enables it so NGUI
		// moves the panel toward the stored offset with strength 13.
		SpringPanel pSpringPanel = gob.GetComponent<SpringPanel>();
		if (null == pSpringPanel)
		{
			pSpringPanel = gob.AddComponent<SpringPanel>();
		}
		pSpringPanel.strength = 13.0f;
		pSpringPanel.target = new Vector3(0.0f, m_arrLastPlayGamePos[index], 0.0f);
		
		pSpringPanel.enabled = true;
	}

	void ReplayButtonClicked()
	{
		appLog.Log("리플레이 버튼을 눌렀어요~");
	}

	/// <summary>
	/// Receives the popup row index as a boxed int and switches the visible container.
	/// </summary>
	void OnSelectionChangeAddon(object val)
	{
		contentsBase.eGameType eType = GetTransPopupIndex2GameType((int)val);
		ChangePanel(eType);
	}

	void OnDestroy()
	{
		// If the match data is missing, this returns before the day keys are cleared and before
		// the screen is unregistered.
		appCommon.appDataMatch pMatch = (appCommon.appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
		if (null == pMatch)
		{
			appLog.LogError("appDataMatch를 찾을 수 없습니다.");
			return;
		}
		pMatch.ClearSchedule();

		appLog.Log("LeagueSchedule - DestroyUI");
		m_ListMatchDay.Clear();

		utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.LeagueSchedule);
	}
}
