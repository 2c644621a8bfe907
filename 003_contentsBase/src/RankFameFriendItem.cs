/*
 * One row of the friend fame list. It holds the row's widgets and its ranking data, and a click
 * opens that team's details.
 */
using UnityEngine;
using contentsBase;
using appMgr;

public class RankFameFriendItem : MonoBehaviour 
{
	public UISprite					m_sprBG;
	public UISprite					m_sprDotIcon;	
	public UILabel					m_lblRank;
	
	public UISprite					m_sprLine1;
	
	public UISprite 				m_sprFluctuation;
	public UILabel					m_lblFluctuation;
	
	public UISprite					m_sprLine2;
	
	public TextureFromBundle 				m_sprEmblem;
	public UILabel					m_lblTeamName;
	public TextureFromBundle 				m_sprNation;

	public UILabel					m_lblClubLevel;
	
	public UILabel					m_lblScore;
	
	public UISprite					m_sprMyTeamCheck;

	public T_stRankTeamRank				m_pDataInfo;

    /// <summary>
    /// 친선명성 해당 유저 팀 상세 정보 보기.
    /// </summary>
    void OnClick()
    {
        appLog.Log("RankFameFriendItem::OnClick() : " + gameObject.name);

        // With no data assigned, the click does nothing.
        if (m_pDataInfo != null)
        {
            appUIMgr.Instance.ShowTeamInfo(m_pDataInfo.m_serialTeam, null, false);
        }
    }
}
