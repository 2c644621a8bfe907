/*
 * Shows one applied team color in the top dialog: a localized title formatted with year, nation,
 * club and player count, plus a grade sprite. A double click hands the stored color to the parent,
 * which cancels it.
 */
using UnityEngine;
using contentsBase;

public class TeamLineupTeamColor_AppliedItem : MonoBehaviour {
	
	public UILabel m_lblDeckTitle;
	public UISprite m_sprGrade;
	public TeamLineUpTeamColor m_parent;
	
	hdTeamColor m_dataTeamColor;
	
	/// <summary>
	/// The color is stored before the null check, so a double click on a cleared slot passes null
	/// to the parent.
	/// </summary>
	public void SetData(hdTeamColor item)
	{
		m_dataTeamColor = item;
		if (item != null)
		{
			hdNationClub hdClub = (hdNationClub)m_dataTeamColor.m_linkClub.GetFirstData();
			hdNation hdNation = (hdNation)m_dataTeamColor.m_linkNation.GetFirstData();
				
			string strYear = (m_dataTeamColor.m_wYear != 0) ? m_dataTeamColor.m_wYear.ToString() : string.Empty;
			string strNation = (hdNation != null) ? UIDefineInfo.GetStringLocalizing(hdNation.m_strNationName) : string.Empty;
			string strClub = (hdClub != null) ? UIDefineInfo.GetStringLocalizing(hdClub.m_strClubName) : string.Empty;
			string strNumPlayer = m_dataTeamColor.m_byNumPlayer.ToString();
			
			m_lblDeckTitle.text = string.Format(UIDefineInfo.GetStringLocalizing(item.m_strName), strYear, strNation, strClub, strNumPlayer);
			// Sprite names are "TeamColor_Rank" followed by the grade string.
			m_sprGrade.spriteName = "TeamColor_Rank" + item.m_strGrade;
			m_sprGrade.gameObject.SetActive(true);
		}
		else
		{
			Clear();
		}
	}
	
	public void Clear()
	{
		m_lblDeckTitle.text = string.Empty;
		// Only the sprite is null-checked; the label is always written.
		if (null != m_sprGrade)
		{
			m_sprGrade.gameObject.SetActive(false);
		}
	}
	
	public void OnDoubleClick()
	{
		m_parent.OnDoubleClickInfoApplied(m_dataTeamColor);
	}
}
