/*
 * Builds and fills the detail panel for one selected player. Start clones a 3×5 grid of record
 * rows and a grid of zone cells from template objects, then destroys the templates, so SetData
 * relies on Start having built the children first. SetData reads the fields cached on a list row
 * and fills the name, photo, goals, assists, position and stars. It passes the broadcast record to
 * SetRecordData for the 15 stat rows, and shades each zone cell from the per-player section counts
 * that MatchDataMgr holds for the team.
 */
using UnityEngine;
using contentsBase;
using appMatch;

public class MatchUIRecordPlayerDetail : MonoBehaviour {

	public GameObject ItemListObject;

	public GameObject DistanceObject;

	public GameObject RecordListObject;

	public GameObject RecordObject;

	public UILabel NameLabel;

	public UILabel InPlayTimeLabel;

	public UILabel GoalLabel;

	public UILabel AssistLabel;

	public TextureFromBundle PictureSprite;

	public UISprite PositionSprite;

	public UILabel PositionLabel;

	public UISprite[] StarSprite;

	public MatchUIRecordPlayer RecordPlayer;

	void Start()
	{
		// Column i and row j give a local offset of (151i, -34j); for example, i=2, j=4 lands at
		// (302, -136) and is named itm_Record_14 from i*5+j.
		for( int i = 0 ; i < 3 ; ++i )
		{
			for( int j = 0 ; j < 5 ; ++j )
			{
				GameObject item=NGUITools.AddChild(RecordListObject, RecordObject);
				item.transform.localPosition = new Vector3(i * 151 ,-j * 34 , RecordObject.transform.localPosition.z);
				item.layer = RecordObject.layer;
				item.name = string.Format("itm_Record_{0:D2}", i * 5 + j );
			}
		}
		// The template is removed after cloning so that only the 15 clones remain as children for
		// SetRecordData to walk.
		DestroyObject(RecordObject);

		for( int i = 0 ; i < MatchDefine.con_iPlayingSectionHorizontal ; ++i )
		{
			for( int j = 0 ; j < MatchDefine.con_iPlayingSectionVertical ; ++j )
			{
				// Cells are added column by column, with i as the outer loop, so the child order
				// that the shading loop in SetData walks runs down each column before moving
				// right.
				GameObject item=NGUITools.AddChild(ItemListObject, DistanceObject);
				item.transform.localPosition = new Vector3(i * 75 ,j * -61, DistanceObject.transform.localPosition.z);
				item.layer = DistanceObject.layer;
				item.name = string.Format("item_{0:D2}", i * MatchDefine.con_iPlayingSectionHorizontal + j);
			}
		}
		DestroyObject(DistanceObject);
	}

	public void SetData(MatchUIRecordPlayerListItem recordPlayerItem )
	{
		// A null row returns before touching any label, which leaves the previous player's details
		// on screen.
		if( null == recordPlayerItem )
		{
			return;
		}

		S_MatchPlayerInfo stMatchPlayerInfo	= recordPlayerItem.m_PlayerInfo;
		S_RecordBroadcast stRecordBroadcast	= recordPlayerItem.m_PlayerRecord;
		S_Position stPosition				= recordPlayerItem.m_Position;
		byte byTeamIndex						= recordPlayerItem.m_byTeamIndex;

		// 이름
		NameLabel.text = UIDefineInfo.GetLocalString(  System.Text.Encoding.Unicode.GetString(stMatchPlayerInfo.m_szPlayerName ));

		// The photo lookup is keyed on the decoded name string, which yields both the license
		// player index and whether the player is a license or a virtual type.
		T_stPlayerInfo stPlayerInfo = new contentsBase.T_stPlayerInfo();
		stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer = (ushort)UIDefineInfo.GetForKeyToPlayerID( System.Text.Encoding.Unicode.GetString( stMatchPlayerInfo.m_szPlayerName ) );
		stPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType		  = ((UIDefineInfo.GetForKeyToLisence(System.Text.Encoding.Unicode.GetString(stMatchPlayerInfo.m_szPlayerName)))?( ePlayerType.ePlayerType_License ):( ePlayerType.ePlayerType_Virtual ));

		UIDefineInfo.SetPlayerImg( PictureSprite, stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer, false, stPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType);

		GoalLabel.text		= string.Format("Goal : {0}", recordPlayerItem.m_PlayerRecord.m_iScore );
		AssistLabel.text	= string.Format("Assist : {0}", recordPlayerItem.m_PlayerRecord.m_iAssist );

		S_Coordination stCoordination = new S_Coordination();
		// Playing time comes from the match clock at m_RecordHistory.m_fTime, interpolated, and
		// not from a per-player value, so every selected player shows the same minute.
		utilCommon.utilSingleTon<MatchDataMgr>.Instance.GetCoordination( utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_RecordHistory.m_fTime, ref stCoordination, E_Interpolation.ON );

		InPlayTimeLabel.text= string.Format( "Playing Time : {0}'", stCoordination.m_iMinute);
		
		UIDefineInfo.SetLocation((eLocationPlayer)recordPlayerItem.m_Position.Location, ref PositionSprite, ref PositionLabel, false, true);


		T_stPlayerPosition stPlayerPosition = UIDefineInfo.GetConvertPlayerPosition( stMatchPlayerInfo.m_afPositionAbility );

		// ConvertLevel receives a flag that is set only when the best position derived from the
		// position-ability array is LOC_GK.
		bool bPlayerPosition = false;
		if (UIDefineInfo.ConvertBestPosition(stPlayerPosition) == (int)eLocationPlayer.LOC_GK)
		{
			bPlayerPosition = true;
		}

		T_stPlayerAbility stPlayerAblility = UIDefineInfo.GetConvertPlayerAbility( stMatchPlayerInfo.m_ausAbility );
		int iPlayerLevel = UIDefineInfo.ConvertLevel( stPlayerAblility, bPlayerPosition );

		// Only stars whose index is below the level are shown; for example, level 3 with five
		// sprites shows stars 0 to 2 and hides 3 and 4.
		for( int i = 0 ; i < StarSprite.Length ; ++i )
		{
			StarSprite[i].gameObject.SetActive( i < iPlayerLevel );
		}

		// 레코드 데이터를 셋팅.
		SetRecordData( stRecordBroadcast );
		
		// 히스토리 데이터를 셋팅.
		{
			// Scans every section in this player's row of m_arrPlayingSection to find the largest
			// count, which sets the scale for the shading.
			int iMaxMovingSection = 0;
			int iMinMovingSection = 0;
			for ( int i = 0 ; i < MatchDefine.con_iPlayingSection ; ++i )
			{
				if ( 0 == i )
				{
					iMaxMovingSection = utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i];
					iMinMovingSection = iMaxMovingSection;
				}

				if ( iMaxMovingSection < utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iMaxMovingSection = utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i];
				}

				if ( iMinMovingSection > utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iMinMovingSection = utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i];
				}
			}

			// The integer division happens before the float conversion, so a maximum of 57 gives
			// 5, and any maximum below 10 gives 0.
			float fPlayingValue = iMaxMovingSection/10;

			// Each cell's sprite is its first child, and child i is compared with section i, so
			// cells pair with sections by child order.
			for( int i = 0 ; i < ItemListObject.transform.childCount ; ++i )
			{
				GameObject itemObj = ItemListObject.transform.GetChild(i).GetChild(0).gameObject;
				UISprite item = itemObj.GetComponent<UISprite>();
				int iCount = 0;
				// The level is the smallest k from 1 to 9 for which fPlayingValue*k is at least
				// the section count, and 10 otherwise; with fPlayingValue 5, a count of 12 gives
				// k=3. When fPlayingValue is 0, a zero count gives 1 and any positive count gives
				// 10.
				if( fPlayingValue*1 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 1;
				}
				else if( fPlayingValue * 2 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 2;
				}
				else if( fPlayingValue * 3 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 3;
				}
				else if( fPlayingValue * 4 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 4;
				}
				else if( fPlayingValue * 5 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 5;
				}
				else if( fPlayingValue * 6 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 6;
				}
				else if( fPlayingValue * 7 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 7;
				}
				else if( fPlayingValue * 8 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 8;
				}
				else if( fPlayingValue * 9 >= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam[byTeamIndex].m_arrPlayingSection[ stPosition.OriginalIdx,  i])
				{
					iCount = 9;
				}
				else
				{
					iCount = 10;
				}

				// 0.003921569 is about 1/255, so alpha works out to k/10: k=3 gives 0.3 and k=10
				// gives 1.
				item.alpha = 0.003921569f * (25.5f * iCount);
			}
		}
	}

	/// <summary>
	/// Fills each record row by its child index; indices 0 to 14 each map to one stat, and any
	/// further child would get an empty title and value.
	/// </summary>
	private void SetRecordData( S_RecordBroadcast rb )
	{
		for( int i = 0 ; i < RecordListObject.transform.childCount ; ++i )
		{
			MatchUIRecordPlayerRecordItem recordItem = RecordListObject.transform.GetChild(i).GetComponent<MatchUIRecordPlayerRecordItem>();

			string title = string.Empty;
			string value = string.Empty;
			string unit = null;

			// 하드 코딩된 문자 데이터의 개수는 15개로 고정이다.
			switch ( i )
			{
			case 0:
				title = "$KeyString:UI_BoradCasting_BA_12";
				// Rating is stored in tenths, so 73 shows as 7.3.
				value = string.Format( "{0:f1}", rb.m_iRating/10f );
				break;
			case 1:
				title = "$KeyString:UI_BoradCasting_BA_15";
				value = rb.m_iShoot.ToString();
				break;
			case 2:
				title = "$KeyString:UI_BoradCasting_BA_16";
				value = rb.m_iShootOnTarget.ToString();
				break;
			case 3:
				title = "$KeyString:UI_BoradCasting_BA_18";
				value = rb.m_iPassTry.ToString();
				break;
			case 4:
				title = "$KeyString:UI_BoradCasting_BA_19";

				float fRate 	= 0;

				// A zero attempt count skips the division and shows 0.0; otherwise 18 successes
				// from 24 tries give 75.0, shown as 75.0% once the unit is appended.
				if( 0 != rb.m_iPassTry)
				{
					fRate     = ((float)rb.m_iPassSuccess / rb.m_iPassTry)*100;
				}
				else
				{
					fRate = 0;
				}
					
				value = string.Format( "{0:f1}", fRate );
				unit = "%";
				break;
			case 5:
				title = "$KeyString:UI_BoradCasting_BA_23";
				value = rb.m_iCornerKick.ToString();
				break;
			case 6:
				title = "$KeyString:UI_BoradCasting_BA_24";
				value = rb.m_iFreeKick.ToString();
				break;
			case 7:
				title = "$KeyString:UI_BoradCasting_BA_20";
				value = rb.m_iStreal.ToString();
				break;
			case 8:
				title = "$KeyString:UI_BoradCasting_BA_21";
				value = rb.m_iIntercept.ToString();
				break;
			case 9:
				title = "$KeyString:UI_BoradCasting_BA_22";
				value = rb.m_iBlocking.ToString();
				break;
			case 10:
				title = "$KeyString:UI_BoradCasting_BA_17";
				value = "0";
				break;
			case 11:
				title = "$KeyString:UI_BoradCasting_BA_25";
				value = rb.m_iFoul.ToString();
				break;
			case 12:
				title = "$KeyString:UI_BoradCasting_BA_26";
				value = rb.m_iYellowCard.ToString();
				break;
			case 13:
				title = "$KeyString:UI_BoradCasting_BA_27";
				value = rb.m_iRedCard.ToString();
				break;
			case 14:
				title = "$KeyString:UI_BoradCasting_BA_13";
				// Distance is divided by 1000 to give km, so 10400 shows as 10.4km.
				value = string.Format( "{0:f1}", rb.m_iRunDistance/1000f );
				unit = "km";
				break;
			}
			recordItem.SetData( title, value, unit );
		}
	}
}
