/*
 * Holds the shared multiplayer trade state, reached through the singleton instance: candidate
 * players, the players picked for trade, and rewards. The grade helpers rank picked players by
 * PlayerFunction.GetPlayerGrade of their average ability and derive bounds from the top grade.
 * ClubName and RandomEmblem each draw three distinct entries from a data table. They store the
 * result both in a member list and as a slash-joined PlayerPrefs string keyed by the login team
 * serial.
 */
using UnityEngine;
using System.Collections.Generic;
using appCommon;
using dataCommon;
using contentsBase;

public class MultiPlayerTradeMgr : utilCommon.utilSingleTon<MultiPlayerTradeMgr>
{
	public eTradeSortType 			ePlayerTradeSortType;

	public enum SELECTKIND
	{
		A,
		B
	}
	SELECTKIND m_eSelectKind;

	public enum eTradeSortType
	{
		ePlayerSortType_Default,
		ePlayerSortType_Grade_up,
		ePlayerSortType_Grade_down
	}

	/// <summary>
	/// 유망주 리스트
	/// </summary>
	public List<T_stPlayerInfo> 					m_listPlayers 			= new List<T_stPlayerInfo>();

	/// <summary>
	/// 유망주를 추려낸 리스트
	/// </summary>
	public List<T_stPlayerInfo> 					m_ablePlayers 			= new List<T_stPlayerInfo>();

	/// <summary>
	/// 선택된 유망주 리스트
	/// </summary>
	public List<T_stPlayerInfo> 					m_listTradeList			= new List<T_stPlayerInfo>();


	/// <summary>
	/// 선택된 유망주 중에 가장 최고 등급 값
	/// </summary>
	public int										m_iPlayersHighGrade		= 1;


	/// <summary>
	/// 보상 리스트
	/// </summary>
	public List<T_stPlayerMultiTrade>				m_listReward			= new List<T_stPlayerMultiTrade>();

	public bool										m_isMultiPlayerTradeList = false;

	public bool 									isReciveReward	= false;

	/// <summary>
	/// Sorts m_ablePlayers in place and returns that same list, not a copy. Grade_up puts the
	/// highest grade first (grades 2,5,3 become 5,3,2) and Grade_down puts the lowest first.
	/// Default leaves the order untouched, and ties have no guaranteed order.
	/// </summary>
	public List<T_stPlayerInfo> SortGradeList( eTradeSortType eSortType = eTradeSortType.ePlayerSortType_Grade_up )
	{
		appLog.Log("eSortType : " + eSortType );
		List<T_stPlayerInfo> ltPlayerInfo = new List<T_stPlayerInfo>();
		ltPlayerInfo.Clear ();

		ltPlayerInfo = m_ablePlayers;

		switch( eSortType )
		{
		case eTradeSortType.ePlayerSortType_Grade_up :
			{
				ltPlayerInfo.Sort((T_stPlayerInfo objA, T_stPlayerInfo objB) => 
				                  {
					//if same return 0
					if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 
					{
						return -1;
					}
					else if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 
					{
						return 1;
					}
					else 
					{
						return 0;
					}
				});
			}
			break;
		case eTradeSortType.ePlayerSortType_Grade_down :
			{
				ltPlayerInfo.Sort((T_stPlayerInfo objA, T_stPlayerInfo objB) => 
				                  {
					//if same return 0
					if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 
					{
						return -1;
					}
					else if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 
					{
						return 1;
					}
					else 
					{
						return 0;
					}
				});
			}
			break;
		}
		return ltPlayerInfo;
	}

	/// <summary>
	/// Sorts m_listTradeList in place, highest grade first, and returns that top grade while
	/// caching it in m_iPlayersHighGrade. The list must hold at least one entry, since element 0 is
	/// read.
	/// </summary>
	public int HighGrade()
	{
		List<T_stPlayerInfo> ltPlayerInfo = new List<T_stPlayerInfo>();
		ltPlayerInfo.Clear ();

		ltPlayerInfo = m_listTradeList;

		int iPlayerGrade = 0;
		ltPlayerInfo.Sort((T_stPlayerInfo objA, T_stPlayerInfo objB) => 
		                  {
			if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 			{
				return -1;
			}
			else if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 			{
				return 1;
			}
			else 
			{
				return 0;
			}
		});

		iPlayerGrade = PlayerFunction.GetPlayerGrade( ltPlayerInfo[0].m_stPlayerInfoBasic.m_fAvgAbility);
		m_iPlayersHighGrade = iPlayerGrade;
		return iPlayerGrade;
	}


	/// <summary>
	/// Returns one grade above the best picked player, capped at 9: a top grade of 4 gives 5, and 9
	/// gives 9. Also reorders m_listTradeList in place and needs at least one entry.
	/// </summary>
	public int PlayersHighGrade()
	{
		List<T_stPlayerInfo> ltPlayerInfo = new List<T_stPlayerInfo>();
		ltPlayerInfo.Clear ();

		ltPlayerInfo = m_listTradeList;
		
		int iPlayerGrade = 0;
		int iResultGrade = 0;
		ltPlayerInfo.Sort((T_stPlayerInfo objA, T_stPlayerInfo objB) => 
		                  {
			if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 			{
				return -1;
			}
			else if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 			{
				return 1;
			}
			else 
			{
				return 0;
			}
		});
		
		iPlayerGrade = PlayerFunction.GetPlayerGrade( ltPlayerInfo[0].m_stPlayerInfoBasic.m_fAvgAbility);
		iResultGrade = iPlayerGrade + 1;

		if (iResultGrade > 9) 
		{
			iResultGrade = 9;
		}

		return iResultGrade;
	}


	/// <summary>
	/// Returns two grades below the best picked player, kept within 1 to 9. A top grade of 7 gives
	/// 5 and 2 gives 1; a top grade above 9 is first cut to 9, giving 7. Sorts m_listTradeList in
	/// place like the other helpers.
	/// </summary>
	public int PlayersLowGrade()
	{
		List<T_stPlayerInfo> ltPlayerInfo = new List<T_stPlayerInfo>();
		ltPlayerInfo.Clear ();

		ltPlayerInfo = m_listTradeList;
		
		int iPlayerGrade = 0;
		int iResultGrade = 0;
		ltPlayerInfo.Sort((T_stPlayerInfo objA, T_stPlayerInfo objB) => 
		                  {
			if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 			{
				return -1;
			}
			else if (PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade( objB.m_stPlayerInfoBasic.m_fAvgAbility) ) 			{
				return 1;
			}
			else 
			{
				return 0;
			}
		});
		
		iPlayerGrade = PlayerFunction.GetPlayerGrade( ltPlayerInfo[0].m_stPlayerInfoBasic.m_fAvgAbility);
		
		if (iPlayerGrade > 9) 
		{
			iPlayerGrade = 9;
		}
		
		iResultGrade = iPlayerGrade - 2;
		
		if (iResultGrade < 1) 
		{
			iResultGrade = 1;
		}
		
		return iResultGrade;
	}

	/// <summary>
	/// Compares neighbours in m_listTradeList's current order, so the result is true only when all
	/// picked players share one grade. Grades 3,3,3 give true and 3,3,4 give false. With zero or
	/// one entry the loop never runs and the result is false.
	/// </summary>
	public bool EqualGrade()
	{
		List<T_stPlayerInfo> ltPlayerInfo = new List<T_stPlayerInfo>();
		ltPlayerInfo.Clear ();
		
		ltPlayerInfo = m_listTradeList;

		bool isEqual = false;

		for(int i = 1; i < ltPlayerInfo.Count; i++)
		{
			if ( PlayerFunction.GetPlayerGrade( ltPlayerInfo[i-1].m_stPlayerInfoBasic.m_fAvgAbility) != PlayerFunction.GetPlayerGrade( ltPlayerInfo[i].m_stPlayerInfoBasic.m_fAvgAbility) ) 
			{
				isEqual = false;
				break;
			}
			else 
			{
				isEqual = true;
			}
		}
		return isEqual;
	}

	/// <summary>
	/// 그 구단_상단 이름
	/// </summary>
	Dictionary<int, string>							dicNation			= new Dictionary<int, string>(); 

	public List<string>								m_listClubName		= new List<string>();

	/// <summary>
	/// 그 구단_상단 이름 세팅
	/// </summary>
	public void ClubName()
	{
		// Any saved name string for this team is deleted first and rewritten at the end, so each
		// call replaces the earlier draw.
		List<string> listRandomName = new List<string>();
		
		appDataLogin loginData = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		string strData = "CN_" + loginData.m_serialTeam;

		dicNation.Clear();
		m_listClubName.Clear ();
		listRandomName.Clear ();

		if (PlayerPrefs.HasKey (strData)) 
		{
			PlayerPrefs.DeleteKey(strData);
		}

		dataLinkBase pTable = contentsBase.theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_NationClub);

		List<IBaseData> pLinkedList = pTable.GetLinked();	
		int i = 0;

		foreach( IBaseData iter in pLinkedList )
		{
			hdNationClub item = (hdNationClub)iter;
			
			// Walks the club table in linked order and stops at the first entry whose index is
			// above 261. Disabled entries and those with m_byIsWorld set are skipped without using
			// a key, so keys run 1, 2, 3 with no gaps.
			if( item.GetIndex() > 261)
				break;

			if (item.m_byIsEnable == 0 || item.m_byIsWorld == 1)
				continue;
			
			i++;
			dicNation.Add(i, item.m_strClubName);
		}

		// Duplicates are redrawn, so the loop ends only once three different names come from the
		// keys Random.Range can return: 1 up to Count minus 1, since its int upper bound is
		// exclusive.
		while (listRandomName.Count < 3) 
		{
			int iRand = Random.Range (1, dicNation.Count);

			if (!listRandomName.Contains (dicNation[iRand])) 
			{
				listRandomName.Add(dicNation[iRand]);
			}
		}

		string strResult = listRandomName[0] + "/" + listRandomName[1] + "/" + listRandomName[2];

		PlayerPrefs.SetString(strData, strResult);
		m_listClubName = listRandomName;
	}


	Dictionary<int, int>							dicEmblem			= new Dictionary<int, int>(); 	
	/// <summary>
	/// _랜덤 엠블럼
	/// </summary>
	public List<int>								m_listEmblem		= new List<int>();

	public void RandomEmblem()
	{
		List<int> listRandomEmblem = new List<int> ();
		
		appDataLogin loginData = (appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );
		string strData = "EM_" + loginData.m_serialTeam;
		
		dicEmblem.Clear ();
		m_listEmblem.Clear ();
		listRandomEmblem.Clear ();
		
		if (PlayerPrefs.HasKey (strData))
		{
			PlayerPrefs.DeleteKey (strData);
		}
		
		dataLinkBase pTable = contentsBase.theManagerBaseData.Instance.GetTableData( contentsBase.TTYPE.eData_emblem );
		List<IBaseData> pLinkedList = pTable.GetLinked ();

		int i = 0;
		
		foreach ( IBaseData iter in pLinkedList )
		{
			hdEmblem item = (hdEmblem)iter;

			if(item != null)
			{
				// Only emblem indices 240 to 279 inclusive enter the pool, keyed from 1 in table
				// order.
				if (item.GetIndex() > 239 && item.GetIndex() < 280) 
				{
					i++;
					dicEmblem.Add (i, item.GetIndex());
				}
			}
		}
		
		// Same draw as ClubName: three distinct emblem indices, saved as, for example, 241/263/250
		// under the EM_ key.
		while (listRandomEmblem.Count < 3) 
		{
			int iRand = Random.Range ( 1, dicEmblem.Count);
			
			if (!listRandomEmblem.Contains (dicEmblem[iRand])) 
			{
				listRandomEmblem.Add(dicEmblem[iRand]);
			}
		}
		
		string strResult = listRandomEmblem[0] + "/" + listRandomEmblem[1] + "/" + listRandomEmblem[2];
		
		PlayerPrefs.SetString(strData, strResult);
		m_listEmblem = listRandomEmblem;
	}
}
