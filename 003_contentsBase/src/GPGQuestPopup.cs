/*
 * Fills a mission popup from a sponsor-mission record looked up by index. It shows the title,
 * description and tip, a row of reward entries cloned from template objects, and either
 * Accept/Cancel or a single OK button. SetData is the entry point: it destroys the previous reward
 * children, walks the linked rewards of the mission's reward group, clones one template per
 * displayable reward into gobRewardList, then positions the clones. A callback passed to SetData
 * is added to GPGQuestBtnOK, and OnClickAccept invokes it after hiding the popup. The other click
 * handlers only hide the popup's GameObject.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using dataCommon;
using contentsBase;
using utilCommon;

public class GPGQuestPopup : MonoBehaviour {
    public UILabel   lblPopupTitle;
    public UILabel   lblMissionTitle;
    public UILabel   lblMissionDescription;
    public UILabel   lblMissionTip;
    public UILabel   lblCompleteMsg;

    /// <summary>
    /// Two templates are used. Index 0 is cloned for satisfaction, team-exp and team-work rewards,
    /// and index 1 for money, shop-goods, item and cash rewards. Each template is switched on only
    /// while it is cloned, so the clone starts active and the template stays hidden.
    /// </summary>
    public ObjectData[]  objdRewardItemBasic;
    public GameObject    gobRewardList;
    /// <summary>
    /// Holds the clones built by the latest SetData, in creation order. It is cleared only when a
    /// reward group is found, and it drives the layout pass and the divider visibility.
    /// </summary>
    public List<GameObject> RewardList = new List<GameObject>();

    public UISprite  sprMissionResult;
    public UIImageButton ibtnOK, ibtnAccept, ibtnCancel;
    public delegate void GPGQuestFunc();

    public UInt16 m_QuestIndex;
    public GameObject gobRewardLine;

    /// <summary>
    /// Multicast callback filled by SetData. OnClickAccept calls it without a null check, so it
    /// must have been set through a SetData call with a non-null callback first.
    /// </summary>
    public GPGQuestFunc GPGQuestBtnOK;

	// Use this for initialization
	void Start () 
    {
	
	}

	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Rebuilds the whole popup for QuestIdx. Passing a callback selects the Accept/Cancel layout
    /// and subscribes the callback; passing null selects the OK-only layout.
    /// </summary>
    public void SetData(UInt16 QuestIdx, GPGQuestFunc pGPGQuestFunc)
    {
        appLog.Log("GPGQuestPopup SetData : " + QuestIdx);
        m_QuestIndex = QuestIdx;
        hdSponsorMission pMissionData = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, QuestIdx) as hdSponsorMission;
        // An unknown index returns here, before anything is cleared, so the labels, buttons and
        // reward children from the previous call stay as they were.
        if(pMissionData == null)
        {
            appLog.LogWarning("null == pMissionData QuestIdx "+ QuestIdx);
            return;
        }
        
        //Reward Item 지운다.
        Int32 nChildCount = gobRewardList.transform.childCount;
        // Destroy is deferred to the end of the frame, so childCount and GetChild(i) stay stable
        // while this loop runs.
        for (int i = 0; i < nChildCount; i++)
        {
            Destroy(gobRewardList.transform.GetChild(i).gameObject);
        }


        Byte nCurrRewardNum = 0;
        Byte nRewardSum = 0;

        // 보상에 대한 것.
        if (pMissionData.m_indexRewardGroup != 0)
        {

            // A group index of 0, or a group that isn't found, skips building and laying out
            // rewards, and only the text and buttons below are refreshed.
            appLog.LogWarning("pMissionData.m_indexRewardGroup :" + pMissionData.m_indexRewardGroup);
            hdRewardGroup pRewardGroupData = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_RewardGroup, pMissionData.m_indexRewardGroup) as hdRewardGroup;
            // 보상그룹에 연결된 보상. 
            if (pRewardGroupData != null)
            {
                appLog.LogWarning("pRewardGroupData != null");
                List<IBaseData> pLinkedRewardList = pRewardGroupData.m_linkReward.GetLinked();

                //보상개수는 보상그룹연결보상개수 + 미션클리어시 나오는 보상 개수
                int iRewardCnt = 0 != pMissionData.m_nRewardCost ? 1 : 0;

                // For example, three linked rewards plus a nonzero m_nRewardCost gives 3 + 1 = 4.
                // The byte cast wraps any total above 255.
                nRewardSum = (byte)(pLinkedRewardList.Count + iRewardCnt);

                // 연결된 보상 리스트 루프
                RewardList.Clear();

                appLog.LogWarning("RewardAllCount : " + nRewardSum);

                // Each linked record is resolved again as an hdReward by its index. Records that
                // don't resolve are skipped with continue, which also skips the counter increment
                // at the end of the loop body.
                foreach (IBaseData pData in pLinkedRewardList)
                {
                    appLog.LogWarning("pData.GetIndex() : " + pData.GetIndex());
                    hdReward  hdRewardData = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Reward, pData.GetIndex()) as hdReward;
                    if (null == hdRewardData)
                        continue;
                    appLog.LogWarning("hdRewardData.m_nRewardType : " + hdRewardData.m_nRewardType);
                    // Reward types with no case here create no clone, but they still advance
                    // nCurrRewardNum.
                    switch ((eRewardType)hdRewardData.m_nRewardType)
                    {
                        case eRewardType.eRewardType_Money:
                            {
                                objdRewardItemBasic[1].gameObject.SetActive(true);
                                GameObject pCopyObj = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
                                pCopyObj.name = string.Format("obj_MissionRewardItem_{0}", nCurrRewardNum.ToString("00"));

                                pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Item_Cash_01";
                                // The "##,###" format renders 15000 as "15,000", and a value of 0
                                // as an empty string, giving "$ ".
                                pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}", hdRewardData.m_nRewardParam1.ToString("##,###"));

                                objdRewardItemBasic[1].gameObject.SetActive(false);
                                RewardList.Add(pCopyObj);
                                break;
                            }
                        case eRewardType.eRewardType_ShopGoods:
                        case eRewardType.eRewardType_Item:
                            {
                                // Param1 is narrowed to UInt16 to serve as the shop-goods index,
                                // so values above 65535 wrap.
                                hdShopGoods hdShopGoods = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, (UInt16)hdRewardData.m_nRewardParam1) as hdShopGoods;
                                if (null == hdShopGoods)
                                    continue;
                                // The whole goods-element table is scanned. Every element whose
                                // goods number matches adds its own clone, so one reward can
                                // produce several entries, or none.
                                dataLinkBase pdataLinkBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
                                if (null == pdataLinkBase)
                                    continue;

                                foreach (IBaseData pShopGoodsData in pdataLinkBase.GetLinked())
                                {
                                    hdShopGoodsElement pShopGoods = pShopGoodsData as hdShopGoodsElement;
                                    if (pShopGoods.m_nIndexGoodsNum != hdShopGoods.GetIndex()) continue;
                                    appLog.LogWarning("pShopGoods");
                                    objdRewardItemBasic[1].gameObject.SetActive(true);
                                    GameObject pCopyObj = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
                                    pCopyObj.name = string.Format("obj_MissionRewardItem_{0}", nCurrRewardNum.ToString("00"));

                                    // The item type shows the item's icon and "name X<param2>",
                                    // for example "Potion X3". Fund shows a dollar amount and cash
                                    // shows the gold icon. Any other goods type keeps whatever
                                    // content the template carries.
                                    switch (pShopGoods.m_eShopGoodsType)
                                    {
                                        case eShopGoodsType.eShopGoodsType_Item:
                                            hdItem hdItem = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, (UInt16)pShopGoods.m_nParam1) as hdItem;
                                            if (null == hdItem)
                                            {
                                                appLog.LogWarning("null == pItem");
                                                continue;
                                            }
                                            pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime(hdItem.m_strIcon);
                                            pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} X{1}", hdItem.m_strItemName, pShopGoods.m_nParam2);
                                            break;
                                        case eShopGoodsType.eShopGoodsType_Fund:
                                            pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Cash_01");
                                            pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}", pShopGoods.m_nParam1.ToString("##,###"));
                                            break;
                                        case eShopGoodsType.eShopGoodsType_Cash:
                                            pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Gold_01");
                                            pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", pShopGoods.m_nParam1);
                                            break;
                                    }
                                    objdRewardItemBasic[1].gameObject.SetActive(false);
                                    RewardList.Add(pCopyObj);
                                }
                                break;
                            }
                        // These three cases use template 0 with a UISprite icon. The money and
                        // cash cases use template 1, setting a UISprite or a TextureFromBundle on
                        // the same child.
                        case eRewardType.eRewardType_Satisfaction:
                            {
                                objdRewardItemBasic[0].gameObject.SetActive(true);
                                GameObject pCopyObj = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
                                pCopyObj.name = string.Format("obj_MissionRewardItem_{0}", nCurrRewardNum.ToString("00"));

                                pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_07";

                                pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_03", hdRewardData.m_nRewardParam1);

                                objdRewardItemBasic[0].gameObject.SetActive(false);
                                RewardList.Add(pCopyObj);
                                break;
                            }
                        case eRewardType.eRewardType_TeamExp:
                            {
                                objdRewardItemBasic[0].gameObject.SetActive(true);
                                GameObject pCopyObj = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
                                pCopyObj.name = string.Format("obj_MissionRewardItem_{0}", nCurrRewardNum.ToString("00"));

                                pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_10";

                                pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_04", hdRewardData.m_nRewardParam1);

                                objdRewardItemBasic[0].gameObject.SetActive(false);
                                RewardList.Add(pCopyObj);
                                break;
                            }
                        case eRewardType.eRewardType_TeamWork:
                            {
                                objdRewardItemBasic[0].gameObject.SetActive(true);
                                GameObject pCopyObj = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
                                pCopyObj.name = string.Format("obj_MissionRewardItem_{0}", nCurrRewardNum.ToString("00"));

                                pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_19";

                                pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_09", hdRewardData.m_nRewardParam1);

                                objdRewardItemBasic[0].gameObject.SetActive(false);
                                RewardList.Add(pCopyObj);
                                break;
                            }
                        case eRewardType.eRewardType_Cash:
                            {
                                objdRewardItemBasic[1].gameObject.SetActive(true);
                                GameObject pCopyObj = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
                                pCopyObj.name = string.Format("obj_MissionRewardItem_{0}", nCurrRewardNum.ToString("00"));

                                pCopyObj.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Gold_01");

                                pCopyObj.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", hdRewardData.m_nRewardParam1);

                                objdRewardItemBasic[1].gameObject.SetActive(false);
                                RewardList.Add(pCopyObj);
                                break;
                            }
                    }
                    // The counter feeds the two-digit clone names obj_MissionRewardItem_00, _01
                    // and so on. It counts processed rewards, not clones, so several clones from
                    // one shop-goods reward share a name.
                    nCurrRewardNum += 1;
                }

                // The divider line appears only when there are two or more entries.
                gobRewardLine.SetActive(1 < RewardList.Count);

                for (int i = 0; i < RewardList.Count; i++)
                {
                    if (1 < RewardList.Count)
                    {
                        // GetRewardPosX gives distinct x values only for exactly two entries (-225
                        // and 10). Every other count yields 0.
                        RewardList[i].transform.localPosition = new Vector3(GetRewardPosX(RewardList.Count, i), 0f, 0f);
                    }
                    else
                    {
                        // A lone entry is centred by its own width: label relativeSize.x times
                        // label scale.x, plus the icon's x scale. For example, 5 × 20 + 60 = 160
                        // puts the entry at x = -80.
                        UISprite sprRewardIcon = null;
                        UITexture txrRewardIcon = null;    
                        Vector3  vec3RewardIconScale = Vector3.zero;

                        sprRewardIcon = RewardList[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>();
                        // The icon child may carry a UISprite or a UITexture. If it has neither,
                        // the scale stays zero and only the label width counts.
                        if (null == sprRewardIcon)
                        {
                            txrRewardIcon = RewardList[i].GetComponent<ObjectData>().GetObject(1).GetComponent<UITexture>();
                            if (null != txrRewardIcon)
                            {
                                vec3RewardIconScale = txrRewardIcon.transform.localScale;
                            }
                        }
                        else
                        {
                            vec3RewardIconScale = sprRewardIcon.transform.localScale;
                        }
                        // 전체사이즈의 중간 값.
                        float selfRewardTotalSizeX =
                            ( RewardList[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().relativeSize.x
                            * RewardList[i].GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().transform.localScale.x)
                            + (vec3RewardIconScale.x);

                        RewardList[i].transform.localPosition = new Vector3(-(selfRewardTotalSizeX / 2), 0f, 0f);
                    }
                }
            }
        }
        // These resets run whether or not rewards were built. The result sprite and the completion
        // message are hidden, and the description and tip are shown.
        sprMissionResult.gameObject.SetActive(false);
        lblMissionDescription.gameObject.SetActive(true);
        lblMissionTip.gameObject.SetActive(true);
        lblMissionTitle.text = UIDefineInfo.GetMissionTitle(pMissionData.m_nMissionNum, pMissionData.m_szTitle);
        // The description is formatted from the mission number, index, raw text and both clear
        // parameters, passed as strings.
        lblMissionDescription.text = UIDefineInfo.GetMissionDescription(pMissionData.m_nMissionNum, pMissionData.GetIndex(), pMissionData.m_szDesc, pMissionData.m_nClearParam1.ToString(), pMissionData.m_nClearParam2.ToString());
        lblMissionTip.text = pMissionData.m_szTips;

		// All three buttons are hidden first so that exactly one layout is shown afterwards.
		ibtnOK.gameObject.SetActive(false);
		ibtnAccept.gameObject.SetActive(false);
		ibtnCancel.gameObject.SetActive(false);

        // Because of +=, repeated calls with callbacks accumulate subscribers, and a single Accept
        // click invokes all of them.
        if ( pGPGQuestFunc != null)
        {
            ibtnAccept.gameObject.SetActive(true);
            ibtnCancel.gameObject.SetActive(true);
            GPGQuestBtnOK += pGPGQuestFunc;
        }
        else if (pGPGQuestFunc == null)
        {
            ibtnOK.gameObject.SetActive(true);
        }
        

        lblCompleteMsg.gameObject.SetActive(false);
        // The OK button dispatches by method name through its SendMessage component, so renaming
        // OnClickOK would silently disconnect it.
        ibtnOK.GetComponent<SendMessage>().strMethodName = "OnClickOK";
        ibtnOK.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_friendship_pop_10";
    }

    /// <summary>
    /// Maps an entry's slot to an x offset. A total of 2 gives -225 for slot 0 and 10 for slot 1,
    /// and every other combination gives 0.
    /// </summary>
    private float GetRewardPosX(int nAllCount, int nCurrCount)
    {
        float fPosX = 0f;
        switch (nAllCount)
        {
            case 1:
                fPosX = 0;
                break;
            case 2:
                switch (nCurrCount) 
                {
                    case 0:
                        fPosX = -225f;
                        break;
                    case 1:
                        fPosX = 10f;
                        break;
                 }
            break;
        }

        return fPosX;
    }

    /// <summary>
    /// Maps an entry's slot to a y offset. A total of 1 gives 0, a total of 2 gives 15 and -15, and
    /// a total of 3 gives 20, 0 and -20. Larger totals fall to the formula below.
    /// </summary>
    private float GetRewardPosY(int nAllCount, int nCurrCount)
    {
        float fPosY = 0f;
        switch (nAllCount)
        {
            case 1:
                fPosY = 0;
                break;
            case 2:
                switch (nCurrCount)
                {
                    case 0:
                        fPosY = 15f;
                        break;
                    case 1:
                        fPosY = -15f;
                        break;
                }
                break;
            case 3:
                switch (nCurrCount)
                {
                    case 0:
                        fPosY = 20f;
                        break;
                    case 1:
                        fPosY = 0f;
                        break;
                    case 2:
                        fPosY = -20f;
                        break;
                }
                break;
            default:
                // The offset is the slot times 20, negated for even slots. Slot 3 gives 60, slot 4
                // gives -80, and slot 0 gives 0.
                fPosY = nCurrCount * 20 * ( (0 == (nCurrCount % 2)) ? -1 : 1);
                break;
        }

        return fPosY;
    }

    /// <summary>
    /// Hides the popup without invoking the callback.
    /// </summary>
    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Only logs and hides the popup. It navigates nowhere itself.
    /// </summary>
    private void OnClickGoTo()
    {
        appLog.Log("OnClickGoTo");
        
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The popup is hidden before the callback runs, so the callback sees it inactive and may
    /// reopen it with a new SetData.
    /// </summary>
    private void OnClickAccept()
    {
        gameObject.SetActive(false);
        GPGQuestBtnOK();
    }

    /// <summary>
    /// The OK-only layout closes the popup the same way as OnClickClose, with no callback.
    /// </summary>
    private void OnClickOK()
    {
        gameObject.SetActive(false);
    }

}
