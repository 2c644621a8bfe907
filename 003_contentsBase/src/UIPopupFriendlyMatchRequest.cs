/*
 * Shows a friendly-match request popup that lists the reward money for each match count and
 * highlights the row for the player's current count. The reward table is first folded into a
 * dictionary keyed by match count, with one entry holding the win, draw and lose money for that
 * count. One list row is then cloned from a template per entry, and the list scrolls so the
 * highlighted row is in view. Awake builds the list and the remaining-count label. SetPopupType
 * sizes the shared frame and routes the Yes/No buttons back to this object. Start waits a frame
 * and may advance the tutorial.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;
using appMgr;
using appCommon;

public class UIPopupFriendlyMatchRequest : UIPopupBaseType
{
    /// <summary>
    /// Caps the highlighted row index; once ten rows exist, an extra closing row is appended for
    /// counts of ten or more.
    /// </summary>
    const int con_iMaxRewardCount = 10;
    /// <summary>
    /// Number of rows the list window shows; used to clamp the scroll at the end of the list.
    /// </summary>
    const int con_iViewCount = 7;
    /// <summary>
    /// Scrolling only starts when the current match count reaches this value.
    /// </summary>
    const int con_iStandardNum = 4;

    public GameObject ListGroupObject;
    public FriendlyMatchPopupListItem BasicItem;

    public UISprite SelectedSprite;

    public UILabel CountLabel;
    public UILabel DescriptionLabel;

    public UIImageButton YesButton;
    public UILabel YesButtonText;
    public GameObject YesButtonEventGroup;
    public string YesButtonEventMethod;

    public UIImageButton NoButton;
    public UILabel NoButtonText;
    public GameObject NoButtonEventGroup;
    public string NoButtonEventMethod;

    /// <summary>
    /// Keyed by the table's match count; each value collects up to three table rows (win, draw,
    /// lose) for that count.
    /// </summary>
    public Dictionary<int, S_FriendlyMatchResult> m_dicFriendlyMatchResultReward = new Dictionary<int, S_FriendlyMatchResult>();


    #region Make FriendlyMatchResult RewardList
    /// <summary>
    /// Walks every linked reward row, finds or creates the entry for its match count, then fills
    /// the field for that row's result type. Because the entry is compared with null, it is a
    /// reference type, so filling it updates the instance already stored in the dictionary. Running
    /// this again reuses existing entries and overwrites their fields instead of adding duplicates.
    /// </summary>
    private void MakeFriendlyMatchResultRewardList()
    {
        if (null == m_dicFriendlyMatchResultReward)
        {
            m_dicFriendlyMatchResultReward = new Dictionary<int, S_FriendlyMatchResult>();
        }

        theManagerBaseData pBaseData = utilSingleTon<theManagerBaseData>.Instance;
        var pTableData = pBaseData.GetTableData(contentsBase.TTYPE.eData_RewardMatchFriendly);

        appLog.Log("pTableData.GetLinked().Count : " + pTableData.GetLinked().Count);

        foreach (contentsBase.hdRewardMatchFriendly link in pTableData.GetLinked())
        {
            appLog.Log(link.m_byMatchCount);
            appLog.Log(link.m_nRewardMoney);

            S_FriendlyMatchResult stFriendlyMatchResult;
            // On a miss, TryGetValue leaves the entry null, which triggers the create-and-add
            // branch below.
            m_dicFriendlyMatchResultReward.TryGetValue(link.m_byMatchCount, out stFriendlyMatchResult);

            if (null == stFriendlyMatchResult)
            {
                stFriendlyMatchResult = new S_FriendlyMatchResult();
                m_dicFriendlyMatchResultReward.Add(link.m_byMatchCount, stFriendlyMatchResult);
            }

            GetFriendlyMatchIndexRewardGroup(ref stFriendlyMatchResult, link);

            
        }
    }

    /// <summary>
    /// Copies the row's money into the field that matches its result type; other result types are
    /// ignored. A later row with the same count and type overwrites an earlier one.
    /// </summary>
    public void GetFriendlyMatchIndexRewardGroup(ref S_FriendlyMatchResult stFriendlyMatchResult, contentsBase.hdRewardMatchFriendly phdRewardMatchFriendly)
    {
        switch (phdRewardMatchFriendly.m_eMatchTeamResultType)
        {
            case eMatchTeamResultType.eMatchTeamResult_Win:
                stFriendlyMatchResult.nRewardMoney_Win = phdRewardMatchFriendly.m_nRewardMoney;
                break;

            case eMatchTeamResultType.eMatchTeamResult_Draw:
                stFriendlyMatchResult.nRewardMoney_Draw = phdRewardMatchFriendly.m_nRewardMoney;
                break;

            case eMatchTeamResultType.eMatchTeamResult_Lose:
                stFriendlyMatchResult.nRewardMoney_Lose = phdRewardMatchFriendly.m_nRewardMoney;
                break;
        }
    }
    #endregion

    #region Make FriendlyMatchResult Rewardlist
    /// <summary>
    /// Rows follow the dictionary's enumeration order; the code does not sort them by key. Row
    /// index i (from 0) is highlighted when it equals the clamped match count, so a count of 3
    /// highlights the fourth row, named obj_item_04.
    /// </summary>
    private void SetFriendlyMatchResultRewardList()
    {
        MakeFriendlyMatchResultRewardList();
        GameObject rewardObject = null;
        int index = 0;

        int iFriendlyMatchCount = utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_iFriendlyMatchCount;

        if (iFriendlyMatchCount >= con_iMaxRewardCount)
        {
            iFriendlyMatchCount = con_iMaxRewardCount;
        }

        // With no reward data, no rows are built, the selection marker is hidden and no scrolling
        // happens.
        if (null == m_dicFriendlyMatchResultReward || m_dicFriendlyMatchResultReward.Count <= 0)
        {
            appLog.Log("null == m_dicFriendlyMatchResultReward || m_dicFriendlyMatchResultReward.Count <= 0 ");
            SelectedSprite.gameObject.SetActive(false);
            
            return;
        }

        appLog.Log("m_dicFriendlyMatchResultReward.Count : " + m_dicFriendlyMatchResultReward.Count);

        foreach (KeyValuePair<int, S_FriendlyMatchResult> item in m_dicFriendlyMatchResultReward)
        {
            rewardObject = NGUITools.AddChild(ListGroupObject, BasicItem.gameObject);
            FriendlyMatchPopupListItem listObject = rewardObject.GetComponent<FriendlyMatchPopupListItem>();
            // Rows are stacked downward 47 units apart: the third row (index 2) sits at y = -94.
            rewardObject.transform.localPosition = new Vector3(0, -(index * 47), rewardObject.transform.localPosition.z);

            Color color = (iFriendlyMatchCount == index) ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.GRAY_150);
            
            listObject.SetData(item, color);

            if (iFriendlyMatchCount == index)
            {
                SelectedSprite.transform.parent = rewardObject.transform;
                SelectedSprite.transform.localPosition = Vector3.zero;
            }

            // The index is incremented after the highlight check, so row names are one-based: the
            // first row is obj_item_01.
            rewardObject.name = string.Format("obj_item_{0:D2}", ++index);
            rewardObject.SetActive(true);

            // After the tenth row, a row keyed 11 with no result data is appended at index 10 and
            // named obj_item_11. Because the count is clamped to 10, any count of ten or more
            // highlights this row.
            if (index == con_iMaxRewardCount)
            {
                KeyValuePair<int, S_FriendlyMatchResult> data = new KeyValuePair<int, S_FriendlyMatchResult>(11, null);
                rewardObject = NGUITools.AddChild(ListGroupObject, BasicItem.gameObject);

                Color colorlast = (iFriendlyMatchCount == index) ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.GRAY_150);

                rewardObject.GetComponent<FriendlyMatchPopupListItem>().SetData(data, colorlast);
                rewardObject.transform.localPosition = new Vector3(0, -(index * 47), rewardObject.transform.localPosition.z);

                if (iFriendlyMatchCount == index)
                {
                    SelectedSprite.transform.parent = rewardObject.transform;
                    SelectedSprite.transform.localPosition = Vector3.zero;
                }

                rewardObject.name = string.Format("obj_item_{0:D2}", ++index);
                rewardObject.SetActive(true);
            }
        }

        appLog.Log("iFriendlyMatchCount : " + iFriendlyMatchCount);

        if (iFriendlyMatchCount >= con_iStandardNum)
        {
            int iIndex = 0;
            SpringPanel springPanel = ListGroupObject.GetComponent<SpringPanel>();
            if (null == springPanel)
            {
                springPanel = ListGroupObject.AddComponent<SpringPanel>();
            }


            // With 11 rows, a count of 5 passes (5 <= 7) and gives iIndex 2, which moves the list
            // up 94 units so the highlighted row is the fourth one shown. A count of 10 fails and
            // gives 11 - 7 = 4, which shows the last seven rows.
            if (iFriendlyMatchCount <= (ListGroupObject.transform.childCount - con_iStandardNum))
            {
                appLog.Log("조건에 맞아염");
                iIndex = (iFriendlyMatchCount - 3);
            }
            else
            {
                iIndex = ListGroupObject.transform.childCount - con_iViewCount;
            }

            appLog.Log("iIndex : " + iIndex);
            // SpringPanel animates the list toward this target; only y changes, and z is taken
            // from the template item.
            springPanel.target = new Vector3(ListGroupObject.transform.localPosition.x, ListGroupObject.transform.localPosition.y + (iIndex * 47), BasicItem.transform.localPosition.z);
            springPanel.enabled = true;
        }
    }
    #endregion


    /// <summary>
    /// Shows the remaining matches as "remaining/max". For example, a daily maximum of 5 with 2
    /// matches used displays "3/5".
    /// </summary>
    private void SetFriendlyMatchResultInfo()
    {
        float fMatch1vs1OfferMaxCountOnDay = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("match1vs1OfferMaxCountOnDay");

        CountLabel.text = string.Format("{0}/{1}", fMatch1vs1OfferMaxCountOnDay - utilSingleTon<FriendlyMatch>.Instance.m_iFriendlyMatchCount, fMatch1vs1OfferMaxCountOnDay);

        DescriptionLabel.text = "$KeyString:UI_friendship_pop_16";
    }

    /// <summary>
    /// Fills the list and labels in Awake, before Start's coroutine runs.
    /// </summary>
    protected override void Awake()
    {
        SetFriendlyMatchResultRewardList();
        SetFriendlyMatchResultInfo();
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(StartEnd());
    }

    /// <summary>
    /// Removes this object's own UIPanel, then sizes and titles the shared frame. Yes/No clicks are
    /// routed through their SendMessage components to the methods below.
    /// </summary>
    public override void SetPopupType()
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (null != panel)
        {
            Destroy(panel);
        }
        appLog.Log("UIPopupFriendlyMatchRequest - SetPopupType()");
        m_pPopupBasic.m_PopupSize = new Vector2(788f, 525f);

        m_pPopupBasic.TitleText = "$KeyString:UI_Pop_title_3";

        m_pPopupBasic.SetPopup();
        m_pPopupBasic.LightSprite.transform.localScale = new Vector3(778, 393, 0);
        
        SendMessage buttonEvent = YesButton.GetComponent<SendMessage>();
        buttonEvent.gobEventTarget = gameObject;
        buttonEvent.strMethodName = "YesButtonEvent";

        buttonEvent = NoButton.GetComponent<SendMessage>();
        buttonEvent.gobEventTarget = gameObject;
        buttonEvent.strMethodName = "NoButtonEvent";

        m_pPopupBasic.LogoSprite.gameObject.SetActive(false);
        m_pPopupBasic.BottomSprite.gameObject.SetActive(false);

        appLog.Log(ListGroupObject);
        appLog.Log(BasicItem);
    }
    public virtual void ClosePopupUI()
    {
        appLog.Log("UIPopupBaseType - ClosePopupUI");
        // Fades this popup's alpha to 0 over 0.25 seconds; it does not destroy the object.
        TweenAlphaEx.Begin(gameObject, 0.25f, 0f);
    }
    /// <summary>
    /// Sends the matching request first, then fades this popup and closes the shared frame.
    /// </summary>
    void YesButtonEvent()
    {
        utilSingleTon<FriendlyMatch>.Instance.SendPacketMatchingGame();

        TweenAlphaEx.Begin(gameObject, 0.25f, 0f);
        m_pPopupBasic.ClosePopupUI();
    }

    void NoButtonEvent()
    {
        m_pPopupBasic.ClosePopupUI();
    }

    /// <summary>
    /// Yields one frame before checking, so the tutorial step advances only after the popup's first
    /// frame.
    /// </summary>
    IEnumerator StartEnd()
    {
        yield return null;

        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }
}
