/*
 * Shows one competition card with its trophy, final stage, win-draw-loss record and expected
 * prize, or a not-joined text when the team info is null. SetData sets the visible state and
 * stores the type and info, which Start later reads to count up the prize label after m_fWaitTime
 * seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using contentsBase;
public class SeasonInfoUIMyTeamListItem : MonoBehaviour 
{
	public UISprite TrophySprite = null;
	public UILabel FinalRecordLabel = null;
	public UILabel TotalRecrodLabel = null;
	public UILabel LeagueMoneyLabel = null;
	public UILabel NotJoinLabel = null;

	public eGameType m_eLeagueGameType;
	/// <summary>
	/// Stored so the list can refresh the card and so SetMoneyEffect can compute the prize; null
	/// means the team did not take part.
	/// </summary>
	public T_stNewSeasonTeamInfo m_pMyTeamLeagueInfo = null;

	private float m_fWaitTime = 1f;

	public void SetData(eGameType eLeagueGameType, T_stNewSeasonTeamInfo pMyTeamLeagueInfo)
	{
		m_pMyTeamLeagueInfo = pMyTeamLeagueInfo;

		bool isJoin = ( null != pMyTeamLeagueInfo );

		m_eLeagueGameType = eLeagueGameType;
		NotJoinLabel.gameObject.SetActive(!isJoin);
		FinalRecordLabel.gameObject.SetActive(isJoin);
		TotalRecrodLabel.gameObject.SetActive(isJoin);
		// For a newly cloned card this activation is undone by Awake when the list activates the
		// object, so the prize appears only through coMoneyEffect.
		LeagueMoneyLabel.gameObject.SetActive(isJoin);
		
		TrophySprite.color = isJoin ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE) : UIDefineInfo.GetUIColor(54f, 54f, 54f);
		SetTrophy( eLeagueGameType );

		if( !isJoin )
		{
			SetNotJoin( eLeagueGameType );
		}
		else
		{
			SetJoin( eLeagueGameType, pMyTeamLeagueInfo );
		}
	}

	void SetTrophy(eGameType eLeagueGameType)
	{
		// Stays zero for any other game type, so an unknown type leaves the sprite name empty and
		// the scale at zero.
		Vector3 vTrophySize = new Vector3();
		string strTrophySprName = string.Empty;
		switch(eLeagueGameType)
		{
		case eGameType.eGameType_RegularLeague:
			strTrophySprName = "Trophy_Final_01_Regular";
			vTrophySize = new Vector3(247f, 247f, 1f);
			break;

		case eGameType.eGameType_Champs:
			strTrophySprName = "Trophy_Final_02_Champions";
			vTrophySize = new Vector3(247f, 247f, 1f);
			break;

		case eGameType.eGameType_FACup:
			strTrophySprName = "Trophy_Final_03_FAcup";
			vTrophySize = new Vector3(247f, 247f, 1f);
			break;
		}

		TrophySprite.spriteName = strTrophySprName;
		TrophySprite.transform.localScale = vTrophySize;
	}

	/// <summary>
	/// 리그에 가입하지 않았을때, 텍스재 설정.
	/// </summary>
	/// <param name="eLeagueGameType"></param>
	void SetNotJoin(eGameType eLeagueGameType)
	{
		NotJoinLabel.lineWidth = 180;
		NotJoinLabel.text = SeasonInfoUI.GetStringNotJoin(eLeagueGameType);
	}

	/// <summary>
	/// 리그에 가입하였을때, 텍스트 설정.
	/// </summary>
	/// <param name="eLeagueGameType"></param>
	/// <param name="pMyTeamLeagueInfo"></param>
	void SetJoin(eGameType eLeagueGameType, T_stNewSeasonTeamInfo pMyTeamLeagueInfo)
	{
		// The regular league uses m_LeagueRankNo; the other types use the rank within the last
		// stage reached.
		int nResultRank = ( eLeagueGameType == eGameType.eGameType_RegularLeague ) ? pMyTeamLeagueInfo.m_LeagueRankNo : pMyTeamLeagueInfo.m_rankInLastStageIndex;

		FinalRecordLabel.text = SeasonInfoUI.GetStringStageByRank(eLeagueGameType, pMyTeamLeagueInfo.m_lastStageIndex, nResultRank);

		switch( eLeagueGameType )
		{
		case eGameType.eGameType_RegularLeague:
			// First place gets 36-size gold text; any other place gets 26-size white text.
			bool isChampions = ( 1 == pMyTeamLeagueInfo.m_LeagueRankNo );
			float fTextSize = (isChampions) ? 36 : 26;
			Color colText = isChampions ? UIDefineInfo.GetUIColor( 255, 200, 0 ) : UIDefineInfo.GetUIColor( 255, 255, 255);

			FinalRecordLabel.transform.localScale = new Vector3(fTextSize, fTextSize, 1f);
			FinalRecordLabel.color = colText;
			// Points are three per win plus one per draw: 10W 4D 6L shows 34Pts.
			TotalRecrodLabel.text = string.Format("{0}W {1}D {2}L / {3}Pts", pMyTeamLeagueInfo.m_wins, pMyTeamLeagueInfo.m_draws, pMyTeamLeagueInfo.m_loses, pMyTeamLeagueInfo.m_wins * 3 + pMyTeamLeagueInfo.m_draws );
			break;

		case eGameType.eGameType_FACup:
		case eGameType.eGameType_Champs:
			// A cup counts as won only for rank 1 in stage index 1.
			bool isChamps = ( 1 == pMyTeamLeagueInfo.m_lastStageIndex) && ( 1 == pMyTeamLeagueInfo.m_rankInLastStageIndex );
			float fTextChampsSize = (isChamps) ? 36 : 26;
			Color colChampsText = isChamps ? UIDefineInfo.GetUIColor( 255, 200, 0 ) : UIDefineInfo.GetUIColor( 255, 255, 255);

			FinalRecordLabel.transform.localScale = new Vector3(fTextChampsSize, fTextChampsSize, 1f);
			FinalRecordLabel.color = colChampsText;
			TotalRecrodLabel.text = string.Format("{0}W {1}D {2}L", pMyTeamLeagueInfo.m_wins, pMyTeamLeagueInfo.m_draws, pMyTeamLeagueInfo.m_loses);
			break;
		}
	}

	void SetMoneyEffect()
	{
		int nPreDivision = 0;

		if( utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetRecvPacket_01() != null )
		{
			nPreDivision = SeasonInfoDataMgr.Instance.GetRecvPacket_01().m_nPreDivision;
		}

		// The FACup prize ignores the division, matching the page total, which also passes 0 for
		// it.
		if( m_eLeagueGameType == eGameType.eGameType_FACup )
		{
			nPreDivision = 0;
		}
		
		int nRankInLastIndex = 0;
		if(m_pMyTeamLeagueInfo == null)
		{
			LeagueMoneyLabel.text = string.Empty;
			return;
		}

		nRankInLastIndex = m_pMyTeamLeagueInfo.m_rankInLastStageIndex;

		long lMoney = SeasonInfoUI.GetExpectedIncomeMoney(m_eLeagueGameType, nRankInLastIndex, m_pMyTeamLeagueInfo.m_lastStageIndex, nPreDivision);
		StartCoroutine(coMoneyEffect(lMoney));
	}

	IEnumerator coMoneyEffect(long lMoney)
	{
		yield return new WaitForSeconds(m_fWaitTime);

		LeagueMoneyLabel.gameObject.SetActive( true );
		LeagueMoneyLabel.transform.GetComponent<UIMoneyEffect>().SetMoneyEffect( -1, lMoney, true, string.Empty, "$ ", false );
	}

	void Awake()
	{
		LeagueMoneyLabel.gameObject.SetActive(false);		
	}

	/// <summary>
	/// Start runs once per object, so later SetData refreshes do not recompute or replay the prize.
	/// </summary>
	void Start()
	{
		SetMoneyEffect();
	}
}
