/*
 * Wraps one team color record with how many of its players were matched, the matched fraction,
 * whether the match is full and its grade, and orders these records. The constructor also flags a
 * fully matched color whose index is in the caller's officially selected list and removes that
 * index from the list, so a later color with the same index cannot be flagged through that entry.
 * CompareTo puts full matches first, then higher fractions, and breaks ties by grade with S first.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

public class TeamColorSortable : System.IComparable<TeamColorSortable>, System.IEquatable<TeamColorSortable>
{
    public enum E_Grade
    {
        S = 0,
        A,
        B,
        C,
        D,
        E,
        End,
    }

    public hdTeamColor m_dataTeamColor;
    public int m_iPlayerCountMatched;
    public float m_fPercentMatched;
    public bool m_bFullMatched;
    public E_Grade m_eGrade;
    public bool m_bOfficiallySelectedTeamColor = false;

    public TeamColorSortable( hdTeamColor dataTeamColor, int iCount, List<ushort> listOfficallySelected )
    {
        m_dataTeamColor = dataTeamColor;
        m_iPlayerCountMatched = iCount;
        // For example 3 matched of a 5-player color gives 0.6; a count at or above the player
        // number marks a full match.
        m_fPercentMatched = (float)iCount / dataTeamColor.m_byNumPlayer;
        m_bFullMatched = dataTeamColor.m_byNumPlayer <= iCount;
        m_eGrade = stringToGrade( dataTeamColor.m_strGrade );
        m_bOfficiallySelectedTeamColor = false;
        if( listOfficallySelected != null )
        {
            for( int i = 0; i < listOfficallySelected.Count; i++ )
            {
                if( dataTeamColor.GetIndex() == listOfficallySelected[i] )
                {
                    if( m_bFullMatched )
                    {
                        appLog.Log( string.Format( "���� ������ ���÷� ������ ������ ���� : �ε��� {0}, ��Ī {1} / {2}",
                            dataTeamColor.GetIndex(), m_iPlayerCountMatched, dataTeamColor.m_byNumPlayer ) );
                        m_bOfficiallySelectedTeamColor = true;
                        listOfficallySelected.Remove( dataTeamColor.GetIndex() );
                    }

                    break;
                }
            }
        }
    }

    static E_Grade stringToGrade( string strGrade )
    {
        switch( strGrade )
        {
            case "S":
                return E_Grade.S;
            case "A":
                return E_Grade.A;
            case "B":
                return E_Grade.B;
            case "C":
                return E_Grade.C;
            case "D":
                return E_Grade.D;
            case "E":
                return E_Grade.E;
        }

        // Unknown grade strings map to End, which sorts after E among ties.
        appLog.LogError( "�� �� ���� ���� " + strGrade );
        return E_Grade.End;
    }

    public int CompareTo( TeamColorSortable rhs )
    {
        // The difference is negative when this grade is better, since S is 0.
        int iComp = m_eGrade - rhs.m_eGrade;   // �ϴ� grade �� �������Ѻ���.

        // A full S color ranks before a full A color, and any full color ranks before a partial
        // one even at 0.9.
        if( m_bFullMatched )
        {
            if( rhs.m_bFullMatched == false )
            {
                return -1;
            }
            else
            {
                return iComp;
            }
        }
        else if( rhs.m_bFullMatched )
        {
            return 1;
        }
        else if( m_fPercentMatched == rhs.m_fPercentMatched )
        {
            return iComp;
        }
        else if( m_fPercentMatched > rhs.m_fPercentMatched )
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }

    public bool Equals( TeamColorSortable rhs )
    {
        // Equality follows ordering, so two distinct colors that are both full matches with the
        // same grade are equal.
        int iResult = CompareTo( rhs );
        if( iResult == 0 )
            return true;

        return false;
    }
}
