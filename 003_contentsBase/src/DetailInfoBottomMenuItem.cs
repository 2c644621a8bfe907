using UnityEngine;

/// <summary>
/// 선수 디테일 정보 화면에서 맨 하단의 공통 버튼 영역의 Prefab에 부착된 컴포넌트.
/// </summary>
public class DetailInfoBottomMenuItem : MonoBehaviour {
    /*****************************************************************
	 * public variables
	*****************************************************************/
    /// <summary>
    /// 메뉴별로 하단 버튼 타입 Minimum이 다르다.
    /// </summary>
    public DetailInfoBottomMoney comAbility_Money; // 잔여 머니 표시
    /// <summary>
    /// These fields are only references that screen code toggles or fills; this component does
    /// nothing with them itself.
    /// </summary>
    public GameObject gobAbility_Compare; // 선수비교하기
    public UIListMenu comAbility_StrategyType; // 운영방법 선택

    /// <summary>
    /// Basic-tab buttons, separate from the ability-tab and record-tab groups.
    /// </summary>
    public GameObject gobBase_Trade; // 선수이적기록
    public GameObject gobBase_Recover; // 부상회복
    public GameObject gobBase_Contract; // 연봉협상
    public GameObject gobBase_FAOffer; // 퇴출시키기 or FA시장에 내놓기
    public GameObject gobBase_Compare; // 선수비교하기
    public GameObject gobBase_Share; // 선수추천하기

    /// <summary>
    /// Record-tab control; keep the three groups apart by prefix.
    /// </summary>
    public GameObject gobRecord_LeageType; // 선수기록 선택
}
