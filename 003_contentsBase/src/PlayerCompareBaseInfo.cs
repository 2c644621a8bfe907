using UnityEngine;

// 선수비교 정보 UI...
public class PlayerCompareBaseInfo : MonoBehaviour 
{
}
