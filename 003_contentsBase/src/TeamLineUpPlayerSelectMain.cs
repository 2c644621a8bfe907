using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using netCommon;

/// <summary>
/// Player-select tab of the lineup (SquadUI, TacticsUI): the starters on the left
/// (gobTop11Panel), which are dragged onto the set-piece role slots on the right
/// (gobPlayerSelectTypePanel, one PlayerSelectTypeItem per ePlayerSelectType). The roles live in
/// appDataPlayer.m_dicTacticsPlayerRoll; the slots write them on drop (ItemEventSelectOneSide)
/// and the lineup sends them when it saves. The back-number view (comBacknumberChange) takes the
/// place of gobPlayerSelectBasic while the back numbers are changed.
/// </summary>
public class TeamLineUpPlayerSelectMain : MonoBehaviour
{
	public enum ePlayerSelectType
	{
		Start = 0,		// 주장
		Penaltykick,
		Freekick,
		Cornerkick,
		Throwin,
		End,
	}

	public GameObject gobPlayerSelectBasic;
	public TeamLineUpBacknumberChange comBacknumberChange;

	public GameObject gobTop11Panel;
	public GameObject gobBasicTop11Item;		// 선발 선수 아이템 (PlayerInfoSmall + ItemEventSelect)
	public GameObject gobPickItem;				// 드래그 이미지
	public GameObject gobPlayerSelectTypePanel;

	public GameObject m_pHelpGK;

	public PlayerInfoSmall m_pCurPlayerInfoSmall;

	public ePlayerSelectType m_eSelectType = ePlayerSelectType.Start;

	public void Init()
	{
		gobPlayerSelectBasic.SetActive(true);
		comBacknumberChange.gameObject.SetActive(false);

		if (null != gobPickItem)
			gobPickItem.SetActive(false);
		if (null != gobBasicTop11Item)
			gobBasicTop11Item.SetActive(false);
		if (null != m_pHelpGK)
			m_pHelpGK.SetActive(false);
	}

	public void SetData()
	{
		appDataPlayer pPlayerData = GetPlayerData();
		if (null == pPlayerData)
		{
			appLog.LogError("전략 전술 내부정보 오류");
			return;
		}

		SetTop11(pPlayerData);

		for (int i = 0; i < gobPlayerSelectTypePanel.transform.childCount; ++i)
		{
			PlayerSelectTypeItem comItem = gobPlayerSelectTypePanel.transform.GetChild(i).GetComponent<PlayerSelectTypeItem>();
			if (null != comItem)
				comItem.SetData(pPlayerData);
		}
	}

	/// <summary>
	/// Shows the abilities that matter for the set piece beside each starter.
	/// </summary>
	public void SetSelectType(ePlayerSelectType eType)
	{
		m_eSelectType = eType;

		for (int i = 0; i < gobTop11Panel.transform.childCount; ++i)
		{
			PlayerSelectTop11Item comTop11 = gobTop11Panel.transform.GetChild(i).GetComponent<PlayerSelectTop11Item>();
			if (null != comTop11 && comTop11.gameObject.activeSelf)
				comTop11.UpdateUI_SideInfo(m_eSelectType);
		}
	}

	/// <summary>
	/// The starters are the players whose tactics location lies on the pitch, in location order.
	/// One item per starter is kept under gobTop11Panel; items left over are hidden.
	/// </summary>
	void SetTop11(appDataPlayer pPlayerData)
	{
		List<T_stPlayerInfo> listStarter = GetStarters(pPlayerData, true);

		int nIndex = 0;
		foreach (T_stPlayerInfo pPlayerInfo in listStarter)
		{
			GameObject gobItem = GetTop11Item(nIndex++);
			if (null == gobItem)
				break;

			gobItem.SetActive(true);
			PlayerSelectTop11Item comTop11 = gobItem.GetComponent<PlayerSelectTop11Item>();
			if (null != comTop11)
			{
				comTop11.SetData(pPlayerInfo);
				comTop11.UpdateUI_SideInfo(m_eSelectType);
			}
			else
			{
				gobItem.GetComponent<PlayerInfoSmall>().SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
			}

			ItemEventSelect comEvent = gobItem.GetComponent<ItemEventSelect>();
			if (null != comEvent)
				comEvent.PickGameObject = gobPickItem;
		}

		int nCount = 0;
		for (int i = 0; i < gobTop11Panel.transform.childCount; ++i)
		{
			GameObject gobItem = gobTop11Panel.transform.GetChild(i).gameObject;
			if (gobItem != gobBasicTop11Item && nCount++ >= nIndex)
				gobItem.SetActive(false);
		}

		UIGrid comGrid = gobTop11Panel.GetComponent<UIGrid>();
		if (null != comGrid)
			comGrid.repositionNow = true;
	}

	GameObject GetTop11Item(int nIndex)
	{
		int nCount = 0;
		for (int i = 0; i < gobTop11Panel.transform.childCount; ++i)
		{
			GameObject gobChild = gobTop11Panel.transform.GetChild(i).gameObject;
			if (gobChild == gobBasicTop11Item)
				continue;
			if (nCount++ == nIndex)
				return gobChild;
		}

		if (null == gobBasicTop11Item)
			return null;

		GameObject gobItem = NGUITools.AddChild(gobTop11Panel, gobBasicTop11Item);
		gobItem.name = string.Format("{0}{1:00}", gobBasicTop11Item.name, nIndex);
		return gobItem;
	}

	/// <summary>
	/// Fills every role with the best starters for it, as many as the role has slots (or as many
	/// serials as it holds now, at least one), then shows the result. The goalkeeper takes no set
	/// piece. The lineup sends the roles when it saves.
	/// </summary>
	public void AutoSelect()
	{
		appDataPlayer pPlayerData = GetPlayerData();
		if (null == pPlayerData)
		{
			appLog.LogError("전략 전술 내부정보 오류");
			return;
		}

		List<T_stPlayerInfo> listStarter = GetStarters(pPlayerData, false);

		for (ePlayerTacticsRoll eRoll = ePlayerTacticsRoll.PLAYER_ROLL_START; eRoll < ePlayerTacticsRoll.PLAYER_ROLL_END; ++eRoll)
		{
			T_stTacticsPlayerRoll stRoll;
			if (!pPlayerData.m_dicTacticsPlayerRoll.TryGetValue(eRoll, out stRoll))
			{
				stRoll = new T_stTacticsPlayerRoll();
				stRoll.m_ePlayerTacticsRoll = eRoll;
				pPlayerData.m_dicTacticsPlayerRoll.Add(eRoll, stRoll);
			}

			int nSlot = GetSlotCount(eRoll);
			if (0 == nSlot)
				nSlot = Mathf.Max(1, stRoll.m_vecSerialPlayers.Length());

			ePlayerTacticsRoll eSortRoll = eRoll;
			listStarter.Sort(delegate(T_stPlayerInfo x, T_stPlayerInfo y)
			{
				return GetRollValue(eSortRoll, y).CompareTo(GetRollValue(eSortRoll, x));
			});

			stRoll.m_vecSerialPlayers.Clear();
			for (int i = 0; i < nSlot && i < listStarter.Count; ++i)
			{
				stRoll.m_vecSerialPlayers.Add(listStarter[i].m_stPlayerInfoBasic.m_serialPlayer);
			}
		}

		SetData();
	}

	/// <summary>
	/// Empties, on screen, the slots of the role that show the player (the player is being moved to
	/// another slot of the same role).
	/// </summary>
	public void RemovePlayerSelectPlayerUI(ePlayerTacticsRoll eRoll, long serialPlayer)
	{
		for (int i = 0; i < gobPlayerSelectTypePanel.transform.childCount; ++i)
		{
			PlayerSelectTypeItem comItem = gobPlayerSelectTypePanel.transform.GetChild(i).GetComponent<PlayerSelectTypeItem>();
			if (null != comItem)
				comItem.RemovePlayer(eRoll, serialPlayer);
		}
	}

	int GetSlotCount(ePlayerTacticsRoll eRoll)
	{
		int nCount = 0;
		for (int i = 0; i < gobPlayerSelectTypePanel.transform.childCount; ++i)
		{
			PlayerSelectTypeItem comItem = gobPlayerSelectTypePanel.transform.GetChild(i).GetComponent<PlayerSelectTypeItem>();
			if (null != comItem)
				nCount += comItem.GetSlotCount(eRoll);
		}
		return nCount;
	}

	/// <summary>
	/// The two abilities PlayerSelectTop11Item shows for the role's set piece, added up.
	/// </summary>
	static int GetRollValue(ePlayerTacticsRoll eRoll, T_stPlayerInfo pPlayerInfo)
	{
		T_stPlayerAbility stAbil = pPlayerInfo.m_stAbility;
		switch (eRoll)
		{
		case ePlayerTacticsRoll.PLAYER_ROLL_CAPTAIN:
			return stAbil.ab_men_Influence + stAbil.ab_men_Decision;
		case ePlayerTacticsRoll.PLAYER_ROLL_PENALTYKICK:
			return stAbil.ab_att_Shoot + stAbil.ab_men_Decision;
		case ePlayerTacticsRoll.PLAYER_ROLL_FREEKICK_LEFT:
		case ePlayerTacticsRoll.PLAYER_ROLL_FREEKICK_RIGHT:
			return stAbil.ab_att_Shoot + stAbil.ab_att_Pass;
		case ePlayerTacticsRoll.PLAYER_ROLL_CORNERKICK_LEFT:
		case ePlayerTacticsRoll.PLAYER_ROLL_CORNERKICK_RIGHT:
			return stAbil.ab_att_Cross + stAbil.ab_men_Vision;
		case ePlayerTacticsRoll.PLAYER_ROLL_THROWIN_LEFT:
		case ePlayerTacticsRoll.PLAYER_ROLL_THROWIN_RIGHT:
			return stAbil.ab_def_Concentration + stAbil.ab_att_Pass;
		}
		return 0;
	}

	/// <summary>
	/// Players on a pitch location (LOC_START up to LOC_END) in location order; without the
	/// goalkeeper unless bWithGK.
	/// </summary>
	static List<T_stPlayerInfo> GetStarters(appDataPlayer pPlayerData, bool bWithGK)
	{
		SortedDictionary<eLocationPlayer, T_stPlayerInfo> dicStarter = new SortedDictionary<eLocationPlayer, T_stPlayerInfo>();
		foreach (KeyValuePair<long, T_stTacticsPlayer> kv in pPlayerData.m_dicPlayerTactics)
		{
			eLocationPlayer eLocation = kv.Value.m_eLocation;
			if (eLocation < eLocationPlayer.LOC_START || eLocation >= eLocationPlayer.LOC_END)
				continue;
			if (!bWithGK && eLocation == eLocationPlayer.LOC_GK)
				continue;

			T_stPlayerInfo pPlayerInfo;
			if (pPlayerData.DicPlayerInfo.TryGetValue(kv.Key, out pPlayerInfo) && !dicStarter.ContainsKey(eLocation))
				dicStarter.Add(eLocation, pPlayerInfo);
		}
		return new List<T_stPlayerInfo>(dicStarter.Values);
	}

	static appDataPlayer GetPlayerData()
	{
		return utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L) as appDataPlayer;
	}
}
