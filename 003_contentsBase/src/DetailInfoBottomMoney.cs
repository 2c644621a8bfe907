/*
 * Fills the bottom-menu money labels: the team-basic record is read from the shared data store,
 * its cash goes to the real-money label and its fund to the game-money label, each through that
 * label's UIMoneyEffect; UpdateUI just reruns SetData.
 */
using UnityEngine;

public class DetailInfoBottomMoney : MonoBehaviour 
{
    public UILabel m_lblGameMoney;
	public UILabel m_lblRealMoney;

    /// <summary>
    /// 실제 머니, 가상 머니에 각각에 데이터를 셋팅한다.
    /// </summary>
    public void SetData()
    {
        appLog.Log("DetailInfoBottomMoney.SetData() - 선수디테일정보 하단메뉴 돈창");
        
        // 실제 돈과 가상 돈을 얻어온다.
        appCommon.appDataTeamBasic dataTeam
            = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        // Without that record, both labels keep their old values and only an error is logged.
        if ( dataTeam == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        m_lblRealMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(dataTeam.m_stTeamBasic.m_n64Cash, false);
        m_lblGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(dataTeam.m_stTeamBasic.m_n64Fund, false);
    }

    public void UpdateUI()
    {
        SetData();
    }
}
