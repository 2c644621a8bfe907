/*
 * Shows a tutorial popup on the basic popup frame, displaying the Start, Robby or End content
 * group chosen by m_eType. SetPopup is overridden to do nothing, so the frame is laid out only
 * when Initialize calls the base version: callers set PopupType, then call Initialize. Each close
 * path clears UITutorialMgr's m_bMakeTutorialPage. Because bMarbleOk is fixed to true, the Okay
 * button is shown, the Facebook button is hidden and the End text uses Help_tutorial_pop_3.
 */
using UnityEngine;

public class UIPopupTutorial : UIPopupBasic {
    public GameObject StartGroup;
    public GameObject RobbyGroup;
    public GameObject EndGroup;
    public GameObject FacebookButton;

    public UILabel EndDescriptionLabel;

    public GameObject FacebookButtonEventObeject;
    public string FacebookButtonEventMethod;
    public enum E_TutorialPopupType
    {
        Start,
        Robby,
        End,
    }
    public E_TutorialPopupType m_eType = E_TutorialPopupType.End;

    public E_TutorialPopupType PopupType { get { return m_eType; } set { m_eType = value; } }
    public override void SetPopup()
    {
    }

    /// <summary>
    /// Closes the frame and clears the tutorial flag. The Okay target is notified for every type
    /// except End.
    /// </summary>
    public override void ClosePopupUI()
    {
        base.ClosePopupUI();
        utilCommon.utilSingleTon<UITutorialMgr>.Instance.m_bMakeTutorialPage = false;
        if (m_eType == E_TutorialPopupType.End)
            return;

        OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Unlike ClosePopupUI, this always notifies the Okay target, whatever the popup type.
    /// </summary>
    void OnOkayClick()
    {
        base.ClosePopupUI();
        utilCommon.utilSingleTon<UITutorialMgr>.Instance.m_bMakeTutorialPage = false;
        
        OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);
    }

    void OnFaceBookLoginClick()
    {
        base.ClosePopupUI();
        utilCommon.utilSingleTon<UITutorialMgr>.Instance.m_bMakeTutorialPage = false;

        appLog.Log("페이스북 연동 로그인 ㄱㄱ");
        FacebookButtonEventObeject.SendMessage(FacebookButtonEventMethod, SendMessageOptions.DontRequireReceiver);
        
    }

    public void Initialize()
    {
        base.SetPopup();
        StartGroup.SetActive(E_TutorialPopupType.Start == m_eType);
        RobbyGroup.SetActive(E_TutorialPopupType.Robby == m_eType);
        EndGroup.SetActive(E_TutorialPopupType.End == m_eType);

        bool bMarbleOk = true;
        OkayButtonObject.SetActive(bMarbleOk);
        FacebookButton.SetActive(!bMarbleOk);

        EndDescriptionLabel.text = !bMarbleOk ? string.Format("{0}\n\n{1}", "$KeyString:Help_tutorial_pop_1", "$KeyString:Help_tutorial_pop_2")
            : string.Format("{0}\n\n{1}", "$KeyString:Help_tutorial_pop_1", "$KeyString:Help_tutorial_pop_3");




        // x is offset from the background's position plus half its width; y is derived from its
        // height. For example, a background at 0 scaled 960×600 gives (368, -531).
        OkayButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 112,
           -(-BGSprite.transform.localPosition.y + BGSprite.transform.localScale.y - 69), BottomSprite.transform.localPosition.z);
        OkayButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
        OkayButtonObject.GetComponent<SendMessage>().strMethodName = "OnOkayClick";

        // Let a be the background x plus half its width. The x here is (a - 137) - (a - 480),
        // which is always 343, whatever the background.
        FacebookButton.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 137  -(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480),
           -(-BGSprite.transform.localPosition.y + BGSprite.transform.localScale.y - 69), BottomSprite.transform.localPosition.z);
        FacebookButton.GetComponent<SendMessage>().gobEventTarget = gameObject;
        FacebookButton.GetComponent<SendMessage>().strMethodName = "OnFaceBookLoginClick";

        // All three groups share the x value a - 480 and take StartGroup's y and z. A 960-wide
        // background at 0 gives x = 0.
        StartGroup.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480,
            StartGroup.transform.localPosition.y, StartGroup.transform.localPosition.z);
        RobbyGroup.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480,
            StartGroup.transform.localPosition.y, StartGroup.transform.localPosition.z);
        EndGroup.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480,
            StartGroup.transform.localPosition.y, StartGroup.transform.localPosition.z);
    }
}
