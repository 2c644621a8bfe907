/*
 * Switches the league standings screen among team records, player records and rewards. It also
 * holds the selected game type and player-rank category, which the child panels read back through
 * GeteGameType and GetCategoryPlayerRankType. SetData stores the view and game type, then calls
 * one per-view method that shows one child panel and hides the other two. For player records, the
 * view is drawn only when the local record table already holds the current category; otherwise a
 * lobby request is sent instead.
 */
using UnityEngine;
using netCommon;
using contentsBase;
using appMgr;

public class StandingLeague : MonoBehaviour
{
	public StandingTeamRecord comTeamRecord;
	public StandingPlayerRecord comPlayerRecord;
	public StandingReward comReward;

	/// <summary>
	/// Last view that was set. It carries over between calls because SetData ignores None.
	/// </summary>
	private Standing.eStandingLeagueType m_eCurrentType;
	private contentsBase.eGameType m_eStadingGameType; 
	/// <summary>
	/// Starts at man of the match, so the first player-record view asks for that category.
	/// </summary>
	private contentsBase.eCategoryPlayerRank m_eCategoryPlayerRank = contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;

	public contentsBase.eGameType GeteGameType()
	{
		return m_eStadingGameType;
	}

	public contentsBase.eCategoryPlayerRank GetCategoryPlayerRankType() { return m_eCategoryPlayerRank; }

	public void SetData(Standing.eStandingLeagueType type, contentsBase.eGameType eGame)
	{
		// None and Invalid mean "keep the stored value", which lets SetCategoryPlayerRankType
		// redraw by passing the stored values back in.
		if(Standing.eStandingLeagueType.None != type)
		{
			m_eCurrentType = type;
		}

		// 게임타입은 lnb에서 받아옴.
		if(eGameType.eGameType_Invalid != eGame)
		{
			m_eStadingGameType = eGame;	
		}

		// A view value outside these three cases shows, hides and loads nothing.
		switch(m_eCurrentType)
		{
		case Standing.eStandingLeagueType.TeamRecord:
		{
			SetData_TeamRecord();
		}
		break;
		case Standing.eStandingLeagueType.PlayerRecord:
		{
			SetData_PlayerRecord();
		}
		break;
		case Standing.eStandingLeagueType.Reward:
		{
			SetData_Reward();
		}
		break;
		}
	}

	/// <summary>
	/// Shows only the team panel, then asks it to fill itself.
	/// </summary>
	void SetData_TeamRecord()
	{
		if(null != comTeamRecord)
		{
			comTeamRecord.gameObject.SetActive(true);
		}

		if(null != comPlayerRecord)
		{
			comPlayerRecord.gameObject.SetActive(false);
		}

		if(null != comReward)
		{
			comReward.gameObject.SetActive(false);
		}

		comTeamRecord.SetData();
	}

	void SetData_PlayerRecord()
	{
		if(null != comTeamRecord)
		{
			comTeamRecord.gameObject.SetActive(false);
		}

		if(null != comPlayerRecord)
		{
			comPlayerRecord.gameObject.SetActive(true);
		}

		if(null != comReward)
		{
			comReward.gameObject.SetActive(false);
		}

		// bFind becomes true only when the record table has an entry for this game type and that
		// entry holds the current category.
		bool bFind = false;
		appCommon.appDataRecord pDataRecord = (appCommon.appDataRecord)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Record, 0);

		if(null == pDataRecord)
		{
			appLog.LogError("appDataRecord 정보가 없습니다.");
			return;
		}

		appCommon.CStandingPlayerRecord pStandingPlayerRecord = null;
		if(pDataRecord.m_dicStandingPlayerRecord.TryGetValue((ushort)m_eStadingGameType, out pStandingPlayerRecord))
		{
			if(pStandingPlayerRecord.m_dicPlayerRecordByCategory.ContainsKey(m_eCategoryPlayerRank))
			{
				bFind = true;
			}
		}

		// Data missing: show a loading page and send the lobby server the user serial, the game
		// serial from the standing info and the category. Nothing is drawn in this call.
		if(false == bFind)
		{
			appCommon.appDataMatch pDataMatch = (appCommon.appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
			if(null == pDataMatch)
			{
				appLog.LogError("pDataMatch is null");
				return;
			}

			appCommon.CStandingInfo pStandingInfo = null;
			if(pDataMatch.m_dicStandingInfo_Comp.TryGetValue((ushort)m_eStadingGameType, out pStandingInfo))
			{
				appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
				if(null == pDataLogin)
				{
					appLog.LogError("로그인서버 정보 얻어오기 실패");
					return;
				}


				UIDefineInfo.AddLoadingPage();

				CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME packet = new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME();

				packet.m_keyRoute = pDataLogin.m_serialUser;
				packet.m_serialGame = pStandingInfo.m_pGameInfoSmall.m_serialGame;
				packet.m_eCategoryPlayerRank = m_eCategoryPlayerRank;

				appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME 패킷 보냄  m_serialUser : " + pDataLogin.m_serialUser+" m_serialGame : "+packet.m_serialGame+" m_eCategoryPlayerRank : "+packet.m_eCategoryPlayerRank);

				appCommon.theAppMain.Instance.m_client.Send2Server(packet, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
			}
			else
			{
				appLog.LogError("m_dicStandingInfo_Comp에서 CStandingInfo을 찾을 수 없습니다. key : " + m_eStadingGameType);
			}
		}
		else
		{
			// Data present: create the player-record panel from its prefab if none is assigned,
			// then fill it from this component's game type and category.
			if(null == comPlayerRecord)
			{
				GameObject pObj = (GameObject)appResMgr.Instance.GetResource("obj_StandingPlayerRecord", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
				GameObject objItem = NGUITools.AddChild(gameObject, pObj);
				comPlayerRecord = objItem.GetComponent<StandingPlayerRecord>();
			}

			if(null != comPlayerRecord)
			{
				comPlayerRecord.SetData(gameObject.GetComponent<StandingLeague>());
			}
		}
	}

	void SetData_Reward()
	{
		if(null != comTeamRecord)
		{
			comTeamRecord.gameObject.SetActive(false);
		}

		if(null != comPlayerRecord)
		{
			comPlayerRecord.gameObject.SetActive(false);
		}

		if(null != comReward)
		{
			comReward.gameObject.SetActive(true);
		}

		// The activation above reaches only an existing panel; a missing one is created here from
		// its prefab. SetData is called with no game type, so StandingReward takes its
		// non-World-Cup branch and builds only on its first successful call.
		if(null == comReward)
		{
			GameObject pObj = (GameObject)appResMgr.Instance.GetResource("obj_StandingReward", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			GameObject objItem = NGUITools.AddChild(gameObject, pObj);
			comReward = objItem.GetComponent<StandingReward>();
		}

		if(null != comReward)
		{
			comReward.SetData();
		}		
	}
	/// <summary>
	/// Picking the category already shown only logs; the view is still stored and redrawn.
	/// </summary>
	public void SetCategoryPlayerRankType(contentsBase.eCategoryPlayerRank type)
	{
		if(type == m_eCategoryPlayerRank)
		{
			appLog.Log("이미 출력중인 선수기록을 선택했습니다.");
		}

		// 세트
		m_eCategoryPlayerRank = type;

		// 새로 그림.
		SetData(m_eCurrentType, m_eStadingGameType); 
	}
}
