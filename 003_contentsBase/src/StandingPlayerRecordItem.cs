/*
 * Fills one ranking row from a player-rank entry: a dot for the top two ranks, grade stars from
 * average ability, a year-tagged name, team emblem and name except for World Cup, best positions,
 * nation and the ranked value. The selection highlight is turned off here and switched on by the
 * owning list when the row is picked.
 */
using UnityEngine;
using contentsBase;

public class StandingPlayerRecordItem : MonoBehaviour
{
	public UISprite comDot;
	public UILabel comRank;
	public TotalAverageStar10 comTotalAverageStar;
	public UILabel comPlayerName;
	public TextureFromBundle comEmblem;
	public UILabel comTeamName;
	public UILabel comPosition;
	public TextureFromBundle comNation;
	public UILabel comValue;
	public GameObject gobSelectBG;


	/// <summary>
	/// Kept so the owning list can read the entry back when this row is selected.
	/// </summary>
	public T_stStatistics_PlayerRanksInGame m_pStatistics_PlayerRanksInGame;

	public void SetData(T_stStatistics_PlayerRanksInGame pData, eGameType gameType = eGameType.eGameType_Invalid)
	{
		m_pStatistics_PlayerRanksInGame = pData;

		gobSelectBG.SetActive(false);

		// 1. 순위 상위권
		if(pData.m_nRankInCatergory == 1)
		{
			comDot.gameObject.SetActive(true);			
			comDot.color = UIDefineInfo.GetUIColor(255,197,0, -1.0f);	// 1위 노란색
		}
		else if(pData.m_nRankInCatergory == 2)
		{
			comDot.gameObject.SetActive(true);			
			comDot.color = UIDefineInfo.GetUIColor(150,150,150, -1.0f);	// 2위 회색색
		}
		else
		{
			comDot.gameObject.SetActive(false);
		}

		comRank.text = pData.m_nRankInCatergory.ToString();	

		// 2. 등급
		comTotalAverageStar.SetTotalAverage(PlayerFunction.GetPlayerGrade(pData.m_stPlayerInfoBasic.m_fAvgAbility));

		// 3. 선수 이름
		comPlayerName.text = UIDefineInfo.SetYearPlayerName( pData.m_wYear, pData.m_stPlayerInfoBasic.m_strPlayerName);

		// 4. 팀 엠블럼 및 이름
		if(gameType == eGameType.eGameType_WorldCup)
		{
			comEmblem.gameObject.SetActive(false);
			comTeamName.gameObject.SetActive(false);
		}
		else
		{
			comEmblem.gameObject.SetActive(true);
			comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_indexTeamEmblem));

			comTeamName.gameObject.SetActive(true);
			comTeamName.text = pData.m_strTeamName;
		}


		// 5. 선수 포지션
        comPosition.text = UIDefineInfo.ConvertBest3PositionToString((UIDefineInfo.PositionType)pData.m_stPlayerInfoBasic.m_eBestPosition, pData.m_stPosition);

		// 6. 국적
		comNation.SetTextureRuntime(UIDefineInfo.GetNation(pData.m_nProtoNation));

		// 7. 능력치
		comValue.text = pData.m_fRankValue.ToString();
	}
}
