using UnityEngine;
using System.Collections.Generic;
using contentsBase;

/// <summary>
/// One row of the team-color list (TeamColorItemList): the team color's title and grade, with an
/// apply button while it is not applied (usable only when all its players are in the squad) and a
/// cancel button once it is. The buttons are children of the row and hand themselves to
/// TeamLineUpTeamColor.OnBtnApply / OnBtnCancel, which find this row as their parent. A click on
/// the row selects it in the list; the list turns the other rows back with OnDown.
/// </summary>
public class TeamColorBasicItem : MonoBehaviour
{
	public UILabel		m_lblTitle;			// lbl_TitleTeamColor
	public UISprite		m_sprGrade;			// spr_Grade
	public UISprite		m_sprBG;			// sspr_listBGUp
	public GameObject	m_objBtnApply;
	public GameObject	m_objBtnCancel;

	public TeamColorSortable m_dataTeamColor;

	static readonly Color m_colNormal	= new Color(1.0f, 1.0f, 1.0f);
	static readonly Color m_colSelected	= new Color(255.0f / 255.0f, 224.0f / 255.0f, 0.0f / 255.0f);
	static readonly Color m_colDisabled	= new Color(70.0f / 255.0f, 70.0f / 255.0f, 70.0f / 255.0f);

	/// <summary>
	/// listApplied holds the indexes of the team colors applied to the lineup.
	/// </summary>
	public void SetData(TeamColorSortable item, List<ushort> listApplied)
	{
		m_dataTeamColor = item;
		hdTeamColor dataTeamColor = item.m_dataTeamColor;

		m_lblTitle.text = GetTitle(dataTeamColor);
		m_lblTitle.color = item.m_bFullMatched ? m_colNormal : m_colDisabled;
		m_sprGrade.spriteName = "TeamColor_Rank" + dataTeamColor.m_strGrade;

		bool bApplied = null != listApplied && listApplied.Contains(dataTeamColor.GetIndex());
		if (null != m_objBtnApply)
		{
			m_objBtnApply.SetActive(!bApplied && item.m_bFullMatched);
			UIEventListener.Get(m_objBtnApply).onClick = OnBtnApply;
		}
		if (null != m_objBtnCancel)
		{
			m_objBtnCancel.SetActive(bApplied);
			UIEventListener.Get(m_objBtnCancel).onClick = OnBtnCancel;
		}

		OnDown();
	}

	/// <summary>
	/// The title of a team color: its name format filled with year, nation, club and player count.
	/// </summary>
	public static string GetTitle(hdTeamColor dataTeamColor)
	{
		hdNationClub hdClub = (hdNationClub)dataTeamColor.m_linkClub.GetFirstData();
		hdNation hdNation = (hdNation)dataTeamColor.m_linkNation.GetFirstData();

		string strYear = (dataTeamColor.m_wYear != 0) ? dataTeamColor.m_wYear.ToString() : string.Empty;
		string strNation = (hdNation != null) ? UIDefineInfo.GetStringLocalizing(hdNation.m_strNationName) : string.Empty;
		string strClub = (hdClub != null) ? UIDefineInfo.GetStringLocalizing(hdClub.m_strClubName) : string.Empty;

		return string.Format(UIDefineInfo.GetStringLocalizing(dataTeamColor.m_strName), strYear, strNation, strClub, dataTeamColor.m_byNumPlayer.ToString());
	}

	/// <summary>
	/// Shows the row as selected and, on a real click, tells the list; when the list itself calls
	/// this, its selection already points at this row and it does nothing more.
	/// </summary>
	public void OnClick()
	{
		if (null != m_sprBG)
			m_sprBG.color = m_colSelected;

		TeamColorItemList comList = NGUITools.FindInParents<TeamColorItemList>(gameObject);
		if (null != comList)
			comList.OnItemSelected(gameObject);
	}

	/// <summary>
	/// Shows the row as not selected.
	/// </summary>
	public void OnDown()
	{
		if (null != m_sprBG)
			m_sprBG.color = m_colNormal;
	}

	void OnBtnApply(GameObject objBtn)
	{
		TeamLineUpTeamColor comTeamColor = NGUITools.FindInParents<TeamLineUpTeamColor>(gameObject);
		if (null != comTeamColor)
			comTeamColor.OnBtnApply(objBtn);
	}

	void OnBtnCancel(GameObject objBtn)
	{
		TeamLineUpTeamColor comTeamColor = NGUITools.FindInParents<TeamLineUpTeamColor>(gameObject);
		if (null != comTeamColor)
			comTeamColor.OnBtnCancel(objBtn);
	}
}
