/*
 * Drives a season summary screen that shows one article panel at a time. Awake gives each panel a
 * back-reference to this component. Start registers the screen with SeasonInfoDataMgr, wires the
 * close button, then either plays an opening tween (while the order is None) or builds the article
 * list. SetOrderType fills m_DicOrderUI from the static access type and the data that is
 * available, and OnNextEvent/OnBackEvent step through its keys with a shared enumerator, giving
 * ContractRetire two pages through its m_bContract flag. Moving past the last article sends the
 * completion packet, and closing sets the static IsView for later instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SeasonInfoUI : MonoBehaviour
{
	/// <summary>
    /// 획득 상 종류
    /// </summary>
    public enum E_AwardType
    {
        /// <summary>
        /// Converted to and from the server's player-rank category by the two mapping helpers
        /// below; None and End have no server counterpart and map to eCategoryPlayerRank_Invalid.
        /// </summary>
        None = 0,
        MVP,        // MVP 랭크
        Goal,       // 골 많이 먹인 선수
        Assist,     // 슛, 패스 성공 좋은 선수
        Save,       // 막아낸 공 많은 선수
        Intercept,  // 태클 걸어서 뺏은 공 많은 선수
        End, 
    }
    /// <summary>
    /// 리그 상황 종류
    /// </summary>
    public enum E_AccessType
    {
        /// <summary>
        /// None is replaced by Normal in SetAccessType, so the order builders only ever see Normal,
        /// TeamCreate or Sleep unless the static is set to End from outside, in which case no
        /// article is added.
        /// </summary>
        None = 0,
        Normal,            // 일반 진행
        TeamCreate,        // 새로운 팀 생성
        Sleep,            // 휴면 계정
        End,
    }
	/// <summary>
    /// Season Info 기사 종류
    /// </summary>
    public enum E_OrderType
    {
        /// <summary>
        /// The numeric order of these members matters: SetUI shows the back button only for values
        /// above Begin, and OnBackEvent compares against ContractRetire, so reordering them changes
        /// navigation.
        /// </summary>
        None = 0,           // 없음
        Access,             // 리그 방식
        Begin,              // 시즌 시작
        Winner,             // 시즌 결과 : 시즌 우승
        MyTeam,             // 시즌 결과 : 우리 팀은!
        Finance,            // 재정 / 클럽 평가
        ContractRetire,     // 계약 종료 / 방출
        SeasonOutlook,      // 시즌 전망
        WorldNationCup,     // 월드, 네이션스컵
        HotIssue,           // Hot Issue
        End,
    }

    /// <summary>
    /// Current article; None until the opening tween ends, then set to the first key by
    /// SetOrderType. OnNextEvent never stores End, because reaching End sends the completion packet
    /// and returns.
    /// </summary>
    private E_OrderType m_eOrderType;
    public  E_OrderType OrderType
    { get{ return m_eOrderType; } set{ m_eOrderType = value; } }

	// 초기 한번만 할 수 있도록
    public static E_AccessType m_eAccessType = E_AccessType.None;
    /// <summary>
    /// Static, so the value is shared by every instance of this screen and outlives it; only the
    /// first ShowSeasonInfoUI call while it is None changes it.
    /// </summary>
    public static E_AccessType AccessType
    { get{ return m_eAccessType; } set{ m_eAccessType = value; } }
	// 뷰화면 셋팅
    public static bool m_bIsView = false;
    /// <summary>
    /// Also static; OnCloseEvent sets it true, after which a later instance shows the close button,
    /// uses SetOrderViewed, and lets Escape close the screen.
    /// </summary>
    public static bool IsView
    { get { return m_bIsView; } set { m_bIsView = value; } }
    
    // 기사마다 다른 ui를 가질 수 있도록 한다
    public Dictionary<E_OrderType, SeasonInfoUIBase> m_DicOrderUI = new Dictionary<E_OrderType, SeasonInfoUIBase>();

    public SeasonInfoUISide         SideUI;                 // 옆에 붙어있는 UI (공용)
    /// <summary>
    /// Each panel from here to HotIssueUI gets SeasonInfoScript = this in InitializeUI and is
    /// registered under its article key by AddOrderUI; SideUI is not touched by either.
    /// </summary>
    public SeasonInfoUIBegin        BeginUI;                // 시즌 시작 부분 ui
    public SeasonInfoUIWinner       WinnerUI;               // 시즌 우승자
    public SeasonInfoUIMyTeam       MyTeamUI;               // 우리 팀은!
    public SeasonInfoUIFinance      FinanceUI;              // 재정 / 클럽 평가
    public SeasonInfoUIContractRetire ContractRetireUI;     // 계약 종료 / 방출
	public SeasonInfoUISeasonOutlook SeasonOutlookUI;		// 시즌 전망
	public SeasonInfoUIWorldNationCup WorldNationCupUI;		// 월드, 네이션스컵                      
	public SeasonInfoUIHotIssue		HotIssueUI;				// Hot Issue
    /// <summary>
    /// SetAccessUI writes the access text here, and the tweeners under this label's parent play the
    /// opening in SetOpening.
    /// </summary>
    public UILabel                  LeagueAccessLabel;      // 리그 확장(or 종합, 우승,...)

    /// <summary>
    /// Shown only when the current article comes after Begin, so the first page has no way back.
    /// </summary>
    public GameObject               BackButton;             // 뒤로가기 버튼
    public GameObject               CloseButton;            // 닫기 버튼

    /// <summary>
    /// While true, OnBackEvent and OnNextEvent return at once, so the opening tween cannot be
    /// skipped by navigation.
    /// </summary>
    private bool m_bIsAnimation = false;
    public bool IsAnimation
    { get { return m_bIsAnimation; } set { m_bIsAnimation = value; } }

    /// <summary>
    /// Cursor over m_DicOrderUI's keys shared by next and back; OnNextEvent's MoveNext returns the
    /// article after the one it points at. It must be re-taken whenever the dictionary changes,
    /// because a dictionary enumerator throws on MoveNext after any modification.
    /// </summary>
    private IEnumerator m_itorCurrent = null;

    /// <summary>
    /// Balanced 체크
    /// </summary>
    public static string GetStringFinanceState(long lCurrentMoney, long lExpendMoney,
        UILabel lblState = null, UILabel lblDescription = null)
    {
        // The rate is income over expenditure; the state key is returned, only the colour goes to
        // lblState, and one of two description keys, picked at random, goes to lblDescription.
        float fRate = GetFinanceStateRate(lCurrentMoney, lExpendMoney);

        string strState = string.Empty;
        string strDesc = string.Empty;
        Color Colors;

        // Bands: up to 0.5, up to 1, below 1.5, and 1.5 or more. For example, 3000 over 2000 gives
        // 1.5 and lands in the last band, as does any zero expenditure.
        if (fRate <= 0.5f)
        {
            strState = "$KeyString:UI_NewSeason_42";
            Colors = UIDefineInfo.GetUIColor(240f, 0f, 0f);
            // The int overload of Random.Range excludes its maximum, so this yields 0 or 1 and
            // each description key has an even chance.
            strDesc = (Random.Range(0, 2) == 1) ? "$KeyString:UI_NewSeason_20" : "$KeyString:UI_NewSeason_21";
        }
        else if (fRate <= 1f)
        {
            strState = "$KeyString:UI_NewSeason_41";
            strDesc = (Random.Range(0, 2) == 1) ? "$KeyString:UI_NewSeason_18" : "$KeyString:UI_NewSeason_19";
            Colors = UIDefineInfo.GetUIColor(240f, 255f, 0f);
        }
        else if (fRate < 1.5f)
        {
            strState = "$KeyString:UI_NewSeason_40";
            strDesc = (Random.Range(0, 2) == 1) ? "$KeyString:UI_NewSeason_16" : "$KeyString:UI_NewSeason_17";
            Colors = UIDefineInfo.GetUIColor(255f, 255f, 255f);
        }
        else
        {
            strState = "$KeyString:UI_NewSeason_39";
            strDesc = (Random.Range(0, 2) == 1) ? "$KeyString:UI_NewSeason_14" : "$KeyString:UI_NewSeason_15";
            Colors = UIDefineInfo.GetUIColor(25f, 220f, 0f);
        }
        
        // Both labels are optional; with neither given, the call only returns the state key.
        if (null != lblState)
        {
            lblState.color = Colors;
        }
        if (null != lblDescription)
        {
            lblDescription.text = strDesc;
        }
        return strState;
    }

    /// <summary>
    /// 소득 비율
    /// </summary>
    public static float GetFinanceStateRate(long lCurrentMoney, long lExpendMoney)
    {
        float fResultRate = 0f;

        // A zero expenditure is forced to 1.5 instead of dividing, which puts it in the top band
        // of GetStringFinanceState. Otherwise a float division is done: 500 over 1000 gives 0.5.
        // Negative amounts give negative rates and fall into the lowest band.
        fResultRate = (0 == lExpendMoney) ? 1.5f : (float)lCurrentMoney / lExpendMoney;
        return fResultRate;
    }

    /// <summary>
    /// 소득 보상금 표시
    /// </summary>
    public static long GetExpectedIncomeMoney(contentsBase.eGameType eLeagueGameType, int iRankInFinalStage, int finalStageIndex, int iLeagueGradeIdex)
    {
        // 리그 석차, 파이널 스테이지 전체, 파이널 스테이지 번호
        dataCommon.dataLinkBase pRewardTable = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_RewardCompetition);
        // Only the first reward-competition row that matches game type, rank in the final stage
        // and final-stage index is used; with no match the method returns 0.
        foreach(contentsBase.hdRewardCompetition data in pRewardTable.GetLinked())
        {
            if (eLeagueGameType != (contentsBase.eGameType)data.m_indexCompetition)
            {
                continue;
            }
            if (iRankInFinalStage != data.m_nRankInFinalStage)
            {
                continue;
            }
            if (finalStageIndex != data.m_usFinalStageIdx)
            {
                continue;
            }

            // The matched row's reward group supplies the base amount, and the division table
            // supplies a multiplier for the player's league grade.
            contentsBase.hdRewardGroup pRewardGroup = (contentsBase.hdRewardGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, data.m_indexRewardGroup);
            float fValue = 0f;

            // The multiplier stays 0 if no division row matches both the competition and
            // iLeagueGradeIdex, which makes the returned amount 0.
            dataCommon.dataLinkBase pResultTable = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Competition_Division2Competition);
            foreach (contentsBase.hdCompetitonDivision2Competition result in pResultTable.GetLinked())
            {
                if (data.m_indexCompetition == result.m_indexCompetition &&
                    iLeagueGradeIdex == result.m_usDivision)
                {
                    fValue = result.m_fLevelValue4Competition;
                    break;
                }
            }

            // Only the first reward in the group counts: parameter 1000 with multiplier 1.25
            // returns 1250, and the fraction is truncated by the cast to long.
            foreach (contentsBase.hdReward reward in pRewardGroup.m_linkReward.GetLinked())
            {
                return (long)(reward.m_nRewardParam2 * fValue);
            }
            // Reached only when the reward group has no linked rewards; the scan stops and 0 is
            // returned.
            break;
        }
        
        return 0L;
    }

    /// <summary>
    /// 랭크(1,2,3 = 1st, 2nd, 3rd) 표시
    /// </summary>
    public static string GetStringRankNumberToStringFormat(int iRank)
    {
        string strRank = string.Empty;

        // Only 1, 2 and 3 get their own suffix; every other value, 0 and negatives included, takes
        // "th", so 4 gives "4th".
        switch (iRank)
        {
            case 1:     // 1st
                strRank = string.Format("{0}st", iRank);
                break;
            case 2:     // 2nd
                strRank = string.Format("{0}nd", iRank);
                break;
            case 3:     // 3rd
                strRank = string.Format("{0}rd", iRank);
                break;
            default:    // 4th.....
                strRank = string.Format("{0}th", iRank);
                break;
        }

        return strRank;
    }

	public static string GetStringStageByRank(contentsBase.eGameType type, int  nFinalStageidx, int nRankInfinalStage)
	{
		// Returns "-" for any game type other than regular league, Champs and FA Cup, and for
		// stage 0 in the two cups.
		appLog.Log( "nFinalStageidx : "+ nFinalStageidx + ", nRankInfinalStage : "+ nRankInfinalStage );

		string str = "-";

		switch(type)
        {
            case contentsBase.eGameType.eGameType_RegularLeague:
                {
					// In the regular league the final-stage index is ignored and only the rank is
					// used: 1 and 2 get fixed keys, anything else an ordinal such as "3rd".
					if( 1 == nRankInfinalStage )
                	{
                    	str = "$KeyString:Present_FA_11";
					}
                	else if ( 2 == nRankInfinalStage )
                	{
                    	str = "$KeyString:Present_FA_10";
                	}
                	else
                	{
                    	str = GetStringRankNumberToStringFormat(nRankInfinalStage);
                	}	
            	}
			break;
			case contentsBase.eGameType.eGameType_Champs:
			{
				// Stage 1 is the last stage: only ranks 1 and 2 there get a key, and other ranks
				// show "-".
				if( 1 == nFinalStageidx )
				{
					if( 1 == nRankInfinalStage )
                	{
                    	str = "$KeyString:Present_FA_11";
					}
                	else if ( 2 == nRankInfinalStage )
                	{
                    	str = "$KeyString:Present_FA_10";
                	}
					else
					{
						str = "-";
					}
				}
				else if ( 0 == nFinalStageidx )
				{
					str = "-";
				}
				else
				{
					// Other stages build the key from 20 minus the index, so stage 4 gives
					// "$KeyString:UI_champ_menu_16".
					str = string.Format("$KeyString:UI_champ_menu_{0}", (20 - nFinalStageidx).ToString());
				}
			}
            break;
			case contentsBase.eGameType.eGameType_FACup:
			{
				if( 1 == nFinalStageidx )
				{
					if( 1 == nRankInfinalStage )
                	{
                    	str = "$KeyString:Present_FA_11";
					}
                	else if ( 2 == nRankInfinalStage )
                	{
                    	str = "$KeyString:Present_FA_10";
                	}
					else
					{
						str = "-";
					}
				}
				else if ( 0 == nFinalStageidx )
				{
					str = "-";
				}
				else
				{
					// The FA Cup uses 11 minus the index instead, so stage 3 gives
					// "$KeyString:UI_FA_menu_8".
					str = string.Format("$KeyString:UI_FA_menu_{0}", (11 - nFinalStageidx).ToString());
				}
			}
            break;
			default :
			{
				str = "-";
			}
			break;
		}
		return str;
	}

    /// <summary>
    /// 라벨 텍스트에 맞춰 가로에 첨부된 스프라이트 크기 고침
    /// </summary>
    public static void SetLineToTextWidth(UILabel lblText, UISprite sprLine = null)
    {
        // Without an explicit sprite, the first UISprite found under the label's parent is used;
        // GetComponentInChildren also checks the parent itself. If none is found, nothing changes.
        if (null == sprLine)
        {
            UISprite sprMyLine = lblText.transform.parent.GetComponentInChildren<UISprite>();
            if (null == sprMyLine)
            {
                return;
            }
            sprLine = sprMyLine;
        }

        // The line's x scale becomes the label's x scale times its relative width, so a label
        // scaled 20 with relative width 5 stretches the line to 100; y and z are kept.
        float fWidth = lblText.transform.localScale.x * lblText.relativeSize.x;
        sprLine.transform.localScale = new Vector3(fWidth, sprLine.transform.localScale.y, sprLine.transform.localScale.z);
    }

	public static E_AwardType GetCategoryPlayerRankTypeServerToClient(contentsBase.eCategoryPlayerRank eCategoryType)
	{
		// Inverse of GetCategoryPlayerRankTypeClientToServer for the five award kinds; any other
		// server category becomes None.
		switch(eCategoryType)
		{
			case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:
			{
				return E_AwardType.MVP;
			}
			case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal:
			{
				return E_AwardType.Goal;
			}
			case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist:
			{
				return E_AwardType.Assist;
			}
			case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:
			{
				return E_AwardType.Save;
			}
			case contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept:
			{
				return E_AwardType.Intercept;
			}
			default:
			{
				return E_AwardType.None;
			}

		}
	}

	public static contentsBase.eCategoryPlayerRank GetCategoryPlayerRankTypeClientToServer(E_AwardType eCategoryType)
	{
		// E_AwardType.None and End fall to the default case and map to
		// eCategoryPlayerRank_Invalid.
		switch(eCategoryType)
		{
			case E_AwardType.MVP:
			{
				return contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;
			}
			case E_AwardType.Goal:
			{
				return contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Goal;
			}
			case E_AwardType.Assist:
			{
				return contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Assist;
			}
			case E_AwardType.Save:
			{
				return contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;
			}
			case E_AwardType.Intercept:
			{
				return contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Intercept;
			}
			default:
			{
				return contentsBase.eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
			}
		}
	}

	public static string GetStringNotJoin(contentsBase.eGameType eLeagueGameType)
	{
		string strResult = string.Empty;

		// Game types other than Champs and FA Cup return an empty string; Champs joins two keys
		// with a blank line between them.
		switch(eLeagueGameType)
		{
			case contentsBase.eGameType.eGameType_Champs:
			{
				strResult = string.Format("{0}\n\n{1}", "$KeyString:UI_League_text_1", "$KeyString:UI_League_text_2");
			}
			break;
			case contentsBase.eGameType.eGameType_FACup:
			{
				strResult = "$KeyString:UI_League_text_3";
			}
			break;
		}
		return strResult;
	}

	// Use this for initialization
	void Start ()
    {
        // Registers this screen with the data manager before anything is shown; the Escape handler
        // checks this reference and clears it on close.
        utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI = this;
		
        UIEventListener.Get(CloseButton).onClick = OnCloseEvent;

		// Awake has already run InitializeUI, so every panel has its back-reference before the
		// first ShowUI.
		ShowSeasonInfoUI();
        
        // A single Escape polling chain: each run checks one frame and then starts the next run.
        StartCoroutine(coEscapeCheck());
	}
    private IEnumerator coEscapeCheck()
    {
        // Waiting a frame first means each check happens in a later frame than the one that
        // started it.
        yield return null;

        // GetKeyDown is true only in the frame the key went down, so one press triggers at most
        // one close.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // 기존 UI 없거나, 동일할 경우
            if (true == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn())
            {
                // Escape closes the screen only once it has been viewed before (IsView) and while
                // it is still registered.
                if (null != utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI && true == IsView)
                {
                    OnCloseEvent(gameObject);
                    utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI = null;
                }
            }
        }
        
        // Restarting itself keeps the poll going every frame; Destroy in OnCloseEvent stops it,
        // because a destroyed MonoBehaviour's coroutines end with it.
        StartCoroutine(coEscapeCheck());
    }

    void Awake()
    {
        InitializeUI();
    }

    private void InitializeUI()
    {
        BeginUI.SeasonInfoScript = this;
        WinnerUI.SeasonInfoScript = this;
        MyTeamUI.SeasonInfoScript = this;
        FinanceUI.SeasonInfoScript = this;
        ContractRetireUI.SeasonInfoScript = this;
		SeasonOutlookUI.SeasonInfoScript = this;
		WorldNationCupUI.SeasonInfoScript = this;
		HotIssueUI.SeasonInfoScript = this;
    }

    /// <summary>
    /// 보고있는 기사 외에는 전부 안보이게 하고 보일 기사만 보이게함
    /// </summary>
    /// <param name="eOrderType">Seasoninfo기사 종류</param>
    private void SetUI(E_OrderType eOrderType = E_OrderType.None)
    {
		// Every registered panel is hidden first, so at most one article is visible afterwards.
		System.Collections.IEnumerator itor = m_DicOrderUI.Values.GetEnumerator();
		while(itor.MoveNext())
		{
			((SeasonInfoUIBase)itor.Current).gameObject.SetActive(false);
		}

		SeasonInfoUIBase SeasoninfoUI;
        // With the default None, or an article not in the dictionary, the lookup fails and all
        // panels stay hidden.
        m_DicOrderUI.TryGetValue(eOrderType, out SeasoninfoUI);
        if (null == SeasoninfoUI)
        {
            return;
        }
        
        SeasoninfoUI.ShowUI();
        // Uses the field rather than the parameter; every caller sets m_eOrderType to the article
        // it passes, so both agree.
        BackButton.SetActive((int)m_eOrderType > (int)E_OrderType.Begin);
    }
    /// <summary>
    /// UI 총괄
    /// </summary>
	public void ShowSeasonInfoUI()
	{
        bool bSkip = true;
        SetAccessType();
        SetAccessUI();
        
        // bSkip is always true, so the close button is visible exactly when IsView is set.
        CloseButton.SetActive(bSkip == IsView);
        // On first entry the order is still None, so only the opening tween plays; OnOpeningEnd
        // later changes the order and calls back in here.
        if (E_OrderType.None == m_eOrderType)
        {
            BackButton.SetActive(false);
            SetOpening();
            return;
        }
        else
        {
            // Rebuilds the article list and resets the current article to its first key, which is
            // Begin for every access type, overwriting the Access value set by OnOpeningEnd.
            SetOrderType(m_eAccessType);
            SetUI();
            ShowUI(m_eOrderType);
        }
	}
    /// <summary>
    /// 리그 종류에 따른 차별성 부여(일반, 우승, 새로운 시작)
    /// </summary>
    private void SetOpening()
    {
        // Blocks next and back until OnOpeningEnd clears the flag.
        m_bIsAnimation = true;
        
        // Enables every tweener under the access label's parent, so they all start together.
        UITweener[] uiTweener = LeagueAccessLabel.transform.parent.GetComponentsInChildren<UITweener>();
        foreach (UITweener data in uiTweener)
        {
            data.enabled = true;
        }
    }
    /// <summary>
    /// Moving off None makes the following ShowSeasonInfoUI call take the article branch instead of
    /// replaying the opening.
    /// </summary>
    private void OnOpeningEnd()
    {
        m_bIsAnimation = false;
        m_eOrderType = E_OrderType.Access;
        
        ShowSeasonInfoUI();
    }
    private void SetAccessUI()
    {
        string strContext = string.Empty;
        // None or any other value leaves the label empty.
        switch (m_eAccessType)
        {
            case E_AccessType.Normal:
                strContext = "$KeyString:UI_NewSeason_1";
                break;
            case E_AccessType.Sleep:
                strContext = "$KeyString:UI_NewSeason_5";
                break;
            case E_AccessType.TeamCreate:
                strContext = "$KeyString:UI_NewSeason_7";
                break;
        }
        LeagueAccessLabel.text = strContext;
    }
    private void ShowUI(E_OrderType OrderType)
    {
        SetUI(OrderType);
    }
    /// <summary>
    /// 처음 한번만 설정해주기 위한 함수
    /// </summary>
    private void SetAccessType()
    {
        // Only the first call changes anything: None becomes Normal, and a value already set,
        // possibly from outside through AccessType, is kept.
        if (E_AccessType.None == m_eAccessType)
        {
            m_eAccessType = E_AccessType.Normal;
        }
        else
        {
            return;
        }

    }
    private void SetOrderType(E_AccessType eAccessType)
    {
        // Clearing first matters because AddOrderUI uses Dictionary.Add, which throws on a key
        // that is already present.
        m_DicOrderUI.Clear();
        if (m_bIsView)
        {
            SetOrderViewed(eAccessType);
        }
        else
        {
            SetOrderViewNot(eAccessType);
        }

        // A fresh enumerator is taken after the rebuild, because the dictionary was modified; it
        // is advanced once so it points at the first article.
        m_itorCurrent = m_DicOrderUI.Keys.GetEnumerator();
        m_itorCurrent.MoveNext();
        // Begin is always added first, so the dictionary is never empty here for the three access
        // types and Current holds a valid key.
        m_eOrderType = (E_OrderType)m_itorCurrent.Current;
    }

    /// <summary>
    /// Seaosn Info에 표시할 내용(뷰X)
    /// </summary>
    private void SetOrderViewNot(E_AccessType eAccessType)
    {
        contentsBase.T_stNewSeasonTeamInfo pStLeagueInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetMyTeamLeagueInfo(contentsBase.eGameType.eGameType_RegularLeague);
        // bHide is true when a regular-league record for the player's team exists, and only then
        // are Winner and MyTeam added.
        bool bHide = null != pStLeagueInfo ? true : false;
      
        switch (eAccessType)
        {
            case E_AccessType.Normal:
                {
                    AddOrderUI(E_OrderType.Begin);
                    if (true == bHide)
                    {
                        AddOrderUI(E_OrderType.Winner);
                        AddOrderUI(E_OrderType.MyTeam);
                    }
                    AddOrderUI(E_OrderType.Finance);
                    AddOrderUI(E_OrderType.ContractRetire);
                    AddOrderUI(E_OrderType.SeasonOutlook);
					AddOrderUI(E_OrderType.WorldNationCup);
					AddOrderUI(E_OrderType.HotIssue);
                }
                break;
            case E_AccessType.TeamCreate:
                {
                    AddOrderUI(E_OrderType.Begin);
                    AddOrderUI(E_OrderType.Finance);
					AddOrderUI(E_OrderType.SeasonOutlook);
					AddOrderUI(E_OrderType.WorldNationCup);
					AddOrderUI(E_OrderType.HotIssue);
                }
                break;
            case E_AccessType.Sleep:
                {
                    AddOrderUI(E_OrderType.Begin);
                    AddOrderUI(E_OrderType.Finance);
                    AddOrderUI(E_OrderType.ContractRetire);
                    AddOrderUI(E_OrderType.SeasonOutlook);
					AddOrderUI(E_OrderType.WorldNationCup);
					AddOrderUI(E_OrderType.HotIssue);
                }
                break;
        }
    }
    /// <summary>
    /// Season Info에 표시할 내용(뷰O)
    /// </summary>
    private void SetOrderViewed(E_AccessType eAccessType)
    {
        // Builds the same article set as SetOrderViewNot for each access type, with the same bHide
        // check.
        contentsBase.T_stNewSeasonTeamInfo pStLeagueInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetMyTeamLeagueInfo(contentsBase.eGameType.eGameType_RegularLeague);
        bool bHide = null != pStLeagueInfo ? true : false;

        switch (eAccessType)
        {
            case E_AccessType.Normal:
                {
                    AddOrderUI(E_OrderType.Begin);
                    if (true == bHide)
                    {
                        AddOrderUI(E_OrderType.Winner);
                        AddOrderUI(E_OrderType.MyTeam);
                    }
                    AddOrderUI(E_OrderType.Finance);
                    AddOrderUI(E_OrderType.ContractRetire);
                    AddOrderUI(E_OrderType.SeasonOutlook);
					AddOrderUI(E_OrderType.WorldNationCup);
					AddOrderUI(E_OrderType.HotIssue);
                }
                break;
            case E_AccessType.TeamCreate:
                {
                    AddOrderUI(E_OrderType.Begin);
                    AddOrderUI(E_OrderType.Finance);
					AddOrderUI(E_OrderType.SeasonOutlook);
					AddOrderUI(E_OrderType.WorldNationCup);
					AddOrderUI(E_OrderType.HotIssue);
                }
                break;
            case E_AccessType.Sleep:
                {
                    AddOrderUI(E_OrderType.Begin);
                    AddOrderUI(E_OrderType.Finance);
                    AddOrderUI(E_OrderType.ContractRetire);
                    AddOrderUI(E_OrderType.SeasonOutlook);
					AddOrderUI(E_OrderType.WorldNationCup);
					AddOrderUI(E_OrderType.HotIssue);
                }
                break;
        }
    }

    private void AddOrderUI(E_OrderType eOrderType)
    {
        // None, Access and End have no case, so they are never registered.
        switch (eOrderType)
        {
            case E_OrderType.Begin:
                m_DicOrderUI.Add(eOrderType, BeginUI);
                break;
            case E_OrderType.Winner:
                m_DicOrderUI.Add(eOrderType, WinnerUI);
                break;
            case E_OrderType.MyTeam:
                m_DicOrderUI.Add(eOrderType, MyTeamUI);
                break;
            case E_OrderType.Finance:
                m_DicOrderUI.Add(eOrderType, FinanceUI);
                break;
            case E_OrderType.ContractRetire:
                m_DicOrderUI.Add(eOrderType, ContractRetireUI);
                break;
            case E_OrderType.SeasonOutlook:
                m_DicOrderUI.Add(eOrderType, SeasonOutlookUI);
				break;
			case E_OrderType.WorldNationCup:
				{
					// World/Nations Cup is added only when both team-info lookups return a value;
					// otherwise the article is left out of the sequence.
					if (utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupTeamInfo(true) == null ||
						utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetWorldNationCupTeamInfo(false) == null)
					{
						return;
					}

					m_DicOrderUI.Add(eOrderType, WorldNationCupUI);
				}
                break;
			case E_OrderType.HotIssue:
				m_DicOrderUI.Add(eOrderType, HotIssueUI);
				break;
        }
    }

    private void OnBackEvent()
    {
        // Navigation is ignored while the opening tween plays.
        if (true == m_bIsAnimation)
        {
            return;
        }

        // ContractRetire has two pages: on its second page (m_bContract false), back only returns
        // to the first page of the same article.
        if (E_OrderType.ContractRetire == m_eOrderType && false == ContractRetireUI.m_bContract)
        {
            ContractRetireUI.m_bContract = true;
            ShowUI(m_eOrderType);
            return;
        }
        
        // Finds the key just before the current one; if the current article is first, preKey stays
        // None and the current article is shown again.
        if (null == m_itorCurrent)
        {
            m_itorCurrent = m_DicOrderUI.Keys.GetEnumerator();
        }
        
        E_OrderType PrevOrderDepth = m_eOrderType - 1;

        E_OrderType preKey = E_OrderType.None;
        IEnumerator itorPrevious = m_DicOrderUI.Keys.GetEnumerator();
        
        m_itorCurrent = itorPrevious;
        while (itorPrevious.MoveNext())
        {
            E_OrderType eKey = (E_OrderType)itorPrevious.Current;
            if (eKey == m_eOrderType)
            {
                break;
            }
            preKey = eKey;
        }
        if (E_OrderType.None == preKey)
        {
            PrevOrderDepth = m_eOrderType;
        }
        else
        {
            PrevOrderDepth = preKey;
        }

        // Re-positions the shared cursor on the previous key, so the next OnNextEvent's MoveNext
        // returns the article after it.
        itorPrevious = m_DicOrderUI.Keys.GetEnumerator();
        while (itorPrevious.MoveNext())
        {
            E_OrderType eKey = (E_OrderType)itorPrevious.Current;
            if (eKey == PrevOrderDepth)
            {
                m_itorCurrent = itorPrevious;
                break;
            }
        }

        appLog.Log("OnBackEvent() : " + PrevOrderDepth);

        // Stepping back from a later article onto ContractRetire opens its second page; for
        // example, keys Begin, Finance, ContractRetire, SeasonOutlook: back from SeasonOutlook
        // shows ContractRetire with m_bContract false, and back again shows its first page.
        if (E_OrderType.ContractRetire < m_eOrderType && 
            PrevOrderDepth == E_OrderType.ContractRetire)
        {
            ContractRetireUI.m_bContract = false;
        }
        else
        {
            ContractRetireUI.m_bContract = true;
        }

        m_eOrderType = PrevOrderDepth;
        ShowUI(m_eOrderType);
    }
    private void OnNextEvent()
    {
        // Ignored during the opening tween.
        if (true == m_bIsAnimation)
        {
            return;
        }

        // On ContractRetire's first page, next only flips to its second page without moving the
        // cursor.
        if (E_OrderType.ContractRetire == m_eOrderType && true == ContractRetireUI.m_bContract)
        {
            ContractRetireUI.m_bContract = false;
            ShowUI(m_eOrderType);
            return;
        }

        if (null == m_itorCurrent)
        {
            m_itorCurrent = m_DicOrderUI.Keys.GetEnumerator();
        }

        E_OrderType NextOrderDepth = m_eOrderType + 1;
        // When the cursor passes the last key the target becomes End, which ends the sequence
        // below.
        if (false == m_itorCurrent.MoveNext())
        {
            NextOrderDepth = E_OrderType.End;
        }
        else
        {
            NextOrderDepth = (E_OrderType)m_itorCurrent.Current;
        }
        appLog.Log("OnNextEvent() : " + NextOrderDepth);

		// With fewer than 5 hot issues that article is skipped: the order is stored and the call
		// repeats, so the same cursor advances to the following key, or to End because HotIssue is
		// added last.
		if(NextOrderDepth == E_OrderType.HotIssue && utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_listHotIssue.Count < 5)
		{
			m_bIsAnimation = false;
			m_eOrderType = NextOrderDepth;
			OnNextEvent();
			return;
		}

        // After the last article the manager sends the completion packet; the current panel stays
        // as it is.
        if (E_OrderType.End == NextOrderDepth)
        {
            utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SendPacketSeasonInfoComplete();
            return;
        }

        // Any article reached by next starts on ContractRetire's first page, so arriving at
        // ContractRetire shows that page before the second.
        ContractRetireUI.m_bContract = true;

        m_eOrderType = NextOrderDepth;
        ShowUI(m_eOrderType);
    }

    private void OnCloseEvent(GameObject go)
    {
        // Marks the screen as viewed for later instances and flags the manager before this object
        // is destroyed.
        IsView = true;
        utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = true;
        // Destroying the object also ends the Escape polling coroutine started in Start.
        Destroy(gameObject);
    }
}
