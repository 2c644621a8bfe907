/*
 * Keeps one shared store of league data for the regular league, the champions league and the FA
 * tournament. It holds game and group lists, team standings, league style tables, schedules and
 * results per round or group, player statistics and bracket data. It also holds the list type and
 * player-list type last chosen on the client, levels and server ids. Other code fills and reads
 * the public fields directly. The only method, ResetLeagueInfo, drops the cached data and keeps
 * the selection state, levels, server ids and the FA group limit map.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Derives from utilSingleTon over its own type, so callers reach one shared instance, and every
/// field change, including a reset, is seen by all of them.
/// </summary>
public class RenewalLeagueMgr : utilCommon.utilSingleTon<RenewalLeagueMgr>
{
	/// <summary>
	/// Values run in order from REGULAR = 0, so FRIEND is 16 and LAST is 17. Inserting or
	/// reordering a member shifts every later value, including any stored or compared as an int.
	/// </summary>
	public enum LEAGUELISTTYPE
	{
		/// <summary>
		/// NONE = -1 lies below the REGULAR to LAST range, so a loop from 0 up to LAST never visits
		/// it.
		/// </summary>
		NONE = -1,
		REGULAR = 0,	//정규 리그 
		/// <summary>
		/// Champions stages take 1 to 5: CHMAPIONS32 = 1, CHMAPIONS16 = 2, CHMAPIONS8 = 3,
		/// CHMAPIONS4 = 4, CHMAPIONSFINAL = 5. A range test on the int value needs both ends moved
		/// if a stage is added.
		/// </summary>
		CHMAPIONS32,	//챔피언스리그 32강
		CHMAPIONS16,	//챔피언스리그 16강
		CHMAPIONS8,		//챔피언스리그 8강
		CHMAPIONS4,		//챔피언스리그 4강
		CHMAPIONSFINAL,	//챔피언스리그 준결승, 결승
		/// <summary>
		/// FA rounds take 6 to 15, one step per halving of the field: FA1024 = 6, FA512 = 7, and so
		/// on down to FA4 = 14 and FAFINAL = 15.
		/// </summary>
		FA1024,		//챔피언스리그 1024강
		FA512,		//챔피언스리그 512강
		FA256,		//챔피언스리그 256강
		FA128,		//챔피언스리그 128강
		FA64,	//챔피언스리그 64강
		FA32,	//챔피언스리그 32강
		FA16,	//챔피언스리그 16강
		FA8,		//챔피언스리그 8강
		FA4,		//챔피언스리그 4강
		FAFINAL,	//챔피언스리그 준결승, 결승

		/// <summary>
		/// FRIEND follows the FA rounds. Its game list, m_tlFriendLeague, is not among the fields
		/// ResetLeagueInfo clears.
		/// </summary>
		FRIEND,	//구스 리그 

		/// <summary>
		/// LAST sits past the final real list type, so it can serve as a count or loop bound; keep
		/// it last.
		/// </summary>
		LAST,
	}

	/// <summary>
	/// REGULAR = 0, CHAMP = 1, FA = 2, LAST = 3. NONE = -1 means no player list is selected.
	/// </summary>
	public enum LEAGUEPLAYERLISTTYPE
	{
		/// <summary>
		/// NONE is the start value of m_ePlayerList below.
		/// </summary>
		NONE = -1,
		REGULAR = 0,               //정규 리그 
		CHAMP,                  //챔피언스리그
		FA,                  //FA챔피언스리그
		LAST,
	}

	#region 컨텐츠 리그 정보
	//리그 게임 정보 
	public List<contentsBase.T_stGameInfoSmall> m_tlRegularLeague;
	/// <summary>
	/// These lists start null and ResetLeagueInfo sets them back to null, so readers must check for
	/// null before use.
	/// </summary>
	public List<contentsBase.T_stGameInfoSmall> m_tlChampionsLeague;
	/// <summary>
	/// FA games have their own list beside the regular and champions game lists, and reset releases
	/// all three.
	/// </summary>
	public List<contentsBase.T_stGameInfoSmall> m_tlFALeague;
	/// <summary>
	/// ResetLeagueInfo neither clears nor nulls this list, so friend games loaded earlier stay
	/// cached after a reset.
	/// </summary>
	public List<contentsBase.T_stGameInfoSmall> m_tlFriendLeague;

	//리그의 그룹 정보 
	public List<contentsBase.T_stGameSpecNjoinGroup> m_tlRegularGroup;
	/// <summary>
	/// Group lists exist for the regular, champions and FA leagues only; friend games have none.
	/// </summary>
	public List<contentsBase.T_stGameSpecNjoinGroup> m_tlChampionsGroup;
	public List<contentsBase.T_stGameSpecNjoinGroup> m_tlFAGroup;

	//리그 순위정보 팀 
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlRegularRankTeam;
	/// <summary>
	/// The regular standing comes in four parallel lists: teams, league style table, schedule and
	/// result. ResetLeagueInfo releases each one separately.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlRegularRankLeagueStyle;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlRegularRankSchedule;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlRegularRankResult;
	/// <summary>
	/// Keyed by ushort. Starts null and is set back to null on reset, so it must be created before
	/// the first Add.
	/// </summary>
	public Dictionary<ushort, contentsBase.T_stMatchInfoRank_Team> m_tdRegularRankTeam = null;
	/// <summary>
	/// Same lifecycle as m_tdRegularRankTeam: null at start and null again after a reset.
	/// </summary>
	public Dictionary<ushort, contentsBase.T_stMatchInfoRank_LeagueStyle> m_tdRegularRankLeagueStyle = null;

	//챔피언스 순위정보 팀 
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamA;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleA;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleA;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultA;

	/// <summary>
	/// Group B. A change to one group's fields has to be repeated for every letter and in
	/// ResetLeagueInfo.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamB;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleB;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleB;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultB;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamC;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleC;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleC;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultC;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamD;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleD;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleD;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultD;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamE;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleE;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleE;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultE;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamF;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleF;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleF;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultF;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamG;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleG;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleG;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultG;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamH;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleH;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleH;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultH;

	/// <summary>
	/// From the round of 16 on there is one set of four lists per round, in place of the lettered A
	/// to H sets above.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeam16;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyle16;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankSchedule16;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResult16;

	/// <summary>
	/// Rounds 16, 8, 4 and Final each take one set of four, so the knockout stages add 16 lists to
	/// the 32 group lists.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeam8;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyle8;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankSchedule8;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResult8;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeam4;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyle4;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankSchedule4;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResult4;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlChampRankTeamFinal;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlChampRankLeagueStyleFinal;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlChampRankScheduleFinal;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlChampRankResultFinal;


	/// <summary>
	/// Each FA round has four lists for team, league style, schedule and result. ResetLeagueInfo
	/// clears the same four per round.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam1024;
	/// <summary>
	/// League style fields in the FA sets use the m_tlFALeagueStyle prefix, not m_tlFARank, so a
	/// search by the other prefix misses them.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle1024;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule1024;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult1024;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam512;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle512;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule512;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult512;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam256;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle256;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule256;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult256;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam128;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle128;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule128;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult128;

	/// <summary>
	/// Rounds 64 to Final hold the later FA stages. With the four larger rounds above, the FA rank
	/// data comes to ten sets of four lists.
	/// </summary>
	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam64;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle64;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule64;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult64;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam32;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle32;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule32;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult32;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam16;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle16;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule16;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult16;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam8;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle8;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule8;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult8;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeam4;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyle4;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankSchedule4;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResult4;

	public List<contentsBase.T_stMatchInfoRank_Team> m_tlFARankTeamFinal;
	public List<contentsBase.T_stMatchInfoRank_LeagueStyle> m_tlFALeagueStyleFinal;
	public List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> m_tlFARankScheduleFinal;
	public List<contentsBase.T_stMatchInfoRank_TornStyleResult> m_tlFARankResultFinal;

	//리그 순위정보 개인 
	public List<contentsBase.T_stStatistics_PlayerRanksInGame> m_tlRegularLeaguePlayerInfo;
	/// <summary>
	/// One player statistics list per competition; friend games have none.
	/// </summary>
	public List<contentsBase.T_stStatistics_PlayerRanksInGame> m_tlFALeaguePlayerInfo;
	public List<contentsBase.T_stStatistics_PlayerRanksInGame> m_tlChampLeaguePlayerInfo;

	/// <summary>
	/// Bracket data per FA round, from 1024 down to 2. All are nulled on reset.
	/// </summary>
	public List<LeagueTournamentData> m_tlFAData1024;	//챔피언스리그 1024강
	/// <summary>
	/// Ten bracket lists in all, one per halving of the field from 1024 to 2.
	/// </summary>
	public List<LeagueTournamentData> m_tlFAData512;	//챔피언스리그 512강
	public List<LeagueTournamentData> m_tlFAData256;	//챔피언스리그 256강
	public List<LeagueTournamentData> m_tlFAData128;	//챔피언스리그 128강
	public List<LeagueTournamentData> m_tlFAData64;		//챔피언스리그 64강
	public List<LeagueTournamentData> m_tlFAData32;		//챔피언스리그 32강
	public List<LeagueTournamentData> m_tlFAData16;		//챔피언스리그 16강
	public List<LeagueTournamentData> m_tlFAData8;		//챔피언스리그 8강
	public List<LeagueTournamentData> m_tlFAData4;		//챔피언스리그 4강
	/// <summary>
	/// Bracket data goes down to a two-team list, while the rank lists above end with a Final set.
	/// </summary>
	public List<LeagueTournamentData> m_tlFAData2;		//챔피언스리그 2강

	/// <summary>
	/// Champions bracket data is kept only for 16, 8 and 4; the 4 list covers both semifinal and
	/// final.
	/// </summary>
	public List<LeagueTournamentData> m_tlChampData4;	//챔피언스리그 준결승, 결승전
	public List<LeagueTournamentData> m_tlChampData8;	//챔피언스리그 8강
	/// <summary>
	/// The champions bracket lists are declared from the smallest round up (4, 8, 16), the reverse
	/// of the FA order.
	/// </summary>
	public List<LeagueTournamentData> m_tlChampData16;	//챔피언스리그 16강

	#endregion
	#region 클라이언트 리그 리스트 정보 

	/// <summary>
	/// ResetLeagueInfo does not touch the fields in this region apart from m_dtaRegularData, so
	/// they keep their values across a reset.
	/// </summary>
	public LEAGUELISTTYPE m_eListType = LEAGUELISTTYPE.NONE;
	/// <summary>
	/// Starts at the first FA round, FA1024, not at NONE as m_eListType does.
	/// </summary>
	public LEAGUELISTTYPE m_eFALeagueType = LEAGUELISTTYPE.FA1024;

	/// <summary>
	/// Unlike the cached lists, this dictionary is created here and is not cleared or nulled by
	/// ResetLeagueInfo.
	/// </summary>
	public Dictionary<ushort, ushort> m_mpFAGroupLimit = new Dictionary<ushort,ushort>();

	/// <summary>
	/// Reset leaves this and m_eListType in place, so after a reset they can still name a league
	/// whose lists are now null.
	/// </summary>
	public LEAGUEPLAYERLISTTYPE m_ePlayerList = LEAGUEPLAYERLISTTYPE.NONE;

	//정규 리그 멤버 정보 
	public Dictionary<int, LeagueListRankSortInfo> m_dtaRegularData = new Dictionary<int,LeagueListRankSortInfo>();

	/// <summary>
	/// Levels are plain ints, zero until assigned, and are kept across resets.
	/// </summary>
	public int m_nRegularLevel;
	public int m_nChampLevel;

	/// <summary>
	/// Starts at GROUPTYPE.NONE; reset keeps whatever group was last stored.
	/// </summary>
	public RenewalChampionsRank32.GROUPTYPE m_eChampMyTeamGroup = RenewalChampionsRank32.GROUPTYPE.NONE;
	/// <summary>
	/// Zero until assigned. Reset leaves these server ids as they are.
	/// </summary>
	public byte m_byRLMatchServerID = 0;
	/// <summary>
	/// The regular, champions and FA leagues each keep their own server id byte.
	/// </summary>
	public byte m_byCLMatchServerID = 0;
	public byte m_byFAMatchServerID = 0;
	/// <summary>
	/// Starts at 8, and nothing in this class changes it; reset keeps its current value.
	/// </summary>
	public ushort m_usFATournamentPageLimit = 8;
	#endregion
	#region 초기화 함수 

	/// <summary>
	/// Releases every cached league list and dictionary by clearing it and then setting the field
	/// to null. Fields that are already null are skipped, so a second call changes nothing.
	/// </summary>
	public void ResetLeagueInfo()
	{
		// Logs on every call, even when every field is already null.
		appLog.Log("RenewalLeagueMgr::ResetLeagueInfo()");

		if( m_tlRegularLeague != null ){
			// Clear runs before the field is nulled, so any other object still holding this same
			// list also sees it empty. Dropping only the reference would leave that copy full.
			m_tlRegularLeague.Clear();
		   m_tlRegularLeague = null;
		}

		// Each block checks for null first, because Clear on a null field would throw a
		// NullReferenceException. A field that was never loaded is simply skipped.
		if( m_tlChampionsLeague != null){
			m_tlChampionsLeague.Clear();
			m_tlChampionsLeague = null;
		}

		if( m_tlFALeague != null){
			m_tlFALeague.Clear();
			m_tlFALeague = null;
		}
	   
		// Group lists for the three leagues; after these blocks the game and group lists are all
		// null.
		if( m_tlRegularGroup != null){
			m_tlRegularGroup.Clear();
			m_tlRegularGroup = null;
		}
	   
		if( m_tlChampionsGroup != null){
			m_tlChampionsGroup.Clear();
			m_tlChampionsGroup = null;
		}

		if( m_tlFAGroup != null){
			m_tlFAGroup.Clear();
			m_tlFAGroup = null;
		}


		//////////////////////////////////////////////////////////////////////////
		if( m_tlRegularRankTeam != null){
			m_tlRegularRankTeam.Clear();
			m_tlRegularRankTeam = null;
		}
		
		// League style table for the regular league. Its keyed twin, m_tdRegularRankLeagueStyle,
		// is released a few blocks later.
		if( m_tlRegularRankLeagueStyle != null){
			m_tlRegularRankLeagueStyle.Clear();
			m_tlRegularRankLeagueStyle = null;
		}
		
		// Schedule and result are separate fields, so dropping one never drops the other.
		if( m_tlRegularRankSchedule != null){
			m_tlRegularRankSchedule.Clear();
			m_tlRegularRankSchedule = null;
		}
		
		if( m_tlRegularRankResult != null){
			m_tlRegularRankResult.Clear();
			m_tlRegularRankResult = null;
		}
		
		//////////////////////////////////////////////////////////////////////////
		if( m_tdRegularRankTeam != null ){
			m_tdRegularRankTeam.Clear();
			m_tdRegularRankTeam = null;
		}

		// Released after m_tdRegularRankTeam; from here both are null whether or not they were
		// ever created.
		if( m_tdRegularRankLeagueStyle != null ){
			m_tdRegularRankLeagueStyle.Clear();
			m_tdRegularRankLeagueStyle = null;
		}

		//////////////////////////////////////////////////////////////////////////
		if( m_tlChampRankTeamA != null){
			m_tlChampRankTeamA.Clear();
			m_tlChampRankTeamA = null;
		}
		
		if( m_tlChampRankLeagueStyleA != null){
			m_tlChampRankLeagueStyleA.Clear();
			m_tlChampRankLeagueStyleA = null;
		}
		
		if( m_tlChampRankScheduleA != null){
			m_tlChampRankScheduleA.Clear();
			m_tlChampRankScheduleA = null;
		}
		
		if( m_tlChampRankResultA != null){
			m_tlChampRankResultA.Clear();
			m_tlChampRankResultA = null;
		}

		// Group B starts. In each group the team block comes first, then league style, schedule
		// and result.
		if( m_tlChampRankTeamB != null){
			m_tlChampRankTeamB.Clear();
			m_tlChampRankTeamB = null;
		}
		
		if( m_tlChampRankLeagueStyleB != null){
			m_tlChampRankLeagueStyleB.Clear();
			m_tlChampRankLeagueStyleB = null;
		}
		
		if( m_tlChampRankScheduleB != null){
			m_tlChampRankScheduleB.Clear();
			m_tlChampRankScheduleB = null;
		}
		
		if( m_tlChampRankResultB != null){
			m_tlChampRankResultB.Clear();
			m_tlChampRankResultB = null;
		}

		if( m_tlChampRankTeamC != null){
			m_tlChampRankTeamC.Clear();
			m_tlChampRankTeamC = null;
		}
		
		if( m_tlChampRankLeagueStyleC != null){
			m_tlChampRankLeagueStyleC.Clear();
			m_tlChampRankLeagueStyleC = null;
		}
		
		if( m_tlChampRankScheduleC != null){
			m_tlChampRankScheduleC.Clear();
			m_tlChampRankScheduleC = null;
		}
		
		if( m_tlChampRankResultC != null){
			m_tlChampRankResultC.Clear();
			m_tlChampRankResultC = null;
		}

		if( m_tlChampRankTeamD != null){
			m_tlChampRankTeamD.Clear();
			m_tlChampRankTeamD = null;
		}
		
		if( m_tlChampRankLeagueStyleD != null){
			m_tlChampRankLeagueStyleD.Clear();
			m_tlChampRankLeagueStyleD = null;
		}
		
		if( m_tlChampRankScheduleD != null){
			m_tlChampRankScheduleD.Clear();
			m_tlChampRankScheduleD = null;
		}
		
		if( m_tlChampRankResultD != null){
			m_tlChampRankResultD.Clear();
			m_tlChampRankResultD = null;
		}

		// Group E onward repeats the pattern. A new group or list needs its own block here to be
		// released.
		if( m_tlChampRankTeamE != null){
			m_tlChampRankTeamE.Clear();
			m_tlChampRankTeamE = null;
		}
		
		if( m_tlChampRankLeagueStyleE != null){
			m_tlChampRankLeagueStyleE.Clear();
			m_tlChampRankLeagueStyleE = null;
		}
		
		if( m_tlChampRankScheduleE != null){
			m_tlChampRankScheduleE.Clear();
			m_tlChampRankScheduleE = null;
		}
		
		if( m_tlChampRankResultE != null){
			m_tlChampRankResultE.Clear();
			m_tlChampRankResultE = null;
		}

		if( m_tlChampRankTeamF != null){
			m_tlChampRankTeamF.Clear();
			m_tlChampRankTeamF = null;
		}
		
		if( m_tlChampRankLeagueStyleF != null){
			m_tlChampRankLeagueStyleF.Clear();
			m_tlChampRankLeagueStyleF = null;
		}
		
		if( m_tlChampRankScheduleF != null){
			m_tlChampRankScheduleF.Clear();
			m_tlChampRankScheduleF = null;
		}
		
		if( m_tlChampRankResultF != null){
			m_tlChampRankResultF.Clear();
			m_tlChampRankResultF = null;
		}

		if( m_tlChampRankTeamG != null){
			m_tlChampRankTeamG.Clear();
			m_tlChampRankTeamG = null;
		}
		
		if( m_tlChampRankLeagueStyleG != null){
			m_tlChampRankLeagueStyleG.Clear();
			m_tlChampRankLeagueStyleG = null;
		}
		
		if( m_tlChampRankScheduleG != null){
			m_tlChampRankScheduleG.Clear();
			m_tlChampRankScheduleG = null;
		}
		
		if( m_tlChampRankResultG != null){
			m_tlChampRankResultG.Clear();
			m_tlChampRankResultG = null;
		}

		if( m_tlChampRankTeamH != null){
			m_tlChampRankTeamH.Clear();
			m_tlChampRankTeamH = null;
		}
		
		if( m_tlChampRankLeagueStyleH != null){
			m_tlChampRankLeagueStyleH.Clear();
			m_tlChampRankLeagueStyleH = null;
		}
		
		if( m_tlChampRankScheduleH != null){
			m_tlChampRankScheduleH.Clear();
			m_tlChampRankScheduleH = null;
		}
		
		if( m_tlChampRankResultH != null){
			m_tlChampRankResultH.Clear();
			m_tlChampRankResultH = null;
		}

		// Knockout rounds 16, 8, 4 and Final follow the groups.
		if( m_tlChampRankTeam16 != null){
			m_tlChampRankTeam16.Clear();
			m_tlChampRankTeam16 = null;
		}
		
		if( m_tlChampRankLeagueStyle16 != null){
			m_tlChampRankLeagueStyle16.Clear();
			m_tlChampRankLeagueStyle16 = null;
		}
		
		if( m_tlChampRankSchedule16 != null){
			m_tlChampRankSchedule16.Clear();
			m_tlChampRankSchedule16 = null;
		}
		
		if( m_tlChampRankResult16 != null){
			m_tlChampRankResult16.Clear();
			m_tlChampRankResult16 = null;
		}

		// Round 8 lists; as with round 16, the name carries only the round and no group letter.
		if( m_tlChampRankTeam8 != null){
			m_tlChampRankTeam8.Clear();
			m_tlChampRankTeam8 = null;
		}

		if( m_tlChampRankLeagueStyle8 != null){
			m_tlChampRankLeagueStyle8.Clear();
			m_tlChampRankLeagueStyle8 = null;
		}

		if( m_tlChampRankSchedule8 != null){
			m_tlChampRankSchedule8.Clear();
			m_tlChampRankSchedule8 = null;
		}

		if( m_tlChampRankResult8 != null){
			m_tlChampRankResult8.Clear();
			m_tlChampRankResult8 = null;
		}

		// Round 4 and the Final each have their own rank blocks here, while m_tlChampData4 alone
		// holds the bracket for both.
		if( m_tlChampRankTeam4 != null){
			m_tlChampRankTeam4.Clear();
			m_tlChampRankTeam4 = null;
		}

		if( m_tlChampRankLeagueStyle4 != null){
			m_tlChampRankLeagueStyle4.Clear();
			m_tlChampRankLeagueStyle4 = null;
		}

		if( m_tlChampRankSchedule4 != null){
			m_tlChampRankSchedule4.Clear();
			m_tlChampRankSchedule4 = null;
		}

		if( m_tlChampRankResult4 != null){
			m_tlChampRankResult4.Clear();
			m_tlChampRankResult4 = null;
		}

		// Final is the last champions rank set; the FA rank lists come next.
		if( m_tlChampRankTeamFinal != null){
			m_tlChampRankTeamFinal.Clear();
			m_tlChampRankTeamFinal = null;
		}

		if( m_tlChampRankLeagueStyleFinal != null){
			m_tlChampRankLeagueStyleFinal.Clear();
			m_tlChampRankLeagueStyleFinal = null;
		}

		if( m_tlChampRankScheduleFinal != null){
			m_tlChampRankScheduleFinal.Clear();
			m_tlChampRankScheduleFinal = null;
		}

		if( m_tlChampRankResultFinal != null){
			m_tlChampRankResultFinal.Clear();
			m_tlChampRankResultFinal = null;
		}

		//////////////////////////////////////////////////////////////////////////
		if( m_tlFARankTeam64 != null){
			m_tlFARankTeam64.Clear();
			m_tlFARankTeam64 = null;
		}
		
		if( m_tlFALeagueStyle64 != null){
			m_tlFALeagueStyle64.Clear();
			m_tlFALeagueStyle64 = null;
		}
		
		if( m_tlFARankSchedule64 != null){
			m_tlFARankSchedule64.Clear();
			m_tlFARankSchedule64 = null;
		}
		
		if( m_tlFARankResult64 != null){
			m_tlFARankResult64.Clear();
			m_tlFARankResult64 = null;
		}
		
		// FA round 32; the same four-block pattern repeats for 16, 8, 4 and Final.
		if( m_tlFARankTeam32 != null){
			m_tlFARankTeam32.Clear();
			m_tlFARankTeam32 = null;
		}
		
		if( m_tlFALeagueStyle32 != null){
			m_tlFALeagueStyle32.Clear();
			m_tlFALeagueStyle32 = null;
		}
		
		if( m_tlFARankSchedule32 != null){
			m_tlFARankSchedule32.Clear();
			m_tlFARankSchedule32 = null;
		}
		
		if( m_tlFARankResult32 != null){
			m_tlFARankResult32.Clear();
			m_tlFARankResult32 = null;
		}

		if( m_tlFARankTeam16 != null){
			m_tlFARankTeam16.Clear();
			m_tlFARankTeam16 = null;
		}
		
		if( m_tlFALeagueStyle16 != null){
			m_tlFALeagueStyle16.Clear();
			m_tlFALeagueStyle16 = null;
		}
		
		if( m_tlFARankSchedule16 != null){
			m_tlFARankSchedule16.Clear();
			m_tlFARankSchedule16 = null;
		}
		
		if( m_tlFARankResult16 != null){
			m_tlFARankResult16.Clear();
			m_tlFARankResult16 = null;
		}

		if( m_tlFARankTeam8 != null){
			m_tlFARankTeam8.Clear();
			m_tlFARankTeam8 = null;
		}
		
		if( m_tlFALeagueStyle8 != null){
			m_tlFALeagueStyle8.Clear();
			m_tlFALeagueStyle8 = null;
		}
		
		if( m_tlFARankSchedule8 != null){
			m_tlFARankSchedule8.Clear();
			m_tlFARankSchedule8 = null;
		}
		
		if( m_tlFARankResult8 != null){
			m_tlFARankResult8.Clear();
			m_tlFARankResult8 = null;
		}

		if( m_tlFARankTeam4 != null){
			m_tlFARankTeam4.Clear();
			m_tlFARankTeam4 = null;
		}
		
		if( m_tlFALeagueStyle4 != null){
			m_tlFALeagueStyle4.Clear();
			m_tlFALeagueStyle4 = null;
		}
		
		if( m_tlFARankSchedule4 != null){
			m_tlFARankSchedule4.Clear();
			m_tlFARankSchedule4 = null;
		}
		
		if( m_tlFARankResult4 != null){
			m_tlFARankResult4.Clear();
			m_tlFARankResult4 = null;
		}

		// The FA Final blocks end this section; the player statistics lists come next.
		if( m_tlFARankTeamFinal != null){
			m_tlFARankTeamFinal.Clear();
			m_tlFARankTeamFinal = null;
		}
		
		if( m_tlFALeagueStyleFinal != null){
			m_tlFALeagueStyleFinal.Clear();
			m_tlFALeagueStyleFinal = null;
		}
		
		if( m_tlFARankScheduleFinal != null){
			m_tlFARankScheduleFinal.Clear();
			m_tlFARankScheduleFinal = null;
		}
		
		if( m_tlFARankResultFinal != null){
			m_tlFARankResultFinal.Clear();
			m_tlFARankResultFinal = null;
		}


		//리그 순위정보 개인 
		if( m_tlRegularLeaguePlayerInfo != null){
			m_tlRegularLeaguePlayerInfo.Clear();
			m_tlRegularLeaguePlayerInfo = null;
		}

		if( m_tlChampLeaguePlayerInfo != null){
			m_tlChampLeaguePlayerInfo.Clear();
			m_tlChampLeaguePlayerInfo = null;
		}

		if( m_tlFALeaguePlayerInfo != null){
			m_tlFALeaguePlayerInfo.Clear();
			m_tlFALeaguePlayerInfo = null;
		}

		// After this the field is null even though its declaration creates it, so code that runs
		// later cannot assume it exists.
		if( m_dtaRegularData != null){
			m_dtaRegularData.Clear();
			m_dtaRegularData = null;
		}

		// Bracket lists for each FA round, 1024 through 2, then the champions 4, 8 and 16 lists.
		if( m_tlFAData1024 != null ){
			m_tlFAData1024.Clear();
		   m_tlFAData1024 = null;
		}

		if( m_tlFAData512 != null ){
			m_tlFAData512.Clear();
		   m_tlFAData512 = null;
		}

		if( m_tlFAData256 != null ){
			m_tlFAData256.Clear();
		   m_tlFAData256 = null;
		}

		if( m_tlFAData128 != null ){
			m_tlFAData128.Clear();
		   m_tlFAData128 = null;
		}

		// Bracket rounds 64 and below. Each list is released whether or not the matching rank
		// lists above were ever loaded.
		if( m_tlFAData64 != null ){
			m_tlFAData64.Clear();
		   m_tlFAData64 = null;
		}

		if( m_tlFAData32 != null ){
			m_tlFAData32.Clear();
		   m_tlFAData32 = null;
		}

		if( m_tlFAData16 != null ){
			m_tlFAData16.Clear();
		   m_tlFAData16 = null;
		}

		if( m_tlFAData8 != null ){
			m_tlFAData8.Clear();
		   m_tlFAData8 = null;
		}

		// Bracket round 4 is followed by round 2, the last FA bracket list.
		if( m_tlFAData4 != null ){
			m_tlFAData4.Clear();
		   m_tlFAData4 = null;
		}

		if( m_tlFAData2 != null ){
			m_tlFAData2.Clear();
		   m_tlFAData2 = null;
		}

		// The champions bracket data is released in 4, 8, 16 order, matching its declarations.
		if( m_tlChampData4 != null ){
			m_tlChampData4.Clear();
		   m_tlChampData4 = null;
		}

		if( m_tlChampData8 != null ){
			m_tlChampData8.Clear();
		   m_tlChampData8 = null;
		}

		// Champions round 16 is the last bracket list released.
		if( m_tlChampData16 != null ){
			m_tlChampData16.Clear();
		   m_tlChampData16 = null;
		}

		////////////////////////////
		if( m_tlFARankTeam1024 != null){
			m_tlFARankTeam1024.Clear();
			m_tlFARankTeam1024 = null;
		}

		if( m_tlFALeagueStyle1024 != null){
			m_tlFALeagueStyle1024.Clear();
			m_tlFALeagueStyle1024 = null;
		}

		if( m_tlFARankSchedule1024 != null){
			m_tlFARankSchedule1024.Clear();
			m_tlFARankSchedule1024 = null;
		}

		if( m_tlFARankResult1024 != null){
			m_tlFARankResult1024.Clear();
			m_tlFARankResult1024 = null;
		}

		// Round 512 blocks; like 1024, they come after the bracket data, unlike the 64 to Final
		// rank blocks.
		if( m_tlFARankTeam512 != null){
			m_tlFARankTeam512.Clear();
			m_tlFARankTeam512 = null;
		}

		if( m_tlFALeagueStyle512 != null){
			m_tlFALeagueStyle512.Clear();
			m_tlFALeagueStyle512 = null;
		}

		if( m_tlFARankSchedule512 != null){
			m_tlFARankSchedule512.Clear();
			m_tlFARankSchedule512 = null;
		}

		if( m_tlFARankResult512 != null){
			m_tlFARankResult512.Clear();
			m_tlFARankResult512 = null;
		}

		if( m_tlFARankTeam256 != null){
			m_tlFARankTeam256.Clear();
			m_tlFARankTeam256 = null;
		}

		if( m_tlFALeagueStyle256 != null){
			m_tlFALeagueStyle256.Clear();
			m_tlFALeagueStyle256 = null;
		}

		if( m_tlFARankSchedule256 != null){
			m_tlFARankSchedule256.Clear();
			m_tlFARankSchedule256 = null;
		}

		if( m_tlFARankResult256 != null){
			m_tlFARankResult256.Clear();
			m_tlFARankResult256 = null;
		}

		// After the round 128 blocks, every List field of the class is null except
		// m_tlFriendLeague. Both ushort-keyed dictionaries and m_dtaRegularData are null too.
		if( m_tlFARankTeam128 != null){
			m_tlFARankTeam128.Clear();
			m_tlFARankTeam128 = null;
		}

		if( m_tlFALeagueStyle128 != null){
			m_tlFALeagueStyle128.Clear();
			m_tlFALeagueStyle128 = null;
		}

		if( m_tlFARankSchedule128 != null){
			m_tlFARankSchedule128.Clear();
			m_tlFARankSchedule128 = null;
		}

		// The last block. The method returns nothing, and its null checks are silent, so callers
		// cannot tell which fields held data.
		if( m_tlFARankResult128 != null){
			m_tlFARankResult128.Clear();
			m_tlFARankResult128 = null;
		}
	}
	#endregion
}
