/*
 * Drives the ability-stats tab strip of a player detail screen. SetData looks up the player's
 * ability expansion record and copies its points into the TutoringMgr singleton. It then lays out
 * the tab headers and passes the chosen stat category to the DetailInfoAbilityStatsDetailTitle
 * component on gobBasicItem. Each gobTopTitleNavi entry is one tab, indexed by the
 * eClickAbilityStatsType value, whose ObjectData holds a plus icon in slot 1 and a selection
 * highlight in slot 2. SetData must run before any click handler, because the handlers reuse the
 * player data and the isableAbility flag it stores. TitleButtonState and SetTitlePlus keep the
 * highlight and icon sprites matched to the selected tab, and a coroutine realigns the icons at
 * the end of the frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailInfoAbilityStatsDetail : MonoBehaviour
{
    /// <summary>
    /// Values 0 to 4 also serve as indexes into gobTopTitleNavi, and End (5) bounds the loops over
    /// the tabs, so reordering or inserting members changes which tab each value addresses.
    /// </summary>
    public enum eClickAbilityStatsType	//순서 주의 
    {
        /// <summary>
        /// None (-1) matches no tab index, so TitleButtonState with it turns every highlight off,
        /// and AddTitleItem falls back to GK.
        /// </summary>
        None = -1,

        ATK = 0,
        DEF,

        GK,

        PHY,	//피지컬
        MEN,	//멘탈

        End,
    }

    /// <summary>
    /// Carries the DetailInfoAbilityStatsDetailTitle component that receives the category and the
    /// player data on every tab change; the code reads it without a null check.
    /// </summary>
    public GameObject gobBasicItem;

    /// <summary>
    /// Tab headers in enum order ATK, DEF, GK, PHY, MEN. The code indexes 0 to 4 directly, so at
    /// least five entries are needed, each with an ObjectData.
    /// </summary>
    public GameObject[] gobTopTitleNavi;

    /// <summary>
    /// Width scale read from this object's AutoRelocator on each SetData; 0 is treated as no
    /// scaling.
    /// </summary>
    private float m_fExpansionX = 0f;

    /// <summary>
    /// True when an ability expansion record was found for the player in either the player table or
    /// the transfer market table. SetTitlePlus hides every plus icon while it is false.
    /// </summary>
    private bool isableAbility = false;

    //stylebook에서  titlebutton위치가 150.75
    //titlebutton Navigation gobs의 가로 크기가 170임 
    //좌표가 150.5가 나옴 
    //이유는 가운데 정렬이라 가로크기의 절반만큼 아래로 내려감 
    //그렇기때문에 필드의 가로 크기 최대치가 320임 
    //그래서 가로 길이가 320보다 큰 종목은 160.75씩에다가 확장치를 곱해줌 
    private float m_fCellX = 160.75f;

    private List<DetailInfoAbilityStatsDetailTitle> m_listComStatsTitle = new List<DetailInfoAbilityStatsDetailTitle>();

    /// <summary>
    /// Tab selected when SetData runs. The click handlers do not write it, so a later SetData
    /// selects this value again rather than the last clicked tab.
    /// </summary>
    public eClickAbilityStatsType m_eClickType = eClickAbilityStatsType.None;

    /// <summary>
    /// Kept from SetData so the click handlers can send the same player to the title component
    /// again.
    /// </summary>
    contentsBase.T_stPlayerInfo m_pPlayerData = new contentsBase.T_stPlayerInfo();

    /// <summary>
    /// Filled through the TryGetValue out parameter, so a failed lookup in both tables leaves it at
    /// its default value.
    /// </summary>
    contentsBase.T_stPlayerAbilityExpand m_AbilityExpand = new contentsBase.T_stPlayerAbilityExpand();

	/// <summary>
	/// Steps run in a fixed order: find the ability record, copy it into TutoringMgr, toggle the
	/// plus icons, lay out the tabs for a GK or a field player, send the category to the title
	/// component, apply the highlight, then start the icon realignment.
	/// </summary>
	public void SetData (contentsBase.T_stPlayerInfo pPlayerData)
	{
        // Stored before the null check, so a null argument also clears the player data the click
        // handlers use.
        m_pPlayerData = pPlayerData;

        if (null == pPlayerData)
        {
            appLog.LogError("DetailInfoAbilityStatsDetail SetData : null == pPlayerData");
            return;
        }

        // Player table object from the shared data store at key 0. If it is missing, the method
        // returns before any layout is done.
        appCommon.appDataPlayer pAppPlayerData = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);

        if (null == pAppPlayerData)
        {
            appLog.LogError("pAppPlayerData == null");
            return;
        }

        // The transfer market table is only a fallback source; a null result here just means there
        // is no fallback.
        appCommon.appDataTransferMarket pAppTransferData = (appCommon.appDataTransferMarket)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);

        // The lookup key is the player serial. The player table is checked first, and the transfer
        // market table is used only when the player table has no entry.
        if(false == pAppPlayerData.DicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out m_AbilityExpand))
        {
            isableAbility = false;
            if (null != pAppTransferData && true == pAppTransferData.m_dicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out m_AbilityExpand))                
            {
                m_AbilityExpand = pAppTransferData.m_dicPlayerAbilityInfo[pPlayerData.m_stPlayerInfoBasic.m_serialPlayer];
                isableAbility = true;
            }
            else
                isableAbility = false;
        }
        else
        {
            isableAbility = true;
        }


        
        // The original and the change copies in TutoringMgr receive the same values, with negative
        // points clamped to 0. For example, an ab_def_Point of -3 is stored as 0, while 7 is
        // stored as 7.
        if (true == isableAbility)
        {

            // ori x = 공격력    - type => att
            // ori y = 수비력    - type => def
            // ori z = 골게터력  - type => gk
            // ori o = 체력      - type => phy
            // ori e = 정신력    - type => men

            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_Point = (0 < m_AbilityExpand.ab_gk_Point ? m_AbilityExpand.ab_gk_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Point = (0 < m_AbilityExpand.ab_att_Point ? m_AbilityExpand.ab_att_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Point = (0 < m_AbilityExpand.ab_def_Point ? m_AbilityExpand.ab_def_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Point = (0 < m_AbilityExpand.ab_phy_Point ? m_AbilityExpand.ab_phy_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Point = (0 < m_AbilityExpand.ab_men_Point ? m_AbilityExpand.ab_men_Point : 0);

            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point = (0 < m_AbilityExpand.ab_gk_Point ? m_AbilityExpand.ab_gk_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point = (0 < m_AbilityExpand.ab_att_Point ? m_AbilityExpand.ab_att_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point = (0 < m_AbilityExpand.ab_def_Point ? m_AbilityExpand.ab_def_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point = (0 < m_AbilityExpand.ab_phy_Point ? m_AbilityExpand.ab_phy_Point : 0);
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point = (0 < m_AbilityExpand.ab_men_Point ? m_AbilityExpand.ab_men_Point : 0);

            //맨위의 어빌리티점수 올라가게 표시하는 부분
            if (0 != m_AbilityExpand.ab_att_Point)
            {

                // Icon visibility here tests the raw record, not the clamped copies. Indexes 0 to
                // 4 follow the enum order ATK, DEF, GK, PHY, MEN.
                gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).SetActive(true);
            }
            else
            {
                gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            }

            if (0 != m_AbilityExpand.ab_def_Point)
            {

                gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).SetActive(true);
            }
            else
            {
                gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            }

            if (0 != m_AbilityExpand.ab_gk_Point)
            {

                gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).SetActive(true);
            }
            else
            {
                gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            }

            if (0 != m_AbilityExpand.ab_phy_Point)
            {

                gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).SetActive(true);
            }
            else
            {
                gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            }

            if (0 != m_AbilityExpand.ab_men_Point)
            {

                gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).SetActive(true);
            }
            else
            {
                gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            }
        }
        else
        {
            // With no record, every plus icon is hidden and both TutoringMgr copies are zeroed, so
            // no values from a previously shown player remain there.
            gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).SetActive(false);

            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Point = 0;

            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point = 0;
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point = 0;
        }

            // The GetComponent result is used without a null check, so this object must carry an
            // AutoRelocator.
            AutoRelocator pSceneAutoRelocator = gameObject.GetComponent<AutoRelocator>();

            m_fExpansionX = pSceneAutoRelocator.m_fWidthExpansion;

            float fTotalCellMoveX = 0f;

            // Each tab step is the 160.75 cell width times the expansion, for example 160.75 * 1.2
            // = 192.9. An expansion of 0 keeps the unscaled 160.75.
            if (m_fExpansionX != 0f)
            {
                fTotalCellMoveX = m_fCellX * m_fExpansionX;
            }
            else
            {
                fTotalCellMoveX = m_fCellX;
            }

            // The GK flag comes from the DetailInfo component on the PlayerDetailInfo UI, so
            // appUIMgr must return that UI when this runs.
            bool bIsGK = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_bIsGK;

            if (bIsGK)
            {
                // Goalkeepers see GK, PHY and MEN. PHY is placed one step right of the hidden ATK
                // tab's x, and MEN one step right of PHY: with ATK at 0 and a step of 160.75, PHY
                // lands at 160.75 and MEN at 321.5.
                gobTopTitleNavi[0].SetActive(false);
                gobTopTitleNavi[1].SetActive(false);
                gobTopTitleNavi[2].SetActive(true);
                gobTopTitleNavi[3].SetActive(true);
                gobTopTitleNavi[4].SetActive(true);

                gobTopTitleNavi[3].transform.localPosition = new Vector3(gobTopTitleNavi[0].transform.localPosition.x + fTotalCellMoveX, gobTopTitleNavi[3].transform.localPosition.y, gobTopTitleNavi[3].transform.localPosition.z);
                gobTopTitleNavi[4].transform.localPosition = new Vector3(gobTopTitleNavi[3].transform.localPosition.x + fTotalCellMoveX, gobTopTitleNavi[4].transform.localPosition.y, gobTopTitleNavi[4].transform.localPosition.z);
            }
            else
            {
                // Field players see ATK, DEF, PHY and MEN, with GK hidden. PHY is placed one step
                // right of DEF, and MEN one step right of PHY.
                gobTopTitleNavi[0].SetActive(true);
                gobTopTitleNavi[1].SetActive(true);
                gobTopTitleNavi[2].SetActive(false);
                gobTopTitleNavi[3].SetActive(true);
                gobTopTitleNavi[4].SetActive(true);

                gobTopTitleNavi[3].transform.localPosition = new Vector3(gobTopTitleNavi[1].transform.localPosition.x + fTotalCellMoveX, gobTopTitleNavi[3].transform.localPosition.y, gobTopTitleNavi[3].transform.localPosition.z);
                gobTopTitleNavi[4].transform.localPosition = new Vector3(gobTopTitleNavi[3].transform.localPosition.x + fTotalCellMoveX, gobTopTitleNavi[4].transform.localPosition.y, gobTopTitleNavi[4].transform.localPosition.z);
            }


            // The category is sent to the title component before the highlight is applied; both
            // are driven by m_eClickType.
            AddTitleItem(pPlayerData);

            TitleButtonState(m_eClickType);

            // Started by name, so renaming TitleButtonPosition breaks this call without a compile
            // error.
            StartCoroutine("TitleButtonPosition");
	}

    /// <summary>
    /// Waits for the end of the frame, then moves each tab's plus icon (slot 1) to the x of its
    /// highlight (slot 2), keeping the icon's own y and z. The wait means the x is read after the
    /// rest of this frame's updates have run.
    /// </summary>
    IEnumerator TitleButtonPosition()
    {
        yield return new WaitForEndOfFrame();

        for (int i = 0; i < (int)eClickAbilityStatsType.End; i++)
        {
            gobTopTitleNavi[i].GetComponent<ObjectData>().GetObject(1).transform.localPosition = new Vector3(gobTopTitleNavi[i].GetComponent<ObjectData>().GetObject(2).transform.localPosition.x, gobTopTitleNavi[i].GetComponent<ObjectData>().GetObject(1).transform.localPosition.y,
                                     gobTopTitleNavi[i].GetComponent<ObjectData>().GetObject(1).transform.localPosition.z);
        }
    }

    /// <summary>
    /// Turns on the highlight (slot 2) of the tab whose index equals the enum value and turns the
    /// others off. SetTitlePlus runs only when a tab matches, so None turns off all highlights and
    /// leaves the icons as they were.
    /// </summary>
    void TitleButtonState(eClickAbilityStatsType type)
    {
        int iType = (int)type;

        for (int i = 0; i < (int)eClickAbilityStatsType.End; i++)
        {
            if (i == iType)
            {
                //on

                gobTopTitleNavi[i].GetComponent<ObjectData>().GetObject(2).SetActive(true);

                SetTitlePlus(type);
            }
            else
            {
                //off

                gobTopTitleNavi[i].GetComponent<ObjectData>().GetObject(2).SetActive(false);
            }
        }
    }

    //detailinfo 내의 스킬 스땟 탭 세팅 
    void AddTitleItem(contentsBase.T_stPlayerInfo pPlayerData)
    {
		DetailInfoAbilityStatsDetailTitle pDetailInfoAbilityStatsDetailTitle = gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>();

        // GK is the default, which covers None and any unmatched value; every other case maps to
        // the title enum member with the same name.
        DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType eType = DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.GK;

        switch (m_eClickType) 
        {
            //항상 처음 디폴트는 GK로 고정되고 거기서 다시 세팅되서 뿌려짐 
            case eClickAbilityStatsType.GK:
                eType = DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.GK;
                break;
            case eClickAbilityStatsType.ATK:
                eType = DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.ATK;
                break;
            case eClickAbilityStatsType.DEF:
                eType = DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.DEF;
                break;
            case eClickAbilityStatsType.PHY:
                eType = DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.PHY;
                break;
            case eClickAbilityStatsType.MEN:
                eType = DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.MEN;
                break;
        }

        pDetailInfoAbilityStatsDetailTitle.SetData(eType, pPlayerData);
    }

    /// <summary>
    /// Each of the five tab handlers sends the stored player with its own category, then moves the
    /// highlight. They depend on SetData having stored m_pPlayerData first.
    /// </summary>
    void ClicktGKTitle()
    {
        DetailInfoAbilityStatsDetailTitle pDetailInfoAbilityStatsDetailTitle = gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>();

        pDetailInfoAbilityStatsDetailTitle.SetData(DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.GK, m_pPlayerData);  // event

        TitleButtonState(eClickAbilityStatsType.GK);
    }

    void ClicktATKTitle()
    {
        DetailInfoAbilityStatsDetailTitle pDetailInfoAbilityStatsDetailTitle = gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>();

        pDetailInfoAbilityStatsDetailTitle.SetData(DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.ATK, m_pPlayerData);  // event

        TitleButtonState(eClickAbilityStatsType.ATK);
    }

    void ClicktDEFTitle()
    {
        DetailInfoAbilityStatsDetailTitle pDetailInfoAbilityStatsDetailTitle = gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>();

        pDetailInfoAbilityStatsDetailTitle.SetData(DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.DEF, m_pPlayerData);  // event

        TitleButtonState(eClickAbilityStatsType.DEF);

    }

    void ClicktPHYTitle()
    {
        DetailInfoAbilityStatsDetailTitle pDetailInfoAbilityStatsDetailTitle = gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>();

        pDetailInfoAbilityStatsDetailTitle.SetData(DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.PHY, m_pPlayerData);  // event

        TitleButtonState(eClickAbilityStatsType.PHY);

    }

    /// <summary>
    /// MEN handler, same flow as the others; like them, it leaves m_eClickType unchanged.
    /// </summary>
    void ClicktMENTitle()
    {
        DetailInfoAbilityStatsDetailTitle pDetailInfoAbilityStatsDetailTitle = gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>();

        pDetailInfoAbilityStatsDetailTitle.SetData(DetailInfoAbilityStatsDetailTitle.eClickAbilityStatsDetailType.MEN, m_pPlayerData);  // event

        TitleButtonState(eClickAbilityStatsType.MEN);
    }

    /// <summary>
    /// Shows a tab's plus icon when its points in TutoringMgr's change copy are nonzero. The
    /// selected tab gets Tutoring_icon_Pluss and the others get Tutoring_icon_Pluss02. For example,
    /// with DEF selected and att 2, def 5, gk 0: ATK gets Pluss02, DEF gets Pluss, and the GK icon
    /// is hidden.
    /// </summary>
    void SetTitlePlus(eClickAbilityStatsType type)
    {
        // Without an ability record, every icon is hidden whatever points are stored.
        if (false == isableAbility)
        {
            gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).SetActive(false);
            return;
        }


        // Reads TutoringMgr's change copy instead of m_AbilityExpand. Right after SetData it holds
        // clamped values, so a negative raw point turns the icon off here.
        if (0 != utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point)
        {

            gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).SetActive(true);

            // Comparing with 0 matches ATK, whose enum value is 0.
            if (type == 0)
            {
                gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss";
            }
            else
            {
                gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss02";
            }
        }
        else
        {
            gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1).SetActive(false);
        }

        if (0 != utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point)
        {

            gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).SetActive(true);

            // The DEF tab at index 1 gets the selected sprite only when DEF is the active type.
            if (type == eClickAbilityStatsType.DEF)
            {
                gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss";
            }
            else
            {
                gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss02";
            }
        }
        else
        {
            gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1).SetActive(false);
        }

        if (0 != utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point)
        {

            gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).SetActive(true);

            // The GK tab at index 2 follows the same rule, even when it is hidden for field
            // players.
            if (type == eClickAbilityStatsType.GK)
            {
                gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss";
            }
            else
            {
                gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss02";
            }
        }
        else
        {
            gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1).SetActive(false);
        }

        if (0 != utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point)
        {

            gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).SetActive(true);

            if (type == eClickAbilityStatsType.PHY)
            {
                gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss";
            }
            else
            {
                gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss02";
            }
        }
        else
        {
            gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1).SetActive(false);
        }

        // MEN, the last tab at index 4, follows the same rule as the tabs above.
        if (0 != utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point)
        {

            gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).SetActive(true);

            if (type == eClickAbilityStatsType.MEN)
            {
                gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss";
            }
            else
            {
                gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().spriteName = "Tutoring_icon_Pluss02";
            }
        }
        else
        {
            gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1).SetActive(false);
        }
    }
}
