/*
 * Plain data holder with five public integer fields, each starting at zero.
 */
using UnityEngine;

//! 챔피언십 진출순위
public class ChampionRankData
{
    public int m_nTeamSeed     = 0;
    public int m_nHomeSeed     = 0;
    public int m_nAwaySeed     = 0;
    public int m_nGoal         = 0;
    public int m_nConcs        = 0;        //! 실점
}
