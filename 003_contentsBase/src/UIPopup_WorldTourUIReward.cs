/*
 * Builds the popup that shows the world tour reward for the difficulty and league currently
 * selected in WorldTourDataMgr's UI state. SetData is the entry point. It places and wires the OK
 * button, then ranks the player's summed points against the S, A and B cutoffs. The button stays
 * live only for a reached rank on a fully completed league. It then fills the rank legend, the
 * three reward cards and the progress bar. OnYesClick repeats the same ranking to send the reward
 * request before closing.
 */
using UnityEngine;
public class UIPopup_WorldTourUIReward : UIPopupBasic
{
    public UILabel DescriptionLabel; //pop_desc

    public GameObject YesButtonObject; //btn_ok_Old
    public GameObject YesButtonEventObject;
    public string YesButtonEventMethod = string.Empty;
    public GameObject YesButtonNew; //btn_ok
    public UISprite YesButtonBg;

    public GameObject NoButtonObject;
    public GameObject NoButtonEventObject;
    public string NoButtonEventMethod = string.Empty;
    public GameObject NoButtonNew; //btn_cancle
    public UISprite NoButtonBg;

    public UILabel TitleBarDescrpition;
    public UILabel RankPointSTitleLabel;
    public UILabel RankPointSValueLabel;
    public UILabel RankPointATitleLabel;
    public UILabel RankPointAValueLabel;
    public UILabel RankPointBTitleLabel;
    public UILabel RankPointBValueLabel;
    public UILabel RankPointCTitleLabel;
    public UILabel RankPointCValueLabel;
    public UILabel RankPointNoneTitleLabel;
    public UILabel RankPointNoneValueLabel;

    public GameObject ListGroupObject; //itm_GuideItemList
    public GameObject RewardBasicItem; //itm_RaunglePassTool
    public UISprite RewardBarSprite; //icon_pt
    public UISprite RewardBarArrowSprite;
    public UILabel RewardBarArrowPointLabel;

    public UISprite DifficultySprite;
    public UISprite LeagueSprite;

    /// <summary>
    /// Bar lengths at which the B, A and S cutoffs sit. SetRewardPointBar interpolates linearly
    /// between 0 and these marks, so the three ranks span 140, 143 and 139 units.
    /// </summary>
    readonly float m_con_fPosGradeB = 140.0f;
    readonly float m_con_fPosGradeA = 283.0f;
    readonly float m_con_fPosGradeS = 422.0f;

    /// <summary>
    /// Hides the card template before it is drawn. SetRewardItems clones it and activates only the
    /// clones.
    /// </summary>
    private void Awake()
    {
        RewardBasicItem.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Left empty, so a virtual call to SetPopup does nothing here. The base setup runs only
    /// through the explicit base.SetPopup call in SetData.
    /// </summary>
    public override void SetPopup()
    {
    }

    /// <summary>
    /// The OK button is wired to OnYesClick first, and the rank check below may then overwrite that
    /// method name and its sprites.
    /// </summary>
    public void SetData()
    {
        base.SetPopup();

        // Right-aligns the button inside the background, using localScale as size. x is the
        // background's x plus half its width minus half the button width. y is the background's y
        // minus its height plus 68.
        YesButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2.0f - YesButtonBg.transform.localScale.x / 2.0f
            , BGSprite.transform.localPosition.y - BGSprite.transform.localScale.y + 68.0f
            , YesButtonObject.transform.localPosition.z);

        YesButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
        YesButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";

        // Every UILabel directly under the button gets the same key string. Children without a
        // label are skipped, and deeper descendants are not visited.
        for(int i = 0; i < YesButtonObject.transform.childCount; i++)
        {
            UILabel label = YesButtonObject.transform.GetChild(i).gameObject.GetComponent<UILabel>();
            if( null != label)
            {
                label.text = "$KeyString:UI_WorldTour_Main_49";
            }
        }

        // iResult encodes the reached rank: 0 none, 1 S, 2 A, 3 B. Without play info it stays 0
        // and bClear stays false, which leaves the button disabled.
        int iResult = 0;
        bool bClear = false;

        contentsBase.T_stSingleTourPlayLeagueInfo playInfo = WorldTourDataMgr.Instance.GetPlayLeagueInfo(
            (ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType
            , WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
        if (null != playInfo)
        {
            ushort usSRank, usARank, usBRank;
            WorldTourDataMgr.Instance.GetRewardPointCut((ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType
                    , WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex
                    , out usSRank
                    , out usARank
                    , out usBRank);
            // Checked from the highest cutoff down, so the best reached rank wins. With cutoffs
            // S=300, A=200, B=100, a sum of 250 gives 2.
            if (usSRank <= playInfo.m_nSumPoint)
            {
                iResult = 1;
            }
            else if(usARank <= playInfo.m_nSumPoint)
            {
                iResult = 2;
            }
            else if (usBRank <= playInfo.m_nSumPoint)
            {
                iResult = 3;
            }

            // The league counts as cleared only when the achievement count exactly equals the
            // target completion count.
            bClear = (playInfo.m_nAchievementCount == playInfo.m_nTagetCompletionCount);
        }

        // disable case
        UIImageButton imageButton;
        imageButton = YesButtonObject.GetComponent<UIImageButton>();
        // The button is live only for a reached rank on a cleared league. Otherwise every sprite
        // state gets the disabled look.
        bool bOkEnable = ((iResult == 0) || !bClear) ? false : true;
        imageButton.normalSprite = (bOkEnable == false) ? "Btn_Blue_Skill_Disable" : "popup_btn01";
        imageButton.pressedSprite = (bOkEnable == false) ? "Btn_Blue_Skill_Disable" : "popup_btn01_0";
        imageButton.hoverSprite = (bOkEnable == false) ? "Btn_Blue_Skill_Disable" : "popup_btn01";
        imageButton.disabledSprite = (bOkEnable == false) ? "Btn_Blue_Skill_Disable" : "popup_btn01";
        imageButton.target.spriteName = (bOkEnable == false) ? "Btn_Blue_Skill_Disable" : "popup_btn01";
        // A locked reward clears the method name so the button no longer names OnYesClick.
        // OnYesClick itself does not repeat the clear check.
        YesButtonObject.GetComponent<SendMessage>().strMethodName = (bOkEnable == false) ? string.Empty : "OnYesClick";

        NoButtonObject.SetActive(false);

        // Puts the title description 42 units left of the close button's x, keeping its own y and
        // z.
        TitleBarDescrpition.transform.localPosition = new Vector3(CloseButton.transform.localPosition.x - 42.0f
            , TitleBarDescrpition.transform.localPosition.y, TitleBarDescrpition.transform.localPosition.z);

        // Runs after the button setup. SetRewardItems in turn draws the point bar, so everything
        // below reads the same selected difficulty and league.
        SetPointTable();
        SetRewardItems();
    }

    /// <summary>
    /// Fills the rank legend from the winner-rank table. Each row updates its own pair of labels,
    /// and SetPointLabel ignores rows whose rank is outside 1 to 5.
    /// </summary>
    void SetPointTable()
    {
        dataCommon.dataLinkBase tableData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_SingleTour_WinnerRank);
        foreach (contentsBase.hdSingleTourWinnerRank rankData in tableData.GetLinked())
        {
            SetPointLabel(rankData);
        }
    }

    /// <summary>
    /// Builds the three reward cards. Reward group ids come from GetRewardPoint and point cutoffs
    /// from GetRewardPointCut, both keyed by the selected difficulty and league. Each group id is
    /// resolved through the base data manager.
    /// </summary>
    void SetRewardItems()
    {
        ushort worldtourDifficulty = (ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType;
        ushort selectLeague = WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex;
        ushort usSRankReward, usARankReward, usBRankReward;
        WorldTourDataMgr.Instance.GetRewardPoint(worldtourDifficulty, selectLeague, out usSRankReward, out usARankReward, out usBRankReward);

        appLog.LogWarning(usSRankReward.ToString() + " " + usARankReward.ToString() + " " + usBRankReward.ToString());
        contentsBase.hdRewardGroup group = (contentsBase.hdRewardGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, usSRankReward);
        contentsBase.hdReward rewardS = null, rewardA = null, rewardB = null;
        // Each of these loops keeps only the last linked reward of its group, so a card shows a
        // single reward even when a group links several.
        foreach (contentsBase.hdReward reward in group.m_linkReward.GetLinked())
        {
            appLog.LogWarning(usSRankReward.ToString() + " " + reward.GetIndex() + " " + reward.m_nRewardType + " " + reward.m_nRewardParam1);
            rewardS = reward;
        }

        group = (contentsBase.hdRewardGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, usARankReward);
        foreach (contentsBase.hdReward reward in group.m_linkReward.GetLinked())
        {
            appLog.LogWarning(usARankReward.ToString() + " " + reward.GetIndex() + " " + reward.m_nRewardType + " " + reward.m_nRewardParam1);
            rewardA = reward;
        }

        group = (contentsBase.hdRewardGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, usBRankReward);
        foreach (contentsBase.hdReward reward in group.m_linkReward.GetLinked())
        {
            appLog.LogWarning(usBRankReward.ToString() + " " + reward.GetIndex() + " " + reward.m_nRewardType + " " + reward.m_nRewardParam1);
            rewardB = reward;
        }

        ushort usSRankPoint, usARankPoint, usBRankPoint;
        WorldTourDataMgr.Instance.GetRewardPointCut(worldtourDifficulty, selectLeague, out usSRankPoint, out usARankPoint, out usBRankPoint);
        appLog.LogWarning(usSRankPoint.ToString() + " " + usARankPoint.ToString() + " " + usBRankPoint.ToString());

        // Cards go left to right in rising rank order, B then A then S. Each gets its own reward,
        // its cutoff and a point colour.
        for (int i = 0; i < 3; i++)
        {
            GameObject itemObject = NGUITools.AddChild(ListGroupObject, RewardBasicItem);
            UIPopup_WorldTourUIRewardItem rewardItem = itemObject.GetComponent<UIPopup_WorldTourUIRewardItem>();

            switch(i)
            {
                case 0:
                    {
                        itemObject.name = "itm_RewardBRank";
                        rewardItem.SetData(rewardB, usBRankPoint, UIDefineInfo.GetUIColor(200.0f, 200.0f, 200.0f));
                    }
                    break;
                case 1:
                    {
                        itemObject.name = "itm_RewardARank";
                        rewardItem.SetData(rewardA, usARankPoint, UIDefineInfo.GetUIColor(255.0f, 200.0f, 0.0f));
                    }
                    break;
                case 2:
                    {
                        itemObject.name = "itm_RewardSRank";
                        rewardItem.SetData(rewardS, usSRankPoint, UIDefineInfo.GetUIColor(230.0f, 0.0f, 0.0f));
                    }
                    break;
            }
            
            // x steps by 142 from 122, giving 122, 264 and 406. y and z are copied from the
            // template.
            itemObject.transform.localPosition = new Vector3(122.0f + i * 142.0f, RewardBasicItem.transform.localPosition.y, RewardBasicItem.transform.localPosition.z);
            // The clone's scale, copied from the template, is shrunk to 80 percent.
            itemObject.transform.localScale = itemObject.transform.localScale * 0.8f;

            // Activated explicitly because the template was deactivated in Awake and the clone is
            // created from it.
            itemObject.SetActive(true);
        }

        // The bar is drawn last, reusing the cutoffs just fetched.
        SetRewardPointBar(usSRankPoint, usARankPoint, usBRankPoint);
    }

    /// <summary>
    /// Sets the difficulty and league icons, then sizes the progress bar to the summed points and
    /// moves the arrow label to the bar's end.
    /// </summary>
    void SetRewardPointBar(ushort usSRankPoint, ushort usARankPoint, ushort usBRankPoint)
    {
        ushort worldtourDifficulty = (ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType;
        ushort selectLeague = WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex;
        
        DifficultySprite.spriteName = WorldTourUI.GetDifficultySrpite(worldtourDifficulty);
        // MakePixelPerfect resizes each sprite to its newly assigned image.
        DifficultySprite.MakePixelPerfect();
        LeagueSprite.spriteName = WorldTourUI.GetLeagueSrpite(selectLeague);
        LeagueSprite.MakePixelPerfect();

        // Missing play info counts as 0 points, which takes the empty-bar path below.
        int iSumPoint = 0;
        contentsBase.T_stSingleTourPlayLeagueInfo playInfo = WorldTourDataMgr.Instance.GetPlayLeagueInfo(worldtourDifficulty, selectLeague);
        if( null != playInfo)
        {
            iSumPoint = playInfo.m_nSumPoint;
        }

        RewardBarArrowPointLabel.text = string.Format("{0}Pts", iSumPoint);

        // With zero or negative points the bar is hidden and the arrow is parked at the bar's x,
        // with no scale change.
        if( 0 >= iSumPoint)
        {
            RewardBarSprite.gameObject.SetActive(false);
            RewardBarArrowPointLabel.transform.parent.parent.localPosition = new Vector3(RewardBarSprite.transform.localPosition.x
                , RewardBarArrowPointLabel.transform.parent.parent.localPosition.y
                , RewardBarArrowPointLabel.transform.parent.parent.localPosition.z);
            return;
        }

        // Points beyond the S cutoff are clamped so the bar stops at the S mark. With A=200 and
        // S=300, a sum of 450 draws as 300, which gives length 422.
        int iRankPoint = iSumPoint;
        if(iRankPoint > usSRankPoint)
        {
            iRankPoint = usSRankPoint;
        }

        float fValue = 0.0f;
        if (iRankPoint <= usBRankPoint)
        {
            // Up to the B cutoff the length grows from 0. With B=100 and 50 points, 140/100*50 =
            // 70.
            fValue = m_con_fPosGradeB / usBRankPoint;
            fValue *= iRankPoint;
            RewardBarSprite.transform.localScale = new Vector3(fValue
                , RewardBarSprite.transform.localScale.y, RewardBarSprite.transform.localScale.z);
        }
        else if (iRankPoint <= usARankPoint)
        {
            // Between B and A the length runs from 140 to 283. With B=100, A=200 and 150 points,
            // 143/100*50 = 71.5, plus 140 gives 211.5. The ushort difference is computed as int
            // before the float division.
            fValue = m_con_fPosGradeA - m_con_fPosGradeB;
            fValue /= usARankPoint - usBRankPoint;
            fValue *= iRankPoint - usBRankPoint;
            fValue = m_con_fPosGradeB + fValue;
            RewardBarSprite.transform.localScale = new Vector3(fValue
                , RewardBarSprite.transform.localScale.y, RewardBarSprite.transform.localScale.z);
        }
        else if (iRankPoint <= usSRankPoint)
        {
            // Same interpolation between the A mark at 283 and the S mark at 422.
            fValue = m_con_fPosGradeS - m_con_fPosGradeA;
            fValue /= usSRankPoint - usARankPoint;
            fValue *= iRankPoint - usARankPoint;
            fValue = m_con_fPosGradeA + fValue;
            RewardBarSprite.transform.localScale = new Vector3(fValue
                , RewardBarSprite.transform.localScale.y, RewardBarSprite.transform.localScale.z);
        }

        // Moves the arrow label's grandparent to the bar's x plus the computed length, so the
        // arrow follows the bar's end.
        RewardBarArrowPointLabel.transform.parent.parent.localPosition = new Vector3(RewardBarSprite.transform.localPosition.x + fValue
            , RewardBarArrowPointLabel.transform.parent.parent.localPosition.y
            , RewardBarArrowPointLabel.transform.parent.parent.localPosition.z);

        RewardBarSprite.gameObject.SetActive(true);
    }

    /// <summary>
    /// Fills the title and value labels for one winner-rank row. Rank 1 to 5 selects the S, A, B, C
    /// or no-rank pair, and the title embeds the row's minimum score.
    /// </summary>
    void SetPointLabel(contentsBase.hdSingleTourWinnerRank pData)
    {
        UILabel textLabel = null;
        UILabel valueLabel = null;
        string strText = string.Empty;

        // Ranks 2, 3 and 4 share one localized format. Rank 5 uses a format with no score
        // argument.
        switch (pData.m_cRank)
        {
            case 1:
                {
                    textLabel = RankPointSTitleLabel;
                    valueLabel = RankPointSValueLabel;
                    strText = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_64"), pData.m_nScore.boundaryMin);
                }
                break;
            case 2:
                {
                    textLabel = RankPointATitleLabel;
                    valueLabel = RankPointAValueLabel;
                    strText = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_65"), pData.m_nScore.boundaryMin);
                }
                break;
            case 3:
                {
                    textLabel = RankPointBTitleLabel;
                    valueLabel = RankPointBValueLabel;
                    strText = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_65"), pData.m_nScore.boundaryMin);
                }
                break;
            case 4:
                {
                    textLabel = RankPointCTitleLabel;
                    valueLabel = RankPointCValueLabel;
                    strText = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_65"), pData.m_nScore.boundaryMin);
                }
                break;
            case 5:
                {
                    textLabel = RankPointNoneTitleLabel;
                    valueLabel = RankPointNoneValueLabel;
                    strText = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_66"));
                }
                break;
            // Unknown ranks return before any label is touched.
            default:
                {
                    return;
                }
        }

        textLabel.text = strText;
        // The singular suffix covers 1 and below. 1 shows as 1Pt and 0 as 0Pt, while 2 shows as
        // 2Pts.
        if (pData.m_byPoint > 1)
        {
            valueLabel.text = string.Format("{0}Pts", pData.m_byPoint);
        }
        else
        {
            valueLabel.text = string.Format("{0}Pt", pData.m_byPoint);
        }
    }

    /// <summary>
    /// Recomputes the rank instead of reusing SetData's result, so the request carries the rank for
    /// the points at click time. Without play info nothing is sent and the popup stays open.
    /// </summary>
    void OnYesClick()
    {
        contentsBase.T_stSingleTourPlayLeagueInfo playInfo = WorldTourDataMgr.Instance.GetPlayLeagueInfo(
            (ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType
            , WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
        if (null == playInfo)
        {
            return;
        }

        ushort usSRank, usARank, usBRank;
        WorldTourDataMgr.Instance.GetRewardPointCut((ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType
                , WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex
                , out usSRank
                , out usARank
                , out usBRank);
        int iResult = 0;
        if (usSRank <= playInfo.m_nSumPoint)
        {
            iResult = 1;
        }
        else if (usARank <= playInfo.m_nSumPoint)
        {
            iResult = 2;
        }
        else if (usBRank <= playInfo.m_nSumPoint)
        {
            iResult = 3;
        }

        // The request carries difficulty, league, the 0 to 3 rank code and the summed points. The
        // popup closes only after this call returns.
        WorldTourDataMgr.Instance.SendPacketWorldTourReward((ushort)WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType
            , WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex
            , iResult
            , playInfo.m_nSumPoint);
        // The listener is notified after closing. DontRequireReceiver keeps Unity from reporting
        // an error when nothing handles the method.
        base.ClosePopupUI();
        if ((null != YesButtonEventObject))
        {
            YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Closes, then notifies the optional cancel listener through the same SendMessage pattern.
    /// </summary>
    void OnNoClick()
    {
        base.ClosePopupUI();
        if ((null != NoButtonEventObject))
        {
            NoButtonEventObject.SendMessage(NoButtonEventMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Adds a log line before the base close. The click handlers here call base.ClosePopupUI
    /// directly, so this log appears only for calls made through the virtual method.
    /// </summary>
    public override void ClosePopupUI()
    {
        appLog.Log("ClosePopupUI");
        base.ClosePopupUI();
    }

    /// <summary>
    /// Closes first, then forwards to the close listener only when both a target and a non-empty
    /// method name are set.
    /// </summary>
    public void OnCloseClick()
    {
        appLog.Log("OnCloseClick");
        base.ClosePopupUI();

        // A null or empty method name ends here, so SendMessage is never called with an empty
        // name.
        if((null == CloseButtonEventObject) || (null == CloseButtonEventMethod) || (CloseButtonEventMethod.Length <= 0))
        {
            return;
        }

        CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
    }
}
