using UnityEngine;

/// <summary>
/// 선수 디테일 화면의 Item들을 가지고 있으며
/// 하단 버튼 영역을 제외한 모든 부분을 렌더링 한다.
/// </summary>
public class DetailInfoMain : MonoBehaviour 
{
    /*****************************************************************
	 * public variables
	*****************************************************************/
    public DetailInfoAbility comDetailInfoAbility;
    public DetailInfoBase comDetailInfoBase;
    public DetailInfoRecord comDetailInfoRecord;

    // 하단 메뉴의 머니창
    public UILabel comGameMoney;
    public UILabel comRealMoney;

    /// <summary>
    /// Set true even if a child SetData call below throws.
    /// </summary>
    public bool IsInit = false;

    /*****************************************************************
	 * public functions
	*****************************************************************/

    /// <summary>
    /// 선수 데이터로 디테일 화면을 셋팅한다.
    /// </summary>
    public void SetData(contentsBase.T_stPlayerInfo pPlayerData, bool bMatchLive = false)
    {
        IsInit = true;
        // Record data is not filled here; SetDataRecord loads it separately by player serial.
        comDetailInfoAbility.SetData(pPlayerData);
        comDetailInfoBase.SetData(pPlayerData, bMatchLive);
    }

    public void UpdateUI()
    {
        utilCommon.utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(appMgr.eUITutorialType.Tutorial_03_04_PlayerManage_PlayerDetail_View);
        // The tutorial request comes first, before the children refresh.
        comDetailInfoAbility.UpdateUI();
        comDetailInfoBase.UpdateUI();
    }

    // offer transfer에서 쓰이는.
    public void SetDataOfferTransfer()
	{
        // Money is refreshed before the three sections are hidden, so only the money labels stay
        // visible.
        UpdateMoenyOfferTransfer();
        comDetailInfoBase.gameObject.SetActive(false);
        comDetailInfoAbility.gameObject.SetActive(false);
        comDetailInfoRecord.gameObject.SetActive(false);
        
    }

    /// <summary>
    /// 기본정보 탭을 제외한 다른 탭이 활성화 될때 실행하여 선수기록 갱신한다.
    /// </summary>
    public void SetDataRecord(long n64SerialPlayer)
    {
        comDetailInfoRecord.SetData(n64SerialPlayer);
    }

    // offer_transfer 부분의 머니를 갱신한다.
    public void UpdateMoenyOfferTransfer()
    {
        // 실제 돈과 가상 돈을 얻어온다.
        appCommon.appDataTeamBasic dataTeam
            = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        
        if (dataTeam == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        // Unlike the bottom money window, this writes the raw number as text, then calls the
        // effect with -1.
        comGameMoney.text = dataTeam.m_stTeamBasic.m_n64Fund.ToString() ;
        comGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, false);

        comRealMoney.text = dataTeam.m_stTeamBasic.m_n64Cash.ToString() ;
        comRealMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, false);
    }
}
