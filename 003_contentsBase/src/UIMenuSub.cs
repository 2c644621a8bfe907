/*
 * Builds a sub-menu screen for one UI type: SetMenuSub names and registers the object, then fills
 * the title, help type, tip ticker and a grid of menu buttons. The buttons come from the UX
 * position table, filtered by the category matching the UI type and sorted by order. SetUXList
 * first counts the grid's columns, then UXPosition places each clone, with both passes sharing
 * m_iLastOrder, m_iHorizontal and m_fWidthState. Once the grid exists, SetAlramImage toggles "new"
 * badges on the TeamInfoMe and Friend buttons from counters held by TradeMgr. The Back button and
 * the Escape key both run fnBackButton, which defaults to loading the MainRobby scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using appCommon;
using appMgr;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;

public class UIMenuSub : MonoBehaviour
{
    /// <summary>
    /// Cast to byte and compared with each row's m_byCategory, so these numeric values must match
    /// the table; None (0) is what any unmapped UI type gets.
    /// </summary>
    public enum eMeneSubCategory 
    { 
        None = 0, 
        Trade = 1, 
        Squad, 
        KickOff, 
        ClubManagement, 
    }

    /// <summary>
    /// Compared as int against each row's m_byScene, so members are numbered in order from KickOff
    /// = 1 and inserting one shifts every later value; TeamInfoMe is 21 and Friend is 22.
    /// </summary>
    public enum eMenuSubScene
    {
        KickOff = 1,
        FriendlyMatch,
        WorldTour,
        Standing,
        Schedule,
        Missioin,
        WNC,

        Squad, 
        LineUp,
        Interview,
        Training,
        Tutoring,
        Tactics,

        Trade, 
        Tryout, 
        Scout, 
        TransferMarket, 
        FAMarket,

        MultiPlayerTrade,    

        Clubmenagement,     
        TeamInfoMe, 
        Friend, 
        Ranking, 
        Collection, 

        Shop_Gold, 

        ClubNews, 
        SeasonInfo, 
        MegaPhone,

        Help,
        Formation,
        TeamTactics,
        TeamColor,

        Shop_HnN,

        End
    };

    /// <summary>
    /// Y depth of the top row; the lower row of a stacked pair sits 211 further down, at -349.
    /// </summary>
    private const float m_con_fPositionY = 138.0f;
    /// <summary>
    /// Width of one button, used both to advance the x cursor and to work out the gaps inside a
    /// 960-wide row.
    /// </summary>
    private const float m_con_fItemWidth = 203.0f;

    public TopNotice comTopNoice = null;

    public UILabel TitleNameLabel = null;

    public GameObject gobList = null;
    public GameObject gobBasicItem = null;
    public GameObject[] MenuList = null;

    public GameObject BackButton = null;

    /// <summary>
    /// Subclasses may assign this; if it is still null at the first back press, it is set to
    /// GoToMainRobby.
    /// </summary>
    protected fnBackButtonFunc fnBackButton = null;

    /// <summary>
    /// Order of a type-0 row waiting for its partner in the same column, or -1 when no pair is
    /// open.
    /// </summary>
    private int m_iLastOrder = -1;
    /// <summary>
    /// Column count, found in SetUXList before any button is placed, because UXPosition needs it
    /// for the margins and gaps.
    /// </summary>
    private int m_iHorizontal = 0;
    /// <summary>
    /// Running x position of the next column; it starts at 0 and gains the left margin at the row
    /// with order 1.
    /// </summary>
    private float m_fWidthState = 0.0f;
    /// <summary>
    /// Rows of the current category sorted by order; UXPosition looks them up by order minus one.
    /// </summary>
    private List<hdUXPosition> lishdPositon = new List<hdUXPosition>();

    private eUIType m_eUIType = eUIType.None;

    void Awake () 
    {
        // BackButton must be assigned before Awake, since the click listener is attached to it
        // here.
        UIEventListener.Get(BackButton).onClick = OnClickBackButton;     
    }

    protected virtual void Start()
    {
		// 앱 시작시 간혹 TopNotice 가 이상하게 보이는 현상이 있어, 시간차를 둔다.
		StartCoroutine(StartNextFrame());
    }

	IEnumerator StartNextFrame()
	{
		yield return null;

        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) == true)
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
	}

    protected virtual void Update()
    {
        // OnCheckException always returns false, so Escape always acts like the back button.
        if (Input.GetKeyDown(KeyCode.Escape) && OnCheckException() == false)
        {
            OnClickBackButton(this.gameObject);
        }
    }

    private void GoToMainRobby()
    {
        // A false result from OnCheckBackBtn cancels leaving, before the loading indicator is
        // shown.
        if(utilSingleTon< appUIMgr >.Instance.OnCheckBackBtn() == false)
            return;

        utilSingleTon< appNetMgr >.Instance.OnShowNetworkLoading(true);
        CLoadScene LoadScene = CLoadScene.Allocator(eUIType.MainRobby);

		LoadScene.ChangeScene();
    }

    protected delegate void fnBackButtonFunc();

    private void OnClickBackButton( GameObject go)
    {
        if (null == fnBackButton)
        {
            fnBackButton = new fnBackButtonFunc(GoToMainRobby);
        }
        fnBackButton();
    }
    
    /// <summary>
    /// Order matters: m_eUIType must be set before SetAlramImage reads it, and SetUXList builds
    /// MenuList, which SetAlramImage then walks.
    /// </summary>
    public void SetMenuSub( eUIType eType )
    {
        m_eUIType = eType;
        name = string.Format("pfb_{0}", eType);
        utilSingleTon< appUIMgr >.Instance.RegisterUI(m_eUIType, gameObject, true, true);
        
        SetTitle( eType );
        SetTopNotice( eType );
        SetUXList( eType );
        SetAlramImage();
        SetHelpType(eType);
    }

	void OnDestroy()
	{
		// If SetMenuSub never ran, this unregisters eUIType.None.
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(m_eUIType);
	}

    private void SetButtonList( eUIType eType )
    {
        
    }

    private void SetTitle( eUIType eType )
    {
        // Only these four types set a title; any other type leaves the label's existing text.
        switch (eType)
        {
            case eUIType.KickOff:
            {
                TitleNameLabel.text = UIDefineInfo.GetLocalString("$KeyString:UI_Main_menu_12");
                break;
            }
            case eUIType.Trade:
            {
                TitleNameLabel.text = UIDefineInfo.GetLocalString("$KeyString:UI_Main_menu_14");
                break;
            }
            case eUIType.Squad:
            {
                TitleNameLabel.text = UIDefineInfo.GetLocalString("$KeyString:UI_Main_menu_33");
                break; 
            }
            case eUIType.Clubmanagement:
            {
                TitleNameLabel.text = UIDefineInfo.GetLocalString("$KeyString:UI_Main_menu_29");
                break;
            }
        }
        
    }

    private void SetHelpType(eUIType eType)
    {
        // Writes a static field shared by every screen; a type outside these four leaves whatever
        // value was set before.
        switch (eType)
        {
            case eUIType.KickOff:
            {
                UITopStateIcon.UIHelpType = eUIHelpType.None;
                break;
            }
            case eUIType.Trade:
            {
				UITopStateIcon.UIHelpType = eUIHelpType.Help_Scout;
                break;
            }
            case eUIType.Squad:
            {
                UITopStateIcon.UIHelpType = eUIHelpType.None;
                break;
            }
            case eUIType.Clubmanagement:
            {
                UITopStateIcon.UIHelpType = eUIHelpType.None;
                break;
            }
        }
    }

    private void SetTopNotice( eUIType eType )
    {
        // Hidden first, so every type except Trade and Clubmanagement ends up with no ticker.
        comTopNoice.gameObject.SetActive(false);

        switch ( eType )
        {
            case eUIType.KickOff:
            {
                break;
            }
            case eUIType.Trade:
            {
                comTopNoice.gameObject.SetActive(true);

                // This tip and the hold-time tip are localized and formatted here, while the other
                // tips go to AddItem as raw key strings.
                string strFormat = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_Scout_tip_1"); // value{0}_initialBetting
                string strMsg = string.Format(strFormat, utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount"));
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strMsg);

                strFormat = "$KeyString:UI_scout_tip_2";
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strFormat);

                strFormat = "$KeyString:UI_scout_tip_3";
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strFormat);

                strFormat = "$KeyString:UI_TrialTest_tip_1";
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strFormat);

                // Only the first row of the advertisement table is read, for its hold time.
                dataLinkBase dataAdTable = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Advertisement);
                hdAdvertisement dataAdvertisement = (hdAdvertisement)dataAdTable.GetFirstData();

                strFormat = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_TrialTest_tip_2"); // value{0}_Leave hour
                strMsg = string.Format(strFormat, dataAdvertisement.m_nPlayerHoldTime);
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strMsg);

                strFormat = "$KeyString:UI_FAMarket_tip_1";
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strFormat);

                strFormat = "$KeyString:UI_FAMarket_tip_2";
                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strFormat);

                comTopNoice.StartTween();
                break; 
            }
            case eUIType.Clubmanagement:
            {
                comTopNoice.gameObject.SetActive(true);

                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_ClubManagement_tip_1");

                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_ClubManagement_tip_2");

                comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_ClubManagement_tip_3");

                comTopNoice.StartTween();

                break;
            }
            case eUIType.Friend:
            {
                break;
            }
        }
    }

    private void SetUXList( eUIType eType )
    {
        // Types outside the four cases keep None and so select rows whose category is 0.
        eMeneSubCategory eCategory = eMeneSubCategory.None;

        m_fWidthState = 0.0f;
        m_iHorizontal = 0;

        switch (eType)
        {
            case eUIType.Trade:
            {
                eCategory = eMeneSubCategory.Trade;
                break;
            }
            case eUIType.KickOff:
            {
                eCategory = eMeneSubCategory.KickOff;
                break;
            }
            case eUIType.Clubmanagement:
            {
                eCategory = eMeneSubCategory.ClubManagement;
                break;
            }
            case eUIType.Squad:
            {
                eCategory = eMeneSubCategory.Squad;
                break;
            }
        }

        dataLinkBase UXPosionData = utilSingleTon<theManagerBaseData>.Instance.GetTableData( TTYPE.eData_UXPosition );
        appLog.Log("메뉴 갯수 : " + UXPosionData.GetLinked().Count);
        List<IBaseData> listData = (UXPosionData.GetLinked());

        foreach (IBaseData data in listData)
        {
            hdUXPosition dataUXPosition = (hdUXPosition)data;

            if ((byte)eCategory != dataUXPosition.m_byCategory)
            {
                continue;
            }

            lishdPositon.Add(dataUXPosition);
        }

        // Ascending by m_byOrder; List.Sort is not stable, so rows with equal order have no fixed
        // relative order.
        lishdPositon.Sort(delegate(hdUXPosition objA, hdUXPosition objB)
        {
            if (objA.m_byOrder < objB.m_byOrder)
            {
                return -1;
            }
            else if (objA.m_byOrder > objB.m_byOrder)
            {
                return 1;
            }
            return 0;
        });

        foreach (hdUXPosition dataUXPosition in lishdPositon)
        {
            // A type-1 row always takes a column, and any row closes a pending pair. Two type-0
            // rows give one column: the first opens the pair uncounted, the second closes it.
            // Three type-1 rows toggle the pending order set, clear, set and count 3.
            bool bCheckHorizontal = (1 == dataUXPosition.m_byType ? true : false) || (-1 != m_iLastOrder) ? true : false;

            if (-1 != m_iLastOrder)
            {
                m_iLastOrder = -1;
            }
            else
            {
                m_iLastOrder = dataUXPosition.m_byOrder;
            }

            if (false == bCheckHorizontal)
            {
                continue;
            }

            ++m_iHorizontal;
        }

        // Cleared so that the placement pass starts with no open pair.
        m_iLastOrder = -1;

        appLog.LogWarning("iHorizontal : " + m_iHorizontal);
        MenuList = new GameObject[lishdPositon.Count];

        // The template is active while cloning so the clones start active, then it is hidden
        // again.
        gobBasicItem.SetActive(true);

        for (int i = 0; i < lishdPositon.Count; ++i )
        {
            MenuList[i] = NGUITools.AddChild(gobList, gobBasicItem);
            MenuList[i].name = string.Format("Item{0}", (i + 1).ToString("00"));
            MenuList[i].GetComponent<UIMenuSubItem>().SetData( eType, lishdPositon[i]);
            
            // Placement uses the row's order, not i, so orders are expected to run 1..n, making
            // order minus one equal i.
            UXPosition(lishdPositon[i].m_byOrder);
        }

        gobBasicItem.SetActive(false);
    }

    
    private void UXPosition(int iorder)
    {
        float fLeft = 0.0f;
        float fMiddle = 0.0f;

        // Left margin per column count; with one column, 960 - 2 × 378.5 = 203, exactly one button
        // width, so that button is centred.
        switch (m_iHorizontal)
        {
            case 1:
            {
                fLeft = 378.5f;
                break;
            }
            case 2:
            {
                fLeft = 196.8f;
                break;
            }
            case 3:
            {
                fLeft = 124.8f;
                break;
            }
            case 4:
            {
                fLeft = 43.2f;
                break;
            }
            default:
            {
                fLeft = 19.2f;
                break;
            }
        }

        if (1 < m_iHorizontal)
        {
            // The gap shares what is left of the 960 width. For two type-1 rows: margin 196.8, gap
            // 960 - 393.6 - 406 = 160.4; the first button sits at x 196.8, the cursor moves by
            // 363.4 to 560.2, and the second button's right edge at 763.2 leaves the same 196.8
            // margin. Five columns give a negative gap, -23.35.
            float fFocus = 960.0f - (fLeft + fLeft) - (m_con_fItemWidth * m_iHorizontal);
            float fClearance = fFocus / (m_iHorizontal - 1);
            fMiddle = fClearance;
        }

        int iIndex = iorder - 1;

        // An order outside 1..Count logs a warning, and that button is not moved.
        if (iIndex < 0 || lishdPositon.Count <= iIndex)
        {
            appLog.LogWarning("(iIndex < 0 || lishdPositon.Count <= iIndex)");
            return;
        }
        
        hdUXPosition dataPosition = lishdPositon[iIndex];

        if (1 == dataPosition.m_byOrder)
        {
            m_fWidthState += fLeft;
        }

        // Unlike the counting pass, a type-1 row never opens a pair here; only a type-0 row
        // records its order while no pair is open.
        bool bCheckHorizontal = (1 == dataPosition.m_byType ? true : false) || (-1 != m_iLastOrder) ? true : false;

        if (-1 != m_iLastOrder)
        {
            m_iLastOrder = -1;
        }
        else
        {
            if (1 != dataPosition.m_byType)
                m_iLastOrder = dataPosition.m_byOrder;
        }

        float fHeight = 0.0f;

        // The second row of a type-0 pair goes to the lower row at -349 with the same x as the
        // first, which sits at -138 and does not advance the cursor.
        if (true == bCheckHorizontal && 0 == dataPosition.m_byType)
        {
            fHeight = 211.0f + m_con_fPositionY;
        }
        else
        {
            fHeight = m_con_fPositionY;
        }

        MenuList[iIndex].transform.localPosition = new Vector3(m_fWidthState, -fHeight,  0.0f);

        // Only a type-1 row or a row that closes a pair moves the cursor, by one width plus the
        // gap.
        if ( bCheckHorizontal == true )
        {
            m_fWidthState += m_con_fItemWidth + fMiddle;
        }
    }

    private bool OnCheckException()
    {
        return false;
    }


    public void SetAlramImage()
    {
        // Only Clubmanagement has badges, and MenuList must already have been built by SetUXList.
        switch (m_eUIType)
        {
            case eUIType.Clubmanagement:
            {
                SetAlramImageFriend();
                break;
            }
        }
    }

    private void SetAlramImageFriend()
    {
        appDataTeamBasic dataMyTeam = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0 );
        appLog.LogWarning("TradeMgr.Instance.m_byCoachCount : " + utilSingleTon< TradeMgr >.Instance.m_byCoachCount);
        // The flags on TradeMgr are overwritten from the counts, with any non-zero count meaning
        // true.
        if (0 == utilSingleTon< TradeMgr >.Instance.m_byCoachCount)
        {
            utilSingleTon< TradeMgr >.Instance.m_bCoachCheck = false;
        }
        else
        {
            utilSingleTon< TradeMgr >.Instance.m_bCoachCheck = true;
        }
        if (0 == utilSingleTon< TradeMgr >.Instance.m_nFriendCount)
        {
            utilSingleTon< TradeMgr >.Instance.m_bFriendCheck = false;
        }
        else
        {
            utilSingleTon< TradeMgr >.Instance.m_bFriendCheck = true;
        }

        // Items whose scene is neither TeamInfoMe nor Friend are left untouched.
        foreach ( GameObject go in MenuList )
        {
            UIMenuSubItem comMenuSubItem = go.GetComponent< UIMenuSubItem >();

            hdUXPosition dataPosition = comMenuSubItem.GetData();

            if( (int)eMenuSubScene.TeamInfoMe == dataPosition.m_byScene )
            {
                if( utilSingleTon< TradeMgr >.Instance.m_bCoachCheck )
                {
                    comMenuSubItem.sprNew.gameObject.SetActive( true );
                }
                else
                {
                    comMenuSubItem.sprNew.gameObject.SetActive( false );
                }
            }

            if ((int)eMenuSubScene.Friend == dataPosition.m_byScene)
            {
                if (utilSingleTon<TradeMgr>.Instance.m_bFriendCheck)
                {
                    comMenuSubItem.sprNew.gameObject.SetActive(true);
                }
                else
                {
                    comMenuSubItem.sprNew.gameObject.SetActive(false);
                }
            }


        }
    }
    
}
