/*
 * Builds the comparison table. It first picks the user's team and the other team out of the
 * response by team serial. It then clones a template row for each compare type below Max, stacks
 * the clones 70 units apart and fills each one through GetCompareData and
 * TeamInfoOtherCompareItem.SetData. The template is destroyed afterwards, so later calls still
 * refresh the stored teams but add no rows. GetCompareData turns each type into a localisation-key
 * title and two value strings, using "-" where the other team is missing.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
using contentsBase;
public class TeamInfoOtherCompareList : MonoBehaviour {
	/// <summary>
	/// Rows are built for values from 0 up to but not including Max, six in all. TeamRating comes
	/// after End, so the row loop never reaches it.
	/// </summary>
	private enum E_TeamInfoOtherCompareType
	{
		RegularLeagueLevel = 0,
		TeamFame,
		SqualOverallGrade,
		TotalGame,
		TotalGoal,
		Supporter,

		Max,
		End = Max,

		TeamRating,
	};

	public GameObject BasicItem;
	public GameObject GroupObject;

	private T_stTeamInfoDetailOther m_pMyTeamInfo;
	private T_stTeamInfoDetailOther m_pOtherTeamInfo;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_OTHER recvPacket)
	{
		// Both are cleared first so that a response without a matching team can't keep the
		// previous call's teams.
		m_pMyTeamInfo = null;
		m_pOtherTeamInfo = null;

		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		for(int i = 0; i < recvPacket.m_vecTeamInfoDetail.Length() ; ++i)
		{
			T_stTeamInfoDetailOther pTeamInfo = (T_stTeamInfoDetailOther)recvPacket.m_vecTeamInfoDetail[i];
			if(pLoginData.m_serialTeam == pTeamInfo.m_stTeamInfoBasic.m_serialTeam)
			{
				m_pMyTeamInfo = pTeamInfo;
			}
			else
			{
				m_pOtherTeamInfo = pTeamInfo;
			}
		}


		// After the first call the template has been destroyed and compares equal to null, so this
		// stops a second set of rows from being made.
		if(null == BasicItem)
		{
			return;
		}

		for(int i = 0; i < (int)E_TeamInfoOtherCompareType.Max; i++)
		{
			GameObject pCompareItem = NGUITools.AddChild(GroupObject, BasicItem);
			pCompareItem.layer = BasicItem.layer;
			// Each row sits 70 units per index below the template, so row 2 is at the template's y
			// minus 140.
			pCompareItem.transform.localPosition = new Vector3(BasicItem.transform.localPosition.x, BasicItem.transform.localPosition.y - (i * 70), BasicItem.transform.localPosition.z);
			// Names run from itm_01 to itm_06.
			pCompareItem.name = string.Format("itm_{0:D2}", i+1);

			string strTitle,strMyInfo,strOtherInfo;
			int iMyStarCount,iOtherStarCount;

			GetCompareData((E_TeamInfoOtherCompareType)i, out strTitle, out strMyInfo, out strOtherInfo, out iMyStarCount, out iOtherStarCount);
			pCompareItem.GetComponent<TeamInfoOtherCompareItem>().SetData(strTitle, strMyInfo, strOtherInfo, iMyStarCount, iOtherStarCount);
		}
		
		GameObject.DestroyObject(BasicItem);
	}

	private void GetCompareData(E_TeamInfoOtherCompareType eTeamInfoOtherCompareType, out string strTitle, out string strMyInfo, out string strOtherInfo, out int iMyStarCount, out int iOtherStarCount)
	{
		// Without the user's own team, every row gets an empty title and empty text with no stars.
		if(m_pMyTeamInfo == null)
		{
			strTitle = string.Empty;
			strMyInfo = string.Empty;
			strOtherInfo = string.Empty;
			iMyStarCount = -1;
			iOtherStarCount = -1;

			return;
		}

		switch(eTeamInfoOtherCompareType)
		{
			case E_TeamInfoOtherCompareType.RegularLeagueLevel:
				strTitle = "$KeyString:UI_OtherTeam_menu_1" ;
				strMyInfo = m_pMyTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel.ToString();
				if( null != m_pOtherTeamInfo)
				{
					strOtherInfo = m_pOtherTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel.ToString();
				}
				else
				{
					strOtherInfo = "-";
				}				
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
			case E_TeamInfoOtherCompareType.TeamFame:
				strTitle = "$KeyString:UI_OtherTeam_menu_4" ;
				strMyInfo = m_pMyTeamInfo.m_stTeamInfoBasic.m_nFame.ToString();
				if( null != m_pOtherTeamInfo)
				{
					strOtherInfo = m_pOtherTeamInfo.m_stTeamInfoBasic.m_nFame.ToString();
				}
				else
				{
					strOtherInfo = "-";
				}
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
			case E_TeamInfoOtherCompareType.SqualOverallGrade:
				strTitle = "$KeyString:UI_OtherTeam_menu_2" ;
				// Star counts of 0 switch both sides of this row to star mode with no stars lit,
				// so the "-" text is never shown.
				strMyInfo = "-";
				strOtherInfo = "-";
				iMyStarCount = 0;
				iOtherStarCount = 0;
				break;
			case E_TeamInfoOtherCompareType.TotalGame:
				strTitle = "$KeyString:UI_OtherTeam_menu_5" ;
				strMyInfo = string.Format("W {0} / D {1} / L {2}", m_pMyTeamInfo.m_stTeamInfoRecord.m_usTotalWin, m_pMyTeamInfo.m_stTeamInfoRecord.m_usTotalDraw, m_pMyTeamInfo.m_stTeamInfoRecord.m_usTotalLose);
				if( null != m_pOtherTeamInfo)
				{
					strOtherInfo = string.Format("W {0} / D {1} / L {2}", m_pOtherTeamInfo.m_stTeamInfoRecord.m_usTotalWin, m_pOtherTeamInfo.m_stTeamInfoRecord.m_usTotalDraw, m_pOtherTeamInfo.m_stTeamInfoRecord.m_usTotalLose);
				}
				else
				{
					strOtherInfo = "-";
				}
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
			case E_TeamInfoOtherCompareType.TotalGoal:
				strTitle = "$KeyString:UI_OtherTeam_menu_6" ;
				// Goal difference is goals minus goals conceded; 15 and 12 give GD 3.
				strMyInfo = string.Format("GF {0} / GA {1} / GD {2}", m_pMyTeamInfo.m_stTeamInfoRecord.m_usGoals, m_pMyTeamInfo.m_stTeamInfoRecord.m_usConcs, (m_pMyTeamInfo.m_stTeamInfoRecord.m_usGoals - m_pMyTeamInfo.m_stTeamInfoRecord.m_usConcs));
				if( null != m_pOtherTeamInfo)
				{
					strOtherInfo = string.Format("GF {0} / GA {1} / GD {2}", m_pOtherTeamInfo.m_stTeamInfoRecord.m_usGoals, m_pOtherTeamInfo.m_stTeamInfoRecord.m_usConcs, (m_pOtherTeamInfo.m_stTeamInfoRecord.m_usGoals - m_pOtherTeamInfo.m_stTeamInfoRecord.m_usConcs));
				}
				else
				{
					strOtherInfo = "-";
				}
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
			case E_TeamInfoOtherCompareType.Supporter:
				strTitle = "$KeyString:UI_OtherTeam_menu_7" ;
				strMyInfo = string.Format("{0}", m_pMyTeamInfo.m_stTeamInfoBasic.m_nSupporterCount);
				if( null != m_pOtherTeamInfo)
				{
					strOtherInfo = string.Format("{0}", m_pOtherTeamInfo.m_stTeamInfoBasic.m_nSupporterCount);
				}
				else
				{
					strOtherInfo = "-";
				}
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
			// The SetData loop never reaches this case, because its value lies past Max.
			case E_TeamInfoOtherCompareType.TeamRating:
				strTitle = "$KeyString:UI_OtherTeam_menu_3" ;
				strMyInfo = "$KeyString:UI_OtherTeam_menu_3";
				strOtherInfo = "$KeyString:UI_OtherTeam_menu_3";
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
			// Max and End share a value and land here.
			default:
				strTitle = string.Empty;
				strMyInfo = string.Empty;
				strOtherInfo = string.Empty;
				iMyStarCount = -1;
				iOtherStarCount = -1;
				break;
		}
	}
}
