/*
 * Drives one row of the sponsor mission list. SetData looks up the mission's base data and fills
 * in the title, the description with clamped progress, the progress slider and the type badge. It
 * rebuilds the reward icons from the mission's reward group and sets the action button to a
 * claimable or a pending look. SetData caches the mission row and MissionState, which
 * OnClickActive and the EndTime coroutine read later, so it must run first. Clicking the button
 * opens a detail popup while the mission is pending, or sends a reward request through SponsorMgr
 * once it is claimable. When the mission has a standby time, EndTime counts down on the button
 * until a configured daily time.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using dataCommon;
using appCommon;
using netCommon;
using contentsBase;

public class SponsorMissionItem : MonoBehaviour
{
    /// <summary>
    /// Only None and Success are assigned in this class; OnClickActive acts on those two alone.
    /// </summary>
    public enum eMissionState
    {
        None = 0,
        Success,
        Fail,
        Complete,
    }

    /// <summary>
    /// Reward icons created in the current SetData pass, in creation order; the layout loop
    /// positions them from this list.
    /// </summary>
    public List<GameObject> RewardList = new List<GameObject>();
    /// <summary>
    /// Two row templates: index 0 shows its icon through a UISprite, and index 1 loads a texture
    /// through TextureFromBundle.
    /// </summary>
    public ObjectData[] objdRewardItemBasic;
    public GameObject gobRewardList;
    public UIImageButton ibtnActive;
    public UILabel lblTitle;
    public UILabel lblContent;
    public UISlider sldCompleteBar;
    public GameObject gobMissionSuccessImg;
    public UISprite sprMissionType;

    public byte m_byMissionType;
    public ushort m_MissionIndex;
    public GameObject gobBlockBg;
    public UILabel lblRewardPlusBasic;
    public T_stSponsorMission m_stSponsorMission;

    /// <summary>
    /// Cached by SetData after a successful lookup; EndTime reads its standby time on every tick.
    /// </summary>
    private hdSponsorMission m_hdSponsorMission;
    private eMissionState MissionState;

    public void SetData(T_stSponsorMission SponsorMissionInfo)
    {
        // The struct and the index are stored before the lookup, so they are updated even when the
        // mission row is missing and the method returns early.
        m_stSponsorMission = SponsorMissionInfo;
        m_MissionIndex = SponsorMissionInfo.m_indexMission;

        hdSponsorMission pMissionData = (hdSponsorMission)theManagerBaseData.Instance.GetBaseData
                                                            (TTYPE.eData_Sponsor_Mission, SponsorMissionInfo.m_indexMission);
        
        if (null == pMissionData)
        {
            appLog.LogError("null == pMissionData : " + SponsorMissionInfo.m_indexMission);
            return;
        }

        m_hdSponsorMission = pMissionData;

        //미션 제목
        lblTitle.text = UIDefineInfo.GetMissionTitle(pMissionData.m_nMissionNum, pMissionData.m_szTitle);

        //미션 내용
        string strDesc = UIDefineInfo.GetMissionDescription
                        (pMissionData.m_nMissionNum, pMissionData.GetIndex(), pMissionData.m_szDesc, pMissionData.m_nClearParam1.ToString(), pMissionData.m_nClearParam2.ToString());

        // Progress is capped at the target, so a count of 7 against a target of 5 shows "(5/5)"
        // and a full bar.
        int nValues = SponsorMissionInfo.m_nValues1;
        if(nValues > pMissionData.m_nClearParam1)
        {
            nValues = pMissionData.m_nClearParam1;
        }
        // last-hit value UI return fix
        if (pMissionData.m_nMissionNum == 113 && SponsorMissionInfo.m_isReward != 1 && pMissionData.GetIndex() != 512)
        {
            // For mission number 113, unless the reward has been taken or the index is 512, the
            // shown progress is forced to 0.
            nValues = 0;
        }
        lblContent.text = string.Format("{0} ({1}/{2})", strDesc, nValues.ToString(), pMissionData.m_nClearParam1.ToString());

        //미션 게이지
        Vector3 sldBarScale = sldCompleteBar.gameObject.GetComponent<ObjectData>().GetObject(0).transform.localScale;
        // The slider's full size comes from the scale of the first object in the bar's ObjectData.
        sldCompleteBar.fullSize = new Vector2(sldBarScale.x, sldBarScale.y);
        // Float division, so 2 of 5 gives 0.4; a target of 0 gives NaN or infinity rather than
        // throwing.
        sldCompleteBar.sliderValue = ((float)nValues / pMissionData.m_nClearParam1) ;
        
        //미션 타입
        m_byMissionType = pMissionData.m_byType;
        SetMissionType(pMissionData.m_byType);

        // Unity defers Destroy to the end of the frame, so childCount does not change during this
        // loop and every old child, including the earlier "+" labels, is removed.
        for (int index = 0; index < gobRewardList.transform.childCount; ++index)
            Destroy(gobRewardList.transform.GetChild(index).gameObject);

        int nRewardCnt = 0;
        int nRewardAllCount = 0;
        //보상 받는 곳
        if(0 != pMissionData.m_indexRewardGroup)
        {
            appLog.LogError("pMissionData.m_indexRewardGroup :" + pMissionData.m_indexRewardGroup);

            hdRewardGroup pRewardGroupData = (hdRewardGroup)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_RewardGroup, pMissionData.m_indexRewardGroup);

            if(null != pRewardGroupData)
            {
                appLog.LogError("pRewardGroupData != null");
                System.Collections.Generic.List<IBaseData> RewardGroupLinkData = pRewardGroupData.m_linkReward.GetLinked();
                // Counts the linked rewards, plus one more when the mission also has a non-zero
                // reward cost.
                nRewardAllCount = RewardGroupLinkData.Count + (0 == pMissionData.m_nRewardCost ? 0 : 1);

                // RewardList is emptied only when a reward group is found.
                RewardList.Clear();
                appLog.LogError("RewardAllCount : " + nRewardAllCount);


                int nIndex = 0;
                // Each linked reward is resolved again by its index; reward types that match no
                // case below add nothing.
                foreach (IBaseData pData in RewardGroupLinkData)
                {
                    appLog.LogError("pData.GetIndex() : " + pData.GetIndex());


                    hdReward hdRewardData = (hdReward)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Reward, pData.GetIndex());
                    if (null == hdRewardData)
                        continue;
                    appLog.LogError("hdRewardData.m_nRewardType : " + hdRewardData.m_nRewardType);
                    switch (hdRewardData.m_nRewardType)
                    {
                        case (int)eRewardType.eRewardType_Money:
                            {
                                // As with every reward type here, the template is activated only
                                // while it is cloned, so the clone is active and the template goes
                                // back to hidden.
                                objdRewardItemBasic[1].gameObject.SetActive(true);
                                GameObject gobMission_Reward = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
                                gobMission_Reward.name = string.Format("obj_MissionRewardItem_{0}", nRewardCnt.ToString("00"));
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Cash_01");
                                // Money rewards use the texture template with a "$" amount, such
                                // as "$ 50,000".
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}", hdRewardData.m_nRewardParam1.ToString("##,###"));
                                objdRewardItemBasic[1].gameObject.SetActive(false);
                                RewardList.Add(gobMission_Reward);
                                ++nRewardCnt;
                            }
                            break;
                        case (int)eRewardType.eRewardType_ShopGoods:
                        case (int)eRewardType.eRewardType_Item:
                            {
                                // Shop goods and items both resolve a shop goods row through
                                // Param1, narrowed to ushort.
                                hdShopGoods hdShopgGoodsData = (hdShopGoods)theManagerBaseData.Instance.GetBaseData
                                            (TTYPE.eData_Shop_Goods, (ushort)hdRewardData.m_nRewardParam1);
                                if(null == hdShopgGoodsData)
                                    continue;

                                dataLinkBase linkData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
                                if(null == linkData)
                                    continue;

                                // Scans the whole goods element table and makes one icon for each
                                // element that belongs to this goods row, so one reward can yield
                                // several icons.
                                foreach (IBaseData eachdata in linkData.GetLinked())
                                {
                                    hdShopGoodsElement GoodsElementData = (hdShopGoodsElement)eachdata;
                                    if(GoodsElementData.m_nIndexGoodsNum != hdShopgGoodsData.GetIndex())
                                        continue;

                                    objdRewardItemBasic[1].gameObject.SetActive(true);
                                    GameObject gobMission_Reward = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
                                    gobMission_Reward.name = string.Format("obj_MissionRewardItem_{0}", nRewardCnt.ToString("00"));

                                    // Element types other than these three keep whatever the
                                    // template already shows.
                                    switch(GoodsElementData.m_eShopGoodsType)
                                    {
                                        case eShopGoodsType.eShopGoodsType_Item:
                                            {
                                                hdItem pItem = (hdItem)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Item, (ushort)GoodsElementData.m_nParam1);
                                                if(null == pItem)
                                                {
                                                    appLog.LogError("null == pItem");
                                                    continue;
                                                }
                                                //아이템 이미지 처리
                                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime(pItem.m_strIcon);
                                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("X{0}", GoodsElementData.m_nParam2);
                                            }
                                            break;
                                        case eShopGoodsType.eShopGoodsType_Fund:
                                            {
                                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Cash_01");
                                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("$ {0}", GoodsElementData.m_nParam1.ToString("##,###"));
                                            }
                                            break;
                                        case eShopGoodsType.eShopGoodsType_Cash:
                                            {
                                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Gold_01");
                                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", GoodsElementData.m_nParam1);
                                            }
                                            break;
                                    }
                                    objdRewardItemBasic[1].gameObject.SetActive(false);
                                    RewardList.Add(gobMission_Reward);
                                    ++nRewardCnt;
                                }
                            }
                            break;
                        case (int)eRewardType.eRewardType_Satisfaction:
                            {
                                // Satisfaction, team experience and teamwork rewards use the
                                // sprite template, with a fixed icon and a localisation key in
                                // front of the amount.
                                objdRewardItemBasic[0].gameObject.SetActive(true);
                                GameObject gobMission_Reward = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
                                gobMission_Reward.name = string.Format("obj_MissionRewardItem_{0}", nRewardCnt.ToString("00"));
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_07";
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_03", hdRewardData.m_nRewardParam1);
                                objdRewardItemBasic[0].gameObject.SetActive(false);
                                RewardList.Add(gobMission_Reward);
                                ++nRewardCnt;
                            }
                            break;
                        case (int)eRewardType.eRewardType_TeamExp:
                            {
                                objdRewardItemBasic[0].gameObject.SetActive(true);
                                GameObject gobMission_Reward = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
                                gobMission_Reward.name = string.Format("obj_MissionRewardItem_{0}", nRewardCnt.ToString("00"));
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_10";
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_basic_7", hdRewardData.m_nRewardParam1);
                                objdRewardItemBasic[0].gameObject.SetActive(false);
                                RewardList.Add(gobMission_Reward);
                                ++nRewardCnt;
                            }
                            break;
                        case (int)eRewardType.eRewardType_TeamWork:
                            {
                                objdRewardItemBasic[0].gameObject.SetActive(true);
                                GameObject gobMission_Reward = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[0].gameObject);
                                gobMission_Reward.name = string.Format("obj_MissionRewardItem_{0}", nRewardCnt.ToString("00"));
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "popup_icon_19";
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_Pop_Reward_09", hdRewardData.m_nRewardParam1);
                                objdRewardItemBasic[0].gameObject.SetActive(false);
                                RewardList.Add(gobMission_Reward);
                                ++nRewardCnt;
                            }
                            break;
                        case (int)eRewardType.eRewardType_Cash:
                            {
                                // Cash rewards use the texture template with the gold icon.
                                objdRewardItemBasic[1].gameObject.SetActive(true);
                                GameObject gobMission_Reward = NGUITools.AddChild(gobRewardList, objdRewardItemBasic[1].gameObject);
                                gobMission_Reward.name = string.Format("obj_MissionRewardItem_{0}", nRewardCnt.ToString("00"));
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(1).GetComponent<TextureFromBundle>().SetTextureRuntime("Item_Gold_01");
                                gobMission_Reward.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0} {1}", "$KeyString:UI_TeamInformation_finance_3", hdRewardData.m_nRewardParam1);
                                objdRewardItemBasic[1].gameObject.SetActive(false);
                                RewardList.Add(gobMission_Reward);
                                ++nRewardCnt;
                            }
                            break;
                    }
                }

                // The "+" label template is activated only while it is cloned and is hidden again
                // after the loop.
                lblRewardPlusBasic.gameObject.SetActive(true);
                for (int i = 0; i < RewardList.Count; i++)
                {
                    // Icons are spread horizontally by GetRewardPosX according to how many there
                    // are.
                    RewardList[i].transform.localPosition = new Vector3(GetRewardPosX(RewardList.Count, i), 0, 0);
                    if(0 < i)
                    {
                        GameObject gobRewardPlus = NGUITools.AddChild(gobRewardList, lblRewardPlusBasic.gameObject);
                        // Each "+" sits at the slot of a layout with one icon fewer, which falls
                        // between neighbouring icons: with 3 icons at 0, 110 and -110, the "+"
                        // labels land at -55 and 55, given the offsets the two branches of
                        // GetRewardPosX produce.
                        gobRewardPlus.transform.localPosition = new Vector3(GetRewardPosX(RewardList.Count - 1, i - 1), -15, 0);
                        gobRewardPlus.transform.localScale = new Vector3(36, 36, 1);
                    }
                }
                lblRewardPlusBasic.gameObject.SetActive(false);
            }
        }

        //ing, success
        if(SponsorMissionInfo.m_nValues1 >= pMissionData.m_nClearParam1)
        {
            // last-hit value UI set false
            if (pMissionData.m_nMissionNum != 113 || (pMissionData.m_nMissionNum == 113 && SponsorMissionInfo.m_isReward == 1 || (pMissionData.m_nMissionNum == 113 && pMissionData.GetIndex() == 512)))
            {
                ibtnActive.gameObject.GetComponent<ObjectData>().GetObject(1).SetActive(true);
                ibtnActive.normalSprite = "sm_btn_01";
                ibtnActive.hoverSprite = "sm_btn_01";
                ibtnActive.pressedSprite = "sm_btn_01";
                ibtnActive.UpdateImage();

                ibtnActive.gameObject.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_WorldTour_Main_26";
                MissionState = eMissionState.Success;
                // The success image and the blocking background appear only after the reward has
                // been taken.
                gobMissionSuccessImg.SetActive(1 == SponsorMissionInfo.m_isReward ? true : false);
                gobBlockBg.SetActive(1 == SponsorMissionInfo.m_isReward ? true : false);
            }
            else
            {
                ibtnActive.gameObject.GetComponent<ObjectData>().GetObject(1).SetActive(false);
                ibtnActive.normalSprite = "sm_btn_02";
                ibtnActive.hoverSprite = "sm_btn_02";
                ibtnActive.pressedSprite = "sm_btn_02";
                ibtnActive.UpdateImage();
                // A positive standby time starts the EndTime countdown from "00:00:00"; otherwise
                // a fixed key string is shown.
                if (pMissionData.m_nStandByTime > 0)
                {
                    ibtnActive.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("00:00:00");
                    StartCoroutine(EndTime());
                }
                else
                {
                    ibtnActive.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_Sponsor_ui_38";
                }
                // Keeps the button in pending mode, so a click opens the detail popup.
                MissionState = eMissionState.None;
                gobMissionSuccessImg.SetActive(false);
                gobBlockBg.SetActive(false);
            }
        }
        else
        {
            // Not yet complete: same pending look and countdown logic as the branch above.
            ibtnActive.gameObject.GetComponent<ObjectData>().GetObject(1).SetActive(false);
            ibtnActive.normalSprite = "sm_btn_02";
            ibtnActive.hoverSprite = "sm_btn_02";
            ibtnActive.pressedSprite = "sm_btn_02";
            ibtnActive.UpdateImage();
            if (pMissionData.m_nStandByTime > 0)
            {
                ibtnActive.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("00:00:00");
                StartCoroutine(EndTime());
            }
            else
            {
                ibtnActive.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_Sponsor_ui_38";
            }
            MissionState = eMissionState.None;
            gobMissionSuccessImg.SetActive(false);
            gobBlockBg.SetActive(false);
        }
    }

    void SetMissionType(byte byIndex)
    {
        // Type 1 and type 2 each get a badge sprite; any other value hides the badge.
        sprMissionType.gameObject.SetActive(true);
        switch (byIndex)
        {
            case 1:
                sprMissionType.spriteName = "sm_point_1day";
                break;
            case 2:
                sprMissionType.spriteName = "sm_point_order";
                break;
            default:
                sprMissionType.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The case labels are matched against nAllCount % 2. For indices 0 to 3, the eRewardNum_Even
    /// branch gives -55, 55, -165 and 165, alternating sides outward from the centre. The
    /// eRewardNum_Odd branch gives 0, 110, -110 and 220. If neither label matches, the result is 0.
    /// </summary>
    float GetRewardPosX(int nAllCount, int nCurrCount)
    {
        float fRewardPosX = 0;

        switch(nAllCount % 2)
        {
            case (int)EReward_AlignNum.eRewardNum_Even:
                float fPlusPosEven = -55 * ((nCurrCount % 2 == 0) ? 1 : -1);
                // Integer division pairs the indices: index 2 gives 1 * -55 * 2 + -55 = -165.
                fRewardPosX = nCurrCount / 2 * fPlusPosEven * 2 + fPlusPosEven;
                break;
            case (int)EReward_AlignNum.eRewardNum_Odd:
                float fPlusPosOdd = -110 * ((nCurrCount % 2 == 0) ? 1 : -1);
                fRewardPosX = ((nCurrCount + 1) / 2) * fPlusPosOdd;
                break;
        }

        return fRewardPosX;
    }

    /// <summary>
    /// Counts that match the three EReward_AlignCount labels get fixed offsets. Any other count
    /// alternates with growing distance: indices 1, 2 and 3 give 20, -40 and 60, and index 0 gives
    /// 0.
    /// </summary>
    float GetRewardPosY(int nAllCount, int nCurrCount)
    {
        float fRewardPosY = 0;

        switch(nAllCount)
        {
            case (int)EReward_AlignCount.eReward_OnlyOne:
                fRewardPosY = 0;
                break;
            case (int)EReward_AlignCount.eReward_OnlyTwo:
                switch (nCurrCount)
                {
                    case 0: fRewardPosY = 15; break;
                    case 1: fRewardPosY = -15; break;
                }
                break;
            case (int)EReward_AlignCount.eReward_OnlyThree:
                switch(nCurrCount)
                {
                    case 0: fRewardPosY = 20; break;
                    case 1: fRewardPosY = 0; break;
                    case 2: fRewardPosY = -20; break;
                }
                break;
            default:
                fRewardPosY = nCurrCount * 20 * ((nCurrCount % 2 == 0) ? -1 : 1);
                break;
        }

        return fRewardPosY;
    }

    /// <summary>
    /// Branches on the state SetData left behind; Fail and Complete do nothing.
    /// </summary>
    void OnClickActive()
    {
        switch (MissionState)
        {
            case eMissionState.None:
                {
                    // A failed prefab load logs an error, and no popup is opened.
                    GameObject pfb_Popup_SponsorMission = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");

                    if(null == pfb_Popup_SponsorMission)
                    {
                        appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
                        return;
                    }

                    // The popup is parented under the object named "root_UI" and pushed to z =
                    // -600.
                    GameObject rootUI = GameObject.Find("root_UI");

                    SponsorMissionPopup pSponsormissionPopup = NGUITools.AddChild(rootUI, pfb_Popup_SponsorMission).GetComponent<SponsorMissionPopup>();
                    Vector3 v3ObjPos = pSponsormissionPopup.transform.localPosition;
                    v3ObjPos.z = -600;
                    pSponsormissionPopup.transform.localPosition = v3ObjPos;
                    pSponsormissionPopup.SetData(SponsorMissionItem.eMissionState.None, m_MissionIndex);

                    // The tutorial moves to its next step only when the current step is the
                    // sponsor mission one.
                    if (UIRenewalTutorialMgr.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_ClubManagment)
                    {
                        UIRenewalTutorialMgr.Instance.SetTutorial(UIRenewalTutorialMgr.Instance.CurrentTutorialIndex, UIRenewalTutorialMgr.Instance.NextTutorialStep);
                    }
                }
                break;
            case eMissionState.Success:
                {
                    //미션 보상 받기
                    utilSingleTon<SponsorMgr>.Instance.m_usRequestSponsorMissionRewardItem = this;//받기 버튼을 누른 misson item 
                    // The item is registered on SponsorMgr before the reward request is sent.
                    utilSingleTon<SponsorMgr>.Instance.RequestMissionReward(m_MissionIndex);

                }
                break;
        }
    }

    /// <summary>
    /// Ticks every 0.5 seconds. It stops when the mission becomes Success, when the standby time is
    /// not positive, or when main data is missing.
    /// </summary>
    System.Collections.IEnumerator EndTime()
	{
        for (; ;)
        {
            yield return new WaitForSeconds(0.5f);
            if(eMissionState.Success == MissionState)
            {
                yield break;
            }

            if (0 >= m_hdSponsorMission.m_nStandByTime)
            {
                yield break;
            }

            appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
            if (null == pMainData)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                yield break;
            }

            // Both values are read from config on every tick: "MissionReset" as an hour and
            // "DailyMissionStart" as an amount passed to DateAdd.
            uint hour = (uint)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("MissionReset");
            int AddMinute = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("DailyMissionStart");

            T_MINIDATETIME tmServerTime = pMainData.GetServerMinidate();
            // Takes today's server date at the configured hour, with minutes, seconds and
            // milliseconds set to zero, then offsets it by the second config value.
            tmServerTime.SetnHour(hour);
            tmServerTime.SetnMinute(0u);
            tmServerTime.SetnSecond(0u);
            tmServerTime.SetnMileSecond(0u);

            T_MINIDATETIME tmEndTime = T_MINIDATETIME.DateAdd(tmServerTime, 0, 0, AddMinute, 0, 0);
            double diffTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), tmEndTime);
            // A target that has already passed shows "00:00:00", and the loop keeps running.
            if (0 > diffTime)
            {
                diffTime = 0;
            }
            // 3725 seconds shows as "01:02:05"; hours are not wrapped at 24.
            ibtnActive.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0}:{1}:{2}", ((int)(diffTime / 3600)).ToString("00"), ((int)((diffTime % 3600) / 60)).ToString("00"), ((int)(diffTime % 60)).ToString("00"));

        }
	}  
}
