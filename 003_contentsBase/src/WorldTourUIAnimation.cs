/*
 * Animates the world tour match information screen in one of two modes chosen by SetData. The
 * preview compares both teams' five averaged abilities, lists the win, draw and lose rewards, and
 * counts down to kick-off. The review replays the last match's goals along a timeline, reveals the
 * score and grade, then shows the earned reward and the league point bar. InitializeUI resets the
 * shared groups and tweens, SetPreview or SetReview fills the widgets from the WorldTourDataMgr
 * and data-house singletons, and a chain of coroutines whose waits are scaled by
 * m_fAnimationTimeRate plays the reveal. While m_bAnimation is set, a close replays the sequence
 * at one-hundredth speed instead of leaving the screen.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using appCommon;

public class WorldTourUIAnimation : MonoBehaviour
{
    /// <summary>
    /// Full local x scale of the review timeline bar. Dividing it by
    /// appMatch.MatchDefine.con_MatchTimeGeneralMinute gives the vertical offset per game minute
    /// used to place each goal marker beside the bar.
    /// </summary>
    private const float m_con_fReviewBarMaxSize = 290f;

    /// <summary>
    /// Hidden by InitializeUI and shown again only at the end of coPreviewDetailInfo or
    /// coReviewDetailInfo, once the reveal sequence has finished.
    /// </summary>
    public GameObject CloseButton;

    /// <summary>
    /// In the preview, coWaitMatchTimer rewrites this label every second with the countdown. In
    /// both modes a ping-pong alpha tween makes it pulse between half and full opacity.
    /// </summary>
    public UILabel MatchStateInfoLabel;
    /// <summary>
    /// The parent of this label is the state button object. SetStateButton and SetReview show or
    /// hide that parent, and SetReview also chooses its text key.
    /// </summary>
    public UILabel StateButtonLabel;
    public UIEffectLoginPentagon PentagonEffect;

    public GameObject PreviewGroup;
    public GameObject ReviewGroup;

    public TextureFromBundle MyTeamEmblem;
    public UILabel MyTeamName;
    public UISprite MyTeamFameSprite;
    public UILabel MyTeamFameLabel;

    public TextureFromBundle TourTeamEmblem;
    public UILabel TourTeamName;
    public UISprite TourTeamDifficultySprite;

    public UISprite LeagueSprite;
    public UISprite RankSprite;
    public UILabel ScoreLabel;
    public UISprite VSSprite;

    /// <summary>
    /// The preview ability labels hold the integer ability that SetAbility writes, and
    /// coPreviewDetailInfo parses that text back with GetConvert to drive the counting effect. Each
    /// bar sprite's x scale is the ability times fBarMaxSize / 100.
    /// </summary>
    public UILabel MyTeamAtkLabel;
    public UILabel MyTeamDefLabel;
    public UILabel MyTeamPhyLabel;
    public UILabel MyTeamMenLabel;
    public UILabel MyTeamGkLabel;
    public UISprite MyTeamAtkBarSprite;
    public UISprite MyTeamAtkBarCoverSprite;
    public UISprite MyTeamDefBarSprite;
    public UISprite MyTeamDefBarCoverSprite;
    public UISprite MyTeamPhyBarSprite;
    public UISprite MyTeamPhyBarCoverSprite;
    public UISprite MyTeamMenBarSprite;
    public UISprite MyTeamMenBarCoverSprite;
    public UISprite MyTeamGkBarSprite;
    public UISprite MyTeamGkBarCoverSprite;

    public UILabel TourTeamAtkLabel;
    public UILabel TourTeamDefLabel;
    public UILabel TourTeamPhyLabel;
    public UILabel TourTeamMenLabel;
    public UILabel TourTeamGkLabel;
    public UISprite TourTeamAtkBarSprite;
    public UISprite TourTeamAtkBarCoverSprite;
    public UISprite TourTeamDefBarSprite;
    public UISprite TourTeamDefBarCoverSprite;
    public UISprite TourTeamPhyBarSprite;
    public UISprite TourTeamPhyBarCoverSprite;
    public UISprite TourTeamMenBarSprite;
    public UISprite TourTeamMenBarCoverSprite;
    public UISprite TourTeamGkBarSprite;
    public UISprite TourTeamGkBarCoverSprite;

    /// <summary>
    /// Preview reward widgets, filled by SetPreviewDetailReward for the currently selected
    /// difficulty, league and team.
    /// </summary>
    public UILabel WinMoneyLabel;
    public UISprite WinExpSprite;
    public UILabel WinExpLabel;
    public UILabel DrawMoneyLabel;
    public UISprite DrawExpSprite;
    public UILabel DrawExpLabel;
    public UILabel LoseMoneyLabel;
    public UISprite LoseExpSprite;
    public UILabel LoseExpLabel;

    /// <summary>
    /// Templates cloned once per goal into BarListGroup and ResultListGroup. Awake hides them so
    /// that neither the templates nor the fresh clones show before their tweens run.
    /// </summary>
    public GameObject BasicBarItem;
    public GameObject BasicResultItem;
    public GameObject BarListGroup;
    public GameObject ResultListGroup;
    public UISprite ResultBarSprite;

    /// <summary>
    /// Review reward widgets. The three money labels are also gathered into m_arrMoneyLabel in win,
    /// draw, lose order.
    /// </summary>
    public UILabel ResultWinMoneyLabel;
    public UISprite ResultWinExpSprite;
    public UILabel ResultWinExpLabel;
    public UILabel ResultDrawMoneyLabel;
    public UISprite ResultDrawExpSprite;
    public UILabel ResultDrawExpLabel;
    public UILabel ResultLoseMoneyLabel;
    public UISprite ResultLoseExpSprite;
    public UILabel ResultLoseExpLabel;

    /// <summary>
    /// Widgets of the league point bar. SetRewardPointBar sizes them and coReviewRewardMoneyExp
    /// animates them.
    /// </summary>
    public UISprite ResultRewardBarDifficultySprite;
    public UISprite ResultRewardBarLeagueSprite;
    public UISprite ResultRewardBarSprite;
    public UISprite ResultRewardCurrentBarSprite;
    public UISprite ResultRewardBarArrowSprite;
    public UILabel ResultRewardBarArrowPointLabel;

    /// <summary>
    /// These groups are found in InitializeUI by walking a fixed number of parents up from known
    /// widgets. The prefab hierarchy must keep those depths, or the wrong objects get shown and
    /// hidden.
    /// </summary>
    GameObject BasicGroup;
    GameObject PreviewDetailGroup;
    GameObject ReviewDetailGroup;
    GameObject ReviewRewardGroup;
    GameObject ReviewRewardBarGroup;
    /// <summary>
    /// Multiplier applied to nearly every wait and tween duration. InitializeUI sets it to 1, and
    /// CloseEvent drops it to 0.01 to fast-forward a running sequence.
    /// </summary>
    float m_fAnimationTimeRate = 0.1f;

    /// <summary>
    /// Set at the end of SetPreview and SetReview and cleared when the detail coroutine finishes. A
    /// fast-forward also clears it in OnPreviewAnimation or OnReviewAnimation, so the close after a
    /// fast-forward leaves the screen.
    /// </summary>
    bool m_bAnimation = false;

    /// <summary>
    /// Holds only the tweens this component adds itself, on BasicGroup and on the ability bars.
    /// Their durations are multiplied by m_fAnimationTimeRate once when a fast-forward starts.
    /// </summary>
    List<UITweener> m_listTween = new List<UITweener>();
    /// <summary>
    /// Win, draw and lose result money labels. Index i corresponds to result index i + 1 from
    /// GetIndexFromScore.
    /// </summary>
    UILabel[] m_arrMoneyLabel = new UILabel[3];

    /// <summary>
    /// Final goal counts taken from the match result's goal history in SetReview. They feed the
    /// final score text, GetPointFromScore and the choice made in OnClickState.
    /// </summary>
    int iHomeGoal;
    int iAwayGoal;

    /// <summary>
    /// Scene type given to SetData. coBasicInfo uses it to choose how long to wait before the basic
    /// group appears.
    /// </summary>
    WorldTourUI.SceneType eWorldTourSceneType;

    /// <summary>
    /// Countdown target. SetPreview sets it to a rounded estimate, and SetStateButton overwrites it
    /// each second with the live match start time once match info exists.
    /// </summary>
    System.DateTime m_TimeWaitMatch;
    /// <summary>
    /// Running score that each goal marker's fade-in callback increments while the timeline plays.
    /// coRankShow grades the match from these values.
    /// </summary>
    int iHomeGoalCount;
    int iAwayGoalCount;

    /// <summary>
    /// Tour team name as displayed, cached so coWaitMatchTimer can insert it into the countdown
    /// text.
    /// </summary>
    string m_strTourTeamName = string.Empty;

    readonly float fBasicTweenDuration = 0.5f;
    /// <summary>
    /// Seconds added to the current time when SetPreview builds the countdown target.
    /// </summary>
    readonly float fWaitSeconds = 90f;
    readonly float fBasicTweenDelay = 2f;
    readonly float fBarTween = 2f;
    /// <summary>
    /// Bar x scale at ability 100. The same value is the length against which SetBarScale measures
    /// the grow duration.
    /// </summary>
    readonly float fBarMaxSize = 112f;
    readonly float fBarScaleTweenDuration = 1f;
    /// <summary>
    /// The three reward columns sit at x 230, 480 and 730. The selected column later slides back to
    /// 230.
    /// </summary>
    readonly float fInitPositionX = 230f;
    readonly float fPositionSpace = 250f;
    /// <summary>
    /// Bar lengths at the B, A and S grade thresholds on the reward point bar. SetRewardPointBar
    /// picks one of them as the scale of the band the total falls in.
    /// </summary>
    readonly float m_con_fPosGradeB = 140f;
    readonly float m_con_fPosGradeA = 283f;
    readonly float m_con_fPosGradeS = 422f;

    void Awake()
    {
        BasicBarItem.SetActive(false);
        BasicResultItem.SetActive(false);
    }

    /// <summary>
    /// Starts the once-per-second state button refresh. StopAllCoroutines in OnReviewAnimation ends
    /// it, and only OnPreviewAnimation starts it again.
    /// </summary>
    void Start()
    {
        StartCoroutine(coPreviewMatchTimer());
    }

    /// <summary>
    /// Entry point. InitializeUI must run first because it resolves the group fields that both
    /// modes use. Scene types other than the two match info types only get the reset.
    /// </summary>
    public void SetData(WorldTourUI.SceneType eSceneType)
    {
        eWorldTourSceneType = eSceneType;

        InitializeUI();

        if (eSceneType == WorldTourUI.SceneType.MatchInfo_Preview)
        {
            SetPreview();
        }
        else if (eSceneType == WorldTourUI.SceneType.MatchInfo_Review)
        {
            SetReview();
        }
    }

    /// <summary>
    /// Returns without changing anything if either team is missing. Otherwise it fills names and
    /// emblems and centres the fame icon and number as one unit on the label's current x. Example:
    /// label at x 0, label width 40, icon width 20 gives total 64, so the icon goes to -32 and the
    /// label to -32 + 4 + 20 = -8.
    /// </summary>
    void SetBasicInfo(contentsBase.T_stTeamInfoDetail pMyTeamDetail, contentsBase.T_stTeamInfoDetail pTourTeamDetail)
    {
        if ((pMyTeamDetail == null) || (pTourTeamDetail == null))
        {
            return;
        }

        MyTeamName.text = pMyTeamDetail.m_stTeamInfoBasic.m_strTeamName;
        MyTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pMyTeamDetail.m_stTeamInfoBasic.m_indexEmblem));
        MyTeamFameLabel.text = pMyTeamDetail.m_stTeamInfoBasic.m_nFame.ToString();

        float fLabelX = MyTeamFameLabel.transform.localPosition.x;
        float fLabelSizeX = (MyTeamFameLabel.relativeSize.x * MyTeamFameLabel.transform.localScale.x);
        float fSpriteSizeX = MyTeamFameSprite.transform.localScale.x;
        float fTotalSizeX = fLabelSizeX + fSpriteSizeX + 4f;
        MyTeamFameSprite.transform.localPosition = new Vector3(fLabelX - (fTotalSizeX / 2f), MyTeamFameSprite.transform.localPosition.y, MyTeamFameSprite.transform.localPosition.z);
        MyTeamFameLabel.transform.localPosition = new Vector3(MyTeamFameSprite.transform.localPosition.x + 4f + fSpriteSizeX, MyTeamFameLabel.transform.localPosition.y, MyTeamFameLabel.transform.localPosition.z);

        TourTeamName.text = WorldTourUI.GetStringTourTeamNameFix(pTourTeamDetail.m_stTeamInfoBasic.m_strTeamName);
        TourTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTourTeamDetail.m_stTeamInfoBasic.m_indexEmblem));

        // The difficulty sprite is set only when the data manager knows this team serial.
        // Otherwise it keeps whatever sprite it last showed.
        contentsBase.T_stSingleTourTeamInfo pTeamInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetTourTeamInfoFromTeamSerial(pTourTeamDetail.m_stTeamInfoBasic.m_serialTeam);
        if (pTeamInfo != null)
        {
            ushort unDifficultyIndex;
            ushort unLeagueIndex;
            ushort unTeamIndex;
            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData(pTeamInfo.m_nLeagueTeamIndex, out unDifficultyIndex, out unLeagueIndex, out unTeamIndex);

            TourTeamDifficultySprite.spriteName = WorldTourUI.GetDifficultySrpite(unDifficultyIndex);
            TourTeamDifficultySprite.MakePixelPerfect();
        }

        // Uses the league selected in WorldTourUI rather than one derived from the team. In the
        // review, SetRewardPointBar later overwrites this sprite.
        LeagueSprite.spriteName = WorldTourUI.GetLeagueSrpite(utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
        LeagueSprite.MakePixelPerfect();

		m_strTourTeamName = TourTeamName.text;
	}

    /// <summary>
    /// Resetting the rate to 1 keeps a fast-forward from an earlier run from carrying into this
    /// one.
    /// </summary>
    void InitializeUI()
    {
        CloseButton.SetActive(false);

        m_fAnimationTimeRate = 1f;

        BasicGroup = ScoreLabel.transform.parent.gameObject;
        PreviewDetailGroup = MyTeamAtkLabel.transform.parent.parent.parent.parent.gameObject;
        ReviewDetailGroup = ResultBarSprite.transform.parent.parent.gameObject;
        ReviewRewardGroup = ResultWinMoneyLabel.transform.parent.parent.gameObject;
        ReviewRewardBarGroup = ResultRewardBarSprite.transform.parent.parent.gameObject;

        // The switch maps slot 0 to win, 1 to draw and 2 to lose.
        for (int i = 0; i < m_arrMoneyLabel.Length; ++i)
        {
            switch (i)
            {
                case 0:
                    {
                        m_arrMoneyLabel[i] = ResultWinMoneyLabel;
                    }
                    break;
                case 1:
                    {
                        m_arrMoneyLabel[i] = ResultDrawMoneyLabel;
                    }
                    break;
                case 2:
                    {
                        m_arrMoneyLabel[i] = ResultLoseMoneyLabel;
                    }
                    break;
            }
        }

        // Everything is hidden here and then revealed step by step by the coroutines.
        PentagonEffect.Reset();

        ScoreLabel.gameObject.SetActive(false);
        RankSprite.gameObject.SetActive(false);
        BasicGroup.gameObject.SetActive(false);
        PreviewDetailGroup.gameObject.SetActive(false);
        ReviewDetailGroup.gameObject.SetActive(false);
        ReviewRewardGroup.gameObject.SetActive(false);
        VSSprite.gameObject.SetActive(false);

        // Alpha is zeroed before the group is activated so it cannot flash at full opacity before
        // coBasicInfo plays its fade.
        BasicGroup.GetComponent<UIPanel>().alpha = 0f;
        BasicGroup.SetActive(true);

        /* Basic UI - Alpha */
        {
            // An existing tween is reused, and only newly added ones are tracked in m_listTween.
            // Reassigning the duration on every reset undoes any fast-forward scaling from a
            // previous run. Reset and disable leave it waiting for coBasicInfo to play it.
            TweenAlpha tweenAlpha = BasicGroup.GetComponent<TweenAlpha>();
            if (null == tweenAlpha)
            {
                tweenAlpha = BasicGroup.AddComponent<TweenAlpha>();
                m_listTween.Add(tweenAlpha);
            }
            tweenAlpha.from = 0f;
            tweenAlpha.to = 1f;
            tweenAlpha.duration = fBasicTweenDuration;

            tweenAlpha.Reset();
            tweenAlpha.enabled = false;
        }

        /* Basic UI - Position */
        {
            TweenPosition tweenPosition = BasicGroup.GetComponent<TweenPosition>();
            if (null == tweenPosition)
            {
                tweenPosition = BasicGroup.AddComponent<TweenPosition>();
                m_listTween.Add(tweenPosition);
            }
            tweenPosition.from = Vector3.zero;
            // While fading in, the group slides 120 units up from its local origin.
            tweenPosition.to = new Vector3(0f, 120f, 0f);
            tweenPosition.duration = fBasicTweenDuration;

            tweenPosition.Reset();
            tweenPosition.enabled = false;
        }
    }

    /// <summary>
    /// Uses server time when the main data table exists and device time otherwise. It restarts
    /// itself with a fresh StartCoroutine each second, so StopAllCoroutines ends the chain.
    /// Example: target 12:03:00 and current 12:01:30 gives 90 seconds. At or past the target, the
    /// label shows two key strings joined by a newline.
    /// </summary>
    IEnumerator coWaitMatchTimer()
    {
        appLog.LogWarning(m_TimeWaitMatch);

        appDataMain DataMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

        System.DateTime TimeCurrent;
        if (null == DataMain)
        {
            TimeCurrent = System.DateTime.Now;
        }
        else
        {
            TimeCurrent = DataMain.GetServerDatetime();
        }

        TimeSpan Time = m_TimeWaitMatch - TimeCurrent;
        if (Time.TotalSeconds > 0)
        {
            MatchStateInfoLabel.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_25"), m_strTourTeamName, (int)Time.TotalSeconds);
        }
        else
        {
            MatchStateInfoLabel.text = "$KeyString:UI_WorldTour_Main_76" + "\n" + "$KeyString:UI_WorldTour_Main_77";
        }

        yield return new WaitForSeconds(1f);

        StartCoroutine(coWaitMatchTimer());
    }

    /// <summary>
    /// Ability bars start hidden, and coPreviewDetailInfo shows them category by category.
    /// </summary>
    void SetPreview()
    {
        PreviewGroup.SetActive(true);
        ReviewGroup.SetActive(false);

        MyTeamAtkBarSprite.gameObject.SetActive(false);
        MyTeamDefBarSprite.gameObject.SetActive(false);
        MyTeamPhyBarSprite.gameObject.SetActive(false);
        MyTeamMenBarSprite.gameObject.SetActive(false);
        MyTeamGkBarSprite.gameObject.SetActive(false);

        TourTeamAtkBarSprite.gameObject.SetActive(false);
        TourTeamDefBarSprite.gameObject.SetActive(false);
        TourTeamPhyBarSprite.gameObject.SetActive(false);
        TourTeamMenBarSprite.gameObject.SetActive(false);
        TourTeamGkBarSprite.gameObject.SetActive(false);

        VSSprite.gameObject.SetActive(true);

        System.DateTime TimeCurrent;
        appDataMain DataMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == DataMain)
        {
            TimeCurrent = System.DateTime.Now;
        }
        else
        {
            TimeCurrent = DataMain.GetServerDatetime();
        }
        // The countdown target is now + fWaitSeconds + 1 minute, with seconds truncated. Example:
        // 12:00:20 becomes 12:02:50 and then 12:02:00, so the target always lands between 90 and
        // 150 seconds ahead.
        TimeCurrent = TimeCurrent.AddSeconds(fWaitSeconds);
        TimeCurrent = TimeCurrent.AddMinutes(1);

        m_TimeWaitMatch = new DateTime(TimeCurrent.Year, TimeCurrent.Month, TimeCurrent.Day,
                                       TimeCurrent.Hour, TimeCurrent.Minute, 0);
        

        // Preview pulse: linear ping-pong from alpha 0.5 to 1 every 0.75 s. This duration is not
        // scaled by the rate.
        TweenAlpha ta = MatchStateInfoLabel.gameObject.GetComponent<TweenAlpha>();
        if (null == ta)
        {
            ta = MatchStateInfoLabel.gameObject.AddComponent<TweenAlpha>();
        }
        ta.method = UITweener.Method.Linear;
        ta.style = UITweener.Style.PingPong;
        ta.from = 0.5f;
        ta.to = 1f;
        ta.duration = 0.75f;

        ta.Reset();
        ta.Play(true);

        // OnPreviewAnimation below stops this coroutine and starts it again together with the
        // state button loop.
        StartCoroutine(coWaitMatchTimer());

        // An entry whose serial differs from the logged-in team goes to hostTeamInfo, and the
        // matching entry goes to awayTeamInfo. If several entries qualify, the last one wins. With
        // no packet both stay null, so SetBasicInfo does nothing and SetDetailAbility only
        // rescales bars.
        contentsBase.T_stTeamInfoDetail hostTeamInfo = null;
        contentsBase.T_stTeamInfoDetail awayTeamInfo = null;
        if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket != null)
        {
            for (System.Int32 idx = 0; idx < utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail.Length(); idx++)
            {
                contentsBase.T_stTeamInfoDetail pTeamInfoDetail = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail[idx] as contentsBase.T_stTeamInfoDetail;
                if (pTeamInfoDetail.m_stTeamInfoBasic.m_serialTeam != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam)
                {
                    hostTeamInfo = pTeamInfoDetail;
                }
                else
                {
                    awayTeamInfo = pTeamInfoDetail;
                }
            }
        }

        // Passing awayTeamInfo first puts the logged-in team in the "my team" widgets.
        // SetDetailAbility must run before OnPreviewAnimation, because coPreviewDetailInfo reads
        // back the label text it writes.
        SetBasicInfo(awayTeamInfo, hostTeamInfo);
        SetDetailAbility(awayTeamInfo, hostTeamInfo);
        SetPreviewDetailReward();

        OnPreviewAnimation();

        // The flag is raised after OnPreviewAnimation, so the first run does not scale tween
        // durations. Only a later fast-forward through CloseEvent does.
        m_bAnimation = true;
    }

    void SetReview()
    {
        PreviewGroup.SetActive(false);
        ReviewGroup.SetActive(true);

        System.DateTime TimeCurrent;
        appDataMain DataMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == DataMain)
        {
            TimeCurrent = System.DateTime.Now;
        }
        else
        {
            TimeCurrent = DataMain.GetServerDatetime();
        }
        m_TimeWaitMatch = TimeCurrent.AddSeconds(fWaitSeconds);

        TweenAlpha ta = MatchStateInfoLabel.gameObject.GetComponent<TweenAlpha>();
        if (null == ta)
        {
            ta = MatchStateInfoLabel.gameObject.AddComponent<TweenAlpha>();
        }
        ta.method = UITweener.Method.Linear;
        ta.style = UITweener.Style.PingPong;
        ta.from = 0.5f;
        ta.to = 1f;
        // Review pulse period, scaled by the rate (0.2 s at rate 1).
        ta.duration = 0.2f * m_fAnimationTimeRate;

        ta.Reset();
        ta.Play(true);

        contentsBase.T_stTeamInfoDetail hostTeamInfo = null;
        contentsBase.T_stTeamInfoDetail awayTeamInfo = null;
        if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket != null)
        {
            for (System.Int32 idx = 0; idx < utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail.Length(); idx++)
            {
                contentsBase.T_stTeamInfoDetail pTeamInfoDetail = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail[idx] as contentsBase.T_stTeamInfoDetail;
                if (pTeamInfoDetail.m_stTeamInfoBasic.m_serialTeam != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam)
                {
                    hostTeamInfo = pTeamInfoDetail;
                }
                else
                {
                    awayTeamInfo = pTeamInfoDetail;
                }
            }
        }
        SetBasicInfo(awayTeamInfo,hostTeamInfo);
        MatchStateInfoLabel.text = "$KeyString:UI_WorldTour_Main_74";

        // Goals, cards, injuries and substitutions are merged into one list. Goals are also
        // counted per side into iHomeGoal and iAwayGoal. Without a match result the list stays
        // empty and the score label stays hidden.
        appDataMatchResult pMatchResult = (appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
        List<S_PlayerHistoryItem> histories = new List<S_PlayerHistoryItem>();
        if (null != pMatchResult)
        {
            foreach (S_PlayerHistoryItem goal in pMatchResult.m_listHistoryGoals)
            {
                histories.Add(goal);
            }
            foreach (S_PlayerHistoryItem card in pMatchResult.m_listHistoryCards)
            {
                histories.Add(card);
            }
            foreach (S_PlayerHistoryItem injury in pMatchResult.m_listHistoryInjuries)
            {
                histories.Add(injury);
            }
            foreach (S_PlayerHistoryItem subInOut in pMatchResult.m_listHistorySubInOut)
            {
                histories.Add(subInOut);
            }

            foreach (S_PlayerHistoryItem goal in pMatchResult.m_listHistoryGoals)
            {
                if (goal.m_bHome)
                {
                    iHomeGoal += 1;
                }
                else
                {
                    iAwayGoal += 1;
                }
            }

            // Placeholder text until coReviewMatchResult and the goal callbacks write real
            // numbers.
            ScoreLabel.text = "- : -";
            ScoreLabel.gameObject.SetActive(true);
        }

        // Orders events by game minute, then by history type value. List.Sort is not stable, so
        // fully equal entries may swap places.
        histories.Sort(delegate(S_PlayerHistoryItem a, S_PlayerHistoryItem b)
        {
            int nCompResult;
            if (a.m_iGameMin == b.m_iGameMin)
            {
                if (a.m_eHistoryType == b.m_eHistoryType)
                {
                    nCompResult = 0;
                }
                else
                {
                    nCompResult = (a.m_eHistoryType < b.m_eHistoryType) ? -1 : 1;
                }
            }
            else
            {
                nCompResult = (a.m_iGameMin < b.m_iGameMin) ? -1 : 1;
            }
            return nCompResult;
        });

        // Destroy is deferred to the end of the frame, so the children stay in place and this
        // index loop reaches all of them before they go.
        for (int i = 0; i < BarListGroup.transform.childCount; ++i)
        {
            Destroy(BarListGroup.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < ResultListGroup.transform.childCount; ++i)
        {
            Destroy(ResultListGroup.transform.GetChild(i).gameObject);
        }

        int iHomeCount = 0;
        int iAwayCount = 0;
        int iCount = 0;
        // Only goal events produce markers. The other event types are merged and sorted only to be
        // logged.
        foreach (S_PlayerHistoryItem item in histories)
        {
            appLog.LogWarning("item.m_iGameMin : " + item.m_iGameMin + " item.m_eHistoryType : " + item.m_eHistoryType + " item.m_bHome : " + item.m_bHome + " - " + UIDefineInfo.GetLocalString(item.m_stPlayerInfo.m_szPlayerName));

            if (item.m_eHistoryType != S_PlayerHistoryItem.E_PlayerHistoryType.Goal)
            {
                continue;
            }

            /* Bar */
            {
                GameObject go = NGUITools.AddChild(BarListGroup, BasicBarItem);
                WorldTourUIAnimationReviewMatchBarItem ui = go.GetComponent<WorldTourUIAnimationReviewMatchBarItem>();
                // Markers sit m_con_fReviewBarMaxSize / general match minutes below the timeline
                // top per minute, 29 units left of it for home and 2 units right for away.
                float fSizePerMinute = (m_con_fReviewBarMaxSize / appMatch.MatchDefine.con_MatchTimeGeneralMinute);
                // Name pattern item_NN_minute, where NN is the zero-padded goal index; a third
                // goal at minute 67 becomes item_02_67. coReviewMatchResult parses these two
                // digits to find the last item, which assumes fewer than 100 goals.
                ui.gameObject.name = string.Format("item_{0:D2}_{1}", iCount, item.m_iGameMin);
                float fPositionX = item.m_bHome ? -29 : 2;
                ui.transform.localPosition = new Vector3(ResultBarSprite.transform.parent.localPosition.x + fPositionX,
                                                         ResultBarSprite.transform.parent.localPosition.y - (fSizePerMinute * item.m_iGameMin), ui.transform.localPosition.z);
                ui.SetData(item);
                ui.gameObject.SetActive(false);

                TweenAlpha taBar = go.AddComponent<TweenAlpha>();
                // Delay grows with the minute: at rate 1 a goal at minute 45 fades in after 0.5 s,
                // roughly while the 1 s timeline bar growth passes that point.
                taBar.delay = m_fAnimationTimeRate * ((1f / 90f) * item.m_iGameMin);
                taBar.duration = 0.2f;
                taBar.from = 0f;
                taBar.to = 1f;
                taBar.eventReceiver = this.gameObject;
                // When the fade ends, NGUI sends the named method to this object, so the live
                // score ticks up as each marker appears. The method names must not change.
                taBar.callWhenFinished = (item.m_bHome == true) ? "SetHomeGoal" : "SetAwayGoal";

                taBar.Reset();
                taBar.enabled = false;
            }

            /* Result */
            {
                // Result rows stack downward by 24 units per goal on each side: home at x -239,
                // away at +47. Example: the second home goal sits 24 units below the first.
                GameObject go = NGUITools.AddChild(ResultListGroup, BasicResultItem);
                WorldTourUIAnimationReviewMatchResultItem ui = go.GetComponent<WorldTourUIAnimationReviewMatchResultItem>();
                ui.gameObject.name = string.Format("item_{0:D2}_{1}", iCount, item.m_iGameMin);
                float fPositionX = item.m_bHome ? -239 : 47;
                float fPositionY = item.m_bHome ? iHomeCount : iAwayCount;
                fPositionY = fPositionY * 24f;
                ui.transform.localPosition = new Vector3(ResultBarSprite.transform.parent.localPosition.x + fPositionX,
                                                         ResultBarSprite.transform.parent.localPosition.y -  fPositionY, ui.transform.localPosition.z);
                if (item.m_bHome)
                {
                    ++iHomeCount;
                }
                else
                {
                    ++iAwayCount;
                }
                ui.SetData(item);
                ui.gameObject.SetActive(false);

                TweenAlphaEx taEx = go.AddComponent<TweenAlphaEx>();
                // Delay is the minute divided by the general match minute count, so rows appear in
                // game order.
                taEx.delay = (1f / appMatch.MatchDefine.con_MatchTimeGeneralMinute) * item.m_iGameMin;
                taEx.duration = 0.2f;
                taEx.from = 0f;
                taEx.to = 1f;

                taEx.Reset();
                taEx.enabled = false;
            }

            ++iCount;
        }

        // Home and away marker counts equal the goal counts, because only goals create markers.
        // They choose which key the state button shows.
        StateButtonLabel.text = (iHomeCount > iAwayCount) ? "$KeyString:UI_Test_pop_4" : "$KeyString:UI_WorldTour_Main_75";
        StateButtonLabel.transform.parent.gameObject.SetActive(true);
        // Grade sprite for 0 as a starting image. coRankShow replaces it when the last result row
        // finishes.
        RankSprite.spriteName = WorldTourUI.GetRankSprite(0);
        RankSprite.gameObject.SetActive(true);

        // The last match's league team index is split into difficulty, league and team indices for
        // the reward and point lookups below.
        contentsBase.T_stSingleTourPlayTeamInfo pTeamInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLastMatchFromPlayTeamInfo();

        ushort unDifficultyIndex;
        ushort unLeagueIndex;
        ushort unTeamIndex;
        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData(pTeamInfo.m_nLeagueTeamIndex, out unDifficultyIndex, out unLeagueIndex, out unTeamIndex);
        // Maps the score to a result index. SetReviewDetailReward highlights column index - 1.
        ushort unResultIndex = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetIndexFromScore(iHomeCount, iAwayCount);
        SetReviewDetailReward(unDifficultyIndex, unLeagueIndex, unTeamIndex, unResultIndex);

        ushort usSRankPoint;
        ushort usARankPoint;
        ushort usBRankPoint;
        // S, A and B point thresholds for this difficulty and league, used to scale the reward
        // point bar.
        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetRewardPointCut(unDifficultyIndex, unLeagueIndex, out usSRankPoint, out usARankPoint, out usBRankPoint);
        SetRewardPointBar(usSRankPoint, usARankPoint, usBRankPoint);

        OnReviewAnimation();

        m_bAnimation = true;
    }

    /// <summary>
    /// Stops every coroutine, restarts both timer loops, then runs the basic and detail reveals. On
    /// a fast-forward (m_bAnimation set) the tracked tween durations are scaled once and the flag
    /// is cleared.
    /// </summary>
    void OnPreviewAnimation()
    {
        StopAllCoroutines();
        StartCoroutine(coPreviewMatchTimer());
        StartCoroutine(coWaitMatchTimer());

        if (m_bAnimation)
        {
            foreach (UITweener uiTween in m_listTween)
            {
                uiTween.duration = uiTween.duration * m_fAnimationTimeRate;
            }
            m_bAnimation = false;
        }

        StartCoroutine(coBasicInfo());
        StartCoroutine(coPreviewDetailInfo());
    }

    /// <summary>
    /// Same as the preview version, but without the timer loops, so the state button refresh stops
    /// in the review.
    /// </summary>
    void OnReviewAnimation()
    {
        StopAllCoroutines();

        if (m_bAnimation)
        {
            foreach (UITweener uiTween in m_listTween)
            {
                uiTween.duration = uiTween.duration * m_fAnimationTimeRate;
            }
            m_bAnimation = false;
        }

        StartCoroutine(coBasicInfo());
        StartCoroutine(coReviewDetailInfo());
    }

    /// <summary>
    /// Waits 2 s × rate in the preview and 1 s × rate in the review, with no wait for other types.
    /// It then plays the fade and slide prepared by InitializeUI.
    /// </summary>
    IEnumerator coBasicInfo()
    {
        if (eWorldTourSceneType == WorldTourUI.SceneType.MatchInfo_Preview)
        {
            yield return new WaitForSeconds(fBasicTweenDelay * m_fAnimationTimeRate);
        }
        else if (eWorldTourSceneType == WorldTourUI.SceneType.MatchInfo_Review)
        {
            yield return new WaitForSeconds(1f * m_fAnimationTimeRate);
        }

        TweenAlpha ta = BasicGroup.GetComponent<TweenAlpha>();
        ta.Play(true);

        TweenPosition tp = BasicGroup.GetComponent<TweenPosition>();
        tp.Play(true);
    }

    /// <summary>
    /// Starts once the basic group has finished its fade, (2 + 0.5) × rate. It then reveals attack,
    /// defense, physical, mentality and goalkeeping in turn, 2 s × rate apart, which is about 10.5
    /// s in total at rate 1.
    /// </summary>
    IEnumerator coPreviewDetailInfo()
    {
        yield return new WaitForSeconds((fBasicTweenDelay + fBasicTweenDuration) * m_fAnimationTimeRate);
        PreviewDetailGroup.SetActive(true);

        #region Attack
        // Parses the numbers SetAbility wrote. Anything unparsable counts as 0.
        long lMyAbility = GetConvert(MyTeamAtkLabel.text);
        long lTourAbility = GetConvert(TourTeamAtkLabel.text);

        MyTeamAtkLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = MyTeamAtkLabel.GetComponent<UIMoneyEffect>();
            // SetBarScale set the effect time to the bar's grow duration, and scaling it here
            // keeps the count in step with a fast-forward. The count starts from 0 up to the
            // ability.
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lMyAbility, true, null, null, false);
        }

        TourTeamAtkLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = TourTeamAtkLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lTourAbility, true, null, null, false);
        }

        // A zero ability keeps its bar hidden and does not play the tween forward.
        MyTeamAtkBarSprite.gameObject.SetActive((lMyAbility > 0));
        MyTeamAtkBarSprite.GetComponent<TweenScale>().Play((lMyAbility > 0));
        TourTeamAtkBarSprite.gameObject.SetActive((lTourAbility > 0));
        TourTeamAtkBarSprite.GetComponent<TweenScale>().Play((lTourAbility > 0));
        #endregion

        yield return new WaitForSeconds(fBarTween * m_fAnimationTimeRate);

        #region Defense
        lMyAbility = GetConvert(MyTeamDefLabel.text);
        lTourAbility = GetConvert(TourTeamDefLabel.text);

        MyTeamDefLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = MyTeamDefLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lMyAbility, true, null, null, false);
        }

        TourTeamDefLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = TourTeamDefLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lTourAbility, true, null, null, false);
        }

        MyTeamDefBarSprite.gameObject.SetActive((lMyAbility > 0));
        MyTeamDefBarSprite.GetComponent<TweenScale>().Play((lMyAbility > 0));
        TourTeamDefBarSprite.gameObject.SetActive((lTourAbility > 0));
        TourTeamDefBarSprite.GetComponent<TweenScale>().Play((lTourAbility > 0));
        #endregion

        yield return new WaitForSeconds(fBarTween * m_fAnimationTimeRate);

        #region Physical
        lMyAbility = GetConvert(MyTeamPhyLabel.text);
        lTourAbility = GetConvert(TourTeamPhyLabel.text);

        MyTeamPhyLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = MyTeamPhyLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lMyAbility, true, null, null, false);
        }

        TourTeamPhyLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = TourTeamPhyLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lTourAbility, true, null, null, false);
        }

        MyTeamPhyBarSprite.gameObject.SetActive((lMyAbility > 0));
        MyTeamPhyBarSprite.GetComponent<TweenScale>().Play((lMyAbility > 0));
        TourTeamPhyBarSprite.gameObject.SetActive((lTourAbility > 0));
        TourTeamPhyBarSprite.GetComponent<TweenScale>().Play((lTourAbility > 0));
        #endregion

        yield return new WaitForSeconds(fBarTween * m_fAnimationTimeRate);

        #region Mentality
        lMyAbility = GetConvert(MyTeamMenLabel.text);
        lTourAbility = GetConvert(TourTeamMenLabel.text);

        MyTeamMenLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = MyTeamMenLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lMyAbility, true, null, null, false);
        }

        TourTeamMenLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = TourTeamMenLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lTourAbility, true, null, null, false);
        }

        MyTeamMenBarSprite.gameObject.SetActive((lMyAbility > 0));
        MyTeamMenBarSprite.GetComponent<TweenScale>().Play((lMyAbility > 0));
        TourTeamMenBarSprite.gameObject.SetActive((lTourAbility > 0));
        TourTeamMenBarSprite.GetComponent<TweenScale>().Play((lTourAbility > 0));
        #endregion

        yield return new WaitForSeconds(fBarTween * m_fAnimationTimeRate);

        #region Gk
        lMyAbility = GetConvert(MyTeamGkLabel.text);
        lTourAbility = GetConvert(TourTeamGkLabel.text);

        MyTeamGkLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = MyTeamGkLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lMyAbility, true, null, null, false);
        }

        TourTeamGkLabel.gameObject.SetActive(true);
        {
            UIMoneyEffect moneyEffect = TourTeamGkLabel.GetComponent<UIMoneyEffect>();
            moneyEffect.m_fEffectTime = moneyEffect.m_fEffectTime * m_fAnimationTimeRate;
            moneyEffect.SetMoneyEffect(0, lTourAbility, true, null, null, false);
        }

        MyTeamGkBarSprite.gameObject.SetActive((lMyAbility > 0));
        MyTeamGkBarSprite.GetComponent<TweenScale>().Play((lMyAbility > 0));
        TourTeamGkBarSprite.gameObject.SetActive((lTourAbility > 0));
        TourTeamGkBarSprite.GetComponent<TweenScale>().Play((lTourAbility > 0));
        #endregion

        // The reveal is complete, so a close now leaves the screen instead of fast-forwarding.
        m_bAnimation = false;
        CloseButton.SetActive(true);
    }

    /// <summary>
    /// After 2 s × rate, fades in the timeline group with a delay of rate and a duration of 0.2 ×
    /// rate. The reward bar and result bar are hidden so they can animate later. The sequence then
    /// runs coReviewMatchResult to completion, swaps to the reward group and runs the reward
    /// animation. The 0.5 s wait is not scaled.
    /// </summary>
    IEnumerator coReviewDetailInfo()
    {
        yield return new WaitForSeconds(((fBasicTweenDelay / 2f) + (fBarTween / 2f)) * m_fAnimationTimeRate);

        {
            TweenAlphaEx taEx = ReviewDetailGroup.GetComponent<TweenAlphaEx>();
            if (null == taEx)
            {
                taEx = ReviewDetailGroup.gameObject.AddComponent<TweenAlphaEx>();
            }
            taEx.from = 0;
            taEx.to = 1;
            taEx.delay = m_fAnimationTimeRate;
            taEx.duration = 0.2f * m_fAnimationTimeRate;
            
            taEx.Reset();
            taEx.Play(true);
        }

        ReviewDetailGroup.SetActive(true);
        ReviewRewardBarGroup.SetActive(false);

        ResultBarSprite.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        yield return StartCoroutine(coReviewMatchResult());

        ReviewRewardGroup.SetActive(true);
        ReviewDetailGroup.SetActive(false);

        yield return StartCoroutine(coReviewRewardMoneyExp());

        m_bAnimation = false;
        CloseButton.SetActive(true);
    }

    /// <summary>
    /// Waits 1.5 s × rate and writes the final score. It then grows the timeline bar from 0 to full
    /// width in rate seconds and starts every marker and row fade. The goal callbacks then
    /// overwrite the score with the running count, which ends equal to the final score.
    /// </summary>
    IEnumerator coReviewMatchResult()
    {
        yield return new WaitForSeconds(m_fAnimationTimeRate + (0.5f * m_fAnimationTimeRate));

        if ((0 < iHomeGoal) || (0 < iAwayGoal))
        {
            ScoreLabel.text = string.Format("{0} : {1}", iHomeGoal, iAwayGoal);
        }
        else
        {
            ScoreLabel.text = "0 : 0";
        }

        /* result bar scale */
        {
            ResultBarSprite.gameObject.SetActive(true);

            TweenScale ts = ResultBarSprite.GetComponent<TweenScale>();
            if (null == ts)
            {
                ts = ResultBarSprite.transform.gameObject.AddComponent<TweenScale>();
            }
            ts.from = new Vector3(0f, ResultBarSprite.transform.localScale.y, ResultBarSprite.transform.localScale.z);
            ts.to = new Vector3(m_con_fReviewBarMaxSize, ResultBarSprite.transform.localScale.y, ResultBarSprite.transform.localScale.z);
            ts.method = UITweener.Method.Linear;
            ts.duration = 1f * m_fAnimationTimeRate;

            ts.Reset();
            ts.Play(true);
        }

        /* bar alpha */
        for (int i = 0; i < BarListGroup.transform.childCount; ++i)
        {
            GameObject goBarItem = BarListGroup.transform.GetChild(i).gameObject;
            goBarItem.SetActive(true);

            goBarItem.GetComponent<WorldTourUIAnimationReviewMatchBarItem>().StateIconSprite.alpha = 0;
            TweenAlpha taBar = goBarItem.GetComponent<TweenAlpha>();
            taBar.Play(true);
        }
        for (int i = 0; i < ResultListGroup.transform.childCount; ++i)
        {
            GameObject goBarItem = ResultListGroup.transform.GetChild(i).gameObject;
            goBarItem.SetActive(true);

            goBarItem.GetComponent<WorldTourUIAnimationReviewMatchResultItem>().PlayerNameLabel.alpha = 0;
            goBarItem.GetComponent<WorldTourUIAnimationReviewMatchResultItem>().StateIconSprite.alpha = 0;
            TweenAlphaEx taBar = goBarItem.GetComponent<TweenAlphaEx>();

            // Reads the two-digit index from the name set in SetReview. Only the row with the
            // highest index gets the SetRankShow callback; it has the latest minute, so its delay
            // is the longest. With no goals, no row exists and the grade sprite is never replaced.
            int iIndex = Convert.ToInt32(goBarItem.name.Substring("item_".ToString().Length, 2));

            if ((ResultListGroup.transform.childCount - 1) == iIndex)
            {
                taBar.eventReceiver = this.gameObject;
                taBar.callWhenFinished = "SetRankShow";
            }
            taBar.Play(true);
        }

        // Gives the markers and rows time to appear before coReviewDetailInfo swaps to the reward
        // group.
        yield return new WaitForSeconds(2f * m_fAnimationTimeRate);
    }

    /// <summary>
    /// Called by name from a home goal marker's fade tween.
    /// </summary>
    void SetHomeGoal()
    {
        ++iHomeGoalCount;
        ScoreLabel.text = string.Format("{0} : {1}", iHomeGoalCount, iAwayGoalCount);
    }

    /// <summary>
    /// Called by name from an away goal marker's fade tween.
    /// </summary>
    void SetAwayGoal()
    {
        ++iAwayGoalCount;
        ScoreLabel.text = string.Format("{0} : {1}", iHomeGoalCount, iAwayGoalCount);
    }

    /// <summary>
    /// Called by name when the last result row finishes fading in.
    /// </summary>
    void SetRankShow()
    {
        appLog.Log("SetRankShow - " + iHomeGoalCount + " : " + iAwayGoalCount);

        StartCoroutine(coRankShow());
    }

    /// <summary>
    /// After 0.5 s × rate, sets the grade from the running score. A centred copy of the grade
    /// sprite then fades to 0 while doubling in scale over 0.5 s, giving a burst over the real one.
    /// </summary>
    IEnumerator coRankShow()
    {
        yield return new WaitForSeconds(0.5f * m_fAnimationTimeRate);

        RankSprite.spriteName = WorldTourUI.GetRankSpriteFromScore(iHomeGoalCount, iAwayGoalCount);

        GameObject goRankSpriteEffect = NGUITools.AddChild(RankSprite.transform.parent.gameObject, RankSprite.gameObject);
        UISprite sprRankSpriteEffect = goRankSpriteEffect.GetComponent<UISprite>();
        sprRankSpriteEffect.transform.localPosition = RankSprite.transform.localPosition;
        sprRankSpriteEffect.transform.localScale = RankSprite.transform.localScale;
        sprRankSpriteEffect.pivot = UIWidget.Pivot.Center;
        sprRankSpriteEffect.alpha = 1;

        TweenAlpha.Begin(goRankSpriteEffect, 0.5f, 0);
        TweenScale.Begin(goRankSpriteEffect, 0.5f, goRankSpriteEffect.transform.localScale * 2);
    }

    /// <summary>
    /// Captures the target widths SetRewardPointBar set, collapses both bars to 0 and moves the
    /// arrow to the bar start. Only the highlighted reward column stays visible, with its slide
    /// tween enabled. The sequence then fades in the bar group and waits 1.5 s × rate before
    /// growing the bars.
    /// </summary>
    IEnumerator coReviewRewardMoneyExp()
    {
        Vector3 vecLastBarSize = ResultRewardBarSprite.transform.localScale;
        Vector3 vecCurrentBarSize = ResultRewardCurrentBarSprite.transform.localScale;

        ResultRewardBarSprite.transform.localScale = new Vector3(0, vecLastBarSize.y, vecLastBarSize.z);
        ResultRewardCurrentBarSprite.transform.localScale = new Vector3(0, vecCurrentBarSize.y, vecCurrentBarSize.z);

        ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition = new Vector3(ResultRewardBarSprite.transform.localPosition.x, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.y, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.z);

        foreach (UILabel lbl in m_arrMoneyLabel)
        {
            // An exact comparison works here because SetReviewDetailReward assigns exactly 1 or
            // 0.5.
            bool bShow = (1f == lbl.alpha);
            lbl.transform.parent.gameObject.SetActive(bShow);

            if (true == bShow)
            {
                TweenPosition tp = lbl.transform.parent.GetComponent<TweenPosition>();
                if (null != tp)
                {
                    tp.enabled = true;
                }
            }
        }

        {
            TweenAlphaEx taEx = ReviewRewardBarGroup.GetComponent<TweenAlphaEx>();
            if (null == taEx)
            {
                taEx = ReviewRewardBarGroup.gameObject.AddComponent<TweenAlphaEx>();
            }
            taEx.from = 0;
            taEx.to = 1;
            taEx.delay = m_fAnimationTimeRate;
            taEx.duration = 0.5f * m_fAnimationTimeRate;

            taEx.Reset();
            taEx.Play(true);
        }
        ReviewRewardBarGroup.SetActive(true);

        yield return new WaitForSeconds(m_fAnimationTimeRate + (0.5f * m_fAnimationTimeRate));

        // The bars share rate seconds in proportion to their widths. Example: widths 60 and 40
        // give 0.6 s for the previous bar, then 0.4 s for the current bar, while the arrow travels
        // to the end of both over 1 s.
        Vector3 vecSum = vecLastBarSize + vecCurrentBarSize;

        /* Bar */
        {
            TweenScale ts = TweenScale.Begin(ResultRewardBarSprite.gameObject, (vecLastBarSize.x / vecSum.x) * m_fAnimationTimeRate, vecLastBarSize);
            ts.method = UITweener.Method.Linear;
        }

        /* Arrow */
        {
            TweenPosition ts = TweenPosition.Begin(ResultRewardBarArrowPointLabel.transform.parent.parent.gameObject, 1f * m_fAnimationTimeRate, new Vector3(ResultRewardBarSprite.transform.localPosition.x + vecLastBarSize.x + vecCurrentBarSize.x, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.y, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.z));
            ts.method = UITweener.Method.Linear;
        }

        yield return new WaitForSeconds((vecLastBarSize.x / vecSum.x) * m_fAnimationTimeRate);

        /* Current Bar */
        {
            TweenScale ts = TweenScale.Begin(ResultRewardCurrentBarSprite.gameObject, (vecCurrentBarSize.x / vecSum.x) * m_fAnimationTimeRate, vecCurrentBarSize);
            ts.method = UITweener.Method.Linear;
        }
    }

    IEnumerator coReviewRewardPoint()
    {
        yield return new WaitForSeconds(m_fAnimationTimeRate);

        ReviewRewardBarGroup.SetActive(true);
    }

    /// <summary>
    /// Any parse failure, including empty text or a value out of range, yields 0.
    /// </summary>
    long GetConvert(string str)
    {
        try
        {
            return Convert.ToInt64(str);
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// For each of the five categories, label text, comparison colour and target bar scale are set
    /// only when both teams exist. SetBarScale runs regardless, turning each bar's current scale
    /// into its tween target and collapsing the bar to zero width.
    /// </summary>
    void SetDetailAbility(contentsBase.T_stTeamInfoDetail pMyTeamDetail, contentsBase.T_stTeamInfoDetail pTourTeamDetail)
    {
        Color colMy;
        Color colTour;

        if ((pMyTeamDetail != null) && (pTourTeamDetail != null))
        {
            colMy = GetCompareColor(pMyTeamDetail.m_stPlayerAvgCategory.m_fAttAvg, pTourTeamDetail.m_stPlayerAvgCategory.m_fAttAvg);
            colTour = GetCompareColor(pTourTeamDetail.m_stPlayerAvgCategory.m_fAttAvg, pMyTeamDetail.m_stPlayerAvgCategory.m_fAttAvg);
            SetAbility(pMyTeamDetail.m_stPlayerAvgCategory.m_fAttAvg, MyTeamAtkLabel, colMy, MyTeamAtkBarSprite);
            SetAbility(pTourTeamDetail.m_stPlayerAvgCategory.m_fAttAvg, TourTeamAtkLabel, colTour, TourTeamAtkBarSprite);
        }

        SetBarScale(MyTeamAtkLabel, MyTeamAtkBarSprite);
        SetBarScale(TourTeamAtkLabel, TourTeamAtkBarSprite);

        if ((pMyTeamDetail != null) && (pTourTeamDetail != null))
        {
            colMy = GetCompareColor(pMyTeamDetail.m_stPlayerAvgCategory.m_fDefAvg, pTourTeamDetail.m_stPlayerAvgCategory.m_fDefAvg);
            colTour = GetCompareColor(pTourTeamDetail.m_stPlayerAvgCategory.m_fDefAvg, pMyTeamDetail.m_stPlayerAvgCategory.m_fDefAvg);
            SetAbility(pMyTeamDetail.m_stPlayerAvgCategory.m_fDefAvg, MyTeamDefLabel, colMy, MyTeamDefBarSprite);
            SetAbility(pTourTeamDetail.m_stPlayerAvgCategory.m_fDefAvg, TourTeamDefLabel, colTour, TourTeamDefBarSprite);
        }

        SetBarScale(MyTeamDefLabel, MyTeamDefBarSprite);
        SetBarScale(TourTeamDefLabel, TourTeamDefBarSprite);

        if ((pMyTeamDetail != null) && (pTourTeamDetail != null))
        {
            colMy = GetCompareColor(pMyTeamDetail.m_stPlayerAvgCategory.m_fPhyAvg, pTourTeamDetail.m_stPlayerAvgCategory.m_fPhyAvg);
            colTour = GetCompareColor(pTourTeamDetail.m_stPlayerAvgCategory.m_fPhyAvg, pMyTeamDetail.m_stPlayerAvgCategory.m_fPhyAvg);
            SetAbility(pMyTeamDetail.m_stPlayerAvgCategory.m_fPhyAvg, MyTeamPhyLabel, colMy, MyTeamPhyBarSprite);
            SetAbility(pTourTeamDetail.m_stPlayerAvgCategory.m_fPhyAvg, TourTeamPhyLabel, colTour, TourTeamPhyBarSprite);
        }

        SetBarScale(MyTeamPhyLabel, MyTeamPhyBarSprite);
        SetBarScale(TourTeamPhyLabel, TourTeamPhyBarSprite);

        if ((pMyTeamDetail != null) && (pTourTeamDetail != null))
        {
            colMy = GetCompareColor(pMyTeamDetail.m_stPlayerAvgCategory.m_fMenAvg, pTourTeamDetail.m_stPlayerAvgCategory.m_fMenAvg);
            colTour = GetCompareColor(pTourTeamDetail.m_stPlayerAvgCategory.m_fMenAvg, pMyTeamDetail.m_stPlayerAvgCategory.m_fMenAvg);
            SetAbility(pMyTeamDetail.m_stPlayerAvgCategory.m_fMenAvg, MyTeamMenLabel, colMy, MyTeamMenBarSprite);
            SetAbility(pTourTeamDetail.m_stPlayerAvgCategory.m_fMenAvg, TourTeamMenLabel, colTour, TourTeamMenBarSprite);
        }

        SetBarScale(MyTeamMenLabel, MyTeamMenBarSprite);
        SetBarScale(TourTeamMenLabel, TourTeamMenBarSprite);

        if ((pMyTeamDetail != null) && (pTourTeamDetail != null))
        {
            colMy = GetCompareColor(pMyTeamDetail.m_stPlayerAvgCategory.m_fGkAvg, pTourTeamDetail.m_stPlayerAvgCategory.m_fGkAvg);
            colTour = GetCompareColor(pTourTeamDetail.m_stPlayerAvgCategory.m_fGkAvg, pMyTeamDetail.m_stPlayerAvgCategory.m_fGkAvg);
            SetAbility(pMyTeamDetail.m_stPlayerAvgCategory.m_fGkAvg, MyTeamGkLabel, colMy, MyTeamGkBarSprite);
            SetAbility(pTourTeamDetail.m_stPlayerAvgCategory.m_fGkAvg, TourTeamGkLabel, colTour, TourTeamGkBarSprite);
        }

        SetBarScale(MyTeamGkLabel, MyTeamGkBarSprite);
        SetBarScale(TourTeamGkLabel, TourTeamGkBarSprite);
    }

    /// <summary>
    /// The grow duration is proportional to bar length: a full 112-unit bar takes 1 s and a 56-unit
    /// bar 0.5 s. The label's counting effect gets the same time, and the label stays hidden until
    /// coPreviewDetailInfo shows it. A newly added tween is tracked and disabled so it does not
    /// start on its own.
    /// </summary>
    void SetBarScale(UILabel lbl, UISprite spr)
    {
        TweenScale ts = spr.gameObject.GetComponent<TweenScale>();
        if (null == ts)
        {
            ts = spr.gameObject.AddComponent<TweenScale>();
            m_listTween.Add(ts);
            ts.enabled = false;
        }

        ts.duration = fBarScaleTweenDuration * (spr.transform.localScale.x / fBarMaxSize);
        ts.to = new Vector3(spr.transform.localScale.x, spr.transform.localScale.y, spr.transform.localScale.z);
        ts.Reset();
        spr.transform.localScale = ts.from = new Vector3(0f, ts.to.y, ts.to.z);

        lbl.GetComponent<UIMoneyEffect>().m_fEffectTime = ts.duration;
        lbl.gameObject.SetActive(false);
    }

    private int GetCompareAbility(float fMyAbil, float fTourAbil)
    {
        if (fMyAbil > fTourAbil)
        {
            return 1;
        }
        else if (fMyAbil == fTourAbil)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Colours from the first team's point of view: higher is red (230, 0, 0), equal is yellow and
    /// lower is white. Calling it with the arguments swapped gives the other team's colour.
    /// </summary>
    private Color GetCompareColor(float fMyAbil, float fTourAbil)
    {
        Color colMine = UIDefineInfo.GetUIColor(230f, 0f, 0f, -1f);
        Color colEqual = UIDefineInfo.GetUIColor(255f, 255f, 0f, -1f);
        Color colTour = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);

        if (fMyAbil > fTourAbil)
        {
            return colMine;
        }
        else if (fMyAbil == fTourAbil)
        {
            return colEqual;
        }

        return colTour;
    }

    /// <summary>
    /// Negative values are clamped to 0. The label shows the truncated integer and the bar is 112 ×
    /// ability / 100 wide. Example: 73.8 gives the text "73" and an x scale of about 82.66.
    /// </summary>
    void SetAbility(float fAbility, UILabel lblLabel, Color col, UISprite sprBar)
    {
        if (fAbility < 0f)
        {
            fAbility = 0f;
        }

        lblLabel.text = ((int)fAbility).ToString();
        lblLabel.color = col;

        sprBar.transform.localScale = new Vector3(fBarMaxSize * (fAbility * 0.01f), sprBar.transform.localScale.y, sprBar.transform.localScale.z);
    }

    /// <summary>
    /// Indices come from the current selection in WorldTourUI, with its level type enum cast to
    /// ushort as the difficulty index.
    /// </summary>
    void SetPreviewDetailReward()
    {
        ushort unDifficultyIndex = (ushort)utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType;
        ushort unLeagueIndex = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex;
        ushort unTeamIndex = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex;

        SetDetailReward(unDifficultyIndex, unLeagueIndex, unTeamIndex, WinMoneyLabel, WinExpLabel, WinExpSprite,
                                                                       DrawMoneyLabel, DrawExpLabel, DrawExpSprite,
                                                                       LoseMoneyLabel, LoseExpLabel, LoseExpSprite);
    }

    /// <summary>
    /// The column whose index equals usResultIndex - 1 is highlighted. A result index of 2
    /// highlights draw, and 0 highlights none. The selected money label grows from scale 20 to 26,
    /// and its column gets a disabled slide to x 230 that coReviewRewardMoneyExp enables. The other
    /// columns drop to half alpha and lose their tweens. Exp widgets are hidden.
    /// </summary>
    void SetReviewDetailReward(ushort usDifficultyIndex, ushort usLeagueIndex, ushort usTeamIndex, ushort usResultIndex)
    {
        SetDetailReward(usDifficultyIndex, usLeagueIndex, usTeamIndex, ResultWinMoneyLabel, ResultWinExpLabel, ResultWinExpSprite,
                                                                       ResultDrawMoneyLabel, ResultDrawExpLabel, ResultDrawExpSprite,
                                                                       ResultLoseMoneyLabel, ResultLoseExpLabel, ResultLoseExpSprite);

        for (int i = 0; i < m_arrMoneyLabel.Length; ++i)
        {
            bool bSelected = (i == usResultIndex - 1);
            m_arrMoneyLabel[i].alpha = (bSelected == true) ? 1 : 0.5f;
            m_arrMoneyLabel[i].transform.localScale = new Vector3(20f, 20f, 1f);
            m_arrMoneyLabel[i].transform.parent.localPosition = new Vector3((fInitPositionX + (fPositionSpace * i)), m_arrMoneyLabel[i].transform.parent.localPosition.y, m_arrMoneyLabel[i].transform.parent.localPosition.z);
            if (true == bSelected)
            {
                TweenScale ts = m_arrMoneyLabel[i].GetComponent<TweenScale>();
                if (null == ts)
                {
                    ts = m_arrMoneyLabel[i].gameObject.AddComponent<TweenScale>();
                }
                ts.from = m_arrMoneyLabel[i].transform.localScale;
                ts.to = new Vector3(26f, 26f, 1);
                ts.method = UITweener.Method.EaseOut;
                ts.duration = 0.2f * m_fAnimationTimeRate;
                ts.Reset();
                ts.Play(true);

                TweenPosition tp = m_arrMoneyLabel[i].transform.parent.GetComponent<TweenPosition>();
                if (null == tp)
                {
                    tp = m_arrMoneyLabel[i].transform.parent.gameObject.AddComponent<TweenPosition>();
                }
                tp.from = m_arrMoneyLabel[i].transform.parent.localPosition;
                tp.to = new Vector3(fInitPositionX, m_arrMoneyLabel[i].transform.parent.localPosition.y, m_arrMoneyLabel[i].transform.parent.localPosition.z);
                tp.method = UITweener.Method.EaseOut;
                tp.duration = 0.2f * m_fAnimationTimeRate;

                tp.Reset();
                tp.enabled = false;
            }
            else
            {
                TweenScale ts = m_arrMoneyLabel[i].GetComponent<TweenScale>();
                Destroy(ts);

                TweenPosition tp = m_arrMoneyLabel[i].transform.parent.GetComponent<TweenPosition>();
                Destroy(tp);
            }
        }

        ResultWinMoneyLabel.transform.parent.gameObject.SetActive(true);
        ResultDrawMoneyLabel.transform.parent.gameObject.SetActive(true);
        ResultLoseMoneyLabel.transform.parent.gameObject.SetActive(true);

        ResultWinExpLabel.gameObject.SetActive(false);
        ResultWinExpSprite.gameObject.SetActive(false);

        ResultDrawExpLabel.gameObject.SetActive(false);
        ResultDrawExpSprite.gameObject.SetActive(false);

        ResultLoseExpLabel.gameObject.SetActive(false);
        ResultLoseExpSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// For win, draw and lose in turn, fetches money and exp and formats them as "$ money" and
    /// "+exp". Each exp icon and label are centred together around x 0. The win icon's width is
    /// used for all three rows. Example: icon 20 and label 36 give a total of 60, so the icon goes
    /// to -30 and the label to -6.
    /// </summary>
    void SetDetailReward(ushort usDifficultyIndex, ushort usLeagueIndex, ushort usTeamIndex, UILabel lblWinMoney, UILabel lblWinExp, UISprite sprWinExp, UILabel lblDrawMoney, UILabel lblDrawExp, UISprite sprDrawExp, UILabel lblLoseMoney, UILabel lblLoseExp, UISprite sprLoseExp)
    {
        long lRewardMoney;
        int iRewardExp;

        float fSpriteSizeX = sprWinExp.transform.localScale.x;
        float fLabelSizeX = 0, fTotalSizeX = 0;

        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetRewardMatch(usDifficultyIndex, usLeagueIndex, usTeamIndex, (ushort)ResultTeamMatchInfo.eRESULT_WIN, out lRewardMoney, out iRewardExp);
        lblWinMoney.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(lRewardMoney, true));
        lblWinExp.text = string.Format("+{0}", UIDefineInfo.GetUIMoney(iRewardExp, true));

        fLabelSizeX = lblWinExp.relativeSize.x * lblWinExp.transform.localScale.x;
        fTotalSizeX = fSpriteSizeX + fLabelSizeX + 4f;
        sprWinExp.transform.localPosition = new Vector3(-fTotalSizeX / 2f, sprWinExp.transform.localPosition.y, sprWinExp.transform.localPosition.z);
        lblWinExp.transform.localPosition = new Vector3(sprWinExp.transform.localPosition.x + fSpriteSizeX + 4f, lblWinExp.transform.localPosition.y, lblWinExp.transform.localPosition.z);

        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetRewardMatch(usDifficultyIndex, usLeagueIndex, usTeamIndex, (ushort)ResultTeamMatchInfo.eRESULT_DRAW, out lRewardMoney, out iRewardExp);
        lblDrawMoney.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(lRewardMoney, true));
        lblDrawExp.text = string.Format("+{0}", UIDefineInfo.GetUIMoney(iRewardExp, true));

        fLabelSizeX = lblDrawExp.relativeSize.x * lblDrawExp.transform.localScale.x;
        fTotalSizeX = fSpriteSizeX + fLabelSizeX + 4f;
        sprDrawExp.transform.localPosition = new Vector3(-fTotalSizeX / 2f, sprDrawExp.transform.localPosition.y, sprDrawExp.transform.localPosition.z);
        lblDrawExp.transform.localPosition = new Vector3(sprDrawExp.transform.localPosition.x + fSpriteSizeX + 4f, lblDrawExp.transform.localPosition.y, lblDrawExp.transform.localPosition.z);

        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetRewardMatch(usDifficultyIndex, usLeagueIndex, usTeamIndex, (ushort)ResultTeamMatchInfo.eRESULT_LOSE, out lRewardMoney, out iRewardExp);
        lblLoseMoney.text = string.Format("$ {0}", UIDefineInfo.GetUIMoney(lRewardMoney, true));
        lblLoseExp.text = string.Format("+{0}", UIDefineInfo.GetUIMoney(iRewardExp, true));

        fLabelSizeX = lblLoseExp.relativeSize.x * lblLoseExp.transform.localScale.x;
        fTotalSizeX = fSpriteSizeX + fLabelSizeX + 4f;
        sprLoseExp.transform.localPosition = new Vector3(-fTotalSizeX / 2f, sprLoseExp.transform.localPosition.y, sprLoseExp.transform.localPosition.z);
        lblLoseExp.transform.localPosition = new Vector3(sprLoseExp.transform.localPosition.x + fSpriteSizeX + 4f, lblLoseExp.transform.localPosition.y, lblLoseExp.transform.localPosition.z);
    }

    /// <summary>
    /// Takes the league's accumulated point sum, shows it as "NPts", and hides both bars when it is
    /// 0 or less. Otherwise previous points are the total minus the points this score earns. The
    /// total is capped at the S threshold, and the current part is reduced when previous plus
    /// current would exceed the capped total.
    /// </summary>
    void SetRewardPointBar(ushort usSRankPoint, ushort usARankPoint, ushort usBRankPoint)
    {
        contentsBase.T_stSingleTourPlayTeamInfo pTeamInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLastMatchFromPlayTeamInfo();
        ushort unDifficultyIndex;
        ushort unLeagueIndex;
        ushort unTeamIndex;
        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData(pTeamInfo.m_nLeagueTeamIndex, out unDifficultyIndex, out unLeagueIndex, out unTeamIndex);

        ResultRewardBarDifficultySprite.spriteName = WorldTourUI.GetDifficultySrpite(unDifficultyIndex);
        ResultRewardBarDifficultySprite.MakePixelPerfect();

        LeagueSprite.spriteName = WorldTourUI.GetLeagueSrpite(unLeagueIndex);
        LeagueSprite.MakePixelPerfect();

        int iPoint = 0;
        contentsBase.T_stSingleTourPlayLeagueInfo pLeagueInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo(unDifficultyIndex, unLeagueIndex);
        if (pLeagueInfo != null)
        {
            iPoint = pLeagueInfo.m_nSumPoint;
        }

        ResultRewardBarArrowPointLabel.text = string.Format("{0}Pts", iPoint);

        if (iPoint <= 0)
        {
            ResultRewardBarSprite.gameObject.SetActive(false);
            ResultRewardCurrentBarSprite.gameObject.SetActive(false);
            ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition = new Vector3(ResultRewardBarSprite.transform.localPosition.x, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.y, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.z);
            return;
        }

        int iLastPoint = iPoint;
        int iCurrentPoint = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetPointFromScore(iHomeGoal, iAwayGoal);
        int iTempPoint = iLastPoint - iCurrentPoint;

        appLog.LogError("iLastPoint : " + iTempPoint + " iCurrentPoint : " + iCurrentPoint + " iTempPoint : " + iLastPoint);

        if (iLastPoint > usSRankPoint)
        {
            iLastPoint = usSRankPoint;
        }

        if (iLastPoint < (iCurrentPoint + iTempPoint))
        {
            iCurrentPoint = iLastPoint - iTempPoint;
        }

        float fSize = 0f, fPos = 0f;
        ushort usRankPoint = 0;

        // The band the capped total falls in picks the bar length and threshold. Example:
        // thresholds B 100, A 200, S 300, total 150 and current 30 give the A band, so the
        // previous bar is 283 / 200 × 120 = 169.8 wide.
        if (iLastPoint <= usBRankPoint)
        {
            fPos = m_con_fPosGradeB;
            usRankPoint = usBRankPoint;
        }
        else if (iLastPoint <= usARankPoint)
        {
            fPos = m_con_fPosGradeA;
            usRankPoint = usARankPoint;
        }
        else if (iLastPoint <= usSRankPoint)
        {
            fPos = m_con_fPosGradeS;
            usRankPoint = usSRankPoint;
        }

        fSize = fPos / usRankPoint;
        fSize = fSize * iTempPoint;

        ResultRewardBarSprite.transform.localScale = new Vector3(fSize, ResultRewardBarSprite.transform.localScale.y, ResultRewardBarSprite.transform.localScale.z);
        ResultRewardCurrentBarSprite.transform.localPosition = new Vector3(ResultRewardBarSprite.transform.localPosition.x + fSize, ResultRewardCurrentBarSprite.transform.localPosition.y, ResultRewardCurrentBarSprite.transform.localPosition.z);

        // The current bar width is scaled against the S threshold rather than the band threshold.
        // With the example above it is 283 / 300 × 30 = 28.3.
        fSize = fPos / usSRankPoint;
        fSize = fSize * iCurrentPoint;
        ResultRewardCurrentBarSprite.transform.localScale = new Vector3(fSize, ResultRewardCurrentBarSprite.transform.localScale.y, ResultRewardCurrentBarSprite.transform.localScale.z);
        ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition = new Vector3(ResultRewardBarSprite.transform.localPosition.x + fSize, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.y, ResultRewardBarArrowPointLabel.transform.parent.parent.localPosition.z);
        ResultRewardBarSprite.gameObject.SetActive(true);
    }

    void OnClickClose()
    {
        CloseEvent();
    }

    /// <summary>
    /// While the sequence runs, the first close replays it at rate 0.01 for the scene type held by
    /// WorldTourUI, not the one given to SetData. Otherwise the preview first raises an alarm
    /// popup; the scene then changes from preview to TeamLevel, or from any other type to
    /// LeagueLevel, and WorldTourUI rebuilds.
    /// </summary>
    public void CloseEvent()
    {
        if (m_bAnimation)
        {
            m_fAnimationTimeRate = 0.01f;

            if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType == WorldTourUI.SceneType.MatchInfo_Preview)
            {
                OnPreviewAnimation();
            }
            else
            {
                OnReviewAnimation();
            }
            return;
        }

        if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType == WorldTourUI.SceneType.MatchInfo_Preview)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_Main_76" + "\n" + "$KeyString:UI_WorldTour_Main_77", null,
                string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
        }

        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType = (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType == WorldTourUI.SceneType.MatchInfo_Preview) ? WorldTourUI.SceneType.TeamLevel : WorldTourUI.SceneType.LeagueLevel;
        utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetWorldTourUI();
    }

    /// <summary>
    /// In the preview the click is forwarded to WorldTourUI's MatchStateButtonClick with the match
    /// state button as argument. In the review it closes when the home goals exceed the away goals,
    /// and otherwise sends the player list request.
    /// </summary>
    void OnClickState()
    {
        if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType == WorldTourUI.SceneType.MatchInfo_Preview)
        {
            utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SendMessage("MatchStateButtonClick", utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.MatchStateButton.gameObject, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            if (iHomeGoal > iAwayGoal)
            {
                appLog.Log("OnClickState - 닫기");
                CloseEvent();
            }
            else
            {
                appLog.Log("OnClickState - 킥오프");
                utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.OnSendPacketPlayerList();
            }
        }
    }

    /// <summary>
    /// Refreshes the state button, then restarts itself after one second, so it runs until
    /// StopAllCoroutines ends it.
    /// </summary>
    IEnumerator coPreviewMatchTimer()
    {
        SetStateButton();

        yield return new WaitForSeconds(1f);

        StartCoroutine(coPreviewMatchTimer());
    }

    IEnumerator coReviewMatchTimer()
    {
        yield return new WaitForSeconds(3f);

        StartCoroutine(coPreviewMatchTimer());
    }

    /// <summary>
    /// In the preview the button is hidden whenever no live match info exists. If the main data
    /// table is missing, it returns and leaves the button as it was. Each call copies the live
    /// match start into m_TimeWaitMatch, so the countdown follows it. "KICK OFF" appears once
    /// server time reaches the start and the status is PlayBegin. Outside the preview the button is
    /// always shown.
    /// </summary>
    void SetStateButton()
    {
        if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType == WorldTourUI.SceneType.MatchInfo_Preview)
        {
            contentsBase.T_stSingleTourPlayTeamInfo pTeamInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLiveFromPlayTeamInfo();
            contentsBase.T_stMatchInfo_Next pMatchInfo = utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.GetCheckWorldTourLiveFromMatchInfo();

            if ((null == pTeamInfo) && (null == pMatchInfo))
            {
                StateButtonLabel.transform.parent.gameObject.SetActive(false);
                return;
            }

            if (null == pMatchInfo)
            {
                StateButtonLabel.transform.parent.gameObject.SetActive(false);
                return;
            }

            appDataMain DataMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (null == DataMain)
            {
                return;
            }

            contentsBase.T_MINIDATETIME.Minidate2Datetime(ref pMatchInfo.m_timeMatchStart, out m_TimeWaitMatch);
            if ((DataMain.GetServerMinidate() >= pMatchInfo.m_timeMatchStart) && (contentsBase.eStatusMatch.eStatusMatch_PlayBegin == pMatchInfo.m_eStatusMatch))
            {
                StateButtonLabel.text = "KICK OFF";
                StateButtonLabel.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                StateButtonLabel.transform.parent.gameObject.SetActive(false);
            }
        }
        else
        {
            StateButtonLabel.transform.parent.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Ignored while the sequence runs. Outside the preview each click flips between the goal
    /// timeline group and the reward group; in the preview it does nothing.
    /// </summary>
    void OnClickAnimation()
    {
        appLog.LogWarning("OnClickAnimation()");

        if (m_bAnimation)
        {
            return;
        }

        if (utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType != WorldTourUI.SceneType.MatchInfo_Preview)
        {
            bool bActive = ReviewDetailGroup.activeSelf;
            ReviewRewardGroup.SetActive(bActive);
            ReviewDetailGroup.SetActive(!bActive);
        }
    }
}
