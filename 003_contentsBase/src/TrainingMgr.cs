/*
 * Holds the training screen's state as a singleton: the players, their training assignments
 * grouped by type, and the players free to train grouped by position category. MakeTraininngData
 * rebuilds it in order. It copies the players and assignments, MakeTrainingInfo groups the copy by
 * type, and MakeAblePlayers removes every grouped player from the free pool before
 * MakeAblePosPlayers buckets the rest. ChangeTrainingPlayer and the add and remove helpers then
 * edit these collections in place. The SetPlayer* methods judge one player card at a time and show
 * an icon when that player cannot train.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using appCommon;
using contentsBase;
using dataCommon;
using utilCommon;

public class TrainingMgr : utilSingleTon< TrainingMgr >
{
	public bool m_bPacketPlayerList = false;
	public int m_iPacketCount = 0;
	public bool m_bGoTraining = false;

	public RenewalTrainingUI m_pRenewalTrainingUI = null;
	public appTraining.TrainingUI m_pTrainingUI = null;
	/// <summary>
	/// The temp copy holds these same entry objects, so type changes that ChangeTrainingPlayer
	/// makes through it show up here too; only list membership is separate.
	/// </summary>
	public List< T_stPlayerTraining > m_listTrainingList = new List<T_stPlayerTraining>();
	public List< T_stPlayerTraining > m_listTrainingListTemp = new List<T_stPlayerTraining>();
	/// <summary>
	/// Maps a training type to its assignment list. Its entries are new objects built by
	/// MakeTrainingInfo, so changes to them do not reach the temp list entries.
	/// </summary>
	public Dictionary< ePlayerTrainigType, List<T_stPlayerTraining > > m_dicTraningType = new Dictionary<ePlayerTrainigType, List<T_stPlayerTraining>>();

	public List< T_stPlayerInfo > m_listPlayers = new List<T_stPlayerInfo>();
	/// <summary>
	/// Players from m_listPlayers that hold no assignment in m_dicTraningType.
	/// </summary>
	public List< T_stPlayerInfo > m_ablePlayers = new List<T_stPlayerInfo>();
	/// <summary>
	/// The ALL key lists every free player, and each other key lists the free players of that
	/// position category.
	/// </summary>
	public Dictionary< UIDefineInfo.PositionCate, List<T_stPlayerInfo>> m_dicPosAblePlayers = new Dictionary< UIDefineInfo.PositionCate, List<T_stPlayerInfo>>();
	/// <summary>
	/// The constructor sets this one's starting and sub options to 1; the temp copy keeps its
	/// defaults until SetTrainingOption fills both.
	/// </summary>
	public T_stTrainingOption m_stTrainingOption = new T_stTrainingOption();
	public T_stTrainingOption m_stTrainingOptionTemp = new T_stTrainingOption();

	public List< T_stPlayerTrainingResult > m_vecTrainingResult = new List<T_stPlayerTrainingResult>();
	public CPT_SKILL_UB_RS_USABLE m_packetRecvCoachSkill = null;

	public TrainingMgr()
	{
		m_stTrainingOption.m_optionStarting = 1;
		m_stTrainingOption.m_optionSub = 1;

	}

	public void MakeTrainingInfo()
	{
		appLog.Log("MakeTrainingInfo()  ======================================");
		// Rebuilt from scratch on each call; a serial listed twice in the temp list appears twice
		// in its type's list.
		m_dicTraningType.Clear();
		appLog.Log("m_listTrainingListTemp : " + m_listTrainingListTemp.Count);

		foreach ( T_stPlayerTraining info in m_listTrainingListTemp )
		{			
			List< T_stPlayerTraining > joinList = GetTrainingJoinList( info.m_ePlayerTrainigType );
			// Only the type and serial are copied into a new entry, so the dictionary and the temp
			// list never share an entry object.
			T_stPlayerTraining joinInfo = new T_stPlayerTraining();

			joinInfo.m_ePlayerTrainigType = info.m_ePlayerTrainigType;
			joinInfo.m_serialPlayer = info.m_serialPlayer;
			joinList.Add( joinInfo );
		}

	}

	public List<T_stPlayerTraining> GetTrainingJoinList(ePlayerTrainigType eTrainingType)
	{
		List<T_stPlayerTraining> joinList = null;

		// On first request for a type, an empty list is created and registered, so the caller
		// always gets a non-null list that is live in the dictionary.
		m_dicTraningType.TryGetValue(eTrainingType, out joinList);
		if (joinList == null)
		{
			joinList = new List< T_stPlayerTraining >();
			m_dicTraningType.Add(eTrainingType, joinList);
		}

		return joinList;
	}

	public void MakeTraininngData()
	{
		appLog.Log("MakeTraininngData() : ");

		appDataPlayer pPlayerData = utilCommon.utilSingleTon< appMgr.appDataMgr >.Instance.m_pPlayerData;

		// With no player data or no players it returns before touching any list, so the previous
		// state stays.
		if ( null == pPlayerData || 0 >= pPlayerData.DicPlayerInfo.Count )
			return;

		m_listPlayers.Clear();

		foreach ( T_stPlayerInfo info in pPlayerData.DicPlayerInfo.Values.ToList< T_stPlayerInfo >() )
		{
			m_listPlayers.Add( info );
		}

		m_listTrainingListTemp.Clear();
		foreach ( T_stPlayerTraining traningInfo in m_listTrainingList )
		{
			m_listTrainingListTemp.Add( traningInfo );
		}

		// MakeTrainingInfo must run first, because MakeAblePlayers reads the grouping it builds.
		MakeTrainingInfo();
		MakeAblePlayers();
	}

	public void MakeAblePlayers()
	{
		appLog.Log("MakeAblePlayers()    ===============================================================");

		m_ablePlayers.Clear();
		foreach (T_stPlayerInfo playerInfo in m_listPlayers)
		{
			m_ablePlayers.Add(playerInfo);
		}

		var arEnm = m_dicTraningType.Keys.GetEnumerator();
		while(arEnm.MoveNext())
		{
			foreach (T_stPlayerTraining info in m_dicTraningType[arEnm.Current])
			{
				// RemoveAblePlayer also edits m_dicPosAblePlayers, which still holds the previous
				// grouping; MakeAblePosPlayers clears and rebuilds that right after.
				RemoveAblePlayer(info);
			}
		}

		MakeAblePosPlayers();

	}

	public void MakeAblePosPlayers()
	{
		appLog.Log("MakeAblePosPlayers()         ------------------------------------------------");

		m_dicPosAblePlayers.Clear();

		// Each player goes into the ALL list and also into its category's list unless that
		// category is ALL; with no free players the dictionary stays empty and has no ALL key.
		foreach (T_stPlayerInfo playerInfo in m_ablePlayers)
		{
			UIDefineInfo.PositionType ePosition = UIDefineInfo.ConvertBestPosition( playerInfo.m_stPosition );

			List< T_stPlayerInfo > pPosPlayers = null;
			//전체 등록

			m_dicPosAblePlayers.TryGetValue( UIDefineInfo.PositionCate.ALL, out pPosPlayers);
			if ( null == pPosPlayers )
			{
				pPosPlayers = new List<T_stPlayerInfo>();
				m_dicPosAblePlayers.Add(UIDefineInfo.PositionCate.ALL, pPosPlayers);
			}

			pPosPlayers.Add( playerInfo );

			//포지션을 나누어서 등록
			var ePosCategory = UIDefineInfo.PositionCate.ALL;
			ePosCategory = UIDefineInfo.GetPositionCategory( ePosition );
			if ( UIDefineInfo.PositionCate.ALL == ePosCategory )
				continue;
			
			m_dicPosAblePlayers.TryGetValue( ePosCategory, out pPosPlayers);
			if ( null == pPosPlayers )
			{
				pPosPlayers = new List<T_stPlayerInfo>();
				m_dicPosAblePlayers.Add( ePosCategory, pPosPlayers);
			}

			pPosPlayers.Add( playerInfo );
		}
	}

	public T_stPlayerInfo GetPlayerData(T_stPlayerTraining trainingInfo)
	{
		return GetPlayerData(trainingInfo.m_serialPlayer);
	}

	/// <summary>
	/// Linear search of m_listPlayers by serial; returns the first match, or null when the serial
	/// is unknown.
	/// </summary>
	public T_stPlayerInfo GetPlayerData(long playerSerial)
	{
		foreach ( T_stPlayerInfo info in m_listPlayers )
		{
			if ( info.m_stPlayerInfoBasic.m_serialPlayer == playerSerial )
			{
				return info;
			}
		}

		return null;
	}

	/// <summary>
	/// Reads the temp list, so it reflects swaps made by ChangeTrainingPlayer; an unassigned player
	/// gives ePlayerTraining_Invalid.
	/// </summary>
	public ePlayerTrainigType GetPlayerTrainingType(long lPlayerSerial)
	{
		foreach (T_stPlayerTraining info in m_listTrainingListTemp)
		{
			if (lPlayerSerial == info.m_serialPlayer)
			{
				return info.m_ePlayerTrainigType;
			}
		}

		return ePlayerTrainigType.ePlayerTraining_Invalid;
	}

	/// <summary>
	/// Puts a known player back into the free pool. It returns false when the serial is not in
	/// m_listPlayers or that player is already free. Only m_ablePlayers changes here, not the
	/// position lists.
	/// </summary>
	public bool AddAblePlayer(T_stPlayerTraining trainingInfo)
	{
		foreach (T_stPlayerInfo playerInfo in m_listPlayers )
		{
			if (playerInfo.m_stPlayerInfoBasic.m_serialPlayer == trainingInfo.m_serialPlayer && false == m_ablePlayers.Contains(playerInfo))
			{
				m_ablePlayers.Add(playerInfo);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Removes the first free player with the serial and returns at once, so the loop never
	/// continues over the changed list; the player is also taken out of the position lists.
	/// </summary>
	public bool RemoveAblePlayer(T_stPlayerTraining trainingInfo)
	{
		foreach (T_stPlayerInfo playerInfo in m_ablePlayers )
		{
			if (playerInfo.m_stPlayerInfoBasic.m_serialPlayer == trainingInfo.m_serialPlayer)
			{
				m_ablePlayers.Remove(playerInfo);
				RemoveAblePosPlayer(trainingInfo);

				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Finds the player in the ALL list to get its best position (POSEND means not found), then
	/// removes it from that category's list. It returns false when there is no ALL list or either
	/// list lacks the player. For category ALL, the second lookup returns the ALL list without the
	/// player, so the result is false.
	/// </summary>
	public bool RemoveAblePosPlayer(T_stPlayerTraining trainingInfo)
	{
		UIDefineInfo.PositionType ePosition = UIDefineInfo.PositionType.POSEND;

		List<T_stPlayerInfo> posAblePlayers = null;
		if ( false == m_dicPosAblePlayers.TryGetValue( UIDefineInfo.PositionCate.ALL, out posAblePlayers ) )
			return false;

		foreach (T_stPlayerInfo playerInfo in posAblePlayers )
		{
			if (playerInfo.m_stPlayerInfoBasic.m_serialPlayer == trainingInfo.m_serialPlayer)
			{
				ePosition = UIDefineInfo.ConvertBestPosition(playerInfo.m_stPosition);
				posAblePlayers.Remove(playerInfo);
				break;
			}
		}

		if (ePosition == UIDefineInfo.PositionType.POSEND)
		{
			return false;
		}

		m_dicPosAblePlayers.TryGetValue( UIDefineInfo.GetPositionCategory( ePosition ), out posAblePlayers);
		if ( null == posAblePlayers )
			return false;

		foreach (T_stPlayerInfo playerInfo in posAblePlayers )	
		{
			if (playerInfo.m_stPlayerInfoBasic.m_serialPlayer == trainingInfo.m_serialPlayer)
			{
				posAblePlayers.Remove(playerInfo);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Swaps two players' assignment slots, within one type or across two. Each player's index in
	/// its type's list is found first, with -1 meaning absent. The temp list's types are swapped
	/// before any check, so they change even when false is returned.
	/// </summary>
	public bool ChangeTrainingPlayer(T_stPlayerTraining fromInfo, T_stPlayerTraining targetInfo)
	{
		List<T_stPlayerTraining> fromplayerTrainingList = GetTrainingJoinList(fromInfo.m_ePlayerTrainigType);
		List<T_stPlayerTraining> targetPlayerTrainingList = GetTrainingJoinList(targetInfo.m_ePlayerTrainigType);

		int fromSelectID = -1;
		int targetSelectID = -1;
		for ( int i = 0; i < fromplayerTrainingList.Count; i++ )
		{
			if ( fromInfo.m_serialPlayer == fromplayerTrainingList[i].m_serialPlayer )
			{
				fromSelectID = i;
				break;
			}
		}

		for ( int i = 0; i < targetPlayerTrainingList.Count; i++ )
		{
			if ( targetInfo.m_serialPlayer == targetPlayerTrainingList[i].m_serialPlayer )
			{
				targetSelectID = i;
				break;
			}
		}

		foreach(T_stPlayerTraining e in TrainingMgr.Instance.m_listTrainingListTemp )
		{
			if(e.m_serialPlayer == fromInfo.m_serialPlayer)
				e.m_ePlayerTrainigType = targetInfo.m_ePlayerTrainigType;
			if(e.m_serialPlayer == targetInfo.m_serialPlayer)
				e.m_ePlayerTrainigType = fromInfo.m_ePlayerTrainigType;
		}
		appLog.LogError(fromSelectID + " " + targetSelectID);
		if ( fromSelectID == -1 || targetSelectID == -1 )
		{
			if ( fromSelectID == -1 && targetSelectID == -1 )
				return false;
			else if ( fromSelectID == -1 )
			{
				// Only the target was found, e.g. from = (type A, unlisted serial) and target =
				// (type B, serial 42 at index 2). B loses index 2, and the caller's fromInfo
				// object itself becomes (A, 42), appended to the end of A's list.
				targetPlayerTrainingList.RemoveAt(targetSelectID);

				fromInfo.m_serialPlayer = targetInfo.m_serialPlayer;
				fromplayerTrainingList.Add(fromInfo);
			}
			else if ( targetSelectID == -1 )
			{
				// Only the from player was found: the mirror case, where targetInfo takes the from
				// serial and is appended to the target list.
				fromplayerTrainingList.RemoveAt(fromSelectID);

				targetInfo.m_serialPlayer = fromInfo.m_serialPlayer;
				targetPlayerTrainingList.Add(targetInfo);
			}
			return true;
		}

		// Both were found, so each slot is replaced at its own index by a new entry holding the
		// other serial, which keeps list lengths and also works within one list. E.g. A[1] = 10
		// and B[3] = 20 become A[1] = 20 and B[3] = 10. The later type assignment wins, so each
		// new entry carries its own list's type.
		fromplayerTrainingList.RemoveAt(fromSelectID);
		T_stPlayerTraining insertFromPlayerTraining = new T_stPlayerTraining();
		insertFromPlayerTraining.m_ePlayerTrainigType = targetInfo.m_ePlayerTrainigType;
		insertFromPlayerTraining.m_serialPlayer = targetInfo.m_serialPlayer;
		insertFromPlayerTraining.m_ePlayerTrainigType = fromInfo.m_ePlayerTrainigType;
		fromplayerTrainingList.Insert( fromSelectID, insertFromPlayerTraining );

		targetPlayerTrainingList.RemoveAt(targetSelectID);
		T_stPlayerTraining insertToPlayerTraining = new T_stPlayerTraining();
		insertToPlayerTraining.m_ePlayerTrainigType = fromInfo.m_ePlayerTrainigType;
		insertToPlayerTraining.m_serialPlayer = fromInfo.m_serialPlayer;
		insertToPlayerTraining.m_ePlayerTrainigType = targetInfo.m_ePlayerTrainigType;
		targetPlayerTrainingList.Insert( targetSelectID, insertToPlayerTraining );

		return true;
	}

	public void SetTrainingOption( T_stTrainingOption stTrainingOption )
	{
		// Copied field by field into both the committed and temp options, so the two start equal
		// and neither is the caller's object.
		m_stTrainingOption.m_optionStarting = stTrainingOption.m_optionStarting;
		m_stTrainingOption.m_optionSub = stTrainingOption.m_optionSub;
		m_stTrainingOption.m_serialTeam = stTrainingOption.m_serialTeam;

		m_stTrainingOptionTemp.m_optionStarting = stTrainingOption.m_optionStarting;
		m_stTrainingOptionTemp.m_optionSub = stTrainingOption.m_optionSub;
		m_stTrainingOptionTemp.m_serialTeam = stTrainingOption.m_serialTeam;
	}

	#region 선수 상태창 
	/// <summary>
	/// Picks a stamina band: 61 to 100 is white and trainable, the type's minimum up to 60 is amber
	/// and trainable, and below the minimum is red and blocked. With a minimum of 30, stamina 45 is
	/// amber and 20 is red. The first band ignores the minimum, so with a minimum of 70, stamina 65
	/// is still trainable.
	/// </summary>
	public void SetPlayerStamina(TrainingItem pTrainingItem, ePlayerTrainigType ePTT)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingItem.m_tPlayerInfo;

		appLog.Log("SetPlayerStamina : " + tPlayerInfo.m_stPlayerInfoBasic.m_byStamina);

		byte bMiniumStamina = UIDefineInfo.GetMiniumStamina(ePTT);
		byte bPlayerStamina = UIDefineInfo.GetPlayerStamina( tPlayerInfo );

		if ( 100 >= bPlayerStamina && 61 <= bPlayerStamina )	//정상
		{
			// Only the first two bands set the flag to true and hide the icon, so calling this
			// after the other SetPlayer* checks can undo their block.
			pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(false);
			pTrainingItem.m_flagAbleTraining = true;
			pTrainingItem.m_lblPlayerStamina.color = new Color(255, 255, 255);
		}
		else if ( 60 >= bPlayerStamina && bMiniumStamina <= bPlayerStamina )
		{
			pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(false);
			pTrainingItem.m_flagAbleTraining = true;
			pTrainingItem.m_lblPlayerStamina.color = new Color(1f, 0.78431374f, 0.0784313753f);
		
		}
		else if( bMiniumStamina > bPlayerStamina && 0 <= bPlayerStamina )	//불가능 
		{
			pTrainingItem.m_lblPlayerStamina.color = new Color(0.8627451f, 0f, 0f);
			pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingItem.m_flagAbleTraining = false;
			pTrainingItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";

			// Each call that lands in the red band moves the card a further 8 units down.
			pTrainingItem.m_pPlayCard.transform.localPosition 
				= new Vector3( pTrainingItem.m_pPlayCard.transform.localPosition.x,  pTrainingItem.m_pPlayCard.transform.localPosition.y - 8f, pTrainingItem.m_pPlayCard.transform.localPosition.z );
		}

		// Above 100 no band matches, so the colour, icon and flag are left as they were, but the
		// label still reads 100%.
		if (bPlayerStamina >= 100)
			bPlayerStamina = 100;

		appLog.Log("SetPlayerStaminaUIColor bPlayerStamina : " + bPlayerStamina);
		pTrainingItem.m_lblPlayerStamina.text = bPlayerStamina + "%";
	}

	/// <summary>
	/// Uses the same bands as the TrainingItem version, but this item has no trainable flag, so
	/// only colour, icon and card position change.
	/// </summary>
	public void SetPlayerStamina(TrainingSelectPlayerItem pTrainingSelectPlayerItem, ePlayerTrainigType ePTT)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingSelectPlayerItem.m_tPlayerInfo;
		
		appLog.Log("SetPlayerStamina : " + tPlayerInfo.m_stPlayerInfoBasic.m_byStamina);
		byte bMiniumStamina = UIDefineInfo.GetMiniumStamina(ePTT);
		byte bPlayerStamina = UIDefineInfo.GetPlayerStamina( tPlayerInfo );
		
		if ( 100 >= bPlayerStamina && 61 <= bPlayerStamina )	//정상
		{
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(false);
			pTrainingSelectPlayerItem.m_lblPlayerStamina.color = new Color(255, 255, 255);
		}
		else if ( 60 >= bPlayerStamina && bMiniumStamina <= bPlayerStamina )
		{
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(false);
			pTrainingSelectPlayerItem.m_lblPlayerStamina.color = new Color(1f, 0.78431374f, 0.0784313753f);
		}
		else if( bMiniumStamina > bPlayerStamina && 0 <= bPlayerStamina )	//불가능 
		{
			pTrainingSelectPlayerItem.m_lblPlayerStamina.color = new Color(0.8627451f, 0f, 0f);
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
			
			pTrainingSelectPlayerItem.m_pPlayCard.transform.localPosition 
				= new Vector3( pTrainingSelectPlayerItem.m_pPlayCard.transform.localPosition.x,  pTrainingSelectPlayerItem.m_pPlayCard.transform.localPosition.y - 8f, pTrainingSelectPlayerItem.m_pPlayCard.transform.localPosition.z );
		}
		
		if (bPlayerStamina >= 100)
			bPlayerStamina = 100;
		
		appLog.Log("SetPlayerStaminaUIColor bPlayerStamina : " + bPlayerStamina);
		pTrainingSelectPlayerItem.m_lblPlayerStamina.text = bPlayerStamina + "%";
	}

	public void SetPlayerInjury(appDataMain pMainData, TrainingItem pTrainingItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingItem.m_tPlayerInfo;

		// A player counts as injured when an injury index is set and the injury end date is later
		// than the server's current time; training is then blocked with the injury icon.
		if (tPlayerInfo.m_indexProtoInjury != 0 && tPlayerInfo.m_stInjuryEndDate > pMainData.GetServerMinidate())
		{
			appLog.Log(tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + " 부상!!!");

			pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingItem.m_flagAbleTraining = false;
			pTrainingItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_injury";
		}
	}
	/// <summary>
	/// Shows the injury icon only, since this item has no trainable flag.
	/// </summary>
	public void SetPlayerInjury(appDataMain pMainData, TrainingSelectPlayerItem pTrainingSelectPlayerItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingSelectPlayerItem.m_tPlayerInfo;

		if (tPlayerInfo.m_indexProtoInjury != 0 && tPlayerInfo.m_stInjuryEndDate > pMainData.GetServerMinidate())
		{
			appLog.Log(tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + " 부상!!!");
			
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_injury";
		}
	}

	public void SetPlayerExp(TrainingItem pTrainingItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingItem.m_tPlayerInfo;
		
		// Fetches the grade row for the player's experience level. Once average ability reaches
		// that row's maximum, training is blocked with the exp icon; a missing row blocks nothing.
		hdPlayerGrade data = (hdPlayerGrade)theManagerBaseData.Instance.GetBaseData (TTYPE.eData_PlayerGrade, tPlayerInfo.m_byExperienceLevel);
				
		if (null != data)
		{
			if (data.m_nMaxAvg <= tPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility)
			{
				appLog.LogWarning("PlayerName : " + tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + "");
				
				pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(true);
				pTrainingItem.m_flagAbleTraining = false;
				pTrainingItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_exp";
			}
		}
	}

	public void SetPlayerExp(TrainingSelectPlayerItem pTrainingSelectPlayerItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingSelectPlayerItem.m_tPlayerInfo;
		
		hdPlayerGrade data = (hdPlayerGrade)theManagerBaseData.Instance.GetBaseData (TTYPE.eData_PlayerGrade, tPlayerInfo.m_byExperienceLevel);
		
		if (null != data)
		{
			if (data.m_nMaxAvg <= tPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility)
			{
				appLog.LogWarning("PlayerName : " + tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + "");
				
				pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(true);
				pTrainingSelectPlayerItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_exp";
			}
		}
	}

	public void SetPlayerTransferMarket(TrainingItem pTrainingItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingItem.m_tPlayerInfo;
		
		// A player whose status is Switch is blocked with the general impossible icon.
		if ( eStatusPlayer.eStatusPlayer_Switch == tPlayerInfo.m_eStatusPlayer )
		{
			appLog.Log("PlayerName : " + tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 이적시장에 등록된 선수이구만..");
			
			pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingItem.m_flagAbleTraining = false;
			pTrainingItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
		}
	}

	public void SetPlayerTransferMarket(TrainingSelectPlayerItem pTrainingSelectPlayerItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingSelectPlayerItem.m_tPlayerInfo;
		
		if ( eStatusPlayer.eStatusPlayer_Switch == tPlayerInfo.m_eStatusPlayer )
		{
			appLog.Log("PlayerName : " + tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 이적시장에 등록된 선수이구만..");
			
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
		}
	}

	public void SetPlayerContract(appDataMain pMainData, TrainingItem pTrainingItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingItem.m_tPlayerInfo;
		
		// Training is blocked only once the current season passes the contract's end season: with
		// an end season of 5, season 5 still trains and season 6 is blocked.
		if ( pMainData.GetSerialSeason() > tPlayerInfo.m_nContractEndSeason )
		{
			appLog.Log("PlayerName : " + tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 계약이 끝난 녀석이구만..");
			
			pTrainingItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingItem.m_flagAbleTraining = false;
			pTrainingItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
		}
	}

	public void SetPlayerContract(appDataMain pMainData, TrainingSelectPlayerItem pTrainingSelectPlayerItem)
	{
		T_stPlayerInfo tPlayerInfo = pTrainingSelectPlayerItem.m_tPlayerInfo;
		
		if ( pMainData.GetSerialSeason() > tPlayerInfo.m_nContractEndSeason )
		{
			appLog.Log("PlayerName : " + tPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + ", 이녀석은 계약이 끝난 녀석이구만..");
			
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.gameObject.SetActive(true);
			pTrainingSelectPlayerItem.m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
		}
	}
	#endregion
}
