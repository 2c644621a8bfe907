/*
 * Collects the data for a new-season summary screen from four kinds of lobby server replies: three
 * season-view packets, a player list and a gift-box list. Each kind's progress is tracked as None,
 * Send or Receive. ShowSeasonInfoUI drives the flow through MakeSeasonInfoData, which sends any
 * request still in None. The reply handlers store their packets, update the state and call back
 * into the UI manager. Once every reply is in and the attendance and level-up flags are both set,
 * the derived tables are built and the prefab is attached. RecvPacketCheck later closes the screen
 * and sets m_bSeasonInfoCheck, which blocks it from being built again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using UnityEngine;
using appCommon;
using appMgr;
using utilCommon;
using contentsBase;
using netCommon;

/// <summary>
/// Accessed through utilSingleTon, and the class calls its own Instance as well as `this`, so both
/// refer to one shared set of state. The constructor calls ClearData, so a new instance starts with
/// every request state at None and m_bSeasonInfoCheck true.
/// </summary>
public class SeasonInfoDataMgr : utilSingleTon<SeasonInfoDataMgr>
{
	public int[] arriRetireString;
	
	/// <summary>
	/// The raw season-view replies, kept so the Make* builders can read them after all three have
	/// arrived. A reply is stored even when its error code marks it as failed.
	/// </summary>
	private CPT_MAIN_UB_RS_NEWSEASON_VIEW		m_RecvPacket_01;
	private CPT_MAIN_UB_RS_NEWSEASON_VIEW_02	m_RecvPacket_02;
	private CPT_MAIN_UB_RS_NEWSEASON_VIEW_03	m_RecvPacket_03;
	/// <summary>
	/// Built up from one or more paged gift-box replies by RecvGiftBox, not replaced wholesale; it
	/// is null until the first page arrives.
	/// </summary>
	private CPT_POST_UB_RS_LIST					m_RecvGiftBox;
	/// <summary>
	/// The sum of money-type rewards found by MakeGiftBox across all gift-box posts. It is
	/// recomputed from zero on each build.
	/// </summary>
	private long								m_lTotalGiftBoxMoney;
	/// <summary>
	/// Guards the one-time build of league and world-cup tables. Only ClearData resets it, so those
	/// tables are built once per session of the screen.
	/// </summary>
	public bool									m_bMakeData;
	
	public CreatePlayerInfoUI m_pSelectedContractCard;
	
	/// <summary>
	/// Both this flag and m_bIsLevelUp must be true before ShowSeasonInfoUI attaches the prefab.
	/// ResetExceptionCheck sets both to false.
	/// </summary>
	public bool m_bIsAttendance;
	public bool m_bIsLevelUp;
	
	/// <summary>
	/// One entry per competition for the user's own team, taken from the first matching history
	/// row.
	/// </summary>
	private Dictionary<eGameType, T_stNewSeasonTeamInfo> m_dicMyTeamInfo = new Dictionary<eGameType, T_stNewSeasonTeamInfo>();
	
	/// <summary>
	/// Holds, for one competition, the rank-1 team and the first ranked player per category.
	/// </summary>
	public class SeasonInfoLeagueRecord
	{
		public T_stNewSeasonTeamInfo 															m_stTopTeamInfo;
		public Dictionary<eCategoryPlayerRank, T_stStatistics_NewSeasonViewPlayerRanksInGame> 	m_dicTopPlayerInfo = new Dictionary<eCategoryPlayerRank, T_stStatistics_NewSeasonViewPlayerRanksInGame>();
	}
	
	/// <summary>
	/// Keyed by competition. AddTopTeamInfo and AddTopLeaguePlayer both create entries here, so a
	/// competition can have players but a null top team.
	/// </summary>
	private Dictionary<eGameType, SeasonInfoLeagueRecord> 							m_dicTopTeamInfo = new Dictionary<eGameType, SeasonInfoLeagueRecord>();
	
	/// <summary>
	/// Copied in order from the third season-view reply. The world-cup getters search it linearly
	/// for the first row that matches.
	/// </summary>
	private List<T_stNewSeasonTeamInfo> 											m_listWorldNationCupTeamInfo = new List<T_stNewSeasonTeamInfo>();
	private Dictionary<eCategoryPlayerRank, T_stStatistics_NewSeasonViewPlayerRanksInGame> 	
																	m_dicWorldNationCupTopPlayerInfo = new Dictionary<eCategoryPlayerRank, T_stStatistics_NewSeasonViewPlayerRanksInGame>();
	
	/// <summary>
	/// Rebuilt by MakeContractRetire each time all replies are in. The contract list holds players
	/// whose contract ends in the current season or earlier.
	/// </summary>
	private List<T_stPlayerInfo>									m_listContractExpirePlayers = new List<T_stPlayerInfo>();
	private List<T_stPlayerInfo>									m_listRetirePlayers = new List<T_stPlayerInfo>();
	/// <summary>
	/// This list is appended to on each MakeContractRetire call and is searched by
	/// GetRetirePlayerRecord.
	/// </summary>
	private List<T_stStatistics_PlayerRecord>						m_listRetirePlayersRecord = new List<T_stStatistics_PlayerRecord>();
	
	public List<string>												m_listHotIssue = new List<string>();
	
	/// <summary>
	/// While true, ShowSeasonInfoUI and MakeSeasonInfoData return at once. ClearData and a
	/// successful RecvPacketCheck set it to true. It is public, so the code that clears it is
	/// elsewhere.
	/// </summary>
	public bool														m_bSeasonInfoCheck = true;
	
	/// <summary>
	/// Max bounds the loop in SetReceivePacketAll; None at -1 is never stored by that loop.
	/// </summary>
	public enum eSeasonInfoPacketType
	{
		None = -1,
		SeasonInfo_01 = 0,
		SeasonInfo_02 = 1,
		SeasonInfo_03 = 2,
		PlayerList = 3,
		GiftBox = 4,
		Max = 5,
	};
	
	/// <summary>
	/// The numeric order matters: the *LastState methods compare states as ints to find the least
	/// advanced one, so None (0) &lt; Send (1) &lt; Receive (2).
	/// </summary>
	public enum eSeasonInfoPacketState
	{
		None = 0,
		Send = 1,
		Receive = 2,
	};
	
	/// <summary>
	/// Filled lazily: GetReceivePacket inserts None for a missing key, so reading a state can also
	/// add an entry.
	/// </summary>
	private Dictionary<eSeasonInfoPacketType, eSeasonInfoPacketState> m_dicReceivePacket = new Dictionary<eSeasonInfoPacketType, eSeasonInfoPacketState>();
	
	public SeasonInfoDataMgr()
	{
		ClearData();
	}
	
	/// <summary>
	/// Returns the internal list itself, so a caller that changes it changes the manager's data.
	/// The same holds for the packet getters below, which return the stored reply objects.
	/// </summary>
	public List<T_stPlayerInfo> GetListContractExpirePlayers()
	{
		return m_listContractExpirePlayers;
	}
	
	public List<T_stPlayerInfo> GetListRetirePlayers()
	{
		return m_listRetirePlayers;
	}
	
	public CPT_MAIN_UB_RS_NEWSEASON_VIEW GetRecvPacket_01()
	{
		return m_RecvPacket_01;
	}
	
	public CPT_MAIN_UB_RS_NEWSEASON_VIEW_02 GetRecvPacket_02()
	{
		return m_RecvPacket_02;
	}
	
	public CPT_MAIN_UB_RS_NEWSEASON_VIEW_03 GetRecvPacket_03()
	{
		return m_RecvPacket_03;
	}
	
	public CPT_POST_UB_RS_LIST GetRecvGiftBox()
	{
		return m_RecvGiftBox;
	}
	
	/// <summary>
	/// Only meaningful after MakeGiftBox has run; before that it holds 0 or the previous total.
	/// </summary>
	public long GetTotalGfitBoxMoney()
	{
		return m_lTotalGiftBoxMoney;
	}
	
    
	/// <summary>
	/// Resets the flow to its start: all five request states go back to None, the one-time build
	/// flag is cleared and the exception flags are cleared. m_bSeasonInfoCheck is set to true, so
	/// the screen stays blocked until it is set to false elsewhere.
	/// </summary>
	public void ClearData()
	{
		m_bSeasonInfoCheck = true;
		
		SetReceivePacketAll(eSeasonInfoPacketState.None);
		m_bMakeData = false;
		
		ResetExceptionCheck();
		
		// Also resets SeasonInfoUI's static view flags, so screen state held outside this class
		// starts clean too.
		SeasonInfoUI.IsView				= false;
		SeasonInfoUI.AccessType			= SeasonInfoUI.E_AccessType.None;
	}
	
	/// <summary>
	/// Can run many times, since each call only moves the flow forward from the current request
	/// states. It sends missing requests, builds the season tables once all three season replies
	/// are in, and builds the gift-box total and the contract and retire lists once every reply is
	/// in.
	/// </summary>
	private void MakeSeasonInfoData()
	{
		// Nothing is requested or built while the season info is marked as checked.
		if (m_bSeasonInfoCheck == true)
			return;
		
		// A PlayerList request goes out only from None. A failed or pending request is not resent
		// here, because Send blocks it.
		if (GetReceivePacket(eSeasonInfoPacketType.PlayerList) == eSeasonInfoPacketState.None)
		{
			// Clears the shared player tables before asking for the list again, so no old roster
			// can mix with the reply. It also sets the list type so the shared player-list handler
			// knows the list is for this screen.
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pSelectedPlayerInfo = null;
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Clear();
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerAbilityInfo.Clear();
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_dicPlayerInfoBacknumber.Clear();
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_ePlayerListType = UIDefineInfo.ePlayerListType.SeasonInfo;
			CPT_PLAYER_UB_RQ_LIST sendPacket = new CPT_PLAYER_UB_RQ_LIST();
			sendPacket.m_keyRoute 			= utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
			sendPacket.m_nTacticIdx			= 1;
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
			// Marked Send before sending, so a repeated call while the reply is pending does not
			// send the request twice.
			utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.PlayerList, eSeasonInfoPacketState.Send);
			appLog.Log("MakeSeasonInfoData - CPT_PLAYER_UB_RQ_LIST 보냄");
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
		}
		
		// Same pattern for the gift-box list; RecvGiftBox sets the state to Receive only after the
		// last page.
		if (GetReceivePacket(eSeasonInfoPacketType.GiftBox) == eSeasonInfoPacketState.None)
		{
			CPT_POST_UB_RQ_LIST sendPacket = new CPT_POST_UB_RQ_LIST();
			sendPacket.m_keyRoute			= utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
			utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.GiftBox, eSeasonInfoPacketState.Send);
			appLog.Log( "MakeSeasonInfoData - CPT_POST_UB_RQ_LIST 보냄" );
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
		}
		
		// The least advanced of the three season states decides what happens. If any is None,
		// whether never sent or failed, all three are requested again. For example, Receive, None
		// and Receive gives None, so the view request is resent.
		if (IsAllSeasonInfoPacketLastState() == eSeasonInfoPacketState.None)
		{
			SendPacketSeasonInfoView();
		}
		else if (IsAllReceiveSeasonInfoPacket() == true && m_bMakeData == false)
		{
			// Runs only once per ClearData because of m_bMakeData. The league builder clears its
			// dictionaries first, so running it again would rebuild rather than duplicate.
			MakeLastLeagueInfo();
			MakeLastWorldNationCupInfo();
			m_bMakeData = true;
		}
		
		// Unlike the block above, this runs on every call once all five replies are in.
		// MakeGiftBox resets its total and MakeContractRetire clears its two player lists first,
		// so repeated calls give the same result.
		if (IsAllReceivePacket() == true)
		{
			MakeGiftBox();
			MakeContractRetire();
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
		}
	}
	
	/// <summary>
	/// Builds the lists of players whose contract is ending and of retiring players. It needs both
	/// the player list and the second season reply; it returns without changes if either is
	/// missing.
	/// </summary>
	private void MakeContractRetire()
	{
		appLog.LogError("MakeContractRetire");
		
		if (GetReceivePacket(eSeasonInfoPacketType.PlayerList) != eSeasonInfoPacketState.Receive)
			return;
		
		if (GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02) != eSeasonInfoPacketState.Receive)
			return;
		
		// Clears before the table lookup, so a missing main table leaves both lists empty rather
		// than stale.
		m_listContractExpirePlayers.Clear();
		m_listRetirePlayers.Clear();
		
		// The main table supplies the current season serial used in every seasons-left sum.
		appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pAppDataMain == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }
		
		// Always true by this point because of the guard at the top.
		if (GetReceivePacket(eSeasonInfoPacketType.PlayerList) == eSeasonInfoPacketState.Receive)
		{
			foreach (long serialPlayer in utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Keys)
			{
				T_stPlayerInfo pstSelectPlayerInfo = null;
				utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pstSelectPlayerInfo);
				
				// Skips empty slots and rows with a non-positive serial, the same filter the count
				// helpers below use.
				if (pstSelectPlayerInfo == null || pstSelectPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer <= 0)
					continue;
				
				// Seasons left, counting the current one. If the contract ends in season 12 and
				// the current season is 12, that gives 12 - 12 + 1 = 1, so the player is listed.
				// If it ends in 13, that gives 2, so the player is not.
				int nSumSeason = pstSelectPlayerInfo.m_nContractEndSeason - pAppDataMain.GetSerialSeason() + 1;
				
				if (nSumSeason <= 1)
				{
					m_listContractExpirePlayers.Add(pstSelectPlayerInfo);
				}
			}
		}
		
		if (GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02) == eSeasonInfoPacketState.Receive)
		{
			for (int i = 0; i < m_RecvPacket_02.m_vecRetirePlayerInfo.Length(); ++i)
			{
				// Each retire row is added to a list of T_stPlayerInfo, so the two comparers below
				// apply to it as well.
				T_stStatistics_NewSeasonViewRetirePlayer pstSelectPlayerInfo = (T_stStatistics_NewSeasonViewRetirePlayer)m_RecvPacket_02.m_vecRetirePlayerInfo[i];
				m_listRetirePlayers.Add(pstSelectPlayerInfo);
			}
			
			// Sorts both lists here, after both have been filled. Sorting earlier would leave the
			// retire list unsorted.
			SortContractRetire();
			
			for (int i = 0; i < m_RecvPacket_02.m_vecRecord.Length(); ++i)
			{
				T_stStatistics_PlayerRecord pstRecord = (T_stStatistics_PlayerRecord)m_RecvPacket_02.m_vecRecord[i];
				m_listRetirePlayersRecord.Add(pstRecord);
			}
		}
	}
	
	/// <summary>
	/// Scans the first reply's top-team history once, recording the user's own team per competition
	/// and the rank-1 team per competition. It then adds the best players, and that order matters,
	/// because the dictionary that holds the players is cleared here.
	/// </summary>
	private void MakeLastLeagueInfo()
	{
		m_dicMyTeamInfo.Clear();
		m_dicTopTeamInfo.Clear();
		
		for (int i = 0; i < m_RecvPacket_01.m_vecTopTeamInfoHistory.Length(); ++i)
		{
			T_stNewSeasonTeamInfo pstNewSeasonTeamInfo = (T_stNewSeasonTeamInfo)m_RecvPacket_01.m_vecTopTeamInfoHistory[i];
			
			// The user's team is matched by serial against the login data.
			if (pstNewSeasonTeamInfo.m_serialTeam == utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam)
			{
				T_stNewSeasonTeamInfo stTeamInfo = null;
				
				// Keeps the first row seen for each competition; later rows for the same
				// competition are ignored.
				m_dicMyTeamInfo.TryGetValue((eGameType)pstNewSeasonTeamInfo.m_protoCompetition, out stTeamInfo);
				if (stTeamInfo == null)
				{
					m_dicMyTeamInfo.Add((eGameType)pstNewSeasonTeamInfo.m_protoCompetition, pstNewSeasonTeamInfo);
				}
			}
			
			// If several rank-1 rows share a competition, AddTopTeamInfo keeps the last one.
			if (pstNewSeasonTeamInfo.m_LeagueRankNo == 1)
			{
				AddTopTeamInfo((eGameType)pstNewSeasonTeamInfo.m_protoCompetition, pstNewSeasonTeamInfo);
			}
		}
		
		MakeLastLeagueTopPlayerInfo();
	}
	
	/// <summary>
	/// Adds each best-player row under its competition and rank category. AddTopLeaguePlayer keeps
	/// only the first row per category.
	/// </summary>
	private void MakeLastLeagueTopPlayerInfo()
	{
		for (int i = 0; i < m_RecvPacket_01.m_vecBestPlayerInfo.Length(); ++i)
		{
			T_stStatistics_NewSeasonViewPlayerRanksInGame pstStatistics_NewSeasonViewPlayerRanksInGame = (T_stStatistics_NewSeasonViewPlayerRanksInGame)m_RecvPacket_01.m_vecBestPlayerInfo[i];
			
			AddTopLeaguePlayer((eGameType)pstStatistics_NewSeasonViewPlayerRanksInGame.m_protoCompetition, pstStatistics_NewSeasonViewPlayerRanksInGame.m_eCategoryPlayerRank, pstStatistics_NewSeasonViewPlayerRanksInGame);
		}
	}
	
	/// <summary>
	/// Copies the third reply's team rows as they are, with no filtering, then builds the player
	/// table from the same reply.
	/// </summary>
	private void MakeLastWorldNationCupInfo()
	{
		m_listWorldNationCupTeamInfo.Clear();
		
		for (int i = 0; i < m_RecvPacket_03.m_vecTopTeamInfoHistory.Length(); ++i)
		{
			T_stNewSeasonTeamInfo pstNewSeasonTeamInfo = (T_stNewSeasonTeamInfo)m_RecvPacket_03.m_vecTopTeamInfoHistory[i];
			m_listWorldNationCupTeamInfo.Add(pstNewSeasonTeamInfo);
		}
		
		MakeLastWorldNationCupPlayerInfo();
	}
	
	private void MakeLastWorldNationCupPlayerInfo()
	{
		m_dicWorldNationCupTopPlayerInfo.Clear();
		
		for (int i = 0; i < m_RecvPacket_03.m_vecBestPlayerInfo.Length(); ++i)
		{
			T_stStatistics_NewSeasonViewPlayerRanksInGame pstStatistics_NewSeasonViewPlayerRanksInGame = (T_stStatistics_NewSeasonViewPlayerRanksInGame)m_RecvPacket_03.m_vecBestPlayerInfo[i];
			
			T_stStatistics_NewSeasonViewPlayerRanksInGame stPlayerInfo = null;
			// Keeps the first player per rank category. Unlike the league version, rows are not
			// split by competition.
			if (m_dicWorldNationCupTopPlayerInfo.TryGetValue(pstStatistics_NewSeasonViewPlayerRanksInGame.m_eCategoryPlayerRank, out stPlayerInfo) == false)
			{
				m_dicWorldNationCupTopPlayerInfo.Add(pstStatistics_NewSeasonViewPlayerRanksInGame.m_eCategoryPlayerRank, pstStatistics_NewSeasonViewPlayerRanksInGame);
			}
		}
	}
	
	/// <summary>
	/// Adds up the money rewards in the gift-box posts. Each post carries an XML string. A fund
	/// attribute under /root/eRewardType_Money counts directly. Under /root/eRewardType_ShopGoods,
	/// a bm attribute counts directly, and otherwise a protoShopGoods id is looked up in the shop
	/// table.
	/// </summary>
	private void MakeGiftBox()
	{
		appLog.LogError("MakeGiftBox");
		
		m_lTotalGiftBoxMoney = 0;
		
		for (int i = 0; i < m_RecvGiftBox.m_vecPostInfo.Length(); ++i)
        {
            T_stPostInfo stSelectPostInfo = (T_stPostInfo)m_RecvGiftBox.m_vecPostInfo[i];
			
            // Posts with a null XML string are skipped. A string that is not valid XML makes Load
            // throw, which ends the whole loop.
            XmlDocument xmlDoc = new XmlDocument();
            if (xmlDoc == null || stSelectPostInfo.m_xmlString == null) continue;
            
            XmlTextReader reader = new XmlTextReader(new StringReader(stSelectPostInfo.m_xmlString));
            // A null resolver stops the reader from fetching any external resources the XML refers
            // to.
            reader.XmlResolver = null;
            xmlDoc.Load(reader);
            
            if (reader == null) continue;
        	
			XmlNode child = xmlDoc.SelectSingleNode("/root/eRewardType_Money");
			if (child != null && child.Attributes["fund"] != null)
			{
				// An empty attribute counts as 0. Any other text must parse as a 64-bit integer,
				// or Convert.ToInt64 throws a FormatException.
				m_lTotalGiftBoxMoney += (string.Empty == child.Attributes["fund"].Value) ? 0 : System.Convert.ToInt64(child.Attributes["fund"].Value);
			}
			
			// One post can add both a money reward and a shop-goods reward to the total.
			child = xmlDoc.SelectSingleNode("/root/eRewardType_ShopGoods");
			if (child != null)
			{
				// bm takes priority: if it is present, protoShopGoods on the same node is ignored.
				if (child.Attributes["bm"] != null)
				{
					m_lTotalGiftBoxMoney += (string.Empty == child.Attributes["bm"].Value) ? 0 : System.Convert.ToInt64(child.Attributes["bm"].Value);
				}
				else if (child.Attributes["protoShopGoods"] != null)
				{
					long protoShopGoods = (string.Empty == child.Attributes["protoShopGoods"].Value) ? 0 : System.Convert.ToInt64(child.Attributes["protoShopGoods"].Value);
					
					if (protoShopGoods != 0)
					{
						// Only shop goods of the fund type add anything; GetPackageItemMoney
						// returns 0 for any other type and for an unknown id.
						long lValue = GetPackageItemMoney(protoShopGoods);
						m_lTotalGiftBoxMoney += lValue;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Creates the competition's record on first use and then overwrites its top team, so the last
	/// call per competition wins.
	/// </summary>
	private void AddTopTeamInfo(eGameType eLeagueGameType, T_stNewSeasonTeamInfo pNewSeasonTeamInfo)
	{
		SeasonInfoLeagueRecord stRecord = null;
		
		if (m_dicTopTeamInfo.TryGetValue(eLeagueGameType, out stRecord) == false)
		{
			stRecord = new SeasonInfoLeagueRecord();
			m_dicTopTeamInfo.Add(eLeagueGameType, stRecord);
		}
		
		// Assigning the team does not touch the player dictionary, which AddTopLeaguePlayer may
		// already have filled.
		stRecord.m_stTopTeamInfo = pNewSeasonTeamInfo;
	}
	
	/// <summary>
	/// Shares records with AddTopTeamInfo, creating one if the team pass did not, but keeps the
	/// first player per category rather than the last.
	/// </summary>
	private void AddTopLeaguePlayer(eGameType eLeagueGameType, eCategoryPlayerRank eCategoryType, T_stStatistics_NewSeasonViewPlayerRanksInGame pStatistics_NewSeasonViewPlayerRanksInGame)
	{
		SeasonInfoLeagueRecord stRecord = null;
		
		if (m_dicTopTeamInfo.TryGetValue(eLeagueGameType, out stRecord) == false)
		{
			stRecord = new SeasonInfoLeagueRecord();
			m_dicTopTeamInfo.Add(eLeagueGameType, stRecord);
		}
		
		T_stStatistics_NewSeasonViewPlayerRanksInGame stPlayerInfo = null;
		
		if (stRecord.m_dicTopPlayerInfo.TryGetValue(eCategoryType, out stPlayerInfo) == false)
		{
			stPlayerInfo = pStatistics_NewSeasonViewPlayerRanksInGame;
			stRecord.m_dicTopPlayerInfo.Add(eCategoryType, stPlayerInfo);
		}
	}
	
	/// <summary>
	/// Sort order for the retire list: fewest seasons left first, then older players first, then a
	/// higher average ability first. For example, players with 1 and 2 seasons left sort as 1 then
	/// 2 whatever their age.
	/// </summary>
	private int CompareRetire( T_stPlayerInfo a, T_stPlayerInfo b )
	{
		appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pAppDataMain == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return -1;
        }
		
		// A missing table or a null player returns -1 whichever side is null, so null entries are
		// not given a stable position.
		if( a == null || b == null ) return -1;
		
		// Uses the same seasons-left sum as MakeContractRetire, so equal end seasons compare as
		// equal here.
		int nYearsLeftA = a.m_nContractEndSeason - pAppDataMain.GetSerialSeason() + 1;
		int nYearsLeftB = b.m_nContractEndSeason - pAppDataMain.GetSerialSeason() + 1;
		
		// The goalkeeper flag is worked out from each player's own best position, because
		// GetAverageAbility takes it as an input.
		if( nYearsLeftA == nYearsLeftB )
		{
			int nAgeA = PlayerFunction.GetPlayerAge( a, pAppDataMain.GetSerialSeason() );
			int nAgeB = PlayerFunction.GetPlayerAge( b, pAppDataMain.GetSerialSeason() );
			if( nAgeA == nAgeB )
			{
				bool bIsGK = false;
                if (UIDefineInfo.ConvertBestPosition(a.m_stPosition) == UIDefineInfo.PositionType.GK)
					bIsGK = true;
                float fAvgA = UIDefineInfo.GetAverageAbility(a.m_stAbility, bIsGK);
				
				bIsGK = false;
				if (UIDefineInfo.ConvertBestPosition(b.m_stPosition) == UIDefineInfo.PositionType.GK)
					bIsGK = true;
                float fAvgB = UIDefineInfo.GetAverageAbility(b.m_stAbility, bIsGK);
				
				if( fAvgA == fAvgB ) return 0;
				// Exactly equal float averages give 0; otherwise a higher average sorts first.
				return fAvgA > fAvgB ? -1 : 1;
			}
			// Ages are compared only when seasons left are equal. A greater age returns -1, so it
			// sorts first.
			return nAgeA > nAgeB ? -1 : 1;
		}
		// Fewer seasons left sorts first.
		return nYearsLeftA < nYearsLeftB ? -1 : 1;
	}
	
	/// <summary>
	/// Sort order for the contract-expiry list: a higher average ability first, then older players
	/// first. Unlike CompareRetire, seasons left do not matter here.
	/// </summary>
	private int CompareContract( T_stPlayerInfo a, T_stPlayerInfo b )
	{
		if( a == null || b == null ) return -1;
		
		appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pAppDataMain == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return -1;
        }
		
		bool bIsGK = false;
        if (UIDefineInfo.ConvertBestPosition(a.m_stPosition) == UIDefineInfo.PositionType.GK)
			bIsGK = true;
        float fAvgA = UIDefineInfo.GetAverageAbility(a.m_stAbility, bIsGK);
		bIsGK = false;
		if (UIDefineInfo.ConvertBestPosition(b.m_stPosition) == UIDefineInfo.PositionType.GK)
			bIsGK = true;
        float fAvgB = UIDefineInfo.GetAverageAbility(b.m_stAbility, bIsGK);
		
		// The age tie-break runs only when both float averages are exactly equal.
		if( fAvgA == fAvgB )
		{
			int nAgeA = PlayerFunction.GetPlayerAge( a, pAppDataMain.GetSerialSeason() );
			int nAgeB = PlayerFunction.GetPlayerAge( b, pAppDataMain.GetSerialSeason() );
			if( nAgeA == nAgeB ) return 0;
			return nAgeA > nAgeB ? -1 : 1;
		}
		// The same descending rule as CompareRetire's last step.
		return fAvgA > fAvgB ? -1 : 1;
	}
	
	/// <summary>
	/// Uses List.Sort with the comparers, which is not a stable sort, so players that compare as
	/// equal can come out in either order.
	/// </summary>
	private void SortContractRetire()
	{
		m_listContractExpirePlayers.Sort( CompareContract );
		m_listRetirePlayers.Sort( CompareRetire );
	}
	
	/// <summary>
	/// Turns a shop-goods id into a money amount by a base-data lookup. Only fund-type goods return
	/// their first parameter; every other case returns 0.
	/// </summary>
	private long GetPackageItemMoney(long protoShopGoods)
    {
        // The id is cast to UInt16 for the table key.
        hdShopGoodsElement pTableShopGoodsElement = (hdShopGoodsElement)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Shop_GoodsElement, (UInt16)protoShopGoods);

        if( pTableShopGoodsElement == null ) return 0;
        if (pTableShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
            return pTableShopGoodsElement.m_nParam1;
		
		return 0;
    }
	
	/// <summary>
	/// Counts valid players in the shared player table whose best position falls in the given
	/// category. ALL counts every valid player.
	/// </summary>
	public int GetPositionByPlayersCount(UIDefineInfo.PositionCate ePositionCateType)
	{
		int nCount = 0;
		
		foreach (long serialPlayer in utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Keys)
		{
			T_stPlayerInfo pstSelectPlayerInfo = null;
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pstSelectPlayerInfo);
			
			if (pstSelectPlayerInfo == null || pstSelectPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer <= 0)
				continue;
			
			// ALL short-circuits the category lookup, so players of any position count.
			if (ePositionCateType == UIDefineInfo.PositionCate.ALL)
				nCount += 1;
			else if (ePositionCateType == UIDefineInfo.GetPositionCategory((UIDefineInfo.PositionType)pstSelectPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition))
				nCount += 1;
		}
		
		return nCount;
	}
	
	/// <summary>
	/// The same filter as the overload above, but it also returns the matching players in a new
	/// list. The list is empty, not null, when nothing matches.
	/// </summary>
	public int GetPositionByPlayersCount(UIDefineInfo.PositionCate ePositionCateType, out List<T_stPlayerInfo> listPlayers)
	{
		int nCount = 0;
		
		listPlayers = new List<T_stPlayerInfo>();
		
		foreach (long serialPlayer in utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Keys)
		{
			T_stPlayerInfo pstSelectPlayerInfo = null;
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pstSelectPlayerInfo);
			
			if (pstSelectPlayerInfo == null || pstSelectPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer <= 0)
				continue;
			
			if (ePositionCateType == UIDefineInfo.PositionCate.ALL)
			{
				nCount += 1;
				listPlayers.Add(pstSelectPlayerInfo);
			}
			else if (ePositionCateType == UIDefineInfo.GetPositionCategory((UIDefineInfo.PositionType)pstSelectPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition))
			{
				nCount += 1;
				listPlayers.Add(pstSelectPlayerInfo);
			}
		}
		
		return nCount;
	}
	
	/// <summary>
	/// Total number of valid players, using the ALL category.
	/// </summary>
	public int GetPlayersCount()
	{
		return GetPositionByPlayersCount(UIDefineInfo.PositionCate.ALL);
	}
	
	/// <summary>
	/// Counts valid players whose age in the current season lies within iMin to iMax, both ends
	/// included, and returns the sum of their ages through iSumAge. For example, ages 18, 25 and 31
	/// with a range of 20 to 30 give a count of 1 and a sum of 25. If the main table is missing,
	/// both are 0.
	/// </summary>
	public int GetAgeByPlayersCount(int iMin, int iMax, out int iSumAge)
	{
		int nCount = 0;
		
		iSumAge = 0;
		
		appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pAppDataMain == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return 0;
        }
		
		foreach (long serialPlayer in utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Keys)
		{
			T_stPlayerInfo pstSelectPlayerInfo = null;
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pstSelectPlayerInfo);
			
			if (pstSelectPlayerInfo == null || pstSelectPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer <= 0)
				continue;
			
			int iPlayerAge = PlayerFunction.GetPlayerAge(pstSelectPlayerInfo, pAppDataMain.GetSerialSeason());
			
			if (iPlayerAge >= iMin && iPlayerAge <= iMax)
			{
				nCount += 1;
				iSumAge = iSumAge + iPlayerAge;
			}
		}
		
		return nCount;
	}
	
	/// <summary>
	/// Averages the ages of all valid players; iMin and iMax are not used by this method.
	/// </summary>
	public float GetAverageAgeByPlayers(int iMin, int iMax)
	{
		int iAge = 0;
		int iPlayerCount = 0;
		
		appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pAppDataMain == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return 0f;
        }
		
		foreach (long serialPlayer in utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Keys)
		{
			T_stPlayerInfo pstSelectPlayerInfo = null;
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pstSelectPlayerInfo);
			
			if (pstSelectPlayerInfo == null || pstSelectPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer <= 0)
				continue;
			
			iAge = iAge + PlayerFunction.GetPlayerAge(pstSelectPlayerInfo, pAppDataMain.GetSerialSeason());
			iPlayerCount += 1;
		}
		
		// An empty squad returns 0 rather than dividing by zero.
		if (iPlayerCount == 0)
			return 0f;
		
		// Both operands are int, so the division drops the fraction before the result becomes a
		// float. Ages 20 and 21 give 41 / 2 = 20.
		return (iAge / iPlayerCount);
	}
	
	/// <summary>
	/// The team's current fund, with the gift-box total from MakeGiftBox added when asked. It
	/// returns 0 if the team data is missing.
	/// </summary>
	public long GetRetentionMoney(bool bSumGiftBoxMoney = false)
	{
		if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData == null || utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic == null)
			return 0;
		
		long lValue = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;
		
		if (bSumGiftBoxMoney == false)
			return lValue;
		
		return lValue + m_lTotalGiftBoxMoney;
	}
	
	/// <summary>
	/// Adds PlayerFunction.GetPlayerContractDeposit over every valid player, passing 1 and the
	/// current season. It returns 0 when the main table is missing.
	/// </summary>
	public long GetExpendMoneyByOneYear()
	{
		long lSumExpend = 0;
		
		appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pAppDataMain == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return 0;
        }
		
		foreach (long serialPlayer in utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Keys)
		{
			T_stPlayerInfo pstSelectPlayerInfo = null;
			utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.TryGetValue(serialPlayer, out pstSelectPlayerInfo);
			
			if (pstSelectPlayerInfo == null || pstSelectPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer <= 0)
				continue;
			
			lSumExpend += PlayerFunction.GetPlayerContractDeposit(pstSelectPlayerInfo, 1, pAppDataMain.GetSerialSeason());
		}
		
		return lSumExpend;
	}
	
	/// <summary>
	/// Compares the team's current regular-league level with the previous division sent in the
	/// first reply. It returns 1 if current is greater, -1 if smaller and 0 if they are equal, or
	/// if there is no own-team regular-league row or no reply.
	/// </summary>
	public int GetGradeStateCompareLastAndCurrent()
	{
		T_stNewSeasonTeamInfo pLastInfo = null;
		m_dicMyTeamInfo.TryGetValue(eGameType.eGameType_RegularLeague, out pLastInfo);
		// Having the user's own regular-league row is a precondition, so a team that did not take
		// part compares as 0.
		if (pLastInfo == null || m_RecvPacket_01 == null)
			return 0;
		
		UInt16 nCurDivision = 1;
		UInt16 nNextDivision = 1;
		
		// 내 마지막 레벨
		if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData != null && utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic != null)
		{
			nCurDivision = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel;
		}
		
		// Zero on either side is treated as 1, so current 0 against previous 1 counts as equal.
		// Current 3 against previous 2 returns 1.
		if (nCurDivision == 0)
			nCurDivision = 1;
		
		// 보내온 이전 레벨
		nNextDivision = (UInt16)m_RecvPacket_01.m_nPreDivision;
		
		if (nNextDivision == 0)
			nNextDivision = 1;
		
		if (nCurDivision == nNextDivision)
			return 0;
		
		if (nCurDivision > nNextDivision)
			return 1;
		
		return -1;
	}
	
	/// <summary>
	/// Null when the user's team had no row for that competition.
	/// </summary>
	public T_stNewSeasonTeamInfo GetMyTeamLeagueInfo(eGameType eLeagueGameType)
	{
		T_stNewSeasonTeamInfo stInfo = null;
		
		if (m_dicMyTeamInfo.TryGetValue(eLeagueGameType, out stInfo) == false)
		{
			return null;
		}
		
		return stInfo;
	}
	
	/// <summary>
	/// Null when no record exists. It can also return null when the record was created only by a
	/// player row.
	/// </summary>
	public T_stNewSeasonTeamInfo GetTopTeamLeagueInfo(eGameType eLeagueGameType)
	{
		SeasonInfoLeagueRecord stRecord = null;
		
		if (m_dicTopTeamInfo.TryGetValue(eLeagueGameType, out stRecord) == false)
		{
			return null;
		}
		
		return stRecord.m_stTopTeamInfo;
	}
	
	/// <summary>
	/// Needs both a competition record and an entry for the category; a miss at either level
	/// returns null.
	/// </summary>
	public T_stStatistics_NewSeasonViewPlayerRanksInGame GetTopPlayerLeagueInfo(eGameType eLeagueGameType, eCategoryPlayerRank eCategoryType)
	{
		SeasonInfoLeagueRecord stRecord = null;
		
		if (m_dicTopTeamInfo.TryGetValue(eLeagueGameType, out stRecord) == false)
		{
			return null;
		}
		
		T_stStatistics_NewSeasonViewPlayerRanksInGame stPlayerInfo = null;
		
		if (stRecord.m_dicTopPlayerInfo.TryGetValue(eCategoryType, out stPlayerInfo) == false)
		{
			return null;
		}
		
		return stPlayerInfo;
	}
	
	/// <summary>
	/// Linear search that returns the first record with the serial, or null.
	/// </summary>
	public T_stStatistics_PlayerRecord GetRetirePlayerRecord(long lSerialPlayer)
	{
		foreach (T_stStatistics_PlayerRecord stRecord in m_listRetirePlayersRecord)
		{
			if (stRecord.m_serialPlayer == lSerialPlayer)
			{
				return stRecord;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns the first rank-1 row when bWinner is true, otherwise the first rank-2 row. Any other
	/// rank is never returned.
	/// </summary>
	public T_stNewSeasonTeamInfo GetWorldNationCupTeamInfo(bool bWinner)
	{
		foreach (T_stNewSeasonTeamInfo stInfo in m_listWorldNationCupTeamInfo)
		{
			if (bWinner == true && stInfo.m_LeagueRankNo == 1)
			{
				return stInfo;
			}
			else if (bWinner == false && stInfo.m_LeagueRankNo == 2)
			{
				return stInfo;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns the first world-cup row whose competition field is 0, or null.
	/// </summary>
	public T_stNewSeasonTeamInfo GetWorldNationCupBestBettingTeamInfo()
	{
		foreach (T_stNewSeasonTeamInfo stInfo in m_listWorldNationCupTeamInfo)
		{
			if (stInfo.m_protoCompetition == 0)
			{
				return stInfo;
			}
		}
		
		return null;
	}
	
	public T_stStatistics_NewSeasonViewPlayerRanksInGame GetWorldNationCupPlayerInfo(eCategoryPlayerRank eCategoryType)
	{
		T_stStatistics_NewSeasonViewPlayerRanksInGame stPlayerInfo = null;
		
		if (m_dicWorldNationCupTopPlayerInfo.TryGetValue(eCategoryType, out stPlayerInfo) == false)
		{
			return null;
		}
		
		return stPlayerInfo;
	}

	
	/// <summary>
	/// True only when all three season replies, the player list and the final gift-box page have
	/// reached Receive.
	/// </summary>
	public bool IsAllReceivePacket()
	{
		if (IsAllReceiveSeasonInfoPacket() == false)
			return false;
		
		if (GetReceivePacket(eSeasonInfoPacketType.PlayerList) != eSeasonInfoPacketState.Receive)
			return false;
		
		if (GetReceivePacket(eSeasonInfoPacketType.GiftBox) != eSeasonInfoPacketState.Receive)
			return false;
		
		return true;
	}
	
	public bool IsAllReceiveSeasonInfoPacket()
	{
		if (GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01) != eSeasonInfoPacketState.Receive)
			return false;
		
		if (GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02) != eSeasonInfoPacketState.Receive)
			return false;
		
		if (GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03) != eSeasonInfoPacketState.Receive)
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Despite the name, it returns the least advanced of the three season states rather than a
	/// bool. It starts at Receive and lowers to any smaller state found.
	/// </summary>
	public eSeasonInfoPacketState IsAllSeasonInfoPacketLastState()
	{
		eSeasonInfoPacketState eLowestState = eSeasonInfoPacketState.Receive;

		// The int casts compare by the enum's numeric order, so None beats Send and Send beats
		// Receive.
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01);
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02);
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03);
		
		return eLowestState;
	}
	
	/// <summary>
	/// The same minimum over all five request types.
	/// </summary>
	public eSeasonInfoPacketState IsAllPacketLastState()
	{
		eSeasonInfoPacketState eLowestState = eSeasonInfoPacketState.Receive;

		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01);
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02);
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03);
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.GiftBox)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.GiftBox);
		if ((int)eLowestState > (int)GetReceivePacket(eSeasonInfoPacketType.PlayerList)) eLowestState = GetReceivePacket(eSeasonInfoPacketType.PlayerList);
		
		return eLowestState;
	}
	
	/// <summary>
	/// Walks the numeric values 0 to Max - 1, so all five request types are set and None and Max
	/// are not.
	/// </summary>
	public void SetReceivePacketAll(eSeasonInfoPacketState ePacketState)
	{
		for (int i = 0; i < (int)eSeasonInfoPacketType.Max; ++i)
		{
			SetReceivePacket((eSeasonInfoPacketType)i, ePacketState);
		}
	}
	
	/// <summary>
	/// Adds the key if it is missing, then assigns it; either way the entry ends up holding the
	/// given state.
	/// </summary>
	public void SetReceivePacket(eSeasonInfoPacketType ePacketType, eSeasonInfoPacketState ePacketState)
	{
		eSeasonInfoPacketState eValue;
		if (m_dicReceivePacket.TryGetValue(ePacketType, out eValue) == false)
		{
			m_dicReceivePacket.Add(ePacketType, ePacketState);
		}
		
		m_dicReceivePacket[ePacketType] = ePacketState;
	}
	
	public eSeasonInfoPacketState GetReceivePacket(eSeasonInfoPacketType ePacketType)
	{
		eSeasonInfoPacketState eValue;
		
		// A missing key is stored as None and then returned, so an unknown type reads as not yet
		// requested.
		if (m_dicReceivePacket.TryGetValue(ePacketType, out eValue) == false)
		{
			m_dicReceivePacket.Add(ePacketType, eSeasonInfoPacketState.None);
		}
		
		return m_dicReceivePacket[ePacketType];
	}
	
	/// <summary>
	/// One request covers all three season-view replies: all three states are set to Send together,
	/// and each RecvPacket_0x handler then settles its own state.
	/// </summary>
	public void SendPacketSeasonInfoView()
	{
		CPT_MAIN_UB_RQ_NEWSEASON_VIEW stNewSeasonInfo = new CPT_MAIN_UB_RQ_NEWSEASON_VIEW();
		stNewSeasonInfo.m_keyRoute    = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		stNewSeasonInfo.m_serialTeam  = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		
		// Setting Send before sending keeps IsAllSeasonInfoPacketLastState off None, so
		// MakeSeasonInfoData does not send again while the replies are pending.
		utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01, eSeasonInfoPacketState.Send);
		utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02, eSeasonInfoPacketState.Send);
		utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03, eSeasonInfoPacketState.Send);
		
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
		
		appLog.LogWarning("SendPacketSeasonInfoView() - CPT_MAIN_UB_RQ_NEWSEASON_VIEW send" );
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stNewSeasonInfo, SERVER_TYPE.SERVER_Lobby);
	}
	
	/// <summary>
	/// Tells the server the summary has been viewed. The reply to this request type is handled by
	/// RecvPacketCheck.
	/// </summary>
	public void SendPacketSeasonInfoComplete()
	{
		CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK stNewSeasonCheck = new CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK();
		stNewSeasonCheck.m_keyRoute    = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		stNewSeasonCheck.m_serialTeam  = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
		
		appLog.LogWarning("SendPacketSeasonInfoComplete() - CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK send");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stNewSeasonCheck, SERVER_TYPE.SERVER_Lobby);
	}
	
	/// <summary>
	/// Handles the first season-view reply. It sets the state from the error code, logs the
	/// contents, and on Android unlocks achievements. It then stores the packet and asks the UI
	/// manager to attach the season screen again.
	/// </summary>
	public void RecvPacket_01(CPT_MAIN_UB_RS_NEWSEASON_VIEW recvPacket)
	{
		appLog.Log("recv ON_PT_MAIN_UB_RS_NEWSEASON_VIEW : " + recvPacket.m_eErrorCode);
		
		// A failed reply goes back to None rather than staying at Send, so the next
		// MakeSeasonInfoData call requests all three season packets again.
		utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.SeasonInfo_01, (recvPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS) ? eSeasonInfoPacketState.Receive : eSeasonInfoPacketState.None);
		appLog.LogWarning("recvPacket.m_nPreDivision : " + recvPacket.m_nPreDivision);
		
		for (int i = 0; i < recvPacket.m_vecTopTeamInfoHistory.Length(); ++i)
		{
			T_stNewSeasonTeamInfo pstNewSeasonTeamInfo = (T_stNewSeasonTeamInfo)recvPacket.m_vecTopTeamInfoHistory[i];
			appLog.LogWarning(string.Format("m_draws : {0}\n m_fame : {1}\n m_LeagueRankNo : {2}\n m_loses : {3}\n m_matchs : {4}\n m_protoCompetition : {5}\n m_protoEmblem : {6}\n m_protoNation : {7}\n m_serialTeam : {8}\n m_teamName : {9}\n m_wins : {10}",
				pstNewSeasonTeamInfo.m_draws, pstNewSeasonTeamInfo.m_fame, pstNewSeasonTeamInfo.m_LeagueRankNo, pstNewSeasonTeamInfo.m_loses, pstNewSeasonTeamInfo.m_matchs, pstNewSeasonTeamInfo.m_protoCompetition, pstNewSeasonTeamInfo.m_protoEmblem,
				pstNewSeasonTeamInfo.m_protoNation, pstNewSeasonTeamInfo.m_serialTeam, pstNewSeasonTeamInfo.m_teamName, pstNewSeasonTeamInfo.m_wins ));
		}
		
		for (int i = 0; i < recvPacket.m_vecBestPlayerInfo.Length(); ++i)
		{
			T_stStatistics_NewSeasonViewPlayerRanksInGame stPlayerStat = (T_stStatistics_NewSeasonViewPlayerRanksInGame)recvPacket.m_vecBestPlayerInfo[i];
			appLog.LogWarning(string.Format("m_eCategoryPlayerRank : {0}\n m_fRankValue : {1}\n m_indexTeamEmblem : {2}\n m_nRankInCatergory : {3}\n m_protoCompetition : {4}\n m_serialGame : {5}\n m_serialSeason : {6}\n m_strTeamName : {7} \n m_strPlayerName : {8}",
				stPlayerStat.m_eCategoryPlayerRank, stPlayerStat.m_fRankValue, stPlayerStat.m_indexTeamEmblem, stPlayerStat.m_nRankInCatergory, stPlayerStat.m_protoCompetition, stPlayerStat.m_serialGame, stPlayerStat.m_serialSeason, stPlayerStat.m_strTeamName, stPlayerStat.m_stPlayerInfoBasic.m_strPlayerName ));
		}
		
		// The achievement block reads the team data without null checks, so it needs team basic
		// data to be loaded on Android.
		if( Application.platform == RuntimePlatform.Android )
		{
			appLog.Log( "리그 승격 업적 처리 m_nPreDivision : " + recvPacket.m_nPreDivision + " m_byRegularLeagueLevel : " + 
									utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel );
			
			// The level checks are cumulative: a level of 4 passes the first three and unlocks the
			// achievements stored under keys 1021, 1022 and 1023.
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 2)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1021]);
			}
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 3)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1022]);
			}
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 4)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1023]);
			}
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 5)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1024]);
			}
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 6)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1025]);
			}
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 7)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1026]);
			}
			if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel >= 8)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1027]);
			}
			
			appLog.Log( "우승 업적 처리" );
			
			// Unlocks an achievement for any rank-1 row whose competition field is 1, 3 or 5. The
			// row is not checked against the user's team.
			for (int i = 0; i < recvPacket.m_vecTopTeamInfoHistory.Length(); ++i)
			{
				T_stNewSeasonTeamInfo pstNewSeasonTeamInfo = (T_stNewSeasonTeamInfo)recvPacket.m_vecTopTeamInfoHistory[i];
				if (pstNewSeasonTeamInfo.m_LeagueRankNo == 1)
				{
					if (pstNewSeasonTeamInfo.m_protoCompetition == 1)
					{
						utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1028]);
					}
					if (pstNewSeasonTeamInfo.m_protoCompetition == 3)
					{
						utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1029]);
					}
					if (pstNewSeasonTeamInfo.m_protoCompetition == 5)
					{
						utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1030]);
					}
				}
			}
		}
		
		// Stored after the logging and achievements, so nothing above reads m_RecvPacket_01 from
		// this reply.
		m_RecvPacket_01 = recvPacket;
		
		// The same two calls end every season reply handler and the final gift-box page, so the
		// screen is retried as each piece arrives.
		utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
		utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
	}
	
	/// <summary>
	/// Handles the second season-view reply, which carries the retire rows and their records.
	/// MakeContractRetire reads them later.
	/// </summary>
	public void RecvPacket_02(CPT_MAIN_UB_RS_NEWSEASON_VIEW_02 recvPacket)
	{
		appLog.Log("recv CPT_MAIN_UB_RS_NEWSEASON_VIEW_02 : " + recvPacket.m_eErrorCode);
		
		// Failure resets to None, the same as RecvPacket_01.
		utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.SeasonInfo_02, (recvPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS) ? eSeasonInfoPacketState.Receive : eSeasonInfoPacketState.None);
		
		for (int i = 0; i < recvPacket.m_vecRetirePlayerInfo.Length(); ++i)
		{
			T_stStatistics_NewSeasonViewRetirePlayer stPlayerInfo = (T_stStatistics_NewSeasonViewRetirePlayer)recvPacket.m_vecRetirePlayerInfo[i];
			appLog.LogWarning(string.Format("T_stStatistics_NewSeasonViewRetirePlayer\nm_eCategoryPlayerRank : {0}\n m_fRankValue : {1}\n m_indexTeamEmblem : {2}\n m_nRankInCatergory : {3}\n m_protoCompetition : {4}\n m_serialGame : {5}\n m_serialSeason : {6}\n m_strTeamName : {7} m_strPlayerName : {8}",
				stPlayerInfo.m_eCategoryPlayerRank, stPlayerInfo.m_fRankValue, stPlayerInfo.m_indexTeamEmblem, stPlayerInfo.m_nRankInCatergory, stPlayerInfo.m_protoCompetition, stPlayerInfo.m_serialGame, stPlayerInfo.m_serialSeason, stPlayerInfo.m_strTeamName, stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName ));
		}
		
		for (int i = 0; i < recvPacket.m_vecRecord.Length(); ++i)
		{
			T_stStatistics_PlayerRecord stRecord = (T_stStatistics_PlayerRecord)recvPacket.m_vecRecord[i];
			appLog.LogWarning(string.Format("T_stStatistics_PlayerRecord\nm_fRatings : {0}\n m_indexCompetition : {1}\n m_nPlaySeconds : {2}\n m_serialPlayer : {3}\n m_serialSeason : {4}\n m_usAssists : {5}\n m_usGKConceed : {6}\n m_usGoals : {7}\n m_usGoodDefences : {8}\n m_usIntercepts : {9}\n m_usManOfMatchs : {10}\n m_usMatchs : {11}\n m_usRedCards : {12}\n m_usSubstitution_Ins : {13}\n m_usYellowCards : {14}\n",
				stRecord.m_fRatings, stRecord.m_indexCompetition, stRecord.m_nPlaySeconds, stRecord.m_serialPlayer, stRecord.m_serialSeason, stRecord.m_usAssists, stRecord.m_usGKConceed, stRecord.m_usGoals, stRecord.m_usGoodDefences, stRecord.m_usIntercepts, stRecord.m_usManOfMatchs, stRecord.m_usMatchs, stRecord.m_usRedCards, stRecord.m_usSubstitution_Ins, stRecord.m_usYellowCards ));
		}
		
		// Kept whatever the error code, so a failed reply's vectors can still be read through
		// GetRecvPacket_02.
		m_RecvPacket_02 = recvPacket;
		
		utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
		utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
	}
	
	/// <summary>
	/// Handles the third season-view reply, the world-cup rows. On Android it unlocks one
	/// achievement if the user's team is rank 1.
	/// </summary>
	public void RecvPacket_03(CPT_MAIN_UB_RS_NEWSEASON_VIEW_03 recvPacket)
	{
		appLog.Log("recv ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_03 : " + recvPacket.m_eErrorCode);
		
		utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.SeasonInfo_03, (recvPacket.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS) ? eSeasonInfoPacketState.Receive : eSeasonInfoPacketState.None);
		
		for (int i = 0; i < recvPacket.m_vecTopTeamInfoHistory.Length(); ++i)
		{
			T_stNewSeasonTeamInfo pstNewSeasonTeamInfo = (T_stNewSeasonTeamInfo)recvPacket.m_vecTopTeamInfoHistory[i];
			appLog.LogWarning(string.Format("m_draws : {0}\n m_fame : {1}\n m_LeagueRankNo : {2}\n m_loses : {3}\n m_matchs : {4}\n m_protoCompetition : {5}\n m_protoEmblem : {6}\n m_protoNation : {7}\n m_serialTeam : {8}\n m_teamName : {9}\n m_wins : {10}",
				pstNewSeasonTeamInfo.m_draws, pstNewSeasonTeamInfo.m_fame, pstNewSeasonTeamInfo.m_LeagueRankNo, pstNewSeasonTeamInfo.m_loses, pstNewSeasonTeamInfo.m_matchs, pstNewSeasonTeamInfo.m_protoCompetition, pstNewSeasonTeamInfo.m_protoEmblem,
				pstNewSeasonTeamInfo.m_protoNation, pstNewSeasonTeamInfo.m_serialTeam, pstNewSeasonTeamInfo.m_teamName, pstNewSeasonTeamInfo.m_wins ));
		}
		
		for (int i = 0; i < recvPacket.m_vecBestPlayerInfo.Length(); ++i)
		{
			T_stStatistics_NewSeasonViewPlayerRanksInGame stPlayerStat = (T_stStatistics_NewSeasonViewPlayerRanksInGame)recvPacket.m_vecBestPlayerInfo[i];
			appLog.LogWarning(string.Format("m_eCategoryPlayerRank : {0}\n m_fRankValue : {1}\n m_indexTeamEmblem : {2}\n m_nRankInCatergory : {3}\n m_protoCompetition : {4}\n m_serialGame : {5}\n m_serialSeason : {6}\n m_strTeamName : {7} \n m_strPlayerName : {8}",
				stPlayerStat.m_eCategoryPlayerRank, stPlayerStat.m_fRankValue, stPlayerStat.m_indexTeamEmblem, stPlayerStat.m_nRankInCatergory, stPlayerStat.m_protoCompetition, stPlayerStat.m_serialGame, stPlayerStat.m_serialSeason, stPlayerStat.m_strTeamName, stPlayerStat.m_stPlayerInfoBasic.m_strPlayerName ));
		}
		
		if( Application.platform == RuntimePlatform.Android )
		{
			// The team serial comes from the login table here, while MakeLastLeagueInfo uses
			// appDataMgr's login data.
			appDataLogin appAccount = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			
			for (int i = 0; i < recvPacket.m_vecTopTeamInfoHistory.Length(); ++i)
			{
				T_stNewSeasonTeamInfo pstNewSeasonTeamInfo = (T_stNewSeasonTeamInfo)recvPacket.m_vecTopTeamInfoHistory[i];
				appLog.Log("pNewSeasonTeamInfo.m_serialTeam : " + pstNewSeasonTeamInfo.m_serialTeam + " mySerial : " + appAccount.m_serialTeam );
				// Both rank 1 and the user's team serial must match; a rank-1 row for another team
				// unlocks nothing.
				if (pstNewSeasonTeamInfo.m_LeagueRankNo == 1 && pstNewSeasonTeamInfo.m_serialTeam == appAccount.m_serialTeam)
				{
					utilSingleTon<GooglePlayGameUtil>.Instance.OnUnlockAchievement(utilSingleTon<GooglePlayGameUtil>.Instance.m_mpAchevementID[1080]);
				}
			}
		}
		
		m_RecvPacket_03 = recvPacket;
		
		utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
		utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
    }
	
	/// <summary>
	/// Handles the reply to SendPacketSeasonInfoComplete. It always hides the loading indicator
	/// first, then either closes the summary or shows an error popup.
	/// </summary>
	public void RecvPacketCheck(CPT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK recvPacket)
	{
		appLog.Log("recv ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK");
		
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
		ERRORCODE_PACKET	eErrorCode		= recvPacket.m_eErrorCode;
		
		switch( eErrorCode )
		{
		case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
			{
				appDataMain pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
				if (pAppDataMain != null)
				{
					// Records in the main table that the new-season view has been checked.
					pAppDataMain.m_eNewSeasonViewCheck = 1;
				}
				
				// Blocks ShowSeasonInfoUI and MakeSeasonInfoData from running the flow again until
				// this flag is cleared elsewhere.
				utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = true;
				
				// Destroys the screen's GameObject and drops the reference, which also clears the
				// guard used by ShowSeasonInfoUI.
				if (null != utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI)
				{
					UnityEngine.Object.Destroy(utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI.gameObject);
					utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI = null;
				}
				
				utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
			}
			break;
			
		default:
			{
				// Any non-success code leaves all state as it was and shows the server error.
				utilSingleTon<appUIMgr>.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
			}
			break;
		}
	}
	
	/// <summary>
	/// ShowSeasonInfoUI refuses to attach another screen while this is non-null. RecvPacketCheck is
	/// the place here that clears it.
	/// </summary>
	public SeasonInfoUI m_pSeasonInfoUI;
	
	/// <summary>
	/// Puts together a paged gift-box list. Page 1 starts over, pages up to the total are appended,
	/// and the page equal to the total marks the list Receive. For a total of 3, page 1 clears and
	/// adds, page 2 adds, and page 3 adds and completes.
	/// </summary>
	public void RecvGiftBox(CPT_POST_UB_RS_LIST recvPacket)
	{
		// Created on the first page only, then reused across pages and later refreshes.
		if (m_RecvGiftBox == null)
		{
			m_RecvGiftBox = new CPT_POST_UB_RS_LIST();
		}
		
		// Clearing on page 1 stops a repeated request from doubling the posts.
		if (recvPacket.m_byPacketNum == 1)
		{
			m_RecvGiftBox.m_vecPostInfo.Clear();
		}
		
		// A page number above the total adds nothing.
		if (recvPacket.m_byPacketNum <= recvPacket.m_byTotalPacketCount)
		{
			for (int i = 0; i < recvPacket.m_vecPostInfo.Length(); ++ i)
			{
				T_stPostInfo stInfo = (T_stPostInfo)recvPacket.m_vecPostInfo[i];
				m_RecvGiftBox.m_vecPostInfo.Add(stInfo);
			}
		}
		
		// Only the final page changes the request state or touches the UI.
		if (recvPacket.m_byPacketNum == recvPacket.m_byTotalPacketCount)
		{
			utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(eSeasonInfoPacketType.GiftBox, eSeasonInfoPacketState.Receive);
			
			// If the other replies are also in, the loading indicator is hidden and the screen is
			// tried again. Otherwise loading is shown again, because other replies are still
			// pending.
			if (utilSingleTon<SeasonInfoDataMgr>.Instance.IsAllReceivePacket() == true)
			{
				utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
				
				utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
				utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
			}
			else
			{
				utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
			}
		}
	}
	
	/// <summary>
	/// Entry point for opening the summary. It returns quietly while the season is marked checked,
	/// while a screen already exists, while any reply is missing, or while either exception flag is
	/// false. Each call still moves the request flow forward through MakeSeasonInfoData.
	/// </summary>
	public void ShowSeasonInfoUI(GameObject objAttach)
	{
		if (m_bSeasonInfoCheck)
			return;
		
		if (null != utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI)
			return;
		
		// Runs before CheckException, so the first call sends the requests even though it then
		// returns without showing anything.
		MakeSeasonInfoData();
		
		// True means the screen is not ready yet, not that an error happened.
		if (CheckException())
			return;
		
		if (null == objAttach)
		{
			// A null parent falls back to the scene object named root_UI; if that is missing too,
			// nothing is attached.
			objAttach = GameObject.Find("root_UI");
		}
		if (null == objAttach)
		{
			return;
		}
		
		GameObject objPrefabs = (GameObject)Resources.Load("prefabs/70_SeasonInfo/pfb_SeasonInfo");
		// NGUITools.AddChild creates the prefab under the parent. The new object is not stored in
		// m_pSeasonInfoUI here.
		GameObject objCopy		= NGUITools.AddChild(objAttach, objPrefabs);
    }
	
	// ---------------------------------- 예외 처리 ----------------------------------
	private bool CheckException()
	{
		// Waits for all five replies before looking at the popup flags.
		if (IsAllReceivePacket() == false)
			return true;
		
		if (CheckExceptionPopup() == true)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Returns true, meaning the screen is blocked, while either the attendance flag or the
	/// level-up flag is still false. It returns false only when both are true.
	/// </summary>
	public bool CheckExceptionPopup()
	{
		if (m_bIsAttendance == false)
			return true;
		
		if (m_bIsLevelUp == false)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Called from ClearData, so after a reset both flags must be set to true again before the
	/// screen can show.
	/// </summary>
	private void ResetExceptionCheck()
	{
		m_bIsAttendance			= false;
		m_bIsLevelUp			= false;
	}
}
