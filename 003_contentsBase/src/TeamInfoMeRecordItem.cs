/*
 * Fills one row of the record table from a history entry: season, match totals, goals, goal
 * difference and rating. It also sets a ranking text looked up through the competition and
 * competition-stage tables. A null entry sets every cell to a dash and empties the ranking.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using utilCommon;

public class TeamInfoMeRecordItem : MonoBehaviour
{
    public UILabel SeasonLabel;
    public UILabel TotalsLabel;
    public UILabel WinsLabel;
    public UILabel DrawsLabel;
    public UILabel LosesLabel;
    public UILabel GoalsLabel;
    public UILabel ConcsLabel;
    public UILabel GoalDifferenceLabel;
    public UILabel RatingLabel;
    public UILabel RankingLabel;

	private void InitUI()
	{
		SeasonLabel.text = "-";
		TotalsLabel.text = "-";
		WinsLabel.text = "-";
		DrawsLabel.text = "-";
		LosesLabel.text = "-";
		GoalsLabel.text = "-";   
		ConcsLabel.text = "-";
		GoalDifferenceLabel.text = "-";
		RatingLabel.text = "-";
		RankingLabel.text = string.Empty;
	}

	public void SetData(T_stTeamInfoHistory stHistory)
	{
		if(null == stHistory)
		{
			InitUI();
			return;
		}

		// Season 0 marks the all-seasons total, which shows a dash instead of a number.
		if(stHistory.m_serialSeason != 0)
		{
			SeasonLabel.text = stHistory.m_serialSeason.ToString();
		}
		else
		{
			SeasonLabel.text= "-";
		}

		TotalsLabel.text = stHistory.m_usTotalMatchs.ToString();
		WinsLabel.text = stHistory.m_usTotalWin.ToString();
		DrawsLabel.text = stHistory.m_usTotalDraw.ToString();
		LosesLabel.text = stHistory.m_usTotalLose.ToString();
		GoalsLabel.text = stHistory.m_usGoals.ToString();   
		ConcsLabel.text = stHistory.m_usConcs.ToString();
		// Goals minus conceded, so 3 goals and 5 conceded give -2.
		GoalDifferenceLabel.text = string.Format("{0}",(stHistory.m_usGoals - stHistory.m_usConcs));
		RatingLabel.text = stHistory.m_fPlayerRating.ToString();

		// The ranking stays a dash unless the competition is known and a matching stage row is
		// found.
		RankingLabel.text = "-";

		dataCommon.dataLinkBase pLinkData =
			utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_Stage);
		System.Collections.Generic.List<IBaseData> listData = pLinkData.GetLinked();

		appLog.LogError("stHistory.m_indexCompetition : " +stHistory.m_indexCompetition);
		hdCompetiton pData 
			= (hdCompetiton)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Competition, stHistory.m_indexCompetition);
		if(null == pData)
			return;

		// Takes the first stage row whose stage type matches the competition's stage type and
		// whose stage index equals the entry's final stage index.
		foreach (hdCompetitonStage item in listData)
		{

			if (item.m_usStageType != pData.m_usStageType)
				continue;

			if (item.m_usStageIdx != stHistory.m_byFinalStageIdx)
				continue;


			RankingLabel.text = GetStringRanking(item, stHistory.m_nRankInfinalStage);
			break;
		}
	}

    /// <summary>
    /// Stage types 1 and 4 resolve only stage index 1: rank 1 and rank 2 get fixed texts, and any
    /// other rank gets its number plus a suffix. Other indexes fall through to a dash. Types 2, 3,
    /// 5 and 6 give the rank-1 text or the runner-up text at index 1. Otherwise they give group
    /// count times teams per group, so 4 groups of 4 give 16. Unknown types give a dash.
    /// </summary>
    string GetStringRanking(hdCompetitonStage compStage, int nRankInfinalStage)
    {
        switch (compStage.m_usStageType)
        {
            case 1:
            case 4:
                switch (compStage.m_usStageIdx)
                {
                    case 1: 
					if(nRankInfinalStage == 1) return "우승";
					if(nRankInfinalStage == 2) return "준우승";
					return string.Format("{0}강",nRankInfinalStage);
                }
                break;

            case 2:
            case 3:
            case 5:
            case 6:
                switch (compStage.m_usStageIdx)
                {
                    case 1: 
					if(nRankInfinalStage == 1) return "우승";
					return "준우승";
                }
				return string.Format("{0}위",(compStage.m_usGroupCount * compStage.m_usTeamsPerGroup));
        }
		
		return "-";
    }
}
