/*
 * Counts a list of players by nation, club and continent, keeping for each category both a
 * per-index count and a per-(index, year) count, and collects the nonzero license indices of the
 * players. The constructor allocates one pair of dictionaries per category and then runs
 * Categorize, which fills them. Calling Categorize again adds to the existing counts and license
 * list rather than replacing them. Continent indices come from GetContinentFromNation, which walks
 * the nation, scout region and region group base data and caches the result in a static dictionary
 * shared by every instance.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using utilCommon;

public class TeamColorCategory
{
    public enum E_CategoryType
    {
        Nation = 0,
        Club,
        Continent,

        End,
    }

    /// <summary>
    /// Dictionary key pairing a category index with a year; the default struct equality compares
    /// both fields, so the same index in two different years is counted separately.
    /// </summary>
    public struct S_INDEX_YEAR
    {
        public S_INDEX_YEAR(ushort index, ushort wYear)
        {
            m_iIndex = index;
            m_wYear = wYear;
        }

        public ushort m_iIndex;
        public ushort m_wYear;
    }

    /// <summary>
    /// One dictionary per category, indexed by the E_CategoryType value; End gives the array length
    /// and is never used as a slot.
    /// </summary>
    public Dictionary<ushort, int>[] m_arrCount = new Dictionary<ushort, int>[ (int)E_CategoryType.End ];
    public Dictionary<S_INDEX_YEAR, int>[] m_arrCountYear = new Dictionary<S_INDEX_YEAR, int>[ (int)E_CategoryType.End ];
    public List<ushort> m_listLicense = new List<ushort>();

    public TeamColorCategory( List<T_stPlayerInfo> listPlayer )
    {
		// The dictionaries must exist before Categorize runs, since it indexes them directly with
		// no null check.
		for(int i = 0; i < (int)E_CategoryType.End; ++i )
		{
			m_arrCount[i] = new Dictionary<ushort, int>();
			m_arrCountYear[i] = new Dictionary<S_INDEX_YEAR, int>();
		}

        Categorize( listPlayer );
    }

    // to avoid heavy lookup
    static Dictionary<ushort, ushort> m_dicNationToContinent = new Dictionary<ushort, ushort>();
    public static ushort GetContinentFromNation( ushort indexNation )
    {
        ushort indexContinent = 0;

        // A nation whose data is missing returns 0 and is not cached, so it is looked up again on
        // the next call.
        if( m_dicNationToContinent.TryGetValue( indexNation, out indexContinent ) == false )
        {
            hdNation dataNation = (hdNation)utilSingleTon<theManagerBaseData>.Instance.GetBaseData( TTYPE.eData_Nation, indexNation );
            if( dataNation == null )
            {
                appLog.Log( "Error: GetContinentFromNation: dataNation null" );
                return 0;
            }

            hdScoutRegion dataScoutRegion = (hdScoutRegion)utilSingleTon<theManagerBaseData>.Instance.GetBaseData( TTYPE.eData_Scout_Region, dataNation.m_indexScoutRegion );
            hdScoutRegionGroup dataScoutRegionGroup = (hdScoutRegionGroup)utilSingleTon<theManagerBaseData>.Instance.GetBaseData( TTYPE.eData_Scout_RegionGroup, dataScoutRegion.m_indexRegionGroup );
            indexContinent = dataScoutRegionGroup.GetIndex();
            m_dicNationToContinent.Add( indexNation, indexContinent );
        }

        return indexContinent;
    }

    public void Categorize( List<T_stPlayerInfo> listPlayer )
    {
        foreach( T_stPlayerInfo stPlayerInfo in listPlayer )
        {
            ushort indexLicense = stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer;
            // License index 0 means no license; repeated license indices are all kept.
            if( indexLicense != 0 )
            {
                m_listLicense.Add( indexLicense );
            }
        }

        for( int iType = 0; iType < (int)E_CategoryType.End; ++iType )
        {
            foreach( T_stPlayerInfo stPlayerInfo in listPlayer )
            {
                ushort indexCo = 0;

                switch( iType )
                {
                    case (int)E_CategoryType.Nation:
                        {
                            indexCo = (ushort)stPlayerInfo.m_nProtoNation;
                            break;
                        }

                    case (int)E_CategoryType.Club:
                        {
                            indexCo = (ushort)stPlayerInfo.m_nProtoClub;
                            break;
                        }

                    case (int)E_CategoryType.Continent:
                        {
                            indexCo = GetContinentFromNation( (ushort)stPlayerInfo.m_nProtoNation );
                            break;
                        }

                    default:
                        {
                            appLog.LogError( "�� �� ���� ���� : " + iType );
                            break;
                        }
                }

                // Index 0 means no value, which includes a failed continent lookup, so this player
                // is left out of this category's counts only.
                if (indexCo == 0)
                {
                    continue;
                }

                int iCountThisIndex = 0;
                // Incremented by remove and re-add: two players of nation 5 give (5, 1) after the
                // first and (5, 2) after the second.
                if( m_arrCount[iType].TryGetValue( indexCo, out iCountThisIndex ) )
                {
                    m_arrCount[iType].Remove( indexCo );
                }
                m_arrCount[iType].Add( indexCo, iCountThisIndex + 1 );
             
                // save count category and year pair
                S_INDEX_YEAR stIndexYear = new S_INDEX_YEAR( indexCo, stPlayerInfo.m_wYear );
                int iCountThisYear = 0;
                if( m_arrCountYear[iType].TryGetValue( stIndexYear, out iCountThisYear ) )
                {
                    m_arrCountYear[iType].Remove( stIndexYear );
                }
                m_arrCountYear[iType].Add( stIndexYear, iCountThisYear + 1 );
            }
        }
    }
}
