/*
 * Shows a player's career totals, award counts and per-season record rows. Awake hides the total,
 * season and award sections and remembers where the season panel starts. SetData runs once per
 * component: it looks the player up by serial in the record table, adds five award icons, fills
 * the total labels in an outfield or goalkeeper layout, then builds the season list. SetSeason can
 * be called again later to rebuild that list for another game type. It reads the serial and
 * goalkeeper flag that SetData stored, so SetData must come first.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;
using System.Collections.Generic;
using dataCommon;

public class DetailInfoRecord : MonoBehaviour {
	public GameObject gobTotal;

	public GameObject gobSeason;
	public DetailInfoRecordAward comAward;
	
	public UIPanel comSeasonPanel;
	public GameObject gobSeasonGrid;
	
	public UILabel comItem02;
	public UILabel comItem03;	
	public UILabel comItem04;
	public UILabel comItem05;
	public UILabel comItem06;
	public UILabel comItem07;
	public UILabel comItem08;
	
	public UILabel[] comItemTitle03;
	public UILabel[] comItemTitle04;
	public UILabel[] comItemTitle05;
	
	public eGameType SelectGameType = eGameType.eGameType_RegularLeague;
	
	/// <summary>
	/// Captured in Awake; each SetSeason springs the panel back here so a rebuilt list starts
	/// scrolled to the top.
	/// </summary>
	private Vector3 m_vPanel_StartPos;
	/// <summary>
	/// Once set, later SetData calls return at once, even when they pass a different serial.
	/// </summary>
	private bool m_IsInit;
	private bool m_bIsGK;
	/// <summary>
	/// Stored by SetData and reused by every SetSeason call; it is zero until SetData runs.
	/// </summary>
	private long m_n64SerialPlayer;

	private void Awake(){
		gobSeason.SetActive(false);
		gobTotal.SetActive(false);

		comAward.gameObject.SetActive(false);

		m_vPanel_StartPos = comSeasonPanel.transform.localPosition;
	}
	
	/// <summary>
	/// The sections are shown and m_IsInit is set before the table lookup, so a missing table
	/// leaves them visible with unset texts and allows no retry.
	/// </summary>
	public void SetData( long n64SerialPlayer ) {
		if(m_IsInit){
			return ;
		}
		m_IsInit = true;

		m_n64SerialPlayer = n64SerialPlayer;
		
		gobSeason.SetActive(true);
		gobTotal.SetActive(true);

		comAward.gameObject.SetActive(true);
		
		appDataRecord pPlayerRecordData = (appDataRecord)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Record, 0 );
		if( pPlayerRecordData == null ){
			appLog.LogError( "pPlayerRecordData 정보가 없습니다." );
			return;
		}
		
		PlayerInfoRecord pRecordData = null;
		// An unknown serial is logged and replaced by a new PlayerInfoRecord, so the labels still
		// fill with that object's default values.
		if( pPlayerRecordData.m_dicPlayerRecord.TryGetValue( n64SerialPlayer, out pRecordData ) == false ){
			appLog.LogError( "m_dicPlayerRecord에서 " + n64SerialPlayer + " 찾을 수 없습니다." );
			pRecordData = new PlayerInfoRecord();
		}
		
		//-- 내용:: 선수기록 상세화면에서 시즌별로 획득한 명예의 전당 개수를 표시해 줍니다.
		comAward.AddAwardItem( pRecordData.m_TopRanks.nManOfMatch , eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch );
		// DetailInfoRecordAward places each icon 122 units right of the one before, so this call
		// order sets the on-screen order.
		comAward.AddAwardItem( pRecordData.m_TopRanks.nGoal , eCategoryPlayerRank.eCategoryPlayerRank_Goal );
		comAward.AddAwardItem( pRecordData.m_TopRanks.nAssist , eCategoryPlayerRank.eCategoryPlayerRank_Assist );
		comAward.AddAwardItem( pRecordData.m_TopRanks.nIntercept , eCategoryPlayerRank.eCategoryPlayerRank_Intercept );
		comAward.AddAwardItem( pRecordData.m_TopRanks.nGoodDefense , eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense );

		
		// Read from the open PlayerDetailInfo UI; SetSeason also passes it to every season row.
		m_bIsGK = utilSingleTon<appUIMgr>.Instance.GetUI( appMgr.eUIType.PlayerDetailInfo ).GetComponent<DetailInfo>().m_bIsGK;
		// Sub-in appearances go in brackets after the match count, e.g. 20 matches with 3 sub-ins
		// gives "20(3)".
		comItem02.text = string.Format( "{0}({1})" , pRecordData.m_totalSeasonRecord.m_usMatchs.ToString() , pRecordData.m_totalSeasonRecord.m_usSubstitution_Ins );
		comItem06.text = pRecordData.m_totalSeasonRecord.m_usRedCards.ToString();
		comItem07.text = pRecordData.m_totalSeasonRecord.m_usManOfMatchs.ToString();

		// Average rating is the summed ratings divided by matches, e.g. 136.0 over 20 gives "6.8";
		// zero matches shows 0 and avoids dividing by zero.
		float fRating = ( pRecordData.m_totalSeasonRecord.m_usMatchs != 0 ) ? ( pRecordData.m_totalSeasonRecord.m_fRatings / pRecordData.m_totalSeasonRecord.m_usMatchs ) : 0f;
		comItem08.text = fRating.ToString( "0.0" );
		
		// Outfield players show goals, assists and intercepts. Goalkeepers show good defences,
		// goals conceded and conceded per match, and the column titles switch to goalkeeper key
		// strings.
		if( m_bIsGK == false ){
			comItem03.text = pRecordData.m_totalSeasonRecord.m_usGoals.ToString();
			comItem04.text = pRecordData.m_totalSeasonRecord.m_usAssists.ToString();
			comItem05.text = pRecordData.m_totalSeasonRecord.m_usIntercepts.ToString();
		}else{
			comItem03.text = pRecordData.m_totalSeasonRecord.m_usGoodDefences.ToString();
			comItem04.text = pRecordData.m_totalSeasonRecord.m_usGKConceed.ToString();

			// The float cast keeps the division from truncating, e.g. 14 conceded over 20 matches
			// gives 0.7 rather than 0.
			float fGK_Conceed = ( pRecordData.m_totalSeasonRecord.m_usMatchs != 0 ) ? ( (float)pRecordData.m_totalSeasonRecord.m_usGKConceed / pRecordData.m_totalSeasonRecord.m_usMatchs ) : 0f;
			comItem05.text = fGK_Conceed.ToString( "0.0" );
			
			for( int i = 0 ; i < comItemTitle03.Length ; ++i ){
				comItemTitle03[i].text = "$KeyString:player_records_gk_2";
			}

			for( int i = 0 ; i < comItemTitle04.Length ; ++i ){
				comItemTitle04[i].text = "$KeyString:player_records_gk_3";
			}

			for( int i = 0 ; i < comItemTitle05.Length ; ++i ){
				comItemTitle05[i].text = "$KeyString:player_records_gk_4";
			}
		}


		SetSeason( SelectGameType );
	}
	
	/// <summary>
	/// Rebuilds the season rows for one game type and stores that type in SelectGameType.
	/// </summary>
	public void SetSeason( eGameType type ){
		SelectGameType = type;
		
		// Old rows are removed first so repeated calls do not stack rows.
		UIDefineInfo.ClearChild( gobSeasonGrid );
		
		SpringPanel.Begin( comSeasonPanel.gameObject, m_vPanel_StartPos, 13f );

		appDataRecord pPlayerRecordData = (appDataRecord)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Record, 0 );
		if( pPlayerRecordData == null ){
			appLog.LogError( "pPlayerRecordData 정보가 없습니다." );
			return;
		}
		
		PlayerInfoRecord pRecordData = null;
		if( pPlayerRecordData.m_dicPlayerRecord.TryGetValue( m_n64SerialPlayer, out pRecordData ) == false ){
			appLog.LogError( "m_dicPlayerRecord에서 " + m_n64SerialPlayer + " 찾을 수 없습니다." );
			pRecordData = new PlayerInfoRecord();
		}
		
		List<T_stStatistics_PlayerRecord> seasonList=null;
		// The game type, cast to ushort, is the dictionary key. With no entry the grid stays
		// empty.
		if( pRecordData.m_dicSeasonRecord.TryGetValue( (ushort)SelectGameType , out seasonList ) ){
			
			// The row prefab is fetched once per rebuild, before the loop.
			GameObject prefabSeason = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource( "obj_SeasonRecordItem" , "Prefabs" , appResMgr.eResourceType.eResourceType_Local , appResMgr.eResourceLoadType.eResourceLoadType_Direct );
			
			foreach( T_stStatistics_PlayerRecord seasonData in seasonList ){
				GameObject item = NGUITools.AddChild( gobSeasonGrid , prefabSeason );
				item.GetComponent<SeasonRecordItem>().SetData( seasonData , m_bIsGK );
				// Names count down as season serials rise, e.g. serial 3 becomes "099997" and
				// serial 12 "099988", so a name-sorted grid lists higher serials first.
				item.name = ( 100000-seasonData.m_serialSeason ).ToString( "000000" ); 
			}
			
			// Asks the grid to lay out the new rows again.
			gobSeasonGrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}	
}
