/*
 * Fills a final-match card for a team tournament standing. SetData picks title, flag and trophy
 * art by game type, then looks up the selected stage and join group in the passed CStandingInfo to
 * find the single scheduled final. When a final is found, it shows both teams' nation, emblem and
 * name, the score once the match is finished, the local start time, and one set of effect objects.
 * Otherwise it hides the team visuals and plays the other effect set. The schedule, team and
 * result records stay in fields between calls.
 */
using UnityEngine;
using System.Collections;
using contentsBase;
using appCommon;
using appMgr;
using System.Collections.Generic; 

public class StandingTeamRecordFinal : MonoBehaviour {

	public UISprite m_sprTitleBar;
	public UILabel m_sprTitleLegue;
	public UILabel m_sprTitleLegueLevel;
	public UISprite m_sprTitleBarIcon;
	public UILabel m_lblHomeTeamName;
	public UILabel m_lblHomeNation;
	public UILabel m_lblHomeScore;
	public TextureFromBundle m_sprHomeNation;
	public TextureFromBundle m_sprHomeEmblem;
	public UILabel m_lblAwayTeamName;
	public UILabel m_lblAwayNation;
	public UILabel m_lblAwayScore;
	public TextureFromBundle m_sprAwayNation;
	public TextureFromBundle m_sprAwayEmblem;
	public UILabel m_lblCenter;
	public UILabel m_lblDate;
	public UILabel m_lblLeague;

	public UISprite m_sprVS;
	/// <summary>
	/// Four effect objects used as two alternative sets. With a final, indices 0 to 2 play and 3 is
	/// hidden; without one, indices 1 and 3 play. Entries 0 and 3 need a TweenAlphaEx and 1 and 2 a
	/// TweenPosition.
	/// </summary>
	public GameObject[] gobDitection = new GameObject[4];
	public UISprite m_sprTrophy;
	public UISprite m_sprLeagueflagBG;
	public GameObject gobScore;
	
	eGameType m_eGameType;
	CStandingGameRank m_pStandingGameRank;
	#region Proto
	/// <summary>
	/// Filled by SetData from the first schedule entry; it and the two team records below stay on
	/// the component after the call.
	/// </summary>
	T_stMatchInfoRank_TornStyleSchedule pMatchInfoRank_FinalSchedule;
	T_stMatchInfoRank_Team pMatchInfoRank_Team_Home;
	T_stMatchInfoRank_Team pMatchInfoRank_Team_Away;
	T_stMatchInfoRank_TornStyleResult pMatchInfoRank_TornStyleResult_Match1;

	#endregion
	// Use this for initialization
	void Start () {
		appLog.Log("팀 리코더 파이날 스타트");
		StartCoroutine("OnEnableAutoRelocator");
	}

	/// <summary>
	/// Runs once: waits for the end of the current frame, then sets the card's local position to
	/// its parent's origin, overriding any offset applied during that frame.
	/// </summary>
	IEnumerator OnEnableAutoRelocator()
	{
		yield return new WaitForEndOfFrame();
		transform.localPosition = Vector3.zero;
	}

	public void SetData(eGameType type, CStandingInfo pStandingInfo)
	{
		// Only Champs and FACup set title art; any other type leaves these sprites and the label
		// as they were. This runs before the null check, so the header is styled even with no
		// standing data.
		if(type == contentsBase.eGameType.eGameType_Champs)
		{
			//구단 챔피언결전, 3,4위전
			m_sprTitleBar.spriteName = "List_Tit_Blue_s";
			m_sprTitleLegue.text = "$KeyString:UI_TeamInformation_info_32";
			m_sprLeagueflagBG.spriteName = "League_tornament_topnational_box_bigblue";
			m_sprTrophy.spriteName = "Trophy_Final_02_Champions";		//트로피

		}
		else if(type == contentsBase.eGameType.eGameType_FACup)
		{
			//구단 FA컵, 3,4위전
			m_sprTitleBar.spriteName = "List_Tit_Blue_s";
			m_sprTitleLegue.text = "$KeyString:UI_TeamInformation_info_33";
			m_sprLeagueflagBG.spriteName = "League_tornament_topnational_box_bigred";
			m_sprTrophy.spriteName = "Trophy_Final_03_FAcup";			//트로피
		}

		if(pStandingInfo == null)
			return;
		
		// Precondition: the selected stage index and join group index must both be keys here,
		// since both dictionaries are indexed directly.
		m_pStandingGameRank = pStandingInfo.m_dicStandingGameSpecNjoinGroup[pStandingInfo.m_usSelectStageIndx].m_dicStandingGameRank[pStandingInfo.m_usSelectJoinGroupIndx];

		if (m_pStandingGameRank == null)
		{
			return;
		}

		bool bIsSearchPseudoLeague = false;

		// A zero game serial skips the lookup, so the flag stays false and the else branch below
		// hides the team visuals.
		if (pStandingInfo.m_pGameInfoSmall.m_serialGame != 0)
		{
			if(m_pStandingGameRank.m_dicMatchInfoRank_TornStyleSchedule.Count != 1)
			{
				appLog.Log("결승, 3,4위전 결과가 하나가 아닙니다. : " +  m_pStandingGameRank.m_dicMatchInfoRank_TornStyleSchedule.Count);

				bIsSearchPseudoLeague = false;
			}

			// Takes only the first entry in enumeration order; any further schedules are ignored,
			// as the log above reports.
			foreach(KeyValuePair<long, T_stMatchInfoRank_TornStyleSchedule> keyVaule in m_pStandingGameRank.m_dicMatchInfoRank_TornStyleSchedule)
			{
				pMatchInfoRank_FinalSchedule = keyVaule.Value;

				bIsSearchPseudoLeague = true;
				break;
			}

			if (pMatchInfoRank_FinalSchedule == null)
			{
				bIsSearchPseudoLeague = false;
				appLog.Log("FinalMatchInfo 정보가 없습니다.");
			}
		}

		
		if (bIsSearchPseudoLeague == true)
		{
			pMatchInfoRank_Team_Home = m_pStandingGameRank.m_dicMatchInfoRank_Team[pMatchInfoRank_FinalSchedule.m_usHomeSeed];
			pMatchInfoRank_Team_Away = m_pStandingGameRank.m_dicMatchInfoRank_Team[pMatchInfoRank_FinalSchedule.m_usAwaySeed];
            
			m_lblHomeNation.gameObject.SetActive(true);
			m_sprHomeNation.gameObject.SetActive(true);
			m_sprHomeEmblem.gameObject.SetActive(true);
			
			m_lblAwayNation.gameObject.SetActive(true);
			m_sprAwayNation.gameObject.SetActive(true);
			m_sprAwayEmblem.gameObject.SetActive(true);
			
			
			if(type == contentsBase.eGameType.eGameType_Champs)
			{
				// 구단챔피언스
				m_sprTitleLegueLevel.text = "Lv." + m_pStandingGameRank.m_usDivision.ToString() ;
			}
			else if(type == contentsBase.eGameType.eGameType_FACup)
			{
				// 구단Fa컵
				m_sprTitleLegueLevel.text = "Lv.-";
			}

			m_lblHomeNation.text = UIDefineInfo.GetNationAbbrevUI(pMatchInfoRank_Team_Home.m_indexNation );
			m_sprHomeNation.spriteName = UIDefineInfo.GetNation(pMatchInfoRank_Team_Home.m_indexNation );
			m_lblHomeTeamName.text = pMatchInfoRank_Team_Home.m_strTeamName;
			m_sprHomeEmblem.spriteName = UIDefineInfo.GetEmblemImage(pMatchInfoRank_Team_Home.m_indexEmblem) ;
			
			m_lblAwayNation.text = UIDefineInfo.GetNationAbbrevUI(pMatchInfoRank_Team_Away.m_indexNation);
			m_sprAwayNation.spriteName = UIDefineInfo.GetNation(pMatchInfoRank_Team_Away.m_indexNation);
			m_lblAwayTeamName.text = pMatchInfoRank_Team_Away.m_strTeamName;
			m_sprAwayEmblem.spriteName = UIDefineInfo.GetEmblemImage(pMatchInfoRank_Team_Away.m_indexEmblem);


			// Only a finished match touches the score area; for an unfinished one the score and VS
			// objects keep whatever visibility they already had.
			if(pMatchInfoRank_FinalSchedule.m_byIsFinished == 1)
			{
				ushort usHomeTeamPoint = 0;
				ushort usAwayTeamPoint = 0;

				if (m_pStandingGameRank.m_dicMatchInfoRank_TornStyleResult.TryGetValue(pMatchInfoRank_FinalSchedule.m_serialMatch, out pMatchInfoRank_TornStyleResult_Match1) == false)
				{
					appLog.Log("m_dicMatchInfoRank_TornStyleResult에서 T_stMatchInfoRank_TornStyleResult값을 찾을 수 없습니다. key : " + pMatchInfoRank_FinalSchedule.m_serialMatch);
					
					gobScore.SetActive(false);
					m_sprVS.gameObject.SetActive(true);
				}
				else
				{
					// The result row is stored from one team's side, so each side takes the goals
					// if its seed matches that team seed and the conceded count otherwise.
					// Example: a result for seed 5 with 2 goals and 1 conceded, home seed 5 and
					// away seed 8, shows home 2 and away 1.
					ushort homePoint = (pMatchInfoRank_FinalSchedule.m_usHomeSeed == pMatchInfoRank_TornStyleResult_Match1.m_usTeamSeed) ? pMatchInfoRank_TornStyleResult_Match1.m_usGoals : pMatchInfoRank_TornStyleResult_Match1.m_usConcs;
					ushort awayPoint = (pMatchInfoRank_FinalSchedule.m_usAwaySeed == pMatchInfoRank_TornStyleResult_Match1.m_usTeamSeed) ? pMatchInfoRank_TornStyleResult_Match1.m_usGoals : pMatchInfoRank_TornStyleResult_Match1.m_usConcs;
					
					gobScore.SetActive(true); 
					m_sprVS.gameObject.SetActive(false);
					m_lblHomeScore.text = homePoint.ToString();
					m_lblAwayScore.text = awayPoint.ToString();
					m_lblCenter.text = "-";	

					usHomeTeamPoint += homePoint;
					usAwayTeamPoint += awayPoint;
				}
			}

			// If the main data object is absent, the date label is built from this freshly
			// constructed value instead of a converted start time.
			T_MINIDATETIME pMinidate = new T_MINIDATETIME();
			appDataMain pDataMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if (pDataMain != null)
			{
				pMinidate = pDataMain.GetLocalMinidate(pMatchInfoRank_FinalSchedule.m_timeStart);
			}
		     
			// Month, day, hour and minute are padded to two digits, so 7 becomes "07"; the year is
			// printed as is.
			m_lblDate.text =  string.Format("{0} / {1} / {2}  {3} : {4}",pMinidate.nYear, pMinidate.nMonth.ToString("00"),pMinidate.nDay.ToString("00"), pMinidate.nHour.ToString("00"), pMinidate.nMinute.ToString("00") );

			// Reset restarts each tween from its beginning before enabling it, so the effects
			// replay on every SetData call.
			for (int i = 0; i < 4; i++)
			{
				switch(i)
				{
				case 0:		//0    (Png시퀀스)
					gobDitection[i].SetActive(true);

					gobDitection[i].GetComponent<TweenAlphaEx>().Reset();
					gobDitection[i].GetComponent<TweenAlphaEx>().enabled = true;
					break;
				case 1:		//1,2   (모양 스케일 변)
				case 2:
					gobDitection[i].SetActive(true);
					
					gobDitection[i].GetComponent<TweenPosition>().Reset();
					gobDitection[i].GetComponent<TweenPosition>().enabled = true;
					break;
				case 3:		//3     (Png시퀀스)
					gobDitection[i].SetActive(false);
					break;
				}
			}
		}
		else
		{
			
			// No final found: nation and emblem visuals are hidden, while names, scores and the
			// date label are left unchanged.
			m_lblHomeNation.gameObject.SetActive(false);
			m_sprHomeNation.gameObject.SetActive(false);
			m_sprHomeEmblem.gameObject.SetActive(false);
			
			m_lblAwayNation.gameObject.SetActive(false);
			m_sprAwayNation.gameObject.SetActive(false);
			m_sprAwayEmblem.gameObject.SetActive(false);

			for (int i = 0; i < 4; i++)
			{
				switch(i)
				{
				case 0:		//0    (Png시퀀스)
					gobDitection[i].SetActive(false);
					break;
				case 1:		//1,2   (모양 스케일 변)
					gobDitection[i].SetActive(true);

					gobDitection[i].GetComponent<TweenPosition>().Reset();
					gobDitection[i].GetComponent<TweenPosition>().enabled = true;
					break;
				case 2:
					gobDitection[i].SetActive(false);
					break;
				case 3:		//3     (Png시퀀스)
					gobDitection[i].SetActive(true);
					gobDitection[i].GetComponent<TweenAlphaEx>().Reset();
					gobDitection[i].GetComponent<TweenAlphaEx>().enabled = true;
					break;
				}
			}
		}
	}
}
