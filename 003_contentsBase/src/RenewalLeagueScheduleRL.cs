using UnityEngine;
using netCommon;
using appMgr;
using netLobby;
using appCommon;
using appContents;
using contentsBase;

/// <summary>
/// Empty component with no members.
/// </summary>
public class RenewalLeagueScheduleRL : MonoBehaviour
{
}
