/*
 * Builds the FA Cup prize-money strip, one card per FA Cup row of the reward-competition table,
 * each showing a placing and its prize. Amounts come from base data in three steps. The division
 * table gives the FA Cup level multiplier, the reward-competition table gives the reward-group
 * indexes, and each group supplies a reward's second parameter as the base amount. SetScroll runs
 * on Start and again whenever the A key is pressed, and it always clears the previous cards first.
 * Cards are cloned from a template under m_grid, then laid out by m_grid.Reposition.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using dataCommon;
using utilCommon;

public class RenewalFAMoney : MonoBehaviour 
{
    public UIGrid m_grid;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;

    /// <summary>
    /// Holds the cloned cards of the current build; it is null between ClearScroll and the next
    /// SetScroll.
    /// </summary>
    private List<RenewalFAMoneyItem> m_pScrollItem = null;
    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;

    void Start()
    {
		appLog.Log("RenewalRegularMoney::Start()");
		SetScroll();
    }

    /// <summary>
    /// Pressing A rebuilds the strip; SetScroll clears again itself, so the pair leaves exactly one
    /// set of cards.
    /// </summary>
    void Update()
    {
	    if (Input.GetKeyDown(KeyCode.A))
	    {
		    ClearScroll();
		    SetScroll();
	    }
    }

    private void SetScroll()
    {
        appLog.Log("RenewalRegularMoney::SetScroll()");
	    ClearScroll();

	    // The template is enabled while cloning so the clones start active, and it is disabled
	    // again at the end so it never shows as a card.
	    m_dbcScrollItem.gameObject.SetActive(true);

		m_pScrollItem = new List<RenewalFAMoneyItem>();

        dataLinkBase pRewardCompetitionTable = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_RewardCompetition);
		List<IBaseData> tlRewardCompetition = pRewardCompetitionTable.GetLinked();
		List<int> tlTemp = new List<int>();
	    List<int> listPrizeMoney = new List<int>();
		
		dataLinkBase pDivisionTable = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_Division2Competition);
		List<IBaseData> tlDivision = pDivisionTable.GetLinked();
		// If no division row matches the FA Cup this stays 0 and every prize shows "$ 0"; if
		// several rows match, the last one wins.
		float fLevelValue = 0;
		foreach (IBaseData pData in tlDivision)
		{
			hdCompetitonDivision2Competition pCompetition = (hdCompetitonDivision2Competition)pData;
			if (pCompetition.m_indexCompetition == (int)eGameType.eGameType_FACup)
			{
				fLevelValue = pCompetition.m_fLevelValue4Competition;
			}
		}

	    // Collects each FA Cup row's reward-group index in table order, and that order decides
	    // which group pays which placing below.
	    foreach (IBaseData pData in tlRewardCompetition)
        {
	        hdRewardCompetition pBase = (hdRewardCompetition)pData;
			if ( pBase.m_indexCompetition == (int)eGameType.eGameType_FACup )
			{
		        tlTemp.Add( pBase.m_indexRewardGroup );
			}
        }
        Debug.Log("tlTemp.Count : " + tlTemp.Count);
        // Declared outside the loop, so a group with no linked rewards reuses the previous group's
        // reward index, or 0 for the first group.
        ushort RewardIndex = 0;
        for(int i = 0; i < tlTemp.Count; i++)
        {
            hdRewardGroup data = (hdRewardGroup)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_RewardGroup, (ushort)tlTemp[i]);
		    List<IBaseData> pListReward = data.m_linkReward.GetLinked();
		    // Only the last linked reward's index survives; for example, a group linking rewards
		    // 11, 12 and 13 uses reward 13.
		    foreach(IBaseData pReward in pListReward)
		    {
			    RewardIndex = pReward.GetIndex();
			    appLog.Log(RewardIndex);
		    }
            hdReward pRewardData = (hdReward)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Reward, RewardIndex);
            // The reward's second parameter is the base prize before the level multiplier is
            // applied.
            listPrizeMoney.Add(pRewardData.m_nRewardParam2);
        }

        // The switch reads listPrizeMoney[0] to listPrizeMoney[6], so at least seven groups are needed. Cards past
        // the seventh keep the template's labels.
        for(int i = 0; i < tlTemp.Count; i++)
        {
            // Each clone is parented to m_grid and given the template's layer so it renders on the
            // same layer.
            m_pScrollItem.Add((NGUITools.AddChild(m_grid.gameObject, m_dbcScrollItem.gameObject)).GetComponent<RenewalFAMoneyItem>());
			// Cards step 180 units along x at a fixed y of -141; the fourth card (i = 3) sits at x
			// = 540. m_grid.Reposition at the end lays the children out again by the grid's own
			// settings.
			m_pScrollItem[i].transform.localPosition = new Vector3(i * 180, -141, m_dbcScrollItem.transform.localPosition.z);
            m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;

            // Every branch hides the dot sprite, so no card shows it whatever its index.
            if( i == 0 )
			{
                m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
            }
			else if( i >= 1 && i <= 3 )
            {
                m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
            }
			else
            {
                m_pScrollItem[i].m_sprDot.gameObject.SetActive(false);
            }
            
            // Stays 0 for cards at i = 7 and beyond, which fall through the switch untouched.
            float fPrizeMoney = 0.0f;
            switch(i)
            {
                // Groups are read in reverse: listPrizeMoney[6] pays 1st place and listPrizeMoney[0] pays 64th, and
                // the placings double each step. "###,##0" rounds to whole units with group
                // separators, so 1000 × 1.5 shows "$ 1,500".
                case 0:
                    // The int base times the float multiplier gives a float; a base of 250000 with
                    // a multiplier of 2 shows "$ 500,000".
                    fPrizeMoney = (float)(listPrizeMoney[6] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "1";
                    break;
                case 1:
                    fPrizeMoney = (float)(listPrizeMoney[5] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "2";
                    break;
                case 2:
                    fPrizeMoney = (float)(listPrizeMoney[4] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "4";
                    break;
                case 3:
                    fPrizeMoney = (float)(listPrizeMoney[3] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "8";
                    break;
                case 4:
                    fPrizeMoney = (float)(listPrizeMoney[2] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "16";
                    break;
                case 5:
                    fPrizeMoney = (float)(listPrizeMoney[1] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "32";
                    break;
                case 6:
                    fPrizeMoney = (float)(listPrizeMoney[0] * fLevelValue);
                    m_pScrollItem[i].m_lblMoney.text = "$ " + fPrizeMoney.ToString("###,##0");
                    m_pScrollItem[i].m_lblRanking.text = "64";
                    break;
            }
        }

        m_dbcScrollItem.gameObject.SetActive(false);
        // Lays out the new cards after the template has been disabled.
        m_grid.Reposition();
    }

	/// <summary>
	/// Destroys the cards back to front, then nulls the list; called twice or before any build, it
	/// only sets the list to null.
	/// </summary>
	public void ClearScroll()
	{
        appLog.Log("RenewalRegularMoney::ClearScroll()");
		if (m_pScrollItem != null &&  m_pScrollItem.Count > 0)
		{
			for (int i = m_pScrollItem.Count-1; i >= 0; --i)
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
