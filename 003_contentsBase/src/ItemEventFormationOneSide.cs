using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;

/// <summary>
/// One position slot of the formation base (FormationBase), shown while a player card is dragged.
/// Dropping the card here swaps the dragged player with the player who stands on this location,
/// the same swap ItemEventFormationTwoSide does when a card is dropped on another card. Like it,
/// it works on the TeamLineUp screen when m_flagWorldNationsCup is set and on the Tactics screen
/// otherwise.
/// </summary>
public class ItemEventFormationOneSide : ItemEvent
{
	public eLocationPlayer eLocationPlayerType = eLocationPlayer.LOC_NONE;

	void OnDrop(GameObject go)
	{
		if (OnDropCheck (go) == false)
			return;

		appLog.LogWarning("ItemEventFormationOneSide OnDrop : " + eLocationPlayerType + ", " + go.name);

		ItemEvent.m_IsReadyToDrop = false;

		GameObject gobFormationBase = null;
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
			gobFormationBase = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp).GetComponent<SquadUI> ().comTeamLineUpFormationMain.gobForamtionBasePanel;
		else
			gobFormationBase = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.Tactics).GetComponent<TacticsUI> ().comTeamLineUpFormationMain.gobForamtionBasePanel;

		if (null != gobFormationBase)
		{
			gobFormationBase.GetComponent<UIPanel> ().enabled = false;
			gobFormationBase.GetComponent<FormationBase> ().ResetBG ();
		}

		PlayerInfoSmall dragEvent = go.GetComponent<PlayerInfoSmall> ();
		if (null == dragEvent || null == dragEvent.m_pPlayerInfo)
			return;

		long dragPlayer = dragEvent.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		long dropPlayer = GetPlayerOnLocation (eLocationPlayerType);

		// Nobody stands on this location, or the card was dropped on its own place.
		if (0 == dropPlayer || dragPlayer == dropPlayer)
			return;

		UIDefineInfo.PlayerTacticsSwap (dragPlayer, dropPlayer);

		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			SquadUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp).GetComponent<SquadUI> ();
			teamLineUpUI.PlayerSwap (dragPlayer, dropPlayer);
			teamLineUpUI.UpdateUI_TeamWork ();
		}
		else
		{
			TacticsUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.Tactics).GetComponent<TacticsUI> ();
			teamLineUpUI.PlayerSwap (dragPlayer, dropPlayer);
			teamLineUpUI.UpdateUI_TeamWork ();
		}
	}

	/// <summary>
	/// Serial of the player whose tactics location is eLocation, or 0 when the location is free.
	/// </summary>
	static long GetPlayerOnLocation(eLocationPlayer eLocation)
	{
		appDataPlayer pPlayerData = utilSingleTon<appDataMgr>.Instance.m_pPlayerData;
		if (null == pPlayerData)
			return 0;

		foreach (KeyValuePair<long, T_stTacticsPlayer> kv in pPlayerData.m_dicPlayerTactics)
		{
			if (kv.Value.m_eLocation == eLocation)
				return kv.Key;
		}
		return 0;
	}
}
