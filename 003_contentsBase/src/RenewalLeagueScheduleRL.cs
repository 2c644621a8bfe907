/*
 * An empty component with no fields or methods of its own.
 */
using UnityEngine;
using netCommon;
using appMgr;
using appCommon;
using contentsBase;

public class RenewalLeagueScheduleRL : MonoBehaviour
{
}
