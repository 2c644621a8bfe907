/*
 * Fills and animates the World Nation Cup page of the season info screen. ShowUI fills the winner,
 * runner-up and best betting team panels and a pair of top player cards from the shared season
 * data manager. It then restarts the intro fade, starts the card cycle and, after one fixed
 * update, sizes the title underlines. Every three seconds the cycle, unless the card panel is
 * hidden, flags an animation as running, tells the card object to animate and fades out the award
 * trophy. OnStopCardChangeAnimation clears that flag, asks the card object to swap cards and fades
 * the trophy back in for the next award type.
 */
using UnityEngine;
using System.Collections;

public class SeasonInfoUIWorldNationCup : SeasonInfoUIBase
{
    public TextureFromBundle WinTeamNationTexture;
    public TextureFromBundle WinTeamCoachNationTexture;
    public UILabel WinTeamName;
    public UILabel WinTeamFame;

    public TextureFromBundle SecondWinTeamNationTexture;
    public TextureFromBundle SecondWinTeamCoachNationTexture;
    public UILabel SecondWinTeamName;
    public UILabel SecondWinTeamFame;

    public TextureFromBundle BestBettingTeamEmblemTexture;
    public TextureFromBundle BestBettingTeamNationTexture;
    public UILabel BestBettingTeamName;
    public UILabel BestBettingTeamFame;
    public UILabel BestBettingTeamBettingMoneyLabel;
    public SeasonInfoUICardChange WNCCardChangeObject;

    public UISprite PlayerAwardSprite;

    public UILabel WinnerTitleLabel;
    public UILabel SecondWinnerTitleLabel;
    public UILabel BestBettingTitleLabel;
    public UILabel WinnerCardTitleLabel;
    /// <summary>
    /// Intro fade component; it is destroyed and replaced each time ShowUI runs.
    /// </summary>
    SeasonInfoUIWorldNationCupAnimation m_Animation;
    
    /// <summary>
    /// Award shown on the trophy and the front card; it advances one step each time the trophy
    /// fades back in, and ResetUI returns it to MVP.
    /// </summary>
    public SeasonInfoUI.E_AwardType m_eAwardType;
    float m_fLoopTime = 3f;

    public void SetData()
    {
        // set team
        SetWorldNationCup();
    }

    void SetWorldNationCup()
    {
        // team
        contentsBase.T_stNewSeasonTeamInfo pWinNewSeasonTeamInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupTeamInfo(true);
        // Both calls use the same routine, which picks winner or runner-up widgets from the team's
        // own rank rather than from the flag passed to the manager; a null team leaves its panel
        // unchanged.
        SetWorldNationCupTeamInfo(pWinNewSeasonTeamInfo);
        contentsBase.T_stNewSeasonTeamInfo pSecondNewSeasonTeamInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupTeamInfo(false);
        SetWorldNationCupTeamInfo(pSecondNewSeasonTeamInfo);

        SetBettingBestTeamInfo();

        // award
        SetAwardSprite(m_eAwardType);
        
        SetWroldNationCupTopPlayerInfo(m_eAwardType);
        
    }

    void SetWorldNationCupTeamInfo(contentsBase.T_stNewSeasonTeamInfo pNewSeasonTeamInfo)
    {
        if (null == pNewSeasonTeamInfo)
            return;
        
        // Rank 1 fills the winner widgets; any other rank, including 0, fills the runner-up
        // widgets.
        bool bWin = (1 == pNewSeasonTeamInfo.m_LeagueRankNo);
        TextureFromBundle NationTexture = (bWin) ? WinTeamNationTexture : SecondWinTeamNationTexture;
        TextureFromBundle CoachNationTexture = (bWin) ? WinTeamCoachNationTexture : SecondWinTeamCoachNationTexture;
        UILabel TeamName = (bWin) ? WinTeamName : SecondWinTeamName;
        UILabel TeamFame = (bWin) ? WinTeamFame : SecondWinTeamFame;

        NationTexture.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pNewSeasonTeamInfo.m_protoEmblem));
        NationTexture.m_uiTexture.MakePixelPerfect();
        
        CoachNationTexture.SetTextureRuntime(UIDefineInfo.GetNation(pNewSeasonTeamInfo.m_protoNation));
        
        TeamName.text = pNewSeasonTeamInfo.m_teamName.ToString();
        // The coach nation flag sits 4 units right of the name's rendered width: a label scaled 20
        // wide with relativeSize 6 gives an offset of 120, so the flag goes to label x plus 124.
        float offset = TeamName.transform.localScale.x * TeamName.relativeSize.x;
        CoachNationTexture.transform.localPosition =
            new Vector3(TeamName.transform.localPosition.x + offset + 4f, 
            CoachNationTexture.transform.localPosition.y,
            CoachNationTexture.transform.localPosition.z);
        TeamFame.text = pNewSeasonTeamInfo.m_fame.ToString();
    }

    void SetBettingBestTeamInfo()
    {
        contentsBase.T_stNewSeasonTeamInfo pBettingNewSeasonTeamInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupBestBettingTeamInfo();

        // With no best betting team, the whole panel (the name label's parent) is hidden and the
        // rest is skipped.
        if (null == pBettingNewSeasonTeamInfo)
        {
            BestBettingTeamName.transform.parent.gameObject.SetActive(false);
            return;
        }

        BestBettingTeamName.transform.parent.gameObject.SetActive(true);
        BestBettingTeamEmblemTexture.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pBettingNewSeasonTeamInfo.m_protoEmblem));
        BestBettingTeamNationTexture.SetTextureRuntime(UIDefineInfo.GetNation(pBettingNewSeasonTeamInfo.m_protoNation));
        BestBettingTeamName.text = pBettingNewSeasonTeamInfo.m_teamName.ToString();
        BestBettingTeamFame.text = pBettingNewSeasonTeamInfo.m_fame.ToString();
        float offset = BestBettingTeamName.transform.localScale.x * BestBettingTeamName.relativeSize.x;
        BestBettingTeamNationTexture.transform.localPosition =
            new Vector3(BestBettingTeamName.transform.localPosition.x + offset + 4f,
            BestBettingTeamNationTexture.transform.localPosition.y,
            BestBettingTeamNationTexture.transform.localPosition.z);
        // Shows the betting money received, taken from the manager's stored reply, through the
        // label's money effect component.
        BestBettingTeamBettingMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetRecvPacket_03().m_getBettingMoney, true);

        
    }

    void SetWroldNationCupTopPlayerInfo(SeasonInfoUI.E_AwardType eAwardType)
    {
        // The front card shows the current award's top player and the back card shows the next
        // award's player; past Intercept the next type wraps to MVP, so Intercept is paired with
        // MVP.
        contentsBase.eCategoryPlayerRank eRankType = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(eAwardType);
        int nextType = (int)(eAwardType + 1);
        if (nextType > (int)SeasonInfoUI.E_AwardType.Intercept)
            nextType = (int)SeasonInfoUI.E_AwardType.MVP;

        SeasonInfoUI.E_AwardType eNextAwardType = (SeasonInfoUI.E_AwardType)(nextType);
        contentsBase.eCategoryPlayerRank eNextRankType = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(eNextAwardType);
        contentsBase.T_stStatistics_NewSeasonViewPlayerRanksInGame pPlayerInGamePlayer = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupPlayerInfo(eRankType);
        contentsBase.T_stStatistics_NewSeasonViewPlayerRanksInGame pNextInGamePlayer = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupPlayerInfo(eNextRankType);
        // Unless both players exist, the card panel is hidden, which also makes
        // OnStartCardChangeAnimation return early.
        if (null == pPlayerInGamePlayer || null == pNextInGamePlayer)
        {
            WNCCardChangeObject.transform.parent.gameObject.SetActive(false);
            return;
        }
        WNCCardChangeObject.transform.parent.gameObject.SetActive(true);
        appLog.LogError(eRankType + " " + pPlayerInGamePlayer.m_stPlayerInfoBasic.m_strPlayerName);
        appLog.LogError(eNextRankType + " " + pNextInGamePlayer.m_stPlayerInfoBasic.m_strPlayerName);

        WNCCardChangeObject.FrontPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(pPlayerInGamePlayer, false);
        WNCCardChangeObject.BackPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(pNextInGamePlayer, false);
    }

    public override void ResetUI()
    {
        base.ResetUI();
        // Each reopen starts the trophy cycle again from MVP.
        m_eAwardType = SeasonInfoUI.E_AwardType.MVP;
    }

    public override void ShowUI()
    {
        base.ShowUI();

        // The cards are filled before the loop can animate them, and the loop starts before
        // coSetLine because StartCardChangeloop stops every coroutine on this component.
        SetData();
        SetAnimation();
        StartCardChangeloop();
        StartCoroutine(coSetLine());
    }

    void SetAnimation()
    {
        if (null != m_Animation)
        {
            // Removing the earlier effect keeps a single intro animation component on the object.
            Destroy(m_Animation);
        }
        m_Animation = gameObject.AddComponent<SeasonInfoUIWorldNationCupAnimation>();
        m_Animation.OnStartEffect();
    }

    IEnumerator coSetLine()
    {
        // Waits one fixed update, after SetData has set the label texts, before sizing the
        // underlines to them.
        yield return new WaitForFixedUpdate();
        appLog.LogError("coSetLine");
        SeasonInfoUI.SetLineToTextWidth(WinnerTitleLabel, null);
        SeasonInfoUI.SetLineToTextWidth(SecondWinnerTitleLabel, null);
        SeasonInfoUI.SetLineToTextWidth(BestBettingTitleLabel, null);
        SeasonInfoUI.SetLineToTextWidth(WinnerCardTitleLabel, null);
    }

    void OnStartCardChangeAnimation()
    {
        // Returns when the card panel is inactive, or when an animation is already flagged and the
        // panel's parent is inactive; && binds before ||.
        if( (SeasonInfoScript.IsAnimation &&
            WNCCardChangeObject.transform.parent.parent.gameObject.activeSelf == false ||
            WNCCardChangeObject.transform.parent.gameObject.activeSelf == false))
            return;

        // Restarting the loop here restarts the three-second wait from this moment.
        SeasonInfoScript.IsAnimation = true;
        StartCardChangeloop();
        appLog.LogWarning("OnStartCardChangeAnimation()");
        // The card object animates while the trophy fades out.
        WNCCardChangeObject.SendMessage("OnStartAnimation");
        SetAwardAnimation(false);
    }

    void OnStopCardChangeAnimation()
    {
        
        SeasonInfoScript.IsAnimation = false;
        appLog.LogWarning("OnStopCardChangeAnimation()");
        WNCCardChangeObject.SendMessage("SetChangeCard");
        
        // Fading in also advances m_eAwardType, so the trophy shows the next award.
        SetAwardAnimation(true);
    }


    public void StartCardChangeloop()
    {
        appLog.LogWarning("StartCardChangeloop");
        // StopCardChangeLoop ends every coroutine on this component, coSetLine included if it is
        // still waiting; the loop is then started by name.
        StopCardChangeLoop();
        StartCoroutine("coChangePlayerCard");
    }

    public void StopCardChangeLoop()
    {
        appLog.LogWarning("StopCardChangeLoop");
        StopAllCoroutines();
    }

    IEnumerator coChangePlayerCard()
    {
        // Each pass waits three seconds, tries to start the card change and then starts a new
        // pass, so the cycle repeats until coroutines are stopped.
        yield return new WaitForSeconds(3f);

        OnStartCardChangeAnimation();

        StartCoroutine(coChangePlayerCard());
    }

    void ChangeTopPlayerData()
    {
        appLog.LogError("ChangeTopPlayerData - m_eAwardType : " + m_eAwardType);
        // Steps two award types ahead and wraps to 1 past 5.
        int nextType = (int)(m_eAwardType + 2);
        if (nextType > 5)
            nextType = 1;
        SeasonInfoUI.E_AwardType eAwardType = (SeasonInfoUI.E_AwardType)nextType;
        contentsBase.eCategoryPlayerRank eRankType = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(eAwardType);

        contentsBase.T_stStatistics_NewSeasonViewPlayerRanksInGame pPlayerInGamePlayer = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupPlayerInfo(eRankType);
        
        appLog.LogError(eRankType + " " + pPlayerInGamePlayer.m_stPlayerInfoBasic.m_strPlayerName);
        WNCCardChangeObject.FrontPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(pPlayerInGamePlayer, false);
    }

    void SetAwardAnimation(bool bShow)
    {
        // The tween lives on the trophy's parent; it is created on first use and reused after
        // that.
        TweenAlpha pAlpha = PlayerAwardSprite.transform.parent.GetComponent<TweenAlpha>();
        if (null == pAlpha)
        {
            pAlpha = PlayerAwardSprite.transform.parent.gameObject.AddComponent<TweenAlpha>();
        }
        
        if (bShow)
        {
            pAlpha.from = 0f;
            pAlpha.to = 1f;
            // Advances one award type, wrapping to MVP past 5; the sprite is swapped before the
            // fade-in starts.
            int nextType = (int)(m_eAwardType + 1);
            if (nextType > 5)
            {
                m_eAwardType = SeasonInfoUI.E_AwardType.MVP;
            }
            else
            {
                m_eAwardType = (SeasonInfoUI.E_AwardType)nextType;
            }
            SetAwardSprite(m_eAwardType);
        }
        else
        {
            pAlpha.from = 1f;
            pAlpha.to = 0f;
        }
        pAlpha.duration = 0.5f;
        // Reset restarts the 0.5 second fade from its from value.
        pAlpha.Reset();
        pAlpha.enabled = true;

        
    }

    void SetAwardSprite(SeasonInfoUI.E_AwardType eAwardType)
    {
        // Any award type outside the five cases leaves the sprite name empty.
        string strSpriteName = string.Empty;

        switch (eAwardType)
        {
            case SeasonInfoUI.E_AwardType.MVP:
                strSpriteName = "NewSac_Trophy_MOM";
                break;
            case SeasonInfoUI.E_AwardType.Goal:
                strSpriteName = "NewSac_Trophy_Goal";
                break;
            case SeasonInfoUI.E_AwardType.Assist:
                strSpriteName = "NewSac_Trophy_Assist";
                break;
            case SeasonInfoUI.E_AwardType.Save:
                strSpriteName = "NewSac_Trophy_Save";
                break;
            case SeasonInfoUI.E_AwardType.Intercept:
                strSpriteName = "NewSac_Trophy_Intercept";
                break;
        }

        PlayerAwardSprite.spriteName = strSpriteName;
    }
}
