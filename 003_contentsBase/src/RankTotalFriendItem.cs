using UnityEngine;

/**	친구 랭킹 아이템. */
public class RankTotalFriendItem : MonoBehaviour {
	public UISprite				m_sprBG;				///<	배경.
	public UISprite				m_sprDotIcon;			///<	숫자 앞의 둥근 아이콘.
	public UILabel				m_lblRank;				///<	숫자.
	public UISprite				m_sprLine1;				///<	1번선.
	public UISprite				m_sprFluctuation;		///<	증감.
	public UILabel				m_lblFluctuation;		///<	증감량.
	public UISprite				m_sprLine2;				///<	2번선.
	public TextureFromBundle	m_sprEmblem;			///<	팀 휘장.
	public UILabel				m_lblTeamName;			///<	팀이름.
	public TextureFromBundle	m_sprNation;			///<	국기.
	public UILabel				m_lblClubLevel;			///<	클럽 레벨.
	public UILabel				m_lblScore;				///<	랭킹 점수.
	public UISprite				m_sprMyTeamCheck;		///<	나의 팀.

	/// <summary>
	/// Null until team data is assigned to this row.
	/// </summary>
	public contentsBase.T_stRankTeamRank		m_pInfo;				///<	팀 정보.

//-----------------------------------------------------------------------------
/**	팀 상세 정보 */
void	OnClick()
{
	appLog.Log("RankTotalFriendItem::OnClick() : " + gameObject.name);
	// OnClick has no caller in this file, so it runs only if another component invokes it by name.
	// Without team data there is nothing to open, so the click is logged and otherwise ignored.
	if( m_pInfo != null )
	{
		appMgr.appUIMgr.Instance.ShowTeamInfo(m_pInfo.m_serialTeam);
	}
}

}
