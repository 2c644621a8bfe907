using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;

/// <summary>
/// One set-piece group of the player-select panel (TeamLineUpPlayerSelectMain): its role slots,
/// listComSlot for the left (or only) side and listComSlot2 for the right side. Each slot
/// (ItemEventSelectOneSide) shows the player whose serial stands at its SlotNumber in the roll's
/// serial list, or its name label when that serial is 0 or missing.
/// </summary>
public class PlayerSelectTypeItem : MonoBehaviour
{
	public TeamLineUpPlayerSelectMain.ePlayerSelectType m_eSelectType = TeamLineUpPlayerSelectMain.ePlayerSelectType.Start;

	public List<ItemEventSelectOneSide> listComSlot = new List<ItemEventSelectOneSide>();
	public List<ItemEventSelectOneSide> listComSlot2 = new List<ItemEventSelectOneSide>();

	public void SetData(appDataPlayer pPlayerData)
	{
		SetSlot(listComSlot, pPlayerData);
		SetSlot(listComSlot2, pPlayerData);
	}

	void SetSlot(List<ItemEventSelectOneSide> listSlot, appDataPlayer pPlayerData)
	{
		for (int i = 0; i < listSlot.Count; ++i)
		{
			ItemEventSelectOneSide comSlot = listSlot[i];

			T_stPlayerInfo pPlayerInfo = null;
			T_stTacticsPlayerRoll stRoll;
			if (pPlayerData.m_dicTacticsPlayerRoll.TryGetValue(comSlot.TaticsRollType, out stRoll) &&
				null != stRoll.m_vecSerialPlayers && comSlot.SlotNumber < stRoll.m_vecSerialPlayers.Length())
			{
				long serialPlayer = (long)stRoll.m_vecSerialPlayers[comSlot.SlotNumber];
				if (0 != serialPlayer)
				{
					pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pPlayerInfo);
				}
			}

			PlayerInfoSmall comPlayerInfoSmall = comSlot.gobPlayerInfo.GetComponent<PlayerInfoSmall>();
			if (null != pPlayerInfo)
			{
				comPlayerInfoSmall.SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
				comSlot.gobPlayerInfo.SetActive(true);
				comSlot.gobName.SetActive(false);
			}
			else
			{
				comPlayerInfoSmall.m_pPlayerInfo = null;
				comSlot.gobPlayerInfo.SetActive(false);
				comSlot.gobName.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Empties every slot of the roll that shows the player, on screen only.
	/// </summary>
	public void RemovePlayer(ePlayerTacticsRoll eRoll, long serialPlayer)
	{
		RemovePlayer(listComSlot, eRoll, serialPlayer);
		RemovePlayer(listComSlot2, eRoll, serialPlayer);
	}

	void RemovePlayer(List<ItemEventSelectOneSide> listSlot, ePlayerTacticsRoll eRoll, long serialPlayer)
	{
		foreach (ItemEventSelectOneSide comSlot in listSlot)
		{
			if (comSlot.TaticsRollType != eRoll)
				continue;

			PlayerInfoSmall comPlayerInfoSmall = comSlot.gobPlayerInfo.GetComponent<PlayerInfoSmall>();
			if (null == comPlayerInfoSmall.m_pPlayerInfo || comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer != serialPlayer)
				continue;

			comPlayerInfoSmall.m_pPlayerInfo = null;
			comSlot.gobPlayerInfo.SetActive(false);
			comSlot.gobName.SetActive(true);
		}
	}

	/// <summary>
	/// How many slots this group has for the roll.
	/// </summary>
	public int GetSlotCount(ePlayerTacticsRoll eRoll)
	{
		int nCount = 0;
		foreach (ItemEventSelectOneSide comSlot in listComSlot)
			if (comSlot.TaticsRollType == eRoll) ++nCount;
		foreach (ItemEventSelectOneSide comSlot in listComSlot2)
			if (comSlot.TaticsRollType == eRoll) ++nCount;
		return nCount;
	}

	/// <summary>
	/// Clicking the group shows its abilities beside the starters.
	/// </summary>
	void OnClick()
	{
		TeamLineUpPlayerSelectMain comMain = NGUITools.FindInParents<TeamLineUpPlayerSelectMain>(gameObject);
		if (null != comMain)
		{
			comMain.SetSelectType(m_eSelectType);
		}
	}
}
