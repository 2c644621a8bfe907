/*
 * Acts as one fixed slot of a tactics roll. Dropping an ItemEventSelect player here writes that
 * player's serial into m_vecSerialPlayers of the roll chosen by TaticsRollType and shows
 * gobPlayerInfo in place of gobName. DoubleClick empties the slot, setting its entry to 0 and
 * swapping the two objects back, and OneClick opens the shown player's info. Each edit copies the
 * roll list from the DataHouse player table into a List<long>, changes the copy and rebuilds the
 * roll list from it.
 */
using UnityEngine;

public class ItemEventSelectOneSide : MonoBehaviour
{
	/// <summary>
	/// Shown while the slot holds a player; gobName is shown instead while the slot is empty.
	/// </summary>
	public GameObject gobPlayerInfo = null;
	public GameObject gobName = null;
	
	/// <summary>
	/// Zero-based index of this slot in the roll's serial list.
	/// </summary>
	public int SlotNumber = 0;
	public contentsBase.ePlayerTacticsRoll TaticsRollType = contentsBase.ePlayerTacticsRoll.PLAYER_ROLL_INVALID;
	
	private void OnDrop(GameObject go)
	{
		appLog.Log("ItemEventSelectOneSide - 1 : " + go.name + "    : " + go.transform.parent.name);
		// Only ItemEventSelect objects are accepted, and only while the shared ready flag is set;
		// the flag is cleared at once so handlers that check it ignore the same drop.
		if ((null == go.GetComponent<ItemEventSelect>()) || (false == ItemEvent.m_IsReadyToDrop))
		{
			appLog.Log("안들어갈 예정" + go.name);
			return;
		}
		
		appLog.Log("ItemEventSelectOneSide - 2");
		
		ItemEvent.m_IsReadyToDrop = false;
		
		contentsBase.T_stPlayerInfo pickStPlayerInfo = go.GetComponent<PlayerInfoSmall>().m_pPlayerInfo;
		PlayerInfoSmall playerInfoSmall = gobPlayerInfo.GetComponent<PlayerInfoSmall>();
		// Dropping the player that already fills this slot changes nothing; an empty slot skips
		// this check.
		if(null != playerInfoSmall.m_pPlayerInfo)
		{
			// 동일한 선수가들어왔다면
			if (pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == playerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
			{
				appLog.Log("같은 선수 예외");
				return;
			}
		}

		appLog.Log("ItemEventSelectOneSide - 3");

		appCommon.appDataPlayer appDataPlayer = (utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0L) as appCommon.appDataPlayer) ;

		if(null == appDataPlayer)
		{
			appLog.LogError("전략 전술 내부정보 오류");
			return;
		}	

		// If the picked serial is already in this roll, the Tactics screen first removes its
		// selection UI entry; the search stops at the first match.
		contentsBase.T_stTacticsPlayerRoll tacticsPlayerRoll = appDataPlayer.m_dicTacticsPlayerRoll[TaticsRollType];
		// 만약 현재 라인업에 등록이 되어있다면
		for(int i = 0; i < tacticsPlayerRoll.m_vecSerialPlayers.Length(); ++i)
		{
			if((long)tacticsPlayerRoll.m_vecSerialPlayers[i] == pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
			{
				appLog.LogWarning("리스트 내에 중복 : " + pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
				appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Tactics ).GetComponent<TacticsUI>().comTeamLineUpPlayerSelectMain.RemovePlayerSelectPlayerUI(TaticsRollType, pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
				break;
			}
		}

		appLog.Log("ItemEventSelectOneSide - 4");

		playerInfoSmall.SetData(pickStPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);

		gobPlayerInfo.SetActive(true);
		gobName.SetActive(false);

		appLog.LogError("덮어씌어진다!");
		// 덮어씌어진다.
		System.Collections.Generic.List<long> listSerial = new System.Collections.Generic.List<long>();

		for(int i = 0; i < tacticsPlayerRoll.m_vecSerialPlayers.Length(); ++i)
		{
			listSerial.Add((long)tacticsPlayerRoll.m_vecSerialPlayers[i]);
		}

		// This is the same as SlotNumber < length, so the slot already has an entry. The picked
		// serial goes to that index and any other copy becomes 0, which keeps the length and
		// positions. Example: [11, 22, 33], slot 0, pick 33 gives [33, 22, 0].
		if(SlotNumber + 1 <= tacticsPlayerRoll.m_vecSerialPlayers.Length())
		{
			appLog.LogError("같은 진영에!");
			for(int i = 0; i < listSerial.Count; ++i)
			{
				if(i == SlotNumber)
				{
					listSerial[i] = pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
				}
				else
				{
					if(listSerial[i] == pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
					{
						listSerial[i] = 0;	
					}
				}
			}
			
			tacticsPlayerRoll.m_vecSerialPlayers.Clear();
			for(int i = 0; i < listSerial.Count; ++i)
			{
				tacticsPlayerRoll.m_vecSerialPlayers.Add(listSerial[i]);
			}
		}
		else
		{
			// The slot lies beyond the list, so earlier copies of the serial become 0 and the
			// serial is appended at the end whatever SlotNumber is. Example: [11, 22], slot 3,
			// pick 11 gives [0, 22, 11].
			appLog.LogError("교차 추가하기!");
			// 만약 교차로 들어온 선수 라면
			// 덮어씌워지는 0는 0으로 그대로 있고.
			// 원래 있던 껀 제거 후
			for(int i = 0; i < listSerial.Count; ++i)
			{
				if(listSerial[i] == pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
				{
					listSerial[i] = 0;	
				}
			}
			
			listSerial.Add(pickStPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

			tacticsPlayerRoll.m_vecSerialPlayers.Clear();
			for(int i = 0; i < listSerial.Count; ++i)
			{
				tacticsPlayerRoll.m_vecSerialPlayers.Add(listSerial[i]);
			}
		}
	}

	private void OneClick()
	{
		appLog.Log("OnClick");

		// An empty slot has gobPlayerInfo hidden, so a click on it does nothing.
		if (false == gobPlayerInfo.activeSelf)
		{
			return;
		}

		contentsBase.T_stPlayerInfo pickStPlayerInfo = gobPlayerInfo.GetComponent<PlayerInfoSmall>().m_pPlayerInfo;

		// Whenever the TeamLineUp UI exists, its SquadUI shows the player, with the same call in
		// both branches; otherwise the Tactics UI shows the player.
		if(null != appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ))
		{
			if(appMgr.appUIMgr.Instance.m_flagWorldNationsCup == true)
			{
				appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().SetPlayerInfo( pickStPlayerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, null );
			}
			else
			{
				appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().SetPlayerInfo( pickStPlayerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, null );    
			}
		}
		else
		{
			appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Tactics ).GetComponent<TacticsUI>().SetPlayerInfo( pickStPlayerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, null );                            
		}
	}

	private void DoubleClick()
	{
		appLog.Log("더블클릭");

		// The slot is cleared on screen even when the player table lookup below fails.
		if(null != gobPlayerInfo)
		{
			gobPlayerInfo.SetActive(false);
			PlayerInfoSmall playerInfoSmall = gobPlayerInfo.GetComponent<PlayerInfoSmall>();
			if(null != playerInfoSmall)
			{
				playerInfoSmall.m_pPlayerInfo = null;
			}
		}

		gobName.SetActive(true);

		appCommon.appDataPlayer appDataPlayer = (utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0L) as appCommon.appDataPlayer) ;

		if(null == appDataPlayer)
		{
			appLog.LogError("전략 전술 내부정보 오류");
			return;
		}

		// 만약 현재 라인업에 등록이 되어있다면
		contentsBase.T_stTacticsPlayerRoll tacticsPlayerRoll = appDataPlayer.m_dicTacticsPlayerRoll[TaticsRollType];
		// Only a slot inside the list is touched. Its entry becomes 0 rather than being removed,
		// so later slots keep their indices. Example: [11, 22, 33], slot 1 gives [11, 0, 33]; slot
		// 5 leaves the list unchanged.
		if(SlotNumber < tacticsPlayerRoll.m_vecSerialPlayers.Length())
		{
			appLog.Log("제거중!");

			System.Collections.Generic.List<long> listSerial = new System.Collections.Generic.List<long>();

			for(int i = 0; i < tacticsPlayerRoll.m_vecSerialPlayers.Length(); ++i)
			{
				listSerial.Add((long)tacticsPlayerRoll.m_vecSerialPlayers[i]);
			}

			for(int i = 0; i < listSerial.Count; ++i)
			{
				if(i == SlotNumber)
				{
					listSerial[i] = 0;

					// 0 으로 처리하면 된다.
					break;
				}
			}
			
			tacticsPlayerRoll.m_vecSerialPlayers.Clear();
			for(int i = 0; i < listSerial.Count; ++i)
			{
				tacticsPlayerRoll.m_vecSerialPlayers.Add(listSerial[i]);
			}
		}
	}
}
