/*
 * Empty MonoBehaviour; declares only a public parameterless constructor with no body.
 */
using contentsBase;
using appCommon;
using netCommon;
using utilCommon;
using UnityEngine;

public class RenewalLeagueScheduleCL : MonoBehaviour
{
    public RenewalLeagueScheduleCL()
    {
    }
}
