/*
 * Builds the fifteen-row prize money table for the regular league at the player's level. SetScroll
 * first clears the earlier rows and finds the level's multiplier in the division table. It then
 * collects one base amount per reward group linked to the regular league. Finally it clones the
 * row template into the grid, giving each row a rank, an amount and a marker dot. ClearScroll
 * destroys the rows, and Start runs SetScroll once.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using appCommon;
using contentsBase;
using netCommon;
using dataCommon;

public class RenewalRegularMoney : MonoBehaviour {
 public UIGrid                    m_grid;
 public UIPanel   m_pnlScroll;
 public UIDraggablePanel  m_dbpScroll;
 public UIDragPanelContents m_dbcScrollItem;
 private Vector3    m_vScrollInitPos = Vector3.zero;
 private Vector4    m_vScrollClipPos = Vector4.zero;

 /// <summary>
 /// Holds the rows built by the last SetScroll; it is null after ClearScroll.
 /// </summary>
 private List<RenewalRegularMoneyItem> m_pScrollItem;

	public UILabel m_lblLevel;
 
 private void Start() 
 {
		appLog.Log("RenewalRegularMoney::Start()");
		SetScroll();
 }

	public void SetScroll()
	{//Icon_List_Sorting_Arrow_01
		appLog.Log("RenewalRegularMoney::SetScroll()");
		ClearScroll();
		m_lblLevel.text = "Lv." + utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel.ToString();

		// Stays 0 when the level is 0 or below, or when no table row matches, so every amount then
		// shows "$ 0". If several rows match, the last one wins.
		float 	winningRate = 0.0f;
		if(utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel > 0)
		{
			dataLinkBase	divisionData	= theManagerBaseData.Instance.GetTableData( TTYPE.eData_Competition_Division2Competition );
			List<IBaseData> linkDivisionData        = divisionData.GetLinked();
			foreach( IBaseData pkLinkData in linkDivisionData )
			{
				hdCompetitonDivision2Competition infoData = (hdCompetitonDivision2Competition)pkLinkData;
				if(infoData.m_indexCompetition == (int)eGameType.eGameType_RegularLeague && utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel == infoData.m_usDivision)
				{
					appLog.Log("infoData : " + infoData.m_fLevelValue4Competition);
					winningRate = infoData.m_fLevelValue4Competition;
				}	
			}
		}

		dataLinkBase	rewardData	= theManagerBaseData.Instance.GetTableData( TTYPE.eData_RewardCompetition );
		List<IBaseData> linkRewardData        = rewardData.GetLinked();
		List<int> 	listRewardGroup = new List<int>();
		List<int> 	listRewardParam = new List<int>();
		foreach( IBaseData pkLinkData in linkRewardData )
		{
			hdRewardCompetition hdCompetitionReward = (hdRewardCompetition)pkLinkData;
			if(hdCompetitionReward.m_indexCompetition == (int)eGameType.eGameType_RegularLeague)
			{
				listRewardGroup.Add(hdCompetitionReward.m_indexRewardGroup);
			}
		}

		// Declared outside the group loop, so a group with no linked rewards reuses the previous
		// group's index, or 0 for the first group.
		ushort usRewardIndex = 0;
		for(int i=0; i<listRewardGroup.Count; i++)
		{
			hdRewardGroup	rewardGroup	= (hdRewardGroup)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_RewardGroup, (ushort)listRewardGroup[i]);
			
			List<IBaseData> linkReward        = rewardGroup.m_linkReward.GetLinked();
			// Only the last linked reward's index survives this loop.
			foreach( IBaseData pkLinkData in linkReward )
			{
				usRewardIndex = pkLinkData.GetIndex();
			}

			hdReward reward      = (hdReward)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_Reward, usRewardIndex);

			listRewardParam.Add(reward.m_nRewardParam2);
		}

		// The template is made active while cloning so the copies start active. It is hidden again
		// afterwards so it never shows as a row itself.
		m_dbcScrollItem.gameObject.SetActive(true);
  m_pScrollItem = new List<RenewalRegularMoneyItem>();
		// The row count is fixed at 15 and row i reads listRewardParam[i], so at least 15 reward
		// groups must be found for the regular league.
		for (int i = 0; i < 15; i++)
		{
			m_pScrollItem.Add(NGUITools.AddChild(m_grid.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalRegularMoneyItem>());
			m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;         
			m_pScrollItem[i].name = string.Format("item_{0:D4}", i);
			m_pScrollItem[i].m_lblRanking.text = (i+1).ToString();
			// For example, a base amount of 20000 with a multiplier of 1.5 gives 30000, shown as
			// "$ 30,000". The format rounds to whole units.
			float fPrizeMoney = listRewardParam[i] * winningRate; ;
			m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");

			// Levels 1 to 9 show the dot on rows 1 to 4. On rows 12 to 15, level 1 hides the dot
			// while levels 2 to 9 show it. Level 10 shows the dot only on rows 12 to 15. Any other
			// level leaves each dot as it was cloned from the template.
			if(utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel >= 1 && utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel <= 9)
			{
				if(utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel == 1)
				{
					if(i >= 0 && i <= 3)
					{
						m_pScrollItem[i].m_sprDot.gameObject.SetActive(true);
						m_pScrollItem[i].m_sprDot.spriteName = "Icon_List_Sorting_Arrow_02";
						m_pScrollItem[i].m_sprDot.color = new Color(1.0f, 200.0f / 255.0f, 0.0f);
					}
					else if(i >= 11 && i <= 14)
					{
						m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
						m_pScrollItem[i].m_sprDot.spriteName = "Icon_List_Sorting_Arrow_01";
						m_pScrollItem[i].m_sprDot.color = new Color(1.0f, 0.0f, 0.0f);
					}
					else
					{
						m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
					}

				}
				else
				{
					if(i >= 0 && i <= 3)
					{
						m_pScrollItem[i].m_sprDot.gameObject.SetActive(true);
						m_pScrollItem[i].m_sprDot.spriteName = "Icon_List_Sorting_Arrow_02";
						m_pScrollItem[i].m_sprDot.color = new Color(1.0f, 200.0f / 255.0f, 0.0f);
					}
					else if(i >= 11 && i <= 14)
					{
						m_pScrollItem[i].m_sprDot.gameObject.SetActive(true);
						m_pScrollItem[i].m_sprDot.spriteName = "Icon_List_Sorting_Arrow_01";
						m_pScrollItem[i].m_sprDot.color = new Color(1.0f, 0.0f, 0.0f);
					}
					else
					{
						m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
					}
				}

			}
			else if(utilSingleTon<RenewalLeagueMgr>.Instance.m_nRegularLevel == 10)
			{
				if(i >= 0 && i <= 3)
				{
					m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprDot.spriteName = "Icon_List_Sorting_Arrow_02";
					m_pScrollItem[i].m_sprDot.color = new Color(1.0f, 200.0f / 255.0f, 0.0f);
				}
				else if(i >= 11 && i <= 14)
				{
					m_pScrollItem[i].m_sprDot.gameObject.SetActive(true);
					m_pScrollItem[i].m_sprDot.spriteName = "Icon_List_Sorting_Arrow_01";
					m_pScrollItem[i].m_sprDot.color = new Color(1.0f, 0.0f, 0.0f);
				}
				else
				{
					m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
				}
			}

		}
		m_dbcScrollItem.gameObject.SetActive(false);
		// Lays out the new children once all 15 have been added.
		m_grid.Reposition();    	
			
	}
 

	
 public void ClearScroll()
 {
		appLog.Log("RenewalRegularMoney::ClearScroll()");
  if( m_pScrollItem != null && m_pScrollItem.Count > 0 )
  {
   // Walks backwards so that each removal only shifts entries already visited.
   for( int i = m_pScrollItem.Count-1 ; i >= 0 ; --i )
   {
    NGUITools.Destroy( m_pScrollItem[ i ].gameObject );
    m_pScrollItem.Remove( m_pScrollItem[ i ] );
   }
   m_pScrollItem.Clear( );
  }   
  // Null marks the table as empty, and the next SetScroll replaces it with a new list.
  m_pScrollItem    = null;
 }
 
 /// <summary>
 /// Only logs; it does not move the scroll.
 /// </summary>
 private void ResetScrollPos()
 {
		appLog.Log("RenewalRegularMoney::ResetScrollPos()");
 }
}
