/*
 * Holds the client-side state for the WorldTour single-tour mode. It turns the difficulty, league
 * and team tables into lookup lists and map-balloon positions. It answers unlock, rank, point and
 * reward queries against the last info packet from the lobby server, and it sends and handles that
 * mode's packets. MakeTableData must run first, because the league-per-difficulty dictionary and
 * the team list it fills feed the unlock and point queries. Teams are addressed by a combined
 * index, difficulty × 10000 + league × 100 + team, which GetIndexTeamIndexData splits and
 * rebuilds. Opening the screen is a two-step chain: the info response stores m_recvInfoPacket and
 * requests next-match data, and the next-match response attaches the UI once both flags are set;
 * later responses patch the stored packets in place.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;



using System.Media;

using System.Security.Cryptography;
using utilCommon;
using dataCommon;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;

/// <summary>
/// Reached through utilSingleTon&lt;WorldTourDataMgr&gt;.Instance; several methods read the lists
/// through that shared instance rather than through this, so they see the singleton's data.
/// </summary>
public class WorldTourDataMgr : utilSingleTon<WorldTourDataMgr>
{
    /// <summary>
    /// Rows of the difficulty table in link order, unfiltered; refilled on every MakeTableData
    /// call.
    /// </summary>
    public List<IBaseData> m_listDifficulty = new List<IBaseData>();
    /// <summary>
    /// Only league rows whose m_byIsService is non-zero; rows with 0 are skipped while filling.
    /// </summary>
    public List<IBaseData> m_listLeague     = new List<IBaseData>();
    /// <summary>
    /// Every team row, unfiltered; GetListLeagueTeam and GetLeagueTeam search this list and
    /// MakeBalloonInfo walks it, so it has to be filled before those run.
    /// </summary>
    public List<IBaseData> m_listTeam       = new List<IBaseData>();

    /// <summary>
    /// Maps each difficulty level to the in-service leagues that list it among their difficulty
    /// options; a league listing several levels appears under each of them. Built once by
    /// MakeDifficultyData.
    /// </summary>
    public Dictionary<WorldTourUI.LevelType, List<IBaseData>> m_DicDifficulty = new Dictionary<WorldTourUI.LevelType, List<IBaseData>>();
    /// <summary>
    /// Balloon data for in-service leagues with index 1 to 4, keyed by league index.
    /// </summary>
    public Dictionary<ushort, S_WorldTourBalloon> m_DicLeagueBallonInfo       = new Dictionary<ushort, S_WorldTourBalloon>();
    /// <summary>
    /// Balloon data per team keyed by league × 100 + team, so the difficulty part of the combined
    /// index is not part of the key.
    /// </summary>
    public Dictionary<ushort, S_WorldTourBalloon> m_DicTeamBallonInfo         = new Dictionary<ushort, S_WorldTourBalloon>();

    /// <summary>
    /// Inventory item index of the ticket that the item-charge request, the match response and the
    /// use-item response look for.
    /// </summary>
    public readonly ushort m_con_usTicketItemPartChargeIndex = 2001;
    public readonly ushort m_con_usTicketItemFullChargeIndex = 2002;
    public readonly float m_con_fMapX = 21f;
    public readonly float m_con_fMapY = 185f;

    /// <summary>
    /// Supplies the current selection to GetCurrentIndex; several response handlers call into it
    /// without a null check, so it has to be set before those packets arrive.
    /// </summary>
    public WorldTourUI m_pWorldTourUI                             = null;
    /// <summary>
    /// Last successful info response; play records, team info and the daily ticket count are read
    /// from it and edited in place by later handlers.
    /// </summary>
    public CPT_MATCH_UB_RS_INFO_SINGLE_TOUR m_recvInfoPacket      = null;
    public CPT_TEAM_UB_RS_TEAMINFO_OTHER m_recvTourTeamInfoPacket = null;
    public CPT_MATCH_UB_RS_NEXTMATCH m_recvTourMatchInfoPacket    = null;

    /// <summary>
    /// Set when the info response succeeds; ShowWorldTourUI needs both this flag and
    /// m_bWorldTourMatchInfo.
    /// </summary>
    public bool m_bWorldTourInfo                                  = false;
    public bool m_bWorldTourMatchInfo                             = false;
    /// <summary>
    /// Cleared when a player-list request is sent and by ClearData.
    /// </summary>
    public bool m_bWorldTourPlayerList                            = false;
    public bool m_bWorldTourToTactics                             = false;
    public int m_iUseItemIndex                                    = 0;

    /// <summary>
    /// Multiplier for the difficulty part of the combined team index; together with
    /// m_con_usLeagueIndex it packs difficulty 2, league 3, team 5 into 20305.
    /// </summary>
    private const ushort m_con_usDifficultyIndex                  = 10000;
    /// <summary>
    /// Multiplier for the league part; team numbers below 100 and league numbers below 100 keep the
    /// packing reversible.
    /// </summary>
    private const ushort m_con_usLeagueIndex                      = 100;

    public WorldTourDataMgr()
    {

    }

    /// <summary>
    /// Rebuilds the three table lists, then the per-difficulty league map and the balloon
    /// positions. The team list has to be filled before MakeBalloonInfo, which walks it.
    /// </summary>
    public void MakeTableData()
    {
        m_listDifficulty.Clear();
        appLog.LogWarning("hdSingleTourDifficulty List ================================================");
        // Rows are walked in link order, and that same order decides which entry wins in the later
        // first-match searches.
        var linkedDifficultyTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_SingleTour_Difficulty);
        // The typed foreach casts each linked row, so a row of another type throws
        // InvalidCastException.
        foreach (hdSingleTourDifficulty hdData in linkedDifficultyTable.GetLinked())
        {
            m_listDifficulty.Add(hdData);
        }

        appLog.LogWarning("hdSingleTourLeague List ================================================");
        m_listLeague.Clear();
        var linkedLeagueTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_SingleTour_League);
        foreach (hdSingleTourLeague hdData in linkedLeagueTable.GetLinked())
        {
            // Out-of-service leagues are left out here, and the other readers of the league table
            // in this class skip them the same way.
            if (0 == hdData.m_byIsService)
                continue;

            m_listLeague.Add(hdData);
        }

        appLog.LogWarning("hdSingleTourTeam List ================================================");
        m_listTeam.Clear();
        var linkedTeamTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_SingleTour_Team);
        foreach (hdSingleTourTeam hdData in linkedTeamTable.GetLinked())
        {
            m_listTeam.Add(hdData);
        }
        

        // MakeDifficultyData does nothing once its dictionary has content, so only the first call
        // builds it; MakeBalloonInfo clears and rebuilds on every call.
        this.MakeDifficultyData();
        this.MakeBalloonInfo();

        return;
    }

    private void MakeDifficultyData()
    {
        // Guard: the map is built only once, so a later MakeTableData over changed tables keeps
        // the first result.
        if (0 < this.m_DicDifficulty.Count)
            return;

        this.m_DicDifficulty.Clear();
        var linkedTable = theManagerBaseData.Instance.GetTableData( TTYPE.eData_SingleTour_League );
        foreach (hdSingleTourLeague hdData in linkedTable.GetLinked()) {
            if( 0 == hdData.m_byIsService )
                continue;

            // Each positive entry of the league's difficulty option vector is taken as a level
            // value, and zero or negative entries are skipped. A league with options 1 and 3 is
            // appended to both the level-1 and the level-3 list.
            for ( int nIndex = 0; nIndex < hdData.m_vecDifficulyOption.Length(); ++nIndex ) { 
                if( 0 >= (int)hdData.m_vecDifficulyOption[nIndex] )
                    continue;

                WorldTourUI.LevelType eLevelType = (WorldTourUI.LevelType)(int)hdData.m_vecDifficulyOption[nIndex];
                List<IBaseData> listLeague = null;
                // Creates the list the first time a level is seen, so leagues accumulate under it
                // in table order.
                if( !this.m_DicDifficulty.TryGetValue( eLevelType, out listLeague ) ) {
                    listLeague = new List<IBaseData>();
                    this.m_DicDifficulty.Add( eLevelType, listLeague );
                }

                listLeague.Add( hdData );
            }
        }
        return;
    }

    /// <summary>
    /// Fills both balloon dictionaries: league balloons come from a fixed switch over league
    /// indices, and team balloons come from m_listTeam through MakeBalloonTourTeamInfo.
    /// </summary>
    private void MakeBalloonInfo()
    {
        // Cleared first because Dictionary.Add throws on a duplicate key if this runs a second
        // time.
        this.m_DicLeagueBallonInfo.Clear();
        var linkedTable = theManagerBaseData.Instance.GetTableData( TTYPE.eData_SingleTour_League );
        foreach( hdSingleTourLeague hdData in linkedTable.GetLinked() ) {
            if( 0 == hdData.m_byIsService )
                continue;

            // Only league indices 1 to 4 get a balloon; other in-service leagues have no entry,
            // and a plain indexer lookup for them would throw KeyNotFoundException.
            switch( hdData.GetIndex() ) {
              case 1:
                this.m_DicLeagueBallonInfo.Add( hdData.GetIndex(), new S_WorldTourBalloon( new Vector2( 356f, -157f ), true, 0.0f, 50f ) );
                break;
              case 2:
                this.m_DicLeagueBallonInfo.Add( hdData.GetIndex(), new S_WorldTourBalloon( new Vector2( 220.0f, -176.0f ), true, 0.0f, 50f ) );
                break;
              case 3:
                this.m_DicLeagueBallonInfo.Add( hdData.GetIndex(), new S_WorldTourBalloon( new Vector2( 4.0f, -457.0f ), true, 100f, 50f ) );
                break;
              case 4:
                this.m_DicLeagueBallonInfo.Add( hdData.GetIndex(), new S_WorldTourBalloon( new Vector2( 483f, -518f ), true, -75f, 50f ) );
                break;
            }
        }
        

        // Team balloons depend on m_listTeam, which MakeTableData fills before calling here.
        this.m_DicTeamBallonInfo.Clear();
        foreach( hdSingleTourTeam hdData in this.m_listTeam ) {
            this.MakeBalloonTourTeamInfo( hdData );
        }        
        appLog.LogWarning("m_DicTeamBallonInfo.Count : " + this.m_DicTeamBallonInfo.Count);
        return;
    }

    /// <summary>
    /// Splits the team's combined index, keys it by league × 100 + team, and stores a position only
    /// if the key is new. For example, 10203 and 20203 both map to key 203, and the first of them
    /// in m_listTeam keeps the entry.
    /// </summary>
    private void MakeBalloonTourTeamInfo( hdSingleTourTeam pData ) {
        ushort usDifficultyIndex = 0;
        ushort usLeagueIndex = 0;
        ushort usTeamIndex = 0;

        this.GetIndexTeamIndexData( pData, out usDifficultyIndex, out usLeagueIndex, out usTeamIndex );

        ushort usLeagueTeamIndex = (ushort)((usLeagueIndex * m_con_usLeagueIndex) + usTeamIndex);

        S_WorldTourBalloon pInfo;
        if( !this.m_DicTeamBallonInfo.TryGetValue( usLeagueTeamIndex, out pInfo ) ) {
            pInfo = GetVecTourTeamLocation( usLeagueIndex, usTeamIndex );
            this.m_DicTeamBallonInfo.Add( usLeagueTeamIndex, pInfo );
        }
        return;
    }

    /// <summary>
    /// Returns the fixed map balloon for a league/team pair. Any pair without a case, including a
    /// known league with an unknown team, falls out of the switch to the zero-position default at
    /// the end.
    /// </summary>
    private S_WorldTourBalloon GetVecTourTeamLocation(ushort usLeagueIndex, ushort usTeamIndex)
    {
        switch (usLeagueIndex)
        {
            case 1: //팀 ~팀4 C
                {
                    switch (usTeamIndex)
                    {
                        case 1:
                            return new S_WorldTourBalloon(new Vector2(356.0f, -157.0f), true, 0f);
                        case 2:
                            return new S_WorldTourBalloon(new Vector2(388.0f, -331.0f), true , 0f);
                        case 3:
                            return new S_WorldTourBalloon(new Vector2(193.0f, -404.0f), true , 0f);
                        case 4:
                            return new S_WorldTourBalloon(new Vector2(278.0f, -155.0f), true , 0f);
                    }
                }
                break;
            case 2: //팀 ~팀7 D
                {
                    switch (usTeamIndex)
                    {
                        case 1:
                            return new S_WorldTourBalloon(new Vector2(220.0f, -176.0f), true , 0f, 60f);
                        case 2:
                            return new S_WorldTourBalloon(new Vector2(397.0f, -394.0f), true , 0f);
                        case 3:
                            return new S_WorldTourBalloon(new Vector2(229.0f, -135.0f), false , 0f, 35f);
                        case 4:
                            return new S_WorldTourBalloon(new Vector2(413.0f, -353.0f), false , 0f, 80f);
                        case 5:
                            return new S_WorldTourBalloon(new Vector2(61.0f, -323.0f), true , 100f);
                        case 6:
                            return new S_WorldTourBalloon(new Vector2(229.0f, -135.0f), true , 0f, 30f);
                        case 7:
                            return new S_WorldTourBalloon(new Vector2(193.0f, -439.0f), true , 0f);
                    }
                }
                break;
            case 3: //팀 ~팀7 E
                {
                    switch (usTeamIndex)
                    {
                        case 1:
                            return new S_WorldTourBalloon(new Vector2(4.0f, -457.0f), true , 105f);
                        case 2:
                            return new S_WorldTourBalloon(new Vector2(350.0f, -157.0f), true , 0f);
                        case 3:
                            return new S_WorldTourBalloon(new Vector2(349.0f, -350.0f), true , 0f);
                        case 4:
                            return new S_WorldTourBalloon(new Vector2(330.0f, -323.0f), false , 0f, 90f);
                        case 5:
                            return new S_WorldTourBalloon(new Vector2(4.0f, -457.0f), true , 105f);
                        case 6:
                            return new S_WorldTourBalloon(new Vector2(40.0f, -374.0f), true , 65f);
                        case 7:
                            return new S_WorldTourBalloon(new Vector2(303.0f, -243.0f), true , 0f);
                    }
                }
                break;
            case 4: //팀 ~팀10 F
                {
                    switch (usTeamIndex)
                    {
                        case 1:
                            return new S_WorldTourBalloon(new Vector2(483.0f, -518.0f), true, -70f);
                        case 2:
                            return new S_WorldTourBalloon(new Vector2(437f, -339f), true, 0f);
                        case 3:
                            return new S_WorldTourBalloon(new Vector2(463.0f, -410.0f), true, 0f, 25f);
                        case 4:
                            return new S_WorldTourBalloon(new Vector2(463.0f, -309.0f), true, 0f, 80f);
                        case 5:
                            return new S_WorldTourBalloon(new Vector2(498.0f, -446.0f), false, -70f, 30f);
                        case 6:
                            return new S_WorldTourBalloon(new Vector2(447.0f, -365.0f), true, 0f);
                        case 7:
                            return new S_WorldTourBalloon(new Vector2(416.0f, -323.0f), true, 0f, 80f);
                        case 8:
                            return new S_WorldTourBalloon(new Vector2(463.0f, -410.0f), true, 0f, 35f);
                        case 9:
                            return new S_WorldTourBalloon(new Vector2(416.0f, -323.0f), false, 0f, 120f);
                        case 10:
                            return new S_WorldTourBalloon(new Vector2(388.0f, -331.0f), true, 0, 50f);
                    }
                }
                break;
        }

        return new S_WorldTourBalloon(Vector2.zero, true, 0f);
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////////////
    /// Data
    /////////////////////////////////////////////////////////////////////////////////////////////////////////
    public void ClearData()
    {
        // Resets only the four progress flags; the stored packets stay, so queries keep seeing the
        // previous data until new responses replace it.
        m_bWorldTourInfo = false;
        m_bWorldTourMatchInfo = false;
        m_bWorldTourPlayerList = false;
        m_bWorldTourToTactics = false;
    }

    public void ShowWorldTourUI()
    {
        // The prefab is attached only after both the info and the next-match responses have
        // succeeded; the next-match handler calls this.
        if (m_bWorldTourInfo && m_bWorldTourMatchInfo)
        {
            utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/09_WorldTour/pfb_WorldTour");
        }
    }

    /// <summary>
    /// Convenience overload that decodes the team row's combined index.
    /// </summary>
    public void GetIndexTeamIndexData(hdSingleTourTeam hdTeamData, out ushort usDifficulty, out ushort usLeagueIndex, out ushort usTeamIndex) {
        this.GetIndexTeamIndexData(hdTeamData.m_nLeagueTeamIndex, out usDifficulty, out usLeagueIndex, out usTeamIndex);
    }
    /// <summary>
    /// Splits a combined index by integer division: 10203 gives difficulty 1 (10203 / 10000) with
    /// remainder 203, then league 2 (203 / 100) and team 3. The value is narrowed to ushort first,
    /// so only combined indices up to 65535 decode as written.
    /// </summary>
    public void GetIndexTeamIndexData(int nLeagueTeamIndex, out ushort usDifficulty, out ushort usLeagueIndex, out ushort usTeamIndex) {
        ushort usData = (ushort)nLeagueTeamIndex;
        ushort usTemp = (ushort)(usData / m_con_usDifficultyIndex);
        usData -= (ushort)(usTemp * m_con_usDifficultyIndex);

        usDifficulty = usTemp;


        usTemp = (ushort)(usData / m_con_usLeagueIndex);
        usData -= (ushort)(usTemp * m_con_usLeagueIndex);

        usLeagueIndex = usTemp;
        usTeamIndex = usData;
    }

    /// <summary>
    /// Inverse of the split: difficulty 1, league 2 and team 3 give 10203. It is computed in int,
    /// so no ushort narrowing happens here.
    /// </summary>
    public int GetIndexTeamIndexData(ushort usDifficulty, ushort usLeagueIndex, ushort usTeamIndex)
    {
        return (usDifficulty * m_con_usDifficultyIndex) + (usLeagueIndex * m_con_usLeagueIndex) + (usTeamIndex);
    }

    /// <summary>
    /// All three outputs are 0 when no UI is registered; otherwise the difficulty is the UI's level
    /// enum value and the league and team are its selected indices.
    /// </summary>
    public void GetCurrentIndex(out ushort usDifficultyIndex, out ushort usLeagueIndex, out ushort usTeamIndex)
    {
        usDifficultyIndex = 0;
        usLeagueIndex = 0;
        usTeamIndex = 0;

        if (null == m_pWorldTourUI)
            return;

        usDifficultyIndex = (ushort)m_pWorldTourUI.m_eLevelType;
        usLeagueIndex = m_pWorldTourUI.m_usSelectLeagueIndex;
        usTeamIndex = m_pWorldTourUI.m_usSelectTeamIndex;
    }

    /// <summary>
    /// Returns a new list, never null and possibly empty, of team rows from the shared instance's
    /// m_listTeam whose decoded difficulty and league match, in list order.
    /// </summary>
    public List<IBaseData> GetListLeagueTeam( ushort usDifficultyIndex, ushort usLeagueIndex )
    {
        List<IBaseData> listData = new List<IBaseData>();
        foreach (hdSingleTourTeam hdTeamData in utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_listTeam)
        {
            ushort usTempDifficultyIndex = (ushort)hdTeamData.m_nLeagueTeamIndex;
            ushort usTempLeagueIndex;
            ushort usTempTeamIndex;
            // The out call overwrites the value assigned above, so the difficulty compared below
            // is the decoded one.
            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData(hdTeamData, out usTempDifficultyIndex, out usTempLeagueIndex, out usTempTeamIndex);
            if (usDifficultyIndex != usTempDifficultyIndex)
                continue;

            if (usLeagueIndex != usTempLeagueIndex)
                continue;

            listData.Add(hdTeamData);
        }

        return listData;
    }

    /// <summary>
    /// Linear search that returns the first team row matching all three parts, or null.
    /// </summary>
    public hdSingleTourTeam GetLeagueTeam( ushort usDifficultyIndex, ushort usLeagueIndex, ushort usTeamIndex )
    {
        foreach( hdSingleTourTeam hdTeamData in utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_listTeam ) {
            ushort usTempDifficultyIndex;
            ushort usTempLeagueIndex;
            ushort usTempTeamIndex;
            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData( hdTeamData, out usTempDifficultyIndex, out usTempLeagueIndex, out usTempTeamIndex );
            if( usDifficultyIndex != usTempDifficultyIndex )
                continue;

            if( usLeagueIndex != usTempLeagueIndex )
                continue;

            if( usTeamIndex != usTempTeamIndex )
                continue;

            return hdTeamData;
        }
        return null;
    }

    /// <summary>
    /// Collects every tactics-player row with the given deck number, converts its license-player
    /// index into a player info and applies the difficulty adjustment. A deck number with no rows
    /// yields an empty list.
    /// </summary>
    public List<T_stPlayerInfo> GetListTourTeamPlayers( WorldTourUI.LevelType eLevelType, int nPlayerDeckNum  )
    {
        List<T_stPlayerInfo> listInfo = new List<T_stPlayerInfo>();
        var linkedTable = theManagerBaseData.Instance.GetTableData( TTYPE.eData_Tactics_Player );
        foreach( hdTactcis_Player hdTactics in linkedTable.GetLinked() ) {
            if( hdTactics.m_nPlayerDeckNum != nPlayerDeckNum )
                continue;

            hdLicensePlayer hdLicensePlayerData = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_Tactics_Player, hdTactics.m_indexLicensePlayer );
            T_stPlayerInfo pPlayerInfo = UIDefineInfo.GetLicensePlayerTableDataToStructure( hdTactics.m_indexLicensePlayer );
            listInfo.Add( this.SetPlayerInfoFromLevel( eLevelType, pPlayerInfo ) );
        }
        return listInfo;
    }

    /// <summary>
    /// Returns the player info with abilities shifted by the difficulty row's deltas. The effect
    /// vector decides which of two layouts is used, and the average ability changes only in the
    /// first one.
    /// </summary>
    public T_stPlayerInfo SetPlayerInfoFromLevel(WorldTourUI.LevelType eLevelType, T_stPlayerInfo pPlayerInfo)
    {
        var hdData = (hdSingleTourDifficulty)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_SingleTour_Difficulty, (ushort)eLevelType );
        // Uniform layout: at least 31 effect entries with entry 24 equal to 1 mean the diff value
        // at position 24 is added to ability indices 0 to 29 and to the average. A diff of -5, for
        // example, lowers every listed ability by 5, clamped at 0.
        if (hdData.m_vecEffectAbility.Length() >= 31 && 1 == (int)hdData.m_vecEffectAbility[24])
        {
            int iValue = (int)hdData.m_vecEffectAbilityDiff[24];
            for (int i = 0; i < 30; ++i)
            {
                this.SetAbillityFromLevel(i, iValue, ref pPlayerInfo);
            }
            pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility += iValue;
        }
        else
        {
            // Mismatched vector lengths leave no way to pair entries, so the player is returned
            // unchanged.
            if (hdData.m_vecEffectAbility.Length() != hdData.m_vecEffectAbilityDiff.Length())
                return pPlayerInfo;

            // Paired layout: each effect entry names an ability index, and the diff entry at the
            // same position is its delta. Effects {3, 5} with diffs {2, -1} raise ability 3 by 2
            // and lower ability 5 by 1.
            for (int i = 0; i < hdData.m_vecEffectAbility.Length(); ++i)
            {
                int iIndex = (int)hdData.m_vecEffectAbility[i];
                int iValue = (int)hdData.m_vecEffectAbilityDiff[i];
                this.SetAbillityFromLevel(iIndex, iValue, ref pPlayerInfo);
            }
        }
        return pPlayerInfo;
    }

    /// <summary>
    /// Adds iValue to the ability named by iIndex and clamps a negative result to 0 before the byte
    /// store; an index with no case changes nothing.
    /// </summary>
    public void SetAbillityFromLevel(int iIndex, int iValue, ref T_stPlayerInfo pPlayerInfo)
    {
        switch ((eAbilPlayer)iIndex)
        {
            case eAbilPlayer.AB_START:      { int iNewAbil = pPlayerInfo.m_stAbility.ab_att_Pass + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_att_Pass                 = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_ATT_CROSS:  { int iNewAbil = pPlayerInfo.m_stAbility.ab_att_Cross + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_att_Cross               = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_ATT_SHOOT:  { int iNewAbil = pPlayerInfo.m_stAbility.ab_att_Shoot + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_att_Shoot               = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_ATT_OFFTHEBALL: { int iNewAbil = pPlayerInfo.m_stAbility.ab_att_OffTheBall + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_att_OffTheBall    = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_ATT_DRIBBLE:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_att_Dribble + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_att_Dribble    = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_ATT_TOUCH:      { int iNewAbil = pPlayerInfo.m_stAbility.ab_att_Touch + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_att_Touch = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_DEF_PRESSURE:   { int iNewAbil = pPlayerInfo.m_stAbility.ab_def_Pressure + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_def_Pressure      = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_DEF_MARKING:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_def_Marking + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_def_Marking       = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_DEF_POSITIONING:{ int iNewAbil = pPlayerInfo.m_stAbility.ab_def_Positioning + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_def_Positioning   = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_DEF_TACKLE:     { int iNewAbil = pPlayerInfo.m_stAbility.ab_def_Tackle + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_def_Tackle        = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_DEF_INTERCEPT:  { int iNewAbil = pPlayerInfo.m_stAbility.ab_def_Intercept + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_def_Intercept     = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_DEF_CONCENTRATION:{ int iNewAbil = pPlayerInfo.m_stAbility.ab_def_Concentration + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_def_Concentration = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_PHY_SPEED:      { int iNewAbil = pPlayerInfo.m_stAbility.ab_phy_Speed + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_phy_Speed         = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_PHY_ACCEL:      { int iNewAbil = pPlayerInfo.m_stAbility.ab_phy_Accel + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_phy_Accel         = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_PHY_AGILITY:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_phy_Agility + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_phy_Agility       = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_PHY_BALANCE:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_phy_Balance + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_phy_Balance       = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_PHY_STAMINA:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_phy_Stamina + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_phy_Stamina       = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_PHY_JUMP:       { int iNewAbil = pPlayerInfo.m_stAbility.ab_phy_Jump + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_phy_Jump          = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_MEN_CREATIVITY: { int iNewAbil = pPlayerInfo.m_stAbility.ab_men_Creativity + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_men_Creativity   = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_MEN_VISION:     { int iNewAbil = pPlayerInfo.m_stAbility.ab_men_Vision + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_men_Vision        = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_MEN_DETERMINATION:{ int iNewAbil = pPlayerInfo.m_stAbility.ab_men_Determination + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_men_Determination = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_MEN_DECISION:   { int iNewAbil = pPlayerInfo.m_stAbility.ab_men_Decision + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_men_Decision      = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_MEN_AGGRESSIVE: { int iNewAbil = pPlayerInfo.m_stAbility.ab_men_Aggressive + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_men_Aggressive     = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_MEN_INFLUENCE:  { int iNewAbil = pPlayerInfo.m_stAbility.ab_men_Influence + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_men_Influence      = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_GK_REFLEX:      { int iNewAbil = pPlayerInfo.m_stAbility.ab_gk_Reflex + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_gk_Reflex            = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_GK_COMMAND:     { int iNewAbil = pPlayerInfo.m_stAbility.ab_gk_Command + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_gk_Command           = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_GK_GOALKICK:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_gk_GoalKick + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_gk_GoalKick        = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_GK_ONEONONE:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_gk_OneOnOne + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_gk_OneOnOne         = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_GK_HANDLING:    { int iNewAbil = pPlayerInfo.m_stAbility.ab_gk_Handling + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_gk_Handling         = (byte)iNewAbil; } break;
            case eAbilPlayer.AB_GK_ARIALABILITY:{ int iNewAbil = pPlayerInfo.m_stAbility.ab_gk_ArialAbility + iValue; if (iNewAbil < 0) { iNewAbil = 0; } pPlayerInfo.m_stAbility.ab_gk_ArialAbility    = (byte)iNewAbil; } break;
        }
    }

    /// <summary>
    /// Mean of the adjusted average abilities of the deck's players. With no matching players both
    /// the sum and the count are zero, and the float division yields NaN.
    /// </summary>
    public float GetAverageAbillityTourTeamPlayers(WorldTourUI.LevelType eLevelType, int nPlayerDeckNum)
    {
        List<T_stPlayerInfo> listInfo = this.GetListTourTeamPlayers(eLevelType, nPlayerDeckNum);

        float fSum = 0;
        foreach (T_stPlayerInfo pPlayerInfo in listInfo)
        {
            fSum += pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        }
        return (fSum / listInfo.Count);
    }

    /// <summary>
    /// Overload that takes the deck number from the team row.
    /// </summary>
    public float GetAverageAbillityTourTeamPlayers(WorldTourUI.LevelType eLevelType, hdSingleTourTeam hdTourTeamData) {
        return this.GetAverageAbillityTourTeamPlayers( eLevelType, hdTourTeamData.m_nPlayerDeckNum );
    }

    /// <summary>
    /// Mean over the league's teams at this difficulty of each team's own average, so every team
    /// weighs the same regardless of squad size. A league with no teams gives 0/0, which is NaN.
    /// </summary>
    public float GetAverageAbillityTourLeaguePlayers(WorldTourUI.LevelType eLevelType, hdSingleTourLeague hdTourLeagueData)
    {
        List<IBaseData> listData = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetListLeagueTeam((ushort)eLevelType, hdTourLeagueData.GetIndex());

        float fSum = 0;
        foreach (hdSingleTourTeam hdTeamData in listData)
        {
            fSum += GetAverageAbillityTourTeamPlayers(eLevelType, hdTeamData);
        }
        return (fSum / listData.Count);
    }

    /// <summary>
    /// Maximum points for clearing every team of a difficulty: the point value of the rank-1 row
    /// times the number of teams across that difficulty's leagues. With rank 1 worth 3 and leagues
    /// of 4 and 7 teams, the result is 33. It returns 1 when the difficulty has no leagues, and 0
    /// when no rank-1 row exists.
    /// </summary>
    public int GetLeagueAllClearPoint(WorldTourUI.LevelType eLevelType)
    {
        var linkedTable = theManagerBaseData.Instance.GetTableData( TTYPE.eData_SingleTour_WinnerRank );
        int nPlayCount = 0;
        int nTeamCount = 0;
        foreach (hdSingleTourWinnerRank hdData in linkedTable.GetLinked())
        {
            // Only the first rank-1 row in table order counts.
            if (hdData.m_cRank == 1)
            {
                nPlayCount = hdData.m_byPoint;
                break;
            }
        }

        List<IBaseData> listLeague = null;
        if( !utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_DicDifficulty.TryGetValue(eLevelType, out listLeague) ) {
            return 1;
        }

        foreach (hdSingleTourLeague hdLeagueData in listLeague)
        {
            List<IBaseData> listTeamData = GetListLeagueTeam((ushort)eLevelType, hdLeagueData.GetIndex());

            if (null == listTeamData)
                continue;

            nTeamCount += listTeamData.Count;
        }
        return nTeamCount * nPlayCount;
    }

    /// <summary>
    /// Finds the winner-rank row whose inclusive score-difference range holds my score minus
    /// theirs; a 3–1 result gives a difference of 2. The first matching row in table order wins,
    /// and 0 means no row matched.
    /// </summary>
    public int GetRankFromScore(int iMyTeamScore, int iOtherTeamScore)
    {
        int iDifferenceFromScore = iMyTeamScore - iOtherTeamScore;
        var linkedTable = theManagerBaseData.Instance.GetTableData( TTYPE.eData_SingleTour_WinnerRank );
        foreach (hdSingleTourWinnerRank hdData in linkedTable.GetLinked())
        {
            if (iDifferenceFromScore >= hdData.m_nScore.boundaryMin && iDifferenceFromScore <= hdData.m_nScore.boundaryMax)
            {
                return hdData.m_cRank;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same range search as GetRankFromScore, but returns the row's point value, so a matched rank
    /// and its point always come from the same row.
    /// </summary>
    public int GetPointFromScore(int iMyTeamScore, int iOtherTeamScore)
    {
        int iDifferenceFromScore = iMyTeamScore - iOtherTeamScore;
        var linkedTable = theManagerBaseData.Instance.GetTableData( TTYPE.eData_SingleTour_WinnerRank );
        foreach (hdSingleTourWinnerRank hdData in linkedTable.GetLinked())
        {
            if (iDifferenceFromScore >= hdData.m_nScore.boundaryMin && iDifferenceFromScore <= hdData.m_nScore.boundaryMax)
            {
                return hdData.m_byPoint;
            }
        }
        return 0;
    }

    /// <summary>
    /// A difficulty counts as usable when at least one team in any of its leagues is unlocked; a
    /// level with no leagues is unusable.
    /// </summary>
    public bool GetCheckUsableDifficulty( WorldTourUI.LevelType eLevelType )
    {
        List<IBaseData> listLeague = null;
        if( !m_DicDifficulty.TryGetValue( eLevelType, out listLeague ) )
            return false;

        foreach (hdSingleTourLeague hdLeagueData in listLeague)
        {
            List<IBaseData> listTeamData = GetListLeagueTeam((ushort)eLevelType, hdLeagueData.GetIndex());
            
            foreach (hdSingleTourTeam hdTeamData in listTeamData)
            {
                if (GetCheckUnlockTeam(hdTeamData))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Sums the best points recorded so far for every team of the difficulty's leagues. Teams
    /// without a play record add nothing, and a level with no leagues returns 0.
    /// </summary>
    public int GetLeagueClearPoint(WorldTourUI.LevelType eLevelType)
    {
        int nPlayCount = 0;
        List<IBaseData> listLeague = null;
        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_DicDifficulty.TryGetValue( eLevelType, out listLeague );
        if (null == listLeague)
            return nPlayCount;

        foreach (hdSingleTourLeague hdLeagueData in listLeague)
        {
            List<IBaseData> listTeamData = GetListLeagueTeam((ushort)eLevelType, hdLeagueData.GetIndex());
            foreach (hdSingleTourTeam hdTeamData in listTeamData)
            {
                T_stSingleTourPlayTeamInfo pTeamInfo = GetPlayTeamInfo((ushort)hdTeamData.m_nLeagueTeamIndex);
                if (null == pTeamInfo)
                    continue;

               nPlayCount += pTeamInfo.m_nBestPoint;
            }
        }

        return nPlayCount;
    }

    /// <summary>
    /// Highest team index in the league with a best rank between 1 and 4, or 0 when no team is
    /// cleared. It reads m_recvInfoPacket directly, so the info response has to have arrived.
    /// </summary>
    public int GetClearTeamIndex( ushort usDifficulty, ushort usLeagueIndex )
    {
        int nCurrentIndex = 0;
        for( int i = 0; i < m_recvInfoPacket.m_PlayTeamInfo.Length(); ++i ) {
            T_stSingleTourPlayTeamInfo pPlayTeamInfo = ( T_stSingleTourPlayTeamInfo )m_recvInfoPacket.m_PlayTeamInfo[i];
            if( pPlayTeamInfo.m_nDifficultyOption != usDifficulty || pPlayTeamInfo.m_nLeagueIndex != usLeagueIndex )
                continue;

            // Same cleared rule as GetCheckUnlockTeam: rank 0 and anything above 4 count as not
            // cleared.
            bool bClear = 4 >= pPlayTeamInfo.m_nBestRank && 0 < pPlayTeamInfo.m_nBestRank;
            if( bClear && nCurrentIndex < pPlayTeamInfo.m_nTeamIndex ) {
                nCurrentIndex = pPlayTeamInfo.m_nTeamIndex;
            }
        }
        return nCurrentIndex;
    }

    /// <summary>
    /// A league is open when any of its teams is open, meaning the team either has no lift
    /// condition or the team named by its condition parameter has been cleared.
    /// </summary>
    public bool GetCheckUnlockLeague( WorldTourUI.LevelType eLevelType, ushort usLeagueIndex )
    {
        List<IBaseData> listData = this.GetListLeagueTeam( ( ushort )eLevelType, usLeagueIndex );
        if( null == listData )
            return false;

        foreach( hdSingleTourTeam hdTeamData in listData ) {
            ushort usTempDifficulty;
            ushort usTempLeagueIndex;
            ushort usTempTeamIndex;
            this.GetIndexTeamIndexData( hdTeamData, out usTempDifficulty, out usTempLeagueIndex, out usTempTeamIndex );

            if( usLeagueIndex != usTempLeagueIndex )
                continue;

            if( 0 == hdTeamData.m_byLiftConditionTeam )
                return true;

            if( this.GetCheckUnlockTeam( hdTeamData.m_nConditionParam1 ) )
                return true;
        }
        return false;
    }

    /// <summary>
    /// Looks in the play records for a cleared entry (best rank 1 to 4) whose combined index equals
    /// the given one; returns false when no info packet is stored.
    /// </summary>
    public bool GetCheckUnlockTeam( int iDifficultyLeagueTeamIndex )
    {
        if( null == m_recvInfoPacket )
            return false;

        for( int i = 0; i < m_recvInfoPacket.m_PlayTeamInfo.Length(); ++i ) {
            T_stSingleTourPlayTeamInfo pPlayTeamInfo = ( T_stSingleTourPlayTeamInfo )m_recvInfoPacket.m_PlayTeamInfo[i];

            bool bClear = 4 >= pPlayTeamInfo.m_nBestRank && 0 < pPlayTeamInfo.m_nBestRank;

            if( pPlayTeamInfo.m_nLeagueTeamIndex == iDifficultyLeagueTeamIndex && bClear )
                return true;
        }
        return false;
    }

    /// <summary>
    /// A lift-condition flag of 0 means always unlocked; otherwise m_nConditionParam1 holds the
    /// combined index of the team that must be cleared first.
    /// </summary>
    public bool GetCheckUnlockTeam( hdSingleTourTeam pTourTeam )
    {
        if( 0 == pTourTeam.m_byLiftConditionTeam )
            return true;

        return this.GetCheckUnlockTeam( pTourTeam.m_nConditionParam1 );
    }

    /// <summary>
    /// Finds where the player resumes, starting from 1/1/1. Difficulties are scanned in table
    /// order, and within each, leagues are scanned until the first locked one; the last unlocked
    /// league across all difficulties wins. That league's teams are then scanned until the first
    /// locked team, and the last unlocked team's combined index is decoded into the outputs.
    /// </summary>
    public void SetIndexDifficultyLeagueFormLastClearTeam(out ushort usDifficulty, out ushort usLeagueIndex, out ushort usTeamIndex)
    {
        usDifficulty = 1;
        usLeagueIndex = 1;
        usTeamIndex = 1;

        dataLinkBase linkedTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_SingleTour_Difficulty);
        hdSingleTourDifficulty hdLastDifficultyData = null;
        hdSingleTourLeague hdLastLeagueData = null;
        hdSingleTourTeam hdLastTeamData = null;

        foreach (hdSingleTourDifficulty hdDifficultyData in linkedTable.GetLinked() ) {
            List<IBaseData> listData = null;
            // A difficulty row with no leagues ends the whole search at once, leaving the outputs
            // at the last league found and skipping the team step.
            if( !utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_DicDifficulty.TryGetValue( ( WorldTourUI.LevelType )hdDifficultyData.GetIndex(), out listData ) ) {
                return;
            }

            foreach( hdSingleTourLeague hdLeagueData in listData ) {
                bool bCheckUnlockLeague = GetCheckUnlockLeague( ( WorldTourUI.LevelType )hdDifficultyData.GetIndex(), hdLeagueData.GetIndex() );

                // The break only leaves this difficulty's league loop; later difficulties are
                // still scanned and can overwrite the result.
                if( false == bCheckUnlockLeague )
                    break;
                

                hdLastDifficultyData = hdDifficultyData;
                hdLastLeagueData = hdLeagueData;


                usDifficulty = hdLastDifficultyData.GetIndex();
                usLeagueIndex = hdLeagueData.GetIndex();
            }
        }

        if (null == hdLastDifficultyData || null == hdLastLeagueData)
            return;


        List<IBaseData> listLeagueTeam = GetListLeagueTeam(hdLastDifficultyData.GetIndex(), hdLastLeagueData.GetIndex());
        if (null == listLeagueTeam)
            return;


        // Teams are taken in m_listTeam order, and the first locked team stops the scan even if
        // later teams are unlocked.
        foreach (hdSingleTourTeam hdTeamData in listLeagueTeam) {
            bool bCheckUnlockTeam = GetCheckUnlockTeam( hdTeamData );
            if( false == bCheckUnlockTeam )
                break;

            hdLastTeamData = hdTeamData;
        }

        // With no unlocked team, the difficulty and league from the league scan stay and the team
        // stays at 1.
        if (null == hdLastTeamData)
            return;

        
        GetIndexTeamIndexData(hdLastTeamData, out usDifficulty, out usLeagueIndex, out usTeamIndex);

        appLog.LogError( string.Format( "SetIndexDifficultyLeagueFormLastClearTeam - usDifficulty : {0}, usLeagueIndex : {1}, usTeamIndex : {2}", usDifficulty, usLeagueIndex, usTeamIndex ) );
    }

    /// <summary>
    /// Maps an average ability to a star count in half-star steps every 5 points. 75 and above give
    /// 5, 67 gives 4.0, 35 to just under 40 gives 1.0, and anything below 35, including negative
    /// values or NaN, gives 0.5.
    /// </summary>
    public float AverageForStarShow(float fSumAbillity)
    {
        if (fSumAbillity >= 75.0f)
        {
            return 5.0f;
        }
        else if (fSumAbillity >= 70.0f)
        {
            return 4.5f;
        }
        else if (fSumAbillity >= 65.0f)
        {
            return 4.0f;
        }
        else if (fSumAbillity >= 60.0f)
        {
            return 3.5f;
        }
        else if (fSumAbillity >= 55.0f)
        {
            return 3.0f;
        }
        else if (fSumAbillity >= 50.0f)
        {
            return 2.5f;
        }
        else if (fSumAbillity >= 45.0f)
        {
            return 2.0f;
        }
        else if (fSumAbillity >= 40.0f)
        {
            return 1.5f;
        }
        else if (fSumAbillity >= 35.0f)
        {
            return 1.0f;
        }
        return 0.5f;
    }

    /// <summary>
    /// Decodes the combined team index and delegates to the overload below.
    /// </summary>
    public void GetRewardMatch(int iDifficultyLeagueTeamIndex, ushort usResultIndex, out long lMoney, out int iExp)
    {
        ushort usDifficultyIndex;
        ushort usLeagueIndex;
        ushort usTeamIndex;
        this.GetIndexTeamIndexData( iDifficultyLeagueTeamIndex, out usDifficultyIndex, out usLeagueIndex, out usTeamIndex );
        this.GetRewardMatch(usDifficultyIndex, usLeagueIndex, usTeamIndex, usResultIndex, out lMoney, out iExp);
    }

    /// <summary>
    /// Money and experience for one match result. The reward-table row at the difficulty index
    /// supplies a base reward and a per-team increment, and the row at the league index supplies a
    /// league reward; in each pair boundaryMin is money and boundaryMax is experience. The sum is
    /// scaled by the result row's rate and truncated: base 100, increment 10, team 3 and league 50
    /// at rate 1.5 give (100 + 30 + 50) × 1.5 = 270.
    /// </summary>
    public void GetRewardMatch(ushort usDifficultyIndex, ushort usLeagueIndex, ushort usTeamIndex, ushort usResultIndex, out long lMoney, out int iExp)
    {
        lMoney = 0;
        iExp = 0;

        hdSingleTourResultReward hdRewardData = (hdSingleTourResultReward)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_SingleTour_ResultReward, usResultIndex);
        hdSingleTourRewardTable hdRewardTable = (hdSingleTourRewardTable)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_SingleTour_ResultRewardTable, usDifficultyIndex );
        long lMoney_Difficulty        = hdRewardTable.m_nDifficultyReward.boundaryMin;
        int  iExp_Difficulty          = hdRewardTable.m_nDifficultyReward.boundaryMax;
        long lMoney_DifficultyTeam    = hdRewardTable.m_nDifficultyTeamReward.boundaryMin;
        int  iExp_DifficultyTeam      = hdRewardTable.m_nDifficultyTeamReward.boundaryMax;

        // The same table is read again with the league index as key, so one table serves both the
        // difficulty lookup and the league lookup.
        hdRewardTable = (hdSingleTourRewardTable)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_SingleTour_ResultRewardTable, usLeagueIndex );
        long lMoney_League        = hdRewardTable.m_nLeagueReward.boundaryMin;
        int  iExp_League          = hdRewardTable.m_nLeagueReward.boundaryMax;

        lMoney = (long)((lMoney_Difficulty + (lMoney_DifficultyTeam * usTeamIndex) + lMoney_League) * hdRewardData.m_fRewardRate);
        iExp = (int)((iExp_Difficulty + (iExp_DifficultyTeam * usTeamIndex) + iExp_League) * hdRewardData.m_fRewardRate);
    }

    /// <summary>
    /// Looks up the S, A and B rank reward groups for one difficulty of a league: the position of
    /// the difficulty in the league's option vector selects the entry in each reward vector. The
    /// outputs stay 0 when the league is out of service, when it does not list the difficulty, or
    /// when any reward vector differs in length from the option vector.
    /// </summary>
    public void GetRewardPoint(ushort usDifficultyIndex, ushort usLeagueIndex, out ushort usSRankReward, out ushort usARankReward, out ushort usBRankReward)
    {
        usSRankReward = 0;
        usARankReward = 0;
        usBRankReward = 0;

        hdSingleTourLeague hdLeagueData = (hdSingleTourLeague)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_SingleTour_League, usLeagueIndex );
        if( 0 == hdLeagueData.m_byIsService )
            return;

        for( int i = 0; i < hdLeagueData.m_vecDifficulyOption.Length(); ++i ) {
            if( usDifficultyIndex != ( int )hdLeagueData.m_vecDifficulyOption[i] )
                continue;

            if( hdLeagueData.m_vecSRankRewardGroup.Length() != hdLeagueData.m_vecDifficulyOption.Length() )
                return;

            if( hdLeagueData.m_vecARankRewardGroup.Length() != hdLeagueData.m_vecDifficulyOption.Length() )
                return;

            if( hdLeagueData.m_vecBRankRewardGroup.Length() != hdLeagueData.m_vecDifficulyOption.Length() )
                return;

            usSRankReward = (ushort)(int)hdLeagueData.m_vecSRankRewardGroup[i];
            usARankReward = (ushort)(int)hdLeagueData.m_vecARankRewardGroup[i];
            usBRankReward = (ushort)(int)hdLeagueData.m_vecBRankRewardGroup[i];
            // Only the first occurrence of the difficulty in the option vector is used.
            break;
        }

        return;
    }

    /// <summary>
    /// Reads the S, A and B point cut-offs from the first three entries of the league's cut-off
    /// vector. Extra entries are ignored, and a null or shorter vector or an out-of-service league
    /// leaves all three at 0.
    /// </summary>
    public void GetRewardPointCut(ushort usDifficultyIndex, ushort usLeagueIndex, out ushort usSRankPoint, out ushort usARankPoint, out ushort usBRankPoint)
    {
        usSRankPoint = 0;
        usARankPoint = 0;
        usBRankPoint = 0;

        hdSingleTourLeague hdLeagueData = (hdSingleTourLeague)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_SingleTour_League, usLeagueIndex );
        if( 0 == hdLeagueData.m_byIsService )
            return;

        if (null == hdLeagueData.m_vecCutOffPoint || hdLeagueData.m_vecCutOffPoint.Length() < 3)
            return;

        for( int i = 0; i < hdLeagueData.m_vecCutOffPoint.Length(); ++i ) {
            switch( i ) {
                case 0: usSRankPoint = (ushort)(int)hdLeagueData.m_vecCutOffPoint[i]; break;
                case 1: usARankPoint = (ushort)(int)hdLeagueData.m_vecCutOffPoint[i]; break;
                case 2: usBRankPoint = (ushort)(int)hdLeagueData.m_vecCutOffPoint[i]; break;
            }
        }
        return;
    }


    /// <summary>
    /// Sums the best points of the league's teams and compares the total against the cut-offs from
    /// highest to lowest: 1 for S, 2 for A, 3 for B, 0 below B. With cut-offs 30/20/10, a total of
    /// 25 gives 2. Cut-offs left at 0 let any total reach rank 1.
    /// </summary>
    public int GetRankFromPoiont(ushort usDifficultyIndex, ushort usLeagueIndex)
    {
        List<IBaseData> listData = GetListLeagueTeam(usDifficultyIndex, usLeagueIndex);
        int nTotalRankPoint = 0;
        foreach (hdSingleTourTeam hdTeamData in listData)
        {
            T_stSingleTourPlayTeamInfo pPlayTeamInfo = GetPlayTeamInfo((ushort)hdTeamData.m_nLeagueTeamIndex);
            if (null == pPlayTeamInfo)
                continue;

            nTotalRankPoint += pPlayTeamInfo.m_nBestPoint;
        }

        ushort usSRankPoint = 0;
        ushort usARankPoint = 0;
        ushort usBRankPoint = 0;
        this.GetRewardPointCut(usDifficultyIndex, usLeagueIndex, out usSRankPoint, out usARankPoint, out usBRankPoint);
        if (usSRankPoint <= nTotalRankPoint)
            return 1;

        if (usARankPoint <= nTotalRankPoint)
            return 2;

        if (usBRankPoint <= nTotalRankPoint)
            return 3;

        return 0;
    }

    /// <summary>
    /// Same cut-off ladder, but it uses the league sum stored in the play-league record instead of
    /// adding up team records.
    /// </summary>
    public int GetRankFromPoint(T_stSingleTourPlayLeagueInfo pPlayLeaguInfo)
    {
        ushort usSRankPoint = 0;
        ushort usARankPoint = 0;
        ushort usBRankPoint = 0;
        this.GetRewardPointCut((ushort)pPlayLeaguInfo.m_nDifficultyOption, (ushort)pPlayLeaguInfo.m_nLeagueIndex, out usSRankPoint, out usARankPoint, out usBRankPoint);
        if (usSRankPoint <= pPlayLeaguInfo.m_nSumPoint)
            return 1;

        if (usARankPoint <= pPlayLeaguInfo.m_nSumPoint)
            return 2;

        if (usBRankPoint <= pPlayLeaguInfo.m_nSumPoint)
            return 3;

        return 0;
    }

    /// <summary>
    /// Returns the index of the first result-reward row whose result code matches the match
    /// outcome, or 0 when none does. This is the index GetRewardMatch expects as usResultIndex.
    /// </summary>
    public ushort GetIndexFromScore(int iMyTeamScore, int iOtherTeamScore)
    {
        dataLinkBase linkedTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_SingleTour_ResultReward);

        int iDifferenceFromScore = iMyTeamScore - iOtherTeamScore;     //내 점수 - 상대팀 점수
        byte cMyResult = 0;                                            //0 패, 1 무, 3 승

        if (iDifferenceFromScore > 0)
            cMyResult = 3;  //승
        else if (iDifferenceFromScore == 0)
            cMyResult = 1;  //무
        else
            cMyResult = 0;  //패

        foreach (hdSingleTourResultReward hdData in linkedTable.GetLinked())
        {
            if (cMyResult == hdData.m_cResult)
                return hdData.GetIndex();
        }
        return 0;
    }

    /// <summary>
    /// Linear search of the play records by the three index parts; returns null when there is no
    /// info packet or no matching record.
    /// </summary>
    public T_stSingleTourPlayTeamInfo GetPlayTeamInfo(ushort usLevelIndex, ushort usLeagueIndex, ushort usTeamIndex)
    {
        if (null == m_recvInfoPacket)
            return null;

        for (int i = 0; i < m_recvInfoPacket.m_PlayTeamInfo.Length(); ++i)
        {
            T_stSingleTourPlayTeamInfo pTeamInfo = (T_stSingleTourPlayTeamInfo)m_recvInfoPacket.m_PlayTeamInfo[i];
            if (pTeamInfo.m_nDifficultyOption == usLevelIndex && pTeamInfo.m_nLeagueIndex == usLeagueIndex && pTeamInfo.m_nTeamIndex == usTeamIndex)
            {
                return pTeamInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Same search keyed by the combined index; the ushort parameter is widened when compared with
    /// the record's field.
    /// </summary>
    public T_stSingleTourPlayTeamInfo GetPlayTeamInfo(ushort usLevelLeagueTeamIndex)
    {
        if (null == m_recvInfoPacket)
            return null;

        for (int i = 0; i < m_recvInfoPacket.m_PlayTeamInfo.Length(); ++i)
        {
            T_stSingleTourPlayTeamInfo pTeamInfo = (T_stSingleTourPlayTeamInfo)m_recvInfoPacket.m_PlayTeamInfo[i];
            if (pTeamInfo.m_nLeagueTeamIndex == usLevelLeagueTeamIndex)
            {
                return pTeamInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the league progress record for a difficulty and league; returns null without a packet
    /// or a match.
    /// </summary>
    public T_stSingleTourPlayLeagueInfo GetPlayLeagueInfo(ushort usLevelIndex, ushort usLeagueIndex)
    {
        if (null == m_recvInfoPacket)
            return null;

        for (int i = 0; i < m_recvInfoPacket.m_PlayLeagueInfo.Length(); ++i)
        {
            T_stSingleTourPlayLeagueInfo pLeagueInfo = (T_stSingleTourPlayLeagueInfo)m_recvInfoPacket.m_PlayLeagueInfo[i];
            if (pLeagueInfo.m_nDifficultyOption == usLevelIndex && pLeagueInfo.m_nLeagueIndex == usLeagueIndex)
            {
                return pLeagueInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the team info for a combined index; it needs m_recvInfoPacket to be set.
    /// </summary>
    public T_stSingleTourTeamInfo GetTourTeamInfo(int nLevelLeageTeamIndex)
    {
        for (int i = 0; i < m_recvInfoPacket.m_TeamInfo.Length(); ++i)
        {
            T_stSingleTourTeamInfo pTeamInfo = (T_stSingleTourTeamInfo)m_recvInfoPacket.m_TeamInfo[i];
            if (pTeamInfo.m_nLeagueTeamIndex == nLevelLeageTeamIndex)
            {
                return pTeamInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Reverse lookup from an AI team serial to its team info; it also needs the stored info
    /// packet.
    /// </summary>
    public T_stSingleTourTeamInfo GetTourTeamInfoFromTeamSerial(long lSerialTeam)
    {
        for (int i = 0; i < m_recvInfoPacket.m_TeamInfo.Length(); ++i)
        {
            T_stSingleTourTeamInfo pTeamInfo = (T_stSingleTourTeamInfo)m_recvInfoPacket.m_TeamInfo[i];
            if (pTeamInfo.m_nAISerialTeam == lSerialTeam)
            {
                return pTeamInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first play record updated less than five minutes before the current server time,
    /// or stamped in the future. It returns null when there is no packet, no main data or no such
    /// record.
    /// </summary>
    public T_stSingleTourPlayTeamInfo GetCheckWorldTourLiveFromPlayTeamInfo()
    {
        if (null == m_recvInfoPacket)
            return null;

        var dhMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == dhMain)
            return null;

        for( int i = 0; i < m_recvInfoPacket.m_PlayTeamInfo.Length(); ++i ) {
            T_stSingleTourPlayTeamInfo pTeamInfo = ( T_stSingleTourPlayTeamInfo )m_recvInfoPacket.m_PlayTeamInfo[i];
            DateTime dDateTime;
            T_MINIDATETIME.Minidate2Datetime( ref pTeamInfo.m_UpdateTime, out dDateTime );
            dDateTime = dDateTime.AddMinutes( 5 );

            // A record updated at minute 0 stays live until minute 5. RefreshTourTeamMatchData
            // stamps a new offer at now plus five minutes, so that record stays live here for
            // about ten minutes after the offer.
            if( dDateTime > dhMain.GetServerDatetime() ) {
                return pTeamInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Picks the play record with the latest update time using the time type's &lt; operator. With
    /// equal times the earlier record in the array is kept, and null is returned when there is no
    /// packet or no record.
    /// </summary>
    public T_stSingleTourPlayTeamInfo GetCheckWorldTourLastMatchFromPlayTeamInfo()
    {
        if (null == m_recvInfoPacket)
            return null;

        T_stSingleTourPlayTeamInfo pLatestTeamInfo = null;
        for( int i = 0; i < m_recvInfoPacket.m_PlayTeamInfo.Length(); ++i ) {
            T_stSingleTourPlayTeamInfo pTeamInfo = ( T_stSingleTourPlayTeamInfo )m_recvInfoPacket.m_PlayTeamInfo[i];
            if (null == pLatestTeamInfo)
                pLatestTeamInfo = pTeamInfo;
            else if (pLatestTeamInfo.m_UpdateTime < pTeamInfo.m_UpdateTime)
                pLatestTeamInfo = pTeamInfo;
        }
        return pLatestTeamInfo;
    }

    /// <summary>
    /// Returns the first next-match entry, or null when none was received or the list is empty.
    /// </summary>
    public T_stMatchInfo_Next GetCheckWorldTourLiveFromMatchInfo()
    {
        if (null == m_recvTourMatchInfoPacket)
            return null;

        if (0 < m_recvTourMatchInfoPacket.m_vecNextMatch.Length())
            return (T_stMatchInfo_Next)m_recvTourMatchInfoPacket.m_vecNextMatch[0];

        return null;
    }

    /// <summary>
    /// Matches a next-match team entry by game serial and team seed. It reads
    /// m_recvTourMatchInfoPacket without a null check, so the next-match response has to have been
    /// stored.
    /// </summary>
    public T_stMatchInfoTeam_Next GetCheckWorldTourLiveFromMatchInfoTeam( long serialGames, ushort usSeedNum )
    {
        for( int i = 0; i < m_recvTourMatchInfoPacket.m_vecNextMatchTeam.Length(); ++i ) {
            T_stMatchInfoTeam_Next pInfo = ( T_stMatchInfoTeam_Next )m_recvTourMatchInfoPacket.m_vecNextMatchTeam[i];
            if( pInfo.m_serialGames != serialGames )
                continue;

            if (pInfo.m_usTeamSeed != usSeedNum)
                continue;

            return pInfo;
        }

        return null;
    }

    /// <summary>
    /// Updates the stored info packet after an offer succeeds, without a new request. The UI's
    /// current selection gets a play record, created if missing with its AI team serial taken from
    /// the team info for that combined index. Its update time is then stamped relative to the
    /// current time.
    /// </summary>
    public void RefreshTourTeamMatchData()
    {
        ushort usToDifficultyIndex, usToLeagueIndex, usToTeamIndex;
        GetCurrentIndex(out usToDifficultyIndex, out usToLeagueIndex, out usToTeamIndex);
        int nDifficultyLeagueAndTeamIndex = (usToDifficultyIndex * m_con_usDifficultyIndex) + (usToLeagueIndex * m_con_usLeagueIndex) + usToTeamIndex;
        T_stSingleTourPlayTeamInfo pTeamPlayInfo = GetPlayTeamInfo(usToDifficultyIndex, usToLeagueIndex, usToTeamIndex);
        if (null == pTeamPlayInfo)
        {
            pTeamPlayInfo = new T_stSingleTourPlayTeamInfo();
            pTeamPlayInfo.m_nDifficultyOption = usToDifficultyIndex;
            pTeamPlayInfo.m_nLeagueIndex = usToLeagueIndex;
            pTeamPlayInfo.m_nLeagueTeamIndex = nDifficultyLeagueAndTeamIndex;
            pTeamPlayInfo.m_nTeamIndex = usToTeamIndex;
            // The team info for this combined index has to be present in the packet, because the
            // next line reads from it directly.
            T_stSingleTourTeamInfo pTourTeamInfo = GetTourTeamInfo(nDifficultyLeagueAndTeamIndex);
            pTeamPlayInfo.m_nChooseSerialTeam = pTourTeamInfo.m_nAISerialTeam;
            m_recvInfoPacket.m_PlayTeamInfo.Add(pTeamPlayInfo);
        }
        var dhMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        DateTime currentDateTime = (null == dhMain) ? DateTime.Now : dhMain.GetServerDatetime();
        // Server time is used when main data exists and local time otherwise; the five-minute
        // offset is what the live check then adds another five minutes to.
        currentDateTime = currentDateTime.AddMinutes(5);
        T_MINIDATETIME.Datetime2Minidate(ref currentDateTime, out pTeamPlayInfo.m_UpdateTime);

    }

    /// <summary>
    /// Zeroes the stored league totals and each team's best point for the UI's current difficulty
    /// and league, changing only local data. Nothing happens when no league record exists.
    /// </summary>
    public void RefreshTourLeagueData()
    {
        ushort usToDifficultyIndex, usToLeagueIndex, usToTeamIndex;
        GetCurrentIndex(out usToDifficultyIndex, out usToLeagueIndex, out usToTeamIndex);

        T_stSingleTourPlayLeagueInfo pLeagueInfo = GetPlayLeagueInfo(usToDifficultyIndex, usToLeagueIndex);
        if (null == pLeagueInfo)
        {
            return;
        }
        pLeagueInfo.m_nSumPoint = 0;
        pLeagueInfo.m_nAchievementCount = 0;

        List<IBaseData> listTeamData = GetListLeagueTeam(usToDifficultyIndex, usToLeagueIndex);
        foreach (hdSingleTourTeam hdTeamData in listTeamData)
        {
            // The three locals are reused as scratch for each team's decoded index; the league
            // record was fetched before the loop, so these overwrites do not affect it.
            GetIndexTeamIndexData( hdTeamData.m_nLeagueTeamIndex, out usToDifficultyIndex, out usToLeagueIndex, out usToTeamIndex );

            T_stSingleTourPlayTeamInfo pTeamPlayInfo = GetPlayTeamInfo(usToDifficultyIndex, usToLeagueIndex, usToTeamIndex);
            if (null == pTeamPlayInfo)
                continue;

            pTeamPlayInfo.m_nBestPoint = 0;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////////////
    /// Packet
    /////////////////////////////////////////////////////////////////////////////////////////////////////////

    public void SendPacketWorldTourInfo()
    {
        // Marks the WorldTour screen as the UI to return to before the data request goes out.
        if (utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType != eUIType.WorldTour)
        {
            utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType = eUIType.WorldTour;
        }

        // Starts the open chain: the response stores the info packet and then asks for next-match
        // data.
        CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR sendPacket = new CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
        appLog.LogWarning("send CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Requests a match against the chosen team; usItemIndex 0 means no item. The response updates
    /// the ticket count and the play record and moves the UI to the match preview.
    /// </summary>
    public void SendPacketWorldTourOffer(int iDifficultLevel, int iLeagueIndex, int iTeamIndex, ushort usItemIndex = 0)
    {
        CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR sendPacket = new CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_difficuteLevel = iDifficultLevel;
        sendPacket.m_leagueIndex = iLeagueIndex;
        sendPacket.m_teamIndex = iTeamIndex;
        sendPacket.m_protoItem = usItemIndex;
        sendPacket.m_serialTeamOffer = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam;
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
        appLog.LogWarning("send CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Claims a league reward; rank and point are narrowed to byte, so only values from 0 to 255
    /// are carried.
    /// </summary>
    public void SendPacketWorldTourReward(int iDifficultLevel = 0, int iLeagueIndex = 0, int iRewardRank = 0, int iRewardPoint = 0)
    {
        CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR sendPacket = new CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_difficuteLevel = iDifficultLevel;
        sendPacket.m_leagueIndex = iLeagueIndex;
        sendPacket.m_nRewardRank = (byte)iRewardRank;
        sendPacket.m_nRewardRankPoint = (byte)iRewardPoint;
        sendPacket.m_serialTeamOffer = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam;
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
        appLog.LogWarning("send CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }
    /// <summary>
    /// Requests another team's info. The response either opens the team popup or, outside the
    /// team-level scene, asks for the last match record.
    /// </summary>
    public void SendPacketWorldTourTeamInfo( long lTeamIndnex )
    {
        CPT_TEAM_UB_RQ_TEAMINFO_OTHER sendPacket = new CPT_TEAM_UB_RQ_TEAMINFO_OTHER();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_serialTeam_My = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
        sendPacket.m_serialTeam_Other = lTeamIndnex;        
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
        appLog.LogWarning("send SendPacketWorldTourTeamInfo - CPT_TEAM_UB_RQ_TEAMINFO_OTHER");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }
    /// <summary>
    /// Restricted to the single-tour competition through m_competition. The response sets
    /// m_bWorldTourMatchInfo and then shows or refreshes the UI.
    /// </summary>
    public void SendPacketWorldTourMatchInfo()
    {
        CPT_MATCH_UB_RQ_NEXTMATCH sendPacket = new CPT_MATCH_UB_RQ_NEXTMATCH();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_competition = (byte)eGameType.eGameType_SingleTour;
        sendPacket.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
        appLog.LogWarning("send SendPacketWorldTourTeamInfo - CPT_MATCH_UB_RQ_NEXTMATCH");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Two ways to add tickets: bGold spends cash through the common cash-use request, whose
    /// response adds the configured maximum ticket value; otherwise a ticket item is used, and its
    /// response adds one ticket.
    /// </summary>
    public void SendPacketWorldTourTicketCharge(bool bGold)
    {
        if (bGold)
        {
            CPT_CASH_UB_RQ_USE_COMM sendPacket = new CPT_CASH_UB_RQ_USE_COMM();
            sendPacket.m_eCashUseType = eCashUseType.eCashUseType_WorldtourMaxCount_Increase;
            sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
            appLog.LogWarning("send SendPacketWorldTourTicketCharge - Gold");
            utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }
        else
        {
            CPT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR sendPacket = new CPT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR();
            sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
            sendPacket.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
            T_stItem pCheckItem = null;
            // Only the part-charge ticket is searched for; when the inventory lacks it, the
            // request goes out with item 0.
            foreach (T_stItem stItem in utilSingleTon<appDataMgr>.Instance.m_listInventoryItem)
            {
                if (stItem.m_indexItem != utilSingleTon<WorldTourDataMgr>.Instance.m_con_usTicketItemPartChargeIndex)
                    continue;

                pCheckItem = stItem;
                break;
            }

            if (null != pCheckItem)
                sendPacket.m_protoItem = pCheckItem.m_indexItem;
            else
                sendPacket.m_protoItem = 0;

            appLog.LogWarning("send SendPacketWorldTourTicketCharge - Item");
            utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }        
    }

    /// <summary>
    /// Drops all cached player data and the current selection before requesting the list, and tags
    /// the list type as WorldTour. m_bWorldTourPlayerList is cleared at send time.
    /// </summary>
    public void SendPacketPlayerList()
    {
        utilCommon.utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pSelectedPlayerInfo = null;
        utilCommon.utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerInfo.Clear();
        utilCommon.utilSingleTon<appDataMgr>.Instance.m_pPlayerData.DicPlayerAbilityInfo.Clear();
        utilCommon.utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_dicPlayerInfoBacknumber.Clear();
        utilCommon.utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();

        utilCommon.utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_ePlayerListType = UIDefineInfo.ePlayerListType.WorldTour;
        CPT_PLAYER_UB_RQ_LIST sendPacket = new CPT_PLAYER_UB_RQ_LIST();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_nTacticIdx = 1;
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
        m_bWorldTourPlayerList = false;
        appLog.Log("WorldTourUI SendPacketPlayerList - CPT_PLAYER_UB_RQ_LIST 보냄");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Requests a stored match record from the match-schedule server; the match key pairs the game
    /// serial with an optional match serial that defaults to 0.
    /// </summary>
    public void SendPacketMatchResult( long lSerialGame, long lSerialMatch = 0 ) {
        CPT_MATCH_UM_RQ_MATCH_RECORD sendPacket = new CPT_MATCH_UM_RQ_MATCH_RECORD();
        T_MATCHKEY matchKey = new T_MATCHKEY( lSerialGame, lSerialMatch );
        sendPacket.m_keyMatch = matchKey;
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
        appLog.Log("WorldTourUI SendPacketMatchResult - CPT_MATCH_UM_RQ_MATCH_RECORD 보냄" + lSerialGame + " " + lSerialMatch);
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, true, 100);
    }

    /// <summary>
    /// Info response handler. On error a popup is shown and the flags and stored packet stay
    /// unchanged. On success the contents are logged, the packet becomes m_recvInfoPacket, and the
    /// next-match request is sent, whose response opens the UI.
    /// </summary>
    public void RecivePacket(CPT_MATCH_UB_RS_INFO_SINGLE_TOUR recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv CPT_MATCH_UB_RS_INFO_SINGLE_TOUR : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;
            utilSingleTon<appUIMgr>.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
        }
        else
        {
            appLog.LogWarning("recvPacket.m_byMatchedCountOnToday : " + recvPacket.m_byMatchedCountOnToday);
            appLog.LogWarning("recvPacket.m_RemainMinute : " + recvPacket.m_RemainMinute);
            appLog.LogWarning("recvPacket.m_nAllClearRewardState : " + recvPacket.m_nAllClearRewardState);
            DateTime dDateTime;
            T_MINIDATETIME.Minidate2Datetime(ref recvPacket.m_UpdateTime, out dDateTime);
            appLog.LogWarning("recvPacket.m_UpdateTime : " + dDateTime);

            for (int nIndex = 0; nIndex < recvPacket.m_PlayLeagueInfo.Length(); ++nIndex)
            {
                T_stSingleTourPlayLeagueInfo pPlayLeagueInfo = (T_stSingleTourPlayLeagueInfo)recvPacket.m_PlayLeagueInfo[nIndex];
                appLog.LogWarning("m_PlayLeagueInfo ================================== " + nIndex );
                appLog.LogWarning("pPlayLeagueInfo.m_nAchievementCount : "  + pPlayLeagueInfo.m_nAchievementCount);
                appLog.LogWarning("pPlayLeagueInfo.m_nDifficultyOption : "  + pPlayLeagueInfo.m_nDifficultyOption);
                appLog.LogWarning("pPlayLeagueInfo.m_nLeagueIndex : "       + pPlayLeagueInfo.m_nLeagueIndex);
                appLog.LogWarning("pPlayLeagueInfo.m_nRewardFlag : "        + pPlayLeagueInfo.m_nRewardFlag);
                appLog.LogWarning("pPlayLeagueInfo.m_nSumPoint : "          + pPlayLeagueInfo.m_nSumPoint);
                appLog.LogWarning("pPlayLeagueInfo.m_nTagetCompletionCount : " + pPlayLeagueInfo.m_nTagetCompletionCount);
            }

            for (int nIndex = 0; nIndex < recvPacket.m_PlayTeamInfo.Length(); ++nIndex)
            {
                T_stSingleTourPlayTeamInfo pPlayTeamInfo = (T_stSingleTourPlayTeamInfo)recvPacket.m_PlayTeamInfo[nIndex];
                appLog.LogWarning("m_PlayTeamInfo ================================== " + nIndex);
                appLog.LogWarning("pPlayTeamInfo.m_nBestPoint : " + pPlayTeamInfo.m_nBestPoint);
                appLog.LogWarning("pPlayTeamInfo.m_nBestRank : " + pPlayTeamInfo.m_nBestRank);
                appLog.LogWarning("pPlayTeamInfo.m_nChooseSerialTeam : " + pPlayTeamInfo.m_nChooseSerialTeam);
                appLog.LogWarning("pPlayTeamInfo.m_nDifficultyOption : " + pPlayTeamInfo.m_nDifficultyOption);
                appLog.LogWarning("pPlayTeamInfo.m_nLeagueIndex : " + pPlayTeamInfo.m_nLeagueIndex);
                appLog.LogWarning("pPlayTeamInfo.m_nLeagueTeamIndex : " + pPlayTeamInfo.m_nLeagueTeamIndex);
                appLog.LogWarning("pPlayTeamInfo.m_nPlayCount : " + pPlayTeamInfo.m_nPlayCount);
                appLog.LogWarning("pPlayTeamInfo.m_nSerialGame : " + pPlayTeamInfo.m_nSerialGame);
                appLog.LogWarning("pPlayTeamInfo.m_nTeamIndex : " + pPlayTeamInfo.m_nTeamIndex);
                T_MINIDATETIME.Minidate2Datetime(ref pPlayTeamInfo.m_UpdateTime, out dDateTime);
                appLog.LogWarning("pPlayTeamInfo.m_UpdateTime : " + dDateTime);
                appLog.LogWarning("pPlayTeamInfo.m_isMatchStored : " + pPlayTeamInfo.m_isMatchStored);
            }
            
                appLog.LogWarning("recvPacket.m_TeamInfo.Length() : " + recvPacket.m_TeamInfo.Length());
            for (int nIndex = 0; nIndex < recvPacket.m_TeamInfo.Length(); ++nIndex)
            {
                T_stSingleTourTeamInfo pTeamInfo = (T_stSingleTourTeamInfo)recvPacket.m_TeamInfo[nIndex];
                appLog.LogWarning("m_TeamInfo ================================== " + nIndex);
                appLog.LogWarning("pTeamInfo.m_nLeagueTeamIndex : " + pTeamInfo.m_nLeagueTeamIndex);
                appLog.LogWarning("pTeamInfo.m_nAISerialTeam : " + pTeamInfo.m_nAISerialTeam);
            }

            appLog.LogWarning("recvPacket.m_keyRoute : " + recvPacket.m_keyRoute);

            m_bWorldTourInfo = true;
            // Stores the packet object itself, which later handlers edit in place.
            m_recvInfoPacket = recvPacket;

            utilSingleTon<WorldTourDataMgr>.Instance.SendPacketWorldTourMatchInfo();
        }
    }

    /// <summary>
    /// Match response handler. A daily-count-limit error is passed to the UI through Unity's
    /// SendMessage, which with DontRequireReceiver does nothing if no component has
    /// OnCheckItemCount; other errors show a popup. On success the ticket count and part-charge
    /// item amount are updated locally, the offered match is recorded, and the UI moves to the
    /// match preview.
    /// </summary>
    public void RecivePacket(CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;

            if (ERRORCODE_PACKET.ERRORCODE_SINGLETORU_MATCH_RESPONSE_COUNT_LIMIT == eErrorCode)
            {
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SendMessage("OnCheckItemCount", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
            }
        }
        else
        {

            appLog.LogWarning("recvPacket.m_byMatchedCountOnToday : " + recvPacket.m_byMatchedCountOnToday);
            appLog.LogWarning("recvPacket.m_keyRoute : " + recvPacket.m_keyRoute);
            appLog.LogWarning("recvPacket.m_serialTeamOffer : " + recvPacket.m_serialTeamOffer);

            utilSingleTon<WorldTourDataMgr>.Instance.m_recvInfoPacket.m_byMatchedCountOnToday = recvPacket.m_byMatchedCountOnToday;


            for (int i = 0; i < recvPacket.m_vecItemCount.Length(); ++i)
            {
                T_stItem stItem = (T_stItem)recvPacket.m_vecItemCount[i];

                if (stItem.m_indexItem != utilSingleTon<WorldTourDataMgr>.Instance.m_con_usTicketItemPartChargeIndex)
                    continue;

                var dhInven = (appDataInven)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
                if (null == dhInven)
                    break;

                // Only the first part-charge entry is applied, and the inventory amount is
                // replaced with the server's value rather than adjusted.
                dhInven.GetMyItemDataType(stItem.m_indexItem).m_tItem.m_usAmounts = stItem.m_usAmounts;
                break;
            }

            utilSingleTon<WorldTourDataMgr>.Instance.m_recvInfoPacket.m_byMatchedCountOnToday = recvPacket.m_byMatchedCountOnToday;   //티켓수

            // Records the offer in the stored play records using the UI's current selection before
            // the UI panels are refreshed.
            utilSingleTon<WorldTourDataMgr>.Instance.RefreshTourTeamMatchData();
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMatchInfo();
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUITicketInfo();
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType = WorldTourUI.SceneType.MatchInfo_Preview;
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetWorldTourUI();
        }
    }

    /// <summary>
    /// Reward response: reward-condition errors get a dedicated text popup and other errors the
    /// generic error popup; on success it only asks the UI to refresh.
    /// </summary>
    public void RecivePacket(CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;

            if (ERRORCODE_PACKET.ERRORCODE_SINGLETORU_MATCH_REWARD_CONDITION_ERROR == eErrorCode)
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_Main_73");
            else
                utilSingleTon<appUIMgr>.Instance.AttachPopupUIError( recvPacket.m_eErrorCode );
        }
        else
        {
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetRefreshUIFromReward();
        }
    }

    /// <summary>
    /// Stores the other team's info. In the team-level scene it opens the team popup; elsewhere it
    /// requests the record of the latest played match, and does nothing more when no play record
    /// exists.
    /// </summary>
    public void RecivePacket(CPT_TEAM_UB_RS_TEAMINFO_OTHER recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv WorldTour - CPT_TEAM_UB_RS_TEAMINFO_OTHER : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;
            utilSingleTon<appUIMgr>.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
        }
        else
        {
            m_recvTourTeamInfoPacket = recvPacket;

            if (WorldTourUI.SceneType.TeamLevel == utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType)
            {
                utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMap(WorldTourUI.MapType.PopupTeamInfo);
            }
            else
            {
                T_stSingleTourPlayTeamInfo pTourInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLastMatchFromPlayTeamInfo();
                if (null == pTourInfo)
                    return;

                utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.SendPacketMatchResult(pTourInfo.m_nSerialGame);
            }
        }
    }

    /// <summary>
    /// Next-match handler, the second half of the open chain. It sets its flag and stores the
    /// packet, then attaches the UI if it is not open, which still needs the info flag, or
    /// refreshes the match panel of the open UI.
    /// </summary>
    public void RecivePacket(CPT_MATCH_UB_RS_NEXTMATCH recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv WorldTour - CPT_MATCH_UB_RS_NEXTMATCH : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;
            utilSingleTon<appUIMgr>.Instance.AttachPopupUIError( recvPacket.m_eErrorCode );
        }
        else
        {
            m_bWorldTourMatchInfo = true;
            m_recvTourMatchInfoPacket = recvPacket;
            if( null == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.WorldTour ) ) {
                utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.ShowWorldTourUI();
            }
            else {
                utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMatchInfo();
            }
        }
    }

    /// <summary>
    /// Cash ticket response: a full-ticket error gets its own message. On success the configured
    /// WorldTourMaxTicket value is added to the stored count, narrowed to byte, the spent cash is
    /// subtracted from the team's cash, and the ticket display refreshes.
    /// </summary>
    public void RecivePacket(CPT_CASH_UB_RS_USE_COMM recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv WorldTour - CPT_CASH_UB_RS_USE_COMM : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;
            if (ERRORCODE_PACKET.ERRORCODE_SINGLETORU_TICKET_FULL_CHARGE_STATE == eErrorCode)
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_Main_77");
            else
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
        }
        else
        {
            appLog.LogWarning(recvPacket.m_fResultParam);
            appLog.LogWarning(recvPacket.m_keyRoute);
            appLog.LogWarning(recvPacket.m_eCashUseType);
            appLog.LogWarning(recvPacket.m_nUseCash);

            int iTicketValue = (int)utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("WorldTourMaxTicket");

            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvInfoPacket.m_byMatchedCountOnToday = (byte)(utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvInfoPacket.m_byMatchedCountOnToday + iTicketValue);

            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= recvPacket.m_nUseCash;

            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUITicketInfo();
        }
    }

    /// <summary>
    /// Ticket item response: adds one to the stored count and removes one part-charge ticket from
    /// the local inventory. When inventory data is missing, an error is logged after the count has
    /// already been raised.
    /// </summary>
    public void RecivePacket(CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR recvPacket)
    {
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
        appLog.LogWarning("recv WorldTour - CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR : " + recvPacket.m_eErrorCode);

        if (recvPacket.m_eErrorCode != (int)ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            ERRORCODE_PACKET eErrorCode = recvPacket.m_eErrorCode;
            utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
        }
        else
        {
            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvInfoPacket.m_byMatchedCountOnToday = (byte)(utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvInfoPacket.m_byMatchedCountOnToday + 1);
            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUITicketInfo();

            int iIndex = m_con_usTicketItemPartChargeIndex;
            appDataInven dhInven = (appDataInven)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
            if (null == dhInven)
            {
                appLog.LogError("appDataInven 정보가 없습니다.");
                return;
            }
            dhInven.GetMyItemDataType(iIndex).m_tItem.m_usAmounts -= 1;
        }
    }
}
