/*
 * Builds the champions prize table: six rows giving the money for finishing 1st, 2nd and in the
 * top 4, 8, 16 and 32. SetScroll first finds a multiplier in the competition-division table for
 * the current champions level. It then collects the champions reward groups, takes one reward
 * amount per group and multiplies each by that multiplier. Rows are cloned from a template item
 * under a grid, and ClearScroll destroys the previous clones before each rebuild.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

public class RenewalChampionsMoney : MonoBehaviour
{
    public UIGrid m_grid = null;
    public UIPanel m_pnlScroll = null;
    public UIDraggablePanel m_dbpScroll = null;
    public UIDragPanelContents m_dbcScrollItem = null;
    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;
    /// <summary>
    /// Rows from the last build; null before the first build and after ClearScroll.
    /// </summary>
    private List<RenewalChampionsMoneyItem> m_pScrollItem = null;
    
    public UILabel m_lblLevel = null;
    
    void Start()
    {
        appLog.Log("RenewalRegularMoney::Start()");
        
        SetScroll();
    }
    
    /// <summary>
    /// Pressing A rebuilds the table. SetScroll clears on its own as well, so the ClearScroll call
    /// here only repeats that step.
    /// </summary>
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.A))
        {
            ClearScroll();
            SetScroll();
        }
    }
    
    private void SetScroll()
    {
        appLog.Log("RenewalRegularMoney::SetScroll()");
        
        // Stays 0 when the level is 0 or below or no division row matches, and every amount then
        // prints as "$ 0".
        float fPrize = 0.0f;
        m_lblLevel.text = "Lv." + RenewalLeagueMgr.Instance.m_nChampLevel.ToString();
    
        if(RenewalLeagueMgr.Instance.m_nChampLevel > 0)
        {
            dataCommon.dataLinkBase dicBase = theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_Competition_Division2Competition);
            
            List<dataCommon.IBaseData> lisData = dicBase.GetLinked();
            
            // If several rows match both the competition and the level, the last one in table
            // order wins.
            foreach(dataCommon.IBaseData data in lisData)
            {
                hdCompetitonDivision2Competition infoData = (hdCompetitonDivision2Competition)data;
                if(infoData.m_indexCompetition == (int)eGameType.eGameType_Champs)
                {
                    if(RenewalLeagueMgr.Instance.m_nChampLevel == infoData.m_usDivision)
                    {
                        appLog.Log("infoData : " + infoData.m_fLevelValue4Competition);
                        fPrize = infoData.m_fLevelValue4Competition;
                    }
                }
            }
        }
    
        ClearScroll();
        
        m_dbcScrollItem.gameObject.SetActive(true);
        m_pScrollItem = new List<RenewalChampionsMoneyItem>();
        
        dataCommon.dataLinkBase dicComp2RewardG = theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_RewardCompetition);

        List<dataCommon.IBaseData> lisComp2RewardG = dicComp2RewardG.GetLinked();
        
        List<int> RankRewardList = new List<int>();
        List<int> RewardPrizeList = new List<int>();
        
        // Reward group indices are kept in table order, and the row mapping below depends on that
        // order.
        foreach(dataCommon.IBaseData data in lisComp2RewardG)
        {
            hdRewardCompetition infoData = (hdRewardCompetition)data;
            if(infoData.m_indexCompetition == (int)eGameType.eGameType_Champs)
            {
                RankRewardList.Add(infoData.m_indexRewardGroup);
            }
        }

        ushort usRewardIndex = 0;
        for(int i = 0; i < RankRewardList.Count; ++i)
        {
            hdRewardGroup hdRankGroup = (hdRewardGroup)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, (ushort)RankRewardList[i]);
            
            List<dataCommon.IBaseData> listRankReward = hdRankGroup.m_linkReward.GetLinked();
            
            // Only the last linked reward's index survives this loop; if a group links none, the
            // previous group's index, or 0 for the first group, is used.
            foreach(dataCommon.IBaseData data in listRankReward)
            {
                usRewardIndex = data.GetIndex();
                appLog.Log(usRewardIndex);
            }
            
            hdReward hdRankReward = (hdReward)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_Reward, usRewardIndex);
            RewardPrizeList.Add(hdRankReward.m_nRewardParam2);
        }
        
        // RewardPrizeList needs at least seven entries: rows read entries 6 down to 1, so row 0
        // (rank 1) uses entry 6 and row 5 (top 32) uses entry 1. For example, entry 6 = 1000 and
        // fPrize = 1.5 gives 1500, printed "$ 1,500".
        for(int i = 0 ; i < 6 ; i++)
        {
            m_pScrollItem.Add(NGUITools.AddChild(m_grid.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalChampionsMoneyItem>());
            
            // Rows are placed 180 apart, so row 3 sits at x = 540 before the grid repositions
            // them.
            m_pScrollItem[i].transform.localPosition = new Vector3(i*180, -141.0f, m_dbcScrollItem.transform.localPosition.z);
            m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
            
            m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
            
            float fResult = 0.0f;
            switch(i)
            {
            case 0:     fResult = (RewardPrizeList[6]) * fPrize;     m_pScrollItem[i].m_lblMoney.text = "$ " +  fResult.ToString("###,##0");      m_pScrollItem[i].m_lblRanking.text = "1";        break;
            case 1:     fResult = (RewardPrizeList[5]) * fPrize;     m_pScrollItem[i].m_lblMoney.text = "$ " +  fResult.ToString("###,##0");      m_pScrollItem[i].m_lblRanking.text = "2";        break;
            case 2:     fResult = (RewardPrizeList[4]) * fPrize;     m_pScrollItem[i].m_lblMoney.text = "$ " +  fResult.ToString("###,##0");      m_pScrollItem[i].m_lblRanking.text = "4";        break;
            case 3:     fResult = (RewardPrizeList[3]) * fPrize;     m_pScrollItem[i].m_lblMoney.text = "$ " +  fResult.ToString("###,##0");      m_pScrollItem[i].m_lblRanking.text = "8";        break;
            case 4:     fResult = (RewardPrizeList[2]) * fPrize;     m_pScrollItem[i].m_lblMoney.text = "$ " +  fResult.ToString("###,##0");      m_pScrollItem[i].m_lblRanking.text = "16";       break;
            case 5:     fResult = (RewardPrizeList[1]) * fPrize;     m_pScrollItem[i].m_lblMoney.text = "$ " +  fResult.ToString("###,##0");      m_pScrollItem[i].m_lblRanking.text = "32";       break;
            }
        }
        
        // The template is active only while cloning, so the clones start active and the template
        // itself stays hidden.
        m_dbcScrollItem.gameObject.SetActive(false);
        m_grid.Reposition();
    }
    
    /// <summary>
    /// Destroys rows from last to first, then sets the list to null, so SetScroll must create a new
    /// list before adding rows.
    /// </summary>
    public void ClearScroll()
    {
        appLog.Log("RenewalRegularMoney::ClearScroll()");
        
        if(m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            for(int i = m_pScrollItem.Count - 1 ; i >= 0  ; i--)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }
            m_pScrollItem.Clear();
        }
        
        m_pScrollItem = null;
    }
    
    private void ResetScrollPos()
    {
        appLog.Log("RenewalRegularMoney::ResetScrollPos()");
        m_dbpScroll.transform.localPosition = m_vScrollInitPos;
        m_pnlScroll.clipRange = m_vScrollClipPos;
    }
}
