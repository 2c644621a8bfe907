/*
 * Builds one on-screen announcement line from a server megaphone packet. SetData stores the packet
 * and dispatches on its type byte. The per-type helpers allocate label and sprite arrays, and
 * SetItem picks a layout routine from the array lengths. That routine creates NGUI widgets under
 * this object, fills their text from localized strings and player table data, and places them left
 * to right while summing m_fTotalWidth. It then centers the object on the applied screen width,
 * and the clickable name label later sends a player-info request built from the stored packet.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using netCommon;
using contentsBase;
using utilCommon;
using appMgr;
using appCommon;

/// <summary>
/// Attached to the item's own GameObject: every label and sprite is added as its child, and its
/// local x is overwritten at the end of layout.
/// </summary>
public class UIMegaPhoneItem : MonoBehaviour
{    
	/// <summary>
	/// Applied as the name label's uniform localScale in MakeLabel, so it sets the name's glyph
	/// height.
	/// </summary>
	private readonly float m_con_fNameSize = 21f;
	/// <summary>
	/// Uniform localScale for the lead and tail labels.
	/// </summary>
	private readonly float m_con_fNormalSize = 16f;

	private readonly int	m_con_iBasicLabelCount = 2 ;
	private readonly int	m_con_iBasicSpriteCount = 2 ;

	private UILabel[] m_arrLabel;
	private UISprite[] m_arrSprite;

	private byte m_byType;

	private T_stMessageInfo				m_pMessageData;
	private T_stTeamInfoBasic			m_pTeamInfoData;
	private T_stPlayerInfoBasic			m_pPlayerInfoData;
	
	/// <summary>
	/// Running x offset from the item's left edge; each layout step adds a widget width or gap, and
	/// the final value is used to center the item.
	/// </summary>
	private float m_fTotalWidth = 0f;
	
    /// <summary>
    /// Kept so OnPlayerInfoButton can read the team and player serials when the name is clicked.
    /// </summary>
    public CPT_MEGAPHONE_BU_NT_MESSAGE m_recvPacket;

    /// <summary>
    /// The packet is stored before the switch, so it is kept even for types that build no widgets;
    /// only FA, trial and multi-trade types lay anything out.
    /// </summary>
    public void SetData(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
    {
        Debug.Log(recvPacket.m_byType);
        m_recvPacket = recvPacket;

        switch (recvPacket.m_byType)
        {
            case (int)eStatusMegaPhoneType.eStatusMegaPhone_FA_Info:
                SetData_FA(recvPacket);
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Market_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Scout_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_System_Message:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Training_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Trial_Info:
                SetData_Tryout(recvPacket);
                break;

            case (int)eStatusMegaPhoneType.eSatatusMegaPhone_MultiTrade_Info:
                SetData_MultiPlayerTrade(recvPacket);
                break;

            default:
                break;
        }
        
    }

    /// <summary>
    /// Two labels and two sprites steer SetItem into SetItemVersion_2; the arrays are newly
    /// allocated and filled there.
    /// </summary>
    private void SetData_Tryout(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
    {
        m_arrLabel = new UILabel[2];
        m_arrSprite = new UISprite[2];

        SetItem(recvPacket, m_arrLabel, m_arrSprite);
    }

    private void SetData_MultiPlayerTrade(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
    {
        m_arrLabel = new UILabel[2];
        m_arrSprite = new UISprite[2];

        SetItem(recvPacket, m_arrLabel, m_arrSprite);
    }

    /// <summary>
    /// Same shape as the trial and multi-trade helpers, so FA packets also get the two-label
    /// layout.
    /// </summary>
    private void SetData_FA(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
    {
        m_arrLabel = new UILabel[2];
        m_arrSprite = new UISprite[2];

        SetItem(recvPacket , m_arrLabel , m_arrSprite);
    }

    private void SetData_Notice(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
    {
        
    }

    #region Not_Using

    private void SetData(byte byType, T_stMessageInfo pMessageData, T_stTeamInfoBasic pTeamInfoData, T_stPlayerInfoBasic pPlayerInfoData)
    {
        switch (byType)
        {
            case (int)eStatusMegaPhoneType.eStatusMegaPhone_FA_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Market_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Scout_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_System_Message:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Training_Info:
                break;

            case (int)eStatusMegaPhoneType.eStatusMegaPhone_Trial_Info:
                break;
        }
    }

    private void SetData_Tryout(T_stMessageInfo pMessageData, T_stTeamInfoBasic pTeamInfoData, T_stPlayerInfoBasic pPlayerInfoData)
    {
    }

    private void SetData_MultiPlayerTrade(T_stMessageInfo pMessageData, T_stTeamInfoBasic pTeamInfoData, T_stPlayerInfoBasic pPlayerInfoData)
    {
    }

    private void SetData_Notice(T_stMessageInfo pMessageData, T_stTeamInfoBasic pTeamInfoData, T_stPlayerInfoBasic pPlayerInfoData)
    {
    }

    private void SetData_FA(T_stMessageInfo pMessageData, T_stTeamInfoBasic pTeamInfoData, T_stPlayerInfoBasic pPlayerInfoData)
    {
    }

    #endregion Not_Using

    /// <summary>
    /// Chooses the layout by array shape: 3 labels with 2 sprites gives the lead/name/tail layout,
    /// 2 with 2 gives lead/name; the shapes are exclusive and any other shape builds nothing.
    /// </summary>
    private void SetItem(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket, UILabel[] arrLabel, UISprite[] arrSprite)
    {
        if(arrLabel.Length == 3 && arrSprite.Length == 2)
        {
            SetItemVersion_1(recvPacket, arrLabel, arrSprite);
        }
        if(arrLabel.Length == 2 && arrSprite.Length == 2)
        {
            SetItemVersion_2(recvPacket, arrLabel, arrSprite);
        }
    }

    /// <summary>
    /// Lays out "lead text, name, star, underline"; reads element 0 of both m_vecTeam and
    /// m_vecPlayer, so each must hold at least one entry.
    /// </summary>
    private void SetItemVersion_2(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket, UILabel[] arrLabel, UISprite[] arrSprite)
    {
        arrLabel[0] = MakeLabel("NanumGothicBold", m_con_fNormalSize);
        arrLabel[1] = MakeLabel("NanumGothicBold_Italic", m_con_fNameSize);

        arrSprite[0] = MakeSprite("BigCard", "card_s_star_m");
        arrSprite[1] = MakeSprite("common", "simple_color");

        UILabel lblLead = arrLabel[0];
        UILabel lblName = arrLabel[1];
        UISprite sprStar = arrSprite[0];
        UISprite sprLine = arrSprite[1];

        // The type's localization key is resolved to a format string whose {0} receives the first
        // team's name.
        lblLead.text = string.Format(UIDefineInfo.GetStringLocalizing(GetStringContent((eStatusMegaPhoneType)recvPacket.m_byType)),
                                                        ((T_stTeamInfoBasic)recvPacket.m_vecTeam[0]).m_strTeamName);

        // Loads the full licensed-player record by table index to get the year, name and average
        // ability.
        T_stPlayerInfo pInfo = UIDefineInfo.GetLicensePlayerTableDataToStructure(((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]).m_indexLicensePlayer);
        string strYear = "-";
        // Only a year of four or more digits is shortened: 2014 gives "14'" via Substring(2, 2),
        // while anything below 1000 leaves "-".
        if(pInfo.m_wYear >= 1000)
        {
            strYear = string.Format("{0}'", pInfo.m_wYear.ToString().Substring(2, 2));
        }
        // The star sprite is later placed 40 units left of this label's right end, near the blank
        // run inside the parentheses.
        lblName.text = string.Format("{0} {1} (    {2})", strYear, pInfo.m_stPlayerInfoBasic.m_strPlayerName,
                                                PlayerFunction.GetPlayerGrade(pInfo.m_stPlayerInfoBasic.m_fAvgAbility));

        lblName.color = GetColorLicensePlayer((eStatusMegaPhoneType)recvPacket.m_byType,
                                           (T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]);

        // NGUI needs a collider on the widget before it can deliver the click to the listener.
        NGUITools.AddWidgetCollider(lblName.gameObject);
        UIEventListener.Get(lblName.gameObject).onClick = OnPlayerInfoButton;

        // Rendered width in parent units is scale times relative size, e.g. scale 16 times
        // relativeSize.x 12.5 gives 200.
        float fTextLabelWidth = lblLead.transform.localScale.x * lblLead.relativeSize.x;
        m_fTotalWidth = m_fTotalWidth + fTextLabelWidth;

        // 6-unit gap between the lead text and the name.
        m_fTotalWidth = m_fTotalWidth + 6f;

        // The name starts where the lead ends and sits 2.5 units higher; the underline shares its
        // x and sits at y -19.5.
        lblName.transform.localPosition = new Vector3(m_fTotalWidth, lblName.transform.localPosition.y + 2.5f, lblName.transform.localPosition.z);
        sprLine.transform.localPosition = new Vector3(m_fTotalWidth, -19.5f, sprLine.transform.localPosition.z);
        sprLine.transform.localScale = new Vector3(2f, 2f, 1f);

        sprLine.color = UIDefineInfo.GetUIColor(255f, 150f, 0f, -1f);

        // Measured now so the star and centering can use it; the underline's own width is set
        // later by the coroutine.
        float fNameLabelWidth = lblName.transform.localScale.x * lblName.relativeSize.x;

        StartCoroutine(coSetLine(lblName, sprLine));

        m_fTotalWidth = m_fTotalWidth + fNameLabelWidth;

        // Star x is 40 units before the name's right edge; its z is also reduced by 5.
        sprStar.transform.localPosition = new Vector3(m_fTotalWidth - 40f, 5.25f, sprStar.transform.localPosition.z-5);

        // Centers the item: with a screen width of 1280 and a total of 600, x becomes 640 - 300 =
        // 340.
        gameObject.transform.localPosition = new Vector3(appConfig.GetAppliedScreen().x / 2 - m_fTotalWidth / 2, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
    }

    /// <summary>
    /// Three-label layout: lead, name and a fixed tail text; the lead and name use literal values
    /// and the first player's age rather than table data.
    /// </summary>
    private void SetItemVersion_1(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket, UILabel[] arrLabel, UISprite[] arrSprite)
    {
        arrLabel[0] = MakeLabel("NanumGothicBold", m_con_fNormalSize);
        arrLabel[1] = MakeLabel("NanumGothicBold_Italic", m_con_fNameSize);
        arrLabel[2] = MakeLabel("NanumGothicBold", m_con_fNormalSize);

        arrSprite[0] = MakeSprite("BigCard", "card_s_star_m");
        arrSprite[1] = MakeSprite("common", "simple_color");

        UILabel lblLead = arrLabel[0];
        UILabel lblName = arrLabel[1];
        UILabel lblTail = arrLabel[2];

        UISprite sprStar = arrSprite[0];
        UISprite sprLine = arrSprite[1];

        lblLead.text = string.Format("{0}님이 {1}에서", "m1", GetStringContent((eStatusMegaPhoneType)recvPacket.m_byType));
        lblName.text = string.Format("{0}' {1} (    {2})", ((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]).m_byAge, "Neymar", 8);
        lblName.color = GetColorLicensePlayer((eStatusMegaPhoneType)recvPacket.m_byType,
                                           (T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]);

        NGUITools.AddWidgetCollider(lblName.gameObject);
        UIEventListener.Get(lblName.gameObject).onClick = OnPlayerInfoButton;
        lblTail.text = "영입하였습니다.";

        float fTextLabelWidth = lblLead.transform.localScale.x * lblLead.relativeSize.x;
        m_fTotalWidth = m_fTotalWidth + fTextLabelWidth;

        m_fTotalWidth = m_fTotalWidth + 6f;

        lblName.transform.localPosition = new Vector3(m_fTotalWidth, lblName.transform.localPosition.y + 2.5f, lblName.transform.localPosition.z);
        sprLine.transform.localPosition = new Vector3(m_fTotalWidth, -19.5f, sprLine.transform.localPosition.z);
        sprLine.transform.localScale = new Vector3(2f, 2f, 1f);

        sprLine.color = UIDefineInfo.GetUIColor(255f, 150f, 0f, -1f);

        float fNameLabelWidth = lblName.transform.localScale.x * lblName.relativeSize.x;

        StartCoroutine(coSetLine(lblName, sprLine));

        m_fTotalWidth = m_fTotalWidth + fNameLabelWidth;

        sprStar.transform.localPosition = new Vector3(m_fTotalWidth - 40f, 5.25f, sprStar.transform.localPosition.z);

        // 8-unit gap between the name and the tail, which is then added to the width used for
        // centering.
        m_fTotalWidth = m_fTotalWidth + 8f;

        lblTail.transform.localPosition = new Vector3(m_fTotalWidth, lblTail.transform.localPosition.y, lblTail.transform.localPosition.z);

        float fTailLabelWidth = lblTail.transform.localScale.x * lblTail.relativeSize.x;
        m_fTotalWidth = m_fTotalWidth + fTailLabelWidth;
        gameObject.transform.localPosition = new Vector3(appConfig.GetAppliedScreen().x / 2 - m_fTotalWidth / 2, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
    }

    /// <summary>
    /// Waits one fixed-update step before fitting the underline to the label's text width, so the
    /// measurement follows the frame that set the text.
    /// </summary>
    private IEnumerator coSetLine(UILabel lblText, UISprite sprLine)
    {
        yield return new WaitForFixedUpdate();

        SeasonInfoUI.SetLineToTextWidth(lblText, sprLine);
    }

    /// <summary>
    /// Loads a font asset from Resources under "DynamicFont/"; returns null without adding a widget
    /// when it is missing.
    /// </summary>
    private UILabel MakeLabel(string strFontName, float fFontSize)
    {
        UIFont pFont = Resources.Load(string.Format("DynamicFont/{0}", strFontName), typeof(UIFont)) as UIFont;

        if (pFont == null)
        {
            return null;
        }

        UILabel pLabel = NGUITools.AddWidget<UILabel>(gameObject);

        // Top-left pivot makes localPosition.x the label's left edge, which the left-to-right
        // layout depends on.
        pLabel.pivot = UIWidget.Pivot.TopLeft;
        pLabel.font = pFont;
        pLabel.transform.localPosition = new Vector3(0, 0, -20f);
        pLabel.transform.localScale = new Vector3(fFontSize, fFontSize, 1f);
        // With encoding off, NGUI colour codes in the text are shown literally rather than
        // applied.
        pLabel.supportEncoding = false;
        return pLabel;
    }

    /// <summary>
    /// Returns null without adding a widget when the atlas is not found.
    /// </summary>
    private UISprite MakeSprite(string strAtlasName, string strSpriteName)
    {
        UIAtlas pAtlas = UIDefineInfo.GetUIAtlas(strAtlasName);

        if (null == pAtlas)
        {
            return null;
        }

        UISprite pSpr = NGUITools.AddWidget<UISprite>(gameObject);

        UIAtlas.Sprite arrSpr = pAtlas.GetSprite(strSpriteName);
        // A sprite whose inner rect equals its outer rect has no border, so it is drawn Simple;
        // otherwise Sliced.
        pSpr.type = arrSpr.inner == arrSpr.outer ? UISprite.Type.Simple : UISprite.Type.Sliced;

        pSpr.pivot = UIWidget.Pivot.TopLeft;
        pSpr.atlas = pAtlas;
		pSpr.spriteName = arrSpr.name;
		// Sizes the sprite to its native pixel dimensions, which the later scale of 2 on the
		// underline multiplies.
		pSpr.MakePixelPerfect();

        return pSpr;
    }
    
    /// <summary>
    /// Click handler for the name label: flags MegaPhoneData to show a player card, then requests
    /// player info from the lobby server.
    /// </summary>
    private void OnPlayerInfoButton(GameObject pGO)
    {
		MegaPhoneData.Instance.m_bShowPlayerCard = true;

        CPT_PLAYER_UB_RQ_INFO SendPacket = new CPT_PLAYER_UB_RQ_INFO();
        SendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
        SendPacket.m_serialTeam = ((T_stTeamInfoBasic)m_recvPacket.m_vecTeam[0]).m_serialTeam;
        SendPacket.m_serialPlayer = ((T_stPlayerInfoBasic)m_recvPacket.m_vecPlayer[0]).m_serialPlayer;
        // Multi-trade announcements request tactic index 100; every other type requests 1.
        SendPacket.m_nTacticIdx = m_recvPacket.m_byType == (int)eStatusMegaPhoneType.eSatatusMegaPhone_MultiTrade_Info ? 100 : 1;

        // The loading page is shown before the send so it covers the wait for the server's answer.
        UIDefineInfo.AddLoadingPage(5f);
        appLog.Log("CPT_PLAYER_UB_RQ_INFO 보냈습니다. sr : " + SendPacket.m_serialPlayer + "  st : " + SendPacket.m_serialTeam);
        theAppMain.Instance.m_client.Send2Server(SendPacket, SERVER_TYPE.SERVER_Lobby, 0);
    }

    /// <summary>
    /// Returns a localization key only for trial and multi-trade types; every other type yields an
    /// empty string.
    /// </summary>
    private string GetStringContent(eStatusMegaPhoneType eMegaPhoneType)
    {
        switch (eMegaPhoneType)
        {
            case eStatusMegaPhoneType.eStatusMegaPhone_Trial_Info:
                return "$KeyString:UI_Megaphone_trade_1";

            case eStatusMegaPhoneType.eSatatusMegaPhone_MultiTrade_Info:
                return "$KeyString:UI_Megaphone_trade_2";

            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Picks the name colour from the license card grade in the base data table; a missing entry
    /// falls back to the license colour.
    /// </summary>
    private Color GetColorLicensePlayer(eStatusMegaPhoneType eMegaPhoneType, T_stPlayerInfoBasic pPlayerData)
    {
        hdLicensePlayer pPlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, pPlayerData.m_indexLicensePlayer);

        if(pPlayer == null)
        {
            return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_LICENSE);
        }

        switch ((UIDefineInfo.LicensePlayerCardGrade)pPlayer.m_ePlayerType)
        {
            case UIDefineInfo.LicensePlayerCardGrade.Normal:
                return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_LICENSE);

            case UIDefineInfo.LicensePlayerCardGrade.WorldNationCup:
                return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_WORLDCUP);

            case UIDefineInfo.LicensePlayerCardGrade.Promotion:
                return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_PROMOTION);

            case UIDefineInfo.LicensePlayerCardGrade.LiveHotIssue:
                return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_LIVE);

            // Both paths of the default branch return the license colour, so unknown grades match
            // Normal whatever the megaphone type.
            default:
                if (eMegaPhoneType == eStatusMegaPhoneType.eStatusMegaPhone_Trial_Info   ||
                    eMegaPhoneType == eStatusMegaPhoneType.eSatatusMegaPhone_MultiTrade_Info)
                {
                    return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_LICENSE);
                }

                return ColorPalette.GetPalette(ColorPalette.E_ColorPalette.MEGAPHONE_LICENSE);
        }
    }
}

/// <summary>
/// Pairs a key string with a default string; both are set in the constructor and stay public.
/// </summary>
public class stConfig
{
    public string m_strKey;
    public string m_strDefault;

    public stConfig(string strKey , string strDefault)
    {
        m_strKey = strKey;
        m_strDefault = strDefault;
    }
}
