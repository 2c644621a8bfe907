/*
 * Holds the references for one tournament tie item: each side's nation, emblem and name, the
 * aggregate score labels, two leg blocks with left, right and centre score labels, and a mask
 * image. RenewalChampionsRank16And4 fills them; clicking an item only writes a log line.
 */
using UnityEngine;

public class RenewalChampionsRank16And4Item : MonoBehaviour
{
	// BG
	public UISprite m_sprItemBG;
	public UISprite m_sprNationBG;
	public UILabel	m_lblNationL;
	public UILabel	m_lblLationR;
	public TextureFromBundle	m_sprNationL;
	public TextureFromBundle	m_sprNationR;
	public UISprite				m_sprBGLight;

	//Team
	public TextureFromBundle	m_sprEmblemL;
	public TextureFromBundle	m_sprEmblemR;
	public UILabel	m_lblTeamNameL;
	public UILabel	m_lblTeamNameR;

	// Infomation
	public UILabel	m_lblScoreC;
	public UILabel	m_lblScoreL;
	public UILabel	m_lblScoreR;

	// Game Result 01
	public UISprite m_sprGameResultBG1;
	public UISprite m_sprGameResultLine1;
	public UISprite m_sprGameResultBox1;
	public UILabel  m_lblGameMatch1;
	public UILabel	m_lblGameHome1;
	public UILabel	m_lblGameAway1;

	/// <summary>
	/// The centre label shows VS while the leg is unplayed, and left and right are then hidden.
	/// Once the leg is played, left holds team1's goals.
	/// </summary>
	public UILabel	m_lblGameScoreL1;
	public UILabel	m_lblGameScoreR1;
	public UILabel	m_lblGameScoreC1;

	// Game Result 02
	public UISprite m_sprGameResultBG2;
	public UISprite m_sprGameResultLine2;
	public UISprite m_sprGameResultBox2;
	public UILabel  m_lblGameMatch2;
	public UILabel	m_lblGameAway2;
	public UILabel	m_lblGameHome2;

	public UILabel	m_lblGameScoreL2;
	public UILabel	m_lblGameScoreR2;
	public UILabel	m_lblGameScoreC2;

	// Mask
	public UISprite m_sprMyTeamImage;

	private void OnClick()
	{
		appLog.Log("RenewalChampionsRank16And4Item::OnClick()");
	}
}
