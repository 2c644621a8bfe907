using UnityEngine;
using contentsBase;

/// <summary>
/// One season row of the player record (DetailInfoRecord.SetSeason). The columns follow the
/// career-total row of DetailInfoRecord: matches (substitute appearances), three stat columns that
/// switch to the keeper stats for a goalkeeper, red cards, man of the match and average rating.
/// </summary>
public class SeasonRecordItem : MonoBehaviour
{
	public UILabel comItem01;	// 시즌
	public UILabel comItem02;
	public UILabel comItem03;
	public UILabel comItem04;
	public UILabel comItem05;
	public UILabel comItem06;
	public UILabel comItem07;
	public UILabel comItem08;

	public void SetData( T_stStatistics_PlayerRecord seasonData, bool bIsGK )
	{
		if( seasonData == null ){
			return;
		}

		comItem01.text = seasonData.m_serialSeason.ToString();
		comItem02.text = string.Format( "{0}({1})" , seasonData.m_usMatchs.ToString() , seasonData.m_usSubstitution_Ins );
		comItem06.text = seasonData.m_usRedCards.ToString();
		comItem07.text = seasonData.m_usManOfMatchs.ToString();

		// Average rating is summed ratings over matches; zero matches shows 0.
		float fRating = ( seasonData.m_usMatchs != 0 ) ? ( seasonData.m_fRatings / seasonData.m_usMatchs ) : 0f;
		comItem08.text = fRating.ToString( "0.0" );

		if( bIsGK == false ){
			comItem03.text = seasonData.m_usGoals.ToString();
			comItem04.text = seasonData.m_usAssists.ToString();
			comItem05.text = seasonData.m_usIntercepts.ToString();
		}else{
			comItem03.text = seasonData.m_usGoodDefences.ToString();
			comItem04.text = seasonData.m_usGKConceed.ToString();

			// Conceded per match, e.g. 7 over 4 matches shows "1.8".
			float fGK_Conceed = ( seasonData.m_usMatchs != 0 ) ? ( (float)seasonData.m_usGKConceed / seasonData.m_usMatchs ) : 0f;
			comItem05.text = fGK_Conceed.ToString( "0.0" );
		}
	}
}
