/*
 * Holds the widget references of one player-ranking card that RenewalFAPlayer clones, positions
 * and fills; a click only logs. m_goPlayCard receives the player data, while m_goPalyerCard is the
 * object RenewalFAPlayer shrinks on every card after the first.
 */
using appCommon;
using contentsBase;
using netCommon;
using UnityEngine;
using utilCommon;

public class RenewalFAPlayerItem : MonoBehaviour
{
    public CreatePlayerInfoUI   m_goPlayCard;
   
    public UILabel              m_lblRank;
    public UILabel              m_lblScore;
    public UILabel              m_lblTitle;
    public GameObject           m_goPalyerCard;
    public UISprite             m_sprMyTemBG;
    public UISprite             m_sprNation;
    public UISprite             m_sprEmblem;
    public UILabel              m_lblTeamName;
    public UISprite             m_sprRankBG;
    public UISprite             m_sprMyPlayer;
    public UISprite             m_sprTypeIcon;

    void OnClick()
    {
		appLog.Log("RenewalRegularPlayerItem::OnClick()");
    }
}
