/*
 * Wires a row of column-header buttons to the player list of the lineup screen. Start finds the
 * lineup UI's SquadUI, hooks every button's click to OnClickButton, and resets every active child
 * sprite to the flat placeholder. On a click, the previously highlighted arrow is reset, and the
 * SquadUI's current view type picks one OnSort* handler. That handler maps the clicked button's
 * array index to a sort type, asks the SquadUI's TeamLineUpSort to sort, and stores the matching
 * "Sprite_Arrow_N" sprite on the SquadUI, where it is shared between this component and the
 * screen. SetArrow then draws that sprite as an up arrow, a down arrow or the placeholder from the
 * sort order, while the appUIMgr World Nations Cup flag decides which of the two SquadUI fields
 * every method uses.
 */
using UnityEngine;

/// <summary>
/// Each arrow lookup passes this component's gameObject as the root for FindChildInParent, so the
/// Sprite_Arrow_N sprites are searched for relative to the object this component sits on.
/// </summary>
public class TeamLineUpSortObj : MonoBehaviour {
    /// <summary>
    /// Filled by Start only when the World Nations Cup flag is off and left null otherwise, so the
    /// non-cup branches below rely on the flag keeping the value it had when Start ran.
    /// </summary>
    private SquadUI			    m_pSquadUI;
    /// <summary>
    /// Filled by Start only when the flag is on; both fields take the SquadUI of the same
    /// TeamLineUp UI object, and the flag alone decides which one is read.
    /// </summary>
    private SquadUI          m_pTeamLineUp;

    /// <summary>
    /// A button's index in this array is its column: index i sorts by the i-th case of the active
    /// view's handler and highlights Sprite_Arrow_(i+1). For example, index 2 in the Normal view
    /// sorts by stamina and uses Sprite_Arrow_3. As a public array it is serialized by Unity and
    /// filled in the Inspector.
    /// </summary>
    public GameObject[] m_pArrBtnObj;

    void Start()
    {
        // The lineup UI object is fetched once here and kept for every later click, so its SquadUI
        // must already exist when this Start runs.
        GameObject pGO = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);

        // Only one of the two fields is filled; every later method re-reads this same flag to
        // choose between them.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp = pGO.GetComponent<SquadUI>();
        }
        else
        {
            m_pSquadUI = pGO.GetComponent<SquadUI>();
        }

        // Assigning onClick replaces any handler already set on the button's listener rather than
        // adding to it.
        for (int i = 0; i < m_pArrBtnObj.Length; i++)
        {
            UIEventListener.Get(m_pArrBtnObj[i]).onClick = OnClickButton;
        }

        // Without arguments GetComponentsInChildren skips inactive children and includes a
        // UISprite on this object itself, so every visible sprite below the header starts in the
        // placeholder look before any sort is chosen.
        UISprite[] pUS = GetComponentsInChildren<UISprite>();
        foreach (UISprite p in pUS)
        {
            // The reset applies to every UISprite found, not only those named Sprite_Arrow_N.
            SetOriginal(p);
        }
    }

    /// <summary>
    /// Handles a header click in three steps whose order matters: clear the old arrow, sort and
    /// pick the new arrow through the view's handler, then draw it in SetArrow. pGO is the clicked
    /// button, compared by reference with the m_pArrBtnObj entries.
    /// </summary>
    void OnClickButton(GameObject pGO)
    {
        UIDefineInfo.eTeamMembersViewType eTMVT = UIDefineInfo.eTeamMembersViewType.None;

        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            // Resets the arrow from the previous click to the placeholder before a new one is
            // chosen, so at most one column shows a direction arrow; if the handler picks the same
            // sprite again, SetArrow redraws it.
            if (m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.spriteName = "Ranking_aw-";
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                // The 12 by 2 scale is the same wide, flat shape that SetOriginal and the
                // eOriginal case of SetArrow use.
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(12, 2, 1);
            }

            appLog.Log(pGO.name + " " + m_pTeamLineUp.m_eTeamMembersViewType);
            // The view type is read from the SquadUI at click time, so the same button index means
            // a different column whenever the screen switches views.
            eTMVT = m_pTeamLineUp.m_eTeamMembersViewType;
        }
        else
        {
            if (m_pSquadUI.m_pCurTeamLineUpSortObjSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite.spriteName = "Ranking_aw-";
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(12, 2, 1);
            }

            appLog.Log(pGO.name + " " + m_pSquadUI.m_eTeamMembersViewType);
            // Same reset and view lookup as the cup branch, applied to m_pSquadUI.
            eTMVT = m_pSquadUI.m_eTeamMembersViewType;
        }
        // None, or any value without a case, runs no handler: the sort and the stored sprite stay
        // as they were, and SetArrow repaints the just-reset sprite from the existing order.
        switch (eTMVT)
        {
            case UIDefineInfo.eTeamMembersViewType.Normal:
                OnSortNormal(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.Statistic:
                OnSortStatistic(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.Contract:
                OnSortContract(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.Transfer:
                OnSortTransfer(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityAtk:
                OnSortAbilityAtk(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityDef:
                OnSortAbilityDef(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityPhy:
                OnSortAbilityPhy(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityMen:
                OnSortAbilityMen(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.AbilityGK:
                OnSortAbilityGK(pGO);
                break;
            case UIDefineInfo.eTeamMembersViewType.Ability:
                OnSortAbility(pGO);
                break;
        }

        // Runs after the handler so it reads the order SortPlayerList has left in m_eTLUSO and the
        // sprite the handler has just stored.
        SetArrow();
    }

    /// <summary>
    /// Normal view columns are button 0 position, 1 age and 2 stamina. The chain reads indices 0 to
    /// 2, so m_pArrBtnObj needs at least three entries unless an earlier one matches.
    /// </summary>
    void OnSortNormal(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        // Stays empty when pGO matches none of the checked buttons. The sort then still runs with
        // the ePosition default and the lookup name is just "Sprite_Arrow_"; if that lookup
        // returns null, the stored sprite already reset by OnClickButton is kept.
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAge;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eStamina;
            strArrowText = "3";
        }

        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            // Sorting happens before the arrow lookup, and the lookup result has no effect on the
            // sort.
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            // The suffix is the button index plus one, so the arrow sprites under this object must
            // be named in the same order as m_pArrBtnObj.
            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            // A missing sprite leaves m_pCurTeamLineUpSortObjSprite pointing at the previous one
            // instead of clearing it.
            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }

            // 튜토리얼: 라인업화면에서 나이별 정렬 혹은 스태미나별 정렬
            if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
            {
                // This step runs on any Normal-view click in the non-cup branch, including the
                // position column, and only after the sort and the arrow lookup.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
            }
        } 
    }

    /// <summary>
    /// Statistic view buttons 0 to 7 map to position, eMp, eGoal, eAssist, eYC, eRC, eMom and eRa
    /// in that order. Indices up to 7 are read, so eight buttons are needed unless an earlier one
    /// matches.
    /// </summary>
    void OnSortStatistic(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eMp;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eGoal;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAssist;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eYC;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eRC;
            strArrowText = "6";
        }
        else if (pGO == m_pArrBtnObj[6])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eMom;
            strArrowText = "7";
        }
        else if (pGO == m_pArrBtnObj[7])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eRa;
            strArrowText = "8";
        }

        // Same sort-then-lookup steps as OnSortNormal, without the tutorial step.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// Contract view buttons 0 to 3 map to position, age, eVa and ePr, so the array needs at least
    /// four entries unless an earlier one matches.
    /// </summary>
    void OnSortContract(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAge;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eVa;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePr;
            strArrowText = "4";
        }

        // A button past index 3 falls through the chain, sorts by ePosition and looks up the bare
        // "Sprite_Arrow_" name.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// Transfer view buttons 0 to 3 map to position, age, eTransfer_Va and eTransfer_Time; four
    /// entries are read.
    /// </summary>
    void OnSortTransfer(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAge;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eTransfer_Va;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eTransfer_Time;
            strArrowText = "4";
        }

        // The cup and non-cup branches differ only in which SquadUI field they use.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// Ability view buttons 0 to 5 map to position, eAtk, eDef, ePhy, eMen and eGK; six entries are
    /// read.
    /// </summary>
    void OnSortAbility(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAtk;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eDef;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePhy;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eMen;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eGK;
            strArrowText = "6";
        }

        // Same two-branch sort and arrow lookup as the other handlers.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// AbilityAtk view keeps position at button 0, then ePas, eCrs, eSht, eSpc, eDrb and eTch for
    /// buttons 1 to 6; seven entries are read. Button 0 is position in every view.
    /// </summary>
    void OnSortAbilityAtk(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePas;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eCrs;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eSht;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eSpc;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eDrb;
            strArrowText = "6";
        }
        else if (pGO == m_pArrBtnObj[6])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eTch;
            strArrowText = "7";
        }

        // An unmatched button again sorts by ePosition and searches for "Sprite_Arrow_" with no
        // suffix.
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// AbilityDef view keeps position at button 0, then ePrs, eMmk, eZdf, eTck, eInt and eCon for
    /// buttons 1 to 6; seven entries are read.
    /// </summary>
    void OnSortAbilityDef(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePrs;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eMmk;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eZdf;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eTck;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eInt;
            strArrowText = "6";
        }
        else if (pGO == m_pArrBtnObj[6])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eCon;
            strArrowText = "7";
        }

        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// AbilityPhy view keeps position at button 0, then ePce, eAcc, eAgi, eStr, eSta and eAsp for
    /// buttons 1 to 6; seven entries are read.
    /// </summary>
    void OnSortAbilityPhy(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePce;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAcc;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAgi;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eStr;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eSta;
            strArrowText = "6";
        }
        else if (pGO == m_pArrBtnObj[6])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAsp;
            strArrowText = "7";
        }

        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// AbilityMen view keeps position at button 0, then eCrt, eVsn, eTen, eDec, eAgr and eInf for
    /// buttons 1 to 6; seven entries are read.
    /// </summary>
    void OnSortAbilityMen(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eCrt;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eVsn;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eTen;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eDec;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAgr;
            strArrowText = "6";
        }
        else if (pGO == m_pArrBtnObj[6])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eInf;
            strArrowText = "7";
        }

        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// AbilityGK view keeps position at button 0, then eRfx, eDfc, eKik, e1on1, eHnd and eAbh for
    /// buttons 1 to 6; seven entries are read.
    /// </summary>
    void OnSortAbilityGK(GameObject pGO)
    {
        // 리스트 정렬 순서
        TeamLineUpSort.eTeamLineUpSortType eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
        string strArrowText = string.Empty;

        if (pGO == m_pArrBtnObj[0])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.ePosition;
            strArrowText = "1";
        }
        else if (pGO == m_pArrBtnObj[1])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eRfx;
            strArrowText = "2";
        }
        else if (pGO == m_pArrBtnObj[2])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eDfc;
            strArrowText = "3";
        }
        else if (pGO == m_pArrBtnObj[3])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eKik;
            strArrowText = "4";
        }
        else if (pGO == m_pArrBtnObj[4])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.e1on1;
            strArrowText = "5";
        }
        else if (pGO == m_pArrBtnObj[5])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eHnd;
            strArrowText = "6";
        }
        else if (pGO == m_pArrBtnObj[6])
        {
            eTLUST = TeamLineUpSort.eTeamLineUpSortType.eAbh;
            strArrowText = "7";
        }

        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            m_pTeamLineUp.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
        else
        {
            m_pSquadUI.m_pTeamLineUpSort.SortPlayerList(eTLUST);

            GameObject pGOSprite = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.FindChildInParent(gameObject, "Sprite_Arrow_" + strArrowText);

            if (pGOSprite != null)
            {
                m_pSquadUI.m_pCurTeamLineUpSortObjSprite = pGOSprite.GetComponent<UISprite>();
            }
        }
    }

    /// <summary>
    /// Draws the stored sprite from the sort order. eAsc gives the arrow sprite at 0 degrees, eDesc
    /// gives the same sprite turned 180 degrees, and eOriginal restores the flat placeholder; any
    /// other order value leaves the sprite unchanged.
    /// </summary>
    void SetArrow()
    {
        if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            // The log runs before the null check, so it also fires when no sprite is stored, and
            // it dereferences m_pTeamLineUpSort either way.
            appLog.Log("SetArrow UISprite : " + m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite + " m_eTLUSO : " + m_pTeamLineUp.m_pTeamLineUpSort.m_eTLUSO);

            // With no sprite stored, for example when no lookup has ever succeeded, drawing is
            // skipped entirely.
            if (m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite != null)
            {
                switch (m_pTeamLineUp.m_pTeamLineUpSort.m_eTLUSO)
                {
                    case TeamLineUpSort.eTeamLineUpSortOrder.eAsc:
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.spriteName = "Icon_List_Sorting_Arrow_01";
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        // The 15 by 14 arrow scale replaces the 12 by 2 placeholder scale, because
                        // the same sprite object alternates between both shapes.
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(15, 14, 1);
                        break;
                    case TeamLineUpSort.eTeamLineUpSortOrder.eDesc:
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.spriteName = "Icon_List_Sorting_Arrow_01";
                        // A 180-degree turn about Z flips the arrow to point the other way, so a
                        // single sprite name serves both directions.
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(15, 14, 1);
                        break;
                    case TeamLineUpSort.eTeamLineUpSortOrder.eOriginal:
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.spriteName = "Ranking_aw-";
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        m_pTeamLineUp.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(12, 2, 1);
                        break;
                }
            }
        }
        else
        {
            // Mirrors the cup branch for m_pSquadUI, with the same logging ahead of the null
            // check.
            appLog.Log("SetArrow UISprite : " + m_pSquadUI.m_pCurTeamLineUpSortObjSprite + " m_eTLUSO : " + m_pSquadUI.m_pTeamLineUpSort.m_eTLUSO);

            if (m_pSquadUI.m_pCurTeamLineUpSortObjSprite != null)
            {
                switch (m_pSquadUI.m_pTeamLineUpSort.m_eTLUSO)
                {
                    case TeamLineUpSort.eTeamLineUpSortOrder.eAsc:
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.spriteName = "Icon_List_Sorting_Arrow_01";
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(15, 14, 1);
                        break;
                    case TeamLineUpSort.eTeamLineUpSortOrder.eDesc:
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.spriteName = "Icon_List_Sorting_Arrow_01";
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(15, 14, 1);
                        break;
                    case TeamLineUpSort.eTeamLineUpSortOrder.eOriginal:
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.spriteName = "Ranking_aw-";
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        // This must stay identical to SetOriginal and the reset in OnClickButton,
                        // or an unsorted column would look different depending on which path reset
                        // it.
                        m_pSquadUI.m_pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(12, 2, 1);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sets the placeholder look used across this class: the sprite name, zero rotation and 12 by 2
    /// scale match the reset in OnClickButton and the eOriginal case of SetArrow, so all three must
    /// change together. A null argument throws on the first assignment.
    /// </summary>
    public void SetOriginal(UISprite uspSprite)
    {
        uspSprite.spriteName = "Ranking_aw-";
        uspSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        uspSprite.transform.localScale = new Vector3(12, 2, 1);
    }
}
