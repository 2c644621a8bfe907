/*
 * Orders contentsBase.T_stPlayerInfo records by one ability score in m_stAbility, picked by the
 * enum given to the constructor, for sorting APIs that take an IComparer. The ascending flag only
 * decides which argument is treated as a and which as b. Every case then compares b's field
 * against a's.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class T_stPlayerInfoComparer : IComparer<contentsBase.T_stPlayerInfo>
{
    public enum T_stPlayerInfoComparerType
    {
        None,

        Att_Pass,
        Att_Cross,
        Att_Shoot,

        Def_Concentration,

        Men_Creativity,
        Men_Vision,
        Men_Determination,
        Men_Decision,
        Men_Influence
    }

    public T_stPlayerInfoComparerType m_eComparerType;
    bool m_IsAscendingOrder;

    public T_stPlayerInfoComparer(T_stPlayerInfoComparerType type, bool IsAscendingOrder)
    {
        m_eComparerType = type;
        m_IsAscendingOrder = IsAscendingOrder;
    }

    /// <summary>
    /// Example with the flag true and Att_Pass: x has 70 and y has 50, so a is x and b is y. The
    /// result is 50.CompareTo(70), which is negative, so x sorts ahead of y. With the flag false
    /// the operands swap and y comes first.
    /// </summary>
    public int Compare(contentsBase.T_stPlayerInfo x, contentsBase.T_stPlayerInfo y)
    {
        contentsBase.T_stPlayerInfo a;
        contentsBase.T_stPlayerInfo b;

        if (m_IsAscendingOrder)
        {
            a = x;
            b = y;
        }
        else
        {
            a = y;
            b = x;
        }

        switch (m_eComparerType)
        {
            case T_stPlayerInfoComparerType.Att_Pass: return b.m_stAbility.ab_att_Pass.CompareTo(a.m_stAbility.ab_att_Pass);
            case T_stPlayerInfoComparerType.Att_Cross: return b.m_stAbility.ab_att_Cross.CompareTo(a.m_stAbility.ab_att_Cross);
            case T_stPlayerInfoComparerType.Att_Shoot: return b.m_stAbility.ab_att_Shoot.CompareTo(a.m_stAbility.ab_att_Shoot);
            case T_stPlayerInfoComparerType.Def_Concentration: return b.m_stAbility.ab_def_Concentration.CompareTo(a.m_stAbility.ab_def_Concentration);
            case T_stPlayerInfoComparerType.Men_Creativity: return b.m_stAbility.ab_men_Creativity.CompareTo(a.m_stAbility.ab_men_Creativity);
            case T_stPlayerInfoComparerType.Men_Vision: return b.m_stAbility.ab_men_Vision.CompareTo(a.m_stAbility.ab_men_Vision);
            case T_stPlayerInfoComparerType.Men_Determination: return b.m_stAbility.ab_men_Determination.CompareTo(a.m_stAbility.ab_men_Determination);
            case T_stPlayerInfoComparerType.Men_Influence: return b.m_stAbility.ab_men_Influence.CompareTo(a.m_stAbility.ab_men_Influence);
            case T_stPlayerInfoComparerType.Men_Decision: return b.m_stAbility.ab_men_Decision.CompareTo(a.m_stAbility.ab_men_Decision);
            // None, and any value without a case, logs an error and returns 0, so the sort treats
            // the pair as equal.
            default: appLog.LogError("T_stPlayerInfoComparer 에러!!"); return 0;
        }
    }
}
