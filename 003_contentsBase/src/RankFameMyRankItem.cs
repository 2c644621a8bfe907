/*
 * Holds the widgets of one fame ranking row, and opens the team info for that row's team when the
 * row is clicked.
 */
using UnityEngine;
using contentsBase;

public class RankFameMyRankItem : MonoBehaviour
{
	public UISprite				m_sprBG;
	public UISprite				m_sprDotIcon;
	public UILabel				m_lblRank;
	public UISprite				m_sprLine1;
	public UISprite				m_sprFluctuation;
	public UISprite				m_sprFluctuation2;
	public UILabel				m_lblFluctuation;
	public UISprite				m_sprLine2;
	public TextureFromBundle	m_sprEmblem;
	public UILabel				m_lblTeamName;
	public TextureFromBundle	m_sprNation;
	public UILabel				m_lblClubLevel;
	public UILabel				m_lblScore;
	public UISprite				m_sprMyTeamCheck;

	
	public T_stRankTeamRank		m_pDataInfo;
	
	private void OnClick()
	{
		appLog.Log("RankFameMyRankItem::OnClick()");

		// m_pDataInfo is set by RankFameMyRank.SetReusableItem; a row never filled does nothing on
		// click.
		if (null != m_pDataInfo)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_pDataInfo.m_serialTeam, null, false);
		}
	}
}
