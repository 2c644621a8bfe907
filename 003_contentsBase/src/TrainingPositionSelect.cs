using UnityEngine;

/// <summary>
/// One position tab (FW/MF/DF/GK). A click sends the position index to m_goSendMessageRecv.
/// </summary>
public class TrainingPositionSelect : MonoBehaviour
{
    /// <summary>
    /// 배경 스프라이트
    /// </summary>
    public UISprite m_sprBG = null;

    /// <summary>
    /// 슬라이더 값(초당 증가에 영향을 주는 보너스 값)
    /// </summary>
    public UILabel m_lblValue = null;

    /// <summary>
    /// 메시지를 받을 게임 오브젝트   
    /// </summary>
    public GameObject m_goSendMessageRecv = null;

    /// <summary>
    /// 메시지를 받을 때 사용할 함수명
    /// </summary>
    public string m_sRecvFunctionName = string.Empty;

    /// <summary>
    /// 타입에 따른 배경 이미지를 설정
    /// </summary>
    /// <param name="bCheck">
    /// 체크 여부
    /// </param>
    public void SetBGImage(bool bCheck)
    {
        // True shows the selected (blue) background and false shows the default one.
        if (bCheck)
        {
            m_sprBG.spriteName = "List_Tit_Blue_1";
        }
        else
        {
            m_sprBG.spriteName = "List_Tit_default";
        }
    }

    void OnClick()
    {
        appLog.Log("TrainingPositionSelect::OnClick      " + base.gameObject.name);


        GameObject goUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Training);

        if (null != goUI)
        {
            RenewalTrainingUI pRenewalTrainingUI = goUI.GetComponent<RenewalTrainingUI>();

            if (null != pRenewalTrainingUI)
            {
                // Turns off any SpringPanel still moving on the training scroll, so its animation
                // does not fight the list being rebuilt for the new position.
                SpringPanel pSpringPanel = (pRenewalTrainingUI.m_pTraining.m_pnlScroll.GetComponent<SpringPanel>());
                if (null != pSpringPanel)
                {
                    pSpringPanel.enabled = false;
                }
            }
        }
        

        int iValue = 0;

        // The index comes from the GameObject name, so renaming the objects in the scene breaks
        // this mapping. FW=0, MF=1, DF=2, GK=3, and any other name sends 0 (FW).
        if (base.gameObject.name == "02obj_FW")
            iValue = 0;
        else if (base.gameObject.name == "03obj_MF")
            iValue = 1;
        else if (base.gameObject.name == "04obj_DF")
            iValue = 2;
        else if (base.gameObject.name == "05obj_GK")
            iValue = 3;

        m_goSendMessageRecv.SendMessage(m_sRecvFunctionName, iValue, SendMessageOptions.DontRequireReceiver);
    }
}
