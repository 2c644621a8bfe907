using UnityEngine;
using System.Collections.Generic;
using contentsBase;

/// <summary>
/// Detail of the team color selected in the team-color screen (TeamLineUpTeamColor.SetInfoPanel):
/// title, grade, how many of its players the squad has, its description, whether it is applied,
/// and the squad players who count for it (TeamColorPlayerList). SetData(null, null) empties it.
/// </summary>
public class TeamColorInfoPanel : MonoBehaviour
{
	public UILabel		m_lblTitle;
	public UISprite		m_sprGrade;
	public UILabel		m_lblNumPlayer;
	public UILabel		m_lblDescription;
	public GameObject	m_objApplied;
	public TeamColorPlayerList m_scriptPlayerList;

	/// <summary>
	/// listApplied holds the indexes of the team colors applied to the lineup.
	/// </summary>
	public void SetData(TeamColorSortable data, List<ushort> listApplied)
	{
		if (null != m_scriptPlayerList)
			m_scriptPlayerList.SetData(data);

		if (null == data)
		{
			m_lblTitle.text = string.Empty;
			m_sprGrade.gameObject.SetActive(false);
			m_lblNumPlayer.text = string.Empty;
			m_lblDescription.text = string.Empty;
			if (null != m_objApplied)
				m_objApplied.SetActive(false);
			return;
		}

		hdTeamColor dataTeamColor = data.m_dataTeamColor;

		m_lblTitle.text = TeamColorBasicItem.GetTitle(dataTeamColor);
		m_sprGrade.spriteName = "TeamColor_Rank" + dataTeamColor.m_strGrade;
		m_sprGrade.gameObject.SetActive(true);
		// e.g. 3 of the 5 players gives "3/5"
		m_lblNumPlayer.text = string.Format("{0}/{1}", data.m_iPlayerCountMatched, dataTeamColor.m_byNumPlayer);
		m_lblDescription.text = UIDefineInfo.GetStringLocalizing(dataTeamColor.m_strDescription);

		if (null != m_objApplied)
			m_objApplied.SetActive(null != listApplied && listApplied.Contains(dataTeamColor.GetIndex()));
	}
}
