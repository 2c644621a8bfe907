using System.Collections.Generic;
using contentsBase;

/// <summary>
/// Top list of the total ranking: the same rows as the friend list, filled from the top 20 teams
/// and the own overall rank.
/// </summary>
public class RankTotalTop : RankTotalFriend
{
    protected override SortedDictionary<int, T_stRankTeamRank> GetRankList()
    {
        return RankHistoryMgr.Instance.m_sdtnTopRankWin;
    }

    protected override int GetMyRank()
    {
        return RankHistoryMgr.Instance.m_nTotalMyRankWinTop;
    }

    /// <summary>
    /// The top list is asked for by the rank history's Total tab (RenewalRankHistory).
    /// </summary>
    protected override void AskRankList()
    {
    }
}
