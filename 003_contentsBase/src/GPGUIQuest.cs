/*
 * Drives a quest list view backed by the quest list in the GooglePlayGameUtil singleton. Init
 * clears the stored reward flag, the view and the list, then shows a network loading indicator and
 * requests quests. OnFinishGetQuest hides the indicator, sorts the list, updates the completed
 * count and redraws. The reusable list calls SetReusableItem for each slot to bind quest data to a
 * GPGUIQuestItem, and RecvQuestPacket is a callback slot that OnRecvQuestPacket invokes.
 */
using UnityEngine;

public class GPGUIQuest : MonoReusableItemSetter
{
    public delegate void OnDelegateGPGQuestFunc();

    public UILabel m_ulCount;
    public GameObject m_pGPGQUestPopup;

    public ReusableItemList m_pReusableItemList;

    public OnDelegateGPGQuestFunc RecvQuestPacket;

    void Start()
    {
        m_pReusableItemList.Clear();
    }

    public void Init()
    {
        appLog.Log(this + " Init");

        // Resets the GPGQuestReward config flag to false; GPGUI_Main reads this flag at start to
        // choose which toggle button to show.
        appConfig.SetConfig(appConfig.E_ConfigType.GPGQuestReward, false);

        m_pReusableItemList.Clear();

        utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Clear();
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

        utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuest_custom();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        { m_pReusableItemList.Invalidate(); }

        if (Input.GetKeyDown(KeyCode.A))
        { m_pReusableItemList.Clear(); }
    }

    /// <summary>
    /// Comparison for List.Sort. Quests in the same state go by descending GetQuestIdx, so indices
    /// 3 and 5 put 5 first. Between different states, a Completed quest sorts after the other one,
    /// and any other pair of differing states compares equal.
    /// </summary>
    int CompareQuestList(GPGQuest pGPGQuest1, GPGQuest pGPGQuest2)
    {
        if (pGPGQuest1.questState == pGPGQuest2.questState)
        {
            if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(pGPGQuest1.questID) > utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(pGPGQuest2.questID))
            {
                return -1;
            }
            else if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(pGPGQuest1.questID) < utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(pGPGQuest2.questID))
            {
                return 1;
            }
        }
        else
        {
            if (pGPGQuest1.questState == GooglePlayGameUtil.GPGQuestState.Completed)
            {
                return 1;
            }
            else if (pGPGQuest2.questState == GooglePlayGameUtil.GPGQuestState.Completed)
            {
                return -1;
            }

            return 0;
        }
        
        return 0;
    }

    public void ResetQuestList()
    {
        // Sorting before Invalidate makes the redrawn rows follow the new order; GPGUIQuestItem
        // calls this after removing an expired quest.
        utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Sort(CompareQuestList);

        m_pReusableItemList.Invalidate();
    }

    public void OnFinishGetQuest()
    {
        appLog.Log("OnFinishGetQuest");

        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

        utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Sort(CompareQuestList);

        SetCount();

        m_pReusableItemList.Invalidate();
    }

    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        // Returns false for slots past the end of the list, e.g. list size 4 and index 4. A slot
        // whose item component or quest is null still returns true but is left untouched.
        if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Count < iIndex + 1) 
        {
            return false;
        }

        GPGUIQuestItem pGPGUIQuestItem = gobItem.GetComponent<GPGUIQuestItem>();
        GPGQuest pGPGQuest = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest[iIndex];

        if (pGPGUIQuestItem != null && pGPGQuest!= null)
        {
            gobItem.SetActive(true);

            pGPGUIQuestItem.SetData(pGPGQuest);
        }

        return true;
    }

    void SetCount()
    { 
        int iCompleteCount = 0;

        for (int i = 0; i < utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Count; i++)
        {
            if(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest[i].questState == GooglePlayGameUtil.GPGQuestState.Completed)
            {
                iCompleteCount ++;
            }
        }

        // Shown as completed over total, e.g. 2/7.
        m_ulCount.text = iCompleteCount + "/" + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGQuest.Count;
    }
    
    public void OnRecvQuestPacket()
    {
        appLog.Log("GPGUIQuest OnRecvQuestPacket");

        // Runs whichever handler was last assigned; GPGUIQuestItem replaces it with its accept
        // handler just before sending an accept request.
        RecvQuestPacket();
    }

    #region 스크립트 에프

    public void OnClickList(GameObject pObj)
    {
        appLog.Log("OnClickList " + pObj.name);
    }

    #endregion
}
