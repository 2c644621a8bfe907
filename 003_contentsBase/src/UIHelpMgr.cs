/*
 * Builds and drives a paged help overlay made of NGUI widgets. Awake draws a dimmed full-screen
 * backdrop and a page counter with arrows and a hidden close button, and puts a collider on the
 * root so the overlay receives NGUI touch events. ShowHelp opens the web-view help of appDataMgr
 * for most non-tutorial types and then calls MakePage, which runs one builder that fills
 * m_ListHelpPage with UIHelpPageImage and UIHelpPageText pages under a fresh page group; if no
 * page was added, the overlay's parent is destroyed. SetPage shows the page at m_iCurrentPage and
 * refreshes the counter, while OnPress, OnDrag, OnClick and OnPage move between pages by tap or
 * horizontal swipe, and a tap on the last page closes the overlay. Many builders briefly rename,
 * activate or copy objects of the screen underneath so tooltip items can target them by name, then
 * undo those changes once the pages exist.
 */
using UnityEngine;
using System.Collections.Generic;

using appMgr;
using utilCommon;
using dataCommon;
using contentsBase;
using appCommon;
using netCommon;


/// <summary>
/// Every close path (the Escape key, the close button, an empty page list, a tap on the last page)
/// destroys gameObject.transform.parent.gameObject rather than this object. The component therefore
/// expects to sit directly under an object that owns the whole overlay, and destroying that object
/// takes this component with it.
/// </summary>
public class UIHelpMgr : MonoBehaviour
{
    /// <summary>
    /// Pages in display order, and the index m_iCurrentPage selects the visible one. MakeBaseUI
    /// clears it, and only AddPage adds to it, so its count is the number of pages AddPage accepted
    /// during the last MakeBaseUI pass.
    /// </summary>
    List<UIHelpPage>	m_ListHelpPage = new List<UIHelpPage>();

    /// <summary>
    /// Counter widgets created once by MakePageCountUI. If the atlas or the font fails to load,
    /// that method returns early and the widgets it has not reached yet stay null.
    /// </summary>
    GameObject			PageCountGroup;
    UILabel				PageCountLabel;
    UISprite			PageRightArrowSprite;
    UISprite			PageLeftArrowSprite;
    UISprite			PageBarSprite;

    /// <summary>
    /// Parent of every page object in the current build. MakeBaseUI creates a new group on each
    /// call and hands it to the builder.
    /// </summary>
    GameObject			PageGroup;

    /// <summary>
    /// Read only in Start to choose the overlay's z offset. ShowHelp receives its help type as a
    /// parameter and does not read or write this field, so the caller has to set it separately if
    /// the depth must match the shown help.
    /// </summary>
    public eUIHelpType	m_eUIHelpType;

    /// <summary>
    /// Optional callback target filled in by ShowHelp. CloseBtnEvent sends CloseEventMethod to
    /// CloseEventObject only when both are non-null.
    /// </summary>
    public GameObject	CloseEventObject;
    public string		CloseEventMethod;

    /// <summary>
    /// Zero-based index of the visible page. MakeBaseUI resets it to 0, and OnPage and OnPress move
    /// it one step at a time.
    /// </summary>
    int					m_iCurrentPage;
    /// <summary>
    /// Counts every page AddPage accepted and is never reset. It numbers the page object names and
    /// is the page total that OnPress tests against, so it matches m_ListHelpPage.Count only while
    /// all pages came from a single MakeBaseUI pass.
    /// </summary>
    int					m_iPageCount;


    /// <summary>
    /// Swipe state shared by OnDrag, OnPress, OnClick and OnPage. m_vecPush keeps the first drag
    /// delta, and m_vecDrag.x adds up later deltas. m_iDragNum is 0 for no decision, 1 for the
    /// previous page and 2 for the next page.
    /// </summary>
    bool				m_bIsDrag;
    Vector2				m_vecPush;
    Vector2				m_vecDrag;
    int					m_iDragNum;

	/// <summary>
	/// Set by MakeClubNews when it shows the placeholder list of RealTimeEvent because the real
	/// list is empty. The first OnClick hides that placeholder and clears the flag.
	/// </summary>
	private bool flagClubNews = false;

	public static bool m_bCheckTutorial;

    /// <summary>
    /// Builds the backdrop and counter that every help type shares. SetPageCountUI later relies on
    /// the counter widgets made here, so this must run before any page is shown.
    /// </summary>
    void Awake()
    {
        MakeBasicUI();
    }

	// Use this for initialization
	void Start ()
	{
		// Chooses how far the overlay sits along z from the camera-facing plane. The
		// PlayerDetail_View tutorial uses -500, the club-management and starter-pack tutorials use
		// -250, and every other type uses -450. Only the local position is changed, and no other
		// member reads it.
		appLog.Log(m_eUIHelpType);
		if (m_eUIHelpType == eUIHelpType.Help_Tutorial_PlayerManage_PlayerDetail_View)
		{
			this.transform.localPosition = new Vector3(0f, 0f, -500f);
		}
		else
		{
			switch (m_eUIHelpType)
			{
				case eUIHelpType.Help_Tutorial_MainRobby_MenuToClubManage:
				case eUIHelpType.Help_Tutorial_PlayerManage_MenuToLineUp_StarterPack:
					this.transform.localPosition = new Vector3(0f, 0f, -250f);
					break;
				default:
					this.transform.localPosition = new Vector3(0f, 0f, -450f);
					break;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
        // Escape is also what Unity reports for the Android back button. This path destroys the
        // parent directly, so unlike CloseBtnEvent it sends no close message and leaves the
        // m_bMakeTutorialPage flag of UITutorialMgr untouched.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            appLog.Log("Help - Input.GetKeyDown(KeyCode.Escape)");
            Destroy(gameObject.transform.parent.gameObject);
        }
	}

    /// <summary>
    /// NGUI sends double-clicks on the root collider here, and they are ignored on purpose, so a
    /// fast second tap acts only through OnPress and OnClick.
    /// </summary>
    void OnDoubleClick()
    {
    }

    void MakeBasicUI()
    {
        // The backdrop is added before the counter so the collider added afterwards can be sized
        // from the widgets that already exist.
        MakeGrayBGUI();

        MakePageCountUI();

        // AddWidgetCollider sizes a BoxCollider to the bounds of the widgets under this object,
        // which the full-screen backdrop dominates. The whole screen therefore becomes the hit
        // area for OnPress, OnDrag and OnClick.
        NGUITools.AddWidgetCollider(this.gameObject);
    }

    void MakeGrayBGUI()
    {
        // Without the "Simple" atlas no backdrop is drawn, but the rest of Awake still builds the
        // counter.
        UIAtlas kUIAtlas = UIDefineInfo.GetUIAtlas("Simple");
        if (null == kUIAtlas)
        {
            return;
        }

        UIAtlas.Sprite kUIAtlasKey = kUIAtlas.GetSprite("simple_color");
        UISprite kUISprite = NGUITools.AddWidget<UISprite>(this.gameObject);
        // A sprite whose inner rectangle equals its outer one has no border to stretch, so Simple
        // is enough. Any border makes it Sliced so that the corners keep their size when scaled.
        kUISprite.type = (kUIAtlasKey.inner == kUIAtlasKey.outer ? UISprite.Type.Simple : UISprite.Type.Sliced);
        kUISprite.name = "sspr_BG";
        kUISprite.atlas = kUIAtlas;
        kUISprite.spriteName = kUIAtlasKey.name;
        // A depth of -50 keeps the backdrop below the counter widgets, which use depth 10.
        kUISprite.depth = -50;

        Vector3 kVecScale = (Vector3)appConfig.GetAppliedScreen();
        // The width is the applied screen width. The height is multiplied by the resolution rate
        // from appDataMgr, so the backdrop covers the stretched height rather than the nominal
        // one.
        kUISprite.transform.localScale = new Vector3(kVecScale.x, (kVecScale.y * utilSingleTon<appDataMgr>.Instance.m_Resoulution.fRate), 1f);
        kUISprite.pivot = UIWidget.Pivot.TopLeft;
        // With a TopLeft pivot the backdrop is shifted up by half of the height beyond 640. For
        // example, a scaled height of 720 gives (720 - 640) / 2 = 40, and a height of exactly 640
        // gives 0.
        kUISprite.transform.localPosition = new Vector3(0f, (((kVecScale.y * utilSingleTon<appDataMgr>.Instance.m_Resoulution.fRate) - 640.0f) / 2.0f), 100f);

        // Black, with 204 passed as the alpha argument, so the screen below shows through dimmed.
        kUISprite.color = UIDefineInfo.GetUIColor(0f, 0f, 0f, 204f);
    }


    void MakePageCountUI()
    {
        // All counter widgets are placed by offsets from the right edge kVecScale.x. With a width
        // of 1136 the right arrow lands at 1025, the left arrow at 935, the label at 980, the bar
        // at 1059 and the close button at 1081.
        Vector3 kVecScale = (Vector3)appConfig.GetAppliedScreen();

        PageCountGroup = NGUITools.AddChild(this.gameObject);
        PageCountGroup.name = "obj_PageCountGroup";
        PageCountGroup.transform.localPosition = new Vector3(0f, 0f, -10f);

        UIAtlas kUIAtlas = UIDefineInfo.GetUIAtlas("Common");
        // Without the "Common" atlas the group exists but stays empty, and every counter widget
        // field stays null.
        if (null == kUIAtlas)
        {
            return;
        }



        PageRightArrowSprite = NGUITools.AddWidget<UISprite>(PageCountGroup);
        PageRightArrowSprite.type = UISprite.Type.Simple;
        PageRightArrowSprite.atlas = kUIAtlas;
        PageRightArrowSprite.spriteName = "tutorial_number_aw";
        PageRightArrowSprite.depth = 10;
        PageRightArrowSprite.name = "spr_Right";
        PageRightArrowSprite.MakePixelPerfect();
        PageRightArrowSprite.pivot = UIWidget.Pivot.TopLeft;
        PageRightArrowSprite.transform.localPosition = new Vector3(kVecScale.x - 111.0f, -36f, 0.0f);


        // The left arrow reuses the right arrow's sprite name. It is mirrored by the rotation
        // below instead of using a separate image.
        PageLeftArrowSprite = NGUITools.AddWidget<UISprite>(PageCountGroup);
        PageLeftArrowSprite.type = UISprite.Type.Simple;
        PageLeftArrowSprite.atlas = kUIAtlas;
        PageLeftArrowSprite.spriteName = "tutorial_number_aw";
        PageLeftArrowSprite.depth = 10;
        PageLeftArrowSprite.name = "spr_Left";
        PageLeftArrowSprite.MakePixelPerfect();
        // A 180-degree turn about Y flips the sprite horizontally so that it points left. The
        // pivot and position are set after the rotation, as for the right arrow.
        PageLeftArrowSprite.transform.Rotate(new Vector3(0f, 180f, 0f));
        PageLeftArrowSprite.pivot = UIWidget.Pivot.TopLeft;
        PageLeftArrowSprite.transform.localPosition = new Vector3(kVecScale.x - 201.0f, -36f, 0.0f);


        // A missing font stops the method here, so the label, the bar and the close button are not
        // created.
        UIFont kUIFont = Resources.Load("DynamicFont/HelveticaBlkCn", typeof(UIFont)) as UIFont;
        if (kUIFont == null )
        {
            return;
        }

        PageCountLabel = NGUITools.AddWidget<UILabel>(PageCountGroup);
        PageCountLabel.name = "lbl_Description";
        PageCountLabel.font = kUIFont;
        // Placeholder text until SetPageCountUI writes the real "current/total" value.
        PageCountLabel.text = "-/-";
        PageCountLabel.transform.localScale = new Vector3(42f, 42f, 1f);
        PageCountLabel.transform.localPosition = new Vector3(kVecScale.x - 156f, -48f, 0.0f);



        PageBarSprite = NGUITools.AddWidget<UISprite>(PageCountGroup);
        PageBarSprite.type = UISprite.Type.Sliced;
        PageBarSprite.atlas = kUIAtlas;
        PageBarSprite.spriteName = "simple_color";
        PageBarSprite.depth = 10;
        PageBarSprite.name = "spr_Bar";
        PageBarSprite.MakePixelPerfect();
        PageBarSprite.pivot = UIWidget.Pivot.TopLeft;
        PageBarSprite.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.WHITE);
        PageBarSprite.transform.localPosition = new Vector3(kVecScale.x - 77.0f, -34f, 0.0f);
        // A 2-by-23 strip makes a thin vertical divider. SetPageCountUI always deactivates it, so
        // it is built but never shown.
        PageBarSprite.transform.localScale = new Vector3(2f, 23f, 0.0f);



        UISprite kUISprite = NGUITools.AddWidget<UISprite>(PageCountGroup);
        kUISprite.type = UISprite.Type.Simple;
        kUISprite.atlas = kUIAtlas;
        kUISprite.spriteName = "tutorial_number_x";
        kUISprite.depth = 10;
        kUISprite.name = "spr_Close";
        kUISprite.MakePixelPerfect();
        kUISprite.pivot = UIWidget.Pivot.TopLeft;
        kUISprite.transform.localPosition = new Vector3(kVecScale.x - 55.0f, -25f, 0.0f);
        // The SendMessage component is set to call CloseBtnEvent on this object when the sprite is
        // clicked. This is the only shown route from the close sprite to the closing logic.
        SendMessage kSendMessage = kUISprite.gameObject.AddComponent<SendMessage>();
        kSendMessage.enumMesageType = global::SendMessage.eSendMessageType.OnClick;
        kSendMessage.enumMesageValueType = global::SendMessage.eSendMessageValueType.ThisGameObject;
        kSendMessage.gobEventTarget = this.gameObject;
        kSendMessage.strMethodName = "CloseBtnEvent";
        BoxCollider kBoxCollider = NGUITools.AddWidgetCollider(kUISprite.gameObject);
        // The close sprite starts inactive, and nothing shown here activates it. Closing therefore
        // normally happens through a tap on the last page or through Escape.
        kUISprite.gameObject.SetActive(false);
        // The collider grows by 10 units in x and y but keeps its depth, so a 40-by-40 box becomes
        // 50-by-50. This makes the small icon easier to hit once it is active.
        kBoxCollider.size = new Vector3(kBoxCollider.size.x + 10.0f, kBoxCollider.size.y + 10.0f, kBoxCollider.size.z);
    }

    /// <summary>
    /// Reached from the close sprite's SendMessage and from OnPress when the last page is tapped.
    /// </summary>
    void CloseBtnEvent()
    {
        appLog.Log(CloseEventObject);
        appLog.Log(CloseEventMethod);

        // The tutorial flag is cleared first, so both the callback path and the no-callback path
        // reset it before the overlay goes away.
        utilSingleTon<UITutorialMgr>.Instance.m_bMakeTutorialPage = false;

        // With no target or no method name there is nothing to notify, so the overlay is simply
        // torn down.
        if (null == CloseEventObject || null == CloseEventMethod)
        {
            Destroy(gameObject.transform.parent.gameObject);
            return;
        }

        // DontRequireReceiver means that a missing method on the target is silently ignored
        // instead of logging an error.
        CloseEventObject.SendMessage(CloseEventMethod, SendMessageOptions.DontRequireReceiver);

        // Unity's SendMessage runs the receiver immediately, and Destroy takes effect at the end
        // of the frame. The receiver therefore still sees the overlay in the scene while it runs.
        Destroy(gameObject.transform.parent.gameObject);
    }

    /// <summary>
    /// Entry point after creation. For a type listed below it first opens the matching web-view
    /// help category, then it stores the close callback and always goes on to MakePage unless the
    /// default branch destroys the overlay. goEvent and strMethod default to null, which turns the
    /// close callback off.
    /// </summary>
    public void ShowHelp(eUIHelpType eUIHelpType, GameObject goEvent = null, string strMethod = null)
    {
        // Groups of help types share a web-view category. For example, Help_Squad and every
        // Help_TeamLineUp_* type open MANAGE_SQUADLINEUP, and the scout, tryout, FA and trade
        // types open TRANSFERMARKET.
        switch (eUIHelpType)
        {
            case eUIHelpType.Help_MainRobby:
            case eUIHelpType.Help_MainMenu:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.MAIN);
                break;
            case eUIHelpType.Help_TeamLineUp_Squad:
            case eUIHelpType.Help_TeamLineUp_Squad_2:
            case eUIHelpType.Help_TeamLineUp_Formation:
            case eUIHelpType.Help_TeamLineUp_TeamTactics:
            case eUIHelpType.Help_TeamLineUp_PlayerTactics:
            case eUIHelpType.Help_TeamLineUp_PlayerRoles:
            case eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber:
            case eUIHelpType.Help_TeamLineUp_TeamColor:
            case eUIHelpType.Help_Squad:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.MANAGE_SQUADLINEUP);
                break;
            case eUIHelpType.Help_Training:
            case eUIHelpType.Help_TrainingAction:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.MANAGE_TRAINING);
                break;
            case eUIHelpType.Help_Scout:
            case eUIHelpType.Help_ScoutResult:
            case eUIHelpType.Help_Tryout_Advertisement:
            case eUIHelpType.Help_Tryout_Players:
            case eUIHelpType.Help_FAMarket:
            case eUIHelpType.Help_TransferMarket_Market:
            case eUIHelpType.Help_TransferMarket_Register:
            case eUIHelpType.Help_TransferMarket_Favorite:
            case eUIHelpType.Help_Trade:
            case eUIHelpType.Help_MultiPlayerTrade:
            case eUIHelpType.Help_MultiPlayerTradeResult:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.TRANSFERMARKET);
                break;
            case eUIHelpType.Help_League_General:
            case eUIHelpType.Help_League_Champions:
            case eUIHelpType.Help_League_Record:
            case eUIHelpType.Help_League_Reward:
            case eUIHelpType.Help_League_Friendly:
            case eUIHelpType.Help_Standing:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.LEAGUE);
                break;
            case eUIHelpType.Help_Schedule:
            case eUIHelpType.Help_Fixture:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.FIXTURES);
                break;
            case eUIHelpType.Help_ClubNews:
            case eUIHelpType.Help_ClubNewsDetail:
            case eUIHelpType.Help_ClubNewsTalk:
			case eUIHelpType.Help_News:
				utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.CLUBNEWS);
				break;
            case eUIHelpType.Help_MyTeamInfo_General:
            case eUIHelpType.Help_MyTeamInfo_History:
            case eUIHelpType.Help_FriendManage_CommonText:
            case eUIHelpType.Help_FriendManage_Ask:
            case eUIHelpType.Help_FriendManage_Answer:
            case eUIHelpType.Help_Interview:
            case eUIHelpType.Help_InterviewTalk:
            case eUIHelpType.Help_Club:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.CLUB);
                break;
            case eUIHelpType.Help_Ranking:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.RANK);
                break;
            case eUIHelpType.Help_WorldNationsCup:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.WORLDCUP);
                break;
            case eUIHelpType.Help_Shop:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.SHOP);
                break;
            case eUIHelpType.Help_Option:
                utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.SETTING);
                break;
            // The inventory types reuse the MAIN category, the same as the lobby and main menu.
            case eUIHelpType.Help_Inventory_Present:
            case eUIHelpType.Help_Inventory_Keep:
				utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.MAIN);
                break;
            case eUIHelpType.Help_Tutoring:
            case eUIHelpType.Help_SponserMission:
            case eUIHelpType.Help_WorldTour:
				utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.EVENT);
				break;
            // Tutorial types and Help_WorldNationsCup_PlayerSelect have no case above. They reach
            // this branch, open no web view and go on to build pages.
            default:
                if (44 > (int)eUIHelpType && 59 < (int)eUIHelpType
                    && eUIHelpType != eUIHelpType.Help_WorldNationsCup_PlayerSelect)
                {
                    utilSingleTon<appDataMgr>.Instance.OnWebViewHelp((int)eWebViewHelp.MAIN);

                    Destroy(gameObject.transform.parent.gameObject);
                    return;
                }
                break;
        }

        // The callback is stored before the pages are built so that it is in place for any close
        // that happens after building.
        CloseEventObject = goEvent;
        CloseEventMethod = strMethod;

        // MakePage has builders only for the tutorial types and the World Nations Cup selection.
        // For a web-view type its switch adds no page, the list stays empty, and the overlay
        // destroys itself, leaving only the web view.
        MakePage(eUIHelpType);
    }

    /// <summary>
    /// Picks exactly one builder for the type. Each case evaluates MakeBaseUI() as the argument, so
    /// the index reset, list clear and new page group happen before the builder adds anything.
    /// </summary>
    void MakePage(eUIHelpType eUIHelpType)
    {
        switch (eUIHelpType)
        {
            case eUIHelpType.Help_Tutorial_TeamCreate_Players:
                MakeTutorialTeamCreatePlayerList(MakeBaseUI());
                break;
            case eUIHelpType.Help_Tutorial_MainRobby_MenuToClubManage:
                MakeTutorialMainRobbyMenuToClubManage(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_ClubManagement_MenuToCoach:
                MakeTutorialClubManagementMenuToCoach(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_CoachSkill_CoachManage_Attribute_Select:
                MakeTutorialCoachSkillCoachManageAttributeSelect(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_CoachSkill_CoachManage_Skill_Select:
                MakeTutorialCoachSkillCoachManageSkillSelect(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_CoachSkill_Robby_Back_LineUp:
                MakeTutorialCoachSkillRobbyBackLineUp(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_MenuToLineUp_StarterPack:
                MakeTutorialPlayerManageMenuToLineUpStarterPack(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_PlayerItem_Select:
                MakeTutorialPlayerManagePlayerItemSelect(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_PlayerCard_Select:
                MakeTutorialPlayerManagePlayerCardSelect(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_PlayerDetail_View:
                MakeTutorialPlayerManagePlayerDetailView(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_Position_Select:
                MakeTutorialPlayerManagePositionSelect(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_Position_Change:
                MakeTutorialPlayerManagePositionChange(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_PlayerManage_Save:
                MakeTutorialPlayerManageSave(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_Exhibition_Schedule_View:
                MakeTutorialExhibitionScheduleView(MakeBaseUI());
                break;

            case eUIHelpType.Help_Tutorial_Exhibition_Match_Playing:
                MakeTutorialExhibitionMatchPlaying(MakeBaseUI());
                break;

            // Not a tutorial type, but it is built in the same way with a single image page.
            case eUIHelpType.Help_WorldNationsCup_PlayerSelect:
                MakeWolrdCupPlayerSelect( MakeBaseUI() );
                break;

            default:
                break;
        }

        // The list can be empty because the type had no builder, or because AddPage discarded
        // every image page while the static S_HelpImageItem.sta_iItemCount was 0 or less. Either
        // way nothing can be shown, so the overlay is removed.
        if (0 >= m_ListHelpPage.Count)
        {
            Destroy(gameObject.transform.parent.gameObject);
            return;
        }

        SetPage();
    }

    /// <summary>
    /// Activates only the page at m_iCurrentPage and deactivates the others. For three pages with
    /// index 1, pages 0 and 2 are hidden and page 1 is shown.
    /// </summary>
    void SetPage()
    {
        for (int i = 0; i < m_ListHelpPage.Count; i++)
        {
            bool bIsShow = m_iCurrentPage == i ? true : false;

            UIHelpPage kUIHelpPage = m_ListHelpPage[i];

            kUIHelpPage.gameObject.SetActive(bIsShow);

            if (bIsShow)
            {
                // ShowPage is called after SetActive(true), so the page runs its display logic
                // while its object is already active.
                kUIHelpPage.ShowPage();
            }
        }

        // The counter is refreshed after every page switch, so the label and arrow colours always
        // match m_iCurrentPage.
        SetPageCountUI();
    }

    /// <summary>
    /// Writes a one-based "current/total" label, for example "2/3" when index 1 of three pages is
    /// shown. The label and arrows appear only when there is more than one page, and the divider
    /// bar is always hidden.
    /// </summary>
    void SetPageCountUI()
    {
        // The total comes from m_ListHelpPage.Count, not from m_iPageCount, so discarded image
        // pages are not counted.
        PageCountLabel.text = string.Format("{0}/{1}", (m_iCurrentPage + 1), m_ListHelpPage.Count);

        SetArrow();

        bool bPage = (1 < m_ListHelpPage.Count ? true : false);

        PageCountLabel.gameObject.SetActive(bPage);
        PageRightArrowSprite.gameObject.SetActive(bPage);
        PageLeftArrowSprite.gameObject.SetActive(bPage);
        PageBarSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// Greys out an arrow at its end of the range and highlights it otherwise. With three pages,
    /// index 0 shows a grey left arrow and a highlighted right arrow, index 2 shows the reverse,
    /// and a single page greys both.
    /// </summary>
    void SetArrow()
    {
        PageLeftArrowSprite.color = 0 == m_iCurrentPage ? UIDefineInfo.GetUIColor(76f, 76f, 76f, -1f) : UIDefineInfo.GetUIColor(255f, 205f, 50f, -1f);
        PageRightArrowSprite.color = (m_ListHelpPage.Count - 1) == m_iCurrentPage ? UIDefineInfo.GetUIColor(76f, 76f, 76f, -1f) : UIDefineInfo.GetUIColor(255f, 205f, 50f, -1f);
    }

    /// <summary>
    /// Resets paging for a new build: the index goes back to 0, the page list is emptied, and a
    /// fresh obj_PageGroup child is returned for the builder to fill. The previous group object is
    /// not touched here.
    /// </summary>
    GameObject MakeBaseUI()
    {
        m_iCurrentPage = 0;
        m_ListHelpPage.Clear();

        PageGroup = NGUITools.AddChild(this.gameObject);
        PageGroup.name = "obj_PageGroup";
        return PageGroup;
    }

    /// <summary>
    /// Registers a built page, or discards it. An image page is destroyed instead when the static
    /// S_HelpImageItem.sta_iItemCount is 0 or less, which the items built into it appear to leave
    /// as a count of usable items. A discarded page neither advances m_iPageCount nor joins the
    /// list.
    /// </summary>
    void AddPage(UIHelpPage pageScript)
    {
        // GetType() is compared for exact equality, so only UIHelpPageImage itself is filtered
        // here. Text pages, and any subclass of the image page, always pass.
        if (pageScript.GetType() == typeof(UIHelpPageImage) && 0 >= S_HelpImageItem.sta_iItemCount)
        {
            Destroy(pageScript.gameObject);
            return;
        }

        // m_iPageCount is pre-incremented, so names start at obj_Page_01. "D2" pads to two digits,
        // giving obj_Page_09 and then obj_Page_10.
        pageScript.name = string.Format("obj_Page_{0:D2}", ++m_iPageCount);
        // New pages start hidden, and SetPage later activates only the current one.
        pageScript.gameObject.SetActive(false);
        m_ListHelpPage.Add(pageScript);
    }

    /// <summary>
    /// NGUI click on the root collider. The first click after MakeClubNews showed the placeholder
    /// list hides that list. A click that ends a swipe turns the page through OnPage.
    /// </summary>
    void OnClick()
    {
		if (flagClubNews)
		{
			GameObject pUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent);
			if (pUI != null)
			{
				RealTimeEvent comRealTimeEvent = pUI.GetComponent<RealTimeEvent>();
				if (comRealTimeEvent != null)
				{
					comRealTimeEvent.m_pListForHelp.SetActive(false);
				}
			}
			flagClubNews = false;
		}

		// m_bIsDrag is still true only when OnDrag set it during this press and OnPress(false)
		// left it unchanged, so a plain tap never reaches OnPage from here.
		if (m_bIsDrag)
        {
            OnPage();
        }
    }

    /// <summary>
    /// Turns the swipe direction collected by OnDrag into a page change of one step, clamped to the
    /// list. For example, index 0 with m_iDragNum 1 gives -1, which is clamped to 0 and equals the
    /// current page, so the method returns without calling SetPage.
    /// </summary>
    void OnPage()
    {
        int iCurrentPage = m_iCurrentPage;
        // The drag flag is cleared first, so a swipe turns at most one page even if OnPage is
        // reached again before a new press.
        m_bIsDrag = false;

        // A drag that never moved left or right relative to its first delta leaves m_iDragNum at
        // 0, and nothing changes.
        if (0 == m_iDragNum)
        {
            return;
        }
        else if (1 == m_iDragNum)
        {
            --iCurrentPage;
        }
        else
        {
            ++iCurrentPage;
        }

        // Clamping keeps the index within 0 and Count - 1. Swiping past either end therefore has
        // no effect instead of wrapping around.
        if (iCurrentPage < 0)
        {
            iCurrentPage = 0;
        }
        else if (iCurrentPage > (m_ListHelpPage.Count - 1))
        {
            iCurrentPage = (m_ListHelpPage.Count - 1);
        }
        // The direction is cleared before the equality check, so the next swipe starts from "no
        // decision" even when this one was clamped to no change.
        m_iDragNum = 0;

        if (iCurrentPage == m_iCurrentPage)
        {
            return;
        }

        m_iCurrentPage = iCurrentPage;
        SetPage();
    }

    /// <summary>
    /// On press down, any earlier drag is forgotten. On release, a press that saw no OnDrag counts
    /// as a tap: it moves to the next page, or on the last page it closes through CloseBtnEvent.
    /// With m_iPageCount 3, taps go from index 0 to 1 to 2, and a third tap closes the overlay.
    /// </summary>
    void OnPress(bool IsPress)
    {
        if (IsPress)
        {
            m_bIsDrag = false;
        }

        if (!IsPress)
        {
            if (false == m_bIsDrag)
            {
                // The last-page test uses m_iPageCount rather than the list count, so the two must
                // agree for a tap to close on the page that the counter shows as last.
                if (m_iCurrentPage < m_iPageCount - 1)
                {
                    ++m_iCurrentPage;

                    SetPage();
                }
                else
                {
                    CloseBtnEvent();
                }
            }
        }
    }

    /// <summary>
    /// Collects the horizontal swipe for OnPage. The first delta of a drag seeds both vectors, and
    /// later deltas only add to m_vecDrag.x. A running total below the first delta means the finger
    /// moved left, giving 2 (next page), and a total above it gives 1 (previous page). For example,
    /// a first delta x of 5 followed by -20 gives a total of -15, which is less than 5, so the
    /// direction is next.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (false == m_bIsDrag)
        {
            m_bIsDrag = true;
            m_vecPush = delta;
            m_vecDrag = delta;
        }
        else
        {
            m_vecDrag.x += delta.x;
        }

        // When the total equals the first delta exactly, m_iDragNum keeps its previous value,
        // which is 0 unless an earlier swipe left it set.
        if (m_vecPush.x > m_vecDrag.x)
        {
            m_iDragNum = 2;
        }
        else if (m_vecPush.x < m_vecDrag.x)
        {
            m_iDragNum = 1;
        }
    }

    /// <summary>
    /// Only logs when something is dropped on the overlay. It takes part in no paging.
    /// </summary>
    void OnDrop(GameObject go)
    {
        appLog.Log("온드랍");
    }

    /// <summary>
    /// Returns table keys rather than text, looked up in the last table that the loop below
    /// fetches. With iEndIndex -1 it returns every key containing strFindKey. Otherwise it returns
    /// the keys strFindKey_iStartIndex through strFindKey_iEndIndex that exist, in index order.
    /// </summary>
    string[] GetArrayString(string strFindKey, int iStartIndex = 1, int iEndIndex = -1)
    {
        List<string> ResultList = new List<string>();
        // kind of data 
        TTYPE eType = (TTYPE)(1792 + utilSingleTon<appDataMgr>.Instance.m_stOption.iOption_Language);
        
        dataLinkBase pData = null;

        // Each table id in the range is fetched twice, once by ushort through Method and once by
        // TTYPE, and logged. Each iteration overwrites pData, so after the loop it holds the TTYPE
        // lookup for the last id.
        for (int i = 1541; i <= 1818; ++i)
        {
            Debug.Log((TTYPE)i);
           pData = utilSingleTon<theManagerBaseData>.Instance.Method.GetTableData((ushort)i);
            Debug.Log(pData);
           pData = utilSingleTon<theManagerBaseData>.Instance.GetTableData((TTYPE)i);
            Debug.Log(pData);

        }
        // A missing table yields a one-element array holding an empty string, so callers never
        // receive null or an empty array from this path.
        if (pData == null)
        {
            return new string[] { string.Empty };
        }

        // Every linked entry is later enumerated as hdString, so the foreach cast throws
        // InvalidCastException if the table links any other IBaseData type.
        List<IBaseData> TableList = pData.GetLinked();

        int iIndex = iStartIndex;
        string strKey = strFindKey;
        // Range mode is chosen only when an end index is given. The default -1 switches to
        // substring matching over the whole table.
        if (-1 != iEndIndex)
        {
            while (iEndIndex >= iIndex)
            {
                strKey = strFindKey;
                // Inserting at strFindKey.Length appends a suffix, so "Help" with indices 1 to 3
                // tries "Help_1", "Help_2" and "Help_3". A missing key is simply skipped, which
                // makes the result shorter than the range.
                strKey = strKey.Insert(strFindKey.Length, string.Format("_{0}", iIndex++));
                foreach (hdString item in TableList)
                {
                    if (item.m_strKey.Equals(strKey))
                    {
                        // The key itself is stored, not any value. The break stops after the first
                        // match, so duplicate keys in the table add only one entry per index.
                        ResultList.Add(item.m_strKey);
                        break;
                    }
                }
            }
        }
        else
        {
            foreach (hdString item in TableList)
            {
                // string.IndexOf(string) compares using the current culture. A match anywhere
                // counts, so "Help" matches both "Help_1" and "NewHelp_x".
                if (-1 != item.m_strKey.IndexOf(strKey))
                {
                    ResultList.Add(item.m_strKey);
                }
            }
        }

        return ResultList.ToArray();
    }

    void MakeScout(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem("obj_CoolTimeMoney", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_Scout_3", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_06", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_Scout_4", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_Scout_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        // childObject is reused for each new page so that every page gets its own child under the
        // group passed in.
        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem("$KeyString:Help_Menual_Scout_1", "$KeyString:Help_Menual_Scout_2", new string[]{"$KeyString:Help_Menual_Scout_3", "$KeyString:Help_Menual_Scout_4", "$KeyString:Help_Menual_Scout_5", "$KeyString:Help_Menual_Scout_6",
                "$KeyString:Help_Menual_Scout_7", "$KeyString:Help_Menual_Scout_8", "$KeyString:Help_Menual_Scout_9", "$KeyString:Help_Menual_Scout_10"}, childObject)
        };
        AddPage(textPageScript);

        childObject = NGUITools.AddChild(groupGO);
        textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem("$KeyString:Help_Menual_Scout_1", "$KeyString:Help_Menual_Scout_2", new string[]{"$KeyString:Help_Menual_Scout_11", "$KeyString:Help_Menual_Scout_12", "$KeyString:Help_Menual_Scout_13", "$KeyString:Help_Menual_Scout_14",
                "$KeyString:Help_Menual_Scout_15"}, childObject)
        };
        AddPage(textPageScript);
    }

    void MakeScoutResult(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[4]
        {
            new S_HelpImageItem("obj_CountGroup", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_Scout_6", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_TotolGroup", new Vector3(-170.0f, 0.0f), "$KeyString:Help_tooltip_Scout_7", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 520, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_MoreScout", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_Scout_9", UIWidget.Pivot.TopRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_Scout_10", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem("$KeyString:Help_Menual_Scout_1", "$KeyString:Help_Menual_Scout_2", new string[]{"$KeyString:Help_Menual_Scout_3", "$KeyString:Help_Menual_Scout_4", "$KeyString:Help_Menual_Scout_5", "$KeyString:Help_Menual_Scout_6",
                "$KeyString:Help_Menual_Scout_7"}, childObject)
        };
        AddPage(textPageScript);

        childObject = NGUITools.AddChild(groupGO);
        textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem("$KeyString:Help_Menual_Scout_1", "$KeyString:Help_Menual_Scout_2", new string[] {"$KeyString:Help_Menual_Scout_11", "$KeyString:Help_Menual_Scout_12", "$KeyString:Help_Menual_Scout_13", "$KeyString:Help_Menual_Scout_14",
                "$KeyString:Help_Menual_Scout_15"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Lineup squad help. It scrolls the member list back to its start, tags one lineup object of
    /// the member shown at the top so a tooltip can target it by name, and marks the navigation bar
    /// as being in help mode while the two pages are built. All of these changes are undone at the
    /// end.
    /// </summary>
    void MakeTeamLineupSquad(GameObject groupGO)
    {
        GameObject pnl_TeamMembersList = GameObject.Find("pnl_TeamMembersList");
        if (null != pnl_TeamMembersList)
        {
            // ResetListVerti is given the list panel and two offsets, so the rows that the tooltip
            // looks for are laid out as this code expects.
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(pnl_TeamMembersList, -132f, -226f);
        }

        GameObject grd_TeamMembersList = GameObject.Find("grd_TeamMembersList");

        string strPop = string.Empty;
        GameObject helpPop = null;
        if (grd_TeamMembersList != null)
        {
            ItemEventMember[] memberItems = grd_TeamMembersList.GetComponentsInChildren<ItemEventMember>();

            Transform parent = null;
            foreach (ItemEventMember item in memberItems)
            {
                // The member row at local y exactly -128 is the one chosen. The exact float
                // comparison works only if the grid places rows at exactly that value after the
                // reset above.
                if (-128f == item.transform.localPosition.y)
                {
                    parent = item.transform;
                    break;
                }
            }

            if (null != parent)
            {
                if (1 <= parent.childCount)
                {
                    Transform child = parent.GetChild(0);
                    if (child != null)
                    {
                        // The obj_Lineup object is looked up under the row's first child. A row
                        // without children leaves strPop empty.
                        helpPop = utilSingleTon<appUIMgr>.Instance.FindChildInParent(child.gameObject, "obj_Lineup");

                        if (helpPop != null)
                        {
                            // The "_Help" suffix gives the object a name that no other object in
                            // the scene should share while the tooltip items are built from it.
                            helpPop.name += "_Help";
                            strPop = helpPop.name;
                        }
                    }
                }
            }
        }

        GameObject navigation = GameObject.Find("obj_Navi");
        NavigationBase comNavigation = null;
        if (navigation != null)
        {
            comNavigation = navigation.GetComponent<NavigationBase>();
            if (comNavigation != null)
            {
                // m_flagForHelp is true only while the pages below are built, and it is cleared
                // again right after the last AddPage.
                comNavigation.m_flagForHelp = true;
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[4]
        {
            new S_HelpImageItem("obj_TopLeft", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_squad_UiDes_2", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop, new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_squad_UiDes_3", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("plist_PlayerKindType", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_squad_UiDes_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.BottomLeft, 0.0f, 0.0f, null, 210, new Vector3(-40.0f, 0.0f, 0.0f), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Save", new Vector3(50.0f, 0.0f), "$KeyString:NewHelp_squad_UiDes_7", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.BottomLeft, 0.0f, 0.0f,  null, 310, new Vector3(-40.0f, 0.0f, 0.0f), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);


        appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        string strMax = string.Empty;

        if (null != pMainData)
            strMax = pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount.ToString();

        string strDesc = UIDefineInfo.GetStringLocalizing("$KeyString:NewHelp_squad_Des_8");

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:NewHelp_squad_Des_1", "$KeyString:NewHelp_squad_Des_2", "$KeyString:NewHelp_squad_Des_3", "$KeyString:NewHelp_squad_Des_4", "$KeyString:NewHelp_squad_Des_5",
                "$KeyString:NewHelp_squad_Des_6", "$KeyString:NewHelp_squad_Des_9", "$KeyString:NewHelp_squad_Des_10", "$KeyString:NewHelp_squad_Des_11", "$KeyString:NewHelp_squad_Des_12"}, childObject)
        };
        AddPage(textPageScript);

        if (comNavigation != null)
        {
            comNavigation.m_flagForHelp = false;
        }

        // Replace removes every "_Help" in the name, so an original name that already contained
        // "_Help" would also lose it.
        if (helpPop != null)
        {
            helpPop.name = helpPop.name.Replace("_Help", string.Empty);
        }
    }

    /// <summary>
    /// A text-only variant of the squad help that lists all twelve squad description lines on one
    /// page.
    /// </summary>
    void MakeTeamLineupSquad_2(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:NewHelp_squad_Des_1", "$KeyString:NewHelp_squad_Des_2", "$KeyString:NewHelp_squad_Des_3", "$KeyString:NewHelp_squad_Des_4", "$KeyString:NewHelp_squad_Des_5",
                "$KeyString:NewHelp_squad_Des_6", "$KeyString:NewHelp_squad_Des_7", "$KeyString:NewHelp_squad_Des_8", "$KeyString:NewHelp_squad_Des_9", "$KeyString:NewHelp_squad_Des_10", "$KeyString:NewHelp_squad_Des_11",
                "$KeyString:NewHelp_squad_Des_12"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Formation help. It tags the first Top-11 player card at local x exactly 14. If no card
    /// qualifies, it shows the formation screen's goalkeeper help object and targets that instead,
    /// and hides it again after the pages are built.
    /// </summary>
    void MakeTeamLineupFormation(GameObject groupGO)
    {
        GameObject pnl_Top11 = GameObject.Find("pnl_Top11");

        PlayerInfoSmall comPlayerInfoSmall = null;
        SquadUI squadUI = null;

        string strPop = string.Empty;

        if (pnl_Top11 != null)
        {
            FormationTop11 script = pnl_Top11.GetComponent<FormationTop11>();
            if (script != null)
            {
                foreach (GameObject item in script.listGobTop11)
                {
                    comPlayerInfoSmall = item.GetComponent<PlayerInfoSmall>();
                    if (null != comPlayerInfoSmall)
                    {
                        if (comPlayerInfoSmall.transform.localPosition.x == 14f)
                        {
                            comPlayerInfoSmall.gameObject.name += "_Help";
                            strPop = comPlayerInfoSmall.gameObject.name;
                            break;
                        }
                    }
                }

                // strPop is still empty only when no card matched, so the goalkeeper fallback
                // never replaces a card that was found.
                if (strPop.Equals(string.Empty))
                {
                    GameObject squadUIObj = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);

                    if (null != squadUIObj)
                    {
                        squadUI = squadUIObj.GetComponent<SquadUI>(); ;
                        if (null != squadUI)
                        {
                            squadUI.comTeamLineUpFormationMain.m_pHelpGK.SetActive(true);
                            strPop = squadUI.comTeamLineUpFormationMain.m_pHelpGK.name;
                        }
                    }
                }

            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[5]
        {
            new S_HelpImageItem("obj_TeamColor", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_Formation_UiDes_1", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop, new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_Formation_UiDes_3", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_Teamwork", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_Formation_UiDes_5", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_FormationSideItems", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_Formation_UiDes_6", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("plist_FormationType", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_Formation_UiDes_2", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:NewHelp_Formation_Des_1", "$KeyString:NewHelp_Formation_Des_2", "$KeyString:NewHelp_Formation_Des_3", "$KeyString:NewHelp_Formation_Des_4", "$KeyString:NewHelp_Formation_Des_5",
                "$KeyString:NewHelp_Formation_Des_6", "$KeyString:NewHelp_Formation_Des_7", "$KeyString:NewHelp_Formation_Des_8", "$KeyString:NewHelp_Formation_Des_9", "$KeyString:NewHelp_Formation_Des_10", "$KeyString:NewHelp_Formation_Des_11"}, childObject)
        };
        AddPage(textPageScript);

        if (comPlayerInfoSmall != null)
        {
            // comPlayerInfoSmall keeps the last card the loop looked at, so the rename is undone
            // only when that card is the one that was tagged. Replace is a no-op on any other
            // card.
            comPlayerInfoSmall.gameObject.name = comPlayerInfoSmall.gameObject.name.Replace("_Help", string.Empty);
        }

        if (squadUI != null)
        {
            squadUI.comTeamLineUpFormationMain.m_pHelpGK.SetActive(false);
        }
    }

    /// <summary>
    /// Team tactics help. The strategy screen's help background is activated only while the three
    /// tooltip items and the text page are built, and it is passed as an extra object to the second
    /// item.
    /// </summary>
    void MakeTeamLineupTeamTactics(GameObject groupGO)
    {
        GameObject teamStrategyObj = GameObject.Find("obj_TeamStrategy(Clone)");
        GameObject obj_HelpItem = null;

        if (teamStrategyObj != null)
        {
            TeamStrategy comTS = teamStrategyObj.GetComponent<TeamStrategy>();
            if (comTS != null)
            {
                obj_HelpItem = comTS.m_pItemBGOfHelp;
                obj_HelpItem.SetActive(true);
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem("obj_StrategySettingItem(Clone)", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_SQAUD_11", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_StrategyType", new Vector3(815.0f, -45.0f), "$KeyString:Help_tooltip_SQAUD_12", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, obj_HelpItem, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("plist_StrategyType", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_SQAUD_13", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_TeamTatic_1", "$KeyString:Help_Menual_TeamTatic_2", "$KeyString:Help_Menual_TeamTatic_3", "$KeyString:Help_Menual_TeamTatic_4", "$KeyString:Help_Menual_TeamTatic_5",
                "$KeyString:Help_Menual_TeamTatic_6", "$KeyString:Help_Menual_TeamTatic_7", "$KeyString:Help_Menual_TeamTatic_8", "$KeyString:Help_Menual_TeamTatic_9", "$KeyString:Help_Menual_TeamTatic_10",
                "$KeyString:Help_Menual_TeamTatic_11", "$KeyString:Help_Menual_TeamTatic_12", "$KeyString:Help_Menual_TeamTatic_13"}, childObject)
        };
        AddPage(textPageScript);

        //지우기
        if (obj_HelpItem != null )
        {
            obj_HelpItem.SetActive(false);
        }
    }

    /// <summary>
    /// Player tactics help: it scrolls the strategy list back to its start, then adds two tooltip
    /// items and a twenty-line text page.
    /// </summary>
    void MakeTeamLineupPlayerTactics(GameObject groupGO)
    {
        GameObject pnl_StrategySetting = GameObject.Find("pnl_StrategySetting");
        if (null != pnl_StrategySetting)
        {
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(pnl_StrategySetting, -97f, -223.5f);
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("obj_StrategySettingItem(Clone)", new Vector3(-90f, 0.0f), "$KeyString:Help_tooltip_SQAUD_11", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("plist_StrategyType", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_SQAUD_13", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_PlayerTatic_1", "$KeyString:Help_Menual_PlayerTatic_2", "$KeyString:Help_Menual_PlayerTatic_3", "$KeyString:Help_Menual_PlayerTatic_4", "$KeyString:Help_Menual_PlayerTatic_5",
                "$KeyString:Help_Menual_PlayerTatic_6", "$KeyString:Help_Menual_PlayerTatic_7", "$KeyString:Help_Menual_PlayerTatic_8", "$KeyString:Help_Menual_PlayerTatic_9", "$KeyString:Help_Menual_PlayerTatic_10",
                "$KeyString:Help_Menual_PlayerTatic_11", "$KeyString:Help_Menual_PlayerTatic_12", "$KeyString:Help_Menual_PlayerTatic_13", "$KeyString:Help_Menual_PlayerTatic_14", "$KeyString:Help_Menual_PlayerTatic_15",
                "$KeyString:Help_Menual_PlayerTatic_16", "$KeyString:Help_Menual_PlayerTatic_17", "$KeyString:Help_Menual_PlayerTatic_18", "$KeyString:Help_Menual_PlayerTatic_19", "$KeyString:Help_Menual_PlayerTatic_20"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Player role help, the most involved builder. It tags a Top-11 card at x 14 or falls back to
    /// the goalkeeper help object. It tags the state button of the first role item, builds a
    /// temporary Help_BasicSlot holder of copied role items under the role panel, and after the
    /// pages are built it reverses each step and destroys the holder.
    /// </summary>
    void MakeTeamLineupPlayerRole(GameObject groupGO)
    {
        GameObject pnl_Top11 = GameObject.Find("pnl_Top11");
        
        GameObject obj_Help = null;

        SquadUI squadUI = null;

        string strPop = string.Empty;

        if (pnl_Top11 != null)
        {
            PlayerInfoSmall[] playerItems = pnl_Top11.GetComponentsInChildren<PlayerInfoSmall>();
            foreach (PlayerInfoSmall item in playerItems)
            {
                if (14f == item.transform.localPosition.x)
                {
                    obj_Help = item.gameObject;
                    obj_Help.name += "_Help";
                    strPop = obj_Help.name;
                    break;
                }
            }

            if (strPop.Equals(string.Empty))
            {
                GameObject squadUIObj = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);

                if (null != squadUIObj)
                {
                    squadUI = squadUIObj.GetComponent<SquadUI>(); ;
                    if (null != squadUI)
                    {
                        squadUI.comTeamLineUpPlayerSelectMain.m_pHelpGK.SetActive(true);
                        strPop = squadUI.comTeamLineUpPlayerSelectMain.m_pHelpGK.name;
                    }
                }
            }
        }

        // GameObject.Find matches by exact name, including the "(Clone)0" suffix that the role
        // list gives its first instance.
        GameObject helpLabel = GameObject.Find("obj_BasicTypeItem(Clone)0");
        appLog.Log(helpLabel);
        GameObject btnHelpPop = null;
        string strBtnId = string.Empty;

        if (helpLabel != null)
        {
            btnHelpPop = utilSingleTon<appUIMgr>.Instance.FindChildInParent(helpLabel, "btn_TypeState");
            if (btnHelpPop != null)
            {
                btnHelpPop.name += "_Help";
                strBtnId = btnHelpPop.name;
            }
        }

        GameObject pnl_PlayerSelectTypeItems = GameObject.Find("pnl_PlayerSelectTypeItems");
        GameObject grd_PlayerSelectTypeItems = null;
        string strPopHolder = string.Empty;
        if (pnl_PlayerSelectTypeItems != null)
        {
            // An empty holder is parented under the role panel on the NGUI_2D layer so the copies
            // placed in it render with the panel's other widgets. It ends up at the panel's own
            // local position.
            grd_PlayerSelectTypeItems = new GameObject();
            grd_PlayerSelectTypeItems.transform.parent = pnl_PlayerSelectTypeItems.transform;
            grd_PlayerSelectTypeItems.name = "Help_BasicSlot";
            grd_PlayerSelectTypeItems.transform.localPosition = new Vector3(0.0f, 0.0f, -20.0f);
            grd_PlayerSelectTypeItems.transform.localScale = Vector3.one;
            grd_PlayerSelectTypeItems.layer = LayerMask.NameToLayer("NGUI_2D");
            grd_PlayerSelectTypeItems.transform.localPosition = pnl_PlayerSelectTypeItems.transform.localPosition;
            strPopHolder = grd_PlayerSelectTypeItems.name;
        }

        GameObject helpSingle = GameObject.Find("pnl_PlayerSelectTypeItems");
        GameObject obj_MakePopUp2 = null;
        if (null != helpSingle)
        {
            //item이 넣을 panel의 위치 조정 : basicItem2
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(helpSingle, -13f, -238.5f);

            GameObject goHelpItemCopy = null;
            Vector3 vecWorldPos = new Vector3();

            GameObject obj_MakePopUp = utilSingleTon<appUIMgr>.Instance.FindChildInParent(helpSingle, "obj_BasicTypeItem(Clone)1");
            if (null != obj_MakePopUp)
            {
                vecWorldPos = obj_MakePopUp.transform.position;

                // NGUITools.AddChild with a prefab instantiates a copy under the holder. The copy
                // gets its own clipping panel so that only the clip rectangle shows, and its world
                // position is restored because AddChild resets the local transform.
                goHelpItemCopy = NGUITools.AddChild(grd_PlayerSelectTypeItems, obj_MakePopUp);
                UIPanel comPanel = goHelpItemCopy.AddComponent<UIPanel>();
                comPanel.clipping = UIDrawCall.Clipping.AlphaClip;
                comPanel.clipRange = new Vector4(91f, -96f, 250f, 437f);
                goHelpItemCopy.transform.position = vecWorldPos;
            }

            // The copy's HelpGroup_TypeState child is removed so that the copy shows the role item
            // without that group. Only the copy is affected, not the live item.
            obj_MakePopUp = utilSingleTon<appUIMgr>.Instance.FindChildInParent(goHelpItemCopy, "HelpGroup_TypeState");
            if (obj_MakePopUp != null)
            {
                Destroy(obj_MakePopUp);
            }

            // The role panel's first child is activated before it is copied so that the copy is
            // created active. It stays active until the cleanup below deactivates it.
            obj_MakePopUp2 = helpSingle.transform.GetChild(0).gameObject;
            obj_MakePopUp2.SetActive(true);
            vecWorldPos = obj_MakePopUp2.transform.position;
            
            GameObject goHelpItemCopy2 = NGUITools.AddChild(grd_PlayerSelectTypeItems, obj_MakePopUp2);
            goHelpItemCopy2.transform.position = vecWorldPos;
        }


        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[4]
        {
            new S_HelpImageItem(strPop, new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_SQAUD_14", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strBtnId, new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_SQAUD_15", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPopHolder, new Vector3(988.0f, -102.0f), "$KeyString:Help_tooltip_SQAUD_16", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, obj_MakePopUp2, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_AutoSelect", new Vector3(-200.0f, 0.0f), "$KeyString:NewHelp_SelectPlayer_UiDes_1", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 300, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_PlayerRole_1", "$KeyString:Help_Menual_PlayerRole_2", "$KeyString:Help_Menual_PlayerRole_3", "$KeyString:Help_Menual_PlayerRole_4", "$KeyString:Help_Menual_PlayerRole_5",
                "$KeyString:Help_Menual_PlayerRole_6", "$KeyString:Help_Menual_PlayerRole_7", "$KeyString:Help_Menual_PlayerRole_8", "$KeyString:Help_Menual_PlayerRole_9", "$KeyString:Help_Menual_PlayerRole_10",
                "$KeyString:Help_Menual_PlayerRole_11", "$KeyString:Help_Menual_PlayerRole_12", "$KeyString:Help_Menual_PlayerRole_13", "$KeyString:Help_Menual_PlayerRole_14"}, childObject)
        };
        AddPage(textPageScript);

        if (null != squadUI)
        {
            squadUI.comTeamLineUpPlayerSelectMain.m_pHelpGK.SetActive(false);
        }

        if (obj_Help != null)
        {
            obj_Help.name = obj_Help.name.Replace("_Help", string.Empty);
        }

        if (null != btnHelpPop)
        {
            btnHelpPop.name = btnHelpPop.name.Replace("_Help", string.Empty);
        }

        // The cleanup restores the screen in reverse: the goalkeeper help is hidden, the _Help
        // suffixes are stripped, the copied role item is hidden, and the holder with its copies is
        // destroyed.
        if (obj_MakePopUp2 != null)
        {
            obj_MakePopUp2.SetActive(false);
        }

        if (grd_PlayerSelectTypeItems != null)
        {
            Destroy(grd_PlayerSelectTypeItems);
        }

        if (pnl_Top11 != null)
        {
            pnl_Top11.name = pnl_Top11.name.Replace("_Help", string.Empty);
        }
    }


    /// <summary>
    /// A text-only variant of the role help with the same fourteen manual lines.
    /// </summary>
    void MakeTeamLineupPlayerRoleChangeNumber(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_PlayerRole_1", "$KeyString:Help_Menual_PlayerRole_2", "$KeyString:Help_Menual_PlayerRole_3", "$KeyString:Help_Menual_PlayerRole_4", "$KeyString:Help_Menual_PlayerRole_5",
                "$KeyString:Help_Menual_PlayerRole_6", "$KeyString:Help_Menual_PlayerRole_7", "$KeyString:Help_Menual_PlayerRole_8", "$KeyString:Help_Menual_PlayerRole_9", "$KeyString:Help_Menual_PlayerRole_10",
                "$KeyString:Help_Menual_PlayerRole_11", "$KeyString:Help_Menual_PlayerRole_12", "$KeyString:Help_Menual_PlayerRole_13", "$KeyString:Help_Menual_PlayerRole_14"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Team colour help. After the pages are built it finds the copy of obj_MovingTab under the
    /// first tooltip item's object and gives it the live tab bar's items. If the rank history
    /// screen is open, it selects that screen's tab type on both the copy and the live bar.
    /// </summary>
    void MakeTeamLineupTeamColor(GameObject groupGO)
    {
        List<TapPageItem> defaultItem = new List<TapPageItem>();
        TapPaging comtap = null;

        GameObject rootTap = GameObject.Find("obj_MovingTab");
        if (null != rootTap)
        {
            comtap = rootTap.GetComponent<TapPaging>();
            if (null != comtap)
            {
                // defaultItem starts as an empty list, so the copy receives an empty item list
                // when the live tab bar is not found.
                defaultItem = comtap.m_pItem;
            }
        }
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("obj_Help_1", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_SQAUD_17", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_MovingTab", new Vector3(-360f, 0.0f), "$KeyString:UI_TeamColor_Addtip_1", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_TeamColor_1", "$KeyString:Help_Menual_TeamColor_2", "$KeyString:Help_Menual_TeamColor_3", "$KeyString:Help_Menual_TeamColor_4", "$KeyString:Help_Menual_TeamColor_5",
                "$KeyString:Help_Menual_TeamColor_6", "$KeyString:Help_Menual_TeamColor_7", "$KeyString:Help_Menual_TeamColor_8", "$KeyString:Help_Menual_TeamColor_9",
                "$KeyString:Help_Menual_TeamColor_10", "$KeyString:Help_Menual_TeamColor_11", "$KeyString:Help_Menual_TeamColor_12", "$KeyString:Help_Menual_TeamColor_13", "$KeyString:Help_Menual_TeamColor_14"}, childObject)
        };
        AddPage(textPageScript);


        GameObject gobRankHistory = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RankHistory);

        if (null != gobRankHistory)
        {
            RenewalRankHistory com = gobRankHistory.GetComponent<RenewalRankHistory>();
            if (null != com && null != pageScript.m_arrItem[0].GetItem())
            {
                // The search name ends in "(Clone)", the suffix Unity gives to instantiated
                // objects, so it looks for a copied tab bar under the item's object rather than
                // the live one.
                GameObject rootObj = utilSingleTon<appUIMgr>.Instance.FindChildInParent(pageScript.m_arrItem[0].GetItem(), "obj_MovingTab(Clone)");
                if (null != rootObj)
                {
                    TapPaging comtapCopy = rootObj.GetComponent<TapPaging>();
                    if (null != comtapCopy)
                    {
                        // List<T> is a reference type, so the copy and the live tab bar now share
                        // one item list rather than two separate lists.
                        comtapCopy.m_pItem = defaultItem;

                        comtapCopy.SetDefaultTap((int)com.m_pRankFame.TapType);
                        comtap.SetDefaultTap((int)com.m_pRankFame.TapType);
                        // The live bar is marked initialized after its default tab is set.
                        comtap.m_bInitialized = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tryout advertisement help: three tooltip items, followed by the tryout text page shared with
    /// MakeTryout_Players.
    /// </summary>
    void MakeTryout_Advertisement(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem("ad_Itm_0", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_2", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_Time", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_1", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_3", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeTryout_CommonText(groupGO);
    }

    void MakeTryout_Players(GameObject groupGO)
    {
		GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
			new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeTryout_CommonText(groupGO);
    }

    /// <summary>
    /// Four manual lines, appended as the last page by both tryout builders.
    /// </summary>
    void MakeTryout_CommonText(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[] { "$KeyString:Help_Menual_JoinTest_1", "$KeyString:Help_Menual_JoinTest_2", "$KeyString:Help_Menual_JoinTest_3", "$KeyString:Help_Menual_JoinTest_4"}, childObject)
        };
        AddPage(textPageScript);
    }


    /// <summary>
    /// FA market help: it scrolls the first child of obj_FAList back to its start, adds five
    /// tooltip items and an eight-line text page, and then moves the card picture in the second
    /// item's object forward.
    /// </summary>
    void MakeFAMarket(GameObject groupGO)
    {
        GameObject list = GameObject.Find("obj_FAList");

        if (null != list)
        {
            GameObject grd_MenuList = list.transform.GetChild(0).gameObject;
            if (null != grd_MenuList)
            {
                utilSingleTon<appUIMgr>.Instance.ResetListVerti(grd_MenuList, 0.0f, -357.5f);
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[5]
        {
            new S_HelpImageItem("Time_Help", new Vector3(0f, 0.0f), "$KeyString:Help_tooltip_FAMarket_2", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("itm_PlayerCard_FA_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_FAMarket_3", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_Bid", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_FAMarket_1", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_OpenGameMoney", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_FAMarket_4", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_PositionChange", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_FAMarket_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_FAMarket_1", "$KeyString:Help_Menual_FAMarket_2", "$KeyString:Help_Menual_FAMarket_3", "$KeyString:Help_Menual_FAMarket_4",
                "$KeyString:Help_Menual_FAMarket_5", "$KeyString:Help_Menual_FAMarket_6", "$KeyString:Help_Menual_FAMarket_7", "$KeyString:Help_Menual_FAMarket_8"}, childObject)
        };
        AddPage(textPageScript);

        // The picture's local z is set to -10 so it is not hidden behind the tooltip graphics.
        if (null != pageScript.m_arrItem[1].GetItem())
        {
            GameObject picObj = utilSingleTon<appUIMgr>.Instance.FindChildInParent(pageScript.m_arrItem[1].GetItem(), "spr_Pic");
            if (null != picObj)
            {
                Vector3 LocalPos = picObj.transform.localPosition;
                LocalPos.z = -10;
                picObj.transform.localPosition = LocalPos;
            }
        }
    }

    /// <summary>
    /// Market list help: two tooltip items, followed by the shared transfer-market text page.
    /// </summary>
    void MakeTransferMarket_MarketList(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeTransferMarket_CommonText(groupGO);
    }

    void MakeTransferMarket_Register(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeTransferMarket_CommonText(groupGO);
    }

    /// <summary>
    /// Appends the shared transfer-market text page through MakeTransferMarket_CommonText.
    /// </summary>
    void MakeTransferMarket_Favorite(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        MakeTransferMarket_CommonText(groupGO);
    }

    /// <summary>
    /// A fourteen-line transfer-market manual that the market, register and favorite builders all
    /// append.
    /// </summary>
    void MakeTransferMarket_CommonText(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_TransferMarket_1", "$KeyString:Help_Menual_TransferMarket_2", "$KeyString:Help_Menual_TransferMarket_3", "$KeyString:Help_Menual_TransferMarket_4",
                "$KeyString:Help_Menual_TransferMarket_5", "$KeyString:Help_Menual_TransferMarket_6", "$KeyString:Help_Menual_TransferMarket_7", "$KeyString:Help_Menual_TransferMarket_8", "$KeyString:Help_Menual_TransferMarket_9", "$KeyString:Help_Menual_TransferMarket_10",
                "$KeyString:Help_Menual_TransferMarket_11", "$KeyString:Help_Menual_TransferMarket_12", "$KeyString:Help_Menual_TransferMarket_13", "$KeyString:Help_Menual_TransferMarket_14"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Player card help: two tooltip items, followed by the two shared player-information text
    /// pages.
    /// </summary>
    void MakePlayerCard_Ability(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakePlayerCard_CommonText(groupGO);
    }

    void MakePlayerCard_General(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakePlayerCard_CommonText(groupGO);
    }

    void MakePlayerCard_Record(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", new Vector3(0.0f, 0.0f), "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakePlayerCard_CommonText(groupGO);
    }

    void MakePlayerCard_CommonText(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem("$KeyString:Help_Menual_PlayerInfor_1", "$KeyString:Help_Menual_PlayerInfor_1", new string[]{"$KeyString:Help_Menual_PlayerInfor_3", "$KeyString:Help_Menual_PlayerInfor_4", "$KeyString:Help_Menual_PlayerInfor_5", "$KeyString:Help_Menual_PlayerInfor_6",
                "$KeyString:Help_Menual_PlayerInfor_7", "$KeyString:Help_Menual_PlayerInfor_8", "$KeyString:Help_Menual_PlayerInfor_9", "$KeyString:Help_Menual_PlayerInfor_10", "$KeyString:Help_Menual_PlayerInfor_11", "$KeyString:Help_Menual_PlayerInfor_12",
                "$KeyString:Help_Menual_PlayerInfor_13", "$KeyString:Help_Menual_PlayerInfor_14", "$KeyString:Help_Menual_PlayerInfor_15"}, childObject)
        };
        AddPage(textPageScript);

        childObject = NGUITools.AddChild(groupGO);
        textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem("$KeyString:Help_Menual_PlayerInfor_16", "$KeyString:Help_Menual_PlayerInfor_17", new string[]{"$KeyString:Help_Menual_PlayerInfor_18", "$KeyString:Help_Menual_PlayerInfor_19", "$KeyString:Help_Menual_PlayerInfor_20", "$KeyString:Help_Menual_PlayerInfor_21",
                "$KeyString:Help_Menual_PlayerInfor_22", "$KeyString:Help_Menual_PlayerInfor_23", "$KeyString:Help_Menual_PlayerInfor_24", "$KeyString:Help_Menual_PlayerInfor_25", "$KeyString:Help_Menual_PlayerInfor_26",
                "$KeyString:Help_Menual_PlayerInfor_27", "$KeyString:Help_Menual_PlayerInfor_28"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// The general league help has no image page, only the shared league text.
    /// </summary>
    void MakeLeague_General(GameObject groupGO)
    {
        MakeLeague_CommonText(groupGO);
    }

    /// <summary>
    /// Champions league help: a single tooltip item on plist_Menu2, followed by the league text.
    /// </summary>
    void MakeLeague_Champions(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("plist_Menu2", Vector3.zero, "$KeyString:Help_tooltip_League_2", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeLeague_CommonText(groupGO);
    }

    void MakeLeague_Record(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0,new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeLeague_CommonText(groupGO);
    }

    void MakeLeague_Reward(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeLeague_CommonText(groupGO);
    }

    void MakeLeague_Friendly(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
        MakeLeague_CommonText(groupGO);
    }

    /// <summary>
    /// A twelve-line league manual shared by every league builder.
    /// </summary>
    void MakeLeague_CommonText(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_League_1", "$KeyString:Help_Menual_League_2", "$KeyString:Help_Menual_League_3", "$KeyString:Help_Menual_League_4", "$KeyString:Help_Menual_League_5", "$KeyString:Help_Menual_League_6",
                "$KeyString:Help_Menual_League_7", "$KeyString:Help_Menual_League_8", "$KeyString:Help_Menual_League_9", "$KeyString:Help_Menual_League_10", "$KeyString:Help_Menual_League_11", "$KeyString:Help_Menual_League_12"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Fixture help. It scrolls both schedule lists back to their start and tags the first real
    /// date row. When the match grid is empty it fills the schedule's template date and match items
    /// with today's date, the own team and the current time, so the tooltips have something to
    /// point at. After the pages are built it hides the templates again and strips the tag.
    /// </summary>
    void MakeSchedule(GameObject groupGO)
    {
        GameObject realTimeList = GameObject.Find("obj_03ScrollList");
        if (null != realTimeList)
        {
            GameObject pnl_ScrollList = utilSingleTon<appUIMgr>.Instance.FindChildInParent(realTimeList, "pnl_ScrollList");
            if (null != pnl_ScrollList)
            {
                utilSingleTon<appUIMgr>.Instance.ResetListVerti(pnl_ScrollList, 0.0f, -423f);
            }
        }

        GameObject realTimeListDate = GameObject.Find("obj_05ScrollListDate");
        if (null != realTimeListDate)
        {
            GameObject pnl_ScrollList = utilSingleTon<appUIMgr>.Instance.FindChildInParent(realTimeListDate, "pnl_ScrollList");
            if (null != pnl_ScrollList)
            {
                utilSingleTon<appUIMgr>.Instance.ResetListVerti(pnl_ScrollList, 0.0f, -423f);
            }
        }

        // These names are the defaults. The template branch below may replace strTeamDate with the
        // template's own name, and strPop with either the tagged date row or the template match
        // item.
        string strTeamDate = "item_0000";
        string strPop = string.Empty;

        GameObject helpScheduleDate = null;
        GameObject item_0000 = null;
        GameObject clone_item_0000 = null;

        appDataMatch pMatchData = (appDataMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);
        if (null != pMatchData)
        {
            GameObject gobLeagueSchedule = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.LeagueSchedule);

            RenewaLeagueSchedule com = null;

            if (null != gobLeagueSchedule)
            {
                com = gobLeagueSchedule.GetComponent<RenewaLeagueSchedule>();
                if (com.m_pAllLeague != null && com.m_pAllLeague.m_pSchedul != null && com.m_pAllLeague.m_pSchedul.m_pnlScroll != null)
                {
                    // The tagged row is the first child of the first child of the schedule scroll
                    // panel. A panel with no grandchildren leaves strPop empty.
                    Transform child = com.m_pAllLeague.m_pSchedul.m_pnlScroll.transform.GetChild(0);
                    if (child != null && child.childCount > 0)
                    {
                        Transform child1 = child.GetChild(0);
                        appLog.Log(child1);
                        if (child1 != null)
                        {
                            helpScheduleDate = child1.gameObject;
                            helpScheduleDate.name += "_Help";
                            strPop = helpScheduleDate.name;
                        }
                    }
                }
            }

            GameObject grd_ItemList = utilSingleTon<appUIMgr>.Instance.FindChildInParent(realTimeList, "grd_ItemList");

            // The templates are used only when the real match grid has no children, which means
            // there are no fixtures to point at.
            if (grd_ItemList != null && grd_ItemList.transform.childCount == 0 && com != null && com.m_pAllLeague != null)
            {
                if (com.m_pAllLeague.m_pSchedulData != null && com.m_pAllLeague.m_pSchedulData.m_dbcScrollItem != null)
                {
                    item_0000 = com.m_pAllLeague.m_pSchedulData.m_dbcScrollItem.gameObject;
                    if (item_0000 != null)
                    {
                        item_0000.SetActive(true);
                        strTeamDate = item_0000.name;
                        RenewalLeagueScheduleDateListItem comDateItem = item_0000.GetComponent<RenewalLeagueScheduleDateListItem>();
                        if (comDateItem != null)
                        {
                            // The date is written as year-month-day without zero padding, using
                            // the device's current date.
                            comDateItem.m_lblDate.text = string.Format("{0}-{1}-{2}", System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
                        }
                    }
                }

                if (com.m_pAllLeague.m_pSchedul != null && com.m_pAllLeague.m_pSchedul.m_dbcScrollItem != null)
                {
                    clone_item_0000 = com.m_pAllLeague.m_pSchedul.m_dbcScrollItem.gameObject;
                    if (com.m_pAllLeague.m_pSchedul.m_pnlScroll != null)
                    {
                        utilSingleTon<appUIMgr>.Instance.ResetListVerti(com.m_pAllLeague.m_pSchedul.m_pnlScroll, 0.0f, -423f);
                    }

                    if (clone_item_0000 != null)
                    {
                        clone_item_0000.SetActive(true);
                        // The template is placed at a fixed spot 20 units toward the camera while
                        // the tooltip is built, and it is moved back to z 3 during the cleanup
                        // below.
                        clone_item_0000.transform.localPosition = new Vector3(180, -277f, -20f);
                        strPop = clone_item_0000.name;

                        RenewalLeagueScheduleListItem comMatchItem = clone_item_0000.GetComponent<RenewalLeagueScheduleListItem>();
                        if (comMatchItem != null)
                        {
                            comMatchItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_RL"; // 리그 아이콘
                            comMatchItem.m_lblLeagueTitle.text = string.Empty; // 리그 타이틀

                            appDataTeamBasic pBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
                            if (pBasicData != null)
                            {
                                comMatchItem.m_lblHomeTeamName.text = pBasicData.m_stTeamBasic.m_strTeamName; // 팀 이름
                            }

                            comMatchItem.m_lblAwayTeamName.text = "OneForEleven";

                            // The time is hours and minutes, each padded to two digits with "00".
                            comMatchItem.m_lblGameTime.text = string.Format("{0}:{1}", System.DateTime.Now.Hour.ToString("00"), System.DateTime.Now.Minute.ToString("00")); // 게임 시간
                            comMatchItem.m_lblHomeScore1.text = string.Empty; // 전반 점수
                            comMatchItem.m_lblAwayScore1.text = string.Empty;
                            comMatchItem.m_lblHomeScore2.text = string.Empty; // 후반 점수
                            comMatchItem.m_lblAwayScore2.text = string.Empty;

                            comMatchItem.m_goResultAfter.SetActive(false);
                            comMatchItem.m_sprCenterVS.gameObject.SetActive(true);

                            // pBasicData is dereferenced here even though the team-name assignment
                            // above checks it for null, so the emblem line needs the team basic
                            // data to be present.
                            comMatchItem.m_sprHomeEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pBasicData.m_stTeamBasic.m_indexEmblem));
                        }
                    }
                }
            }
        }


        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem(strTeamDate, Vector3.zero, "$KeyString:NewHelp_FIXTURES_UiDes_2", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop, new Vector3(-370.0f, 0.0f), "$KeyString:NewHelp_FIXTURES_UiDes_3", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, -30.0f, null, 650, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Setting", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_FIXTURES_UiDes_1", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };

        // The second item gets two extra text lines only when its target object exists.
        if (pageScript.m_arrItem[1].GetItem() != null)
        {
            pageScript.m_arrItem[1].AddText("$KeyString:NewHelp_FIXTURES_UiDes_4");
            pageScript.m_arrItem[1].AddText("$KeyString:NewHelp_FIXTURES_UiDes_5");

            // AutoRelocator is added only when no real date row was tagged, which means the target
            // is the template match item.
            if (helpScheduleDate == null)
            {
                if (pageScript.m_arrItem[1] != null && pageScript.m_arrItem[1].GetItem())
                    pageScript.m_arrItem[1].GetItem().AddComponent<AutoRelocator>();
            }
        }

        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_Fixtures_1", "$KeyString:Help_Menual_Fixtures_2", "$KeyString:Help_Menual_Fixtures_3", "$KeyString:Help_Menual_Fixtures_4", "$KeyString:Help_Menual_Fixtures_5", "$KeyString:Help_Menual_Fixtures_6",
                "$KeyString:Help_Menual_Fixtures_7", "$KeyString:Help_Menual_Fixtures_8", "$KeyString:NewHelp_FIXTURES_Des_1", "$KeyString:NewHelp_FIXTURES_Des_2"}, childObject)
        };
        AddPage(textPageScript);


        if (pageScript.m_arrItem[1].GetItem() != null)
        {
            // After the pages are built, the copy of the tagged row found under the second item's
            // object is moved 20 units further along negative z.
            GameObject helpList = utilSingleTon<appUIMgr>.Instance.FindChildInParent(pageScript.m_arrItem[1].GetItem(), "item_0000_Help(Clone)");
            if (helpList != null)
            {
                Vector3 helpListVec = helpList.transform.localPosition;
                helpListVec.z -= 20.0f;
                helpList.transform.localPosition = helpListVec;
            }
        }

        //지우기
        if (null != item_0000)
        {
            // The templates are hidden again, and the match template's z goes back to 3, so the
            // real schedule looks as it did before the help opened.
            item_0000.SetActive(false);
        }

        //지우기
        if (null != clone_item_0000)
        {
            clone_item_0000.transform.localPosition = new Vector3(180, -277f, 3f);
            clone_item_0000.SetActive(false);
        }

        if (helpScheduleDate != null)
        {
            helpScheduleDate.name = helpScheduleDate.name.Replace("_Help", string.Empty);
        }
    }

    /// <summary>
    /// Club news help. If the event list is empty it shows the screen's placeholder list stamped
    /// with the current time and sets flagClubNews so that OnClick hides it later. It then tags
    /// three parts of the event row at local y 0 for the tooltips and strips the tags afterwards.
    /// </summary>
    void MakeClubNews(GameObject groupGO)
    {
        GameObject realTimeList = GameObject.Find("pnl_EventList");
        if (null != realTimeList)
        {
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(realTimeList, -132.0f, -226.0f);
        }

        GameObject pUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent);
        RealTimeEvent comRealTimeEvent = null;
        if (pUI != null)
        {
            comRealTimeEvent = pUI.GetComponent<RealTimeEvent>();
        }

        if (comRealTimeEvent != null)
        {
            appLog.Log("comRealTimeEvent.m_flagEmptyList : " + comRealTimeEvent.m_flagEmptyList);
            if (comRealTimeEvent.m_flagEmptyList)
            {
                flagClubNews = true;
                comRealTimeEvent.m_pListForHelp.SetActive(true);
                comRealTimeEvent.m_pListForHelp.transform.localPosition = Vector3.zero;
                T_MINIDATETIME	date = new T_MINIDATETIME();
                date.SetnYear((uint)System.DateTime.Now.Year);
                date.SetnMonth((uint)System.DateTime.Now.Month);
                date.SetnDay((uint)System.DateTime.Now.Day);
                date.SetnHour((uint)System.DateTime.Now.Hour);
                date.SetnMinute((uint)System.DateTime.Now.Minute);
                // The localized format string receives year, month, day, hour and a two-digit
                // minute as its arguments.
                comRealTimeEvent.m_ulListTimeForHelp.text = string.Format(utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_TEXT_menu_4"), date.GetnYear(),
					date.GetnMonth(), date.GetnDay(), date.GetnHour(), date.GetnMinute().ToString("00"));
            }
        }

        GameObject grd_EventList = GameObject.Find("grd_EventList_help");
        GameObject obj_Pic1 = null;
        GameObject obj_Text = null;
        GameObject obj_Label = null;

        string strPop1 = string.Empty;
        string strPop2 = string.Empty;
        string strPop3 = string.Empty;

        if (grd_EventList != null)
        {
            Transform parent = null;

            EventItem[] eventItems = grd_EventList.GetComponentsInChildren<EventItem>();
            foreach (EventItem item in eventItems)
            {
                // Among rows at local y exactly 0, the placeholder row named Zobj_EventItem is
                // chosen when the placeholder list is showing, and any other row otherwise. A
                // later match overwrites an earlier one.
                if (0 == item.transform.localPosition.y)
                {
                    if (flagClubNews)
                    {
                        if (item.name.Equals("Zobj_EventItem"))
                        {
                            parent = item.transform;
                        }
                    }
                    else
                    {
                        if (!item.name.Equals("Zobj_EventItem"))
                        {
                            parent = item.transform;
                        }
                    }
                }
            }

            appLog.Log(parent);

            // parent is dereferenced directly, so a grid that exists must contain a matching row
            // at y 0.
            obj_Pic1 = utilSingleTon<appUIMgr>.Instance.FindChildInParent(parent.gameObject, "spr_MailIcon");
            if (obj_Pic1 != null)
            {
                obj_Pic1.name += "_Help";
                strPop1 = obj_Pic1.name;
            }

            obj_Text = utilSingleTon<appUIMgr>.Instance.FindChildInParent(parent.gameObject, "obj_EventItem_TextGroup");
            if (obj_Text != null)
            {
                obj_Text.name += "_Help";
                strPop2 = obj_Text.name;
            }

            obj_Label = utilSingleTon<appUIMgr>.Instance.FindChildInParent(parent.gameObject, "obj_StateBtn");
            if (obj_Label != null)
            {
                obj_Label.name += "_Help";
                strPop3 = obj_Label.name;
            }
        }

        appLog.Log(obj_Pic1);
        appLog.Log(obj_Text);
        appLog.Log(obj_Label);

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem(strPop1, Vector3.zero, "$KeyString:NewHelp_ClubNews_UiDes_1", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop2, new Vector3(-250.0f, 0.0f), "$KeyString:NewHelp_ClubNews_UiDes_2", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 300, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop3, Vector3.zero, "$KeyString:NewHelp_ClubNews_UiDes_3", UIWidget.Pivot.TopRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 260, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:NewHelp_ClubNews_Des_1", "$KeyString:NewHelp_ClubNews_Des_2", "$KeyString:NewHelp_ClubNews_Des_3", "$KeyString:NewHelp_ClubNews_Des_4", "$KeyString:NewHelp_ClubNews_Des_5",
                "$KeyString:NewHelp_ClubNews_Des_6", "$KeyString:NewHelp_ClubNews_Des_7", "$KeyString:NewHelp_ClubNews_Des_8" }, childObject)
        };
        AddPage(textPageScript);

        // Each tagged part is renamed back, so the event row keeps its original names once the
        // page exists.
        if (obj_Pic1 != null)
        {
            obj_Pic1.name = obj_Pic1.name.Replace("_Help", string.Empty);
        }

        if (obj_Text != null)
        {
            obj_Text.name = obj_Text.name.Replace("_Help", string.Empty);
        }

        if (obj_Label != null)
        {
            obj_Label.name = obj_Label.name.Replace("_Help", string.Empty);
        }
    }
    
    /// <summary>
    /// Club news detail help. It collects copies of three named parts of root_Main, plus the detail
    /// item's help object, in a temporary container. The container gets a clipping panel, and the
    /// first tooltip item targets it by the name ClubNewsHelp1. Afterwards the help object is
    /// hidden and the container destroyed.
    /// </summary>
    void MakeClubNewsDetail(GameObject groupGO)
    {
        GameObject realTimeEventGroup = GameObject.Find("root_Main");
        GameObject newParent = null;
        string strPop1 = string.Empty;

        GameObject pItem = null;


        if (null != realTimeEventGroup)
        {
            newParent = NGUITools.AddChild(realTimeEventGroup);


            GameObject[] obj_ChildList = new GameObject[4];
            obj_ChildList[0] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(realTimeEventGroup, "InfoGroup_Help");
            obj_ChildList[1] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(realTimeEventGroup, "spr_Line3");
            obj_ChildList[2] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(realTimeEventGroup, "spr_RealTimeSingleBG");

            GameObject realTimeSingle = GameObject.Find("obj_RealTimeSingle(Clone)");
            if (realTimeSingle != null)
            {
                RealTimeSingle comRS = realTimeSingle.GetComponent<RealTimeSingle>();
                if (comRS != null)
                {
                    pItem = comRS.m_pItemForHelp;
                    pItem.SetActive(true);
                }
            }
            obj_ChildList[3] = pItem;

            // SetNewParent instantiates copies under newParent and keeps their local position and
            // scale. The originals stay where they are.
            SetNewParent(ref newParent, obj_ChildList);

            newParent.name = "ClubNewsHelp1";
            strPop1 = newParent.name;

            UIPanel comPanel = newParent.AddComponent<UIPanel>();
            comPanel.clipping = UIDrawCall.Clipping.AlphaClip;
            // AlphaClip limits the visible area of the copies to the given rectangle, which is
            // centre x, centre y, width and height in NGUI's clipRange convention.
            comPanel.clipRange = new Vector4(-161f, 17f, 525f, 222f);
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem(strPop1, Vector3.zero, "$KeyString:NewHelp_ClubNews_UiDes_4", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, pItem, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("BtnGroup_Help", new Vector3(150.0f, 0.0f), "$KeyString:NewHelp_ClubNews_UiDes_5", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
        };
        AddPage(pageScript);

        if (pItem != null)
        {
            pItem.SetActive(false);
        }

        if (null != newParent)
        {
            Destroy(newParent);
        }
    }

    /// <summary>
    /// Talk help. It targets either the right-hand item or the animation of the first talk entry,
    /// choosing the tooltip pivot to match, and builds a temporary copy of that entry's name,
    /// picture and frame inside the entry as a second target.
    /// </summary>
    void MakeClubNewsTalk(GameObject groupGO)
    {
        GameObject list = GameObject.Find("pnl_TalkList");
        if (null != list)
        {
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(list, -84.0f, -250.0f);
        }

        UIWidget.Pivot popV = UIWidget.Pivot.TopRight;
        GameObject newParent = null;
        string strPop = string.Empty;

        GameObject obj_TalkContent = null;
        string strPop2 = string.Empty;
        GameObject obj_TalkItem000 = GameObject.Find("obj_TalkItem000");

        if (obj_TalkItem000 != null)
        {
            obj_TalkContent = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "root_RightItem");

            // root_RightItem is tried first and gives a TopRight pivot. Only when it is missing is
            // obj_Animation used, with a TopLeft pivot.
            if (null == obj_TalkContent)
            {
                obj_TalkContent = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "obj_Animation");

                if (null != obj_TalkContent)
                {
                    popV = UIWidget.Pivot.TopLeft;
                    obj_TalkContent.name += "_Help";
                    strPop2 = obj_TalkContent.name;
                }
            }
            else
            {
                popV = UIWidget.Pivot.TopRight;
                obj_TalkContent.name += "_Help";
                strPop2 = obj_TalkContent.name;
            }

            // The arguments are reversed here compared with the other call: an empty GameObject is
            // instantiated as a child of the talk item, and that copy becomes the container for
            // the copied name, picture and frame.
            newParent = SetNewParent(ref obj_TalkItem000, new GameObject());

            if (null != newParent)
            {
                GameObject[] obj_ChildList = new GameObject[3];
                obj_ChildList[0] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "lbl_Name");
                obj_ChildList[1] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "spr_Img");
                obj_ChildList[2] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "spr_ImgFrame");

                SetNewParent(ref newParent, obj_ChildList);

                newParent.name = "InterviewTalk_Help";
                strPop = newParent.name;
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        // The third item has no target name and is placed at the given position instead.
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem(strPop2, Vector3.zero, "$KeyString:NewHelp_ClubNews_UiDes_6", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop, new Vector3(25.0f, 0.0f), "$KeyString:NewHelp_ClubNews_UiDes_7", popV, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(null, new Vector3(660f, -500f), "$KeyString:NewHelp_ClubNews_UiDes_8", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f,null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        if (obj_TalkContent != null)
        {
            obj_TalkContent.name = obj_TalkContent.name.Replace("_Help", string.Empty);
        }

        if (newParent != null)
        {
            // Destroying the container removes the copied parts with it and leaves the talk item
            // as it was, apart from the restored name above.
            Destroy(newParent);
        }
    }

    /// <summary>
    /// Team info help: two tooltip items, followed by the shared ten-line team text page.
    /// </summary>
    void MakeMyTeamInfo_Genenral(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        MakeMyTeamInfo_CommonText(groupGO);
    }

    void MakeMyTeamInfo_History(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0,new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        MakeMyTeamInfo_CommonText(groupGO);
    }

    void MakeMyTeamInfo_CommonText(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_Myteam_1", "$KeyString:Help_Menual_Myteam_2", "$KeyString:Help_Menual_Myteam_3", "$KeyString:Help_Menual_Myteam_4", "$KeyString:Help_Menual_Myteam_5", "$KeyString:Help_Menual_Myteam_6",
                "$KeyString:Help_Menual_Myteam_7", "$KeyString:Help_Menual_Myteam_8", "$KeyString:Help_Menual_Myteam_9", "$KeyString:Help_Menual_Myteam_10"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Friend request help: two tooltip items, followed by the shared eight-line friend text page.
    /// </summary>
    void MakeFriendManage_Ask(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0,new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        MakeFriendManage_CommonText(groupGO);
    }

    void MakeFriendManage_Answer(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("itm_Card_00", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_Apply", Vector3.zero, "$KeyString:Help_tooltip_JoinTest_5", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        MakeFriendManage_CommonText(groupGO);
    }

    void MakeFriendManage_CommonText(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_friend_1", "$KeyString:Help_Menual_friend_2", "$KeyString:Help_Menual_friend_3", "$KeyString:Help_Menual_friend_4", "$KeyString:Help_Menual_friend_5", 
                "$KeyString:Help_Menual_friend_6", "$KeyString:Help_Menual_friend_7", "$KeyString:Help_Menual_friend_8"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Ranking help is a single ten-line text page.
    /// </summary>
    void MakeRanking(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_Rank_1", "$KeyString:Help_Menual_Rank_2", "$KeyString:Help_Menual_Rank_3", "$KeyString:Help_Menual_Rank_4", "$KeyString:Help_Menual_Rank_5",
                "$KeyString:Help_Menual_Rank_6", "$KeyString:Help_Menual_Rank_7", "$KeyString:Help_Menual_Rank_8", "$KeyString:Help_Menual_Rank_9", "$KeyString:Help_Menual_Rank_10"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Lobby help: one image page with seven tooltip items. The obj_Right item receives
    /// already-localized text, two descriptions joined by a blank line, instead of a single key.
    /// </summary>
    void MakeMainRobby(GameObject groupGO)
    {
        string strContents = UIDefineInfo.GetStringLocalizing("$KeyString:NewHelp_Main_UiDes_8")
            + "\n\n" + UIDefineInfo.GetStringLocalizing("$KeyString:NewHelp_Main_UiDes_9");

        appLog.Log(strContents);
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[7] 
        {
            new S_HelpImageItem("obj_Left", new Vector3(-75f, 0f), "$KeyString:NewHelp_Main_UiDes_1", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 200, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_Mid", new Vector3(-195f, 0), "$KeyString:NewHelp_Main_UiDes_2", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 280, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("obj_Right", new Vector3(105f, 0), strContents , UIWidget.Pivot.TopRight, childObject, true, S_HelpImageItem.eTextPivot.TopLeft, 0.0f, 0.0f, null, 300, new Vector3(-50.0f, 0.0f, 0.0f), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("Ibtn_League", Vector3.zero, "$KeyString:NewHelp_Main_UiDes_5", UIWidget.Pivot.Right, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("ibtn_SettingButton", new Vector3(-140f, 0f), "$KeyString:NewHelp_Main_UiDes_4", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 250, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("ibtn_InvenButton", new Vector3(-170f, 0), "$KeyString:NewHelp_Main_UiDes_7", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 280, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("ibtn_ShopButton", new Vector3(-140f, 0.0f), "$KeyString:NewHelp_Main_UiDes_6", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 240, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }

    /// <summary>
    /// Training help. When the scroll list sits inside obj_05ScrollList it is scrolled horizontally
    /// to a centre that scales with the screen's aspect ratio compared with 3:2. On a 16:9 screen
    /// fRate is about 1.778 / 1.5 ≈ 1.185, giving a centre of about 569.
    /// </summary>
    void MakeTraining(GameObject groupGO)
    { 
        GameObject list = GameObject.Find("pnl_ScrollList");
        if (null != list)
        {
            GameObject obj_ScrollList = list.transform.parent.gameObject;

            if( "obj_05ScrollList" == obj_ScrollList.name )
            {
                float fRate = ((float)Screen.width / Screen.height) / (3.0f / 2.0f);
                float fCenter = (480f * fRate);
                utilSingleTon<appUIMgr>.Instance.ResetListHori(list, 0.0f, fCenter);
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem("item_00000", Vector3.zero, "$KeyString:NewHelp_traning_UiDes_1", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
			new S_HelpImageItem("btn_Save", new Vector3(-70f, 0.0f), "$KeyString:NewHelp_traning_UiDes_2", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 210, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("btn_TrainingRun", new Vector3(70f, 0.0f), "$KeyString:NewHelp_traning_UiDes_3", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.BottomLeft, 0.0f, 0.0f,  null, 190, new Vector3(-10.0f, 0.0f, 0.0f), S_HelpImageItem.eBoxType.Type_1),
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_Training_1", "$KeyString:Help_Menual_Training_2", "$KeyString:Help_Menual_Training_3", "$KeyString:Help_Menual_Training_4", "$KeyString:Help_Menual_Training_5", "$KeyString:Help_Menual_Training_6",
                "$KeyString:Help_Menual_Training_7", "$KeyString:Help_Menual_Training_8", "$KeyString:Help_Menual_Training_9", "$KeyString:Help_Menual_Training_10", "$KeyString:Help_Menual_Training_11", "$KeyString:Help_Menual_Training_12",
                "$KeyString:Help_Menual_Training_13", "$KeyString:NewHelp_traning_Des_1", "$KeyString:NewHelp_traning_Des_2"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Training action help. The training screen's direct-help object is shown while its tooltip
    /// item is built and is passed to that item. It is hidden again after both pages are added.
    /// </summary>
    void MakeTrainingAction(GameObject groupGO)
    {
        GameObject pTrainingUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Training);

        GameObject pSelectPlayerButton = null;
        if (pTrainingUI != null)
        {
            RenewalTrainingUI script = pTrainingUI.GetComponent<RenewalTrainingUI>();
            pSelectPlayerButton = script.m_pDirectHelpObj;
            pSelectPlayerButton.SetActive(true);
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem("pnl_SimpleInfo_Help", new Vector3(0.0f, -50f), "$KeyString:NewHelp_traning_UiDes_4", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("02obj_PlayerList", new Vector3(-250.0f, -120f), "$KeyString:NewHelp_traning_UiDes_5", UIWidget.Pivot.Right , childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, pSelectPlayerButton, 220, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("03obj_LeftDownInfo", new Vector3(0.0f, 0.0f), "$KeyString:NewHelp_traning_UiDes_6", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_Training_1", "$KeyString:Help_Menual_Training_2", "$KeyString:Help_Menual_Training_3", "$KeyString:Help_Menual_Training_4", "$KeyString:Help_Menual_Training_5", "$KeyString:Help_Menual_Training_6",
                "$KeyString:Help_Menual_Training_7", "$KeyString:Help_Menual_Training_8", "$KeyString:Help_Menual_Training_9", "$KeyString:Help_Menual_Training_10", "$KeyString:Help_Menual_Training_11", "$KeyString:Help_Menual_Training_12",
                "$KeyString:Help_Menual_Training_13", "$KeyString:NewHelp_traning_Des_1", "$KeyString:NewHelp_traning_Des_2"}, childObject)
        };
        AddPage(textPageScript);

        if (null != pSelectPlayerButton)
        {
            pSelectPlayerButton.SetActive(false);
        }
    }

    /// <summary>
    /// Team talk help as a single eight-line text page.
    /// </summary>
    void MakeInterview(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_TeamTalk_1", "$KeyString:Help_Menual_TeamTalk_2", "$KeyString:Help_Menual_TeamTalk_3", "$KeyString:Help_Menual_TeamTalk_4",
            "$KeyString:Help_Menual_TeamTalk_5", "$KeyString:Help_Menual_TeamTalk_6", "$KeyString:Help_Menual_TeamTalk_7", "$KeyString:Help_Menual_TeamTalk_8"}, childObject)
        };
        AddPage(textPageScript);
    }

    /// <summary>
    /// Interview talk help. It uses the same tagging and copy steps as MakeClubNewsTalk but also
    /// scrolls the interview list back to its start, and it applies the chosen pivot to both of the
    /// first two items.
    /// </summary>
    void MakeInterviewTalk(GameObject groupGO)
    {
        UIWidget.Pivot popV = UIWidget.Pivot.TopRight;

        GameObject newParent = null;
        string strPop = string.Empty;

        GameObject obj_TalkContent = null;
        string strPop2 = string.Empty;
        GameObject obj_TalkItem000 = GameObject.Find("obj_TalkItem000");

        if (obj_TalkItem000 != null)
        {
            obj_TalkContent = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "root_RightItem");

            if (null == obj_TalkContent)
            {
                obj_TalkContent = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "obj_Animation");

                if (null != obj_TalkContent)
                {
                    popV = UIWidget.Pivot.TopLeft; 
                    obj_TalkContent.name += "_Help";
                    strPop2 = obj_TalkContent.name;
                }
            }
            else
            {
                popV = UIWidget.Pivot.TopRight; 
                obj_TalkContent.name += "_Help";
                strPop2 = obj_TalkContent.name;
            }

            GameObject list = GameObject.Find("pnl_InterviewTalk(Clone)"); // 인터뷰
            if (null != list)
            {
                utilSingleTon<appUIMgr>.Instance.ResetListVerti(list, -84.0f, -250.0f);
            }

            newParent = SetNewParent(ref obj_TalkItem000, new GameObject());

            if (null != newParent)
            {
                GameObject[] obj_ChildList = new GameObject[3];
                obj_ChildList[0] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "lbl_Name");
                obj_ChildList[1] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "spr_Img");
                obj_ChildList[2] = utilSingleTon<appUIMgr>.Instance.FindChildInParent(obj_TalkItem000, "spr_ImgFrame");

                SetNewParent(ref newParent, obj_ChildList);

                newParent.name = "InterviewTalk_Help";
                strPop = newParent.name;
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem(strPop2, Vector3.zero, "$KeyString:NewHelp_ClubNews_UiDes_6", popV, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop, new Vector3(25.0f, 0.0f), "$KeyString:NewHelp_ClubNews_UiDes_7", popV, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(null, new Vector3(660f, -500f), "$KeyString:NewHelp_ClubNews_UiDes_8", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:Help_Menual_TeamTalk_1", "$KeyString:Help_Menual_TeamTalk_2", "$KeyString:Help_Menual_TeamTalk_3", "$KeyString:Help_Menual_TeamTalk_4",
            "$KeyString:Help_Menual_TeamTalk_5", "$KeyString:Help_Menual_TeamTalk_6", "$KeyString:Help_Menual_TeamTalk_7", "$KeyString:Help_Menual_TeamTalk_8"}, childObject)
        };
        AddPage(textPageScript);

        if (obj_TalkContent != null)
        {
            obj_TalkContent.name = obj_TalkContent.name.Replace("_Help", string.Empty);
        }

        if (newParent != null)
        {
            Destroy(newParent);
        }
    }

    /// <summary>
    /// Mailbox gift help. It scrolls the mail list back to its start and targets the second child
    /// of the mail item at local x 0. Without such an item it shows and targets the mailbox's gift
    /// help object instead. It returns without pages when neither is available, and in that case
    /// MakePage's empty-list check can close the overlay.
    /// </summary>
    void MakeInventoryPresent(GameObject groupGO)
    {
        GameObject list = GameObject.Find("pnl_01MailList");

        if (null != list)
        {
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(list, 0.0f, -357.5f);
        }

        GameObject grd_MenuList = GameObject.Find("pnl_01MailList");

        GameObject item = null;
        GameObject itemPop = null;
        GameObject helpItem = null;

        if (grd_MenuList != null)
        {
            Transform parent = grd_MenuList.transform.GetChild(0);

            MailBoxListItem[] mailItems = parent.GetComponentsInChildren<MailBoxListItem>();

            foreach (MailBoxListItem mailItem in mailItems)
            {
                if (mailItem.transform.localPosition.x == 0.0f)
                {
                    item = mailItem.gameObject;
                    appLog.Log(item.name);
                    break;
                }
            }
        }

        if (item != null)
        {
            // GetChild(1) is the item's second child. Unity throws on an index out of range rather
            // than returning null.
            itemPop = item.transform.GetChild(1).gameObject;
            if (null == itemPop)
            {
                return;
            }

            appLog.Log(itemPop.name);
        }
        else
        {
            GameObject mailBoxObj = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MailBox);
            MailBox com = null;

            if (null != mailBoxObj)
            {
                MailBoxScene comScene = mailBoxObj.GetComponent<MailBoxScene>();
                if (null != comScene)
                {
                    com = comScene.m_pMailBox;
                }
            }

            if (null != com)
            {
                itemPop = com.m_pGiftItemOfHelp;
                // helpItem is set only on this fallback path, so only the help object shown here
                // is hidden again at the end.
                helpItem = itemPop;
            }

            if (null == itemPop)
            {
                return;
            }

            itemPop.SetActive(true);
        }

        string strPop = string.Empty;

        if (null != itemPop)
        {
            strPop = itemPop.name;
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[3]
        {
            new S_HelpImageItem("Obj_Left", Vector3.zero, "$KeyString:NewHelp_INVENTORY_UiDes_1", UIWidget.Pivot.BottomLeft, childObject, true, S_HelpImageItem.eTextPivot.None, -30.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem(strPop, Vector3.zero, "$KeyString:NewHelp_INVENTORY_UiDes_2", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("ibtn_GetAll", Vector3.zero, "$KeyString:NewHelp_INVENTORY_UiDes_3", UIWidget.Pivot.BottomRight, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        string strDesc6 = "$KeyString:NewHelp_INVENTORY_Des_6";
        // Both descriptions are localized format strings filled with the configured post period
        // and the configured maximum post count.
        strDesc6 = string.Format(UIDefineInfo.GetStringLocalizing(strDesc6),
            utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("postPeriodDay"));

        string strDesc9 = "$KeyString:NewHelp_INVENTORY_Des_9";

        strDesc9 = string.Format(UIDefineInfo.GetStringLocalizing(strDesc9),
            utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("postMaxCount"));

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:NewHelp_INVENTORY_Des_1", "$KeyString:NewHelp_INVENTORY_Des_2", "$KeyString:NewHelp_INVENTORY_Des_3", "$KeyString:NewHelp_INVENTORY_Des_4",
            "$KeyString:NewHelp_INVENTORY_Des_5", strDesc6, "$KeyString:NewHelp_INVENTORY_Des_7","$KeyString:NewHelp_INVENTORY_Des_8", strDesc9, "$KeyString:NewHelp_INVENTORY_Des_10",
            "$KeyString:NewHelp_INVENTORY_Des_11", "$KeyString:NewHelp_INVENTORY_Des_12"}, childObject)
        };
        AddPage(textPageScript);


        if (null != helpItem)
        {
            helpItem.SetActive(false);
        }
    }
    /// <summary>
    /// Storage help. It copies up to four inventory items, with their bottom bars hidden, into a
    /// temporary TempListObj holder under the mail list so the first tooltip can target them
    /// together. It shows the keep help object when the select icon is hidden. After the pages are
    /// built it adjusts the copies, destroys the holder and hides the help object again.
    /// </summary>
    void MakeInventoryKeep(GameObject groupGO)
    {
        GameObject list = GameObject.Find("pnl_01MailList");

        if (null != list)
        {
            utilSingleTon<appUIMgr>.Instance.ResetListVerti(list, 0.0f, -357.5f);
        }

        GameObject grd_MenuList = GameObject.Find("pnl_01MailList");

        GameObject holderObj = null;

        if (grd_MenuList != null)
        {
            Transform parent = grd_MenuList.transform.GetChild(0);
            Transform child = null;

            if( null != parent )
            {
                child = parent.transform.GetChild(0);
            }

            // The holder is created on the NGUI_2D layer with unit scale and takes the local
            // position of the first grid row when one exists.
            holderObj = new GameObject();
            holderObj.transform.parent = grd_MenuList.transform;
            holderObj.name = "TempListObj";
            holderObj.transform.localPosition = new Vector3(0.0f, 0.0f, -20.0f);
            holderObj.transform.localScale = Vector3.one;
            holderObj.layer = LayerMask.NameToLayer("NGUI_2D");

            GameObject newObj = null;

            if (null != child)
            {
                holderObj.transform.localPosition = child.transform.localPosition;
            }

            Transform parent2 = grd_MenuList.transform.GetChild(0);
            InventoryItem[] items = null;
            if (null != parent2)
            {
                items = parent2.GetComponentsInChildren<InventoryItem>();
            }

            int itemCount = 0;
            foreach (InventoryItem item in items)
            {
                itemCount++;
                newObj = NGUITools.AddChild(holderObj, item.gameObject);

                Vector3 itemVec = item.gameObject.transform.localPosition;
                // Each copy keeps its item's x and y but is set to z 100.
                newObj.transform.localPosition = new Vector3(itemVec.x, itemVec.y, 100.0f);

                InventoryItem script = newObj.GetComponent<InventoryItem>();
                if (null != script)
                {
                    script.m_goBottomBar.SetActive(false);
                }

                // The count is checked after each copy, so the loop stops once four items have
                // been copied. A list with fewer items is copied in full.
                if (itemCount >= 4)
                {
                    break;
                }
            }
        }

        GameObject mailBoxObj = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MailBox);
        Inventory com = null;
        GameObject keepHelpObj = null;

        if (null != mailBoxObj)
        {
            MailBoxScene comScene = mailBoxObj.GetComponent<MailBoxScene>();
            if (null != comScene)
            {
                com = comScene.m_pInventory;
            }
        }

        if (null != com)
        {
            // The keep help object is used only while the select icon is hidden. When it is needed
            // but missing, the method returns before building any page.
            if (!com.m_textSelectIcon.gameObject.activeSelf)
            {
                keepHelpObj = com.m_pKeepItemOfHelp;
                if (null == keepHelpObj)
                {
                    return;
                }
                keepHelpObj.SetActive(true);
            }
        }

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[2]
        {
            new S_HelpImageItem("TempListObj", Vector3.zero, "$KeyString:NewHelp_INVENTORY_UiDes_5", UIWidget.Pivot.TopLeft, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1),
            new S_HelpImageItem("01obj_SelectItem", new Vector3(0.0f, -50.0f, 0.0f), "$KeyString:NewHelp_INVENTORY_UiDes_7", UIWidget.Pivot.Left, childObject, true, S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };

        // The configured storage limit fills the localized format string, and that formatted line
        // takes the fourth slot of the text page.
        float fInvenMaxCount = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("invenMaxCount");
        string strDesc = UIDefineInfo.GetStringLocalizing("$KeyString:NewHelp_INVENTORY_Des_16"); //"최대 {0}개까지 보관소에 아이템을 보관하실 수 있습니다."

	    appLog.Log(string.Format(strDesc, fInvenMaxCount.ToString()) + " " + fInvenMaxCount.ToString());
	    
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
        UIHelpPageText textPageScript = childObject.AddComponent<UIHelpPageText>();
        textPageScript.m_arrItem = new S_HelpTextItem[1]
        {
            new S_HelpTextItem(new string[]{"$KeyString:NewHelp_INVENTORY_Des_13", "$KeyString:NewHelp_INVENTORY_Des_14", "$KeyString:NewHelp_INVENTORY_Des_15", string.Format( strDesc, fInvenMaxCount.ToString()),
            "$KeyString:NewHelp_INVENTORY_Des_17",  "$KeyString:NewHelp_INVENTORY_Des_18", "$KeyString:NewHelp_INVENTORY_Des_19",
            "$KeyString:NewHelp_INVENTORY_Des_20"}, childObject)
        };
        AddPage(textPageScript);

        if (pageScript.m_arrItem[0].GetItem() != null)
        {
            // The holder copy found under the first item's object is nudged 0.3 units toward
            // negative z.
            GameObject holderCopyObj = utilSingleTon<appUIMgr>.Instance.FindChildInParent(pageScript.m_arrItem[0].GetItem(), "TempListObj(Clone)");
            appLog.Log(holderCopyObj);
            if (null != holderCopyObj)
            {
                holderCopyObj.transform.Translate(0.0f, 0.0f, -0.3f);
            }
        }

        if (pageScript.m_arrItem[1].GetItem() != null)
        {
            GameObject centerLabelObj = utilSingleTon<appUIMgr>.Instance.FindChildInParent(pageScript.m_arrItem[1].GetItem(), "10CenterLabel");
            if (null != centerLabelObj)
            {
                UILabel kLabel = centerLabelObj.GetComponent<UILabel>();
                if (null != kLabel)
                {
                    // The centre label in the second item's object is overwritten with a localized
                    // format string that receives the key string itself as its argument.
                    kLabel.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_Market_Explain_03"), "$KeyString:SatisfactionTable_string_3");
                }
            }
        }

        // The holder and its copies are removed only after the tooltip items have used them.
        if (null != holderObj)
        {
            Destroy(holderObj);
        }

        if (null != keepHelpObj)
        {
            keepHelpObj.SetActive(false);
        }
    }

    /// <summary>
    /// World Nations Cup selection help: a single Type_2 tooltip item targeting an object named by
    /// a key string, with its boolean flag false.
    /// </summary>
    void MakeWolrdCupPlayerSelect(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("$KeyString:UI_World_menu_16", UnityEngine.Vector3.zero, "$KeyString:UI_tutorial_world_22", UIWidget.Pivot.TopRight, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_2)
        };
        AddPage(pageScript);
    }

    /// <summary>
    /// The tutorial builders each add one image page with one tooltip item. A null target with a
    /// position of half the applied screen width and minus half its height centres the box, so a
    /// 1136-by-640 screen gives (568, -320). Two keys joined with "\n\n" put two texts in one box.
    /// </summary>
    void MakeTutorialTeamCreatePlayerList(GameObject groupGO)
    {

        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();



        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem(null, new Vector3(appConfig.GetAppliedScreen().x / 2, -appConfig.GetAppliedScreen().y / 2), string.Format("{0}\n\n{1}", "$KeyString:Help_tutorial_CreateTeam_4", "$KeyString:Help_tutorial_CreateTeam_5") , UIWidget.Pivot.Center, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };

        AddPage(pageScript);
    }
    /// <summary>
    /// Points at the club management button of the lobby, with the boolean flag false.
    /// </summary>
    void MakeTutorialMainRobbyMenuToClubManage(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("Ibtn_ClubManagment", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_CoachSkill_1", UIWidget.Pivot.BottomLeft, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// Points at the first club management menu item. Its width argument is 530.
    /// </summary>
    void MakeTutorialClubManagementMenuToCoach(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("Ibtn_Item01", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_CoachSkill_2", UIWidget.Pivot.Left, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 530, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// A centred box with no target for the attribute step.
    /// </summary>
    void MakeTutorialCoachSkillCoachManageAttributeSelect(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem(null, new Vector3(appConfig.GetAppliedScreen().x/2, -appConfig.GetAppliedScreen().y/2), "$KeyString:Help_tutorial_CoachSkill_5", UIWidget.Pivot.Center, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// Points at obj_Skill with a TopRight pivot.
    /// </summary>
    void MakeTutorialCoachSkillCoachManageSkillSelect(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("obj_Skill", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_CoachSkill_3", UIWidget.Pivot.TopRight, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// A centred box with no target for the return to the lineup.
    /// </summary>
    void MakeTutorialCoachSkillRobbyBackLineUp(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem(null, new Vector3(appConfig.GetAppliedScreen().x/2, -appConfig.GetAppliedScreen().y/2), "$KeyString:Help_tutorial_CoachSkill_4", UIWidget.Pivot.Center, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }

    /// <summary>
    /// Points at the squad button. This type also gets the -250 z offset in Start.
    /// </summary>
    void MakeTutorialPlayerManageMenuToLineUpStarterPack(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("Ibtn_Sqaud", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_SQAUD_1", UIWidget.Pivot.TopLeft, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 400, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// Points at the object named "001" with two texts in one box.
    /// </summary>
    void MakeTutorialPlayerManagePlayerItemSelect(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("001", UnityEngine.Vector3.zero, string.Format("{0}\n\n{1}", "$KeyString:Help_tutorial_SQAUD_2", "$KeyString:Help_tutorial_SQAUD_3"), UIWidget.Pivot.TopLeft, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// Points at the detail-view button of the first player card.
    /// </summary>
    void MakeTutorialPlayerManagePlayerCardSelect(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("btn_0_DetailView", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_SQAUD_4", UIWidget.Pivot.TopRight, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// A centred box. This type is the one placed at z -500 in Start.
    /// </summary>
    void MakeTutorialPlayerManagePlayerDetailView(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem(null, new Vector3(appConfig.GetAppliedScreen().x/2, -appConfig.GetAppliedScreen().y/2), "$KeyString:Help_tutorial_SQAUD_5", UIWidget.Pivot.Center, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// Points at the position change helper with two texts in one box.
    /// </summary>
    void MakeTutorialPlayerManagePositionSelect(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("obj_HelpPositionChange", UnityEngine.Vector3.zero, string.Format("{0}\n\n{1}", "$KeyString:Help_tutorial_SQAUD_6", "$KeyString:Help_tutorial_SQAUD_7"), UIWidget.Pivot.Left, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// A centred box with the boolean flag false.
    /// </summary>
    void MakeTutorialPlayerManagePositionChange(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem(null, new Vector3(appConfig.GetAppliedScreen().x/2, -appConfig.GetAppliedScreen().y/2), "$KeyString:Help_tutorial_SQAUD_8", UIWidget.Pivot.Center, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);

        childObject = NGUITools.AddChild(groupGO);
    }
    /// <summary>
    /// Points at the save button.
    /// </summary>
    void MakeTutorialPlayerManageSave(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("btn_Save", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_SQAUD_9", UIWidget.Pivot.BottomRight, childObject, true,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }

    /// <summary>
    /// Points at obj_Mid with five keys on separate lines, the first two and the last three split
    /// by a blank line.
    /// </summary>
    void MakeTutorialExhibitionScheduleView(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
		pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("obj_Mid", new Vector3(-200f, 0f), string.Format("{0}\n{1}\n\n{2}\n{3}\n{4}", "$KeyString:Help_tutorial_NextMatch_1", "$KeyString:Help_tutorial_NextMatch_2"
            , "$KeyString:Help_tutorial_NextMatch_3", "$KeyString:Help_tutorial_NextMatch_4", "$KeyString:Help_tutorial_NextMatch_5"), UIWidget.Pivot.TopLeft, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 500, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }
    /// <summary>
    /// Reuses the first coach-skill text but points at the first menu item.
    /// </summary>
    void MakeTutorialExhibitionMatchPlaying(GameObject groupGO)
    {
        GameObject childObject = NGUITools.AddChild(groupGO);
        UIHelpPageImage pageScript = childObject.AddComponent<UIHelpPageImage>();
        pageScript.m_arrItem = new S_HelpImageItem[1]
        {
            new S_HelpImageItem("Ibtn_Item01", UnityEngine.Vector3.zero, "$KeyString:Help_tutorial_CoachSkill_1", UIWidget.Pivot.Left, childObject, false,
            S_HelpImageItem.eTextPivot.None, 0.0f, 0.0f, null, 0, new Vector3(), S_HelpImageItem.eBoxType.Type_1)
        };
        AddPage(pageScript);
    }

    /// <summary>
    /// Instantiates a copy of each object in arrChild under pPraent and returns the copies in the
    /// same order; the originals are not moved. Every element is dereferenced, so all elements must
    /// be non-null. Either argument being null returns null and creates nothing.
    /// </summary>
    GameObject[] SetNewParent(ref GameObject pPraent, GameObject[] arrChild, bool flagLocal = true)
    {
        if (null == pPraent || null == arrChild)
            return null;
        
        GameObject[] arrChildNew = new GameObject[arrChild.Length];
        Vector3 pVector;
        pVector = new Vector3();
        Vector3 pScale;
        pScale = new Vector3();

        for (int i = 0; i < arrChild.Length; ++i)
        {
            if (flagLocal)
            {
                pVector = arrChild[i].transform.localPosition;
            }
            else
            {
                pVector = arrChild[i].transform.position;
            }

            pScale = arrChild[i].transform.localScale;

            // NGUITools.AddChild resets the new child's local position to zero and its scale to
            // one, so both are restored from the values read before the copy.
            arrChildNew[i] = NGUITools.AddChild(pPraent, arrChild[i]);

            // With flagLocal true the copy keeps its old local position under the new parent. With
            // false it keeps its world position.
            if (flagLocal)
            {
                arrChildNew[i].transform.localPosition = pVector;
            }
            else
            {
                arrChildNew[i].transform.position = pVector;
            }

            arrChildNew[i].transform.localScale = pScale;
        }

        return arrChildNew;
    }

    /// <summary>
    /// Single-object form of the array overload: instantiates one copy of pChild under pPraent,
    /// restores its position and scale, and returns it, or returns null if either argument is null.
    /// </summary>
    GameObject SetNewParent(ref GameObject pPraent, GameObject pChild, bool flagLocal = true)
    {
        if (null == pPraent || null == pChild)
            return null;

        GameObject goCopy;
        Vector3 pVector;
        pVector = new Vector3();
        Vector3 pScale;
        pScale = new Vector3();

        if (flagLocal)
        {
            pVector = pChild.transform.localPosition;
        }
        else
        {
            pVector = pChild.transform.position;
        }

        pScale = pChild.transform.localScale;

        goCopy = NGUITools.AddChild(pPraent, pChild);

        if (flagLocal)
        {
            goCopy.transform.localPosition = pVector;
        }
        else
        {
            goCopy.transform.position = pVector;
        }

        goCopy.transform.localScale = pScale;

        return goCopy;
    }
}
