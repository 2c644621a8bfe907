/*
 * Builds the category rows of the ability comparison. Goalkeepers get GK, PHY and MEN; other
 * players get ATK, DEF, PHY and MEN. For each category, the six sub-values of each player become a
 * bar-graph clone and an expandable item clone, both placed by the category index. The templates
 * are hidden afterwards. ResizeUI restacks the item clones when one of them expands or collapses.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

// 선수 비교 능력치..
public class PlayerCompareAbilityStats : MonoBehaviour 
{
	// 컴포넌트..
	public GameObject 			gobBasicParentItem = null;
	
	public GameObject 			gobBasicGraphItem = null;

	/// <summary>
	/// Item clones in creation order, which is the order ResizeUI stacks them in.
	/// </summary>
	public List<PlayerCompareAbilityStatsParent>		listComStatsParent = new List<PlayerCompareAbilityStatsParent>();
	
	/// <summary>
	/// nCount is the row index that sets vertical placement. Calling this again adds further clones
	/// on top of the earlier ones, because nothing is cleared here.
	/// </summary>
	public void SetData(T_stPlayerInfo pLeftPlayerData, T_stPlayerInfo pRightPlayerData, bool bGK)
	{
		int	 nCount = 0;

		if( bGK == false )
		{
			AddStatsBasicItem(nCount, "$KeyString:UI_PlayerInformation_ab_2", pLeftPlayerData.m_stAbility, pRightPlayerData.m_stAbility, eAbilityStatsType.ATK);
			nCount ++;
			AddStatsBasicItem(nCount, "$KeyString:UI_PlayerInformation_ab_3", pLeftPlayerData.m_stAbility, pRightPlayerData.m_stAbility, eAbilityStatsType.DEF);
			nCount ++;
		}
		else
		{
			//GK는 방어스텟 없애줌
			AddStatsBasicItem(nCount, "$KeyString:UI_PlayerInformation_ab_6", pLeftPlayerData.m_stAbility, pRightPlayerData.m_stAbility, eAbilityStatsType.GK);
			nCount ++;
		}

		AddStatsBasicItem(nCount, "$KeyString:UI_PlayerInformation_ab_4", pLeftPlayerData.m_stAbility, pRightPlayerData.m_stAbility, eAbilityStatsType.PHY);
		nCount ++;
		AddStatsBasicItem(nCount, "$KeyString:UI_PlayerInformation_ab_5", pLeftPlayerData.m_stAbility, pRightPlayerData.m_stAbility, eAbilityStatsType.MEN);
		nCount ++;

		// Templates are hidden only after all clones exist, because cloning copies the template's
		// active state.
		gobBasicParentItem.SetActive(false);
		gobBasicGraphItem.SetActive(false);
	}

	/// <summary>
	/// Only used as switch labels in AddToList.
	/// </summary>
	private enum eAbilityStatsType
	{
		ATK	= 0,
		DEF,
		PHY,
		MEN,
		GK
	}

	/// <summary>
	/// Each category yields six values per side. The graph gets the unrounded means, e.g. 70 to 75
	/// gives 72.5. The item gets the raw lists and makes its own averages.
	/// </summary>
	private void AddStatsBasicItem( int nCount, string strTitle, T_stPlayerAbility pLeftData, T_stPlayerAbility pRightData, eAbilityStatsType type )
	{
		List<string>	listTitle = new List<string>();
		List<float>		listLeftValue = new List<float>();
		List<float>		listRightValue = new List<float>();

		AddToList(listTitle, listLeftValue, pLeftData, type);
		// Titles are collected only once, from the left call; the right call passes null.
		AddToList(null, listRightValue, pRightData, type);

		//그래프 만들어~
		GameObject		gobGraph		= NGUITools.AddChild( gobBasicGraphItem.transform.parent.gameObject, gobBasicGraphItem );
		PlayerCompareAbilityStatsGraph	comStatsGraph	= gobGraph.GetComponent< PlayerCompareAbilityStatsGraph >();
		
		float	fLeftAverage = 0;

		foreach( float fVal in listLeftValue )
		{
			fLeftAverage 		+= fVal;
		}

		fLeftAverage 		/= listLeftValue.Count;

		float	fRightAverage = 0;

		foreach( float fVal in listRightValue )
		{
			fRightAverage 		+= fVal;
		}

		fRightAverage 		/= listRightValue.Count;

		comStatsGraph.SetData(strTitle, fLeftAverage, fRightAverage);

		Vector3	vPos = gobBasicGraphItem.transform.localPosition;
		// Rows step 33 units down from the template, e.g. the third category sits at y - 66.
		vPos.y 		-= 33 * nCount;
		gobGraph.transform.localPosition	= vPos;

		//정보 만들어~
		GameObject		gobItem		= NGUITools.AddChild( gameObject, gobBasicParentItem );
		PlayerCompareAbilityStatsParent	comStatsParent	= gobItem.GetComponent< PlayerCompareAbilityStatsParent >();
		comStatsParent.SetData(strTitle, listTitle, listLeftValue, listRightValue);

		vPos = gobBasicParentItem.transform.localPosition;
		// Item rows step 57 units, the collapsed height 53 plus a gap. ResizeUI recomputes these
		// positions later.
		vPos.y 		-= 57 * nCount;
		gobItem.transform.localPosition	= vPos;

		listComStatsParent.Add( comStatsParent );

		// PlayerCompareAbilityStatsParent.SetData reads these lists only during the call, so
		// clearing them afterwards leaves the built rows intact.
		listTitle.Clear();
		listLeftValue.Clear();
		listRightValue.Clear();
	}

	/// <summary>
	/// Appends in a fixed order, so index i of the title list lines up with index i of both value
	/// lists.
	/// </summary>
	private void AddToList(List<string> listTitle, List<float> listValue, T_stPlayerAbility pData, eAbilityStatsType type)
	{
		switch( type )
		{
		case eAbilityStatsType.ATK:
			if( listTitle != null )
			{
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_7");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_8");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_9");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_10");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_11");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_12");
			}
			listValue.Add(pData.ab_att_Pass);
			listValue.Add(pData.ab_att_Cross);
			listValue.Add(pData.ab_att_Shoot);
			listValue.Add(pData.ab_att_OffTheBall);
			listValue.Add(pData.ab_att_Dribble);
			listValue.Add(pData.ab_att_Touch);
			break;
		case eAbilityStatsType.DEF:
			if( listTitle != null )
			{
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_13");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_14");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_15");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_16");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_17");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_18");
			}
			listValue.Add(pData.ab_def_Pressure);
			listValue.Add(pData.ab_def_Marking);
			listValue.Add(pData.ab_def_Positioning);
			listValue.Add(pData.ab_def_Tackle);
			listValue.Add(pData.ab_def_Intercept);
			listValue.Add(pData.ab_def_Concentration);
			break;
		case eAbilityStatsType.PHY:
			if( listTitle != null )
			{
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_19");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_20");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_21");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_22");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_23");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_24");
			}
			listValue.Add(pData.ab_phy_Speed);
			listValue.Add(pData.ab_phy_Accel);
			listValue.Add(pData.ab_phy_Agility);
			listValue.Add(pData.ab_phy_Balance);
			listValue.Add(pData.ab_phy_Stamina);
			listValue.Add(pData.ab_phy_Jump);
			break;
		case eAbilityStatsType.MEN:
			if( listTitle != null )
			{
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_25");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_26");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_27");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_28");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_29");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_30");
			}
			listValue.Add(pData.ab_men_Creativity);
			listValue.Add(pData.ab_men_Vision);
			listValue.Add(pData.ab_men_Determination);
			listValue.Add(pData.ab_men_Decision);
			listValue.Add(pData.ab_men_Aggressive);
			listValue.Add(pData.ab_men_Influence);
			break;
		case eAbilityStatsType.GK:
			if( listTitle != null )
			{
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_31");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_32");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_33");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_34");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_35");
				listTitle.Add("$KeyString:UI_PlayerInformation_ab_36");
			}
			listValue.Add(pData.ab_gk_Reflex);
			listValue.Add(pData.ab_gk_Command);
			listValue.Add(pData.ab_gk_GoalKick);
			listValue.Add(pData.ab_gk_OneOnOne);
			listValue.Add(pData.ab_gk_Handling);
			listValue.Add(pData.ab_gk_ArialAbility);
			break;
		}	
	}
	
	/// <summary>
	/// Stacks the items downward from the template position, each one below the previous by its
	/// collider height plus 4. For example, after an item expands to 228, the next starts 232
	/// lower. The graph clones are not moved.
	/// </summary>
	public void ResizeUI()
	{
		Vector3 vPos = gobBasicParentItem.transform.localPosition;
		
		foreach( PlayerCompareAbilityStatsParent comStats in listComStatsParent )
		{
			comStats.transform.localPosition = vPos;
			vPos.y -= comStats.GetComponent<BoxCollider>().size.y + 4;
		}
	}
}
