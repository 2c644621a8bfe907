/*
 * Fills one row of a standing-reward list from a reward-competition record and a division. SetData
 * reads the record's reward group from the base-data tables and writes the money and fame rewards
 * into labels. It then picks a rank number and, for regular league rows, an up/down state sprite
 * through GetStateSpriteName, and looks up a ranker point in the rank-point table. The money
 * multiplier is cached in m_fMoneyDelta across calls on the same instance. The row's GameObject
 * name gets a numeric rank suffix each time SetData runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class StandingRewardPrizeItem : MonoBehaviour
{
	public UISprite		comState;
	public UILabel		comRank;
	public UILabel		comMoney;
	public GameObject	gobPrize;
	public GameObject	gobFame;
	public GameObject	gobNationPoint;
	public UILabel		comFame;
	public UILabel		comNationPoint;

	/// <summary>
	/// Per-competition money multiplier taken from the division table. A value of 0 means no row
	/// has matched yet, so SetData repeats the lookup until a match sets it. Once set, it is kept
	/// for later calls, even when they pass another division.
	/// </summary>
	private float m_fMoneyDelta = 0;
	
	/*-----------------------------------------------------------------------------------------------
		@name	SetData	
	 	@date 	2013/05/15
		@param 	phdRewardCompetition, usDivision
		@return	void
	 	@brief	컴포넌트 연결
	-----------------------------------------------------------------------------------------------*/
	public void SetData(contentsBase.hdRewardCompetition phdRewardCompetition, ushort usDivision)
	{
		int nRank= 0;
		
		// 리워드 1개 보여주기
		contentsBase.hdRewardGroup hdRewardGroup = (contentsBase.hdRewardGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, phdRewardCompetition.m_indexRewardGroup);
		// A count other than one is only logged; the loop below still walks every linked reward in
		// the group.
		if(hdRewardGroup.m_linkReward.GetLinked().Count != 1) appLog.LogError("리워드 그룹에 리워드가 1개가 아닙니다.");
		
		if(m_fMoneyDelta == 0)
		{
			// 디비전 정보
			dataCommon.dataLinkBase	 dataLink = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Competition_Division2Competition);
			List<dataCommon.IBaseData>	dataList = dataLink.GetLinked();
			foreach(contentsBase.hdCompetitonDivision2Competition data in dataList)
			{
				if( phdRewardCompetition.m_indexCompetition == data.m_indexCompetition && usDivision == data.m_usDivision )
				{
					// The first row matching both the competition and the division wins.
					m_fMoneyDelta = data.m_fLevelValue4Competition;
					break;
				}
			}
		}
		
		// 상품
		foreach( Transform child in gobPrize.transform )
		{
			// Removes prize children left from an earlier call. Unity's Destroy takes effect at
			// the end of the frame, not immediately.
			GameObject.Destroy(child.gameObject);
		}
		gobFame.SetActive(false);
		
		// fame, money를 보여줍니다.
		foreach(contentsBase.hdReward hdReward in hdRewardGroup.m_linkReward.GetLinked())
		{
			switch((contentsBase.eRewardType)hdReward.m_nRewardType)
			{
				case contentsBase.eRewardType.eRewardType_Money:
					// 급여
					if(hdReward.m_nRewardMethod == 0)
					{
						// Method 0 shows the fixed amount in param1. Any other method scales
						// param2 by the division multiplier, e.g. param2 1000 with multiplier 1.5
						// shows $1,500. If no division row matched, the multiplier stays 0 and the
						// label shows $0.
						comMoney.text = hdReward.m_nRewardParam1.ToString("$###,##0");
					}
					else
					{
						comMoney.text = (hdReward.m_nRewardParam2 * m_fMoneyDelta).ToString("$###,##0");
					}
					break;
				case contentsBase.eRewardType.eRewardType_TeamFame:
					// 명성치
					gobFame.SetActive(true);
					comFame.text = hdReward.m_nRewardParam1.ToString();
					break;
				case contentsBase.eRewardType.eRewardType_ShopGoods:
					break;
			} // switch
		}
		
		// The competition index is read as a game type. Champs and FA cup use the rank raised to
		// the stage index, e.g. rank 2 at stage 3 gives 8. World Cup uses the competition index
		// raised to the stage index, plus the rank.
		switch((contentsBase.eGameType)phdRewardCompetition.m_indexCompetition)
		{
			case contentsBase.eGameType.eGameType_RegularLeague:
				comState.gameObject.SetActive(true);
				comState.spriteName = this.GetStateSpriteName(usDivision, phdRewardCompetition.m_nRankInFinalStage);
				Rect rc  = comState.atlas.GetSprite(comState.spriteName).outer;
				// Scales the sprite transform to the width and height of its atlas rectangle.
				comState.transform.localScale = new Vector3(rc.width, rc.height, 1);
				nRank = phdRewardCompetition.m_nRankInFinalStage;
				break;
			case contentsBase.eGameType.eGameType_Champs:
				comState.gameObject.SetActive(false);
				nRank = (int)System.Math.Pow(phdRewardCompetition.m_nRankInFinalStage , phdRewardCompetition.m_usFinalStageIdx);
				break;
			case contentsBase.eGameType.eGameType_FACup:
				comState.gameObject.SetActive(false);
				nRank = (int)System.Math.Pow(phdRewardCompetition.m_nRankInFinalStage , phdRewardCompetition.m_usFinalStageIdx);
				break;		
			case contentsBase.eGameType.eGameType_WorldCup:
				comState.gameObject.SetActive(false);
				nRank = (int)System.Math.Pow(phdRewardCompetition.m_indexCompetition , phdRewardCompetition.m_usFinalStageIdx) + phdRewardCompetition.m_nRankInFinalStage;
				break;
			default :
				appLog.LogError("eGameType이 올바르지 않습니다. Competition : " + phdRewardCompetition.m_indexCompetition );
				break;
		} // switch
		//국가대표
		gobNationPoint.SetActive(false);
		dataCommon.dataLinkBase	 dataLinkRankPoint = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Competition_RankPoint);
		List<dataCommon.IBaseData>	dataListRankPoint = dataLinkRankPoint.GetLinked();
		// Every matching row overwrites the label, so with several matches the last one wins. With
		// no match the ranker point stays hidden.
		foreach(contentsBase.hdCompetitonRankPoint data in dataListRankPoint)
		{
			if( phdRewardCompetition.m_indexCompetition == data.m_indexCompetition && phdRewardCompetition.m_nRankInFinalStage == data.m_usRankInFinalStage && phdRewardCompetition.m_usFinalStageIdx == data.m_usFinalStageIdx)
			{
				gobNationPoint.SetActive(true);
				comNationPoint.text = data.m_usRankerPoint.ToString();
			}
		}
	 	comRank.text = hdRewardGroup.m_strReasonDesc;
		
		// Appends the rank padded to five digits, e.g. rank 8 adds 00008. The suffix is added
		// again on every call.
		gameObject.name = string.Format("{0}{1}", gameObject.name, nRank.ToString("00000"));
		
		// Stage index 1 re-enables the state sprite for any game type and tints ranks 1 and 2;
		// other ranks keep the sprite's current color. Any other stage hides the sprite,
		// overriding the visibility set in the game-type switch above.
		if(phdRewardCompetition.m_usFinalStageIdx == 1)
		{
			//금은 색표시
			comState.gameObject.SetActive(true);
			switch(phdRewardCompetition.m_nRankInFinalStage)
			{
				case 1:
					comState.color = new Color(0.99f, 0.81f, 0.01f);
				break;
				case 2:
					comState.color = new Color(0.61f, 0.61f, 0.61f);
				break;
			}
		}
		else
		{
			comState.gameObject.SetActive(false);
		}
	}
	
	private string GetStateSpriteName(ushort usDivision, int nRank )
	{
		// Maps the standing state 1, 0 and -1 to arrow or minus sprite names. Any other value is
		// logged and yields an empty name.
		short nUpDownState = UIDefineInfo.GetStandingUpDownState(contentsBase.eGameType.eGameType_RegularLeague, usDivision, nRank);

		if( nUpDownState == 1 )
			return "Icon_List_Sorting_Arrow_02";
		else if( nUpDownState == 0 )
			return "Plusbtn_Minus";
		else if( nUpDownState == -1 )
			return "Icon_List_Sorting_Arrow_01";
		else
		{
			appLog.LogError("StandingRewardPrizeItem::GetStateSpriteName()의 값이 비정상입니다. eGameType : " + contentsBase.eGameType.eGameType_RegularLeague + " usDivision : " + usDivision + " nRank : " + nRank);
			return string.Empty;
		}
	}
}
