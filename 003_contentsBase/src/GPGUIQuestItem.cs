/*
 * Binds one quest row: a title with progress, a description, a progress bar, a downloaded image,
 * and a button whose look depends on the quest state. For Open and Accepted quests, a coroutine
 * counts down to the end time twice a second. When that reaches zero, it removes the quest from
 * the singleton list and has the parent GPGUIQuest re-sort and redraw. Clicking an Open or
 * Accepted quest opens the parent's popup. Confirming an Open quest registers
 * OnRecvQuestPacket_Accept on the parent and sends an accept request, and the reply marks the
 * quest Accepted locally and redraws the row.
 */
using UnityEngine;
using System.Collections;

using contentsBase;
using dataCommon;

public class GPGUIQuestItem : MonoBehaviour
{
    /// <summary>
    /// Parent list; supplies the popup object, the RecvQuestPacket callback slot and
    /// ResetQuestList.
    /// </summary>
    public GPGUIQuest m_pGPGUIQuest;

    public int m_nQuestID;
    public int m_nQuestState;

    public UILabel m_ulTitle;
    public UILabel m_ulDesc;

    public UISprite m_spProgress;

    public GameObject m_pBtn;
    public UILabel m_ulBtn;
    public UILabel m_ulBtn_Time1;
    public UILabel m_ulBtn_Time2;
    public UISprite m_spBtn;
    public UISprite m_spBtn_Time;

    public GameObject m_pReward_One;
    public GameObject m_pReward_Two;

    public TextureFromBundle m_tfbReward_Left;
    public UILabel m_ulReward_Left;

    public TextureFromBundle m_tfbReward_Right;
    public UILabel m_ulReward_Right;

    public TextureFromBundle m_tfbReward_Middle;
    public UILabel m_ulReward_Middle;

    public GameObject m_pComplete;

    public UISprite m_spQuestImg;
    public UITexture m_texQuestImg;

    /// <summary>
    /// Quest bound by SetData; read by SetQuestUIInfo, the countdown, the click handler and the
    /// accept reply handler.
    /// </summary>
    private GPGQuest m_pGPGQuest;
    /// <summary>
    /// Target of the countdown; SetQuestUIInfo sets it only for Open and Accepted quests.
    /// </summary>
    private T_MINIDATETIME tQuestEndTime = new T_MINIDATETIME();

    void Start()
    {
        AddButtonFunc();
    }

    void Update()
    {
        // Checked every frame: if either quest image has a scale other than 86, both are set back
        // to 86x86.
        if (m_spQuestImg.transform.localScale.x != 86 ||
            m_texQuestImg.transform.localScale.x != 86)
        {
            m_spQuestImg.transform.localScale = new Vector3(86, 86, 1);
            m_texQuestImg.transform.localScale = new Vector3(86, 86, 1);
        }
    }
    
    public void SetData(GPGQuest pGPGQuest)
    {
        // Stored first because SetQuestUIInfo and the later callbacks read this field, not the
        // argument.
        m_pGPGQuest = pGPGQuest;

        m_ulTitle.text = pGPGQuest.questName + " (" + pGPGQuest.questCurrentProgress + "/" + pGPGQuest.questTargetProgress + ")";
        m_ulDesc.text = pGPGQuest.questDescription;

        // The float cast avoids integer division. The bar's full width is 359, so 3 of 4 gives
        // 0.75 and a width of 269.25.
        float fRatio = (float)pGPGQuest.questCurrentProgress / pGPGQuest.questTargetProgress;
        m_spProgress.transform.localScale = new Vector3(359 * fRatio, 13, 1);

        StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_spQuestImg.gameObject, m_texQuestImg, pGPGQuest.questImageUrl, 88, 88));

        SetQuestUIInfo();
    }

    void SetQuestUIInfo()
    {
        // Hides the button label, both time labels, the time sprite and the complete marker so a
        // reused row starts blank; each state then turns on only its own parts.
        m_ulBtn.gameObject.SetActive(false);
        m_ulBtn_Time1.gameObject.SetActive(false);
        m_ulBtn_Time2.gameObject.SetActive(false);
        m_spBtn_Time.gameObject.SetActive(false);
        m_pComplete.SetActive(false);

        appLog.Log("        SetQuestButton " + m_pGPGQuest.questName + " " + m_pGPGQuest.questState);

        switch (m_pGPGQuest.questState)
        {
            case GooglePlayGameUtil.GPGQuestState.Open:
                m_ulBtn_Time1.gameObject.SetActive(true);
                m_ulBtn_Time2.gameObject.SetActive(true);
                m_spBtn_Time.gameObject.SetActive(true);

                m_ulBtn_Time1.text = "$KeyString:UI_Google_ui_6";
                m_spBtn.spriteName = "sm_btn_04";

                System.DateTime tDateTimeOpenNow = System.DateTime.Now;
                // The six entries of arrNQuestEndTime are passed as year, month, day, hour, minute
                // and second, in that order.
                System.DateTime tDateTimeOpenEnd = new System.DateTime(m_pGPGQuest.arrNQuestEndTime[0], m_pGPGQuest.arrNQuestEndTime[1], m_pGPGQuest.arrNQuestEndTime[2],
                    m_pGPGQuest.arrNQuestEndTime[3], m_pGPGQuest.arrNQuestEndTime[4], m_pGPGQuest.arrNQuestEndTime[5]);


                // The current time is converted too, but only the end time is kept; the countdown
                // reads the clock again on each tick.
                T_MINIDATETIME tMiniTimeOpenNow = new T_MINIDATETIME();
                T_MINIDATETIME.Datetime2Minidate(ref tDateTimeOpenNow, out tMiniTimeOpenNow);
                T_MINIDATETIME tMiniTimeOpenEnd = new T_MINIDATETIME();
                T_MINIDATETIME.Datetime2Minidate(ref tDateTimeOpenEnd, out tMiniTimeOpenEnd);

                tQuestEndTime = tMiniTimeOpenEnd;

                // Starts the half-second countdown that writes the remaining time into the second
                // time label.
                StartCoroutine(QuestEndTime(m_ulBtn_Time2));

                break;
            // Same setup as Open, with a different caption key and button sprite.
            case GooglePlayGameUtil.GPGQuestState.Accepted:
                m_ulBtn_Time1.gameObject.SetActive(true);
                m_ulBtn_Time2.gameObject.SetActive(true);
                m_spBtn_Time.gameObject.SetActive(true);

                m_ulBtn_Time1.text = "$KeyString:UI_Google_ui_15";
                m_spBtn.spriteName = "sm_btn_02";

                System.DateTime tDateTimeAcceptedNow = System.DateTime.Now;
                System.DateTime tDateTimeAcceptedEnd = new System.DateTime(m_pGPGQuest.arrNQuestEndTime[0], m_pGPGQuest.arrNQuestEndTime[1], m_pGPGQuest.arrNQuestEndTime[2],
                    m_pGPGQuest.arrNQuestEndTime[3], m_pGPGQuest.arrNQuestEndTime[4], m_pGPGQuest.arrNQuestEndTime[5]);

                T_MINIDATETIME tMiniTimeAcceptedNow = new T_MINIDATETIME();
                T_MINIDATETIME.Datetime2Minidate(ref tDateTimeAcceptedNow, out tMiniTimeAcceptedNow);
                T_MINIDATETIME tMiniTimeAcceptedEnd = new T_MINIDATETIME();
                T_MINIDATETIME.Datetime2Minidate(ref tDateTimeAcceptedEnd, out tMiniTimeAcceptedEnd);

                tQuestEndTime = tMiniTimeAcceptedEnd;

                StartCoroutine(QuestEndTime(m_ulBtn_Time2));

                break;
            // Completed shows the plain button label and the complete marker instead of a
            // countdown; no end time is set.
            case GooglePlayGameUtil.GPGQuestState.Completed:
                m_ulBtn.gameObject.SetActive(true);
                m_spBtn.gameObject.SetActive(true);

                m_ulBtn.text = "$KeyString:UI_PresentBox_basic_5";
                m_spBtn.spriteName = "sm_btn_01";

                m_pComplete.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Loops until the bound quest is Completed. The wait comes first, so the label is first
    /// written about 0.5 s after the coroutine starts.
    /// </summary>
    IEnumerator QuestEndTime(UILabel ulLabel)
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);

            if (m_pGPGQuest.questState == GooglePlayGameUtil.GPGQuestState.Completed)
            {
                yield break;
            }

            System.DateTime tNowTime = System.DateTime.Now;

            T_MINIDATETIME tMiniTime_NowTime = new T_MINIDATETIME();
            T_MINIDATETIME.Datetime2Minidate(ref tNowTime, out tMiniTime_NowTime);

            // Remaining seconds from now to the end time, using DateDiff with the "s" interval.
            double dbSecondElsp = T_MINIDATETIME.DateDiff("s", tMiniTime_NowTime, tQuestEndTime);

            // Splits the remainder without wrapping hours at 24. For example, 3725 s gives 1 h, 2
            // min and 5 s, shown as 1:02:05, and 90000 s shows 25:00:00.
            int nSecond = (int)(dbSecondElsp % 60);
            int nMinute = (int)((dbSecondElsp / 60) % 60);
            int nHour = (int)(dbSecondElsp / 3600);

            ulLabel.text = string.Format("{0}:{1:D2}:{2:D2}", nHour, nMinute, nSecond);

            // When hours, minutes and seconds are all zero or below, the quest is removed from the
            // singleton list by id and the parent re-sorts and redraws.
            if (0 >= nSecond && 0 >= nMinute && 0 >= nHour)
            {
                utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.DeleteQuestList(m_pGPGQuest.questID);
                m_pGPGUIQuest.ResetQuestList();
            }
        }
    }

    /// <summary>
    /// Sets a reward icon and label from an hdReward. Money uses the cash sprite and GetUIMoney
    /// text, shop goods go through SetRewardSprite_ShopGoods, and the other listed types leave both
    /// untouched.
    /// </summary>
    void SetReward(hdReward phdReward, UILabel ulReward, UISprite spReward)
    {
        switch ((eRewardType)phdReward.m_nRewardType)
        {
            case eRewardType.eRewardType_Money:
                spReward.spriteName = "Item_Cash_01";

                ulReward.text = UIDefineInfo.GetUIMoney(phdReward.m_nRewardParam1, false);
                break;

            case eRewardType.eRewardType_Item:
                {
                    break;
                }
            case eRewardType.eRewardType_ShopGoods:
                SetRewardSprite_ShopGoods(phdReward, ulReward, spReward);
                break;
            case eRewardType.eRewardType_Satisfaction:
                break;
            case eRewardType.eRewardType_TeamExp:
                break;
            case eRewardType.eRewardType_TeamWork:
                break;
            case eRewardType.eRewardType_Cash:
                break;
        }
    }

    void SetRewardSprite_ShopGoods(hdReward phdReward, UILabel ulReward, UISprite spReward)
    {
        // The reward's first parameter is the shop-goods id, cast to ushort for the lookup;
        // nothing is changed if no goods entry is found.
        hdShopGoods pShopGoods = (hdShopGoods)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (ushort)phdReward.m_nRewardParam1);

        if (null != pShopGoods)
        {
            dataLinkBase pTableData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);

            if (null == pTableData)
            {
                return;
            }

            // Scans every goods element and handles only those whose goods number equals this
            // goods' index. If several match, each overwrites the icon and label, so the last
            // match wins.
            foreach (IBaseData pIBaseData in pTableData.GetLinked())
            {
                hdShopGoodsElement pShopGoodsElement = (hdShopGoodsElement)pIBaseData;


                if (pShopGoodsElement.m_nIndexGoodsNum != pShopGoods.GetIndex())
                {
                    continue;
                }


                switch (pShopGoodsElement.m_eShopGoodsType)
                {
                    case eShopGoodsType.eShopGoodsType_Item:
                        {
                            hdItem pItem = (hdItem)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, (ushort)pShopGoodsElement.m_nParam1);

                            if (null == pItem)
                            {
                                appLog.LogError("null == pItem");
                                break;
                            }

                            spReward.spriteName = pItem.m_strIcon;
                            // Item rewards show the item's icon and the count from the second
                            // parameter, e.g. X3.
                            ulReward.text = string.Format("X{0}", pShopGoodsElement.m_nParam2);
                            break;
                        }

                    case eShopGoodsType.eShopGoodsType_Fund:
                        {
                            spReward.spriteName = "Item_Cash_01";
                            // Fund rewards show the amount with the ##,### pattern, e.g. 12500
                            // becomes $ 12,500 where the culture groups with commas.
                            ulReward.text = string.Format("$ {0}", pShopGoodsElement.m_nParam1.ToString("##,###"));
                            break;
                        }
                    case eShopGoodsType.eShopGoodsType_Cash:
                        {
                            spReward.spriteName = "Item_Gold_01";
                            // Cash rewards show the caption key followed by the amount from the
                            // first parameter.
                            ulReward.text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", pShopGoodsElement.m_nParam1);
                            break;
                        }
                }
            }
        }
    }

    #region 버튼 관련

    void AddButtonFunc()
    {
        // Adds the handler without clearing the listener first, so handlers already on this button
        // are kept.
        UIEventListener.Get(m_pBtn).onClick += OnClickButton;
    }

    void OnClickButton(GameObject pObj)
    {
        // Only Open and Accepted react below; a click on a Completed quest is just logged.
        appLog.Log("OnClickButton " + pObj.name + " " + m_pGPGQuest.questState);

        switch (m_pGPGQuest.questState)
        {
            case GooglePlayGameUtil.GPGQuestState.Open:
                m_pGPGUIQuest.m_pGPGQUestPopup.SetActive(true);

                GPGQuestPopup pGPGQuestPopup = m_pGPGUIQuest.m_pGPGQUestPopup.GetComponent<GPGQuestPopup>();

                if (null != pGPGQuestPopup)
                {
                    // The popup receives the quest's GetQuestIdx value cast to ushort, plus
                    // OnGPGQuestPopupOK as its confirm callback.
                    pGPGQuestPopup.SetData((ushort)utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(m_pGPGQuest.questID), OnGPGQuestPopupOK);
                }
                
                break;
            case GooglePlayGameUtil.GPGQuestState.Accepted:
                m_pGPGUIQuest.m_pGPGQUestPopup.SetActive(true);

                GPGQuestPopup pGPGQuestPopupAccepted = m_pGPGUIQuest.m_pGPGQUestPopup.GetComponent<GPGQuestPopup>();

                if (null != pGPGQuestPopupAccepted)
                {
                    // Accepted quests open the same popup with a null callback.
                    pGPGQuestPopupAccepted.SetData((ushort)utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetQuestIdx(m_pGPGQuest.questID), null);
                }
                
                break;
        }
    }

    void OnGPGQuestPopupOK()
    {
        // Clearing the slot before adding means only this row's handler runs when the accept reply
        // arrives, even if another row registered earlier.
        m_pGPGUIQuest.RecvQuestPacket = null;
        m_pGPGUIQuest.RecvQuestPacket += OnRecvQuestPacket_Accept;


        utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.AcceptQuest(m_pGPGQuest.questID);
    }

    public void OnRecvQuestPacket_Accept()
    {
        appLog.Log("GPGUIQuestItem OnRecvQuestPacket_Accept");

        // The state changes locally without refetching, and the redraw shows the Accepted caption
        // and starts a countdown.
        m_pGPGQuest.questState = GooglePlayGameUtil.GPGQuestState.Accepted;
        SetQuestUIInfo();
    }
    #endregion
}
