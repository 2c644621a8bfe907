/*
 * Shows one champions match as a two-sided card: the left side for the home seed and the right for
 * the away seed, each with an emblem, team name, nation abbreviation and flag, plus a score area.
 * Start hides the per-side and score widgets. SetUI then either shows a placeholder (default
 * emblems and the blank text) when there are no teams, or turns everything on and fills both sides
 * from the first schedule entry. A finished match shows each seed's goals from the result list; an
 * unfinished one shows " VS " instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class RenewalChampionsRank2 : MonoBehaviour {
	// 국가 엠블름
	public	TextureFromBundle	m_sprEmblemL;						
	public	TextureFromBundle	m_sprEmblemR;						

	// 쉐도우 배경
	public  UISprite			m_sprShadowBG;						

	// 하단 라인 배경
	public	UISprite			m_sprBottomBG;						
	
	// 팀명
	public	UILabel				m_lblTeamNameL;						
	public	UILabel				m_lblTeamNameR;						

	// 국가 배경
	public	UISprite			m_sprNationBG;						

	// 국가
	public UILabel				m_lblNationL;						
	public UILabel				m_lblNationLR;						

	// 국기
	public	TextureFromBundle	m_sprNationL;						
	public	TextureFromBundle	m_sprNationR;						

	// 날짜 배경
	public	UISprite			m_sprDateBG;						
	
	// 날짜
	public	UILabel				m_lblDate;							

	// 스코어
	public	UILabel				m_lblScoreC;						

	public	UILabel				m_lblScoreL;						
	public	UILabel				m_lblScoreR;						

	// 스타디움
	public	UILabel				m_lblstadium;						

	// 챔스 우승 이전 배경
	public	UISprite			m_sprBlankTrophy;					
	public	UILabel				m_sprBlankText1;					

	// Use this for initialization
	void Start () 
	{
		// Hides the per-side, score and date widgets until SetUI picks a state; the stadium label
		// and the shadow, bottom and blank-trophy sprites are left as placed in the scene.
		m_sprEmblemL.gameObject.SetActive(false);
		m_sprEmblemR.gameObject.SetActive(false);
		m_sprNationL.gameObject.SetActive(false);
		m_sprNationR.gameObject.SetActive(false);
		m_lblDate.gameObject.SetActive(false);
		m_sprDateBG.gameObject.SetActive(false);
		m_lblTeamNameL.gameObject.SetActive(false);
		m_lblTeamNameR.gameObject.SetActive(false);
		m_lblNationL.gameObject.SetActive(false);
		m_lblNationLR.gameObject.SetActive(false);
		m_lblScoreC.gameObject.SetActive(false);
		m_lblScoreL.gameObject.SetActive(false);
		m_lblScoreR.gameObject.SetActive(false);
		m_sprNationBG.gameObject.SetActive(false);
		m_sprBlankText1.gameObject.SetActive(false);


	}

	/// <summary>
	/// 챔스 순위 이전 우승팀 세팅
	/// </summary>
	/// <param name="pTeam">팀에 대한 스타일</param>
	/// <param name="pStyle">스타일</param>
	/// <param name="pResult">스타일에대한 결과</param>
	public void SetUI(List<contentsBase.T_stMatchInfoRank_Team> pTeam, List< contentsBase.T_stMatchInfoRank_TornStyleSchedule > pStyle, List<contentsBase.T_stMatchInfoRank_TornStyleResult> pResult)
	{
		appLog.Log("RenewalChampionsRank2::SetUI()");

		// A null team list and an empty one give the same placeholder: both default emblems and
		// the blank text are shown, and every per-side, score, date and stadium widget is hidden.
		if( null == pTeam )
		{
			m_sprEmblemL.gameObject.SetActive(true);
			m_sprEmblemR.gameObject.SetActive(true);
			m_sprEmblemL.SetTextureRuntime("emblem_default_01");
			m_sprEmblemR.SetTextureRuntime("emblem_default_02");
			m_sprNationL.gameObject.SetActive(false);
			m_sprNationR.gameObject.SetActive(false);
			m_lblDate.gameObject.SetActive(false);
			m_sprDateBG.gameObject.SetActive(false);
			m_lblTeamNameL.gameObject.SetActive(false);
			m_lblTeamNameR.gameObject.SetActive(false);
			m_lblNationL.gameObject.SetActive(false);
			m_lblNationLR.gameObject.SetActive(false);
			m_lblScoreC.gameObject.SetActive(false);
			m_lblScoreL.gameObject.SetActive(false);
			m_lblScoreR.gameObject.SetActive(false);
			m_lblstadium.gameObject.SetActive(false);
			m_sprNationBG.gameObject.SetActive(false);
			m_sprBlankText1.gameObject.SetActive(true);
			
			return;
		}
		else if( 0 >= pTeam.Count )
		{
			// Same state as the null branch, repeated for a list with no entries.
			m_sprEmblemL.gameObject.SetActive(true);
			m_sprEmblemR.gameObject.SetActive(true);
			m_sprEmblemL.SetTextureRuntime("emblem_default_01");
			m_sprEmblemR.SetTextureRuntime("emblem_default_02");
			m_sprNationL.gameObject.SetActive(false);
			m_sprNationR.gameObject.SetActive(false);
			m_lblDate.gameObject.SetActive(false);
			m_sprDateBG.gameObject.SetActive(false);
			m_lblTeamNameL.gameObject.SetActive(false);
			m_lblTeamNameR.gameObject.SetActive(false);
			m_lblNationL.gameObject.SetActive(false);
			m_lblNationLR.gameObject.SetActive(false);
			m_lblScoreC.gameObject.SetActive(false);
			m_lblScoreL.gameObject.SetActive(false);
			m_lblScoreR.gameObject.SetActive(false);
			m_lblstadium.gameObject.SetActive(false);
			m_sprNationBG.gameObject.SetActive(false);
			m_sprBlankText1.gameObject.SetActive(true);

			return;
		}


		// Every widget is switched on first. The unfinished branch below hides the two side scores
		// again. A flag other than 0 or 1 leaves all widgets on with their earlier texts.
		m_sprEmblemL.gameObject.SetActive(true);
		m_sprEmblemR.gameObject.SetActive(true);
		m_sprNationL.gameObject.SetActive(true);
		m_sprNationR.gameObject.SetActive(true);
		m_lblDate.gameObject.SetActive(true);
		m_sprDateBG.gameObject.SetActive(true);
		m_lblTeamNameL.gameObject.SetActive(true);
		m_lblTeamNameR.gameObject.SetActive(true);
		m_lblNationL.gameObject.SetActive(true);
		m_lblNationLR.gameObject.SetActive(true);
		m_lblScoreC.gameObject.SetActive(true);
		m_lblScoreL.gameObject.SetActive(true);
		m_lblScoreR.gameObject.SetActive(true);
		m_lblstadium.gameObject.SetActive(true);
		m_sprNationBG.gameObject.SetActive(true);
		m_sprBlankText1.gameObject.SetActive(false);


		// Only pStyle[0] is read, so pStyle must hold at least one entry once pTeam is non-empty;
		// the List indexer throws otherwise.
		if(1 == pStyle[0].m_byIsFinished)
		{
			// Each team is matched by seed against the home and away seeds. A team matching
			// neither is skipped, and a side with no matching team keeps its previous emblem and
			// texts. Because of the else-if, equal home and away seeds fill only the left side.
			for( int i = 0; pTeam.Count > i; ++i )
			{
				if( pTeam[i].m_usTeamSeed == pStyle[0].m_usHomeSeed )
				{
					m_sprEmblemL.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam[i].m_indexEmblem));
					m_lblTeamNameL.text = pTeam[i].m_strTeamName;
					m_lblNationL.text = UIDefineInfo.GetNationAbbrev(pTeam[i].m_indexNation);
					m_sprNationL.SetTextureRuntime(UIDefineInfo.GetNation(pTeam[i].m_indexNation));
				}
				else if( pTeam[i].m_usTeamSeed == pStyle[0].m_usAwaySeed )
				{
					m_sprEmblemR.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam[i].m_indexEmblem));
					m_lblTeamNameR.text = pTeam[i].m_strTeamName;
					m_lblNationLR.text = UIDefineInfo.GetNationAbbrev(pTeam[i].m_indexNation);
					m_sprNationR.SetTextureRuntime(UIDefineInfo.GetNation(pTeam[i].m_indexNation));
				}
			}

			// Goals are looked up by seed in the result list. The centre score label keeps
			// whatever text it had, and a seed missing from pResult leaves that side's score
			// unchanged.
			for(int i = 0; pResult.Count > i; ++i)
			{
				if(pResult[i].m_usTeamSeed == pStyle[0].m_usHomeSeed)
				{
					m_lblScoreL.text = pResult[i].m_usGoals.ToString();
				}
				else if(pResult[i].m_usTeamSeed == pStyle[0].m_usAwaySeed)
				{
					m_lblScoreR.text = pResult[i].m_usGoals.ToString();
				}
			}
		}
		else if(0 == pStyle[0].m_byIsFinished)
		{
			// Same seed lookup as the finished branch; no result list is read here.
			for( int i = 0; pTeam.Count > i; ++i )
			{
				if( pTeam[i].m_usTeamSeed == pStyle[0].m_usHomeSeed )
				{
					m_sprEmblemL.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam[i].m_indexEmblem));
					m_lblTeamNameL.text = pTeam[i].m_strTeamName;
					m_lblNationL.text = UIDefineInfo.GetNationAbbrev(pTeam[i].m_indexNation);
					m_sprNationL.SetTextureRuntime(UIDefineInfo.GetNation(pTeam[i].m_indexNation));
				}
				else if( pTeam[i].m_usTeamSeed == pStyle[0].m_usAwaySeed )
				{
					m_sprEmblemR.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam[i].m_indexEmblem));
					m_lblTeamNameR.text = pTeam[i].m_strTeamName;
					m_lblNationLR.text = UIDefineInfo.GetNationAbbrev(pTeam[i].m_indexNation);
					m_sprNationR.SetTextureRuntime(UIDefineInfo.GetNation(pTeam[i].m_indexNation));
				}
			}

			// An unfinished match shows only the centre label, e.g. an emblem and name on each
			// side with " VS " between them and no side goals.
			m_lblScoreC.text = " VS ";
			m_lblScoreL.gameObject.SetActive(false);
			m_lblScoreR.gameObject.SetActive(false);
		}


	}
}
