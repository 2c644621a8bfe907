/*
 * Builds a horizontal strip of sponsor items from SponsorMgr's sponsor list once, then only shows
 * it on later calls. On its first run, SetData clears the strip and counts the sponsors that have
 * base data. It then clones the template once per such sponsor at 230-unit spacing centred on
 * zero, sizes the drag box and leaves the strip inactive. InitPos reads the count from that run to
 * pick a scrolling or a fixed centred layout and to start the slide-in tween. SponsorSelectUpdate
 * refreshes each item's selection state.
 */
using UnityEngine;

public class SponsorSelectList : MonoBehaviour
{
    public GameObject gobSponsorBasic = null;
    public GameObject gobSponsorList = null;
    public GameObject gobSponsorList2 = null;
    public BoxCollider BoxSponsorList2 = null;

    /// <summary>
    /// Counts only sponsors whose base data was found during the first build; it sets item spacing,
    /// drag-box width and the scroll test in InitPos.
    /// </summary>
    private int m_nListCount = 0;

    /// <summary>
    /// Once true, SetData stops rebuilding; setting it back to false makes the next call rebuild
    /// the strip.
    /// </summary>
    public bool bIsSet = false;

	// Use this for initialization
	private void Start ()
    {
        appLog.Log("SponsorSelectList Start");

        SetData();
	}

    public void SetData()
    {
        appLog.Log("SponsorSelectList SetData ");

        int nCount = 0;


        if (!bIsSet)//처음 한번만... 리스트 하나만
        {
            bIsSet = true;
            gobSponsorBasic.SetActive(true);
            // Destroy is deferred to the end of the frame, so childCount and GetChild indices stay
            // stable during this loop; the child named col_Drag is kept.
            for (int i = 0; i < gobSponsorList2.transform.childCount; i++)
            {
                if (gobSponsorList2.transform.GetChild(i).gameObject.name == "col_Drag")
                {
                    continue;
                }
                Destroy(gobSponsorList2.transform.GetChild(i).gameObject);
            }
            // This first pass only counts sponsors, so the centring offset below knows the total
            // before any item is placed.
            m_nListCount = 0;
            foreach (ushort nSponsorIdx in SponsorMgr.Instance.m_SponsorList)
            {
                contentsBase.hdSponsorSponsor pdSponsor = (contentsBase.hdSponsorSponsor)contentsBase.theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_Sponsor_Sponsor, nSponsorIdx);
                if (pdSponsor == null)
                {
                    appLog.LogError("hdSponsorSponsor(" + nSponsorIdx + ")가 없습니다.");
                }
                else
                {
                    #region 미션 튜토리얼
                    if (pdSponsor.m_byTutorial != 0)
                    {
                        contentsBase.hdSponsorOrder OrderData = (contentsBase.hdSponsorOrder)contentsBase.theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_Sponsor_Order, nSponsorIdx);
                        // The order record is looked up with the sponsor index as its key, and its
                        // mission type picks the tutorial.
                        UIRenewalTutorialMgr.Instance.CreateTutorial((ushort)OrderData.m_nMissionType, 0, 0);
                    }
                    #endregion
                    m_nListCount++;
                }
            }
            

            GameObject gobPanel = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Select);
           if (null == gobPanel)
           {
               appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
               return;
           }
            foreach (ushort nSponsorIdx in SponsorMgr.Instance.m_SponsorList)
            {
                appLog.Log("SponsorIdx : " + nSponsorIdx);
                contentsBase.hdSponsorSponsor pdSponsor = (contentsBase.hdSponsorSponsor)contentsBase.theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_Sponsor_Sponsor, nSponsorIdx); 

                if (pdSponsor == null)
                {
                    appLog.LogError("hdSponsorSponsor(" + nSponsorIdx + ")가 없습니다.");
                }
                else
                {
                    // The first sponsor with data becomes the panel's current selection if none is
                    // set yet.
                    if (gobPanel.GetComponent<SponsorSelect>().m_CurrentSelectSponsor == 0)
                    {
                        gobPanel.GetComponent<SponsorSelect>().m_CurrentSelectSponsor = nSponsorIdx;//무조건 1등명단
                    }

                    var gobAdd = NGUITools.AddChild(gobSponsorList2, gobSponsorBasic);
                    // x = -(230*count/2) + 115 + 230*i; with 3 sponsors the offset is -345+115,
                    // giving -230, 0 and 230, and with 2 it gives -115 and 115, so the row is
                    // centred.
                    gobAdd.transform.localPosition = new Vector3(-(230 * m_nListCount / 2) + 115 + 230 * nCount, -230, 0f);

                    gobAdd.GetComponent<SponsorItem>().gobBgBox.GetComponent<UIDragPanelContents>().draggablePanel = gobSponsorList2.GetComponent<UIDraggablePanel>();
                    gobAdd.GetComponent<SponsorItem>().SetData(nSponsorIdx, true);
                    nCount++;
                }
            }
            

            Vector3 vBoxSize = BoxSponsorList2.size;
            // The drag box spans the whole row, so 3 sponsors give a width of 690.
            vBoxSize.x = (230 * m_nListCount);
            BoxSponsorList2.size = vBoxSize;

            appLog.LogError("gameObject.GetComponent<UIPanel>().clipRange.x : " + gobSponsorList2.GetComponent<UIPanel>().clipRange.z);

            // The template is hidden again, and the strip stays inactive until a later SetData
            // call activates it.
            gobSponsorBasic.SetActive(false);
            gobSponsorList2.SetActive(false);
        }
       else
        {
            gobSponsorList2.SetActive(true);

            #region 미션 튜토리얼
            if(UIRenewalTutorialMgr.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor))
            {
                // On a later show during the sponsor tutorial, a tutorial sitting at Sponsor_Max
                // moves back to the mission-select step.
                if(UIRenewalTutorialMgr.Instance.TutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Sponsor_Max)
                {
                    UIRenewalTutorialMgr.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor, UIRenewalTutorialMgr.Tutorial_Step.Sponsor_MissionSelect);
                }
            }
            #endregion
        }


    }

    public void SponsorSelectUpdate()
    {
        GameObject gobSelect = gobSponsorList2;
        for (int i = 0; i < gobSelect.transform.childCount; i++)
        {
            // Only children carrying a SponsorItem are refreshed, which skips the col_Drag
            // collider.
            if (gobSelect.transform.GetChild(i).gameObject.GetComponent<SponsorItem>() != null)
            {
                gobSelect.transform.GetChild(i).gameObject.GetComponent<SponsorItem>().UpdateSponsorSelect();
            }
        }
        #region 미션 튜토리얼
        // Any refresh during the sponsor tutorial moves it to the sponsor-select step.
        if (UIRenewalTutorialMgr.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor))
        {
            UIRenewalTutorialMgr.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor, UIRenewalTutorialMgr.Tutorial_Step.Sponsor_SponsorSelect);
        }
        #endregion
    }

    public void InitPos()
    {
        gobSponsorList2.GetComponent<TweenPosition>().Reset();
        appLog.Log("InitPos - appConfig.GetAppliedScreen().x < 230 * m_nListCount  : " + (appConfig.GetAppliedScreen().x < 230 * m_nListCount));
        // The row is wider than the applied screen width, so the panel scrolls: its drag position
        // is reset, it slides in from one screen width to the right, and its clip centre y is set
        // to -230 to match the item row.
        if (appConfig.GetAppliedScreen().x < 230 * m_nListCount)
        {
            gobSponsorList2.GetComponent<UIDraggablePanel>().ResetPosition();
            Vector3 vStartPos = gobSponsorList2.transform.localPosition;
            vStartPos.x += appConfig.GetAppliedScreen().x;
            gobSponsorList2.GetComponent<TweenPosition>().from = vStartPos;
            gobSponsorList2.GetComponent<TweenPosition>().to = gobSponsorList2.transform.localPosition;
            gobSponsorList2.GetComponent<TweenPosition>().enabled = true;

            Vector4 vClipRange = gobSponsorList2.GetComponent<UIPanel>().clipRange;
            vClipRange.y = -230;
            gobSponsorList2.GetComponent<UIPanel>().clipRange = vClipRange;
        }
        else
        {
            // The row fits on screen, so each item shifts by half of (clip width - 860); a clip
            // width of 1060 moves every item 100 to the right.
            float fPlus = (gobSponsorList2.GetComponent<UIPanel>().clipRange.z - 860) / 2;

            for (int i = 0; i < gobSponsorList2.transform.childCount; i++)
            {
                if (gobSponsorList2.transform.GetChild(i).gameObject.GetComponent<SponsorItem>() != null)
                {
                    Vector3 vItemPos = gobSponsorList2.transform.GetChild(i).transform.localPosition;
                    vItemPos.x += fPlus;
                    gobSponsorList2.transform.GetChild(i).transform.localPosition = vItemPos;
                }
            }
            // Dragging is turned off for a row that fits, and the same slide-in from one screen
            // width to the right is set up.
            gobSponsorList2.GetComponent<UIDraggablePanel>().enabled = false;
            Vector3 vStartPos = gobSponsorList2.transform.localPosition;
            vStartPos.x += appConfig.GetAppliedScreen().x;
            gobSponsorList2.GetComponent<TweenPosition>().from = vStartPos;
            gobSponsorList2.GetComponent<TweenPosition>().to = gobSponsorList2.transform.localPosition;

        }
        // Starts the tween in both branches; the fitting branch only sets from and to, so it
        // depends on this line.
        gobSponsorList2.GetComponent<TweenPosition>().enabled = true;
        
    }
    
}
