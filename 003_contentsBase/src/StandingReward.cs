/*
 * Builds the competition reward panel once; after a completed build, later calls return at once.
 * For World Cup it hides the league level, sets the trophy and adds a prize row for each matching
 * reward-table entry. For any other argument it reads the game type from the Standing manager,
 * finds the division through the selected stage and join group, and shows the level except for FA
 * Cup. It then adds the prize rows with that division. Afterwards the template row is hidden and
 * the grid is told to reposition.
 */
using UnityEngine;
using contentsBase;
using netCommon;
using System.Collections.Generic;

public class StandingReward : MonoBehaviour
{
	public GameObject gobLeagueLevel_BG;
	public GameObject gobLeagueLevel_Icon;
	public UILabel comLeagueLevel;
	public UISprite comTrophy;
	public GameObject gobBasicPrizeItem;			//보상 개별 오브젝트 [보너스인원] / [보상아이템]
	public GameObject gobRightGrid;						//보상위치에 대한 그리드

	private Standing m_comStandingMgr;
	private appCommon.CStandingInfo m_pStandingInfo;
	/// <summary>
	/// Set only at the end of a full build. An early return on missing data leaves it false, so a
	/// later call tries again.
	/// </summary>
	private bool IsInit = false;
	public void SetData(eGameType etype = eGameType.eGameType_Invalid)
	{
		if(IsInit == true)
			return;
		if(etype == eGameType.eGameType_WorldCup)
		{
			gobLeagueLevel_BG.SetActive(false);
			gobLeagueLevel_Icon.SetActive(false);
			comLeagueLevel.gameObject.SetActive(false);

			comTrophy.spriteName = GetTrophySpriteName(etype);

			dataCommon.dataLinkBase pTableData = theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_RewardCompetition);
			List<dataCommon.IBaseData> lstData = pTableData.GetLinked();
			int nCount = 0;
			foreach(hdRewardCompetition pData in lstData)
			{
				// nCount only feeds this log line.
				appLog.Log("nCount : " + nCount + ", m_indexCompetition : " + pData.m_indexCompetition);
				nCount++;
				if(pData.m_indexCompetition == (ushort)etype)
				{
					// The World Cup entry with final stage 6 and final rank 4 is left out of the
					// list.
					if(pData.m_usFinalStageIdx == 6 && pData.m_nRankInFinalStage == 4)
					{
						continue;
					}
					GameObject objGo = NGUITools.AddChild(gobRightGrid, gobBasicPrizeItem);
					objGo.GetComponent<StandingRewardPrizeItem>().SetData(pData, 0);
					objGo.SetActive(true);
				}
			}
		}
		else
		{	
			
			// The Standing manager is fetched once and reused. Its game type, not the etype
			// argument, selects the data in this branch.
			if(null == m_comStandingMgr)
			{
				m_comStandingMgr = UIDefineInfo.GetUIMgr_Standing();
			}
			
			appCommon.appDataMatch pDataMatch = (appCommon.appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
			if(null == pDataMatch)
			{
				appLog.LogError("pDataMatch is null");
				return;
			}

			if(false == pDataMatch.m_dicStandingInfo_Comp.TryGetValue((ushort)m_comStandingMgr.m_eStadingGameType, out m_pStandingInfo))
			{
				appLog.LogError("m_dicStandingInfo_Comp에서 CStandingInfo를 찾을 수 없습니다. key : " + m_comStandingMgr.m_eStadingGameType);
				return;
			}

			//박스, 일러스트 정보.
			appCommon.CStandingGameSpecNjoinGroup pStandingGameSpecNjoinGroup =  null;
			if(false == m_pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(m_pStandingInfo.m_usSelectStageIndx, out pStandingGameSpecNjoinGroup))
			{
				appLog.LogError("m_dicStandingGameSpecNjoinGroup에서 CStandingGameSpecNjoinGroup의 값을 찾을 수 없습니다. key : " + m_pStandingInfo.m_usSelectStageIndx);
				return;
			}

			appCommon.CStandingGameRank pGameRank = null;
			if(false == pStandingGameSpecNjoinGroup.m_dicStandingGameRank.TryGetValue(m_pStandingInfo.m_usSelectJoinGroupIndx, out pGameRank))
			{
				appLog.LogError("m_dicStandingGameRank에서 CStandingGameRank의 값을 찾을 수 없습니다. key : " + m_pStandingInfo.m_usSelectJoinGroupIndx);
				return;
			}


			// FA Cup hides the level row; other types show the division, for example "Lv.2".
			if(m_comStandingMgr.m_eStadingGameType == contentsBase.eGameType.eGameType_FACup)
			{
				gobLeagueLevel_BG.SetActive(false);
				gobLeagueLevel_Icon.SetActive(false);
				comLeagueLevel.gameObject.SetActive(false);
			}
			else
			{
				gobLeagueLevel_BG.SetActive(true);
				gobLeagueLevel_Icon.SetActive(true);
				comLeagueLevel.gameObject.SetActive(true);
				comLeagueLevel.text = string.Format("Lv.{0}", pGameRank.m_usDivision);
			}
			comTrophy.spriteName = GetTrophySpriteName(m_comStandingMgr.m_eStadingGameType);


			//RewardCompetition['리그종류가 정규리그인것]==> 수상명 == 리그명.
			//RewardCompetition['경기방식'==0] [세트] [수상명=우승,인원 =1]
			//RewardCompetition['경기방식'==!0] [해당 컬럼 수만큼 추사함] /[인원 가져옴] / [수상명 가져옴]

			//보상 데이터 예외처리
			dataCommon.dataLinkBase pTableData = theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_RewardCompetition);
			List<dataCommon.IBaseData> lstData = pTableData.GetLinked();
			foreach(hdRewardCompetition pData in lstData)
			{
				if(pData.m_indexCompetition == (ushort)m_comStandingMgr.m_eStadingGameType)
				{	
					// For Champions League entries, the one with final stage 5 and final rank 4 is
					// skipped; every other matching entry is added with the division.
					if(pData.m_indexCompetition == (int)eGameType.eGameType_Champs)
					{
						if(pData.m_usFinalStageIdx == 5 && pData.m_nRankInFinalStage == 4)
						{
							continue;
						}

						GameObject objGo = NGUITools.AddChild(gobRightGrid, gobBasicPrizeItem);
						objGo.GetComponent<StandingRewardPrizeItem>().SetData(pData, pGameRank.m_usDivision);
						objGo.SetActive(true);
					}
					else
					{
						GameObject objGo = NGUITools.AddChild(gobRightGrid, gobBasicPrizeItem);
						objGo.GetComponent<StandingRewardPrizeItem>().SetData(pData, pGameRank.m_usDivision);
						objGo.SetActive(true);
					}
				}
			}

			// Only logs for game types other than the four listed; it doesn't change what was
			// built.
			switch(m_comStandingMgr.m_eStadingGameType)
			{
			case contentsBase.eGameType.eGameType_RegularLeague:
				break;
			case contentsBase.eGameType.eGameType_Champs:
				break;
			case contentsBase.eGameType.eGameType_FACup:
				break;
			case contentsBase.eGameType.eGameType_Friendly:
				break;
			default:
				appLog.LogError("eGameType이 올바르지 않습니다. eGameType : " + m_comStandingMgr.m_eStadingGameType);
				break;
			}
		}
		// The template is hidden only after all rows are cloned from it, and the grid lays them
		// out on its next update.
		gobBasicPrizeItem.SetActive(false);
		gobRightGrid.GetComponent<UIGrid>().repositionNow = true;
		IsInit = true;
	}

	/// <summary>
	/// An unknown type logs an error and yields an empty sprite name.
	/// </summary>
	string GetTrophySpriteName(contentsBase.eGameType type)
	{
		switch(type)
		{
		case contentsBase.eGameType.eGameType_RegularLeague:
			return "Trophy_Final_01_Regular";
		case contentsBase.eGameType.eGameType_Champs:
			return "Trophy_Final_02_Champions";
		case contentsBase.eGameType.eGameType_FACup:
			return  "Trophy_Final_03_FAcup";
		case contentsBase.eGameType.eGameType_WorldCup:
			return "Trophy_Final_04_NationsCup";
		default:
			appLog.LogError("eGameType이 올바르지 않습니다. eGameType : " + type);
			break;
		}

		return string.Empty;
	}
	void SetTrophy()
	{

	}
}
