/*
 * Holds the widget references for one nation ranking row, which RankNation fills each time the row
 * is reused, and logs the row's object name in OnCLick.
 */
using UnityEngine;

using contentsBase;
using utilCommon;
using appCommon;
using netCommon;
using appMgr;

public class RankNationItem : MonoBehaviour {

	public UISprite				m_sprBG;
	public UISprite				m_sprDot;
	public UILabel				m_lblRank;
	public UISprite				m_sprFluctuation;
	public UILabel				m_lblFluctuation;
	public TextureFromBundle	m_sprNation;
	public UILabel				m_lblNation;
	public UILabel				m_lblSeason1;
	public UILabel				m_lblSeason2;
	public UILabel				m_lblSeason1Score;
	public UILabel				m_lblSeason2Score;
	public UILabel				m_lblScore;
	public UISprite				m_sprMyTeamCheck;

	void OnCLick()
	{
		appLog.Log("RankNationItem::OnCLick() : " + gameObject.name);
	}

}
