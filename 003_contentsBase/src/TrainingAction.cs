/*
 * Plays back a batch of training results one player at a time in an NGUI scroll list, and can also
 * list trained players filtered by position. SetScroll matches each result in TrainingMgr against
 * TrainingMgr's player list and builds one hidden row per match. It fills three parallel lists
 * (player info, starting stamina, stamina used) and adds each ability gain to the shared player
 * objects. Each frame, Update calls SetBarValue, which runs a per-player timer that animates the
 * training and stamina bars, then reveals that player's row, fills the main card through
 * SetMainPlayer and scrolls with SetSpringPanel. While m_bActionCheck is true, position filtering
 * and the add-coach request are blocked.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using utilCommon;
using netCommon;
using System;

/// <summary>
/// Holds the row template, the main player card and the bars, plus the per-row state that SetScroll
/// builds and SetBarValue consumes in index order.
/// </summary>
public class TrainingAction : MonoBehaviour
{
    //------------------------------screen item
    public SimpleInfo m_pPlayCard;
    /// <summary>
    /// Root of the large card shown for the player being revealed; kept hidden until SetMainPlayer
    /// runs for the first row.
    /// </summary>
    public GameObject m_goPlayCard;
    /// <summary>
    /// Ability slots on the main card; slot j shows the player's j-th training result, so a result
    /// list longer than this array cannot be shown.
    /// </summary>
    public TrainingAbility[] m_pAbility;
    /// <summary>
    /// Position tab buttons; index i is highlighted when SelectPosition is called with i, so their
    /// order follows the PALYERLISTTYPE values.
    /// </summary>
    public TrainingPositionActionSelect[] m_pPositionSelect;

    public UIGrid m_gd;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    /// <summary>
    /// Row template cloned under m_gd for every list entry; it is switched on only while cloning so
    /// the clones start active, then switched off again.
    /// </summary>
    public UIDragPanelContents m_dbcScrollItem;
    /// <summary>
    /// Live rows, in the same order as m_ltTrainingInfo when filled by SetScroll; null after
    /// ClearScroll.
    /// </summary>
    private List<TrainingActionPlayerItem> m_pScrollItem;

    public UISprite m_sprCenterBG;

    public UILabel m_lblTrainingType;
    public UISprite m_sprTrainingType;

    public UISprite m_sprTrainingBar;
    public UISprite m_sprTrainingBarBG;

    public UISprite m_sprStaminaBar;
    public UISprite m_sprStaminaBarBG;

    /// <summary>
    /// Shown on the main card when the current player's result type is injury, too little
    /// experience level or too little stamina.
    /// </summary>
    public UISprite m_sprNotTrainingAction;
    /// <summary>
    /// Shown on the main card when the current player has no ability results.
    /// </summary>
    public UILabel m_ulNotUpgrade;

    //---------------------------------
    public GameObject m_goScene;
    //---------------------------------
    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;

    //--------------------------
    public List<contentsBase.T_stPlayerInfo> m_ltTrainingInfo = new List<T_stPlayerInfo>();

    /// <summary>
    /// Starting stamina per row, read before the player's stamina is overwritten; SetBarValue
    /// treats it as a percentage (value times 0.01).
    /// </summary>
    private List<byte> m_ltStamina = new List<byte>();
    /// <summary>
    /// Stamina spent per row as sent in the result, also scaled by 0.01, so 20 drains a fifth of
    /// the stamina bar over one reveal.
    /// </summary>
    private List<byte> m_ltUseStamina = new List<byte>();

    /// <summary>
    /// Seconds each player's reveal lasts; the bars reach their end values when m_fElapsedTime
    /// equals this.
    /// </summary>
    private float m_fLimitTime = 1.0f;

    /// <summary>
    /// Current position filter used by SelectctPostionSetScroll; set only through SelectPosition.
    /// </summary>
    PALYERLISTTYPE m_ePlayerListType;
	/// <summary>
	/// Values match the indexes of m_pPositionSelect; ALL shows every matched result, the others
	/// keep one best-position category each.
	/// </summary>
	public enum PALYERLISTTYPE
	{
		ALL = 0,
        FW = 1,
        MF = 2,
        DF = 3,
        GK = 4,
	}


    /// <summary>
    /// True from SetScroll until the last row has been revealed; SelectPosition returns early and
    /// OnAgain does nothing while it is set.
    /// </summary>
    public bool m_bActionCheck;

    /// <summary>
    /// Once set, SetBarValue pins the timer at the limit each frame, so the remaining rows appear
    /// on consecutive frames.
    /// </summary>
    public bool m_flagSkip;

    /// <summary>
    /// Time spent on the current reveal; reset to zero when SetScroll starts and after each
    /// revealed row unless skipping.
    /// </summary>
    private float m_fElapsedTime;
    /// <summary>
    /// Index of the next row to reveal; the reveal is finished when it equals
    /// m_ltTrainingInfo.Count.
    /// </summary>
    private int m_nTrainingProductionCount;



	/// <summary>
	/// Hides the template and the main card so nothing stale shows before the first SetScroll.
	/// </summary>
	void Awake()
	{
        m_dbcScrollItem.gameObject.SetActive(false);
        m_goPlayCard.SetActive(false);
	}

	// Use this for initialization
	void Start () 
    {
        // Starts with skip off so the first reveal runs at normal speed.
        m_flagSkip = false;
	}
	
	// Update is called once per frame
	void Update (){
        // The reveal is driven entirely from here, so it advances one step per frame and stops
        // when the component is disabled.
        SetBarValue();
	}

    /// <summary>
    /// Skip handler: it only works during a reveal. It springs the list to the last row, then lets
    /// SetBarValue reveal the rest on consecutive frames.
    /// </summary>
    public void OnSkip()
    {
        // Outside a reveal there is nothing to skip, so the flag is left unchanged.
        if (m_bActionCheck)
        {
            ResetScroll();
            m_flagSkip = true;
        }
    }

    /// <summary>
    /// Requests another training round through the scene UI, but only after the current reveal has
    /// finished.
    /// </summary>
    public void OnAgain()
    {
        appLog.Log("OnAgain : " + m_bActionCheck);
        if (!m_bActionCheck)
        {
            m_goScene.GetComponent<RenewalTrainingUI>().SendPacket_AddCoach();
        }
    }

    /// <summary>
    /// Starts a reveal: it rebuilds the rows from TrainingMgr's results, applies each ability gain
    /// to the players and resets the timer, so SetBarValue begins at row 0. Rows are created hidden
    /// and SetBarValue shows them one by one. Call it only after TrainingMgr holds both the results
    /// and the player list.
    /// </summary>
    public void SetScroll()
    {
        // Runs before m_bActionCheck is set, so the ALL tab is highlighted and the old list
        // cleared only when no reveal is already running; with true as the second argument no
        // filtered rows are built.
        SelectPosition(0, true);

        appLog.Log("TrainingAction SetScroll");
        // From here until the last row is revealed, SelectPosition and OnAgain are blocked.
        m_bActionCheck = true;

        // Switching the panel object off and on re-runs its enable handlers before the rows are
        // rebuilt.
        m_pnlScroll.gameObject.SetActive(false);
        m_pnlScroll.gameObject.SetActive(true);

        // Both the rows and the three parallel lists are emptied, so indexes restart at zero for
        // this reveal.
        ClearScroll();
        ClearInfo();

        // The main card stays hidden until SetMainPlayer shows the first revealed player.
        m_goPlayCard.SetActive(false);

        // Activated so that the clones made from it start active.
        m_dbcScrollItem.gameObject.SetActive(true);

        m_pScrollItem = new List<TrainingActionPlayerItem>();

        for (int i = 0; i < m_pAbility.Length; i++)
        {
            // Clears the main card's ability slots left from the previous reveal.
            m_pAbility[i].gameObject.SetActive(false);
        }

        List<T_stPlayerTrainingResult> ltTrainingResult = new List<T_stPlayerTrainingResult>();

        // Only results whose player is in m_listPlayers are kept. Results for unknown serials are
        // dropped, so later indexes into ltTrainingResult and m_ltTrainingInfo line up with each other.
        for (int i = 0; i < TrainingMgr.Instance.m_vecTrainingResult.Count; i++)
        {
            for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
            {
                if (TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                {
                    ltTrainingResult.Add(TrainingMgr.Instance.m_vecTrainingResult[i]);
                    break;
                }
            }
        }

        for (int i = 0; i < ltTrainingResult.Count; i++)
        {
            // Adds a clone of the template under the grid; the row's index in m_pScrollItem equals
            // i, matching ltTrainingResult and m_ltTrainingInfo.
            m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<TrainingActionPlayerItem>());
            m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
            // Zero-padded names keep text order equal to index order, e.g. item_0007 sorts before
            // item_0012.
            m_pScrollItem[i].name = string.Format("item_{0:D4}", i);
            m_pScrollItem[i].m_goSkillLine.SetActive(false);
            m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(false);
            // The "no upgrade" label starts visible and is hidden again by the result loop below
            // as soon as the player has one ability result.
            m_pScrollItem[i].m_ulNotUpgrade.gameObject.SetActive(true);

            for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
            {
                if (ltTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                {
                    appLog.Log("TrainingAction SetScroll : " + TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_strPlayerName + " m_fAvgAbility : " + TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_fAvgAbility);
                    
                    // First draw of the card with the values from before the gains; it is redrawn
                    // after each gain below.
                    m_pScrollItem[i].m_pPlayCard.SetData(TrainingMgr.Instance.m_listPlayers[j], true);

                    m_pScrollItem[i].m_lblPlayerName.text = TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_strPlayerName;
                    m_pScrollItem[i].m_pAverageStar10.SetTotalAverage(PlayerFunction.GetPlayerGrade(TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_fAvgAbility),false);
                    // Keeps the player object itself, so later changes through m_ltTrainingInfo[i]
                    // show up in TrainingMgr's list too.
                    m_ltTrainingInfo.Add(TrainingMgr.Instance.m_listPlayers[j]);

                    // Read before the stamina is overwritten below, so this is the value the
                    // stamina bar starts from.
                    byte playerStamina = UIDefineInfo.GetPlayerStamina(TrainingMgr.Instance.m_listPlayers[j]);

                    m_ltStamina.Add(playerStamina);

                    // Stores the post-training stamina from the result on the shared player
                    // object.
                    TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_byStamina = ltTrainingResult[i].m_byStamina;

                    byte minStamina = UIDefineInfo.GetMiniumStamina(contentsBase.ePlayerTrainigType.ePlayerTraining_Att);

                    if (TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_byStamina < 0) TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_byStamina = 0;

                    // Fetches the main data table, which holds the server time used to stamp when
                    // stamina was last updated.
                    appCommon.appDataMain dataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

                    // Without the main table the previous update time is kept.
                    if (dataMain != null)
                    {
                        TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = dataMain.GetServerMinidate();
                    }

                    byte nUseStamina = ltTrainingResult[i].m_useStamina;
                    // Added in the same order as m_ltStamina, so both lists index by row.
                    m_ltUseStamina.Add(nUseStamina);

                    // The result type is read from m_vecTrainingResult[i], but i indexes the
                    // filtered ltTrainingResult. The two match only while no results were dropped by the
                    // filter at 140.
                    if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_Success)
                    {
                        appLog.LogWarning("이름 : " + m_pScrollItem[i].m_pPlayCard.comYearName.text + " 훈련성공");

                        m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(false);
                    }
                    else if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_Injury ||
                        TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_Already_Injuried)
                    {
                        appLog.LogWarning("이름 : " + m_pScrollItem[i].m_pPlayCard.comYearName.text + " 부상을 당해서 빼준다");

                        m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(true);
                        m_pScrollItem[i].m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_injury";
                    }
                    else if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_ShortExpLevel)
                    {
                        appLog.Log("이름 : " + m_pScrollItem[i].m_pPlayCard.comYearName.text + " 훈련레벨이 만땅, 빼준다");

                        m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(true);
                        m_pScrollItem[i].m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_exp";
                    }
                    else if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_ShortStamina)
                    {
                        appLog.Log("이름 : " + m_pScrollItem[i].m_pPlayCard.comYearName.text + "체력 부족, 빼준다");

                        m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(true);
                        m_pScrollItem[i].m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
                    }

                    // Only the first player entry with this serial is used, so each row adds
                    // exactly one entry to m_ltTrainingInfo and the lists stay aligned.
                    break;
                }
            }
            appLog.Log(ltTrainingResult[i].m_vecTrainingResult.Length() + " " + TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType);

            // One pass per ability result; result j uses the row's ability slot j, so the result
            // count must fit in the row's m_pAbility array.
            for (int j = 0; j < ltTrainingResult[i].m_vecTrainingResult.Length(); j++)
            {
                m_pScrollItem[i].m_pAbility[j].gameObject.SetActive(true);
                m_pScrollItem[i].m_pAbility[j].m_lblTitle.text = GetStringAbility((ltTrainingResult[i].m_vecTrainingResult[j] as T_stTrainingResult).m_eAbilPlayer);

                // At least one result exists, so the "no upgrade" label is hidden.
                m_pScrollItem[i].m_ulNotUpgrade.gameObject.SetActive(false);

                //훈련결과마다 보여주는 포인트가 다르기 때문에 체크 이제 나옴
                if ((ltTrainingResult[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 1)
                {
                    m_pScrollItem[i].m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_1";
                }
                else if ((ltTrainingResult[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 2)
                {
                    m_pScrollItem[i].m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_2";
                }
                else if ((ltTrainingResult[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 3)
                {
                    m_pScrollItem[i].m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_3";
                }

                appLog.LogWarning(TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType);
                
                // Adds the gain to the player's ability field and shows the new value, e.g. a
                // stored 60 with an increase of 2 shows 62.
                m_pScrollItem[i].m_pAbility[j].m_lblValue.text = SetAbilityData(ref m_ltTrainingInfo[i].m_stAbility, (ltTrainingResult[i].m_vecTrainingResult[j] as T_stTrainingResult).m_eAbilPlayer, (ltTrainingResult[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint).ToString();

                // After each gain, the average ability, price, card and stars are recalculated
                // from the updated abilities, so after the last result they reflect every gain.
                for (int k = 0; k < TrainingMgr.Instance.m_listPlayers.Count; k++)
                {
                    if (m_ltTrainingInfo[i].m_stPlayerInfoBasic.m_serialPlayer == TrainingMgr.Instance.m_listPlayers[k].m_stPlayerInfoBasic.m_serialPlayer)
                    {
                        UIDefineInfo.PositionType eBestPosition = UIDefineInfo.ConvertBestPosition(TrainingMgr.Instance.m_listPlayers[k]);
                        //------------------------------------------------------------------------
                        bool flagGk = false;
                        // Goalkeepers get a different average, chosen by whether their best
                        // position converts to GK.
                        flagGk = eBestPosition == UIDefineInfo.PositionType.GK;

                        TrainingMgr.Instance.m_listPlayers[k].m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility(TrainingMgr.Instance.m_listPlayers[k].m_stAbility, flagGk);

                        appLog.LogError(TrainingMgr.Instance.m_listPlayers[k].m_stPlayerInfoBasic.m_strPlayerName + " " + TrainingMgr.Instance.m_listPlayers[k].m_stPlayerInfoBasic.m_fAvgAbility);
                        //------------------------------------------------------------------------
                        m_ltTrainingInfo[i].m_nPrice = PlayerFunction.GetPlayerPrice(TrainingMgr.Instance.m_listPlayers[k]);
                        TrainingMgr.Instance.m_listPlayers[k].m_nPrice = m_ltTrainingInfo[i].m_nPrice;
                        m_pScrollItem[i].m_pPlayCard.SetData(TrainingMgr.Instance.m_listPlayers[k], true);

                        m_pScrollItem[i].m_lblPlayerName.text = TrainingMgr.Instance.m_listPlayers[k].m_stPlayerInfoBasic.m_strPlayerName;
                        m_pScrollItem[i].m_pAverageStar10.SetTotalAverage(PlayerFunction.GetPlayerGrade(TrainingMgr.Instance.m_listPlayers[k].m_stPlayerInfoBasic.m_fAvgAbility),false);
                    }
                }

            }

            // The skill line stays hidden unless one of the additional points below is a skill.
            m_pScrollItem[i].m_goSkillLine.SetActive(false);

            if (ltTrainingResult[i].m_vecTrainingAdditionalPoint != null && 0 < ltTrainingResult[i].m_vecTrainingAdditionalPoint.Length())
            {
                for (int j = 0; j < ltTrainingResult[i].m_vecTrainingAdditionalPoint.Length(); j++)
                {
                    T_stTrainingAdditionalPoint tp = ltTrainingResult[i].m_vecTrainingAdditionalPoint[j] as T_stTrainingAdditionalPoint;

                    // Null or non-matching entries in the additional-point vector are skipped.
                    if (tp == null) continue;

                    if (tp.m_eTrainingResultAdditionalType == contentsBase.eTrainingResultAdditionalType.eTrainingResultAdditionalType_Skill)
                    {
                        m_pScrollItem[i].m_goSkillLine.SetActive(true);
                    }
                }
            }

            // Each row stays hidden until SetBarValue reaches its index.
            m_pScrollItem[i].gameObject.SetActive(false);
        }

        // The template is switched off again so it never shows in the list.
        m_dbcScrollItem.gameObject.SetActive(false);
        
        // Lays out the grid with the new rows.
        m_gd.Reposition();

        // The timer and the reveal index are reset so SetBarValue starts with row 0 on the next
        // frame.
        m_fElapsedTime = 0;
        m_nTrainingProductionCount = 0;
    }

    /// <summary>
    /// Rebuilds the list for the current m_ePlayerListType. Each result is kept when its player
    /// passes the filter. With flagSetScroll true the list is only cleared and no rows are built,
    /// which SetScroll relies on before creating its own rows.
    /// </summary>
    public void SelectctPostionSetScroll(bool flagSetScroll)
    {
        m_pnlScroll.gameObject.SetActive(false);
        m_pnlScroll.gameObject.SetActive(true);
        appLog.Log("TrainingAction::SetScroll()");
        ClearScroll();

        ClearInfo();

        m_dbcScrollItem.gameObject.SetActive(true);

        // Collects the results that pass the filter, in TrainingMgr's order.
        List<T_stPlayerTrainingResult> ltTrainingInfo = new List<contentsBase.T_stPlayerTrainingResult>();

        for (int i = 0; i < TrainingMgr.Instance.m_vecTrainingResult.Count; i++)
        {
            switch (m_ePlayerListType)
            {
                case PALYERLISTTYPE.ALL:
                    // With no break, a result is added once for every player entry that shares its
                    // serial.
                    for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                    {
                        if (TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                        {
                            ltTrainingInfo.Add(TrainingMgr.Instance.m_vecTrainingResult[i]);
                        }
                    }
                    break;
                case PALYERLISTTYPE.FW:
                    for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                    {
                        if (TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                        {
                            // The filter tests the category of the best position taken from the
                            // player's position data: FW keeps ST, MF keeps MC, DF keeps DC and GK
                            // keeps GK.
                            UIDefineInfo.PositionType bestPos = UIDefineInfo.ConvertBestPosition(TrainingMgr.Instance.m_listPlayers[j].m_stPosition);
                            UIDefineInfo.PositionCate poscateg = UIDefineInfo.GetPositionCategory(bestPos);
                            if (poscateg == UIDefineInfo.PositionCate.ST)
                            {
                                ltTrainingInfo.Add(TrainingMgr.Instance.m_vecTrainingResult[i]);
                            }
                        }
                    }
                    break;
                case PALYERLISTTYPE.MF:
                    for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                    {
                        if (TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                        {
                            UIDefineInfo.PositionType bestPos = UIDefineInfo.ConvertBestPosition(TrainingMgr.Instance.m_listPlayers[j].m_stPosition);
                            UIDefineInfo.PositionCate poscateg = UIDefineInfo.GetPositionCategory(bestPos);
                            if (poscateg == UIDefineInfo.PositionCate.MC)
                            {
                                ltTrainingInfo.Add(TrainingMgr.Instance.m_vecTrainingResult[i]);
                            }
                        }
                    }
                    break;
                case PALYERLISTTYPE.DF:
                    for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                    {
                        if (TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                        {
                            UIDefineInfo.PositionType bestPos = UIDefineInfo.ConvertBestPosition(TrainingMgr.Instance.m_listPlayers[j].m_stPosition);
                            UIDefineInfo.PositionCate poscateg = UIDefineInfo.GetPositionCategory(bestPos);
                            if (poscateg == UIDefineInfo.PositionCate.DC)
                            {
                                ltTrainingInfo.Add(TrainingMgr.Instance.m_vecTrainingResult[i]);
                            }
                        }
                    }
                    break;
                case PALYERLISTTYPE.GK:
                    for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                    {
                        if (TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                        {
                            appLog.LogWarning("TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer : " + TrainingMgr.Instance.m_vecTrainingResult[i].m_serialPlayer);
                            appLog.LogWarning("TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer : " + TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer);
                            UIDefineInfo.PositionType bestPos = UIDefineInfo.ConvertBestPosition(TrainingMgr.Instance.m_listPlayers[j].m_stPosition);
                            UIDefineInfo.PositionCate poscateg = UIDefineInfo.GetPositionCategory(bestPos);
                            if (poscateg == UIDefineInfo.PositionCate.GK)
                            {
                                ltTrainingInfo.Add(TrainingMgr.Instance.m_vecTrainingResult[i]);
                            }
                        }
                    }
                    break;
            }
        }
        // Rows are built only for a plain filter change, not when called from SetScroll.
        if (flagSetScroll == false)
        {
            SetLeftListData(ltTrainingInfo);
        }
        // The template is hidden again whether or not rows were built.
        m_dbcScrollItem.gameObject.SetActive(false);
        m_gd.Reposition();
    }

    

    /// <summary>
    /// Builds one visible row per filtered result and shows each ability's current value. The value
    /// passes through SetAbilityData with an increase of zero, so nothing changes. Injury is marked
    /// from m_indexInjury instead of the result type.
    /// </summary>
    private void SetLeftListData(List<T_stPlayerTrainingResult> ltTrainingInfo)
    {
        m_pScrollItem = new List<TrainingActionPlayerItem>();

        for (int i = 0; i < ltTrainingInfo.Count; i++)
        {
            // Rows are created active and stay visible; unlike SetScroll, there is no timed reveal
            // here.
            m_pScrollItem.Add(NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<TrainingActionPlayerItem>());
            m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
            m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

            for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
            {
                if (ltTrainingInfo[i].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_serialPlayer)
                {
                    m_pScrollItem[i].m_pPlayCard.SetData(TrainingMgr.Instance.m_listPlayers[j], true);

                    m_pScrollItem[i].m_lblPlayerName.text = TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_strPlayerName;
                    m_pScrollItem[i].m_pAverageStar10.SetTotalAverage(PlayerFunction.GetPlayerGrade(TrainingMgr.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_fAvgAbility),false);

                    // Adds every player entry with a matching serial, so m_ltTrainingInfo[i] lines
                    // up with row i only when each result matches exactly one player.
                    m_ltTrainingInfo.Add(TrainingMgr.Instance.m_listPlayers[j]);
                }
            }
            
                m_pScrollItem[i].m_goSkillLine.SetActive(false);
                m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(false);

                // A result with no ability entries shows the "no upgrade" label; any entry hides
                // it.
                if (ltTrainingInfo[i].m_vecTrainingResult.Length() == 0)
                {
                    m_pScrollItem[i].m_ulNotUpgrade.gameObject.SetActive(true);
                }
                else
                {
                    m_pScrollItem[i].m_ulNotUpgrade.gameObject.SetActive(false);
                }

                for (int j = 0; j < ltTrainingInfo[i].m_vecTrainingResult.Length(); j++)
                {
                    // Ability slot j of the row shows result j, the same mapping SetScroll uses.
                    m_pScrollItem[i].m_pAbility[j].gameObject.SetActive(true);
                    m_pScrollItem[i].m_pAbility[j].m_lblTitle.text = GetStringAbility((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_eAbilPlayer);

                    if ((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 1)
                    {
                        m_pScrollItem[i].m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_1";
                    }
                    else if ((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 2)
                    {
                        m_pScrollItem[i].m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_2";
                    }
                    else if ((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 3)
                    {
                        m_pScrollItem[i].m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_3";
                    }
                    // Any nonzero injury index marks the row; the icon keeps the sprite set on the
                    // template.
                    if (ltTrainingInfo[i].m_indexInjury != 0)
                    {
                        appLog.LogWarning(ltTrainingInfo[i].m_serialPlayer + "   트레이닝 액션 셀렉트포시션셋스크롤 부상 : " + ltTrainingInfo[i].m_indexInjury);
                        m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive(true);
                    }
                    // With an increase of zero, SetAbilityData only reads, so this shows the
                    // current value, e.g. a stored 62 stays 62.
                    m_pScrollItem[i].m_pAbility[j].m_lblValue.text = SetAbilityData(ref m_ltTrainingInfo[i].m_stAbility, (ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_eAbilPlayer,0).ToString();
                }
        }
    }

    /// <summary>
    /// Destroys every row object, walking from the end so removal does not shift indexes still to
    /// be visited. It then drops the list, and GetScrollItemCount reports 0 until rows are rebuilt.
    /// </summary>
    public void ClearScroll()
    {
        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            for (int i = m_pScrollItem.Count - 1; i >= 0; i--)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }

            m_pScrollItem.Clear();
        }

        // Set to null even when the list was already empty, so callers must check it for null.
        m_pScrollItem = null;
    }

    /// <summary>
    /// Restores the drag panel position and the scroll clip range from the stored vectors.
    /// </summary>
    private void ResetScrollPos()
    {
        appLog.Log("TrainingAction::ResetScrollPos()");

        m_dbpScroll.transform.localPosition = m_vScrollInitPos;

        m_pnlScroll.clipRange = m_vScrollClipPos;
    }

    /// <summary>
    /// Returns 0 when the list has been cleared to null, otherwise the number of rows built, hidden
    /// ones included.
    /// </summary>
    public int GetScrollItemCount()
    {
        if (m_pScrollItem == null) return 0;

        return m_pScrollItem.Count;
    }

    /// <summary>
    /// Only logs the value it receives.
    /// </summary>
    private void ClickTrainingType(int nValue)
    {
        appLog.Log("TrainingAction::ClickTrainingType()          nValue : " + nValue);
    }

    /// <summary>
    /// Tab click handler: applies the filter, then springs the scroll panel back to its origin so
    /// the new list starts at the top.
    /// </summary>
    private void SelectPositionFromClick(int nValue)
    {
        SelectPosition(nValue);
        SpringPanel sp = m_pnlScroll.GetComponent<SpringPanel>();
        // Without a SpringPanel on the scroll panel, the list stays where it was.
        if (sp != null)
        {
            sp.target = new Vector3(0, 0, 0);
            sp.enabled = true;
        }
    }

    /// <summary>
    /// Switches the position filter, highlights the matching tab and rebuilds the list. It does
    /// nothing while a reveal runs, so the reveal's rows and indexes are never replaced mid-way.
    /// </summary>
    private void SelectPosition(int nValue, bool flagSetScroll = false)
    {
        appLog.Log("TrainingAction::SelectPosition           nValue : " + nValue);

        if (m_bActionCheck == true) return;

        // The raw value is cast without a range check; values outside 0 to 4 highlight no tab and
        // match no filter case, so no rows are built.
        m_ePlayerListType = (PALYERLISTTYPE)nValue;
        for (int i = 0; i < m_pPositionSelect.Length; i++)
        {
            if (nValue == i)
            {
                m_pPositionSelect[i].SetBGImage(true);
            }
            else
            {
                m_pPositionSelect[i].SetBGImage(false);
            }
        }

        SelectctPostionSetScroll(flagSetScroll);
    }

    /// <summary>
    /// Sets the training-type label and icon for one type, then places the icon to the left of the
    /// label text. A type not in the switch leaves both strings empty.
    /// </summary>
    public void SetTrainingActionType(contentsBase.ePlayerTrainigType ePTT)
    {
        string strLstName = string.Empty;
        string stPicName = string.Empty;

        switch (ePTT)
        {
            case ePlayerTrainigType.ePlayerTraining_Att:
                strLstName = "$KeyString:UI_training_menu_27";
                stPicName = "Training_Select_Icon_ATK";
                break;
            case ePlayerTrainigType.ePlayerTraining_Def:
                strLstName = "$KeyString:UI_training_menu_28";
                stPicName = "Training_Select_Icon_DEF";
                break;
            case ePlayerTrainigType.ePlayerTraining_Phy:
                strLstName = "$KeyString:UI_training_menu_29";
                stPicName = "Training_Select_Icon_PHY";
                break;
            case ePlayerTrainigType.ePlayerTraining_Men:
                strLstName = "$KeyString:UI_training_menu_30";
                stPicName = "Training_Select_Icon_MEN";
                break;
            case ePlayerTrainigType.ePlayerTraining_GK:
                strLstName = "$KeyString:UI_training_menu_31";
                stPicName = "Training_Select_Icon_GK";
                break;
        }

        m_lblTrainingType.text = strLstName;

        // The label's relative size times its x scale gives its on-screen text width.
        Vector2 size = m_lblTrainingType.relativeSize;
        int fontSize = m_lblTrainingType.font.size;

        float fTextWidth = size.x * m_lblTrainingType.transform.localScale.x;
        
        m_sprTrainingType.spriteName = stPicName;
        // The icon's x becomes the label x minus the text width minus the icon's own x scale, e.g.
        // 200 - 120 - 40 = 40.
        m_sprTrainingType.transform.localPosition = new Vector3(m_lblTrainingType.transform.localPosition.x - (fTextWidth) - m_sprTrainingType.transform.localScale.x, m_sprTrainingType.transform.localPosition.y, m_sprTrainingType.transform.localPosition.z);
    }

    /// <summary>
    /// Runs once per frame. Outside a reveal it only sets the help type; during one it advances the
    /// timer and animates the bars for the current row. When the timer reaches m_fLimitTime it
    /// reveals the row, fills the main card, advances the index and scrolls. After the last row it
    /// clears m_bActionCheck.
    /// </summary>
    private void SetBarValue()
    {
        // Skip forces the timer to the limit each frame, so every remaining player is revealed on
        // consecutive frames. The timer is never reset while skipping because the reset after a turn
        // ends is bypassed.
        if (m_flagSkip == true)
        {
            m_fElapsedTime = 1;
        }

        // Outside a reveal, this screen's help type is restored if another screen changed it.
        if (m_bActionCheck == false)
        {
            if (UITopStateIcon.UIHelpType != appMgr.eUIHelpType.Help_TrainingAction)
            {
                UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TrainingAction;
            }
            return;
        }

        // Nothing to reveal, or every row already shown: the bars keep their last values.
        if (m_ltTrainingInfo.Count == 0) return;
        if (m_nTrainingProductionCount >= m_ltTrainingInfo.Count) return;

        // While skipping, the timer is pinned to 1 above and then advanced, so it is already at or
        // past the limit here.
        m_fElapsedTime += Time.deltaTime;

        // Bytes are read as percentages, e.g. a stamina of 80 gives 0.8 on the bar.
        float fTrainingStamina = m_ltStamina[m_nTrainingProductionCount] * 0.01f;
        float fUseStamina = m_ltUseStamina[m_nTrainingProductionCount] * 0.01f;
        // Drains the used stamina linearly over the reveal, e.g. start 80 and use 20 give 0.8 -
        // 0.2 * 0.5 = 0.7 halfway through a one-second reveal.
        float fResultStamina = fTrainingStamina - (fUseStamina * (m_fElapsedTime / m_fLimitTime));

        float fBarAmount = (m_fElapsedTime / m_fLimitTime);

        // The training bar moves over its upper half only, e.g. 0.5 at the start, 0.75 halfway and
        // 1.0 at the limit.
        m_sprTrainingBar.fillAmount = fBarAmount / 2.0f + 0.5f;
        m_sprStaminaBar.fillAmount = fResultStamina;

        // Each of the five per-type lists is checked in turn; every match calls
        // SetTrainingActionType, so when a player is in several lists the last match (physical)
        // decides the label.
        for (int i = 0; i < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count; i++)
        {
            if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck[i].m_serialPlayer == m_ltTrainingInfo[m_nTrainingProductionCount].m_stPlayerInfoBasic.m_serialPlayer)
            {
                SetTrainingActionType(ePlayerTrainigType.ePlayerTraining_Att);
            }
        }

        for (int i = 0; i < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count; i++)
        {
            if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence[i].m_serialPlayer == m_ltTrainingInfo[m_nTrainingProductionCount].m_stPlayerInfoBasic.m_serialPlayer)
            {
                SetTrainingActionType(ePlayerTrainigType.ePlayerTraining_Def);
            }
        }

        for (int i = 0; i < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count; i++)
        {
            if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill[i].m_serialPlayer == m_ltTrainingInfo[m_nTrainingProductionCount].m_stPlayerInfoBasic.m_serialPlayer)
            {
                SetTrainingActionType(ePlayerTrainigType.ePlayerTraining_GK);
            }
        }

        for (int i = 0; i < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count; i++)
        {
            if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental[i].m_serialPlayer == m_ltTrainingInfo[m_nTrainingProductionCount].m_stPlayerInfoBasic.m_serialPlayer)
            {
                SetTrainingActionType(ePlayerTrainigType.ePlayerTraining_Men);
            }
        }

        for (int i = 0; i < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count; i++)
        {
            if (m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical[i].m_serialPlayer == m_ltTrainingInfo[m_nTrainingProductionCount].m_stPlayerInfoBasic.m_serialPlayer)
            {
                SetTrainingActionType(ePlayerTrainigType.ePlayerTraining_Phy);
            }
        }

        // Timer finished: the current row becomes visible and the grid is laid out again so it
        // takes its place.
        if (m_fElapsedTime >= m_fLimitTime)
        {
            m_pScrollItem[m_nTrainingProductionCount].gameObject.SetActive(true);
            m_gd.Reposition();
            SetMainPlayer(m_nTrainingProductionCount);
            // Advanced before scrolling, so SetSpringPanel, which subtracts one, targets the row
            // just revealed.
            m_nTrainingProductionCount++;
            if (!m_flagSkip)
            {
                SetSpringPanel(m_nTrainingProductionCount);
                // The timer restarts only if more rows remain; after the last one it stays at the
                // limit.
                if (m_nTrainingProductionCount < m_ltTrainingInfo.Count) m_fElapsedTime = 0.0f;
            }
            // Ends the reveal; from now on the tabs and OnAgain respond again.
            if (m_nTrainingProductionCount == m_ltTrainingInfo.Count)
            {
                m_bActionCheck = false;
            }
        }
    }

    /// <summary>
    /// Springs the list so that the last row is at the target; SetSpringPanel subtracts one from
    /// the count, e.g. 5 rows target row index 4.
    /// </summary>
    public void ResetScroll()
    {
        SetSpringPanel(m_ltTrainingInfo.Count);
    }

    /// <summary>
    /// Maps an ability to its localisation key string; AB_START maps to the same key group as the
    /// pass ability stored in ab_att_Pass. Unmapped values return an empty string.
    /// </summary>
    public string GetStringAbility(contentsBase.eAbilPlayer eAbil)
    {
        switch (eAbil)
        {
            case contentsBase.eAbilPlayer.AB_START:
                return "$KeyString:UI_PlayerInformation_ab_7";
            case contentsBase.eAbilPlayer.AB_ATT_CROSS:
                return "$KeyString:UI_PlayerInformation_ab_8";
            case contentsBase.eAbilPlayer.AB_ATT_SHOOT:
                return "$KeyString:UI_PlayerInformation_ab_9";
            case contentsBase.eAbilPlayer.AB_ATT_OFFTHEBALL:
                return "$KeyString:UI_PlayerInformation_ab_10";
            case contentsBase.eAbilPlayer.AB_ATT_DRIBBLE:
                return "$KeyString:UI_PlayerInformation_ab_11";
            case contentsBase.eAbilPlayer.AB_ATT_TOUCH:
                return "$KeyString:UI_PlayerInformation_ab_12";
            case contentsBase.eAbilPlayer.AB_DEF_PRESSURE:
                return "$KeyString:UI_PlayerInformation_ab_13";
            case contentsBase.eAbilPlayer.AB_DEF_MARKING:
                return "$KeyString:UI_PlayerInformation_ab_14";
            case contentsBase.eAbilPlayer.AB_DEF_POSITIONING:
                return "$KeyString:UI_PlayerInformation_ab_15";
            case contentsBase.eAbilPlayer.AB_DEF_TACKLE:
                return "$KeyString:UI_PlayerInformation_ab_16";
            case contentsBase.eAbilPlayer.AB_DEF_INTERCEPT:
                return "$KeyString:UI_PlayerInformation_ab_17";
            case contentsBase.eAbilPlayer.AB_DEF_CONCENTRATION:
                return "$KeyString:UI_PlayerInformation_ab_18";
            case contentsBase.eAbilPlayer.AB_PHY_SPEED:
                return "$KeyString:UI_PlayerInformation_ab_19";
            case contentsBase.eAbilPlayer.AB_PHY_ACCEL:
                return "$KeyString:UI_PlayerInformation_ab_20";
            case contentsBase.eAbilPlayer.AB_PHY_AGILITY:
                return "$KeyString:UI_PlayerInformation_ab_21";
            case contentsBase.eAbilPlayer.AB_PHY_BALANCE:
                return "$KeyString:UI_PlayerInformation_ab_22";
            case contentsBase.eAbilPlayer.AB_PHY_STAMINA:
                return "$KeyString:UI_PlayerInformation_ab_23";
            case contentsBase.eAbilPlayer.AB_PHY_JUMP:
                return "$KeyString:UI_PlayerInformation_ab_24";
            case contentsBase.eAbilPlayer.AB_MEN_CREATIVITY:
                return "$KeyString:UI_PlayerInformation_ab_25";
            case contentsBase.eAbilPlayer.AB_MEN_VISION:
                return "$KeyString:UI_PlayerInformation_ab_26";
            case contentsBase.eAbilPlayer.AB_MEN_DETERMINATION:
                return "$KeyString:UI_PlayerInformation_ab_27";
            case contentsBase.eAbilPlayer.AB_MEN_DECISION:
                return "$KeyString:UI_PlayerInformation_ab_28";
            case contentsBase.eAbilPlayer.AB_MEN_AGGRESSIVE:
                return "$KeyString:UI_PlayerInformation_ab_29";
            case contentsBase.eAbilPlayer.AB_MEN_INFLUENCE:
                return "$KeyString:UI_PlayerInformation_ab_30";
            case contentsBase.eAbilPlayer.AB_GK_REFLEX:
                return "$KeyString:UI_PlayerInformation_ab_31";
            case contentsBase.eAbilPlayer.AB_GK_COMMAND:
                return "$KeyString:UI_PlayerInformation_ab_32";
            case contentsBase.eAbilPlayer.AB_GK_GOALKICK:
                return "$KeyString:UI_PlayerInformation_ab_33";
            case contentsBase.eAbilPlayer.AB_GK_ONEONONE:
                return "$KeyString:UI_PlayerInformation_ab_34";
            case contentsBase.eAbilPlayer.AB_GK_HANDLING:
                return "$KeyString:UI_PlayerInformation_ab_35";
            case contentsBase.eAbilPlayer.AB_GK_ARIALABILITY:
                return "$KeyString:UI_PlayerInformation_ab_36";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Adds iIncreasePoint to the ability field chosen by eAbil and returns the new value. The
    /// field is changed through ref, so the caller's player data changes. Byte addition wraps in an
    /// unchecked context, e.g. 254 plus 3 gives 1. An unmapped ability changes nothing and returns
    /// 0.
    /// </summary>
    public byte SetAbilityData(ref contentsBase.T_stPlayerAbility stAbil, contentsBase.eAbilPlayer eAbil, byte iIncreasePoint)
    {
        byte bt = 0;

        switch (eAbil)
        {
            // AB_START maps to the pass field, matching GetAbilityPoint and GetStringAbility.
            case contentsBase.eAbilPlayer.AB_START:
                stAbil.ab_att_Pass += iIncreasePoint;
                bt = stAbil.ab_att_Pass;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_CROSS:
                stAbil.ab_att_Cross += iIncreasePoint;
                bt = stAbil.ab_att_Cross;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_SHOOT:
                stAbil.ab_att_Shoot += iIncreasePoint;
                bt = stAbil.ab_att_Shoot;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_OFFTHEBALL:
                stAbil.ab_att_OffTheBall += iIncreasePoint;
                bt = stAbil.ab_att_OffTheBall;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_DRIBBLE:
                stAbil.ab_att_Dribble += iIncreasePoint;
                bt = stAbil.ab_att_Dribble;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_TOUCH:
                stAbil.ab_att_Touch += iIncreasePoint;
                bt = stAbil.ab_att_Touch;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_PRESSURE:
                stAbil.ab_def_Pressure += iIncreasePoint;
                bt = stAbil.ab_def_Pressure;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_MARKING:
                stAbil.ab_def_Marking += iIncreasePoint;
                bt = stAbil.ab_def_Marking;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_POSITIONING:
                stAbil.ab_def_Positioning += iIncreasePoint;
                bt = stAbil.ab_def_Positioning;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_TACKLE:
                stAbil.ab_def_Tackle += iIncreasePoint;
                bt = stAbil.ab_def_Tackle;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_INTERCEPT:
                stAbil.ab_def_Intercept += iIncreasePoint;
                bt = stAbil.ab_def_Intercept;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_CONCENTRATION:
                stAbil.ab_def_Concentration += iIncreasePoint;
                bt = stAbil.ab_def_Concentration;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_SPEED:
                stAbil.ab_phy_Speed += iIncreasePoint;
                bt = stAbil.ab_phy_Speed;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_ACCEL:
                stAbil.ab_phy_Accel += iIncreasePoint;
                bt = stAbil.ab_phy_Accel;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_AGILITY:
                stAbil.ab_phy_Agility += iIncreasePoint;
                bt = stAbil.ab_phy_Agility;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_BALANCE:
                stAbil.ab_phy_Balance += iIncreasePoint;
                bt = stAbil.ab_phy_Balance;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_STAMINA:
                stAbil.ab_phy_Stamina += iIncreasePoint;
                bt = stAbil.ab_phy_Stamina;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_JUMP:
                stAbil.ab_phy_Jump += iIncreasePoint;
                bt = stAbil.ab_phy_Jump;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_CREATIVITY:
                stAbil.ab_men_Creativity += iIncreasePoint;
                bt = stAbil.ab_men_Creativity;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_VISION:
                stAbil.ab_men_Vision += iIncreasePoint;
                bt = stAbil.ab_men_Vision;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_DETERMINATION:
                stAbil.ab_men_Determination += iIncreasePoint;
                bt = stAbil.ab_men_Determination;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_DECISION:
                stAbil.ab_men_Decision += iIncreasePoint;
                bt = stAbil.ab_men_Decision;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_AGGRESSIVE:
                stAbil.ab_men_Aggressive += iIncreasePoint;
                bt = stAbil.ab_men_Aggressive;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_INFLUENCE:
                stAbil.ab_men_Influence += iIncreasePoint;
                bt = stAbil.ab_men_Influence;
                break;
            case contentsBase.eAbilPlayer.AB_GK_REFLEX:
                stAbil.ab_gk_Reflex += iIncreasePoint;
                bt = stAbil.ab_gk_Reflex;
                break;
            case contentsBase.eAbilPlayer.AB_GK_COMMAND:
                stAbil.ab_gk_Command += iIncreasePoint;
                bt = stAbil.ab_gk_Command;
                break;
            case contentsBase.eAbilPlayer.AB_GK_GOALKICK:
                stAbil.ab_gk_GoalKick += iIncreasePoint;
                bt = stAbil.ab_gk_GoalKick;
                break;
            case contentsBase.eAbilPlayer.AB_GK_ONEONONE:
                stAbil.ab_gk_OneOnOne += iIncreasePoint;
                bt = stAbil.ab_gk_OneOnOne;
                break;
            case contentsBase.eAbilPlayer.AB_GK_HANDLING:
                stAbil.ab_gk_Handling += iIncreasePoint;
                bt = stAbil.ab_gk_Handling;
                break;
            case contentsBase.eAbilPlayer.AB_GK_ARIALABILITY:
                stAbil.ab_gk_ArialAbility += iIncreasePoint;
                bt = stAbil.ab_gk_ArialAbility;
                break;
        }

        appLog.Log("^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^  SetAbilityData stAbil : " + stAbil + " bt : " + bt + " iIncreasePoint : " + iIncreasePoint + " eAbil : " + eAbil);

        return bt;
    }

    /// <summary>
    /// Reads the ability field chosen by eAbil with the same mapping as SetAbilityData but changes
    /// nothing; it returns 0 for an unmapped ability.
    /// </summary>
    public byte GetAbilityPoint(contentsBase.T_stPlayerAbility stAbil, contentsBase.eAbilPlayer eAbil)
    {
        byte bt = 0;

        switch (eAbil)
        {
            case contentsBase.eAbilPlayer.AB_START:
                bt = stAbil.ab_att_Pass;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_CROSS:
                bt = stAbil.ab_att_Cross;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_SHOOT:
                bt = stAbil.ab_att_Shoot;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_OFFTHEBALL:
                bt = stAbil.ab_att_OffTheBall;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_DRIBBLE:
                bt = stAbil.ab_att_Dribble;
                break;
            case contentsBase.eAbilPlayer.AB_ATT_TOUCH:
                bt = stAbil.ab_att_Touch;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_PRESSURE:
                bt = stAbil.ab_def_Pressure;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_MARKING:
                bt = stAbil.ab_def_Marking;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_POSITIONING:
                bt = stAbil.ab_def_Positioning;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_TACKLE:
                bt = stAbil.ab_def_Tackle;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_INTERCEPT:
                bt = stAbil.ab_def_Intercept;
                break;
            case contentsBase.eAbilPlayer.AB_DEF_CONCENTRATION:
                bt = stAbil.ab_def_Concentration;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_SPEED:
                bt = stAbil.ab_phy_Speed;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_ACCEL:
                bt = stAbil.ab_phy_Accel;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_AGILITY:
                bt = stAbil.ab_phy_Agility;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_BALANCE:
                bt = stAbil.ab_phy_Balance;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_STAMINA:
                bt = stAbil.ab_phy_Stamina;
                break;
            case contentsBase.eAbilPlayer.AB_PHY_JUMP:
                bt = stAbil.ab_phy_Jump;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_CREATIVITY:
                bt = stAbil.ab_men_Creativity;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_VISION:
                bt = stAbil.ab_men_Vision;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_DETERMINATION:
                bt = stAbil.ab_men_Determination;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_DECISION:
                bt = stAbil.ab_men_Decision;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_AGGRESSIVE:
                bt = stAbil.ab_men_Aggressive;
                break;
            case contentsBase.eAbilPlayer.AB_MEN_INFLUENCE:
                bt = stAbil.ab_men_Influence;
                break;
            case contentsBase.eAbilPlayer.AB_GK_REFLEX:
                bt = stAbil.ab_gk_Reflex;
                break;
            case contentsBase.eAbilPlayer.AB_GK_COMMAND:
                bt = stAbil.ab_gk_Command;
                break;
            case contentsBase.eAbilPlayer.AB_GK_GOALKICK:
                bt = stAbil.ab_gk_GoalKick;
                break;
            case contentsBase.eAbilPlayer.AB_GK_ONEONONE:
                bt = stAbil.ab_gk_OneOnOne;
                break;
            case contentsBase.eAbilPlayer.AB_GK_HANDLING:
                bt = stAbil.ab_gk_Handling;
                break;
            case contentsBase.eAbilPlayer.AB_GK_ARIALABILITY:
                bt = stAbil.ab_gk_ArialAbility;
                break;
        }
        return bt;
    }


    /// <summary>
    /// Shows revealed row nCount on the main card. It finds that player's first result in
    /// TrainingMgr and lists the ability values, which already include the gains SetScroll applied.
    /// It then sets the blocking icon from the result type.
    /// </summary>
    public void SetMainPlayer(int nCount)
    {
        m_goPlayCard.SetActive(true);
        // Starts with the card unmarked and every ability slot hidden, so the previous player's
        // entries never remain.
        m_sprNotTrainingAction.gameObject.SetActive(false);

        for (int i = 0; i < m_pAbility.Length; i++)
        {
            m_pAbility[i].gameObject.SetActive(false);
        }

        // Searches the full, unfiltered result list by serial instead of relying on row order.
        List<T_stPlayerTrainingResult> ltTrainingInfo = TrainingMgr.Instance.m_vecTrainingResult;

        if (m_ltTrainingInfo != null && m_ltTrainingInfo.Count > 0)
        {
            m_pPlayCard.SetData(m_ltTrainingInfo[nCount], false);

            // Stays visible unless the matched result has at least one ability entry.
            m_ulNotUpgrade.gameObject.SetActive(true);

            for (int i = 0; i < ltTrainingInfo.Count; i++)
            {
                if (m_ltTrainingInfo[nCount].m_stPlayerInfoBasic.m_serialPlayer == ltTrainingInfo[i].m_serialPlayer)
                {
                    for (int j = 0; j < ltTrainingInfo[i].m_vecTrainingResult.Length(); j++)
                    {
                        m_ulNotUpgrade.gameObject.SetActive(false);
                        m_pAbility[j].gameObject.SetActive(true);
                        m_pAbility[j].m_lblTitle.text = GetStringAbility((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_eAbilPlayer);
                        // GetAbilityPoint reads the value after SetScroll has added the gain, e.g.
                        // 60 plus 2 shows 62.
                        m_pAbility[j].m_lblValue.text = GetAbilityPoint(this.m_ltTrainingInfo[nCount].m_stAbility, (ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_eAbilPlayer).ToString();

                        if ((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 1)
                        {
                            m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_1";
                        }
                        else if ((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 2)
                        {
                            m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_2";
                        }
                        else if ((ltTrainingInfo[i].m_vecTrainingResult[j] as T_stTrainingResult).m_increasePoint == 3)
                        {
                            m_pAbility[j].m_sprStatPoint.spriteName = "Training_Icon_Growth_3";
                        }
                    }

                    // Unlike the row setup, any result type not listed here hides the blocking
                    // icon.
                    if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_Success)
                    {
                        m_sprNotTrainingAction.gameObject.SetActive(false);
                    }
                    else if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_Injury ||
                        TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_Already_Injuried)
                    {
                        m_sprNotTrainingAction.gameObject.SetActive(true);
                        m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_injury";
                    }
                    else if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_ShortExpLevel)
                    {
                        m_sprNotTrainingAction.gameObject.SetActive(true);
                        m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible_exp";
                    }
                    else if (TrainingMgr.Instance.m_vecTrainingResult[i].m_eTrainingResultType == contentsBase.eTrainingResultType.eTrainingResultType_ShortStamina)
                    {
                        m_sprNotTrainingAction.gameObject.SetActive(true);
                        m_sprNotTrainingAction.spriteName = "Training_Icon_Impossible";
                    }
                    else
                    {
                        m_sprNotTrainingAction.gameObject.SetActive(false);
                    }

                    // Only the first result with this serial is shown.
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Ends with three new empty lists, so the per-row indexes restart at zero for the next build.
    /// </summary>
    private void ClearInfo()
    {
        m_ltTrainingInfo.Clear();
        m_ltTrainingInfo = null;
        m_ltTrainingInfo = new List<contentsBase.T_stPlayerInfo>();

        m_ltUseStamina.Clear();
        m_ltStamina.Clear();

        m_ltStamina = null;
        m_ltUseStamina = null;

        m_ltUseStamina = new List<byte>();
        m_ltStamina = new List<byte>();
    }


    /// <summary>
    /// Springs the scroll panel so that row nIndex - 1 sits at the top, clamped to row 0. The
    /// target y is that row times the grid cell height plus 7, e.g. nIndex 3 with a cell height of
    /// 100 gives 207. A SpringPanel is added when the panel has none.
    /// </summary>
    void SetSpringPanel(int nIndex)
    {
        SpringPanel sp = m_pnlScroll.gameObject.GetComponent<SpringPanel>();
        // The argument is a count of revealed rows, so subtracting one gives the index of the last
        // revealed row; counts of 0 and 1 both target row 0.
        nIndex--;
        if (nIndex <= 0)
        {
            nIndex = 0;
        }
        if (null == sp)
        {
            sp = m_pnlScroll.gameObject.AddComponent<SpringPanel>();
        }
        // A strength of 8 sets how fast the panel moves toward the target.
        sp.strength = 8.0f;
        float fScrollDest = nIndex * m_gd.cellHeight;
        fScrollDest += 7.0f;
        sp.target = new Vector3(0, fScrollDest, m_pnlScroll.transform.localPosition.z);


        // Enabling the spring starts its move toward the new target.
        sp.enabled = true;
    }
}
