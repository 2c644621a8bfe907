/*
 * Holds the references for one cloned ranking entry's card, labels and sprites, which
 * RenewalChampionsPlayer positions, scales and fills; clicking an entry only writes a log line.
 */
using UnityEngine;

public class RenewalChampionsPlayerItem : MonoBehaviour
{
	public CreatePlayerInfoUI	m_goPlayCard;
	public UILabel				m_lblRank;
	public UILabel				m_lblScore;
	public UILabel				m_lblTitle;
	public GameObject			m_goPalyerCard;
	public UISprite				m_sprMyTemBG;

	public UISprite				m_sprNation;
	public UISprite				m_sprEmblem;

	public UILabel				m_lblTeamName;

	public UISprite				m_sprRankBG;
	public UISprite				m_sprMyPlayer;
	public UISprite				m_sprTypeIcon;

	private void OnClick()
	{
		appLog.Log("RenewalChampionsPlayerItemRenewalChampionsPlayerItem::OnClick()");
	}
}
