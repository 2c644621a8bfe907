/*
 * Holds squad data for the client: player records, ability data, one loaded team tactics set and a
 * copy of it, and reports whether the lineup or tactics have changed since load. Four stores come
 * in pairs. The properties DicPlayerInfo, DicPlayerAbilityInfo, TacticsTeam and
 * TacticsTeamOriginal pick one of each pair on every read or write, based on appUIMgr's
 * m_flagWorldNationsCup. The back-number, tactics, roll and transfer maps are shared by both
 * modes. Player records must be loaded through InitializeData(T_stPlayerInfo) before the tactics
 * packet, because the tactics overload only indexes positive serials already in DicPlayerInfo and
 * adds negative placeholder records for empty slots. After edits through PlayerTacticsSwap and the
 * roll map, FormationCompare and TacticsTeamCompare check the current state against the copy taken
 * at load.
 */
namespace appCommon
{
    using appMgr;
    using contentsBase;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using utilCommon;
    using utilDataHouse;
    using netCommon;

    /// <summary>
    /// Most maps here are keyed by player serial. Serials above zero are real players; negative
    /// serials are placeholder keys for empty lineup slots, built by the tactics overload of
    /// InitializeData.
    /// </summary>
    public class appDataPlayer : IObject
    {
        private Dictionary<long, T_stPlayerAbilityExpand> m_dicPlayerAbilityInfo;
        private Dictionary<long, T_stPlayerInfo> m_dicPlayerInfo;
        /// <summary>
        /// Maps a uniform number to the first player loaded with it; later players with the same
        /// number are not stored.
        /// </summary>
        public Dictionary<byte, T_stPlayerInfo> m_dicPlayerInfoBacknumber = new Dictionary<byte, T_stPlayerInfo>();
        /// <summary>
        /// Maps each serial to the uniform number it had when loaded. Entries are added with Add,
        /// so a serial may appear only once until a clear method runs.
        /// </summary>
        public Dictionary<long, byte> m_dicPlayerInfoBacknumberOriginal = new Dictionary<long, byte>();
        /// <summary>
        /// Maps a serial or placeholder key to the tactics entry of that slot. Edited by
        /// PlayerTacticsSwap and checked by FormationCompare.
        /// </summary>
        public Dictionary<long, T_stTacticsPlayer> m_dicPlayerTactics = new Dictionary<long, T_stTacticsPlayer>();
        private Dictionary<long, T_stPlayerAbilityExpand> m_dicWncPlayerAbilityInfo;
        private Dictionary<long, T_stPlayerInfo> m_dicWncPlayerInfo;
        /// <summary>
        /// Market info by serial. The market packet overload of InitializeData only replaces
        /// entries already here.
        /// </summary>
        public Dictionary<long, T_stPlayerMarketInfo> m_dicSimpleTransferInfo = new Dictionary<long, T_stPlayerMarketInfo>();
        /// <summary>
        /// After a tactics load this holds one entry for every roll value from PLAYER_ROLL_START up
        /// to, but not including, PLAYER_ROLL_END.
        /// </summary>
        public Dictionary<ePlayerTacticsRoll, T_stTacticsPlayerRoll> m_dicTacticsPlayerRoll = new Dictionary<ePlayerTacticsRoll, T_stTacticsPlayerRoll>();
        public byte m_bySendPacketCount;
        public CreatePlayerInfoUI m_pPlayerCard;
        public T_stPlayerInfo m_pSelectedPlayerInfo;
        public UIDefineInfo.eTeamLineUpType m_eTeamLineUpType;
        public UIDefineInfo.ePlayerListType m_ePlayerListType;
        public List<ushort> m_listTeamColorOriginal = new List<ushort>();
        public List<ushort> m_listTeamColorToSend = new List<ushort>();
        public long m_lMoney;
        /// <summary>
        /// Static, so every instance shares it. It starts at 0 and only SetTemp changes it.
        /// </summary>
        public static long n64Temp = 0L;
        private T_stTacticsTeam m_TacticsTeam;
        /// <summary>
        /// Clone of the loaded team, taken before placeholder serials are written. Both compare
        /// methods use it as the baseline.
        /// </summary>
        private T_stTacticsTeam m_TacticsTeamOriginal;
        private T_stTacticsTeam m_WncTacticsTeam;
        private T_stTacticsTeam m_WncTacticsTeamOriginal;

        public appDataPlayer(int nTable, long n64Key) : base(nTable, n64Key)
        {
            // Only the player and ability maps of both modes are built here. The tactics teams are
            // assigned only by the tactics overload of InitializeData.
            this.m_dicPlayerInfo = new Dictionary<long, T_stPlayerInfo>();
            this.m_dicWncPlayerInfo = new Dictionary<long, T_stPlayerInfo>();
            this.m_dicPlayerAbilityInfo = new Dictionary<long, T_stPlayerAbilityExpand>();
            this.m_dicWncPlayerAbilityInfo = new Dictionary<long, T_stPlayerAbilityExpand>();
        }

        /// <summary>
        /// Factory for the data house. The table id and key go to the IObject base, and param is
        /// ignored.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataPlayer(nTable, n64Key);
        }

        /// <summary>
        /// Shows at most one alert popup. Only contract players are named. One player gives the
        /// header key plus that player's year and name. Several players use the localized pop_167
        /// text as a format, filled with the first name and the count of the others, so 3 players
        /// pass 2. With no contract players, any retire player shows the header key alone. With
        /// none of either, no popup is shown.
        /// </summary>
        public void CheckContractRetirePlayerPopup()
        {
            List<T_stPlayerInfo> listContract = this.CheckContractPlayer();
            List<T_stPlayerInfo> listRetire = this.CheckRetirePlayer();
            string format = string.Empty;
            // A null list means CheckContractPlayer found no appDataMain.
            if (listContract != null)
            {
                if (listContract.Count == 1)
                {
                    format = string.Format("$KeyString:UI_TEXT_pop_166\n\n{0}", UIDefineInfo.SetYearPlayerName(listContract[0].m_wYear, listContract[0].m_stPlayerInfoBasic.m_strPlayerName, null, UIDefineInfo.LicensePlayerCardGrade.Virtual));
                }
                else if (listContract.Count > 1)
                {
                    // The localized text becomes part of the format string. Its {0} and {1} slots,
                    // if present, receive the first player's name and the number of other players.
                    string strFormat = string.Format("$KeyString:UI_TEXT_pop_166\n\n{0}", UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_167"));
                    format = string.Format(strFormat, UIDefineInfo.SetYearPlayerName(listContract[0].m_wYear, listContract[0].m_stPlayerInfoBasic.m_strPlayerName, null, UIDefineInfo.LicensePlayerCardGrade.Virtual), listContract.Count - 1);
                }
                else if ((listRetire == null) || (listRetire.Count <= 0))
                {
                    return;
                }
                else
                {
                    // With no arguments, Format returns the key unchanged.
                    format = string.Format("$KeyString:UI_TEXT_pop_166", new object[0]);
                }
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, format, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
            else if ((listRetire != null) && (listRetire.Count > 0))
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_166", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }

        /// <summary>
        /// The player and ability stores of both modes are emptied only on logout. TacticsTeam and
        /// TacticsTeamOriginal are not reset here.
        /// </summary>
        public void ClearAll(bool bLogout = false)
        {
            this.m_dicPlayerInfoBacknumberOriginal.Clear();
            this.m_dicPlayerInfoBacknumber.Clear();
            this.m_dicTacticsPlayerRoll.Clear();
            if (bLogout)
            {
                this.m_dicPlayerInfo.Clear();
                this.m_dicWncPlayerInfo.Clear();
                this.m_dicPlayerAbilityInfo.Clear();
                this.m_dicWncPlayerAbilityInfo.Clear();
            }
            this.m_dicPlayerTactics.Clear();
            this.m_dicSimpleTransferInfo.Clear();
            this.m_bySendPacketCount = 0;
        }

        /// <summary>
        /// Clears the same things as ClearAll without bLogout, except that m_dicPlayerTactics is
        /// kept.
        /// </summary>
        public void ClearTeamLineup()
        {
            this.m_dicTacticsPlayerRoll.Clear();
            this.m_dicSimpleTransferInfo.Clear();
            this.m_dicPlayerInfoBacknumberOriginal.Clear();
            this.m_dicPlayerInfoBacknumber.Clear();
            this.m_bySendPacketCount = 0;
        }

        /// <summary>
        /// Lists players whose contract has ended. A player counts when the serial is above 0, the
        /// location is neither LOC_NONE nor beyond SUB_7, and m_nContractEndSeason is below the
        /// current season from appDataMain. For example, an end season of 5 is listed in season 6
        /// but not in season 5. Returns null when appDataMain is missing and an empty list when no
        /// player matches.
        /// </summary>
        public List<T_stPlayerInfo> CheckContractPlayer()
        {
            appDataMain data = (appDataMain) utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
            if (data == null)
            {
                appLog.LogError("appDataMain 데이터가 없습니다.");
                return null;
            }
            List<T_stPlayerInfo> listContract = new List<T_stPlayerInfo>();
            // Reads the store chosen by the flag. Placeholder records fail the serial test and are
            // skipped.
            foreach (KeyValuePair<long, T_stPlayerInfo> pair in this.DicPlayerInfo)
            {
                if ((((pair.Value.m_stPlayerInfoBasic.m_serialPlayer <= 0L) || (pair.Value.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE)) || (pair.Value.m_stPlayerInfoBasic.m_eLocationPlayer > eLocationPlayer.SUB_7)) || (pair.Value.m_nContractEndSeason >= data.GetSerialSeason()))
                {
                    continue;
                }
                listContract.Add(pair.Value);
            }
            return listContract;
        }

        /// <summary>
        /// Returns the players whose m_ePlayerType is 0. Only real players count: serial above 0, so
        /// the placeholder entries added for empty lineup slots, whose serials are negative, do not.
        /// Returns null when appDataMain is missing.
        /// </summary>
        public List<T_stPlayerInfo> CheckRetirePlayer()
        {
            appDataMain data = (appDataMain) utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
            if (data == null)
            {
                appLog.LogError("appDataMain 데이터가 없습니다.");
                return null;
            }
            List<T_stPlayerInfo> listRetire = new List<T_stPlayerInfo>();
            foreach (KeyValuePair<long, T_stPlayerInfo> pair in this.DicPlayerInfo)
            {
                if ((pair.Value.m_stPlayerInfoBasic.m_serialPlayer <= 0L) || (pair.Value.m_stPlayerInfoBasic.m_ePlayerType != 0))
                {
                    continue;
                }
                listRetire.Add(pair.Value);
            }
            return listRetire;
        }

        /// <summary>
        /// Returns false when a player who held a slot in TacticsTeamOriginal is no longer in
        /// m_dicPlayerTactics, or is at a different location; otherwise it returns true. Only the
        /// original slots are walked, so detail values and entries found only in the current map
        /// are not checked. The two loops before the check only log both teams.
        /// </summary>
        public bool FormationCompare()
        {
            int iIndex;
            appLog.Log("############# TacticsTeam ###############");
            for (iIndex = 0; iIndex < this.TacticsTeam.m_vecTacticsPlayer.Length(); iIndex++)
            {
                T_stTacticsPlayer player = (T_stTacticsPlayer) this.TacticsTeam.m_vecTacticsPlayer[iIndex];
                appLog.Log(string.Concat(new object[] { "-- T_stTacticsPlayer :: m_eLocation : ", player.m_eLocation, "   m_serialPlayer : ", player.m_serialPlayer, "   byCross : ", player.m_stPlayerTacticsDetail.byCross, "   byDefenceType : ", player.m_stPlayerTacticsDetail.byDefenceType, "   byDribble : ", player.m_stPlayerTacticsDetail.byDribble, "   byLongShot : ", player.m_stPlayerTacticsDetail.byLongShot, "   byMarkingDistance : ", player.m_stPlayerTacticsDetail.byMarkingDistance, "   byOverlapping : ", player.m_stPlayerTacticsDetail.byOverlapping, "   byPassType : ", player.m_stPlayerTacticsDetail.byPassType, "   byPressure : ", player.m_stPlayerTacticsDetail.byPressure, "   byThroughPass : ", player.m_stPlayerTacticsDetail.byThroughPass }));
            }
            appLog.LogWarning("############# TacticsTeamOriginal ###############");
            for (iIndex = 0; iIndex < this.TacticsTeamOriginal.m_vecTacticsPlayer.Length(); iIndex++)
            {
                T_stTacticsPlayer originalPlayer = (T_stTacticsPlayer) this.TacticsTeamOriginal.m_vecTacticsPlayer[iIndex];
                appLog.LogWarning(string.Concat(new object[] { "-- T_stTacticsPlayer :: m_eLocation : ", originalPlayer.m_eLocation, "   m_serialPlayer : ", originalPlayer.m_serialPlayer, "   byCross : ", originalPlayer.m_stPlayerTacticsDetail.byCross, "   byDefenceType : ", originalPlayer.m_stPlayerTacticsDetail.byDefenceType, "   byDribble : ", originalPlayer.m_stPlayerTacticsDetail.byDribble, "   byLongShot : ", originalPlayer.m_stPlayerTacticsDetail.byLongShot, "   byMarkingDistance : ", originalPlayer.m_stPlayerTacticsDetail.byMarkingDistance, "   byOverlapping : ", originalPlayer.m_stPlayerTacticsDetail.byOverlapping, "   byPassType : ", originalPlayer.m_stPlayerTacticsDetail.byPassType, "   byPressure : ", originalPlayer.m_stPlayerTacticsDetail.byPressure, "   byThroughPass : ", originalPlayer.m_stPlayerTacticsDetail.byThroughPass }));
            }
            for (iIndex = 0; iIndex < this.TacticsTeamOriginal.m_vecTacticsPlayer.Length(); iIndex++)
            {
                T_stTacticsPlayer data = (T_stTacticsPlayer) this.TacticsTeamOriginal.m_vecTacticsPlayer[iIndex];
                // Serial 0 marks an entry with no player and is not compared.
                if (data.m_serialPlayer == 0L)
                {
                    continue;
                }
                // A serial of exactly -1 is turned into the placeholder key: -1 + (-1 × location)
                // = -(location + 1), the key InitializeData builds, so location 3 becomes -4.
                // T_stTacticsPlayer is a reference type, so the change stays in the entry read
                // from TacticsTeamOriginal, and a later call sees the converted key.
                if (data.m_serialPlayer == -1L)
                {
                    data.m_serialPlayer += data.m_serialPlayer * ((int) data.m_eLocation);
                }
                T_stTacticsPlayer currentPlayer = null;
                // A found key with the same location means that slot is unchanged, whether it
                // holds a real player or a placeholder.
                if (this.m_dicPlayerTactics.TryGetValue(data.m_serialPlayer, out currentPlayer))
                {
                    if (data.m_eLocation != currentPlayer.m_eLocation)
                    {
                        appLog.LogWarning("유지 사유 데이터(포지션->선수) : " + data.m_serialPlayer + " -> " + currentPlayer.m_serialPlayer);
                        return false;
                    }
                }
                else
                {
                    appLog.LogWarning("유지 사유 데이터(포지션->후보) : " + data.m_serialPlayer);
                    return false;
                }
            }
            return true;
        }

        public long GetTemp()
        {
            return n64Temp;
        }

        /// <summary>
        /// For each packet entry, replaces the stored info that has the same serial. Serials not
        /// already in m_dicSimpleTransferInfo are only logged, so this overload never adds new
        /// entries.
        /// </summary>
        public void InitializeData(CPT_PLAYER_UB_RS_LIST_MARKET_INFO packet)
        {
            int iIndex;
            for (iIndex = 0; iIndex < packet.m_vecPlayerMarketInfo.Length(); iIndex++)
            {
                T_stPlayerMarketInfo source = (T_stPlayerMarketInfo) packet.m_vecPlayerMarketInfo[iIndex];
                T_stPlayerMarketInfo existingInfo = null;
                if (this.m_dicSimpleTransferInfo.TryGetValue(source.m_serialPlayer, out existingInfo))
                {
                    // Remove followed by Add gives the same result as assigning through the
                    // indexer.
                    this.m_dicSimpleTransferInfo.Remove(source.m_serialPlayer);
                    this.m_dicSimpleTransferInfo.Add(source.m_serialPlayer, source);
                    appLog.LogWarning(this.m_dicSimpleTransferInfo[source.m_serialPlayer].m_dateEnd.AsString());
                }
                else
                {
                    appLog.Log("데이터 없음 : " + source.m_serialPlayer);
                }
            }
        }

        /// <summary>
        /// Inserts or replaces by serialPlayer in the store chosen by the flag, so the same data
        /// lands in a different map depending on the mode at call time.
        /// </summary>
        public void InitializeData(T_stPlayerAbilityExpand info)
        {
            T_stPlayerAbilityExpand expand = null;
            if (this.DicPlayerAbilityInfo.TryGetValue(info.serialPlayer, out expand))
            {
                this.DicPlayerAbilityInfo[info.serialPlayer] = info;
            }
            else
            {
                this.DicPlayerAbilityInfo.Add(info.serialPlayer, info);
            }
            appLog.LogWarning("DicPlayerAbilityInfo.Count : " + this.DicPlayerAbilityInfo.Count);
        }

        /// <summary>
        /// Inserts or replaces the record by serial in DicPlayerInfo, then records the uniform
        /// number in both back-number maps.
        /// </summary>
        public void InitializeData(T_stPlayerInfo info)
        {
            appLog.Log(string.Concat(new object[] { "PT_PLAYER_UB_RS_LIST serialPlayer : ", info.m_stPlayerInfoBasic.m_serialPlayer, " m_strPlayerName : ", info.m_stPlayerInfoBasic.m_strPlayerName, " m_byAge : ", info.m_stPlayerInfoBasic.m_byAge, " m_serialTeam : ", info.m_stPlayerInfoBasic.m_serialTeam, " m_byUniformNumber : ", info.m_byUniformNumber, " 월드컵? : ", utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup }));
            T_stPlayerInfo existingInfo = null;
            if (this.DicPlayerInfo.TryGetValue(info.m_stPlayerInfoBasic.m_serialPlayer, out existingInfo))
            {
                this.DicPlayerInfo[info.m_stPlayerInfoBasic.m_serialPlayer] = info;
            }
            else
            {
                this.DicPlayerInfo.Add(info.m_stPlayerInfoBasic.m_serialPlayer, info);
            }
            appLog.Log("DicPlayerInfo.Count : " + this.DicPlayerInfo.Count);
            // The first player with a uniform number keeps that key. If two players are both
            // numbered 7, only the first is stored here, while both still get an entry in the
            // original-number map.
            if (!this.m_dicPlayerInfoBacknumber.ContainsKey(info.m_byUniformNumber))
            {
                this.m_dicPlayerInfoBacknumber.Add(info.m_byUniformNumber, info);
            }
            // Add throws on a repeated serial, so loading the same player twice needs ClearAll or
            // ClearTeamLineup between the two loads.
            this.m_dicPlayerInfoBacknumberOriginal.Add(info.m_stPlayerInfoBasic.m_serialPlayer, info.m_byUniformNumber);
        }

        /// <summary>
        /// Stores the packet team as TacticsTeam and its clone as TacticsTeamOriginal, then indexes
        /// each player slot and fills the roll map. Entries with serial 0, and positive serials
        /// missing from DicPlayerInfo, are skipped. m_dicPlayerTactics is not cleared first, so
        /// keys from an earlier load stay unless a clear method ran.
        /// </summary>
        public void InitializeData(CPT_TEAM_UB_RS_TACTICS_LOAD packet)
        {
            appLog.Log(string.Concat(new object[] { "appDataPlayer InitializeData CPT_TEAM_UB_RS_TACTICS_LOAD serialTeam : ", packet.m_stTacticsTeam.m_serialTeam, " TacticsTeam.m_vecTacticsPlayer.Length() : ", packet.m_stTacticsTeam.m_vecTacticsPlayer.Length(), " DicPlayerInfo.Count : ", this.DicPlayerInfo.Count }));
            foreach (KeyValuePair<long, T_stPlayerInfo> pair in this.DicPlayerInfo)
            {
                appLog.Log(string.Concat(new object[] { "어디로갓지 DicPlayerInfo !! m_serialPlayer : ", pair.Value.m_stPlayerInfoBasic.m_serialPlayer, " name : ", pair.Value.m_stPlayerInfoBasic.m_strPlayerName }));
            }
            this.TacticsTeam = packet.m_stTacticsTeam;
            // The clone is taken before the loop below rewrites placeholder serials in
            // TacticsTeam.
            this.TacticsTeamOriginal = UIDefineInfo.CloneTacticsTeam(this.TacticsTeam);
            for (int i = 0; i < this.TacticsTeam.m_vecTacticsPlayer.Length(); i++)
            {
                T_stTacticsPlayer player = (T_stTacticsPlayer) this.TacticsTeam.m_vecTacticsPlayer[i];
                appLog.Log(string.Concat(new object[] { player.m_serialPlayer, " ", this.DicPlayerInfo.ContainsKey(player.m_serialPlayer), " ", player.m_eLocation }));
                if ((0L < player.m_serialPlayer) && this.DicPlayerInfo.ContainsKey(player.m_serialPlayer))
                {
                    // The map holds the same object as the vector entry, so later edits made
                    // through the map also change TacticsTeam.
                    if (!this.m_dicPlayerTactics.ContainsKey(player.m_serialPlayer))
                    {
                        this.m_dicPlayerTactics.Add(player.m_serialPlayer, player);
                    }
                    else
                    {
                        this.m_dicPlayerTactics[player.m_serialPlayer] = player;
                    }
                }
                else if (-1L >= player.m_serialPlayer)
                {
                    player.m_serialPlayer = -1L * (((int) player.m_eLocation) + 1);
                    T_stPlayerInfo placeholderInfo = new T_stPlayerInfo();
                    placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer = player.m_serialPlayer;
                    placeholderInfo.m_stPlayerInfoBasic.m_eLocationPlayer = player.m_eLocation;
                    placeholderInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
                    if (!this.DicPlayerInfo.ContainsKey(placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer))
                    {
                        this.DicPlayerInfo.Add(placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer, placeholderInfo);
                    }
                    else
                    {
                        this.DicPlayerInfo[placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer] = placeholderInfo;
                    }
                    if (!this.m_dicPlayerTactics.ContainsKey(placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer))
                    {
                        this.m_dicPlayerTactics.Add(placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer, player);
                    }
                    else
                    {
                        this.m_dicPlayerTactics[placeholderInfo.m_stPlayerInfoBasic.m_serialPlayer] = player;
                    }
                }
            }
            // Every roll value gets an empty entry if it has none, so the map has a key for every
            // roll even when the packet lists only some. TacticsTeamCompare later counts only
            // entries that hold serials.
            for (ePlayerTacticsRoll roll = ePlayerTacticsRoll.PLAYER_ROLL_START; roll < ePlayerTacticsRoll.PLAYER_ROLL_END; roll++)
            {
                T_stTacticsPlayerRoll value = new T_stTacticsPlayerRoll();
                value.m_ePlayerTacticsRoll = roll;
                if (!this.m_dicTacticsPlayerRoll.ContainsKey(roll))
                {
                    this.m_dicTacticsPlayerRoll.Add(roll, value);
                }
            }
            // Rolls sent in the packet replace those defaults.
            for (int j = 0; j < this.TacticsTeam.m_vecTacticsPlayerRoll.Length(); j++)
            {
                T_stTacticsPlayerRoll teamRoll = (T_stTacticsPlayerRoll) this.TacticsTeam.m_vecTacticsPlayerRoll[j];
                this.m_dicTacticsPlayerRoll[teamRoll.m_ePlayerTacticsRoll] = teamRoll;
            }
        }

        /// <summary>
        /// Swaps which serial owns each tactics entry: the entry that was under a now carries b,
        /// and the reverse. A serial with no entry, such as an unplaced player, gets a fresh
        /// LOC_NONE entry with serial 0. So swapping placed player 101 with unplaced 202 leaves key
        /// 202 at 101's old location and no key 101. Passing the same serial twice leaves the map
        /// as it was. Entries are changed in place, which also changes them in
        /// TacticsTeam.m_vecTacticsPlayer.
        /// </summary>
        public void PlayerTacticsSwap(long a, long b)
        {
            T_stTacticsPlayer playerA;
            T_stTacticsPlayer playerB;
            if (!this.m_dicPlayerTactics.ContainsKey(a))
            {
                playerA = new T_stTacticsPlayer();
                playerA.m_eLocation = eLocationPlayer.LOC_NONE;
                playerA.m_serialPlayer = 0L;
                playerA.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
            }
            else
            {
                playerA = this.m_dicPlayerTactics[a];
                this.m_dicPlayerTactics.Remove(a);
            }
            if (!this.m_dicPlayerTactics.ContainsKey(b))
            {
                playerB = new T_stTacticsPlayer();
                playerB.m_eLocation = eLocationPlayer.LOC_NONE;
                playerB.m_serialPlayer = 0L;
                playerB.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
            }
            else
            {
                playerB = this.m_dicPlayerTactics[b];
                this.m_dicPlayerTactics.Remove(b);
            }
            playerA.m_serialPlayer = b;
            playerB.m_serialPlayer = a;
            // Only entries with a real location go back into the map, so a fresh LOC_NONE entry is
            // dropped.
            if (playerA.m_eLocation != eLocationPlayer.LOC_NONE)
            {
                this.m_dicPlayerTactics.Add(playerA.m_serialPlayer, playerA);
            }
            if (playerB.m_eLocation != eLocationPlayer.LOC_NONE)
            {
                this.m_dicPlayerTactics.Add(playerB.m_serialPlayer, playerB);
            }
        }

        /// <summary>
        /// Lowers the shared static counter by one. From the start value of 0, GetTemp then returns
        /// -1, then -2 after the next call, for every instance.
        /// </summary>
        public void SetTemp()
        {
            n64Temp -= 1L;
        }

        /// <summary>
        /// Returns true only when the current team equals the copy taken at load. It checks the
        /// team index, the team serial and the six team detail bytes; then, slot by slot in vector
        /// order, each player's location, serial and nine detail bytes; and finally the roll lists.
        /// The same players in a different vector order count as a change.
        /// </summary>
        public bool TacticsTeamCompare()
        {
            if (this.TacticsTeamOriginal.m_indexTactics != this.TacticsTeam.m_indexTactics)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_serialTeam != this.TacticsTeam.m_serialTeam)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_stTacticsTeamDetail.byDefenceLine != this.TacticsTeam.m_stTacticsTeamDetail.byDefenceLine)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_stTacticsTeamDetail.byOffsideTrap != this.TacticsTeam.m_stTacticsTeamDetail.byOffsideTrap)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_stTacticsTeamDetail.byPassDirection != this.TacticsTeam.m_stTacticsTeamDetail.byPassDirection)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_stTacticsTeamDetail.byTempo != this.TacticsTeam.m_stTacticsTeamDetail.byTempo)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_stTacticsTeamDetail.byWasteTime != this.TacticsTeam.m_stTacticsTeamDetail.byWasteTime)
            {
                return false;
            }
            if (this.TacticsTeamOriginal.m_stTacticsTeamDetail.byWidth != this.TacticsTeam.m_stTacticsTeamDetail.byWidth)
            {
                return false;
            }
            // Equal lengths are checked first so the index loop can read both vectors at the same
            // index.
            if (this.TacticsTeamOriginal.m_vecTacticsPlayer.Length() != this.TacticsTeam.m_vecTacticsPlayer.Length())
            {
                return false;
            }
            for (int i = 0; i < this.TacticsTeamOriginal.m_vecTacticsPlayer.Length(); i++)
            {
                T_stTacticsPlayer originalPlayer = (T_stTacticsPlayer) this.TacticsTeamOriginal.m_vecTacticsPlayer[i];
                T_stTacticsPlayer currentPlayer = (T_stTacticsPlayer) this.TacticsTeam.m_vecTacticsPlayer[i];
                if (originalPlayer.m_eLocation != currentPlayer.m_eLocation)
                {
                    return false;
                }
                if (originalPlayer.m_serialPlayer != currentPlayer.m_serialPlayer)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byCross != currentPlayer.m_stPlayerTacticsDetail.byCross)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byDefenceType != currentPlayer.m_stPlayerTacticsDetail.byDefenceType)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byDribble != currentPlayer.m_stPlayerTacticsDetail.byDribble)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byLongShot != currentPlayer.m_stPlayerTacticsDetail.byLongShot)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byMarkingDistance != currentPlayer.m_stPlayerTacticsDetail.byMarkingDistance)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byOverlapping != currentPlayer.m_stPlayerTacticsDetail.byOverlapping)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byPassType != currentPlayer.m_stPlayerTacticsDetail.byPassType)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byPressure != currentPlayer.m_stPlayerTacticsDetail.byPressure)
                {
                    return false;
                }
                if (originalPlayer.m_stPlayerTacticsDetail.byThroughPass != currentPlayer.m_stPlayerTacticsDetail.byThroughPass)
                {
                    return false;
                }
            }
            // Default empty entries added on load are left out of the count. For example, an
            // original with 2 rolls matches a map of 5 entries where only 2 hold serials.
            int nDicCount = 0;
            foreach (KeyValuePair<ePlayerTacticsRoll, T_stTacticsPlayerRoll> pair in this.m_dicTacticsPlayerRoll)
            {
                if (pair.Value.m_vecSerialPlayers.Length() != 0)
                {
                    nDicCount++;
                }
            }
            appLog.LogWarning(string.Concat(new object[] { "TacticsTeamOriginal.m_vecTacticsPlayerRoll.Length() : ", this.TacticsTeamOriginal.m_vecTacticsPlayerRoll.Length(), " m_dicTacticsPlayerRoll.Count : ", this.m_dicTacticsPlayerRoll.Count, " nDicCount : ", nDicCount, " TacticsTeam.m_vecTacticsPlayerRoll.Length() : ", this.TacticsTeam.m_vecTacticsPlayerRoll.Length() }));
            if (this.TacticsTeamOriginal.m_vecTacticsPlayerRoll.Length() != nDicCount)
            {
                appLog.LogWarning("TacticsTeamOriginal.m_vecTacticsPlayerRoll.Length() is different");
                return false;
            }
            // Each original roll must exist in the map with the same serials in the same order.
            for (int j = 0; j < this.TacticsTeamOriginal.m_vecTacticsPlayerRoll.Length(); j++)
            {
                T_stTacticsPlayerRoll originalRoll = (T_stTacticsPlayerRoll) this.TacticsTeamOriginal.m_vecTacticsPlayerRoll[j];
                T_stTacticsPlayerRoll currentRoll = null;
                if (!this.m_dicTacticsPlayerRoll.TryGetValue(originalRoll.m_ePlayerTacticsRoll, out currentRoll))
                {
                    appLog.LogWarning("currData is null");
                    return false;
                }
                if (originalRoll.m_vecSerialPlayers.Length() != currentRoll.m_vecSerialPlayers.Length())
                {
                    appLog.LogWarning("m_vecSerialPlayers.Length() is different");
                    return false;
                }
                for (int k = 0; k < originalRoll.m_vecSerialPlayers.Length(); k++)
                {
                    if ((long) originalRoll.m_vecSerialPlayers[k] != (long) currentRoll.m_vecSerialPlayers[k])
                    {
                        appLog.LogWarning("PLAYERSERIAL is different");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the store on every access from appUIMgr's flag, so flipping the flag between calls
        /// reads and writes the other map. The setter replaces only the map of the current mode.
        /// </summary>
        public Dictionary<long, T_stPlayerInfo> DicPlayerInfo
        {
            get
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    return this.m_dicWncPlayerInfo;
                }
                return this.m_dicPlayerInfo;
            }
            set
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    this.m_dicWncPlayerInfo = value;
                }
                else
                {
                    this.m_dicPlayerInfo = value;
                }
            }
        }

        /// <summary>
        /// Uses the same flag rule as DicPlayerInfo, for ability data.
        /// </summary>
        public Dictionary<long, T_stPlayerAbilityExpand> DicPlayerAbilityInfo
        {
            get
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    return this.m_dicWncPlayerAbilityInfo;
                }
                return this.m_dicPlayerAbilityInfo;
            }
            set
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    this.m_dicWncPlayerAbilityInfo = value;
                }
                else
                {
                    this.m_dicPlayerAbilityInfo = value;
                }
            }
        }

        /// <summary>
        /// Uses the same flag rule. The tactics overload of InitializeData assigns it, and
        /// PlayerTacticsSwap changes its player entries in place.
        /// </summary>
        public T_stTacticsTeam TacticsTeam
        {
            get
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    return this.m_WncTacticsTeam;
                }
                return this.m_TacticsTeam;
            }
            set
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    this.m_WncTacticsTeam = value;
                }
                else
                {
                    this.m_TacticsTeam = value;
                }
            }
        }

        /// <summary>
        /// Uses the same flag rule. Holds the clone taken at load, which both compare methods treat
        /// as the baseline.
        /// </summary>
        public T_stTacticsTeam TacticsTeamOriginal
        {
            get
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    return this.m_WncTacticsTeamOriginal;
                }
                return this.m_TacticsTeamOriginal;
            }
            set
            {
                if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
                {
                    this.m_WncTacticsTeamOriginal = value;
                }
                else
                {
                    this.m_TacticsTeamOriginal = value;
                }
            }
        }
    }
}
