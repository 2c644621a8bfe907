using UnityEngine;

// 선수 비교 능력치..
public class PlayerCompareAbilityStatsObejct : MonoBehaviour 
{
}
