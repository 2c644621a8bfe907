using UnityEngine;

/// <summary>
/// Object of the league ranking screen that stands for the rows received from the server.
/// </summary>
public class LeagueRankingMainItem : MonoBehaviour
{
}
