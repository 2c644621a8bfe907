/*
 * Drives one advertisement card in the trial list. SetData fills sprites, colors, title, cost,
 * description and cooldown from an hdAdvertisement, then finds the matching team trial entry in
 * appDataMgr's trade data to show remaining time and free-chance progress. CheckFreeChance reads
 * the trial reward table to decide whether the next trial is free. When given a label, it also
 * starts a chain of NGUI tweens whose steps call one another through callWhenFinished. A first
 * click makes the card TrialUI's selection and refreshes every sibling card; a click on the
 * already selected card sends either a trial create or a coach skill request.
 */
using System;
using System.Linq;
using UnityEngine;
using appMgr;
using appCommon;
using utilCommon;
using contentsBase;
using netCommon;

/// <summary>
/// One instance sits on each child of TrialUI's AdDragPanel; OnClick walks those children and
/// expects each of them to carry this component.
/// </summary>
public class TryoutUIRenewal_ADInfo : MonoBehaviour
{
    /// <summary>
    /// Owning trial screen; its SelectAdItem holds the selected card's GameObject, which decides
    /// the highlight in SetData and the branch taken in OnClick.
    /// </summary>
    public TrialUI tryoutUIRenewal;
    public UISprite AdSprite;
    public UISprite ADColorTitle, ADColorCover, ADColorBar, ADColorMain, ADColorLine;
    public UISprite ADMoneyIcon;
    public UILabel ADMoney;
    public UILabel ADTitle;
    public UILabel ADLevel;
    public UILabel ADDescript;
    public GameObject ADCoolTimeGroup;
    public UILabel ADCoolTime;
    public GameObject ADCoolTimerGroup;
    public UILabel ADCoolTimer;
    public UISprite ADCoolTimerCircle;
    public UISprite ADSelect;
    public UISprite ADWNCBanner;

    //무료 이벤트
    public UISprite FreeChanceImage;
    public UILabel FreeChanceLabel;

    /// <summary>
    /// Set by SetData or the property and read by every display step, including OnCoolTimeReset,
    /// which takes the ad index from it.
    /// </summary>
    private hdAdvertisement m_AdvertiseInfo;
    /// <summary>
    /// Becomes true once the free-chance animation has been started, so later refreshes jump
    /// straight to the final GET state instead of replaying it; cleared whenever no free chance
    /// applies.
    /// </summary>
    private bool m_bFreeChangeEffect;
    /// <summary>
    /// Tweeners are added lazily on first use and then reused; each run reconfigures them and calls
    /// Reset so the animation restarts from its from value.
    /// </summary>
    private TweenAlpha taColor;
    private TweenScale taIconBig;
    private TweenScale taIconOriginal;
    private TweenAlpha taZero;
    private TweenAlpha taOne;
    private TweenScale tsBig;
    private TweenScale tsOriginal;

    public hdAdvertisement AdvertiseInfo
    {
        get { return m_AdvertiseInfo; }
        set { m_AdvertiseInfo = value; }
    }

    public hdAdvertisement GetData()
    {
        return m_AdvertiseInfo;
    }
    /// <summary>
    /// Trial entry for this ad, or null; SetData clears it and CheckFreeChance stores any non-null
    /// entry it receives, so OnClick sees the entry found by the last refresh.
    /// </summary>
    private T_stTeamTrial m_stTeamTrial;
    public T_stTeamTrial GetTeamTrialData()
    {
        return m_stTeamTrial;
    }
    public void SetTeamTrialData(T_stTeamTrial stTeamTrial)
    {
        m_stTeamTrial = stTeamTrial;
    }
    public void SetData(hdAdvertisement adevertiseInfo)
    {
        // Cleared first so that a card whose ad has no trial entry does not keep an entry from an
        // earlier ad.
        m_stTeamTrial = null;
        byte teamLevel = 1;

        appDataTeamBasic teambasic = appDataMgr.Instance.m_pTeamBasicData;
        if (teambasic != null && teambasic.m_stTeamBasic != null)
        {
            teamLevel = teambasic.m_stTeamBasic.m_byTeamLevel;
        }
        m_AdvertiseInfo = adevertiseInfo;

        Color mainColor = UIDefineInfo.GetColorDataTable("255:0:0");
        Color subColor = UIDefineInfo.GetColorDataTable("255:255:0");
        // Colors come from the ad's own table strings, in the same colon-separated form as the
        // literals above.
        mainColor = UIDefineInfo.GetColorDataTable(m_AdvertiseInfo.m_mainColor);
        subColor = UIDefineInfo.GetColorDataTable(m_AdvertiseInfo.m_subClolr);

        // The reward group, two levels above the free-chance image, is shown only when the ad's
        // m_nIsReward is exactly 1.
        FreeChanceImage.transform.parent.parent.gameObject.SetActive(m_AdvertiseInfo.m_nIsReward == 1 ? true : false);

        AdSprite.spriteName = m_AdvertiseInfo.m_strImg;

        //ui type 
        CTrialColorGroup ctcg = GetColorGroup(mainColor, subColor);
        // Title uses the main color, while bar, main and line use the sub color, following how
        // GetColorGroup(Color, Color) fills the group.
        ADColorTitle.color = GetColorFormVector4(ctcg.GetColorTitle());
        ADColorBar.color = GetColorFormVector4(ctcg.GetColorBar());
        ADColorMain.color = GetColorFormVector4(ctcg.GetColorMain());
        ADColorLine.color = GetColorFormVector4(ctcg.GetColorLine());
        // In the custom format "L", "V" and the space are copied literally, so a team level of 12
        // prints as "LV 12".
        ADLevel.text = m_AdvertiseInfo.m_nTeamLevel.ToString("LV 0");

        Vector4 vecFontColor = ctcg.GetColorFont();
        // Wraps the title in an NGUI color tag built from the 0–255 font color. For example, a
        // main color of (1, 0.5, 0) becomes 255, 127, 0 and the title becomes "[FF7F00]title".
        ADTitle.text = string.Format("[{0:X2}{1:X2}{2:X2}]{3}", (int)vecFontColor.x, (int)vecFontColor.y, (int)vecFontColor.z, m_AdvertiseInfo.m_stAdvertisement);

        // Money takes precedence: a positive m_nMoney prices the ad in money, otherwise m_nCash is
        // used. A negative value is clamped to 0, and 0 shows "FREE" while keeping the money or
        // cash icon and color.
        bool isMoney = m_AdvertiseInfo.m_nMoney > 0;
        long cost = isMoney ? m_AdvertiseInfo.m_nMoney : m_AdvertiseInfo.m_nCash;
        if (cost < 0)
        {
            cost = 0;
        }

        ADMoney.color = isMoney ? ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MONEY) : ColorPalette.GetPalette(ColorPalette.E_ColorPalette.CASH);
        ADMoneyIcon.spriteName = isMoney ? "Results_icon_rmoney" : "Results_icon_cash";
        if (cost <= 0)
        {
            ADMoney.text = "FREE";
        }
        else
        {
            ADMoney.text = UIDefineInfo.GetUIMoney(cost, true);
        }


        ADDescript.text = m_AdvertiseInfo.m_strDesc;
        FreeChanceLabel.text = "-";

        // The cooldown group is shown only for ads with a positive cooldown.
        ADCoolTimeGroup.transform.parent.gameObject.SetActive(m_AdvertiseInfo.m_nCoolTime > 0);

        // Without trade data or a trial list, the cooldown texts and the timer are left as they
        // were.
        if (appDataMgr.Instance.m_pTradeData != null && appDataMgr.Instance.m_pTradeData.m_packetTrialList != null)
        {
            // Treats m_nCoolTime as minutes, the same unit UpdateCoolTimeUI uses, so 90 prints as
            // "01:30".
            ADCoolTime.text = string.Format("{0:D2}:{1:D2}", m_AdvertiseInfo.m_nCoolTime / 60, m_AdvertiseInfo.m_nCoolTime % 60);
            TimeSpan ts = new TimeSpan();
            // Stops at the first trial entry for this ad. If none matches, ts stays zero, which
            // hides the timer in UpdateCoolTimeUI and leaves FreeChanceLabel at "-".
            for (int i = 0; i < appDataMgr.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); ++i)
            {
                T_stTeamTrial tt = (T_stTeamTrial)appDataMgr.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];
                if (tt.m_indexAdvertisement == adevertiseInfo.GetIndex())
                {
                    ts = TrialUI.GetRemainTime(tt.m_dateTrialEndDate);
                    CheckFreeChance(tt, FreeChanceLabel);
                    break;
                }
            }

            UpdateCoolTimeUI(ts);
        }
        // Selection is decided by GameObject identity with the parent's SelectAdItem, so only one
        // card shows ADSelect and plays the raised animation.
        bool bSelect = tryoutUIRenewal.SelectAdItem == this.gameObject;
        ADSelect.gameObject.SetActive(bSelect);
        SelectEvent(bSelect);
    }

    /// <summary>
    /// Returns true when the trial count has reached the requirement of the next unclaimed reward
    /// row for this ad. Only when lblLabel is given does it update the progress text and start or
    /// stop the free-chance effect, except that the all-collected branch always updates the UI. A
    /// null entry returns false and leaves m_stTeamTrial unchanged.
    /// </summary>
    public bool CheckFreeChance(T_stTeamTrial stTeamTrial, UILabel lblLabel = null)
    {
        if (stTeamTrial == null)
        {
            return false;
        }
        m_stTeamTrial = stTeamTrial;

        dataCommon.dataLinkBase pTable = theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_Trial_Reward);

        int curCount = stTeamTrial.m_nTrialCount;
        int curTrialCount = 0;
        int targetTrialCount = 0;
        int curTrialNumber = 0;

        // 보상 순서체크
        hdTrialReward pTrialReward = null;
        // Looks for this ad's reward row numbered one past the rewards already taken, m_nTrialNum
        // + 1.
        foreach (contentsBase.hdTrialReward pData in pTable.GetLinked())
        {
            if (pData.m_nConfigTrialIdx != stTeamTrial.m_indexAdvertisement)
            {
                continue;
            }

            if (pData.m_nNum == (stTeamTrial.m_nTrialNum + 1))
            {
                pTrialReward = pData;
                break;
            }
        }

        // No next row while some rewards were taken means every reward is collected. With
        // m_nTrialNum at 0 and no rows, the method continues, and the zero target later yields
        // false.
        if (pTrialReward == null && stTeamTrial.m_nTrialNum > 0)
        {
            // 마지막 보상 받았으면 
            m_bFreeChangeEffect = false;
            FreeChanceImage.transform.parent.gameObject.SetActive(false);
            FreeChanceLabel.text = "-";
            AdSprite.spriteName = m_AdvertiseInfo.m_strImg;

            return false;
        }
        // 완료

        foreach (contentsBase.hdTrialReward pData in pTable.GetLinked())
        {
            if (pData.m_nConfigTrialIdx != stTeamTrial.m_indexAdvertisement)
            {
                continue;
            }

            // Counts of rows visited before the next row are summed as already completed progress.
            // For example, with rows num 1 (count 3) and num 2 (count 5), m_nTrialNum 1 and
            // m_nTrialCount 2, this gives curTrialNumber 3, curTrialCount 2 and target 5.
            if (pData.m_nNum != (stTeamTrial.m_nTrialNum + 1))
            {
                curTrialNumber += pData.m_nTrialCount;
            }
            else
            {
                curTrialCount = curCount;
                targetTrialCount = pData.m_nTrialCount;

                break;
            }
        }

        // A free chance needs a positive target and a current count at least as large; a target of
        // 0 means no matching row was found.
        bool isFreeChance = true;
        if (stTeamTrial.m_nTrialCount < targetTrialCount || targetTrialCount <= 0)
        {
            isFreeChance = false;
        }

        if (null != lblLabel)
        {
            // Shows cumulative progress; the example above prints "5/8".
            lblLabel.text = string.Format("{0}/{1}", curTrialCount + curTrialNumber, targetTrialCount + curTrialNumber);

            if (isFreeChance)
            {
                OnEffectFreeChance();
            }
            else
            {
                m_bFreeChangeEffect = false;
                FreeChanceImage.transform.parent.gameObject.SetActive(false);
                AdSprite.spriteName = m_AdvertiseInfo.m_strImg;
            }
        }

        return isFreeChance;
    }

    #region Effect
    /// <summary>
    /// Sets the price text to "FREE". The first call runs the full animation, while later calls
    /// only set the end state the animation would reach.
    /// </summary>
    void OnEffectFreeChance()
    {
        ADMoney.text = "FREE";

        if (m_bFreeChangeEffect)
        {
            FreeChanceLabel.text = "GET";
            AdSprite.spriteName = "Joined_icon_Free";
        }
        else
        {
            m_bFreeChangeEffect = true;

            OnStartEffectFreeChanceColorIcon();
        }
    }

    /// <summary>
    /// Two tweens start together: the reward badge fades in over 1 s, and the ad sprite shrinks
    /// over 0.5 s. Their finish callbacks continue with OnEndEffectFreeChanceColor and
    /// OnEffectChangeIcon respectively.
    /// </summary>
    void OnStartEffectFreeChanceColorIcon()
    {
        if (null == taColor)
        {
            taColor = FreeChanceImage.transform.parent.gameObject.AddComponent<TweenAlpha>();
        }
        FreeChanceImage.transform.parent.gameObject.SetActive(true);
        taColor.from = 0;
        taColor.to = 1f;
        taColor.duration = 1f;
        taColor.method = UITweener.Method.EaseOut;
        taColor.eventReceiver = gameObject;
        taColor.callWhenFinished = "OnEndEffectFreeChanceColor";
        taColor.Reset();
        taColor.enabled = true;

        if (null == taIconBig)
        {
            taIconBig = AdSprite.gameObject.AddComponent<TweenScale>();
        }
        // The sprite goes from scale (241, 233, 1) down to unit scale; OnEffectChangeIcon later
        // tweens it back to the same large scale.
        taIconBig.from = new Vector3(241f, 233f, 1);
        taIconBig.to = Vector3.one;
        taIconBig.duration = 0.5f;
        taIconBig.method = UITweener.Method.EaseIn;
        taIconBig.eventReceiver = gameObject;
        taIconBig.callWhenFinished = "OnEffectChangeIcon";
        taIconBig.Reset();
        taIconBig.enabled = true;
    }

    /// <summary>
    /// Swaps to the free icon at the smallest point of the shrink, then grows it back over 0.5 s.
    /// </summary>
    void OnEffectChangeIcon()
    {
        AdSprite.spriteName = "Joined_icon_Free";
        if (null == taIconOriginal)
        {
            taIconOriginal = AdSprite.gameObject.AddComponent<TweenScale>();
        }
        taIconOriginal.from = Vector3.one;
        taIconOriginal.to = new Vector3(241f, 233f, 1);
        taIconOriginal.duration = 0.5f;
        taIconOriginal.method = UITweener.Method.EaseOut;
        taIconOriginal.Reset();
        taIconOriginal.enabled = true;
    }

    void OnEndEffectFreeChanceColor()
    {
        OnStartEffectFont();
    }

    /// <summary>
    /// Fades the label out over 0.5 s and, through a 0.5 s delay, fades it back in right
    /// afterwards; the fade-out's callback changes the text while it is invisible.
    /// </summary>
    void OnStartEffectFont()
    {
        if (null == taZero)
        {
            taZero = FreeChanceLabel.gameObject.AddComponent<TweenAlpha>();
        }
        taZero.from = 1f;
        taZero.to = 0f;
        taZero.duration = 0.5f;
        taZero.eventReceiver = gameObject;
        taZero.callWhenFinished = "OnEffectFontChange";
        taZero.Reset();
        taZero.enabled = true;

        if (null == taOne)
        {
            taOne = FreeChanceLabel.gameObject.AddComponent<TweenAlpha>();
        }
        taOne.from = 0;
        taOne.to = 1f;
        taOne.delay = 0.5f;
        taOne.duration = 0.5f;
        taOne.Reset();
        taOne.enabled = true;
    }

    /// <summary>
    /// Sets "GET" and centers the pivot so the scale pulse grows from the middle. The label pulses
    /// from 36 to 48 and back, each half taking 0.25 s; the second half waits 0.25 s for the first.
    /// </summary>
    void OnEffectFontChange()
    {
        FreeChanceLabel.text = "GET";
        FreeChanceLabel.pivot = UIWidget.Pivot.Center;

        if (null == tsBig)
        {
            tsBig = FreeChanceLabel.gameObject.AddComponent<TweenScale>();
        }
        tsBig.from = new Vector3(36f, 36f, 1f);
        tsBig.to = new Vector3(48f, 48f, 1f);
        tsBig.duration = 0.25f;
        tsBig.Reset();
        tsBig.enabled = true;

        if (null == tsOriginal)
        {
            tsOriginal = FreeChanceLabel.gameObject.AddComponent<TweenScale>();
        }
        tsOriginal.delay = 0.25f;
        tsOriginal.eventReceiver = gameObject;
        tsOriginal.from = new Vector3(48f, 48f, 1f);
        tsOriginal.to = new Vector3(36f, 36f, 1f);
        tsOriginal.duration = 0.25f;
        tsOriginal.eventReceiver = gameObject;
        tsOriginal.callWhenFinished = "OnEndEffectFont";
        tsOriginal.Reset();
        tsOriginal.enabled = true;
    }

    /// <summary>
    /// Restores the right-aligned pivot once the pulse ends.
    /// </summary>
    void OnEndEffectFont()
    {
        FreeChanceLabel.pivot = UIWidget.Pivot.Right;
    }
    #endregion

    /// <summary>
    /// Animates the card over 0.25 s: selecting raises it from y −120 to −95 and scales it from 0.9
    /// to 1, while deselecting targets −120 and 0.9. The x position is always taken from the
    /// current local position.
    /// </summary>
    private void SelectEvent(bool bSelect)
    {
        float from_scale = bSelect == true ? 0.9f : 1f;
        float to_scale = bSelect == true ? 1f : 0.9f;

        Vector3 vecLocalPos = this.transform.localPosition;
        Vector3 vecFrom_Pos = bSelect == true ? new Vector3(vecLocalPos.x, -120f, 0) : new Vector3(vecLocalPos.x, -95f, 0);
        Vector3 vecTo_Pos = bSelect == true ? new Vector3(vecLocalPos.x, -95f, 0) : new Vector3(vecLocalPos.x, -120f, 0);

        // 스케일 애니메이션
        TweenScale ts = this.gameObject.GetComponent<TweenScale>();
        // A freshly added TweenScale starts at 0.9, and a freshly added TweenPosition starts at
        // the current position.
        if (null == ts)
        {
            ts = this.gameObject.AddComponent<TweenScale>();
            ts.from = new Vector3(0.9f, 0.9f, 0.9f);
        }

        ts.duration = 0.25f;
        // Only selection rewrites the start value; deselection changes just the target and keeps
        // whatever start value the tween last had.
        if (bSelect)
        {
            ts.from = new Vector3(from_scale, from_scale, from_scale);
        }
        ts.to = new Vector3(to_scale, to_scale, to_scale);
        ts.Reset();
        ts.enabled = true;
        // 완료

        // 트윈 애니메이션
        TweenPosition tpos = this.gameObject.GetComponent<TweenPosition>();
        if (null == tpos)
        {
            tpos = this.gameObject.AddComponent<TweenPosition>();
            tpos.from = this.transform.localPosition;
        }

        tpos.duration = 0.25f;
        if (bSelect)
        {
            tpos.from = vecFrom_Pos;
        }
        tpos.to = vecTo_Pos;
        tpos.Reset();
        tpos.enabled = true;
        // 완료
    }

    /// <summary>
    /// Same lookup as in SetData: the remaining time of the first trial entry for the ad, or a zero
    /// TimeSpan if none matches. It reads m_pTradeData and its trial list without null checks.
    /// </summary>
    private TimeSpan GetRemainTime(hdAdvertisement hdAD)
    {
        for (int i = 0; i < appMgr.appDataMgr.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); ++i)
        {
            T_stTeamTrial tt = (T_stTeamTrial)appMgr.appDataMgr.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];
            if (tt.m_indexAdvertisement == hdAD.GetIndex())
            {
                return TrialUI.GetRemainTime(tt.m_dateTrialEndDate);
            }
        }
        return new TimeSpan();
    }

    /// <summary>
    /// Builds a cash-use request for the trial cooldown type, carrying this ad's index and the
    /// user's serial. It shows network loading, records the same use type on appNetMgr, and sends
    /// the request to the lobby server.
    /// </summary>
    private void OnCoolTimeReset()
    {
        CPT_CASH_UB_RQ_USE_COMM cpt = new CPT_CASH_UB_RQ_USE_COMM();
        cpt.m_eCashUseType = eCashUseType.eCashUseType_PlayerTrial_CoolTime;
        cpt.m_fParam = AdvertiseInfo.GetIndex();
        cpt.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;

        appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        appNetMgr.Instance.m_eCashUseType = eCashUseType.eCashUseType_PlayerTrial_CoolTime;
        appLog.Log("CPT_CASH_UB_RQ_USE_COMM send");
        theAppMain.Instance.m_client.Send2Server(cpt, SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// The first click on a card selects it, and the next click on the same card acts on it.
    /// </summary>
    public void OnClick()
    {
        if (tryoutUIRenewal.SelectAdItem == this.gameObject)
        {
            hdAdvertisement hdAD = tryoutUIRenewal.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
            // A UITrialBtnEvent is attached only to send one request and is destroyed again below;
            // Unity's Destroy removes it at the end of the frame.
            UITrialBtnEvent bTrial = tryoutUIRenewal.SelectAdItem.AddComponent<UITrialBtnEvent>();
            bTrial.TrailUIScript = tryoutUIRenewal;

            TryoutUIRenewal_ADInfo trialAdInfo = tryoutUIRenewal.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>();

            // Called without a label, so only the all-collected branch touches the UI. The result
            // is stored on the trade data as m_bOneMore, and a null trial entry stores false.
            appDataMgr.Instance.m_pTradeData.m_bOneMore = trialAdInfo.CheckFreeChance(trialAdInfo.GetTeamTrialData());

            // A free chance or an ad priced at zero in both money and cash sends a trial create;
            // otherwise the coach skill request is sent.
            if ((appDataMgr.Instance.m_pTradeData.m_bOneMore == true) || (hdAD.m_nCash <= 0 && hdAD.m_nMoney <= 0))
            {
                bTrial.SendTrialCreate();
            }
            else
            {
                bTrial.SendCoachSkill();
            }

            Destroy(bTrial);
            appLog.LogError("같은거임");
        }
        else
        {
            // Selection has to change before the loop below, because each SetData compares against
            // SelectAdItem to decide which card is highlighted and raised.
            tryoutUIRenewal.SelectAdItem = this.gameObject;

            tryoutUIRenewal.ADSettingUI.GetComponent<TryoutUIRenewal_ADSetting>().SetPage();

			tryoutUIRenewal.ADSettingUI.GetComponent<TryoutUIRenewal_ADSetting>().UpdateUIPlayersTimer();
			tryoutUIRenewal.SetADTimer();

			// Re-applies every card's own data, which redraws highlights and restarts the select
			// or deselect tweens for all siblings.
			for (int i = 0; i < tryoutUIRenewal.AdDragPanel.transform.childCount; ++i)
			{
				TryoutUIRenewal_ADInfo ADInfo = tryoutUIRenewal.AdDragPanel.transform.GetChild(i).GetComponent<TryoutUIRenewal_ADInfo>();
				ADInfo.SetData(ADInfo.GetData());
			}
		}
	}

    /// <summary>
    /// The timer shows while time remains and reads ts as hh:mm:ss. The circle fills with elapsed
    /// cooldown time, clamped at 0: with a 10-minute cooldown (600 s) and 150 s remaining,
    /// restSecond is 450 and fillAmount is 0.75.
    /// </summary>
    public void UpdateCoolTimeUI(TimeSpan ts)
    {
        bool bActive = ts.Ticks > 0;
        ADCoolTimerGroup.SetActive(bActive);

        double coolTimeSecond = m_AdvertiseInfo.m_nCoolTime * 60;
        double restSecond = coolTimeSecond - ts.TotalSeconds;
        if (restSecond < 0)
        {
            restSecond = 0;
        }
        ADCoolTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
        ADCoolTimerCircle.fillAmount = (float)(restSecond / coolTimeSecond);
    }

    /// <summary>
    /// Six 0–255 RGBA colors for one card theme; they are fixed at construction and read only
    /// through the getters.
    /// </summary>
    public class CTrialColorGroup
    {
        Vector4 colTitle;
        Vector4 colFont;
        Vector4 colCover;
        Vector4 colBar;
        Vector4 colMain;
        Vector4 colLine;

        public CTrialColorGroup(Vector4 colTitle, Vector4 colFont, Vector4 colCover, Vector4 colBar, Vector4 colMain, Vector4 colLine)
        {
            this.colTitle = colTitle;
            this.colFont = colFont;
            this.colCover =colCover;
            this.colBar = colBar;
            this.colMain =colMain;
            this.colLine =colLine;
        }
        public Vector4 GetColorTitle() { return colTitle;}
        public Vector4 GetColorFont() { return colFont;}
        public Vector4 GetColorCover() { return colCover;}
        public Vector4 GetColorBar() { return colBar;}
        public Vector4 GetColorMain() { return colMain;}
        public Vector4 GetColorLine() { return colLine;}

    }

    private void SetNumber(int iLevelValue)
    {
        int left = iLevelValue / 10;
        int right = iLevelValue % 10;
    }

    /// <summary>
    /// The tens digit of byIdx picks the palette entry, which is then scaled into the 0–1 range.
    /// For example, 23 gives entry 2, (16, 111, 208, 255) / 255.
    /// </summary>
    public static Color GetColor(byte byIdx)
    {
        float fAlphaValue = (1f / 255f);
        byte byNumber = (byte)(byIdx / 10);

        Color color = GetVecColor(byNumber) * fAlphaValue;
        return color;
    }

    public static Vector4 GetVecColor(byte byColorIndex)
    {
        switch (byColorIndex)
        {
            case 1: return new Vector4(255, 0, 0, 255); //빨강 
            case 2: return new Vector4(16, 111, 208, 255); //파랑
            case 3: return new Vector4(3, 161, 10, 255);
            case 4: return new Vector4(0, 132, 255, 255);
            case 5: return new Vector4(197, 13, 213, 255);
            case 6: return new Vector4(151, 202, 13, 255);
            default:
                return new Vector4(255, 255, 255, 255);
        }
    }

    /// <summary>
    /// Fixed themes for indices 1 to 4, given as 0–255 values; the three-argument Vector4 leaves
    /// alpha at 0.
    /// </summary>
    public CTrialColorGroup GetColorGroup(byte byColorIndex)
    {
        switch (byColorIndex)
        {
            case 1:
                return new CTrialColorGroup( 
                    new Vector4(0, 132, 255),
                    new Vector4(46, 154, 255),

                    new Vector4(1, 14, 38),
                    new Vector4(3, 29, 77),
                    new Vector4(0, 96, 255),
                    new Vector4(42, 150, 251));
            case 2:
                return new CTrialColorGroup(
                    new Vector4(182, 1, 204),
                    new Vector4(238, 44, 255),
                    new Vector4(29, 6, 32),
                    new Vector4(62, 16, 68),
                    new Vector4(198, 17, 214),
                    new Vector4(187, 41, 200));
            case 3:
                return new CTrialColorGroup(
                    new Vector4(0, 106,8),
                    new Vector4(28, 245,37),
                    new Vector4(7, 28, 8),
                    new Vector4(14, 56, 16),
                    new Vector4(3,144,9),
                    new Vector4(31, 158, 37)); //초
            case 4:
                return new CTrialColorGroup(
                     new Vector4(223, 0, 0),
                    new Vector4(220, 0, 30),
                    new Vector4(41, 7, 7),
                    new Vector4(82, 14, 14),
                    new Vector4(184, 0, 0),
                    new Vector4(219, 24,24)); //빨강
            // Any other index gets white everywhere except a black font.
            default:
                return new CTrialColorGroup(
                    new Vector4(255, 255, 255),
                    new Vector4(0, 0, 0),
                    new Vector4(255, 255, 255),
                    new Vector4(255, 255, 255),
                    new Vector4(255, 255, 255),
                    new Vector4(255, 255, 255)); 
        }
    }

    /// <summary>
    /// Converts both colors to 0–255 vectors. The main color fills title, font and cover, and the
    /// sub color fills bar, main and line.
    /// </summary>
    public CTrialColorGroup GetColorGroup(Color colMain, Color colSub)
    {
        Vector4 v4Main = new Vector4(colMain.r * 255f, colMain.g * 255f, colMain.b * 255f, colMain.a * 255f);
        Vector4 v4Sub = new Vector4(colSub.r * 255f, colSub.g * 255f, colSub.b * 255f, colSub.a * 255f);
        return new CTrialColorGroup(v4Main, v4Main, v4Main, v4Sub, v4Sub, v4Sub);
    }

    /// <summary>
    /// Passes only the x, y and z components, so the vector's alpha is not used.
    /// </summary>
    private Color GetColorFormVector4(Vector4 vec4)
    {
        return UIDefineInfo.GetUIColor(vec4.x, vec4.y, vec4.z, -1);
    }

    public Color GetColorSelect(bool bSelect)
    {
        return bSelect == true ? new Color(255f, 168f, 0f) : new Color(25f, 25f, 25f);
    }

    /// <summary>
    /// The icon name depends only on GetTransferIndex; for example, 52 gives "Joined_icon_03".
    /// </summary>
    public static string GetADImage(byte byIdx)
    {
        byte byNumber = (byte)(byIdx / 10);
        if (byNumber == 1) { byNumber = 1; }
        else if (byNumber == 3) { byNumber = 2; }
        else if (byNumber == 5) { byNumber = 3; }
        else if (byNumber == 6) { byNumber = 4; }

        return string.Format("Joined_icon_{0:D2}", GetTransferIndex(byIdx));
    }

    /// <summary>
    /// Maps the tens digit 1, 3, 5 and 6 to 1, 2, 3 and 4, and any other digit to 0; for example,
    /// 35 gives 2.
    /// </summary>
    public static byte GetTransferIndex(byte byIdx)
    {
        byte byNumber = (byte)(byIdx / 10);
        switch (byNumber)
        {
            case 1: return 1;
            case 3: return 2;
            case 5: return 3;
            case 6: return 4;
            default:
                return 0;
        }
    }
}
