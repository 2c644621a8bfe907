/*
 * Controls a collapsible menu of game-service buttons. At start, one of two toggle buttons is
 * shown depending on the stored GPGQuestReward flag, and either one toggles the panel. While the
 * panel is closed, a click logs in if needed or, when logged in, opens the panel by scaling a
 * black background up and then showing the second-level buttons. Closing hides those buttons first
 * and then scales the background back down, and every click is ignored while GooglePlayGameUtil
 * reports a connection in progress.
 */
using UnityEngine;

using appMgr;

public class GPGUI_Main : MonoBehaviour
{
    public GameObject m_pLoginNOpenBtn_On;
    public GameObject m_pLoginNOpenBtn_Off;

    public GameObject m_pSecondDepthBtn;

    public GameObject m_pLeaderboardBtn;
    public GameObject m_pAchiBtn;
    public GameObject m_pQuestBtn;
    public GameObject m_pLogoutBtn;

    public GameObject m_pBlackBG;

    public UISprite m_spBlackBG;

    /// <summary>
    /// Set true when an opening animation starts and false when closing starts; decides whether a
    /// toggle click opens or closes the panel.
    /// </summary>
    bool m_flagOpen;

    void Start()
    {
        appLog.Log("GPGUI_Main start");

        // The panel starts collapsed, matching m_flagOpen being false.
        m_pBlackBG.SetActive(false);
        m_pSecondDepthBtn.SetActive(false);
        m_flagOpen = false;

        AddButtonFunc();

        //퀘스트 보상 갯수 알림//
        bool bReward = appConfig.GetConfigBoolean(appConfig.E_ConfigType.GPGQuestReward);
        if (true == bReward)
        {
            appLog.Log("아직 못 받은 퀘스트 보상이 있다!");
            m_pLoginNOpenBtn_On.SetActive(true);
            m_pLoginNOpenBtn_Off.SetActive(false);
        }
        else
        {
            appLog.Log("아직 못 받은 퀘스트 보상이 없다!");
            m_pLoginNOpenBtn_On.SetActive(false);
            m_pLoginNOpenBtn_Off.SetActive(true);
        }
    }

    #region 버튼 관련

    void AddButtonFunc()
    {
        // Only the On toggle's listener is cleared before subscribing; the other buttons just add
        // the handler.
        UIEventListener.Get(m_pLoginNOpenBtn_On).onClick = null;
        UIEventListener.Get(m_pLoginNOpenBtn_On).onClick += OnClickButton;
        UIEventListener.Get(m_pLoginNOpenBtn_Off).onClick += OnClickButton;
        UIEventListener.Get(m_pLeaderboardBtn).onClick += OnClickButton;
        UIEventListener.Get(m_pAchiBtn).onClick += OnClickButton;
        UIEventListener.Get(m_pQuestBtn).onClick += OnClickButton;
        UIEventListener.Get(m_pLogoutBtn).onClick += OnClickButton;
    }

    void OnClickButton(GameObject pGO)
    {
        // Every click, on any button, is dropped while a connection is in progress.
        if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.IsConnecting())
        {
            return;
        }

        if (pGO == m_pLoginNOpenBtn_On ||
            pGO == m_pLoginNOpenBtn_Off)
        {
            if (true == m_flagOpen)
            {
                OnCloseBtn();
            }
            else
            {
                // When not logged in, a click only starts a login and the panel stays closed; a
                // later click opens it.
                if (false == utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.IsLogin())
                {
                    appLog.Log("GPGUI_Main 로그인");
                    // 로그인 한다.//
                    utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnLogin();
                }
                else if (true == utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.IsLogin())
                {
                    OnOpenBtn();
                }
            }
        }
        else if (pGO == m_pLeaderboardBtn)
        {
            utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.ShowLeaderboardUI();
        }
        else if (pGO == m_pAchiBtn)
        {
            utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.ShowAchievementsUI();
        }
        else if (pGO == m_pQuestBtn)
        {
            utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.ShowQuest();
        }
        else if (pGO == m_pLogoutBtn)
        {
            utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnLogout();
        }
    }

    void OnOpenBtn()
    {
        m_flagOpen = true;

        m_pBlackBG.SetActive(true);

        // Scales the background's local y to 159.5 over 0.5 s. iTween then calls OnEndOpenAni on
        // this object by name, so that method must keep its name.
        iTween.ScaleTo(m_spBlackBG.gameObject, iTween.Hash("y", 159.5, "time", 0.5f, "islocal", true, "oncomplete", "OnEndOpenAni", "oncompletetarget", gameObject));
    }

    void OnCloseBtn()
    {
        m_flagOpen = false;

        m_pSecondDepthBtn.SetActive(false);

        // The second-level buttons are hidden before the background shrinks to y 0, and
        // OnEndCloseAni, called by name, then hides the background.
        iTween.ScaleTo(m_spBlackBG.gameObject, iTween.Hash("y", 0, "time", 0.5f, "islocal", true, "oncomplete", "OnEndCloseAni", "oncompletetarget", gameObject));
    }

    void OnEndOpenAni()
    {
        // Shows the second-level buttons only after the open animation finishes.
        m_pSecondDepthBtn.SetActive(true);
    }

    void OnEndCloseAni()
    {
        m_pBlackBG.SetActive(false);
    }

    #endregion
}
