/*
 * Fills the my-team season page: the list builds or refreshes one card per competition, an
 * animation component is rebuilt over those cards, and the expected prize total for the regular
 * league, Champs and FACup is computed and revealed after a delay. ShowUI fills the data before
 * calling the base ShowUI. SeasonInfoScript.IsAnimation is set true when the card animation starts
 * and cleared by the total-money coroutine about three seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using contentsBase;
public class SeasonInfoUIMyTeam : SeasonInfoUIBase
{
	public SeasonInfoUIMyTeamList SeasonInfoMyTeamList = null;
	public UILabel TotalMoneyLabel = null;			// 예상획들 상금 총액.

	// 내부 변수.
	private SeasonInfoUIMyTeamAnimation m_Animation = null;

	public override void ResetUI()
	{
		base.ResetUI();
		// coTotalMoneyEffect turns the label back on two seconds after SetLeagueInfo starts it.
		TotalMoneyLabel.gameObject.SetActive(false);	// Effect를 위하여.
	}

	public override void ShowUI()
	{		
		SetLeagueInfo();

		base.ShowUI();
	}

	void SetAnimation()
	{
		// The previous animation component is destroyed so repeated ShowUI calls do not stack
		// effects on the same object.
		if( null != m_Animation)
		{
			Destroy(m_Animation);
		}

		m_Animation = gameObject.AddComponent<SeasonInfoUIMyTeamAnimation>();
		// Every child of the list's GroupObject is handed to the animation, so
		// SeasonInfoMyTeamList.SetData must run first or the array is empty on the first show.
		m_Animation.arrItemObject = new GameObject[this.SeasonInfoMyTeamList.GroupObject.transform.childCount];
		for(int i = 0; i < this.SeasonInfoMyTeamList.GroupObject.transform.childCount; i++)
		{
			m_Animation.arrItemObject[i] = this.SeasonInfoMyTeamList.GroupObject.transform.GetChild(i).gameObject;
		}
		m_Animation.TotalMoneyLabel = TotalMoneyLabel;
		
		m_Animation.OnStartEffect();

		SeasonInfoScript.IsAnimation = true;
	}


	public void SetLeagueInfo()
	{
		this.SeasonInfoMyTeamList.SetData();
			
		SetAnimation();
		SetTotalMoneyEffect();
	}

	// 예상 총합 (컵대회품 포함)
	void SetTotalMoneyEffect()
	{
		long lTotalMoney = 0;
		int nPreDivision = 0;

		if( utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetRecvPacket_01() != null )
		{
			nPreDivision = SeasonInfoDataMgr.Instance.GetRecvPacket_01().m_nPreDivision;
		}

		// 리그 상금.
		T_stNewSeasonTeamInfo pMyTeamInfo = SeasonInfoDataMgr.Instance.GetMyTeamLeagueInfo(eGameType.eGameType_RegularLeague);
		if( pMyTeamInfo != null )
		{
			lTotalMoney += SeasonInfoUI.GetExpectedIncomeMoney( eGameType.eGameType_RegularLeague, pMyTeamInfo.m_rankInLastStageIndex, pMyTeamInfo.m_lastStageIndex, nPreDivision );
		}

		pMyTeamInfo = SeasonInfoDataMgr.Instance.GetMyTeamLeagueInfo(eGameType.eGameType_Champs);
		if( pMyTeamInfo != null )
		{
			// Champs uses an adjusted division. Rows with both competition indexes 1 and minimum
			// rank 1 raise nMaxDiv to their target division while each steps up by exactly one,
			// and the first row that skips a division ends the scan. If the previous division
			// equals that maximum, it is lowered by one: five league names, no matching rows and
			// nPreDivision 5 give 4.
			int nResultDiv = nPreDivision;
			List<string> listLeagueName = UIDefineInfo.GetListLeagueName();
			int nMaxDiv = listLeagueName.Count;
			dataCommon.dataLinkBase pTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_UpDown);
			foreach( hdCompetitonUpDown pData in pTable.GetLinked() )
			{
				if( (1 == pData.m_indexFromCompetition) && (1 == pData.m_indexToCompetition) &&
					(1 == pData.m_usMinRank) )
				{
					if( (pData.m_usFromDivision + 1) != pData.m_usToDivision )
						break;

					nMaxDiv = pData.m_usToDivision;
				}
			}
			if( nMaxDiv == nResultDiv )
				nResultDiv -= 1;

			lTotalMoney += SeasonInfoUI.GetExpectedIncomeMoney( eGameType.eGameType_Champs, pMyTeamInfo.m_rankInLastStageIndex, pMyTeamInfo.m_lastStageIndex, nResultDiv );
		}
		
		pMyTeamInfo = SeasonInfoDataMgr.Instance.GetMyTeamLeagueInfo(eGameType.eGameType_FACup);
		if( pMyTeamInfo != null )
		{
			lTotalMoney += SeasonInfoUI.GetExpectedIncomeMoney( eGameType.eGameType_FACup, pMyTeamInfo.m_rankInLastStageIndex, pMyTeamInfo.m_lastStageIndex, 0 );
		}
		

		StartCoroutine(coTotalMoneyEffect(lTotalMoney));
	}

	// Animation이 끝나고 실행되야하기에 코루틴으로 되어있음.
	IEnumerator coTotalMoneyEffect(long lTotalMoney)
	{
		// The 2-second and 1-second waits together keep IsAnimation true for about three seconds
		// after the cards start animating.
		yield return new WaitForSeconds(2f);
		TotalMoneyLabel.gameObject.SetActive(true);
		TotalMoneyLabel.transform.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, lTotalMoney, true, string.Empty, "$ ", false);
		
		yield return new WaitForSeconds(1f);

		SeasonInfoScript.IsAnimation = false;
    }
}
