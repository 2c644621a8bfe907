/*
 * Supplies a ReusableItemList with knockout match rows for one stage. SetData copies the stage's
 * group 1 schedule from the WncMgr singleton into m_NationTournamentRank, sorted by row number.
 * The list then calls SetReusableItem for each slot, which binds a
 * WncNationRankingInTournamentItem to that row. For larger stages, binding the last loaded row
 * asks the parent WncNationRanking to load further rows.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;
using appMgr;

public class WncNationRankingInTournament : MonoReusableItemSetter {
    #region variable
    private int nCount = 0;
    private ushort m_ushIndex = 0;
    public WncNationRanking m_WncNationRanking;
    public bool bScrollRight;

    /** 월드컵 스테이지 단계 순위표 데이터 */
    public List<T_stMatchInfoRank_TornStyleSchedule> m_NationTournamentRank = new List<T_stMatchInfoRank_TornStyleSchedule>();
    #endregion

    public override bool SetReusableItem(GameObject gob, int iIndex) {
        if (iIndex >= m_NationTournamentRank.Count) return false;

        //디버그로그
        appLog.Log("m_ushIndex : " + m_ushIndex + "m_NationTournamentRank.Count : " + m_NationTournamentRank.Count);
       
        // For stage keys of 6 and above, the full stage is taken to hold 2^index / 2 rows, e.g. 64
        // / 2 = 32 for key 6. When fewer rows are held and the last held row has a row number
        // below that total, the next row number is requested, capped at the total. For example,
        // row 20 requests 21.
        if (m_ushIndex >= 6 && m_NationTournamentRank.Count < (int)Mathf.Pow(2, m_ushIndex) / 2) {
            appLog.Log("m_NationTournamentRank[iIndex].m_usRowNumber : " + m_NationTournamentRank[iIndex].m_usRowNumber);
            if (iIndex == m_NationTournamentRank.Count - 1 && m_NationTournamentRank[iIndex].m_usRowNumber < (int)Mathf.Pow(2, m_ushIndex) / 2) {
                appLog.Log("1zdcvxcvsdgbvzsfbdgbb23");
                m_WncNationRanking.LoadRank((ushort)Mathf.Min(m_NationTournamentRank[iIndex].m_usRowNumber + 1, (int)Mathf.Pow(2, m_ushIndex) / 2));
                bScrollRight = false;
            }
        }

        gob.layer = gameObject.layer;
        // Item names carry the zero-padded index, e.g. index 7 becomes flag_007.
        gob.name = string.Format("flag_{0:D3}", iIndex);
        gob.GetComponent<WncNationRankingInTournamentItem>().SetData(m_NationTournamentRank[iIndex], m_ushIndex);
        appLog.Log("m_NationTournamentRank[iIndex].m_usRowNumber : " + m_NationTournamentRank[iIndex].m_usRowNumber.ToString());

        return true;
    }

    public override void InitializeFinished()   {

        // When rows are present, the list is invalidated so the visible items are bound again.
        if (m_NationTournamentRank.Count == 0) return;

        ReusableItemList reusableItemList = gameObject.GetComponent<ReusableItemList>();
        reusableItemList.Invalidate();
    }

    public bool SetData(ushort ushIndex, bool bInit = false) {

        ReusableItemList reusableItemList = gameObject.GetComponent<ReusableItemList>();
        if (m_NationTournamentRank.Count < 2) {
            reusableItemList.Clear();
        }

        m_ushIndex = ushIndex;

        // With no game serial, both the item list and the rows are emptied and false is returned.
        // The same happens when the stage or its group 1 is missing.
        if (utilSingleTon<WncMgr>.Instance.m_lserialGames == 0) {
            reusableItemList.Clear();
            m_NationTournamentRank.Clear();
            return false;
        }

        //ushIndex 는 eStandingGameStageIndex 의 키값.
        if (!utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank.ContainsKey(m_ushIndex) || utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[ushIndex].GetData(1) == null) {
            reusableItemList.Clear();
            m_NationTournamentRank.Clear();
            return false;
        }

        // bInit empties everything for a fresh start, while a refresh only invalidates the list
        // that is already shown.
        if (bInit) {
            m_NationTournamentRank.Clear();
            reusableItemList.Clear();
        }
        else {
            reusableItemList.Invalidate();
        }

        // The rows are replaced by a new list built from the schedule dictionary's values, whose
        // order is not relied on. The sort below orders them by m_usRowNumber, lowest first.
        m_NationTournamentRank = utilSingleTon<WncMgr>.Instance.m_DicStandingGameStageRank[m_ushIndex].GetData(1).m_dicMatchInfoRank_TornStyleSchedule.Values.ToList();

        m_NationTournamentRank.Sort(
            delegate (T_stMatchInfoRank_TornStyleSchedule obj1, T_stMatchInfoRank_TornStyleSchedule obj2) {
                if (obj1.m_usRowNumber < obj2.m_usRowNumber) return -1;
                else if (obj1.m_usRowNumber > obj2.m_usRowNumber) return 1;
                else
                    return 0;
            }
        );

        if (m_NationTournamentRank.Count == 0) {
            m_NationTournamentRank.Clear();
            return false;
        }

        return true;

    }

}
