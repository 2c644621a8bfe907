/*
 * Fills and then reveals the previous-season sponsor mission results panel, with three trophy
 * slots in the fixed order regular league, Champions, FA Cup. SetData first resets every slot to a
 * dimmed default trophy with empty labels and a hidden result icon. It then walks
 * SponsorMgr.Instance.m_PrevSeasonMissionResultList and fills the slot matching each mission's
 * game type from the sponsor-mission base data. SetComplete walks the same list again to show
 * success or failure icons and fade in the bottom text, and it relies on slots already filled by
 * SetData. OnClickNext hands off to SponsorMgr to request the previous-season reward.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appMgr;
using appCommon;
using netCommon;

public class PrevSeasonMissionResult : MonoBehaviour 
{
	///////////////////////////////////////////////////////////////////////////////
	// Field Variable
	///////////////////////////////////////////////////////////////////////////////

	public UILabel lblSeasonMission;
	public UILabel lblAppraisal;
	
	/// <summary>
	/// Indexed by trophy slot (0 regular league, 1 Champions, 2 FA Cup). Within each entry,
	/// GetObject(0) is the trophy sprite, 1 the competition label, 2 the reward label, 3 the
	/// description label and 4 the success/failure icon.
	/// </summary>
	public ObjectData[] m_Trophy= new ObjectData[3] ;


	public UISprite		sprSeasonMissionLine;

	public TweenAlpha 	tweenBottomText;

	///////////////////////////////////////////////////////////////////////////////
	// Built-in Function
	///////////////////////////////////////////////////////////////////////////////

	public void SetData()
	{
		appLog.Log("PrevSeasonMissionResult - SetData()");
		// The underline width follows the label's rendered width, which is its relative size times
		// its x scale, plus 5 of padding. For example, a relative width of 4 at scale 20 gives 80,
		// so the line is 85 wide.
		float size = lblSeasonMission.relativeSize.x * lblSeasonMission.transform.localScale.x;

		Vector3 vctLineScale = sprSeasonMissionLine.transform.localScale;
		vctLineScale.x = size + 5.0f;

		sprSeasonMissionLine.transform.localScale = vctLineScale;

		// Resets all three slots so that a slot with no matching result still shows its trophy,
		// dimmed, with blank text.
		for( int i = 0; i < 3; ++i  )
		{
			string szTrophySprite = "";
			switch(i)
			{
			case 0:
				szTrophySprite = "Trophy_Final_01_Regular";
				break;
			case 1:
				szTrophySprite = "Trophy_Final_02_Champions";
				break;
			case 2:
				szTrophySprite = "Trophy_Final_03_FAcup";
				break;
			}
			
			m_Trophy[i].GetObject(0).GetComponent<UISprite>().spriteName = szTrophySprite;
			m_Trophy[i].GetObject(0).GetComponent<UISprite>().color = new Color(0.2f,0.2f,0.2f);
			m_Trophy[i].GetObject(1).GetComponent<UILabel>().text = string.Empty;
			m_Trophy[i].GetObject(2).GetComponent<UILabel>().text = string.Empty;
			m_Trophy[i].GetObject(3).GetComponent<UILabel>().text = string.Empty;

			// The icon stays hidden until SetComplete. The failure sprite is preset so the icon
			// never shows a stale sprite.
			m_Trophy[i].GetObject(4).GetComponent<UISprite>().gameObject.SetActive(false);
			m_Trophy[i].GetObject(4).GetComponent<UISprite>().spriteName = "sm_icon_failure";
		}


		// Counts completed missions across all matched results. If two results map to the same
		// slot, the later one overwrites the slot but both can add to this count.
		int nSuccessCount = 0;
		foreach( T_stSponsorMission MissionInfo in SponsorMgr.Instance.m_PrevSeasonMissionResultList ) 
		{
			appLog.Log("MissionInfo.m_indexMission : " + MissionInfo.m_indexMission + "MissionInfo.m_indexSponsor : " + MissionInfo.m_indexSponsor + "MissionInfo.m_isComplete : " + MissionInfo.m_isComplete + "MissionInfo.m_isReward : " + MissionInfo.m_isReward + "MissionInfo.m_nType : " + MissionInfo.m_nType + "MissionInfo.m_nValues1 : " + MissionInfo.m_nValues1 + "MissionInfo.m_serialSeason : " + MissionInfo.m_serialSeason);

			// Only results with type 1 are shown. Any other type is skipped in both SetData and
			// SetComplete.
			if( 1 != MissionInfo.m_nType )
				continue;

			hdSponsorMission hdMissionData = (hdSponsorMission)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_Sponsor_Mission, MissionInfo.m_indexMission );

			int nTrophyIndex = 0;
			string szCompetition = string.Empty;
			string szTrophySprite = string.Empty;
			if( null != hdMissionData )
			{
				switch( (eGameType)hdMissionData.m_nMissionType )
				{
				case eGameType.eGameType_RegularLeague:
					nTrophyIndex = 0;
					szCompetition = "$KeyString:Competition_1";

					szTrophySprite = "Trophy_Final_01_Regular";
					break;

				case eGameType.eGameType_Champs:
					nTrophyIndex = 1;
					szCompetition = "$KeyString:Competition_5";
					
					szTrophySprite = "Trophy_Final_02_Champions";
					break;
					
				case eGameType.eGameType_FACup:
					nTrophyIndex = 2;
					szCompetition = "$KeyString:Competition_3";
					
					szTrophySprite = "Trophy_Final_03_FAcup";
					break;
				default:
					// 3 is an out-of-range sentinel for an unknown game type. It makes the check
					// below skip the result instead of indexing past the three-element m_Trophy
					// array.
					nTrophyIndex = 3;
					appLog.LogError("이상하다");
					break;
				}

				if( 3 == nTrophyIndex )
					continue;

				m_Trophy[nTrophyIndex].GetObject(0).GetComponent<UISprite>().spriteName = szTrophySprite;
				m_Trophy[nTrophyIndex].GetObject(1).GetComponent<UILabel>().text = szCompetition;
				// The custom "##,###" format groups thousands, so 1500000 becomes "1,500,000". A
				// reward cost of 0 becomes an empty string, because '#' digit placeholders print
				// nothing for zero.
				m_Trophy[nTrophyIndex].GetObject(2).GetComponent<UILabel>().text = hdMissionData.m_nRewardCost.ToString("##,###");
				m_Trophy[nTrophyIndex].GetObject(3).GetComponent<UILabel>().text = UIDefineInfo.GetMissionDescription( hdMissionData.m_nMissionNum, hdMissionData.GetIndex(), hdMissionData.m_szDesc, hdMissionData.m_nClearParam1.ToString(), hdMissionData.m_nClearParam2.ToString() );

				m_Trophy[nTrophyIndex].GetObject(4).GetComponent<UISprite>().gameObject.SetActive(false);
				// A completed mission lights the trophy at full white and counts as a success. Any
				// other value keeps the 0.2 grey used for unfinished slots.
				if( 1 == MissionInfo.m_isComplete ) // 성공
				{
					m_Trophy[nTrophyIndex].GetObject(0).GetComponent<UISprite>().color = new Color(1.0f,1.0f,1.0f);

					++nSuccessCount;
				}else{ // 실패
					m_Trophy[nTrophyIndex].GetObject(0).GetComponent<UISprite>().color = new Color(0.2f,0.2f,0.2f);
				}
			}
		}


		// With at least one success, the count is formatted into the localized appraisal text.
		// With none, the label gets the other key string instead.
		if( 0 < nSuccessCount )
		{
			lblAppraisal.text = string.Format( UIDefineInfo.GetLocalString("$KeyString:UI_Sponsor_ui_23"),  nSuccessCount.ToString() );
		}else
		{
			lblAppraisal.text = "$KeyString:UI_Sponsor_ui_37";
		}
	}


	/// <summary>
	/// Runs the same type filter and game-type-to-slot mapping as SetData. It only toggles the
	/// result icon and trophy colour, leaving the labels written by SetData as they are.
	/// </summary>
	void SetComplete()
	{
		foreach( T_stSponsorMission MissionInfo in SponsorMgr.Instance.m_PrevSeasonMissionResultList ) 
		{
			appLog.Log("MissionInfo.m_indexMission : " + MissionInfo.m_indexMission + "MissionInfo.m_indexSponsor : " + MissionInfo.m_indexSponsor + "MissionInfo.m_isComplete : " + MissionInfo.m_isComplete + "MissionInfo.m_isReward : " + MissionInfo.m_isReward + "MissionInfo.m_nType : " + MissionInfo.m_nType + "MissionInfo.m_nValues1 : " + MissionInfo.m_nValues1 + "MissionInfo.m_serialSeason : " + MissionInfo.m_serialSeason);

			if( 1 != MissionInfo.m_nType )
				continue;
			
			hdSponsorMission hdMissionData = (hdSponsorMission)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_Sponsor_Mission, MissionInfo.m_indexMission );

			if( null != hdMissionData )
			{
				int nTrophyIndex = 0;
				string szCompetition = string.Empty;
				string szTrophySprite = string.Empty;
				switch( (eGameType)hdMissionData.m_nMissionType )
				{
				case eGameType.eGameType_RegularLeague:
					nTrophyIndex = 0;
					szCompetition = "$KeyString:Competition_1";
					
					szTrophySprite = "Trophy_Final_01_Regular";
					break;
					
				case eGameType.eGameType_Champs:
					nTrophyIndex = 1;
					szCompetition = "$KeyString:Competition_5";
					
					szTrophySprite = "Trophy_Final_02_Champions";
					break;
					
				case eGameType.eGameType_FACup:
					nTrophyIndex = 2;
					szCompetition = "$KeyString:Competition_3";
					
					szTrophySprite = "Trophy_Final_03_FAcup";
					break;

				default:
					nTrophyIndex = 3;
					appLog.LogError("이상하다");
					break;
				}
				
				if( 3 == nTrophyIndex )
					continue;
				
				// The icon is activated before its sprite is chosen, so every matched slot shows
				// either the success or the failure mark.
				m_Trophy[nTrophyIndex].GetObject(4).GetComponent<UISprite>().gameObject.SetActive(true);
				if( 1 == MissionInfo.m_isComplete ) // 성공
				{
					m_Trophy[nTrophyIndex].GetObject(0).GetComponent<UISprite>().color = new Color(1.0f,1.0f,1.0f);
					m_Trophy[nTrophyIndex].GetObject(4).GetComponent<UISprite>().spriteName = "sm_icon_success";
				}else{ // 실패
					m_Trophy[nTrophyIndex].GetObject(0).GetComponent<UISprite>().color = new Color(0.2f,0.2f,0.2f);

					m_Trophy[nTrophyIndex].GetObject(4).GetComponent<UISprite>().spriteName = "sm_icon_failure";
				}
			}
		}
		
		// The object is activated first, then the tween is reset and enabled, so the bottom text
		// fades in from the tween's start each time.
		tweenBottomText.gameObject.SetActive(true);
		tweenBottomText.Reset();
		tweenBottomText.enabled = true;
	}

	public void OnClickNext()
	{
		appLog.Log( "PrevSeasonMissionResult - OnClickNext()" );

		// The reward request goes to the lobby server. Any follow-up on this panel depends on that
		// response, not on this method.
		SponsorMgr.Instance.RequestBeforeSponsorReward();
	}
}
