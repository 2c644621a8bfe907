/*
 * Pairs a formation index with its list of Vector3 points; the list is stored by reference, not
 * copied.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_CreateFormation
{
    public int m_iFormationIdx;
    public List<Vector3> m_listFormation;

    public S_CreateFormation(int iFormationIdx, List<Vector3> listFormation)
    {
        m_iFormationIdx = iFormationIdx;
        m_listFormation = listFormation;
    }
}
