/*
 * Handles a player card on the formation screen: picking it up, dragging it, clicking it and
 * dropping another card on it. Each handler reads appUIMgr's m_flagWorldNationsCup every time it
 * runs, and uses it to choose between the TeamLineUp screen (SquadUI) and the Tactics screen
 * (TacticsUI). Picking a card highlights the formation base panel with the player's positions.
 * Dragging hides or shows the player list, and releasing hides the panel and resets its
 * background. Dropping swaps the two players by serial number. A short click opens the player's
 * info.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appMgr;
using utilCommon;

public class ItemEventFormationTwoSide : ItemEvent
{
	/// <summary>
	/// Set on every OnDrag call and cleared when a new press begins. In this class its value is
	/// only logged by OnPress.
	/// </summary>
	bool m_IsDrag = false;
	/// <summary>
	/// If the formation base panel does not exist yet, it is created through AddFormationBase, so
	/// the steps below can always use it.
	/// </summary>
	protected override void PickRecv()
	{
		appLog.Log ("PickRecv");

		// The player info comes from this card. It is copied onto PickGameObject's card at the
		// end, so the dragged object shows the same player.
		T_stPlayerInfo playerInfo = gameObject.GetComponent<PlayerInfoSmall>().m_pPlayerInfo;

		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			SquadUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp).GetComponent<SquadUI> ();

			GameObject gobFormationBase = teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel;
			if (null == gobFormationBase)
				gobFormationBase = teamLineUpUI.comTeamLineUpFormationMain.GetComponent<TeamLineUpFormationMain> ().AddFormationBase ();

			// While the player list is shown, its scroll is turned off so dragging the card does
			// not scroll the list. isClickShow is cleared because OnDrag only hides or shows the
			// list when that flag is false.
			if (teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers)
			{
				teamLineUpUI.comTeamLineUpFormationMain.GetComponentInChildren<FormationPlayers>().m_dbpScroll.enabled = false;
				teamLineUpUI.comTeamLineUpFormationMain.isClickShow = false;
			}

			// Drop될 오브젝트의 포지션 보이기
			List<UIDefineInfo.PositionType> bestPosition = UIDefineInfo.ConvertBest3Position (playerInfo.m_stPosition);
			gobFormationBase.GetComponent<FormationBase> ().OnFormationBase (bestPosition);
			// Enabling the UIPanel makes the highlighted base visible. OnPress on release and
			// OnDrop disable it again.
			gobFormationBase.GetComponent<UIPanel> ().enabled = true;

			PickGameObject.gameObject.GetComponent<PlayerInfoSmall> ().SetData (playerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
		}
		else
		{
			// This branch runs the same sequence against the Tactics screen. A change to one
			// branch needs the same change in the other.
			TacticsUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (appMgr.eUIType.Tactics).GetComponent<TacticsUI> ();

			GameObject gobFormationBase = teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel;
			if (null == gobFormationBase)
				gobFormationBase = teamLineUpUI.comTeamLineUpFormationMain.GetComponent<TeamLineUpFormationMain> ().AddFormationBase ();

			if (teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers)
			{
				teamLineUpUI.comTeamLineUpFormationMain.GetComponentInChildren<FormationPlayers>().m_dbpScroll.enabled = false;
				teamLineUpUI.comTeamLineUpFormationMain.isClickShow = false;
			}

			// Drop될 오브젝트의 포지션 보이기
			List<UIDefineInfo.PositionType> bestPosition = UIDefineInfo.ConvertBest3Position (playerInfo.m_stPosition);
			gobFormationBase.GetComponent<FormationBase> ().OnFormationBase (bestPosition);
			gobFormationBase.GetComponent<UIPanel> ().enabled = true;

			PickGameObject.gameObject.GetComponent<PlayerInfoSmall> ().SetData (playerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
		}
	}

	/// <summary>
	/// This is the only handler that checks the looked-up screen for null. If the screen is absent,
	/// the click does nothing.
	/// </summary>
	protected override void ShortClickRecv()
	{
		appLog.Log ("ShortClickRecv");

		GameObject teamLineUp = null;
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)	
			teamLineUp = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp);
		else
			teamLineUp = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.Tactics);

		if (null != teamLineUp)
		{
			T_stPlayerInfo playerInfo = gameObject.GetComponent<PlayerInfoSmall>().m_pPlayerInfo;

			if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
			{
				// Records this card as the current one on the formation main. Then the player's
				// info is shown with the fixed vector (0, 0, -300).
				teamLineUp.GetComponent<SquadUI> ().comTeamLineUpFormationMain.m_pCurPlayerInfoSmall = GetComponent<PlayerInfoSmall> ();
				teamLineUp.GetComponent<SquadUI> ().SetPlayerInfo (playerInfo, new Vector3 (0, 0, -300), true, null);
			}
			else
			{
				teamLineUp.GetComponent<TacticsUI> ().comTeamLineUpFormationMain.m_pCurPlayerInfoSmall = GetComponent<PlayerInfoSmall> ();
				teamLineUp.GetComponent<TacticsUI> ().SetPlayerInfo (playerInfo, new Vector3 (0, 0, -300), true, null);
			}
		}
		// 정보창 보여주고 정보 변경
	}

	/// <summary>
	/// The player list hides when the card's local x falls below oriPosition.x − 220 and shows when
	/// it rises above oriPosition.x + 120. Between the two limits nothing changes. For example,
	/// with oriPosition.x = 0, x = −250 hides the list, x = 130 shows it, and x = −100 leaves it as
	/// it is.
	/// </summary>
	protected override void OnDrag(Vector2 delta)
	{
		base.OnDrag (delta);

		m_IsDrag = true;

		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			SquadUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp).GetComponent<SquadUI> ();
			// 선수 숨기기 보이기 처리
			Vector3 oriPosition = teamLineUpUI.comTeamLineUpFormationMain.oriPosition;
			float hideX = teamLineUpUI.comTeamLineUpFormationMain.oriPosition.x - 220;
			if (PickGameObject.transform.localPosition.x < hideX)
			{
				// Both toggles also require isClickShow to be false. isShowPlyers is updated right
				// after each call, so one crossing triggers HidePlayers or ShowPlayers only once.
				if (teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers && false == teamLineUpUI.comTeamLineUpFormationMain.isClickShow)
				{
					teamLineUpUI.comTeamLineUpFormationMain.HidePlayers ();
					teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers = false;
				}
			}
			else if (oriPosition.x + 120 < PickGameObject.transform.localPosition.x && !teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers && false == teamLineUpUI.comTeamLineUpFormationMain.isClickShow)
			{
				teamLineUpUI.comTeamLineUpFormationMain.ShowPlayers ();
				teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers = true;
			}
		}
		else
		{
			// This branch uses the same thresholds and rules for the Tactics screen.
			TacticsUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.Tactics).GetComponent<TacticsUI> ();
			// 선수 숨기기 보이기 처리
			Vector3 oriPosition = teamLineUpUI.comTeamLineUpFormationMain.oriPosition;
			float hideX = teamLineUpUI.comTeamLineUpFormationMain.oriPosition.x - 220;
			if (PickGameObject.transform.localPosition.x < hideX)
			{
				if (teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers && false == teamLineUpUI.comTeamLineUpFormationMain.isClickShow)
				{
					teamLineUpUI.comTeamLineUpFormationMain.HidePlayers ();
					teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers = false;
				}
			}
			else if (oriPosition.x + 120 < PickGameObject.transform.localPosition.x && !teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers && false == teamLineUpUI.comTeamLineUpFormationMain.isClickShow)
			{
				teamLineUpUI.comTeamLineUpFormationMain.ShowPlayers ();
				teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers = true;
			}
		}
	}

	/// <summary>
	/// The base handler runs first. Pressing down clears m_IsDrag and sets list scrolling by entry
	/// count. Releasing hides the formation base panel and calls ResetBG, undoing what PickRecv
	/// turned on.
	/// </summary>
	protected override void OnPress(bool IsPress)
	{
		appLog.LogWarning ("IsPress " + IsPress);
		appLog.LogWarning ("m_IsDrag " + m_IsDrag);
		base.OnPress (IsPress);

		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			SquadUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp).GetComponent<SquadUI> ();

			if (IsPress)
			{
				m_IsDrag = false;

				if (teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers)
				{
					FormationPlayers players = teamLineUpUI.comTeamLineUpFormationMain.GetComponentInChildren<FormationPlayers> ();
					// Scrolling is enabled only for more than 8 entries. With 8 entries it stays
					// off; with 9 it is on.
					if (8 < players.listPlayerInfo.Count)
						players.m_dbpScroll.enabled = true;
					else
						players.m_dbpScroll.enabled = false;
				}
			}
			else
			{
				// The panel is null if nothing has been picked since the screen was built, so it
				// is skipped then.
				if (null != teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel)
				{
					teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel.GetComponent<UIPanel> ().enabled = false;
					teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel.GetComponent<FormationBase> ().ResetBG ();
				}
			}
		}
		else
		{
			TacticsUI teamLineUpUI = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.Tactics).GetComponent<TacticsUI> ();

			if (IsPress)
			{
				m_IsDrag = false;

				if (teamLineUpUI.comTeamLineUpFormationMain.isShowPlyers)
				{
					FormationPlayers players = teamLineUpUI.comTeamLineUpFormationMain.GetComponentInChildren<FormationPlayers> ();
					if (8 < players.listPlayerInfo.Count)
						players.m_dbpScroll.enabled = true;
					else
						players.m_dbpScroll.enabled = false;
				}
			}
			else
			{
				if (null != teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel)
				{
					teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel.GetComponent<UIPanel> ().enabled = false;
					teamLineUpUI.comTeamLineUpFormationMain.gobForamtionBasePanel.GetComponent<FormationBase> ().ResetBG ();
				}
			}
		}
	}

	/// <summary>
	/// go is the card being dragged, and this object is the card it lands on. OnDropCheck decides
	/// whether the drop counts; if it returns false, nothing changes.
	/// </summary>
	void OnDrop(GameObject go)
	{
		if (OnDropCheck (go) == false)
			return;
		

		appLog.Log ("ItemEvent OnDrop : ");
		appLog.LogWarning("ItemEvent OnDrop : " + base.gameObject.name + ", " + go.name);

		// Clears the static m_IsReadyToDrop flag shared through ItemEvent once a drop is accepted.
		ItemEvent.m_IsReadyToDrop = false;

		GameObject gobFormationBase = null;
		if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
			gobFormationBase = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.TeamLineUp).GetComponent<SquadUI> ().comTeamLineUpFormationMain.gobForamtionBasePanel;
		else
			gobFormationBase = utilSingleTon<appUIMgr>.Instance.GetUI (eUIType.Tactics).GetComponent<TacticsUI> ().comTeamLineUpFormationMain.gobForamtionBasePanel;

		// Hides the highlighted base, the same as on release in OnPress.
		gobFormationBase.GetComponent<UIPanel> ().enabled = false;

		PlayerInfoSmall dragEvent = go.GetComponent<PlayerInfoSmall> ();
		PlayerInfoSmall dropEvent = base.gameObject.GetComponent<PlayerInfoSmall> ();

		// Players are identified by m_serialPlayer, and the dragged card's serial is always passed
		// first.
		long dragPlayer = dragEvent.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		long dropPlayer = dropEvent.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;

		// Player Swap
		UIDefineInfo.PlayerTacticsSwap (dragPlayer,  dropPlayer);

		// After PlayerTacticsSwap, the active screen's PlayerSwap gets the same two serials in the
		// same order. UpdateUI_TeamWork then refreshes the team-work display.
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
}
