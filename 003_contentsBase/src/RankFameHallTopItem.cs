/*
 * Holds the widget references for one hall-of-fame row, which RankFameHallTop fills, and opens
 * that team's info when the row is clicked.
 */
using UnityEngine;

using contentsBase;
using utilCommon;
using appCommon;
using netCommon;
using appMgr;

public class RankFameHallTopItem : MonoBehaviour {

	public UISprite				m_sprBG;
	public UISprite				m_sprDot;
	public UILabel				m_lblRank;
	public UISprite				m_sprLine1;
	public UISprite				m_sprfluctuation;
	public UISprite				m_sprfluctuation2;
	public UILabel				m_lblfluctuation;
	public UISprite				m_sprLine2;
	public TextureFromBundle	m_sprEmblem;
	public UILabel				m_lblTeamname;
	public TextureFromBundle	m_sprNation;
	public UILabel				m_lblCL;
	public UILabel				m_lblRL;
	public UILabel				m_lblFA;
	public UILabel				m_lblScore;
	public UISprite				m_sprMyTeamCheck;

	/// <summary>
	/// Set by RankFameHallTop.SetReusableItem each time the row is reused, so a click opens the
	/// team now shown.
	/// </summary>
	public T_stRankTeamHallOfFame m_pData;
	
	/// <summary>
	/// Called through NGUI's OnClick message; it passes the row's team serial to the UI manager's
	/// team info view.
	/// </summary>
	void OnClick()
	{
		appLog.Log("RankFameHallTopItem::OnClick() : " + gameObject.name);
		appLog.Log("m_pData.m_serialTeam != null : " + m_pData.m_serialTeam);
		utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(m_pData.m_serialTeam, null, false);
	}
}
