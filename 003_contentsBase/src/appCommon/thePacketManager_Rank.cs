/*
 * Receives the server's ranking responses (team rankings by stat, nation rankings and hall of
 * fame) and turns each into cached pages plus a refresh of the open rank history screen. Each
 * handler first finds the RankHistory UI and drops the response when that screen is not open. It
 * then checks the error code, stores the entries in the RankHistoryMgr singleton, and clears its
 * bSendPacketCheck flag. The screen's SetScroll is called when the data is the first page or the
 * list is still empty, and AddScroll when earlier data is already shown. SetTotalDataInfo packs
 * one received team-rank vector into a numbered page of a two-level dictionary.
 */
using UnityEngine;
using netCommon;
using contentsBase;
using appMgr;
using System.Collections.Generic;
using utilCommon;

namespace appCommon{
/// <summary>
/// 수신된 패킷을 실행시키는 관리자.
/// </summary>
public partial class thePacketManager : netPacketDispatcher {

	/// <summary>
	/// Handles a team ranking response, where m_eCategoryRankTeam picks the stat (wins, goals,
	/// assists, defense, fame) and m_eCategoryRankClass picks the list (current, friend, previous).
	/// It stores the page and the player's own rank in the matching RankHistoryMgr fields first. It
	/// then refreshes the matching panel of RenewalRankHistory.
	/// </summary>
	public override void ON_PT_RANK_UB_RS_TEAM_RANK(socketBase client, netCommon.netPacketBase packet) {
		// The loading page is removed before any check, so every early return below still clears
		// it.
		UIDefineInfo.RemoveLoadingPage();
		appLog.Log ("ON_PT_RANK_UB_RS_TEAM_RANK    실행....");
		CPT_RANK_UB_RS_TEAM_RANK packetRecv = (CPT_RANK_UB_RS_TEAM_RANK)packet;

		// When the rank history screen is not open, nothing is stored and bSendPacketCheck stays
		// as it was.
		GameObject goRankHistory = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RankHistory);
		if(null == goRankHistory)
		{
			Debug.Log("null == goRankHistory");
			return;
		}

		// A failed response returns here before bSendPacketCheck is cleared.
		if( ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode )
		{
			appLog.LogError("CPT_RANK_UB_RS_TEAM_RANK : 에러코드 : "+packetRecv.m_eErrorCode);

			return;
		}
		
		utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = false;
		
		appLog.Log("packetRecv.m_keyRoute : "+packetRecv.m_keyRoute);
		appLog.Log("packetRecv.m_serialTeam : "+packetRecv.m_serialTeam);
		appLog.Log("packetRecv.m_eCategoryRankTeam : "+packetRecv.m_eCategoryRankTeam);
		appLog.Log("packetRecv.m_eCategoryRankClass : "+packetRecv.m_eCategoryRankClass);
		appLog.Log("packetRecv.m_nBeginRow : "+packetRecv.m_nBeginRow);
		appLog.Log("packetRecv.m_nEndRow : "+packetRecv.m_nEndRow);
		appLog.Log("packetRecv.m_nTotalRows "+packetRecv.m_nTotalRows);
		appLog.Log("packetRecv.m_vecRankTeamFame.Length() : "+packetRecv.m_vecRankTeamFame.Length());

		appLog.Log("MyRank : " + packetRecv.m_nMyRanking.ToString());
		
		// The component is not null-checked here; every later panel access goes through
		// rankHistory.
		RenewalRankHistory rankHistory = goRankHistory.GetComponent<RenewalRankHistory>();

		// An empty vector returns before anything is stored or refreshed, so the panels keep
		// whatever they showed before.
		if(0 >= packetRecv.m_vecRankTeamFame.Length())
		{
			appLog.Log("packetRecv.m_vecRankTeamFame.Length() = 0    2");

			return;
		}

		// The outer switch chooses the stat and the inner one the list. Each branch appends the
		// page to its own dictionary through SetTotalDataInfo and overwrites the matching my-rank
		// field with m_nMyRanking.
		switch(packetRecv.m_eCategoryRankTeam)
		{
		case eCategoryRankTeam.eCategoryRankTeam_Wins:
		{
			switch(packetRecv.m_eCategoryRankClass)
			{
			case eCategoryRankClass.eCategoryRankClass_Current:
				if(0 >= packetRecv.m_vecRankTeamFame.Length())
				{
					rankHistory.m_pRankTotal.m_pTop.m_lblNotInfo.gameObject.SetActive(true);
				}
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankWin, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankWinTop = packetRecv.m_nMyRanking;
				break;
			case eCategoryRankClass.eCategoryRankClass_Friend:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankWin, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankWinFriend = packetRecv.m_nMyRanking;
				break;
			default:
				appLog.LogError("packetRecv.m_eCategoryRankClass : " + packetRecv.m_eCategoryRankClass);
				break;
			}
		}
			break;
		case eCategoryRankTeam.eCategoryRankTeam_Goal:
		{
			switch(packetRecv.m_eCategoryRankClass)
			{
			case eCategoryRankClass.eCategoryRankClass_Current:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankGoal, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankGoalTop = packetRecv.m_nMyRanking;
				break;
			case eCategoryRankClass.eCategoryRankClass_Friend:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankGoal, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankGoalFriend = packetRecv.m_nMyRanking;
				break;
			default:
				appLog.LogError("packetRecv.m_eCategoryRankClass : " + packetRecv.m_eCategoryRankClass);
				break;
			}
		}
			break;
		case eCategoryRankTeam.eCategoryRankTeam_Assist:
		{
			switch(packetRecv.m_eCategoryRankClass)
			{
			case eCategoryRankClass.eCategoryRankClass_Current:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankAssist, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankAssistTop = packetRecv.m_nMyRanking;
				break;
			case eCategoryRankClass.eCategoryRankClass_Friend:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankAssist, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankAssistFriend = packetRecv.m_nMyRanking;
				break;
			default:
				appLog.LogError("packetRecv.m_eCategoryRankClass : " + packetRecv.m_eCategoryRankClass);
				break;
			}
		}
			break;
		case eCategoryRankTeam.eCategoryRankTeam_GoodDefense:
		{
			switch(packetRecv.m_eCategoryRankClass)
			{
			case eCategoryRankClass.eCategoryRankClass_Current:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankDefense, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankWGoodDefenseTop = packetRecv.m_nMyRanking;
				break;
			case eCategoryRankClass.eCategoryRankClass_Friend:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankDefense, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nTotalMyRankGoodDefenceFriend = packetRecv.m_nMyRanking;
				break;
			default:
				appLog.LogError("packetRecv.m_eCategoryRankClass : " + packetRecv.m_eCategoryRankClass);
				break;
			}
		}
			break;
		case eCategoryRankTeam.eCategoryRankTeam_Fame:
		{
			switch(packetRecv.m_eCategoryRankClass)
			{
			case eCategoryRankClass.eCategoryRankClass_Friend:
				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankFriend, packetRecv.m_vecRankTeamFame);
				utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankFriend = packetRecv.m_nMyRanking;
				break;
			case eCategoryRankClass.eCategoryRankClass_Current:

				// Current fame data is filed by the tab the screen shows when the response
				// arrives, not by a packet field. A tab switch between request and response
				// therefore files the data under the new tab.
				switch(rankHistory.m_pRankFame.TapType)
				{
				case RankFame.RANKFAMELISTTYPE.TOP20:
					SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankTop20, packetRecv.m_vecRankTeamFame);
					utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRank = packetRecv.m_nMyRanking;
					break;
				case RankFame.RANKFAMELISTTYPE.MYRANK:
					// Zero means unset here, so the total row count is taken from the first MYRANK
					// response only and later pages leave it alone.
					if(0 == utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankMyRank)
					{
						utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankMyRank = packetRecv.m_nTotalRows;
					}

					// The row range is recorded only while start and end are both zero. For
					// example, a first page with row numbers 41 to 60 sets start 41 and end 60,
					// and later pages do not move them.
					if(0 == utilSingleTon<RankHistoryMgr>.Instance.m_nMyRankStart && 0 == utilSingleTon<RankHistoryMgr>.Instance.m_nMyRankEnd)
					{
						utilSingleTon<RankHistoryMgr>.Instance.m_nMyRankStart = ((T_stRankTeamRank)packetRecv.m_vecRankTeamFame[0]).m_nRowNumber;
						utilSingleTon<RankHistoryMgr>.Instance.m_nMyRankEnd = ((T_stRankTeamRank)packetRecv.m_vecRankTeamFame[packetRecv.m_vecRankTeamFame.Length() - 1]).m_nRowNumber;
					}

					SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankMyRank, packetRecv.m_vecRankTeamFame);

					utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRank = packetRecv.m_nMyRanking;
					break;
				default:
					break;
				}
				break;
			// Previous-season fame also records the total row count once and stores the player's
			// previous rank. Only the fame category has a previous branch; for other stats the
			// inner default logs an error.
			case eCategoryRankClass.eCategoryRankClass_Previous:
				if(0 == utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious)
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious = packetRecv.m_nTotalRows;
				}

				SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankPrivious, packetRecv.m_vecRankTeamFame);
				
				appLog.LogWarning("packetRecv.m_nMyRanking : " + packetRecv.m_nMyRanking);
				utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious = packetRecv.m_nMyRanking;
				break;
			}
		}
			break;
		default:
			appLog.LogError("packetRecv.m_eCategoryRankTeam : " + packetRecv.m_eCategoryRankTeam);
			break;
		}

		// With the data stored, this second phase picks the panel to refresh from the same two
		// categories.
		if(eCategoryRankClass.eCategoryRankClass_Current == packetRecv.m_eCategoryRankClass)
		{
			switch(packetRecv.m_eCategoryRankTeam)
			{
			case eCategoryRankTeam.eCategoryRankTeam_Wins:
				// A count of 0 or 1 treats this response as the first page, and SetScroll rebuilds
				// the list. A larger count means earlier pages are already shown, so AddScroll
				// appends the new rows.
				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankWin.Count)
				{
					rankHistory.m_pRankTotal.m_pTop.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pTop.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_Goal:
				appLog.Log("RankHistoryMgr.Instance.m_sdtnTopRankGoal    : " + utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankGoal.Count);

				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankGoal.Count)
				{
					rankHistory.m_pRankTotal.m_pTop.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pTop.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_Assist:
				appLog.Log("RankHistoryMgr.Instance.m_sdtnTopRankAssist  : " + utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankAssist.Count);

				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankAssist.Count)
				{
					rankHistory.m_pRankTotal.m_pTop.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pTop.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_GoodDefense:
				appLog.Log("RankHistoryMgr.Instance.m_sdtnTopRankDefense  : " + utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankDefense.Count);

				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopRankDefense.Count)
				{
					rankHistory.m_pRankTotal.m_pTop.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pTop.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_Fame:
				switch(rankHistory.m_pRankFame.TapType)
				{
				case RankFame.RANKFAMELISTTYPE.TOP20:
					// The TOP20 list is built only while it has no items. Later responses leave
					// the list as it is and only rewrite the my-rank label, showing "-" when the
					// stored rank is 0.
					if(0 == rankHistory.m_pRankFame.m_pTop20.GetScrollItemCount())
					{
						rankHistory.m_pRankFame.m_pTop20.SetScroll();
					}
					else
					{
						appLog.Log("일단 TOP20 은 20명씩 추가 Add는 없음..인 그냥 일단은...");
						if(0 != utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRank)
						{
							rankHistory.m_pRankFame.m_pTop20.m_lblMyRank.text = utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRank.ToString();
						}
						else
						{
							rankHistory.m_pRankFame.m_pTop20.m_lblMyRank.text = "-";
						}
					}
					break;
				case RankFame.RANKFAMELISTTYPE.MYRANK:
					// The MYRANK list is rebuilt when empty and otherwise extended. It is judged
					// by the list's own item count, not by how many pages are cached.
					if(0 == rankHistory.m_pRankFame.m_pMyRank.GetScrollItemCount())
					{
						rankHistory.m_pRankFame.m_pMyRank.SetScroll();
					}
					else
					{
						rankHistory.m_pRankFame.m_pMyRank.AddScroll();
					}
					break;
				}
				break;
			}
		}
		else if(eCategoryRankClass.eCategoryRankClass_Friend == packetRecv.m_eCategoryRankClass)
		{
			switch(packetRecv.m_eCategoryRankTeam)
			{
			case eCategoryRankTeam.eCategoryRankTeam_Wins:
				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankWin.Count)
				{
					rankHistory.m_pRankTotal.m_pFriend.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pFriend.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_Goal:
				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankGoal.Count)
				{
					rankHistory.m_pRankTotal.m_pFriend.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pFriend.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_Assist:
				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankAssist.Count)
				{
					rankHistory.m_pRankTotal.m_pFriend.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pFriend.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_GoodDefense:
				if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnTopFriendRankDefense.Count)
				{
					rankHistory.m_pRankTotal.m_pFriend.SetScroll();
				}
				else
				{
					rankHistory.m_pRankTotal.m_pFriend.AddScroll();
				}
				break;
			case eCategoryRankTeam.eCategoryRankTeam_Fame:
				// The friend fame list is filled only while empty, and it has no else branch.
				// Later friend fame responses are cached above but never appended to the screen.
				if(0 == rankHistory.m_pRankFame.m_pFriend.GetScrollItemCount())
				{
					rankHistory.m_pRankFame.m_pFriend.SetScroll();
				}
				break;
			}
		}
		else if(eCategoryRankClass.eCategoryRankClass_Previous == packetRecv.m_eCategoryRankClass)
		{
			switch(packetRecv.m_eCategoryRankTeam)
			{
			case eCategoryRankTeam.eCategoryRankTeam_Fame:
				// Only fame has a previous list; a previous response for any other stat was
				// already logged as an error above and only warns here.
				if(0 == rankHistory.m_pRankFame.m_pPrevious.GetScrollItemCount())
				{
					rankHistory.m_pRankFame.m_pPrevious.SetScroll();
				}
				else
				{
					rankHistory.m_pRankFame.m_pPrevious.AddScroll();
				}
				break;
			default:
				appLog.LogWarning("RankHistory Error");
				break;
			}
		}
	}

	/// <summary>
	/// Handles a nation ranking page, keeping each page by the server's m_byPage number. Unlike the
	/// team handler, it does not remove the loading page, and it clears bSendPacketCheck before
	/// looking at the error code.
	/// </summary>
	public override void ON_PT_RANK_UB_RS_NATION(socketBase client, netCommon.netPacketBase packet)
	{
		appLog.Log ("ON_PT_RANK_UB_RS_NATION    실행....");
		CPT_RANK_UB_RS_NATION packetRecv = (CPT_RANK_UB_RS_NATION)packet;

		GameObject goRankHistory = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RankHistory);
		if(null == goRankHistory)
		{
			Debug.Log("null == goRankHistory");
			return;
		}
		
		RenewalRankHistory rankHistory = goRankHistory.GetComponent<RenewalRankHistory>();

		// Missing screen parts end the handler silently; bSendPacketCheck is untouched when these
		// return.
		if(null == rankHistory)
			return;

		if(null == rankHistory.m_pRankNation)
			return;
		
		// Cleared ahead of the error check, so a failed request still lets the screen send the
		// next one.
		utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = false;
		
		if( ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode )
		{
			appLog.Log("CPT_RANK_UB_RS_NATION : 에러코드 : "+packetRecv.m_eErrorCode);

			// "Not found" counts as an empty ranking: the no-data label is shown only when the
			// list has nothing yet. Any other error code is shown in a popup as its enum text.
			if(ERRORCODE_PACKET.ERRORCODE_RANK_PLAYERTOTAL_NOT_FOUND == packetRecv.m_eErrorCode)
			{
				if(0 == rankHistory.m_pRankNation.GetScrollCount())
					rankHistory.m_pRankNation.m_lblNotInfo.gameObject.SetActive(true);
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", packetRecv.m_eErrorCode.ToString(), null,
				                                               string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			}
			
			return;
		}
		appLog.Log("m_keyRoute : "+packetRecv.m_keyRoute);
		appLog.Log("m_byPage : "+packetRecv.m_byPage);

		// Both caches are created on first use, so the page lookup and the Add below never run
		// against null.
		if(null == utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank)
		{
			utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank = new SortedDictionary<byte, SortedDictionary<int, T_stRankNation>>();
		}

		if(null == utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRankTop)
		{
			utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRankTop = new SortedDictionary<int, T_stRankNation>();
		}

		// A page number already cached ends the handler. This keeps the Add below from meeting a
		// duplicate key and keeps repeated responses off the screen.
		foreach(KeyValuePair<byte, SortedDictionary<int, T_stRankNation>> item in utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank)
		{
			if(item.Key == packetRecv.m_byPage)
			{
				appLog.Log("이전 데이터 이전 데이터!!!!!!! 팩");
				return;
			}
		}

		// Entries are keyed 0 to n-1 by their position in the packet, so the sorted order matches
		// the server order.
		SortedDictionary<int, T_stRankNation> sdtnResultRankNation = new SortedDictionary<int, T_stRankNation>();

		// For an empty page, the label is shown only when the grid has no child rows, so an empty
		// later page does not hide rows already shown.
		if(0 >= packetRecv.m_vecRankNation.Length())
		{
			appLog.Log("packetRecv.m_vecRankNation.Length = 0");

			if(0 == rankHistory.m_pRankNation.m_gd.transform.childCount)
				rankHistory.m_pRankNation.m_lblNotInfo.gameObject.SetActive(true);

			return;
		}


		for(int i = 0; i < packetRecv.m_vecRankNation.Length(); i++)
		{
			sdtnResultRankNation.Add(i, (T_stRankNation)packetRecv.m_vecRankNation[i]);

			appLog.Log("packetRecv.m_vecRankNation           m_indexNation : " + ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_indexNation
			           + ", ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_nRankNation : " + ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_nRankNation
			           + ", ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_nDeltaRank : " + ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_nDeltaRank
			           + ", ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_fPointNationOld : " + ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_fPointNationOld
			           + ", ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_fPointNationCurrent : " + ((T_stRankNation)packetRecv.m_vecRankNation[i]).m_fPointNationCurrent);
		}

		// The same vector is also handed to SetTotalDataInfo with the flat m_sdtnNationRankTop
		// dictionary.
		SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRankTop, packetRecv.m_vecRankNation);

        // Stored under the server's page number, which the duplicate check above relies on.
        utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank.Add(packetRecv.m_byPage, sdtnResultRankNation);

		appLog.Log("RankHistoryMgr.Instance.m_sdtnNationRank : " + utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank.Count);
		
		// Example: the first page stored makes the count 1, and SetScroll builds the list. Page 1
		// arriving next makes it 2, and AddScroll appends it.
		if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank.Count)
		{
			rankHistory.m_pRankNation.SetScroll();
		}
		else
		{
			rankHistory.m_pRankNation.AddScroll();
		}
	}

	/// <summary>
	/// Handles a hall-of-fame page with the same page caching as the nation handler. The error code
	/// is checked before bSendPacketCheck is cleared, and rankHistory is used in the error path
	/// without a null check.
	/// </summary>
	public override void ON_PT_RANK_UB_RS_TEAM_HALLOFFAME(socketBase client, netCommon.netPacketBase packet)
	{
		appLog.Log ("ON_PT_RANK_UB_RS_TEAM_HALLOFFAME    실행....");
		CPT_RANK_UB_RS_TEAM_HALLOFFAME packetRecv = (CPT_RANK_UB_RS_TEAM_HALLOFFAME)packet;

		GameObject goRankHistory = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RankHistory);
		if(null == goRankHistory)
		{
			Debug.Log("null == goRankHistory");
			return;
		}
		
		RenewalRankHistory rankHistory = goRankHistory.GetComponent<RenewalRankHistory>();
		
		if( ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode )
		{
			appLog.LogError("CPT_RANK_UB_RS_TEAM_HALLOFFAME : 에러코드 : "+packetRecv.m_eErrorCode);

			// "Not found" shows the no-data label only when the grid is still empty; other errors
			// raise a popup with the error code text.
			if(ERRORCODE_PACKET.ERRORCODE_RANK_PLAYERTOTAL_NOT_FOUND == packetRecv.m_eErrorCode)
			{
				if(0 == rankHistory.m_pRankFameHall.m_pTop.m_gd.transform.childCount)
					rankHistory.m_pRankFameHall.m_pTop.m_lblNotInfo.gameObject.SetActive(true);
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", packetRecv.m_eErrorCode.ToString(), null,
				                                               string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			}
			
			return;
		}

		// Reached only on success, so a failed hall-of-fame request leaves the flag set.
		utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = false;

		appLog.Log("m_keyRoute : "+packetRecv.m_keyRoute);
		appLog.Log("m_byPage : "+packetRecv.m_byPage);
		appLog.Log("m_vecRankHallOfFame : "+packetRecv.m_vecRankHallOfFame);
		appLog.Log("m_vecRankHallOfFame.Count  : "+packetRecv.m_vecRankHallOfFame);
		
		if(0 >= packetRecv.m_vecRankHallOfFame.Length())
		{
			appLog.Log("m_vecRankHallOfFame.Count = 0");

			// The null checks here guard only the empty-page path; the error path above and the
			// refresh below use rankHistory directly.
			if(null != rankHistory && null != rankHistory.m_pRankFameHall.m_pTop
			   && 0 == rankHistory.m_pRankFameHall.m_pTop.m_gd.transform.childCount)
				rankHistory.m_pRankFameHall.m_pTop.m_lblNotInfo.gameObject.SetActive(true);

			return;
		}

		// Both caches are created lazily, so the page scan and the Add below always have a
		// dictionary.
		if(null == utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank)
		{
			utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank = new SortedDictionary<byte, SortedDictionary<int, T_stRankTeamHallOfFame>>();
		}

		if(null == utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRankTop)
		{
			utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRankTop = new SortedDictionary<int, T_stRankTeamHallOfFame>();
		}

		// An already cached page number ends the handler before anything is added, which also
		// keeps the Add below from meeting a duplicate key.
		foreach(KeyValuePair<byte, SortedDictionary<int, T_stRankTeamHallOfFame>> item in utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank)
		{
			if(item.Key == packetRecv.m_byPage)
			{
				appLog.Log("이전 데이터 이전 데이터!!!!!!! 팩 : " + packetRecv.m_byPage);
				return;
			}
		}

		// Per-page entries are keyed by packet position starting at 0, as in the nation handler.
		SortedDictionary<int, T_stRankTeamHallOfFame> sdtnResultRank = new SortedDictionary<int, T_stRankTeamHallOfFame>();
		for(int i = 0; i < packetRecv.m_vecRankHallOfFame.Length(); i++)
		{
			sdtnResultRank.Add(i, (T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]);
			
			appLog.Log("m_serialTeam : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_serialTeam
			           +" , "+"m_strTeamName : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_strTeamName
			           +" , "+"m_indexNation : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_indexNation
			           +" , "+"m_indexEmblem : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_indexEmblem
			           +" , "+"m_usRank : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usRank
			           +" , "+"m_usRankValue : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usRankValue
			           +" , "+"m_usRankDelta : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usRankDelta
			           +" , "+"m_usTopsChmaps : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usTopsChmaps
			           +" , "+"m_usTopsRegular : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usTopsRegular
			           +" , "+"m_usTopsFA : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usTopsFA
			           +" , "+"m_usRowNumber : "+((T_stRankTeamHallOfFame)packetRecv.m_vecRankHallOfFame[i]).m_usRowNumber);
		}

		// The raw vector is also passed to SetTotalDataInfo with the flat m_sdtnFameHallRankTop
		// dictionary.
		SetTotalDataInfo(ref utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRankTop, packetRecv.m_vecRankHallOfFame);

        // Keyed by the server's page number, so the next response for the same page is caught by
        // the scan above.
        utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank.Add(packetRecv.m_byPage, sdtnResultRank);

		appLog.Log("RankHistoryMgr.Instance.m_sdtnFameHallRank : " + utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank.Count);

		// One cached page means this is the first one and the list is rebuilt; any more and the
		// page is appended.
		if(1 >= utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank.Count)
		{
			rankHistory.m_pRankFameHall.m_pTop.SetScroll();
		}
		else
		{
			rankHistory.m_pRankFameHall.m_pTop.AddScroll();
		}
	}

	/// <summary>
	/// Appends one received team-rank vector as a new page of sdtnData, keyed by arrival order
	/// rather than by any page number from the server. The team handler relies on this, reading the
	/// dictionary's Count to tell a first page from a later one.
	/// </summary>
	void SetTotalDataInfo(ref SortedDictionary<byte, SortedDictionary<int, T_stRankTeamRank>> sdtnData, packetVector pvInfo)
    {
		appLog.Log("thePacketManager::SetTotalDataInfo()");
		// The parameter is ref, so a dictionary created here is written back to the caller's
		// RankHistoryMgr field and the next call finds it.
		if(null == sdtnData)
		{
			sdtnData = new SortedDictionary<byte, SortedDictionary<int, T_stRankTeamRank>>();
		}
		
		// Entries are keyed 0 to n-1 by their position in the vector, and each element is cast to
		// T_stRankTeamRank.
		SortedDictionary<int, T_stRankTeamRank> sdtnResultRank = new SortedDictionary<int, T_stRankTeamRank>();
		
		for(int i = 0; i < pvInfo.Length(); i++)
		{
			appLog.Log("i : "+ i +",  m_serialTeam : "+((T_stRankTeamRank)pvInfo[i]).m_serialTeam 
			           +",  m_strTeamName : "+((T_stRankTeamRank)pvInfo[i]).m_strTeamName
			           +",  m_indexNation : "+((T_stRankTeamRank)pvInfo[i]).m_indexNation
			           +",  m_indexEmblem : "+((T_stRankTeamRank)pvInfo[i]).m_indexEmblem
			           +",  m_byTeamLevel : "+((T_stRankTeamRank)pvInfo[i]).m_byTeamLevel
			           +",  m_nRankInCategory : "+((T_stRankTeamRank)pvInfo[i]).m_nRankInCategory
			           +",  m_fRankValue : "+((T_stRankTeamRank)pvInfo[i]).m_fRankValue
			           +",  m_nRowNumber : "+((T_stRankTeamRank)pvInfo[i]).m_nRowNumber
			           +",  m_nDeltaRank : "+((T_stRankTeamRank)pvInfo[i]).m_nDeltaRank);
			
			sdtnResultRank.Add(i, (T_stRankTeamRank)pvInfo[i]);
		}
		
		// The page key is the current count plus one, so pages are numbered 1, 2, 3 in the order
		// they arrive. For example, an empty dictionary gets key 1 and then key 2, whatever page
		// the server sent.
		sdtnData.Add((byte)(sdtnData.Count + 1), sdtnResultRank);
	}
}
}
