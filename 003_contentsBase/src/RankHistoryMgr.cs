/*
 * Holds client-side ranking state as public fields on one manager class, plus a small record that
 * pairs a reward type with a reason. Each ranking view keeps a byte page counter that starts at 1
 * and an int for the player's own rank that starts at 0. Its sorted dictionaries of entries stay
 * null until other code assigns them. Callers read and write these fields directly, and the only
 * behaviour is ResetInfo, which puts most of them back to those starting values.
 */
using dataCommon;
using contentsBase;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;

/// <summary>
/// Value type of m_dicLoginAlramInfo: one reward type together with the reason attached to it.
/// </summary>
public class LoginAaramPopupInfo
{
    public eRewardType eType;
    public eRewardReason eReason;
}

public class RankHistoryMgr : utilSingleTon<RankHistoryMgr>
{
    //서버에 패킷 전송 체크
    public bool bSendPacketCheck = false;

    /// <summary>
    /// Page counters are bytes, so a page number above 255 cannot be stored in them.
    /// </summary>
    public byte m_byFameRankFriend = 1;
    //명예의 전당 리스트 데이터
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnFameRankFriend = null;
    public int m_nMyRankStart;
    public int m_nMyRankEnd;


    public byte m_byFameRankMyRank = 1;
    public int m_nMaxFameRankMyRank = 0;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnFameRankMyRank = null;
    public byte m_byFameRankTop20 = 1;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnFameRankTop20 = null;
    public byte m_byFameRankPrivious = 1;
    public int m_nMaxFameRankPrivious = 0;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnFameRankPrivious = null;

    public int m_nFameMyRankFriend = 0;
    public int m_nFameMyRank = 0;
    public int m_nFameMyRankPrevious = 0;

    //국가별 순위 정보
    public byte m_byNationPage = 1;
    //로비에서 데이터 요청한것을 뿌려주기위한 변수
    public SortedDictionary<byte, SortedDictionary<int, T_stRankNation>> m_sdtnNationRank = null;
    public SortedDictionary<int, T_stRankNation> m_sdtnNationRankTop = null;
    public int m_iLastDicIndex = 0;

    //전체 순위정보
    //전체 순위정보의 승수 순위 정보
    public byte m_byTotalRankPageFriendWin = 1;
    public int m_nTotalMyRankWinFriend = 0;

    public byte m_byTotalRankPageFriendGoal = 1;
    public int m_nTotalMyRankGoalFriend = 0;

    public byte m_byTotalRankPageFriendAssist = 1;
    public int m_nTotalMyRankAssistFriend = 0;

    public byte m_byTotalRankPageFriendGoodDefense = 1;
    public int m_nTotalMyRankGoodDefenceFriend = 0;

    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopFriendRankWin = null;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopFriendRankGoal = null;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopFriendRankAssist = null;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopFriendRankDefense = null;
    //전체순위정보의 전체탭 순위 정보
    public byte m_byTotalRankPageTopWin = 1;
    public int m_nTotalMyRankWinTop = 0;

    public byte m_byTotalRankPageTopGoal = 1;
    public int m_nTotalMyRankGoalTop = 0;

    public byte m_byTotalRankPageTopAssist = 1;
    public int m_nTotalMyRankAssistTop = 0;

    public byte m_byTotalRankPageTopGoodDefense = 1;
    public int m_nTotalMyRankWGoodDefenseTop = 0;

    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopRankWin = null;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopRankGoal = null;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopRankAssist = null;
    public SortedDictionary<int, T_stRankTeamRank> m_sdtnTopRankDefense = null;
    public byte m_byFameHallPage = 1;
    /// <summary>
    /// Nested hall-of-fame data: the outer key is a byte, the same type as m_byFameHallPage, and
    /// each inner dictionary is keyed by int.
    /// </summary>
    public SortedDictionary<byte, SortedDictionary<int, T_stRankTeamHallOfFame>> m_sdtnFameHallRank = null;
    public SortedDictionary<int, T_stRankTeamHallOfFame> m_sdtnFameHallRankTop = null;

    //명예의 전당
    public Dictionary<int, int> m_dtnFameSaveTeam = new Dictionary<int, int>();

    //명예의 전당 보관할때쓰는 변수
    public int m_nMyRankPrevListCount;
    public int m_nMyRankPrevScrollPage;
    public int m_nMyRankBeforeListCount;
    public int m_nMyRankBeforeScrollPage; 
    public int m_nSaveMyRankMinIndex;
    public int m_nSaveMyRankMaxIndex;

    /// <summary>
    /// Sets the packet flag to false, every page byte to 1, every own-rank int to 0 and the rank
    /// dictionaries to null. It does not touch m_dtnFameSaveTeam, the saved scroll fields or
    /// anything declared after this method.
    /// </summary>
    public void ResetInfo()
    {
        // A warning is written to the log on every call, so resets can be traced.
        appLog.LogWarning("RankHistoryMgr::ResetInfo()");
        bSendPacketCheck = false;
        m_byFameRankFriend = 1;
        // The fields are set to null rather than cleared. A caller still holding a reference to an
        // old dictionary keeps its entries, while code reading this field afterwards gets null.
        m_sdtnFameRankFriend = null; 
        m_nMyRankStart = 0;
        m_nMyRankEnd = 0;
        m_byFameRankMyRank = 1;
        m_nMaxFameRankMyRank = 0;
        m_sdtnFameRankMyRank = null;
        m_byFameRankTop20 = 1;
        m_sdtnFameRankTop20 = null;
        m_byFameRankPrivious = 1;
        m_nMaxFameRankPrivious = 0;
        m_sdtnFameRankPrivious = null;

        m_nFameMyRankFriend = 0;
        m_nFameMyRank = 0;
        m_nFameMyRankPrevious = 0;

        //국가별 순위 정보
        m_byNationPage = 1;
        //로비에서 데이터 요청한것을 뿌려주기위한 변수
        m_sdtnNationRank = null;
        m_sdtnNationRankTop = null;
        m_iLastDicIndex = 0;

        //전체 순위정보
        //전체 순위정보의 승수 순위 정보
        m_byTotalRankPageFriendWin = 1;
        m_nTotalMyRankWinFriend = 0;

        m_byTotalRankPageFriendGoal = 1;
        m_nTotalMyRankGoalFriend = 0;

        m_byTotalRankPageFriendAssist = 1;
        m_nTotalMyRankAssistFriend = 0;

        m_byTotalRankPageFriendGoodDefense = 1;
        m_nTotalMyRankGoodDefenceFriend = 0;

        m_sdtnTopFriendRankWin = null;
        m_sdtnTopFriendRankGoal = null;
        m_sdtnTopFriendRankAssist = null;
        m_sdtnTopFriendRankDefense = null;
        //전체순위정보의 전체탭 순위 정보
        m_byTotalRankPageTopWin = 1;
        m_nTotalMyRankWinTop = 0;

        m_byTotalRankPageTopGoal = 1;
        m_nTotalMyRankGoalTop = 0;

        m_byTotalRankPageTopAssist = 1;
        m_nTotalMyRankAssistTop = 0;

        m_byTotalRankPageTopGoodDefense = 1;
        m_nTotalMyRankWGoodDefenseTop = 0;

        m_sdtnTopRankWin = null;
        m_sdtnTopRankGoal = null;
        m_sdtnTopRankAssist = null;
        m_sdtnTopRankDefense = null;
        m_byFameHallPage = 1;
        m_sdtnFameHallRank = null;
        m_sdtnFameHallRankTop = null;
    }

    //실시간 큐 정보--------------------------------
    public int m_nRealEventIdx;
    public int m_nRealEventType;
    public int m_nRealEventCostValue;
    public int m_nRealEventIndex;
    //--------------------------------------------

    //교육 정보
    public byte m_nCheckLevel;

    //알람
    public SortedDictionary<int, LoginAaramPopupInfo> m_dicLoginAlramInfo = new SortedDictionary<int, LoginAaramPopupInfo>();

    //보상 정보 저장
    public List<IBaseData> m_lRewardList = new List<IBaseData>();

    //보상없음 체크
    public bool m_bAlramCheck = false;

    //변경된 이름설정
    public long m_lNameChangeserialPlayer = 0;
}
