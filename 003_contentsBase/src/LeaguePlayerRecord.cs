/*
 * Shows one player-ranking list per rank category for a competition, building each list once and
 * reusing it. SetData reads the record table from the data house and creates or finds the
 * category's item in m_dicPlayerRecordItem. It then fills that item with one player row per
 * matching ranking entry. SetOnItem keeps a single item visible by hiding the one held in
 * gobOnItem before showing the next.
 */
using netCommon;
using appMgr;
using appCommon;
using UnityEngine;
using contentsBase;
using System.Collections.Generic;

public class LeaguePlayerRecord : MonoBehaviour {
	public GameObject gobBasicPlayerInfo;
	public GameObject gobBasicPlayerRecordItem;
    public GameObject gobOnItem;

    /// <summary>
    /// One record item per category, created on the first request and kept for later calls, so a
    /// category can be shown again without rebuilding its rows.
    /// </summary>
    public Dictionary<eCategoryPlayerRank , GameObject> m_dicPlayerRecordItem = new Dictionary<eCategoryPlayerRank, GameObject>();

    /// <summary>
    /// usIndexCompetition is 1-based here; 0 would index -1 and throw.
    /// </summary>
    public void SetData(ushort usIndexCompetition, eCategoryPlayerRank eRankType)
    {
        appDataRecord pPlayerRecordData = (appDataRecord)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Record, 0);
        if (pPlayerRecordData == null)
        {
            appLog.LogError("pPlayerRecordData 없습니다.");
            return;
        }

        GameObject gobRecordItem;
        // A new item is shown and then filled below; an item already filled is only shown again,
        // so its rows are never added twice.
        if( m_dicPlayerRecordItem.TryGetValue(eRankType , out gobRecordItem) == false )
        {
            gobRecordItem = NGUITools.AddChild(gameObject, gobBasicPlayerRecordItem);
            gobRecordItem.transform.localPosition = new Vector3(0.0f , -51.0f , 0.0f );
            gobRecordItem.GetComponent<PlayerRecordItem>().SetData(eRankType);
            m_dicPlayerRecordItem.Add(eRankType , gobRecordItem);

            SetOnItem(gobRecordItem);
        }
        else
        {
            if( gobRecordItem.GetComponent<PlayerRecordItem>().IsInitializDone == true )
            {
                SetOnItem(gobRecordItem);
                return;
            }
        }

        // Rows are added in list order for entries whose category matches; if none match, the item
        // stays empty but is still marked done.
        foreach (T_stStatistics_PlayerRanksInGame data in pPlayerRecordData.m_listPlayerRanksInGameCompetition[usIndexCompetition-1].m_listPlayerRanksInGame)
        {
            if( eRankType != data.m_eCategoryPlayerRank )
            {
                continue;
            }

            GameObject gobContentBasePlayerInfoList = gobRecordItem.GetComponent<PlayerRecordItem>().gobPlayerInfoList;
            GameObject gobPlayerInfo = NGUITools.AddChild(gobContentBasePlayerInfoList, gobBasicPlayerInfo);
            PlayerRankingSimpleInfo playerRankingSimpleInfo = gobPlayerInfo.GetComponent<PlayerRankingSimpleInfo>();
            playerRankingSimpleInfo.SetData(data, true);

            playerRankingSimpleInfo.RePosition();
            gobPlayerInfo.SetActive(true);
        }

        if (m_dicPlayerRecordItem.ContainsKey(eRankType))
        {
            m_dicPlayerRecordItem[eRankType].GetComponent<PlayerRecordItem>().IsInitializDone = true;
        }
    }

    /// <summary>
    /// Hides the previous item, shows gob and remembers it; passing the item already shown leaves
    /// it visible because it is shown again after being hidden.
    /// </summary>
    void SetOnItem(GameObject gob)
    {
        if (null != gobOnItem)
        {
            gobOnItem.SetActive(false);
        }
        gob.SetActive(true);

        gobOnItem = gob;
    }
}
