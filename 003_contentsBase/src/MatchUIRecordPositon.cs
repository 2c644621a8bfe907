/*
 * Lays out a team's players on a pitch view, each tagged with one chosen stat. Starters take the
 * position of the dummy that matches their formation location, and the rest fall into a side
 * column. Bench slots are listed after them only when, in LiveOrReplay, the live-index map points
 * elsewhere, or otherwise when the player has nonzero playing seconds. Unused rows are hidden, and
 * GetStringRecord turns each record into text.
 */
using UnityEngine;
using contentsBase;
using appMatch;

public class MatchUIRecordPositon : MonoBehaviour
{
	public GameObject PositionDummyGroup;

	public GameObject PositionPlayersListGroup;

	public E_SceneType m_eSceneType;

	/// <summary>
	/// LiveOrReplay reads players through m_arrOriginalIndexByLiveIndex, while MatchResult reads
	/// them by slot index directly.
	/// </summary>
	public enum E_SceneType : int
	{
		LiveOrReplay	= 0,
		MatchResult
	};

	public void SetData( S_MatchTeam stMatchTeam, S_RecordHistory stRecordHistory, E_PositionRecordType ePositionRecordType )
	{
		int iMyTeamIdx = utilCommon.utilSingleTon<MatchDataMgr>.Instance.GetMyTeamIndex();


		int iSubIndex = 0;
		for ( int i = 0 ; i < MatchDefine.con_iStarterPlayers ; ++i )
		{
			S_Position stPosition 		= stMatchTeam.m_stFormation.GetLocaction((byte)i);
			int iListIndex 				= i;
			if( m_eSceneType == E_SceneType.LiveOrReplay )
			{
				iListIndex = stMatchTeam.m_arrOriginalIndexByLiveIndex[i];
			}
			// Team index 0 takes the home uniforms and any other index takes the away ones, with
			// the goalkeeper variant when the formation location is LOC_GK.
			hdColorUniform hcu 			= (stMatchTeam.m_cTeamIndex == 0)? ((stPosition.Location != (int)eLocationPlayer.LOC_GK)? utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_pHomeColorUniform :
				utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_pHomeColorUniformGK) : ((stPosition.Location != (int)eLocationPlayer.LOC_GK)? utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_pAwayColorUniform : utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_pAwayColorUniformGK);

			appLog.Log("i : "  + i + " location : " + stPosition.Location + " subIndex : "+ iSubIndex );
			PositionPlayersListGroup.transform.GetChild(i).GetComponent<MatchUIRecordPositionPlayerItem>().SetData( stMatchTeam.m_stPlayerInfo[ iListIndex ], hcu, GetStringRecord( stRecordHistory.m_Player[stMatchTeam.m_cTeamIndex, iListIndex ], ePositionRecordType ) );

			// Locations up to LOC_FR index a child of PositionDummyGroup; anything higher goes to
			// an overflow column at x 620, stepping 63 down per player, so the second such player
			// sits at y -396.
			if ( stPosition.Location <= (int)eLocationPlayer.LOC_FR )
			{
				PositionPlayersListGroup.transform.GetChild(i).localPosition 		= PositionDummyGroup.transform.GetChild( stPosition.Location ).localPosition;
			}
			else
			{
				appLog.Log("비상입니다!! i : "  + i + " location : " + stPosition.Location + " subIndex : "+ iSubIndex );
				PositionPlayersListGroup.transform.GetChild(i).localPosition 		= new Vector3( 620, -333 - iSubIndex*63,0);
				++iSubIndex;
			}
		}

		int iPlayerListIndex = MatchDefine.con_iStarterPlayers;// 대기인원 리스트를 표시해야 합니다.
		for ( int i = MatchDefine.con_iStarterPlayers ; i < MatchDefine.con_iMatchPlayers ; ++i )
		{
			int iListIndex 	= i;
			if( m_eSceneType == E_SceneType.LiveOrReplay )
			{
				if( i == stMatchTeam.m_arrOriginalIndexByLiveIndex[i] )
				{
					continue;
				}
			}
			else
			{
				if( 0 == stRecordHistory.m_Player[stMatchTeam.m_cTeamIndex, iListIndex].m_iPlayingSecond )
				{
					continue;
				}
			}

			// The error is only logged; the loop carries on and reads the child at the same index.
			if( PositionPlayersListGroup.transform.childCount <= iPlayerListIndex )
			{
				appLog.LogError(string.Format("RECORD 랑 SUBSTUTITION ERROR : CHILD COUNT {0} OBJECT INDEX {1} ", PositionPlayersListGroup.transform.childCount, iPlayerListIndex));
			}

			// In both scene types, the player is read through the live-index map once the slot has
			// passed the filter.
			iListIndex = stMatchTeam.m_arrOriginalIndexByLiveIndex[i];

			GameObject itemObj = PositionPlayersListGroup.transform.GetChild(iPlayerListIndex).gameObject;
			// Bench colours are chosen by comparing the team index with the local team index,
			// unlike starters, whose colours compare the team index with 0.
			hdColorUniform hcu 		= (stMatchTeam.m_cTeamIndex == iMyTeamIdx)? utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_pHomeColorUniform : utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_pAwayColorUniform;
			itemObj.GetComponent<MatchUIRecordPositionPlayerItem>().SetData( stMatchTeam.m_stPlayerInfo[ iListIndex ], hcu, GetStringRecord( stRecordHistory.m_Player[stMatchTeam.m_cTeamIndex, iListIndex], ePositionRecordType ) );
			// Bench rows stack 65 units down from y -330, so the third listed substitute sits at
			// -460.
			itemObj.transform.localPosition = new Vector3( 625, -330 - (iPlayerListIndex - MatchDefine.con_iStarterPlayers)*65,-5);
			itemObj.SetActive( true );

			++iPlayerListIndex;
		}

		// Rows that this team does not use are hidden, so a shorter bench leaves no stale markers.
		for( ; iPlayerListIndex < PositionPlayersListGroup.transform.childCount ; ++iPlayerListIndex )
		{
			PositionPlayersListGroup.transform.GetChild(iPlayerListIndex).gameObject.SetActive( false );
		}
	}

	public enum E_PositionRecordType : int
	{
		None	= 0,
		Rate	= 1,		// 평점.
		ShootOnTarget,		// 유효슛	(유효슛수/슛수).
		PassSucces,			// 패스 성공(성공횟수/시도횟수).
		PassSuccesRate,		// 패스 성공(성공률).
		Offside,			// 오프사이드.
		Tackle,				// 태클.
		Intercept,			// 인터셉트
		GKGoodDefence,		// 골키퍼 선방(골키퍼ㅇ만).
		PlayingDistance,	// 이동거리.
		Max
	};

	/// <summary>
	/// Formats the record for the chosen type: a rating of 68 gives "6.8", 15 of 20 passes gives
	/// "75%" (or "-" with no tries), and a distance of 9800 gives "9.8Km". None, Offside and Max
	/// fall through to "-/-".
	/// </summary>
	private string GetStringRecord( S_RecordBroadcast stRecordBroadcast, E_PositionRecordType ePositionRecordType )
	{
		switch ( ePositionRecordType )
		{
		case E_PositionRecordType.Rate:
			return string.Format("{0:f1}", stRecordBroadcast.m_iRating/10f);
		case E_PositionRecordType.ShootOnTarget:
			return string.Format("{0}/{1}", stRecordBroadcast.m_iShootOnTarget, stRecordBroadcast.m_iShoot);
		case E_PositionRecordType.PassSucces:
			return string.Format("{0}/{1}", stRecordBroadcast.m_iPassSuccess, stRecordBroadcast.m_iPassTry);
		case E_PositionRecordType.PassSuccesRate:
			if ( stRecordBroadcast.m_iPassTry > 0 )
			{
				return string.Format("{0:f0}%", (stRecordBroadcast.m_iPassSuccess/(float)stRecordBroadcast.m_iPassTry)*100);
			}
			return "-";
		case E_PositionRecordType.Tackle:
			return string.Format("{0}", stRecordBroadcast.m_iStreal);
		case E_PositionRecordType.Intercept:
			return string.Format("{0}", stRecordBroadcast.m_iIntercept);
		case E_PositionRecordType.GKGoodDefence:
			return string.Format("{0}", stRecordBroadcast.m_iBlocking);
		case E_PositionRecordType.PlayingDistance:
			return string.Format("{0:f1}Km", stRecordBroadcast.m_iRunDistance/1000f);
		}
		
		return "-/-";
	}
}
