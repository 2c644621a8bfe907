/*
 * Drives one upcoming-match row. SetData stores the match record and compares server time with the
 * kickoff to mark the row live or waiting. It then finds the home and away team records in the
 * lobby team list and fills the league icon, emblems or nation flags, and names. ClickState,
 * RecvMessageHome and RecvMessageAway act on those stored records, so they depend on an earlier
 * SetData. ClickState copies the match identifiers into MatchDataMgr and points a scene-change
 * component at the match scene. The two RecvMessage handlers open team info, or the team lineup
 * scene for the player's own World Cup team.
 */
using appCommon;
using appMgr;
using appMatch;
using contentsBase;
using netCommon;
using System;
using UnityEngine;
using utilCommon;

public class MainRobbyNextItem : MonoBehaviour
{
	private T_stMatchInfo_Next t_stNextMatchInfo;

	private T_stMatchInfoTeam_Next t_stHomeTeam;

	private T_stMatchInfoTeam_Next t_stAwayTeam;

	private int iGameType;

	public UISprite sprLeagueType;

	public UISprite sprLeageState;

	public UILabel lblHomeTeamName;

	public UILabel lblAwayTeamName;

	public TextureFromBundle m_tfbHomeEmblem;

	public TextureFromBundle m_tfbAwayEmblem;

	public TextureFromBundle m_tfbHomeNation;

	public TextureFromBundle m_tfbAwayNation;

	public MainRobbyNextItem()
	{
	}

	private void ClickState()
	{
		// Writes the match and both team records into the shared next-match table entry at key 0,
		// then copies selected identifiers into MatchDataMgr's basic info.
		appDataNextMatch pDataNextMatch = (appDataNextMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0L);
		pDataNextMatch.m_stNextMatchInfo = this.t_stNextMatchInfo;
		pDataNextMatch.m_stNextMatchHomeTeamInfo = this.t_stHomeTeam;
		pDataNextMatch.m_stNextMatchAwayTeamInfo = this.t_stAwayTeam;
		Debug.LogError(string.Concat("m_serialGames : ", this.t_stNextMatchInfo.m_serialGames));
		Debug.LogError(string.Concat("m_serialMatch : ", this.t_stNextMatchInfo.m_serialMatch));
		// Creates the basic info object on first use so that the field copies below have a target.
		if (null == utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo)
		{
			utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
		}
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_serialGames = this.t_stNextMatchInfo.m_serialGames;
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_serialMatch = this.t_stNextMatchInfo.m_serialMatch;
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_indexCompetition = this.t_stNextMatchInfo.m_indexCompetition;
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_byMatchServerId = this.t_stNextMatchInfo.m_byMatchServerId;
		// The byte cast keeps only the low eight bits when the source is wider, e.g. 300 becomes
		// 44.
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usMatchEngineId = (byte)this.t_stNextMatchInfo.m_usMatchEngineId;
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usSeedHome = this.t_stHomeTeam.m_usTeamSeed;
		utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usSeedAway = this.t_stAwayTeam.m_usTeamSeed;
		// The component is added only when absent, so repeated clicks reuse one ChangeScene_T and
		// just set its SceneType again.
		if (null == base.gameObject.GetComponent<ChangeScene_T>())
		{
			base.gameObject.AddComponent<ChangeScene_T>();
		}
		base.gameObject.GetComponent<ChangeScene_T>().SceneType = eUIType.Match;
	}

	/// <summary>
	/// Outside the World Cup this shows team info with false as the last argument. In the World
	/// Cup, the player's own team (matched against m_lTeamWorldcup) sets the nations-cup flag,
	/// stores its nation and loads the TeamLineUp scene. Any other team clears the flag and shows
	/// team info with true.
	/// </summary>
	private void RecvMessageAway()
	{
		if (this.iGameType != (int)eGameType.eGameType_WorldCup)
		{
			utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(this.t_stAwayTeam.m_serialTeam, null, false);
		}
		else
		{
			appLog.Log("RenewalLeagueScheduleListItem:: 월드컵. ");
			if (utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup == this.t_stAwayTeam.m_serialTeam)
			{
				appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
				// A missing pDataTeamBasic is only logged, and the scene change still follows.
				if (pDataTeamBasic == null)
				{
					appLog.LogError("RenewalLegueScheduleListItem :: RecvMessageAway()  - pDataTeamBasic가 없습니다.");
				}
				utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup = true;
				utilSingleTon<WncMgr>.Instance.m_wMyWncNation = this.t_stAwayTeam.m_indexNation;
				utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, "");
				CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
				cLoadScene.ChangeScene();
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup = false;
				utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(this.t_stAwayTeam.m_serialTeam, null, true);
			}
		}
	}

	/// <summary>
	/// Same flow as RecvMessageAway, applied to the home team record.
	/// </summary>
	private void RecvMessageHome()
	{
		if (this.iGameType != (int)eGameType.eGameType_WorldCup)
		{
			utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(this.t_stHomeTeam.m_serialTeam, null, false);
		}
		else
		{
			appLog.Log("RenewalLeagueScheduleListItem:: 월드컵. ");
			if (utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup == this.t_stHomeTeam.m_serialTeam)
			{
				appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
				if (pDataTeamBasic == null)
				{
					appLog.LogError("RenewalLegueScheduleListItem :: RecvMessageHome()  - pDataTeamBasic가 없습니다.");
				}
				utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup = true;
				utilSingleTon<WncMgr>.Instance.m_wMyWncNation = this.t_stHomeTeam.m_indexNation;
				utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, "");
				CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
				cLoadScene.ChangeScene();
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup = false;
				utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(this.t_stHomeTeam.m_serialTeam, null, true);
			}
		}
	}

	/// <summary>
	/// World Cup rows show the nation flag and full English nation name, while other game types
	/// show the emblem and team name. Only the away name goes through the world tour name fix for
	/// SingleTour. When the team record is null, the error is logged and the label and textures
	/// keep earlier values.
	/// </summary>
	private void SetAwayItem()
	{
		if (this.t_stAwayTeam != null)
		{
			if (this.iGameType != (int)eGameType.eGameType_WorldCup)
			{
				this.m_tfbAwayEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(this.t_stAwayTeam.m_indexEmblem));
				this.lblAwayTeamName.text = this.t_stAwayTeam.m_strTeamName;
				if (this.iGameType == (int)eGameType.eGameType_SingleTour)
				{
					this.lblAwayTeamName.text = WorldTourUI.GetStringTourTeamNameFix(this.lblAwayTeamName.text);
				}
			}
			else
			{
				this.m_tfbAwayNation.SetTextureRuntime(UIDefineInfo.GetNation(this.t_stAwayTeam.m_indexNation));
				this.lblAwayTeamName.text = UIDefineInfo.GetNationFullEnglishName(this.t_stAwayTeam.m_indexNation);
			}
		}
		else
		{
			appLog.LogError("NextLiveItem - Away 가 NULL 입니다");
		}
	}

	private void SetHomeItem()
	{
		if (this.t_stHomeTeam != null)
		{
			if (this.iGameType != (int)eGameType.eGameType_WorldCup)
			{
				this.m_tfbHomeEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(this.t_stHomeTeam.m_indexEmblem));
				this.lblHomeTeamName.text = this.t_stHomeTeam.m_strTeamName;
			}
			else
			{
				this.m_tfbHomeNation.SetTextureRuntime(UIDefineInfo.GetNation(this.t_stHomeTeam.m_indexNation));
				this.lblHomeTeamName.text = UIDefineInfo.GetNationFullEnglishName(this.t_stHomeTeam.m_indexNation);
			}
		}
		else
		{
			appLog.LogError("NextLiveItem - Home 이 NULL 입니다");
		}
	}

	/// <summary>
	/// Friendly and Practice share the FM icon. Any other type keeps the previous sprite name, but
	/// the scale is reset to 38 by 20 in every case.
	/// </summary>
	private void SetLeagueType(eGameType type)
	{
		switch (type)
		{
			case eGameType.eGameType_RegularLeague:
			{
				this.sprLeagueType.spriteName = "Fixtures_Icon_RL";
				break;
			}
			case eGameType.eGameType_Champs:
			{
				this.sprLeagueType.spriteName = "Fixtures_Icon_CL";
				break;
			}
			case eGameType.eGameType_FACup:
			{
				this.sprLeagueType.spriteName = "Fixtures_Icon_FA";
				break;
			}
			case eGameType.eGameType_WorldCup:
			{
				this.sprLeagueType.spriteName = "Fixtures_Icon_WC";
				break;
			}
			case eGameType.eGameType_SingleTour:
			{
				this.sprLeagueType.spriteName = "Fixtures_Icon_WT";
				break;
			}
			case eGameType.eGameType_Friendly:
			case eGameType.eGameType_Practice:
			{
				this.sprLeagueType.spriteName = "Fixtures_Icon_FM";
				break;
			}
		}
		this.sprLeagueType.transform.localScale = new Vector3(38f, 20f, 1f);
	}

	public void SetData(T_stMatchInfo_Next info)
	{
		this.t_stNextMatchInfo = info;
		appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		// Without the main data this returns with only the match stored. Game type, icons and
		// teams keep their earlier values.
		if (pDataMain == null)
		{
			return;
		}
		DateTime now = DateTime.Now;
		T_MINIDATETIME timeNow;
		T_MINIDATETIME.Datetime2Minidate(ref now, out timeNow);
		T_MINIDATETIME server = pDataMain.GetServer(timeNow);
		// The competition index doubles as the game type here and again in the cast passed to
		// SetLeagueType.
		this.iGameType = info.m_indexCompetition;
		if (this.iGameType == (int)eGameType.eGameType_WorldCup)
		{
			this.m_tfbHomeNation.gameObject.SetActive(true);
			this.m_tfbAwayNation.gameObject.SetActive(true);
			this.m_tfbHomeEmblem.gameObject.SetActive(false);
			this.m_tfbAwayEmblem.gameObject.SetActive(false);
		}
		else
		{
			this.m_tfbHomeEmblem.gameObject.SetActive(true);
			this.m_tfbAwayEmblem.gameObject.SetActive(true);
			this.m_tfbHomeNation.gameObject.SetActive(false);
			this.m_tfbAwayNation.gameObject.SetActive(false);
		}
		// A server time strictly before kickoff gives LoadBegin (wait button). Equal or later
		// gives PlayBegin (live button). The status is written into the passed record itself.
		info.m_eStatusMatch = (server < info.m_timeMatchStart ? eStatusMatch.eStatusMatch_LoadBegin : eStatusMatch.eStatusMatch_PlayBegin);
		if (info.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin)
		{
			this.sprLeageState.spriteName = "Main_Fixtures_Btn_Live";
		}
		else
		{
			this.sprLeageState.spriteName = "Main_Fixtures_Btn_Wait";
		}
		// Only entries from the same game are considered. An entry whose seed equals the home seed
		// becomes home, otherwise one matching the away seed becomes away. If both seeds are
		// equal, only home is set. A side with no match keeps its earlier record.
		for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam.Count; i++)
		{
			T_stMatchInfoTeam_Next item = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam[i];
			if (info.m_serialGames == item.m_serialGames)
			{
				if (info.m_usSeedHome == item.m_usTeamSeed)
				{
					this.t_stHomeTeam = item;
				}
				else if (info.m_usSeedAway == item.m_usTeamSeed)
				{
					this.t_stAwayTeam = item;
				}
			}
		}
		this.SetLeagueType((eGameType)info.m_indexCompetition);
		this.SetHomeItem();
		this.SetAwayItem();
	}
}
