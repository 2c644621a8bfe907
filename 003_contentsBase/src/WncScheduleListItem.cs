/*
 * Drives one row of the world nations cup schedule list. SetData fills in the kick-off time, team
 * names, flags, emblems, score and the prediction button from a schedule entry, the team and coach
 * dictionaries in WncMgr, and optional betting data. Update then watches the server clock and
 * locks the prediction button once the betting cutoff before kick-off passes. SetData stores three
 * payout multipliers computed from the betting pools, and UpdateBettingInfo and SupportMoneyAni
 * reuse them when a new bet arrives. The other handlers open a betting popup shared through the
 * parent schedule, show a team's info or line-up, request a finished match record or set up a live
 * broadcast, and most of them read the fields SetData stores, so it must run first.
 */
using System;
using UnityEngine;
using appMgr;
using contentsBase;
using appCommon;
using netCommon;
using utilCommon;
using appMatch;

/// <summary>
/// Unity component for one list row; every UI reference below is a public field assigned on the
/// object, and nothing here creates them.
/// </summary>
public class WncScheduleListItem : MonoBehaviour
{
    public UILabel m_lblGameTime;

    public UILabel m_lblHomeTeamNationName;
    public UILabel m_lblHomeTeamName;
    public UILabel m_lblAwayTeamNationName;
    public UILabel m_lblAwayTeamName;

    /// <summary>
    /// The plain nation flag always shows the team's own nation, while the TeamNationFlag sprite
    /// shows the coach's nation when a coach entry exists and the team's nation otherwise.
    /// </summary>
    public TextureFromBundle m_sprHomeNationFlag;
    public TextureFromBundle m_sprHomeTeamNationFlag;
    public TextureFromBundle m_sprHomeTeamEmblem;
    public TextureFromBundle m_sprAwayNationFlag;
    public TextureFromBundle m_sprAwayTeamNationFlag;
    public TextureFromBundle m_sprAwayTeamEmblem;
    /// <summary>
    /// Only the home side has this base flag; SetData shows it with the home team's nation and
    /// hides it when the home team is unknown.
    /// </summary>
    public TextureFromBundle m_sprHomeBaseFalg;

    /// <summary>
    /// Prediction button. Every state change switches its target sprite, BoxCollider, normalSprite
    /// and the UILabel held in ObjectData slot 0 together, so these four must be kept in step when
    /// adding a new state.
    /// </summary>
    public UIImageButton m_ibtnExpactation;


    /// <summary>
    /// Shows the predicted outcome key followed by its multiplier to two decimals, wrapped in the
    /// [808080] colour tag.
    /// </summary>
    public UILabel m_lblProbability;
    /// <summary>
    /// Shows the payout; its UIDirection component drives the count-up animation set up in
    /// UpdateBettingInfo.
    /// </summary>
    public UILabel m_lblSupportMoney;    

    //결과
    public GameObject m_goResultAfter;

    public UILabel m_lblCenter;
    public UILabel m_lblHomeScore1;
    public UILabel m_lblHomeScore2;
    public UILabel m_lblAwayScore1;
    public UILabel m_lblAwayScore2;

    /// <summary>
    /// Live and wait buttons are never both shown, and the centre VS sprite is hidden whenever
    /// either one is.
    /// </summary>
    public GameObject m_LiveBtn;
    public GameObject m_WaitBtn;

    public UISprite m_sprCenterVS;

    /// <summary>
    /// These fields are rebuilt by each SetData call; the team and coach entries stay null when
    /// their dictionary lookup fails.
    /// </summary>
    T_MATCHKEY m_tMatchKey;
    T_stWorldcupTeam m_HomeTeamInfo;
    T_stWorldcupCoachTeam m_HomeCoachInfo;
    T_stWorldcupTeam m_AwayTeamInfo;
    T_stWorldcupCoachTeam m_AwayCoachInfo;
    T_stWorldcupSchedule m_ScheduleData;

    /// <summary>
    /// Null until the player has a bet on this match; SupportMoneyAni reads it without a null
    /// check, so it must be set first.
    /// </summary>
    T_stMatchBettingInfo m_BettingInfo;

    /// <summary>
    /// Pool totals for this match, stored so OnClickCheer can pass them to the betting popup.
    /// </summary>
    T_stMatchBettingInfoMatchs m_MatchBettingInfoMatchs;
    /// <summary>
    /// When true, Update stops re-checking the cutoff and OnClickBettingBlock shows its popup. It
    /// is set both when the cutoff passes and when a bet already exists.
    /// </summary>
    bool bBettingTimeOver = false;

    /// <summary>
    /// Evaluates to 100000, 500000 and 1000000.
    /// </summary>
    readonly long[] BettingMoney =
    {
        1000 * 100L, 1000 * 500L, 1000000L
    };
    public int nBettingMoneyNum = -1; //0,1,2

    int nExpactationidx = -1;

    /// <summary>
    /// Payout multipliers by outcome: index 0 is a home win, 1 a draw, 2 an away win. All three
    /// stay at 1 when no pool data was given.
    /// </summary>
    float[] m_fExpactationProbabilityArr = new float[3];

    /// <summary>
    /// Parent schedule; it holds the single betting popup that all rows share.
    /// </summary>
    public WncSchedule m_ScheduleRoot;

    /// <summary>
    /// Success or failure icon, shown only on finished matches the player bet on.
    /// </summary>
    public UISprite sprExpactationResult;
    public UISprite sprExpactationbntBack;

    /// <summary>
    /// Runs every frame, but only does work for a match with no result yet, a stage index of 6 or
    /// less, and betting still open. Once it locks the button it sets bBettingTimeOver, so the lock
    /// is applied at most once per SetData.
    /// </summary>
    void Update()
    {        
        // Nothing to check until SetData has stored a schedule.
        if (m_ScheduleData == null)
            return;

        if (m_ScheduleData.m_eMatchResultType == eMatchResultType.eMatchResult_Unearned)
        {
            if (m_ScheduleData.m_usStageIdx <= 6)
            {
                if(bBettingTimeOver == false)
                {
                    // If the main data table is missing, the frame is skipped and the check runs
                    // again next frame.
                    appDataMain appdata = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject(
                           (int)eTableData.eTable_Main, 0) as appDataMain;
                    if (appdata == null)
                        return;

                    var ServerTime = appdata.GetServerMinidate();
                    // Cutoff is the match start moved by DateAdd with -10 in its third offset
                    // argument; the same expression is used in SetData so both agree on when
                    // betting closes.
                    T_MINIDATETIME BettingTime = T_MINIDATETIME.DateAdd(m_ScheduleData.m_timeMatchStart, 0, 0, -10, 0, 0);
                    bBettingTimeOver = false;
                    // Missing team data ends the checks for this row but leaves the button as
                    // SetData drew it.
                    if (m_HomeTeamInfo == null || m_AwayTeamInfo == null)
                        bBettingTimeOver = true;

                    else if (ServerTime > BettingTime)
                    {
                        // Locks the button: no clicks, no target sprite, a dimmed background, and
                        // the label set to the same key used for an open, unbet button.
                        bBettingTimeOver = true;
                        m_ibtnExpactation.GetComponent<BoxCollider>().enabled = false;
                        m_ibtnExpactation.target.gameObject.SetActive(false);
                        sprExpactationbntBack.alpha = 0.4f;
                        m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_31";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets and redraws the whole row for one schedule entry. Betting data may be null, and
    /// BettingMatchinfo may be null too, in which case every multiplier is 1. The result type picks
    /// between a finished layout (score, prediction outcome icon) and a pending layout (live, wait
    /// or VS state, plus betting open or closed by server time). The bNewBetting argument is not
    /// read here.
    /// </summary>
    public void SetData(T_MATCHKEY tMatchKey, T_stWorldcupSchedule ScheduleData, T_stMatchBettingInfo Bettinginfo, T_stMatchBettingInfoMatchs BettingMatchinfo, bool bNewBetting)
    {
        // Clears the previous row's team, coach and bet state, so a failed lookup below cannot
        // leave another match's team on screen.
        m_HomeTeamInfo = null;
        m_HomeCoachInfo = null;
        m_AwayTeamInfo = null;
        m_AwayCoachInfo = null;
        m_BettingInfo = null;
        // On a null schedule the method returns right after clearing, and m_ScheduleData keeps its
        // previous value.
        if (ScheduleData == null)
        {
            appLog.Log("ScheduleData == null");
            return;
        }
        m_ScheduleData = ScheduleData;

        // Teams are found by seed number. The coach entry is looked up by the team's nation only
        // when the team itself was found; the empty bodies leave the failed out value in the
        // field.
        if(!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(m_ScheduleData.m_usSeedHome, out m_HomeTeamInfo))
        {
        }
        else if(!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_HomeTeamInfo.m_indexNation, out m_HomeCoachInfo))
        {
        }

        if(!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(m_ScheduleData.m_usSeedAway, out m_AwayTeamInfo))
        {
        }
        else if(!utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupCoachTeam.TryGetValue(m_AwayTeamInfo.m_indexNation, out m_AwayCoachInfo))
        {
        }

        m_tMatchKey = tMatchKey;

        appDataMain appData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject(
            (int)eTableData.eTable_Main, 0) as appDataMain;

        // Converts the server-side start time to the player's local time before display.
        var localminidate = appData.GetLocalMinidate(m_ScheduleData.m_timeMatchStart);

        // Hour is not padded but minutes are, so 9 hours 5 minutes shows as "9:05".
        m_lblGameTime.text = string.Format("{0}:{1}", localminidate.nHour, localminidate.nMinute.ToString("00"));

        // A found home team shows its nation name and flag. A coach entry then overrides the team
        // name, shows the coach emblem and switches the second flag to the coach's nation.
        if (m_HomeTeamInfo != null)
        {
            m_lblHomeTeamNationName.text = UIDefineInfo.GetNationFullEnglishName(m_HomeTeamInfo.m_indexNation);
            m_lblHomeTeamName.text = m_HomeTeamInfo.m_strTeamName;

            m_sprHomeNationFlag.gameObject.SetActive(true);
            m_sprHomeNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);

            if (null == m_HomeCoachInfo)
            {
                m_lblHomeTeamName.text = m_HomeTeamInfo.m_strTeamName;
                m_sprHomeTeamEmblem.gameObject.SetActive(false);
                m_sprHomeTeamNationFlag.gameObject.SetActive(true);
                m_sprHomeTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);
            }
            else
            {
                m_lblHomeTeamName.text = m_HomeCoachInfo.m_strTeamNameCoach;
                m_sprHomeTeamEmblem.gameObject.SetActive(true);
                m_sprHomeTeamEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_HomeCoachInfo.m_indexEmblemCoach);
                m_sprHomeTeamNationFlag.gameObject.SetActive(true);
                m_sprHomeTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_HomeCoachInfo.m_indexNationCoach);
            }

            m_sprHomeBaseFalg.gameObject.SetActive(true);
            m_sprHomeBaseFalg.spriteName = UIDefineInfo.GetNation(m_HomeTeamInfo.m_indexNation);
        }
        else
        {
            m_lblHomeTeamNationName.text = "-";
            m_lblHomeTeamName.text = "-";

            m_sprHomeTeamNationFlag.gameObject.SetActive(false);
            m_sprHomeNationFlag.gameObject.SetActive(false);
            m_sprHomeTeamEmblem.gameObject.SetActive(false);
            m_sprHomeBaseFalg.gameObject.SetActive(false);
        }


        // Mirrors the home block, except that the away side has no base flag.
        if (m_AwayTeamInfo != null)
        {
            m_lblAwayTeamNationName.text = UIDefineInfo.GetNationFullEnglishName(m_AwayTeamInfo.m_indexNation);
            m_lblAwayTeamName.text = m_AwayTeamInfo.m_strTeamName;

            m_sprAwayNationFlag.gameObject.SetActive(true);
            m_sprAwayNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayTeamInfo.m_indexNation);

            if (null == m_AwayCoachInfo)
            {
                m_lblAwayTeamName.text = m_AwayTeamInfo.m_strTeamName;
                m_sprAwayTeamEmblem.gameObject.SetActive(false);
                m_sprAwayTeamNationFlag.gameObject.SetActive(true);
                m_sprAwayTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayTeamInfo.m_indexNation);
            }
            else
            {
                m_lblAwayTeamName.text = m_AwayCoachInfo.m_strTeamNameCoach;
                m_sprAwayTeamEmblem.gameObject.SetActive(true);
                m_sprAwayTeamEmblem.spriteName = UIDefineInfo.GetEmblemImage(m_AwayCoachInfo.m_indexEmblemCoach);
                m_sprAwayTeamNationFlag.gameObject.SetActive(true);
                m_sprAwayTeamNationFlag.spriteName = UIDefineInfo.GetNation(m_AwayCoachInfo.m_indexNationCoach);
            }
        }
        else
        {
            m_lblAwayTeamNationName.text = "-";
            m_lblAwayTeamName.text = "-";

            m_sprAwayNationFlag.gameObject.SetActive(false);
            m_sprAwayTeamNationFlag.gameObject.SetActive(false);
            m_sprAwayTeamEmblem.gameObject.SetActive(false);
        }        

        // Must run after both name labels are set, because emblem positions are measured from the
        // label text.
        FlagPosUpdate();

        m_MatchBettingInfoMatchs = BettingMatchinfo;

        if (BettingMatchinfo != null)
        {
            // Total of all three pools, the denominator for every multiplier below.
            Int64 nSum = BettingMatchinfo.m_n64SumFundWinHome
                        + BettingMatchinfo.m_n64SumFundDraw
                        + BettingMatchinfo.m_n64SumFundWinAway;

            // Each multiplier is 2 minus that outcome's share of the pool. With home 600, draw 100
            // and away 300 (sum 1000), the values are 1.4, 1.9 and 1.7, so the less-backed outcome
            // pays more.
            m_fExpactationProbabilityArr[0] =  1 + (1 - BettingMatchinfo.m_n64SumFundWinHome / (float)nSum);
            m_fExpactationProbabilityArr[1] = 1 + (1 - BettingMatchinfo.m_n64SumFundDraw / (float)nSum);
            m_fExpactationProbabilityArr[2] = 1 + (1 - BettingMatchinfo.m_n64SumFundWinAway / (float)nSum);

            appLog.LogError("m_fExpactationProbabilityArr[0] : " + m_fExpactationProbabilityArr[0]
                                                    + ", m_fExpactationProbabilityArr[1] : " + m_fExpactationProbabilityArr[1]
                                                    + ", m_fExpactationProbabilityArr[2] : " + m_fExpactationProbabilityArr[2]);
        }
        else
        {
            // Without pool data every outcome pays 1.
            for(int i = 0; i < m_fExpactationProbabilityArr.Length; ++i)
            {
                m_fExpactationProbabilityArr[i] = 1;
            }
        }

        // Clears any count-up animation left from an earlier UpdateBettingInfo, so it cannot
        // overwrite the support money text set below.
        m_lblSupportMoney.GetComponent<UIDirection>().Clear();

        //결과 나온게. 시작하면
        if ((int)m_ScheduleData.m_eMatchResultType != (int)eMatchResultType.eMatchResult_Unearned)
        {
            // Finished match: live and wait buttons are off whatever the timing fields hold.
            m_LiveBtn.SetActive(false);
            m_WaitBtn.SetActive(false);

            // Scores show only when both teams are known; otherwise the VS sprite stays in place
            // of the result block.
            if (m_HomeTeamInfo != null && m_AwayTeamInfo != null)
            {
                m_goResultAfter.SetActive(true);
                m_sprCenterVS.gameObject.SetActive(false);
                m_lblHomeScore1.text = m_ScheduleData.m_usGoalsHome.ToString();
                m_lblAwayScore1.text = m_ScheduleData.m_usGoalsAway.ToString();

                // Penalty scores show in parentheses only when either side scored a shoot-out
                // goal, so a 0:0 shoot-out shows no brackets.
                if (ScheduleData.m_byPenaltyShootOutGoalsAway != 0
                    || ScheduleData.m_byPenaltyShootOutGoalsHome != 0)
                {
                    m_lblHomeScore2.gameObject.SetActive(true);
                    m_lblHomeScore2.text = string.Format("({0})", ScheduleData.m_byPenaltyShootOutGoalsHome.ToString());

                    m_lblAwayScore2.gameObject.SetActive(true);
                    m_lblAwayScore2.text = string.Format("({0})", ScheduleData.m_byPenaltyShootOutGoalsAway.ToString());
                }
                else
                {
                    m_lblHomeScore2.gameObject.SetActive(false);
                    m_lblAwayScore2.gameObject.SetActive(false);
                }
            }
            else
            {
                m_sprCenterVS.gameObject.SetActive(true);
                m_goResultAfter.SetActive(false);
            }

            // A finished match never accepts new bets, so the collider is turned off in every
            // branch below.
            m_ibtnExpactation.GetComponent<BoxCollider>().enabled = false;
            // Stages above 6 have no prediction at all, so the button, its label and the result
            // icon are hidden and both texts read "-".
            if (m_ScheduleData.m_usStageIdx > 6)
            {
                m_ibtnExpactation.gameObject.SetActive(false);
                m_ibtnExpactation.target.gameObject.SetActive(false);
                sprExpactationbntBack.alpha = 0.4f;
                m_lblProbability.text = "-";
                m_lblSupportMoney.text = "$ -";
                sprExpactationResult.gameObject.SetActive(false);
                m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Empty;
            }
            else
            {
                m_ibtnExpactation.gameObject.SetActive(true);
                // With a bet on file the button shows the prediction label and sprite.
                // bBettingTimeOver makes clicks on the block show the closed-betting popup.
                if (Bettinginfo != null)
                {
                    m_ibtnExpactation.target.gameObject.SetActive(true);
                    sprExpactationbntBack.alpha = 1;
                    bBettingTimeOver = true;
                    m_BettingInfo = Bettinginfo;
                    m_ibtnExpactation.normalSprite = "CoachSkill_btn04";
                    m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text
                            = "$KeyString:UI_news_menu_7";

                    // The prediction is matched against the home serial, then the away serial, and
                    // anything else counts as a draw, using multiplier index 0, 2 or 1
                    // respectively.
                    if (Bettinginfo.m_serialTeamWin == m_HomeTeamInfo.m_serialTeam)
                    {
                        m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_28",
                                                m_fExpactationProbabilityArr[0].ToString("f2"));

                        // Payout is the multiplier times the stake, truncated to a whole number.
                        // For example, 1.4 × 1000 gives "$ 1,400"; a zero result formats as an
                        // empty number because of the "###,###" pattern.
                        m_lblSupportMoney.text = string.Format("$ {0}", ((long)(m_fExpactationProbabilityArr[0] * Bettinginfo.m_nBettingFund)).ToString("###,###"));
                    }
                    else if (Bettinginfo.m_serialTeamWin == m_AwayTeamInfo.m_serialTeam)
                    {
                        m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_30",
                                              m_fExpactationProbabilityArr[2].ToString("f2"));
                        m_lblSupportMoney.text = string.Format("$ {0}", ((long)(m_fExpactationProbabilityArr[2] * Bettinginfo.m_nBettingFund)).ToString("###,###"));
                    }
                    else
                    {
                        m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_29",
                                                m_fExpactationProbabilityArr[1].ToString("f2"));

                        m_lblSupportMoney.text = string.Format("$ {0}", ((long)(m_fExpactationProbabilityArr[1] * Bettinginfo.m_nBettingFund)).ToString("###,###"));
                    }

                    // nWinTeamSerial holds the winner's team serial, not a flag. It holds 0 for a draw,
                    // and a draw prediction matches only if the stored draw value is also 0.
                    Int64 nWinTeamSerial = 0;
                    //승패결정
                    if (m_ScheduleData.m_usGoalsHome > m_ScheduleData.m_usGoalsAway)
                    {
                        nWinTeamSerial = m_HomeTeamInfo.m_serialTeam;
                    }
                    else if (m_ScheduleData.m_usGoalsHome == m_ScheduleData.m_usGoalsAway)
                    {
                        // Level scores fall back to the shoot-out. For example, 1:1 with penalties
                        // 4:3 gives the home serial, and 0:0 with no shoot-out stays 0.
                        if (m_ScheduleData.m_byPenaltyShootOutGoalsHome > m_ScheduleData.m_byPenaltyShootOutGoalsAway)
                        {
                            nWinTeamSerial = m_HomeTeamInfo.m_serialTeam;
                        }
                        else if (m_ScheduleData.m_byPenaltyShootOutGoalsHome == m_ScheduleData.m_byPenaltyShootOutGoalsAway)
                        {
                            nWinTeamSerial = 0;
                        }
                        else if (m_ScheduleData.m_byPenaltyShootOutGoalsHome < m_ScheduleData.m_byPenaltyShootOutGoalsAway)
                        {
                            nWinTeamSerial = m_AwayTeamInfo.m_serialTeam;
                        }
                    }
                    else if (m_ScheduleData.m_usGoalsHome < m_ScheduleData.m_usGoalsAway)
                    {
                        nWinTeamSerial = m_AwayTeamInfo.m_serialTeam;
                    }

                    // Success only when the stored prediction serial equals the decided winner
                    // serial.
                    sprExpactationResult.gameObject.SetActive(true);
                    if (Bettinginfo.m_serialTeamWin == nWinTeamSerial)
                    {
                        sprExpactationResult.spriteName = "Result_Misson_Icon_Success";
                    }
                    else
                    {
                        sprExpactationResult.spriteName = "Result_Misson_Icon_failure";
                    }
                }
                else
                {
                    // Without a bet the button is shown dimmed and locked, and the probability
                    // label falls back to the home-win multiplier.
                    bBettingTimeOver = true;
                    sprExpactationResult.gameObject.SetActive(false);
                    m_ibtnExpactation.target.gameObject.SetActive(false);
                    sprExpactationbntBack.alpha = 0.4f;
                    m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_31";

                    m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_28",
                                           m_fExpactationProbabilityArr[0].ToString("f2"));
                    m_lblSupportMoney.text = "$ -";
                }
            }
            // Redraws the button so a normalSprite change above takes effect.
            m_ibtnExpactation.UpdateImage();
        }
        else //결과 안나온
        {
            // Pending match: betting starts as open and no result icon is shown, until the checks
            // below say otherwise.
            bBettingTimeOver = false;
            sprExpactationResult.gameObject.SetActive(false);

            var tmServerTime = appData.GetServerMinidate();
            appLog.Log("Live : tmServerTime - " + tmServerTime.AsString()
                            + "m_ScheduleData.m_timeMatchStarted" + m_ScheduleData.m_timeMatchStart.AsString()
                            + "m_ScheduleData.m_timeLoad" + m_ScheduleData.m_timeLoad.AsString());


            // A default-constructed T_MINIDATETIME is used to skip timing fields that hold that
            // default value.
            T_MINIDATETIME ZeroMinidate = new T_MINIDATETIME();

            // Live when a start time is set and the server clock has passed it.
            if (ZeroMinidate != m_ScheduleData.m_timeMatchStarted && tmServerTime > m_ScheduleData.m_timeMatchStarted)
            {//시작+시간        
                m_LiveBtn.SetActive(true);
                m_WaitBtn.SetActive(false);
                m_sprCenterVS.gameObject.SetActive(false);
            }
            else
            {//시작 시간 = 지연 시간
                // Otherwise wait when a load time is set and has passed.
                if (ZeroMinidate != m_ScheduleData.m_timeLoad && tmServerTime > m_ScheduleData.m_timeLoad)
                {
                    m_LiveBtn.SetActive(false);
                    m_WaitBtn.SetActive(true);
                    m_sprCenterVS.gameObject.SetActive(false);
                }
                else
                {//일반            
                    // Otherwise the row shows the plain VS sprite.
                    m_LiveBtn.SetActive(false);
                    m_WaitBtn.SetActive(false);
                    m_sprCenterVS.gameObject.SetActive(true);
                }
            }

            m_goResultAfter.SetActive(false);
            // Same cutoff rule as Update, used when there is no bet on file.
            T_MINIDATETIME BettingTime = T_MINIDATETIME.DateAdd(m_ScheduleData.m_timeMatchStart, 0, 0, -10, 0, 0);

            appLog.Log("m_usStageIdx : " + m_ScheduleData.m_usStageIdx);
            // Stages above 6 hide the prediction button, as in the finished branch.
            if (m_ScheduleData.m_usStageIdx > 6)
            {
                m_ibtnExpactation.gameObject.SetActive(false);
                m_ibtnExpactation.target.gameObject.SetActive(false);
                sprExpactationbntBack.alpha = 0.4f;
                m_lblProbability.text = "-";
                m_lblSupportMoney.text = "$ -";
                m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Empty;
            }
            else
            {
                m_ibtnExpactation.gameObject.SetActive(true);
                // Without both teams a prediction cannot be placed, so the button is dimmed with
                // an empty label.
                if (m_HomeTeamInfo == null || m_AwayTeamInfo == null)
                {
                    m_ibtnExpactation.target.gameObject.SetActive(false);
                    sprExpactationbntBack.alpha = 0.4f;
                    m_lblProbability.text = "-";
                    m_lblSupportMoney.text = "$ -";
                    m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Empty;
                }
                else if (Bettinginfo != null)
                {
                    // An existing bet shows the prediction and payout and disables clicks; unlike
                    // the finished branch, no success or failure icon is shown.
                    m_ibtnExpactation.target.gameObject.SetActive(true);
                    sprExpactationbntBack.alpha = 1;
                    bBettingTimeOver = true;
                    m_BettingInfo = Bettinginfo;
                    m_ibtnExpactation.normalSprite = "CoachSkill_btn04";
                    m_ibtnExpactation.GetComponent<BoxCollider>().enabled = false;
                    m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text
                            = "$KeyString:UI_news_menu_7";
                    if (Bettinginfo.m_serialTeamWin == m_HomeTeamInfo.m_serialTeam)
                    {
                        m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_28",
                                                m_fExpactationProbabilityArr[0].ToString("f2"));

                        m_lblSupportMoney.text = string.Format("$ {0}", ((long)(m_fExpactationProbabilityArr[0] * Bettinginfo.m_nBettingFund)).ToString("###,###"));
                    }
                    else if (Bettinginfo.m_serialTeamWin == m_AwayTeamInfo.m_serialTeam)
                    {
                        m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_30",
                                              m_fExpactationProbabilityArr[2].ToString("f2"));
                        m_lblSupportMoney.text = string.Format("$ {0}", ((long)(m_fExpactationProbabilityArr[2] * Bettinginfo.m_nBettingFund)).ToString("###,###"));
                    }
                    else
                    {
                        m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_29",
                                                m_fExpactationProbabilityArr[1].ToString("f2"));

                        m_lblSupportMoney.text = string.Format("$ {0}", ((long)(m_fExpactationProbabilityArr[1] * Bettinginfo.m_nBettingFund)).ToString("###,###"));
                    }
                }
                else
                {
                    // No bet yet: the button is locked when the server clock is past the cutoff,
                    // and clickable otherwise.
                    bBettingTimeOver = false;
                    if (tmServerTime > BettingTime)
                    {
                        bBettingTimeOver = true;
                        m_ibtnExpactation.target.gameObject.SetActive(false);
                        sprExpactationbntBack.alpha = 0.4f;
                        m_ibtnExpactation.GetComponent<BoxCollider>().enabled = false;
                        m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_31";
                    }
                    else
                    {
                        // Open betting is the only state that enables the collider here; Update
                        // may still lock it later.
                        bBettingTimeOver = false;
                        m_ibtnExpactation.target.gameObject.SetActive(true);
                        sprExpactationbntBack.alpha = 1;
                        // "CoachSkill_btn" marks an open button, while "CoachSkill_btn04" is used
                        // where a bet exists.
                        m_ibtnExpactation.normalSprite = "CoachSkill_btn";
                        m_ibtnExpactation.GetComponent<BoxCollider>().enabled = true;
                        m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = "$KeyString:UI_World_menu_31";
                    }

                    // Before a bet the probability label shows the home-win multiplier and the
                    // money reads "$ -".
                    m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_28",
                                           m_fExpactationProbabilityArr[0].ToString("f2"));
                    m_lblSupportMoney.text = "$ -";
                }
            }                
            m_ibtnExpactation.UpdateImage();
        }
    }
    
    /// <summary>
    /// Places each team emblem just outside its name label: to the left of the home name and to the
    /// right of the away name, 20 units beyond the measured text width.
    /// </summary>
    void FlagPosUpdate()
    {
        // MarkAsChanged is called before TextLenghtSize is read, so that the width reflects the
        // newly set text.
        m_lblHomeTeamName.MarkAsChanged(); 
        Vector3 position = m_sprHomeTeamEmblem.transform.localPosition;
        // For example, TextLenghtSize 200, font size 20 and scale 1 give posX 10, so the home
        // emblem sits 30 units left of the label's x.
        int posX = Mathf.RoundToInt(m_lblHomeTeamName.font.TextLenghtSize / m_lblHomeTeamName.font.size * m_lblHomeTeamName.cachedTransform.localScale.x);
        position.x = m_lblHomeTeamName.transform.localPosition.x - (posX + 20);
        m_sprHomeTeamEmblem.transform.localPosition = position;

        m_lblAwayTeamName.MarkAsChanged(); 
        position = m_sprAwayTeamEmblem.transform.localPosition;
        posX = Mathf.RoundToInt(m_lblAwayTeamName.font.TextLenghtSize / m_lblAwayTeamName.font.size * m_lblAwayTeamName.cachedTransform.localScale.x);
        // Mirror of the home calculation, placed on the right of the away label.
        position.x = m_lblAwayTeamName.transform.localPosition.x + (posX + 20);
        m_sprAwayTeamEmblem.transform.localPosition = position;
    }

    /// <summary>
    /// Opens the betting popup for this match; stages above 6 ignore the click.
    /// </summary>
    void OnClickCheer()
    {
        appLog.Log("OnClickCheer");
        if (m_ScheduleData.m_usStageIdx > 6)
        {
            return;
        }

        // The popup is created on the first click from a Resources prefab and parented under the
        // "root_UI" object. It is stored on the parent schedule so every row reuses it, and if the
        // prefab fails to load the click does nothing.
        if (null == m_ScheduleRoot.m_BettingPopup)
        {
            GameObject Prefab = Resources.Load("Prefabs/07_WorldNAtionsCup/obj_WncScheduleBettingPopup") as GameObject;
            if (null == Prefab)
            {
                return;
            }

            GameObject RootPopup = GameObject.Find("root_UI");
            m_ScheduleRoot.m_BettingPopup = NGUITools.AddChild(RootPopup, Prefab).GetComponent<WncSceduleBettingPopup>();
            // The position is set once at creation; later clicks only reactivate the popup.
            m_ScheduleRoot.m_BettingPopup.transform.localPosition = new Vector3(960, 0, -120);
        }

        m_ScheduleRoot.m_BettingPopup.gameObject.SetActive(true);
        // Passes this row so the popup can reach it, along with the pool totals stored by SetData.
        m_ScheduleRoot.m_BettingPopup.SetData(m_ScheduleData, m_MatchBettingInfoMatchs, this);
               
    }

    /// <summary>
    /// A coach whose nation is the home team goes to the team line-up scene behind a loading
    /// indicator; anyone else gets the team info view for the home team serial.
    /// </summary>
    void RecvMessageHome()
    {
        if (m_HomeTeamInfo == null) return;
        if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach
            && utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_HomeTeamInfo.m_indexNation)
        {
            utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
            var LoadSc = CLoadScene.Allocator(appMgr.eUIType.TeamLineUp);
            LoadSc.ChangeScene();
        }
        else
        {            
            // A missing login only logs a message; execution continues.
            var pMyTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
            if (pMyTeam == null)
            {
                appLog.Log("pLoginData이 없음.");
            }

            //월드 팀 정보보
            T_stWorldcupTeam pWorldCup;
            // Both outcomes of this lookup call ShowTeamInfo with the same home serial.
            if (utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(
                utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out pWorldCup))
            {
                utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(m_HomeTeamInfo.m_serialTeam);
            }
            else
            {
                utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(m_HomeTeamInfo.m_serialTeam);
            }
        }
    }

    /// <summary>
    /// Away-side version of RecvMessageHome. Here the dictionary lookup is also gated on the coach
    /// flag, and both outcomes again call ShowTeamInfo with the away serial.
    /// </summary>
    void RecvMessageAway()
    {
        if (m_AwayTeamInfo == null) return;
        if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach
            && utilSingleTon<WncMgr>.Instance.m_wMyWncNation == m_AwayTeamInfo.m_indexNation)
        {           
            utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading();
            var LoadSc = CLoadScene.Allocator(appMgr.eUIType.TeamLineUp);
            LoadSc.ChangeScene();
            Debug.Log("RecvMessageAway - my");
        }
        else
        {
            appDataLogin appdata = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
            if (appdata == null)
            {
                appLog.Log("pLoginData이 없음.");
            }

            //월드 팀 정보보
            T_stWorldcupTeam pWorldCup;
            if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach
                && utilSingleTon<WncMgr>.Instance.m_DicT_stWorldcupTeam.TryGetValue(utilSingleTon<WncMgr>.Instance.m_wMyWncNation, out pWorldCup))
            {
                utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(m_AwayTeamInfo.m_serialTeam);
            }
            else
            {
                utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(m_AwayTeamInfo.m_serialTeam);
            }
        }
    }

    /// <summary>
    /// For a finished match, fills the shared match and result data with this row's match, then
    /// asks the match schedule server for the match record. A no-game result shows an alert popup
    /// instead, and a pending match or missing login does nothing.
    /// </summary>
    void RecvAfterMessage()
    {
        if ((int)m_ScheduleData.m_eMatchResultType == (int)eMatchResultType.eMatchResult_Unearned)
        {
            return;
        }

        // This login check uses appDataMgr, while the serial sent below comes from the DataHouse
        // login table; both must be present.
        appCommon.appDataLogin pLogin = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
        if (pLogin == null)
        {
            return;
        }

        if ((int)m_ScheduleData.m_eMatchResultType == (int)eMatchResultType.eMatchResult_Nogame)
        {
            // Hides any loading indicator before showing the alert.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            //경기가 열리지 않았습니다.
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                            null,
                            string.Empty,
                            "$KeyString:UI_POP_RESULTERROR_1",
                            null,
                            string.Empty,
                            null,
                            string.Empty,
                            appMgr.E_EffectSoundType.AlertAlarm,
                            string.Empty);

            appLog.Log("eMatchResultType.eMatchResult_Nogame == m_pSchedule.m_eMatchResultType");
            return;
        }
        else
        {
            appLog.Log("RenewalLeagueScheduleListItem::SendGameResult()");
            appDataLogin pLoginData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject(
                    (int)eTableData.eTable_Login, 0) as appDataLogin;
            if (pLoginData == null)
            {
                appLog.LogError("로그인 정보를 가져 올 수 없습니다.");
                return;
            }

            appDataMatchResult MatchResultData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject(
                     (int)eTableData.eTable_MatchResult, 0) as appDataMatchResult;

            if (MatchResultData == null)
            {
                appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
                return;
            }

            // A fresh basic-info object replaces the old one here, unlike LookMatch, which reuses
            // it.
            utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
            utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_indexCompetition = (byte)eGameType.eGameType_WorldCup;
            utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_serialGames = m_ScheduleData.m_keyMatch.GetGameSerial();
            utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_serialMatch = m_ScheduleData.m_keyMatch.GetMatchSerial();

            // ClearAll runs before the reward fields are filled so values from an earlier match
            // cannot remain; both fame values are set to 0.
            MatchResultData.ClearAll();
            MatchResultData.m_Reward.m_indexCompetition = (byte)eGameType.eGameType_WorldCup;
            MatchResultData.m_Reward.m_usStageIdx = m_ScheduleData.m_usStageIdx;
            MatchResultData.m_Reward.m_usGroupNumber = m_ScheduleData.m_usGroupNumber;
            MatchResultData.m_Reward.m_usRoundNumber = m_ScheduleData.m_usRoundNumber;
            MatchResultData.m_Reward.m_serialTeam_Away = m_AwayTeamInfo.m_serialTeam;
            MatchResultData.m_Reward.m_serialTeam_Home = m_HomeTeamInfo.m_serialTeam;
            MatchResultData.m_Reward.m_indexEmblem_Home = m_HomeTeamInfo.m_indexEmblem;
            MatchResultData.m_Reward.m_indexEmblem_Away = m_AwayTeamInfo.m_indexEmblem;
            MatchResultData.m_Reward.m_indexNation_Home = m_HomeTeamInfo.m_indexNation;
            MatchResultData.m_Reward.m_indexNation_Away = m_AwayTeamInfo.m_indexNation;
            MatchResultData.m_Reward.m_usGoals_Home = m_ScheduleData.m_usGoalsHome;
            MatchResultData.m_Reward.m_usGoals_Away = m_ScheduleData.m_usGoalsAway;
            MatchResultData.m_Reward.m_strTeamName_Home = UIDefineInfo.GetNationFullEnglishName(m_HomeTeamInfo.m_indexNation);
            MatchResultData.m_Reward.m_strTeamName_Away = UIDefineInfo.GetNationFullEnglishName(m_AwayTeamInfo.m_indexNation);
            MatchResultData.m_Reward.m_serialGame = m_ScheduleData.m_keyMatch.GetGameSerial();
            MatchResultData.m_Reward.m_serialMatch = m_ScheduleData.m_keyMatch.GetMatchSerial();
            MatchResultData.m_Reward.m_nFame_Away = 0;
            MatchResultData.m_Reward.m_nFame_Home = 0;
            MatchResultData.m_Reward.m_eMatchResultType = m_ScheduleData.m_eMatchResultType;

            // Hometown type 0 means the player coaches the home team; every other case, including
            // coaching the away team, gives 1.
            bool flagCoachTeam = utilSingleTon<WncMgr>.Instance.m_flagIamCoach && m_HomeTeamInfo.m_serialTeam == utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup; //홈타운 팀

            utilSingleTon<MatchDataMgr>.Instance.m_eHometownType = (E_HometownType)(flagCoachTeam==true?0:1);

            MatchResultData.m_WncRewardAwayTeam = m_AwayTeamInfo;
            MatchResultData.m_WncRewardHomeTeam = m_HomeTeamInfo;

            utilSingleTon<MatchDataMgr>.Instance.MatchPlayDate = m_ScheduleData.m_timeMatchStart;
            // The request is keyed by match and routed by the user serial, and it is sent to the
            // match schedule server whose id is stored on the schedule entry.
            CPT_MATCH_UM_RQ_MATCH_RECORD pTransaction = new CPT_MATCH_UM_RQ_MATCH_RECORD();
            pTransaction.m_keyMatch = m_ScheduleData.m_keyMatch;
            pTransaction.m_keyRoute = pLoginData.m_serialUser;

            utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pTransaction,
                                                    SERVER_TYPE.SERVER_MatchSchedule, m_ScheduleData.m_usMatchServerId);

            appLog.Log(string.Format("CPT_MATCH_UM_RQ_MATCH_RECORD  패킷 보냄       m_keyMatch : {0}, m_keyRoute : {1}, m_byMatchServerId : {2}",
                pTransaction.m_keyMatch, pTransaction.m_keyRoute, m_ScheduleData.m_usMatchServerId));
        }
    }

    /// <summary>
    /// Prepares a live view of this match: fills MatchDataMgr's basic info and the result reward
    /// data with both teams, requests setup and then broadcast, and opens the match prefab. It
    /// reads both team entries without null checks, so it needs a schedule with both teams found.
    /// </summary>
    public void LookMatch()
    {
        // The next-match table is only checked for presence; none of its data is used.
        appDataNextMatch pNextMatchData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject(
                  (int)eTableData.eTable_NextMatch, 0) as appDataNextMatch;
        if (null == pNextMatchData) return;

        appDataMatchResult MatchResultData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject(
                 (int)eTableData.eTable_MatchResult, 0) as appDataMatchResult;

        if (MatchResultData == null)
        {
            appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
            return;
        }

        // The existing basic-info object is reused when present, so fields not set here keep their
        // earlier values.
        if (utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo == null)
                    utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_serialGames = m_ScheduleData.m_keyMatch.GetGameSerial();
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_serialMatch = m_ScheduleData.m_keyMatch.GetMatchSerial();
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_indexCompetition = (byte)eGameType.eGameType_WorldCup;
        // The byte casts keep only the low 8 bits of each id, so 300 would become 44.
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_byMatchServerId = (byte)m_ScheduleData.m_usMatchServerId;
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usMatchEngineId = (byte)m_ScheduleData.m_usMatchEngineId;
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usSeedHome = m_HomeTeamInfo.m_usTeamSeed;
        utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usSeedAway = m_AwayTeamInfo.m_usTeamSeed;

        MatchResultData.m_Reward.m_serialTeam_Away = m_AwayTeamInfo.m_serialTeam;
        MatchResultData.m_Reward.m_serialTeam_Home = m_HomeTeamInfo.m_serialTeam;
        MatchResultData.m_Reward.m_indexCompetition = (byte)eGameType.eGameType_WorldCup;
        MatchResultData.m_Reward.m_indexNation_Home = m_HomeTeamInfo.m_indexNation;
        MatchResultData.m_Reward.m_indexEmblem_Home = m_HomeTeamInfo.m_indexEmblem;
        MatchResultData.m_Reward.m_nFame_Home = 0;

        MatchResultData.m_Reward.m_indexNation_Away = m_AwayTeamInfo.m_indexNation;
        MatchResultData.m_Reward.m_indexEmblem_Away = m_AwayTeamInfo.m_indexEmblem;
        MatchResultData.m_Reward.m_nFame_Away = 0;

        MatchResultData.m_Reward.m_strTeamName_Home = UIDefineInfo.GetNationFullEnglishName(m_HomeTeamInfo.m_indexNation);
        MatchResultData.m_Reward.m_strTeamName_Away = UIDefineInfo.GetNationFullEnglishName(m_AwayTeamInfo.m_indexNation);

        // Setup is requested before broadcast, and both run after the match data above has been
        // filled.
        utilSingleTon<MatchDataMgr>.Instance.OnRequestMatchSetup();
        utilSingleTon<MatchDataMgr>.Instance.OnRequestMatchBroadcast();

        bool flagCoachTeam = utilSingleTon<WncMgr>.Instance.m_flagIamCoach && m_HomeTeamInfo.m_serialTeam == utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup; //홈타운 팀

        utilSingleTon<MatchDataMgr>.Instance.m_eHometownType = (E_HometownType)(flagCoachTeam == true ? 0 : 1);
        utilSingleTon<MatchDataMgr>.Instance.MatchStartTime = m_ScheduleData.m_timeMatchStart;
        // Resets the last-packet timestamp so the new view starts its receive timing from zero.
        utilSingleTon<MatchDataMgr>.Instance.m_fPacketLastReceiveTime = 0.0f;
        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/04_Match/pfb_Match", false, null, default(Vector3));
    }

    /// <summary>
    /// Shows the closed-betting popup, with two localization keys joined by a newline, only while
    /// bBettingTimeOver is set; otherwise the click does nothing.
    /// </summary>
    void OnClickBettingBlock()
    {
        if(bBettingTimeOver)
        {            
            appLog.Log("OnClickBettingBlock");
            string strContext = string.Format("{0}\n{1}", "$KeyString:UI_World_pop_6", "$KeyString:UI_World_pop_7");
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                                             null,
                                              "$KeyString:UI_Pop_title_3",
                                              strContext,
                                              null,
                                              string.Empty,
                                              null,
                                              string.Empty,
                                              appMgr.E_EffectSoundType.AlertAlarm,
                                              string.Empty);
        }
    }

    /// <summary>
    /// Applies a newly placed bet: locks the button with the result sprite, shows the chosen
    /// outcome and its multiplier with a scale tween, and starts the payout count-up. A null
    /// argument is ignored, and both team entries must be set.
    /// </summary>
    public void UpdateBettingInfo(T_stMatchBettingInfo Bettinginfo)
    {
        if (Bettinginfo == null) return;
        m_BettingInfo = Bettinginfo;
        m_ibtnExpactation.target.gameObject.SetActive(true);
        sprExpactationbntBack.alpha = 1;
        bBettingTimeOver = true;
        // UpdateImage runs right after the sprite change so the button redraws before its collider
        // is turned off.
        m_ibtnExpactation.normalSprite = "Btn_Result_03";
        m_ibtnExpactation.UpdateImage();
        m_ibtnExpactation.GetComponent<BoxCollider>().enabled = false;
        m_ibtnExpactation.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text
                = "$KeyString:UI_news_menu_7";
        // Same home, away or draw order as SetData, selecting multiplier index 0, 2 or 1.
        if (m_BettingInfo.m_serialTeamWin == m_HomeTeamInfo.m_serialTeam)
        {
            m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_28",
                                   m_fExpactationProbabilityArr[0].ToString("f2"));
        }
        else if (m_BettingInfo.m_serialTeamWin == m_AwayTeamInfo.m_serialTeam)
        {
            m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_30",
                                  m_fExpactationProbabilityArr[2].ToString("f2"));
        }
        else
        {
            m_lblProbability.text = string.Format("{0} [808080]({1})", "$KeyString:UI_World_menu_29",
                                   m_fExpactationProbabilityArr[1].ToString("f2"));
        }        

        // Reset before enabling replays the scale tween from its start each time a bet is applied.
        m_lblProbability.GetComponent<TweenScale>().Reset();
        m_lblProbability.GetComponent<TweenScale>().enabled = true;
           
        // Clearing first drops any running animation, and the callback then drives the support
        // money label through SupportMoneyAni.
        m_lblSupportMoney.GetComponent<UIDirection>().Clear();
        m_lblSupportMoney.GetComponent<UIDirection>().DirectionUpdate = SupportMoneyAni;
    }

    /// <summary>
    /// Count-up callback. fTime is a 0-to-1 progress value, clamped at 1, and it maps linearly onto
    /// the payout for the predicted outcome.
    /// </summary>
    public void SupportMoneyAni(float fTime)
    {
        if (fTime > 1.0f)
            fTime = 1.0f;

        var value = 0.0f;
        if (m_BettingInfo.m_serialTeamWin == m_HomeTeamInfo.m_serialTeam)
        {
            // For example, multiplier 1.4, stake 1000 and fTime 0.5 give 700, shown as "$ 700".
            value = Mathf.Lerp(0, m_fExpactationProbabilityArr[0] * m_BettingInfo.m_nBettingFund, fTime);
        }
        else if (m_BettingInfo.m_serialTeamWin == m_AwayTeamInfo.m_serialTeam)
        {
            value = Mathf.Lerp(0, m_fExpactationProbabilityArr[2] * m_BettingInfo.m_nBettingFund, fTime);
        }
        else
        {
            value = Mathf.Lerp(0, m_fExpactationProbabilityArr[1] * m_BettingInfo.m_nBettingFund, fTime);
        }

        // At fTime 0 the value is 0, and the "###,###" pattern formats it as an empty number, so
        // the label reads "$ ".
        m_lblSupportMoney.text = string.Format("$ {0}", ((long)value).ToString("###,###"));
        // At full progress the UIDirection is cleared, leaving the final payout on the label.
        if (fTime >= 1.0f)
            m_lblSupportMoney.GetComponent<UIDirection>().Clear();
    }
}
