/*
 * Stores one CasingData (a type and a time) per ushort number in a dictionary. SetData only adds
 * numbers that are not yet present, GetData looks a number up, and Remove and Clear delete
 * entries. To change an existing entry, fetch it with GetData and call CasingData.SetData on it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CasingData
{
    public enum eCasingType
    {
        NoRefrash = 0,
        Refrash = 1,
    }

    public eCasingType m_Type;
    public contentsBase.T_MINIDATETIME m_Time = new contentsBase.T_MINIDATETIME();
    /// <summary>
    /// Takes the caller's time object as given, replacing the default instance made by the field
    /// initializer.
    /// </summary>
    public CasingData(eCasingType type, contentsBase.T_MINIDATETIME time)
    {
        m_Time = time;
        m_Type = type;
    }
    public void SetData(eCasingType type, contentsBase.T_MINIDATETIME time)
    {
        m_Time = time;
        m_Type = type;
    }
}

public class CasingList
{
    public Dictionary<ushort, CasingData> m_DicCasingList = new Dictionary<ushort, CasingData>();
    /// <summary>
    /// The first entry for a number is kept: a later call with the same number returns without
    /// touching the stored type or time.
    /// </summary>
    public void SetData(ushort Num, CasingData.eCasingType type, contentsBase.T_MINIDATETIME time)
    {
        if (m_DicCasingList.ContainsKey(Num))
        {
            return;
        }
        CasingData pCasingData = new CasingData(type, time);
        m_DicCasingList.Add(Num, pCasingData);
    }

    public CasingData GetData(ushort Num)
    {
        CasingData pCasingData = null;
        // On a miss, TryGetValue sets the local to null, so callers get null for an unknown
        // number.
        m_DicCasingList.TryGetValue(Num, out pCasingData);
        return pCasingData;
    }

    public void Remove(ushort Num)
    {
        if (m_DicCasingList.ContainsKey(Num))
        {
            m_DicCasingList.Remove(Num);
        }
    }
    public void Clear()
    {
        m_DicCasingList.Clear();
    }
}
