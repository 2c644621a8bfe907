/*
 * Builds a standings table: a header with the player's own team emblem, fame, name and nation,
 * localized column titles, a level label, and one cloned row per team in a grid. SetData reads
 * league-style rank records for the selected stage and join group of a CStandingInfo.
 * SetData_Friend reads the friend league list from match data instead. Both call SetData_TeamInfo
 * first, clear the grid, clone gobBasicItem into StandingTeamRecordListItem rows, and mark the
 * player's own row, whose position also becomes the ordinal rank label.
 */
using UnityEngine;
using System.Collections;
using contentsBase;
using appCommon;
using appMgr;

public class StandingTeamRecordList : MonoBehaviour {

	public UILabel comLeagueTitle;
	public TextureFromBundle comEmblem;
	public UILabel comFameValue;
	public UILabel comTeamName;
	public TextureFromBundle comNation;
	public UILabel comRank;
	public UISprite comIcon;
	public UILabel comLv;

	public GameObject gobGrid;
	public GameObject gobBasicItem;
	CStandingInfo m_pStandingInfo;

	// 타이틀
	public UILabel comTitleNation;
	public UILabel comTitleGP;
	public UILabel comTitleW;
	public UILabel comTitleD;
	public UILabel comTitleL;
	public UILabel comTitleGF;
	public UILabel comTitleGA;
	public UILabel comTitleGD;
	public UILabel comTitlePTS;

	public GameObject gobBtnLeagueName;

	// Use this for initialization
	void Start () {

		appLog.Log("팀 리코더 리스트 스타트");

		StartCoroutine("OnEnableAutoRelocator");
	}

	IEnumerator OnEnableAutoRelocator()
	{
		yield return new WaitForEndOfFrame();
		transform.localPosition = Vector3.zero;
	}

	public void SetData(eGameType type, CStandingInfo pStandingInfo)
	{
		m_pStandingInfo = pStandingInfo;

		// Hidden first; only the regular league case below turns the league-name button back on.
		gobBtnLeagueName.SetActive(false);

		SetData_TeamInfo(type);

		
		//에러
		if(pStandingInfo == null)
		{
			// Placeholder rank; replaced later only if the player's team is found among the rows.
			comRank.text = "-";
		}
		
		string resKeyName = string.Empty;
		// Regular league, FA Cup and friendly share the "regular" title keys, while Champs uses
		// "champions". For example, the GP header becomes
		// "$KeyString:standing_champions_standing_2". Other types keep the initial value.
		switch(type)
		{
		case contentsBase.eGameType.eGameType_RegularLeague:
		{
			gobBtnLeagueName.SetActive(true);

			resKeyName = "regular";
		}
			break;
		case contentsBase.eGameType.eGameType_Champs:
		{
			resKeyName = "champions";
		}
			break;
		case contentsBase.eGameType.eGameType_FACup:
		{
			resKeyName = "regular";
		}
			break;
		case contentsBase.eGameType.eGameType_Friendly:
		{
			resKeyName = "regular";
		}
			break;
		}
		
		comTitleNation.text = string.Format("$KeyString:standing_{0}_standing_1",resKeyName);
		comTitleGP.text = string.Format("$KeyString:standing_{0}_standing_2",resKeyName);
		comTitleW.text = string.Format("$KeyString:standing_{0}_standing_3",resKeyName);
		comTitleD.text = string.Format("$KeyString:standing_{0}_standing_4",resKeyName);
		comTitleL.text = string.Format("$KeyString:standing_{0}_standing_5",resKeyName);
		comTitleGF.text = string.Format("$KeyString:standing_{0}_standing_6",resKeyName);
		comTitleGA.text = string.Format("$KeyString:standing_{0}_standing_7",resKeyName);
		comTitleGD.text = string.Format("$KeyString:standing_{0}_standing_8",resKeyName);
		comTitlePTS.text = string.Format("$KeyString:standing_{0}_standing_9",resKeyName);

		CStandingGameSpecNjoinGroup pStandingGameSpecNjoinGroup = null;
		CStandingGameRank pStandingGameRank = null;
		
		//에러
		if(pStandingInfo == null)
		{
			comLv.text = "Lv.-";
		}
		else
		{
			if(m_pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(m_pStandingInfo.m_usSelectStageIndx, out pStandingGameSpecNjoinGroup) == false)
			{
				appLog.LogError("m_dicStandingGameSpecNjoinGroup에서 CStandingGameSpecNjoinGroup의 값을 찾을 수 없습니다. key : " + (m_pStandingInfo.m_usSelectStageIndx));
				return;
			}
			
			// When the join group is missing from this stage, a rank is rebuilt from appDataMgr's
			// packet dictionary under the same join group key; that rebuilt object is used only
			// for this call.
			if(pStandingGameSpecNjoinGroup.m_dicStandingGameRank.TryGetValue(m_pStandingInfo.m_usSelectJoinGroupIndx, out pStandingGameRank) == false)
			{
				if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.ContainsKey(m_pStandingInfo.m_usSelectJoinGroupIndx))
				{
					pStandingGameRank = new CStandingGameRank(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL[m_pStandingInfo.m_usSelectJoinGroupIndx]);
				}
				else
				{
					appLog.LogError("m_dicStandingGameRank에서 CStandingGameRank의 값을 찾을 수 없습니다. key : " + (m_pStandingInfo.m_usSelectJoinGroupIndx));
					return;
				}
			}
			
			// Regular league appends the league name for the division after "Lv.3"-style text;
			// other types show only the division number.
			if(type == eGameType.eGameType_RegularLeague)
			{
				string strLeagueName = UIDefineInfo.GetStringLeagueName(pStandingGameRank.m_usDivision);
				comLv.text = string.Format("Lv.{0} {1}",pStandingGameRank.m_usDivision, strLeagueName);
			}
			else
			{
				comLv.text = string.Format("Lv.{0}",pStandingGameRank.m_usDivision);
			}
		}
		
		// Old rows are removed before refilling; this also runs when pStandingInfo is null,
		// leaving an empty grid.
		UIDefineInfo.ClearChild(gobGrid);
		
		
		//에러
		if(pStandingInfo != null && pStandingGameRank != null && pStandingGameSpecNjoinGroup != null)
		{
			// Rows follow list order and rank is i + 1, so the list is taken as already sorted. A
			// row skipped for a missing team still uses up its rank number.
			for(int i = 0; i < pStandingGameRank.m_listMatchInfoRank_LeagueStyle.Count; i++)
			{
				T_stMatchInfoRank_LeagueStyle pMatchInfoRank_LeagueStyle = pStandingGameRank.m_listMatchInfoRank_LeagueStyle[i] ;
				
				T_stMatchInfoRank_Team pMatchInfoRank_Team;
				if(pStandingGameRank.m_dicMatchInfoRank_Team.TryGetValue(pMatchInfoRank_LeagueStyle.m_usTeamSeed, out pMatchInfoRank_Team))
				{
					bool bIsMyteam = false;
					if(pStandingGameRank.m_usMyTeamSeed == pMatchInfoRank_Team.m_usTeamSeed)
					{
						bIsMyteam = true;
						comRank.text = GetRankNumString(i + 1);
					}
					
					GameObject go = NGUITools.AddChild(gobGrid, gobBasicItem);
					go.GetComponent<StandingTeamRecordListItem>().SetData(type, pMatchInfoRank_LeagueStyle, pMatchInfoRank_Team, bIsMyteam, (i + 1), pStandingGameRank.m_usDivision);
					// The zero-padded index suffix, such as "0007" for i = 7, keeps clone names
					// distinct and in row order.
					go.name = string.Format("{0}{1}", go.name, i.ToString("0000"));
					go.SetActive(true);
				}
				else
				{
					appLog.LogError("m_dicMatchInfoRank_Team에서 T_stMatchInfoRank_Team을 찾을 수없습니다. key : " + pMatchInfoRank_LeagueStyle.m_usTeamSeed);
				}
			}
			
			// The template is hidden after cloning, so each clone is activated explicitly above.
			gobBasicItem.gameObject.SetActive(false);
			gobGrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}

	public void SetData_Friend(eGameType type)
	{
		SetData_TeamInfo(type);

		comLv.text = "Lv.-";		//FRIEND_REGULAR_LEAGUE_INFO 이거에 레벨이 없음.

		comLv.gameObject.SetActive(false);
		comIcon.gameObject.SetActive(false);

		gobBtnLeagueName.SetActive(false);


		appDataTeamBasic pTeam = (appDataTeamBasic) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		
		if (pTeam == null) {
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		
		appDataMatch pDataMatch = (appDataMatch) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
		
		if(pDataMatch == null)
		{
			appLog.LogError("pDataMatch is null");
			return;
		}

		UIDefineInfo.ClearChild(gobGrid);


		// Rank is the position in the friend list, and the player's row is matched by team serial
		// rather than by seed.
		for(int i = 0; i < pDataMatch.m_listFriend_RegularLeague_Info.Count; i++)
		{
			T_stFriend_RegularLeague_Info pData = pDataMatch.m_listFriend_RegularLeague_Info[i] ;

			bool bIsMyteam = false;
			if(pData.m_serialTeam == pTeam.m_stTeamBasic.m_serialTeam)
			{
				bIsMyteam = true;
				comRank.text = GetRankNumString(i + 1);
			}

			GameObject go = NGUITools.AddChild(gobGrid, gobBasicItem);
			go.GetComponent<StandingTeamRecordListItem>().SetData(pData, bIsMyteam, (i + 1));
			go.name = string.Format("{0}{1}", go.name, i.ToString("000000"));
			go.SetActive(true);
		}

		gobBasicItem.gameObject.SetActive(false);
		gobGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	void SetData_TeamInfo(eGameType type)
	{
		// The competition record is looked up with the game type's numeric value converted to a
		// UInt16 key.
		hdCompetiton pData = (hdCompetiton)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Competition, System.Convert.ToUInt16(type));

		comLeagueTitle.text =  pData.m_strCompetitionName;


		appDataTeamBasic pTeam = (appDataTeamBasic) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

		// A missing team record returns from here only; the calling method still goes on to fill
		// titles and rows.
		if (pTeam == null) {
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

		comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam.m_stTeamBasic.m_indexEmblem));
		comFameValue.text = pTeam.m_stTeamBasic.m_nFame.ToString();
		comTeamName.text = pTeam.m_stTeamBasic.m_strTeamName;
		comNation.SetTextureRuntime(UIDefineInfo.GetNation(pTeam.m_stTeamBasic.m_indexNation));

		// 팀 이름 Align Left 되면서 수정 됨.
		Vector3 vecComNation = comNation.transform.localPosition;
		// Places the nation flag 5 units right of the team name's scaled right edge. Example: a
		// name at x 100 with relative width 4 and scale 20 gives 100 + 80 + 5 = 185.
		vecComNation.x = comTeamName.transform.localPosition.x + comTeamName.relativeSize.x * comTeamName.transform.localScale.x + 5.0f;
		comNation.transform.localPosition = vecComNation;

	}

	string GetRankNumString(int nNum)
	{
		// Chooses the ordinal suffix from the last digit, with 11, 12 and 13 taking "th". The
		// letters in the format string are copied literally, so 22 gives "22nd" and 13 gives
		// "13th".
		if(nNum % 10 == 1 && nNum != 11)
			return nNum.ToString("0st");
		else if(nNum % 10 == 2 && nNum != 12)
			return nNum.ToString("0nd");
		else if(nNum % 10 == 3 && nNum != 13)
			return nNum.ToString("0rd");
		else
			return nNum.ToString("0th");
	}

	public void ClearGridList()
	{
		UIDefineInfo.ClearChild(gobGrid);
	}

	// Update is called once per frame
	void Update () {
	
	}

	#region BTN
	void click_LeagueName()
	{
		// Uses the league level stored in appDataMgr's team data, not the division shown in this
		// table.
		byte byLeagueLevel = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel  ;

		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowLeagueInfo(byLeagueLevel);

	}
	#endregion
}
