/*
 * Shows a quest notice banner for a GPGQuest. Init stores the quest and hides the object.
 * ShowQuestNotice turns it on, sets the title, starts the image download and tweens m_pObj1 down
 * to local y -18. iTween oncomplete callbacks, called by method name on this gameObject, then
 * chain: m_pObj1 back up to 77, m_pObj2 down and up the same way. The last step updates the
 * GooglePlayGameUtil singleton's quest index and notice map, then destroys this object.
 */
using UnityEngine;
using utilCommon;

public class GPGQuestNotice : MonoBehaviour
{
    public GPGQuest m_pGPGQuest;
    public GameObject m_pObj1;
    public GameObject m_pObj2;
    public UISprite m_spImg;
    public UITexture m_texImg;
    public UILabel m_ulTitle;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Hides the banner right away, so nothing shows until ShowQuestNotice is called.
    /// </summary>
    public void Init(GPGQuest pGPGQuest)
    {
        m_pGPGQuest = pGPGQuest;
        this.gameObject.SetActive(false);
    }

    public void ShowQuestNotice()
    {
        appLog.Log("GPGQuestNotice ShowQuestNotice questName : "+ m_pGPGQuest.questName + " questImageUrl : "+ m_pGPGQuest.questImageUrl) ;
        this.gameObject.SetActive(true);
        m_pObj1.SetActive(true);

        m_ulTitle.text = m_pGPGQuest.questName;
        StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_spImg.gameObject, m_texImg, m_pGPGQuest.questImageUrl, 88, 88));

        iTween.MoveTo(m_pObj1, iTween.Hash("y", -18, "Time", 1, "islocal", true, "oncomplete", "OnFinishObj1_Down", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// iTween calls this by its name string, so renaming any OnFinish method silently breaks the
    /// chain.
    /// </summary>
    void OnFinishObj1_Down()
    {
        iTween.MoveTo(m_pObj1, iTween.Hash("y", 77, "Time", 1, "islocal", true, "oncomplete", "OnFinishObj1_Up", "oncompletetarget", this.gameObject));
    }

    void OnFinishObj1_Up()
    {
        m_pObj1.SetActive(false);
        m_pObj2.SetActive(true);
        iTween.MoveTo(m_pObj2, iTween.Hash("y", -18, "Time", 1, "islocal", true, "oncomplete", "OnFinishObj2_Down", "oncompletetarget", this.gameObject));
    }

    void OnFinishObj2_Down()
    {
        iTween.MoveTo(m_pObj2, iTween.Hash("y", 77, "Time", 1, "islocal", true, "oncomplete", "OnFinishObj2_Up", "oncompletetarget", this.gameObject));
    }

    void OnFinishObj2_Up()
    {
        // The next notice is requested before the current one is removed. With index 3, the next
        // notice is requested, key 3 is removed and the index becomes 2. At index 1, no further
        // notice is requested and the index drops to 0.
        if(utilSingleTon<GooglePlayGameUtil>.Instance.m_nGPGQuestIdx > 1) utilSingleTon<GooglePlayGameUtil>.Instance.ShowGPGQuestNotice();
        utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGQuestNotice.Remove(utilSingleTon<GooglePlayGameUtil>.Instance.m_nGPGQuestIdx);
        utilSingleTon<GooglePlayGameUtil>.Instance.m_nGPGQuestIdx -= 1;
        m_pObj2.SetActive(false);
        Destroy(this.gameObject);
        appLog.Log("끝 Count : " + utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGQuestNotice.Count + " " + "m_nGPGQuestIdx : " + utilSingleTon<GooglePlayGameUtil>.Instance.m_nGPGQuestIdx);
    }
}
