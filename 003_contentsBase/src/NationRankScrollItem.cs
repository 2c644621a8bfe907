/*
 * Holds the widgets of one nation ranking row, which NationRankScroll fills in. When the row is
 * clicked, it takes the number at the end of its object name and logs it. For that to work, the
 * name must be NationRank_item_ followed by digits, which is how NationRankScroll names its
 * clones.
 */
using UnityEngine;
using System;

public class NationRankScrollItem : MonoBehaviour {
	
	public GameObject[] m_GOScrollItemContents;
	
	public UILabel m_UILabelObjRanking;
	public UISprite m_UISPRankingImg;
	public UILabel m_UILabelObjFluctuation;
	public UISprite m_UISPObjFluctuation;
	public UILabel m_UILabelObjNation;
	public UISprite m_UISPObjNA;
	public UILabel m_UILabelObjSeason1;
	public UILabel m_UILabelObjSeason2;
	public UILabel m_UILabelObjScore;
	public UISprite[] m_UISprBG;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Values 0 to 7 fall into cases with no action. Any other value reaches default and is logged.
	/// </summary>
	void SetListContents(int nValue)
	{
		switch(nValue){
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		default:
			appLog.Log("NationRankScrollItem::SetListContents() default.....       nValue : " + nValue);
			break;
		}
	}
	
	//---------------------------------------------------------------------------------- event
	
	void OnClick()
	{
		string strItemPrefix		= "NationRank_item_";
		// For example, NationRank_item_04 gives 4. A name with any other suffix makes
		// Convert.ToInt32 throw.
		int nIdx 			= Convert.ToInt32( this.name.Substring( strItemPrefix.Length, (this.name.Length - strItemPrefix.Length )));
		appLog.Log("NationRankScrollItem::OnClick()   nIdx : " + nIdx );
		
	}
	
}
