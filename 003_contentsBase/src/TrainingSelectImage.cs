using UnityEngine;

/// <summary>
/// One training-type button. A click sends the type number to ClickTrainingType on
/// m_goSendMessageRecv.
/// </summary>
public class TrainingSelectImage : MonoBehaviour
{
    /// <summary>
    /// 배경 스프라이트
    /// </summary>
    public UISprite m_sprBG = null;

    /// <summary>
    /// 아이콘 스프라이트
    /// </summary>
    public UISprite m_sprIcon = null;

    /// <summary>
    /// 타이틀 라벨
    /// </summary>
    public UILabel m_lblTatle = null;

    /// <summary>
    /// 슬라이더 값(초당 증가에 영향을 주는 보너스 값)
    /// </summary>
    public UILabel m_lblValue = null;

    /// <summary>
    /// 현재 카운트
    /// </summary>
    private int m_nNowCount = 0;

    /// <summary>
    /// 전체 카운트
    /// </summary>
    private int m_nMaxCount = 50;

    /// <summary>
    /// 메시지를 받을 게임 오브젝트   
    /// </summary>
    public GameObject m_goSendMessageRecv = null;

    /// <summary>
    /// 메시지를 받을 때 사용할 함수명
    /// </summary>
    private string m_sRecvFunctionName = "ClickTrainingType";

    /// <summary>
    /// 카운트 설정
    /// </summary>
    /// <param name="nNow">
    /// 현재 카운트
    /// </param>
    /// <param name="nMax">
    /// 전체 카운트
    /// </param>
    public void SetCount(int nNow, int nMax)
    {
        m_nNowCount = nNow;
        m_nMaxCount = nMax;

        // Shown as "now/max", for example 3/50.
        m_lblValue.text = m_nNowCount.ToString() + "/" + m_nMaxCount.ToString();
    }

    void OnClick()
    {
        appLog.Log("TrainingSelectImage::OnClick()");

        int iValue = 1;

        // Taken from the GameObject name: Attack=1, Defence=2, Physical=3, Mental=4, GKSkill=5.
        // Any other name falls back to 1 (Attack).
        if (base.gameObject.name == "obj01_Attack")
            iValue = 1;
        else if (base.gameObject.name == "obj02_Defence")
            iValue = 2;
        else if (base.gameObject.name == "obj03_Physical")
            iValue = 3;
        else if (base.gameObject.name == "obj04_Mental")
            iValue = 4;
        else if (base.gameObject.name == "obj05_GKSkill")
            iValue = 5;

        m_goSendMessageRecv.SendMessage(m_sRecvFunctionName, iValue, SendMessageOptions.DontRequireReceiver);
    }
}
