using UnityEngine;

/// <summary>
/// A filled training slot. Clicking it asks m_goMain to take the player out of training.
/// </summary>
public class TrainingSelectPlayerItem : MonoBehaviour
{
    /// <summary>
    /// 선수 카드
    /// </summary>
    public SimpleInfo m_pPlayCard = null;

    /// <summary>
    /// 선수카드와 첫 선수카드를 감싼것만 활성화 된다.
    /// </summary>
    public GameObject m_goPlayCard = null;

    /// <summary>
    /// 선수카드 밑에 막대기
    /// </summary>
    public UISprite m_sprLine = null;

    /// <summary>
    /// 훈련할 수 없는 선수입니다. 라는 문자
    /// </summary>
    public UISprite m_sprNotTrainingAction = null;

    /// <summary>
    /// 플레이어의 기본적인 정보가 있다.
    /// </summary>
    public contentsBase.T_stPlayerInfo m_tPlayerInfo;

    /// <summary>
    /// 선수 체력
    /// </summary>
    public UILabel m_lblPlayerStamina = null;

    /// <summary>
    /// 활성화 할 게임 오브젝트
    /// </summary>
    public GameObject m_goBlink;


    public GameObject m_goMain;


    void OnClick()
    {
        appLog.Log("TrainingSelectPlayerItem::OnClick()");


        if (m_tPlayerInfo != null)
        {
            // The collider is turned off before the send so that repeated clicks do not request
            // the same removal twice.
            base.gameObject.GetComponent<BoxCollider>().enabled = false;

            m_goMain.SendMessage("DeleteTrainingPalyer", m_tPlayerInfo, SendMessageOptions.DontRequireReceiver);
        }
        
    }

}
