/*
 * Fills one reward row: the rank number, a badge sprite that differs for first place, money with
 * thousands separators (1234567 shows as 1,234,567), a trophy for rank 1 only and a marker for
 * ranks of 4 or less.
 */
using UnityEngine;

public class LeagueRankingCompensationItem : MonoBehaviour
{
	public UILabel	RankLabel ;
    public UISprite RankBG;
    public UILabel	MoneyLabel ;
    public GameObject TrophyObject;
    public GameObject ParticipationObject;
    public GameObject FrameObject;

	public void SetData(int iRank, long lMoney)
	{
        RankLabel.text = iRank.ToString();

        RankBG.spriteName = (iRank == 1) ? "Ranking_icon01" : "Ranking_icon03";

		MoneyLabel.text = lMoney.ToString("###,##0");

        TrophyObject.SetActive(1 == iRank);
        ParticipationObject.SetActive((4 >= iRank));
        FrameObject.SetActive(false);
	}
}
