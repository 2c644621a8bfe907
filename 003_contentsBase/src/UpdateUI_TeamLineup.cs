/*
 * Holds, for one player serial, up to three widgets that show that player in different lists, so
 * they can be redrawn together or exchanged with another player's holder. UpdateUI refreshes
 * whichever widgets are set and asks the squad grid to lay itself out again. SwapAndUpdateUI
 * exchanges names and formation widgets with a target holder, refreshes both, updates the
 * formation board, and puts the sort control back to its original order. The app UI manager's
 * world nations cup flag picks the screen: TeamLineUp when set, Tactics otherwise.
 */
using contentsBase;
using utilCommon;
using UnityEngine;

public class UpdateUI_TeamLineup
{
    /// <summary>
    /// Key into the screen's m_dicUpdateUI; SwapAndUpdateUI uses both holders' serials to exchange
    /// entries there.
    /// </summary>
    public long n64PlayerSerial;
    public TeamMembersItem comTeamMembersItem;
    public PlayerInfoSmall comPlayerInfoSmall;
    public BacknumberPlayerListItem comBacknumberPlayerListItem;

    public UpdateUI_TeamLineup(){ }

    /// <summary>
    /// Drops the widget references without touching the widgets or the serial, so later UpdateUI
    /// calls skip all three.
    /// </summary>
    public void ClearAll()
    {
        comTeamMembersItem = null;
        comPlayerInfoSmall = null;
        comBacknumberPlayerListItem = null;
    }

    public void UpdateUI()
    {
        if(null != comTeamMembersItem)
        {
            comTeamMembersItem.UpdateUI();
            // Setting repositionNow asks the grid to lay out its children again after the item has
            // redrawn.
            if(utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
                utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().gobTeamMembersListGrid.GetComponent<UIGrid>().repositionNow = true;
            else 
                utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().gobTeamMembersListGrid.GetComponent<UIGrid>().repositionNow = true;
        }

        if(null != comPlayerInfoSmall)
        {
            // The formation widget redraws in TeamLineup_Formation mode with whatever player it
            // already holds.
            comPlayerInfoSmall.UpdateUI(PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
        }

        if(null != comBacknumberPlayerListItem)
        {
            comBacknumberPlayerListItem.UpdateUI();
        }
    }

    public void SwapAndUpdateUI(UpdateUI_TeamLineup pTarget)
    {
        // pTLU is the screen whose formation board and sort control are updated further down.
        GameObject pTLU = null;
        if (utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
            pTLU = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
        else
            pTLU = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Tactics);

        if (null != comTeamMembersItem || null != pTarget.comTeamMembersItem)
        {
            // The parent objects trade names through a temporary, then both items redraw from
            // their own data.
            string strNameTemp = comTeamMembersItem.transform.parent.gameObject.name;
            comTeamMembersItem.transform.parent.gameObject.name = pTarget.comTeamMembersItem.transform.parent.gameObject.name;
            pTarget.comTeamMembersItem.transform.parent.gameObject.name = strNameTemp;

            comTeamMembersItem.UpdateUI();
            pTarget.comTeamMembersItem.UpdateUI();

            if (utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
                utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().gobTeamMembersListGrid.GetComponent<UIGrid>().repositionNow = true;
            else
                utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().gobTeamMembersListGrid.GetComponent<UIGrid>().repositionNow = true;
        }
        else
        {
            appLog.Log("선수단 스왑할 아이템 없음");
        }

        if (null != comPlayerInfoSmall || null != pTarget.comPlayerInfoSmall)
        {
            //포메이션
            if (utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
            {
                SquadUI TLU = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>();
                // Both serials must be keys in m_dicUpdateUI, or the indexer throws. If these
                // holders are the dictionary's own entries, the widget fields read next are
                // already the exchanged ones, so each widget redraws for its holder's serial.
                PlayerInfoSmall pPLInfoSmallTemp = TLU.m_dicUpdateUI[n64PlayerSerial].comPlayerInfoSmall;
                TLU.m_dicUpdateUI[n64PlayerSerial].comPlayerInfoSmall = TLU.m_dicUpdateUI[pTarget.n64PlayerSerial].comPlayerInfoSmall;
                TLU.m_dicUpdateUI[pTarget.n64PlayerSerial].comPlayerInfoSmall = pPLInfoSmallTemp;
                if (null != comPlayerInfoSmall)
                {
                    comPlayerInfoSmall.UpdateUI(n64PlayerSerial, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                }
                if (null != pTarget.comPlayerInfoSmall)
                {
                    pTarget.comPlayerInfoSmall.UpdateUI(pTarget.n64PlayerSerial, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                }
            }
            else
            {
                TacticsUI TLU = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Tactics).GetComponent<TacticsUI>();
                PlayerInfoSmall pPLInfoSmallTemp = TLU.m_dicUpdateUI[n64PlayerSerial].comPlayerInfoSmall;
                TLU.m_dicUpdateUI[n64PlayerSerial].comPlayerInfoSmall = TLU.m_dicUpdateUI[pTarget.n64PlayerSerial].comPlayerInfoSmall;
                TLU.m_dicUpdateUI[pTarget.n64PlayerSerial].comPlayerInfoSmall = pPLInfoSmallTemp;
                if (null != comPlayerInfoSmall)
                {
                    comPlayerInfoSmall.UpdateUI(n64PlayerSerial, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                }
                if (null != pTarget.comPlayerInfoSmall)
                {
                    pTarget.comPlayerInfoSmall.UpdateUI(pTarget.n64PlayerSerial, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                }
            }

            //대형
            TeamLineUpFormationMain pTLUFM = null;
            if (utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
                pTLUFM = pTLU.GetComponent<SquadUI>().comTeamLineUpFormationMain;
            else
                pTLUFM = pTLU.GetComponent<TacticsUI>().comTeamLineUpFormationMain;
            if (null != pTLUFM)
            {
                // The formation board receives both serials; this is skipped when the screen has
                // no formation main.
                pTLUFM.gobShowPlayers.GetComponent<FormationPlayers>().UpdateUI(n64PlayerSerial, pTarget.n64PlayerSerial);
            }
        }
        else
        {
            appLog.Log("포메이션 스왑할 아이템 없음");
        }

        if (null != comBacknumberPlayerListItem || null != pTarget.comBacknumberPlayerListItem)
        {
            // Names are traded on the items themselves; each item's UpdateUI then calls SetData,
            // which renames it from its stored uniform number.
            string strNameTemp = comBacknumberPlayerListItem.gameObject.name;
            comBacknumberPlayerListItem.gameObject.name = pTarget.comBacknumberPlayerListItem.gameObject.name;
            pTarget.comBacknumberPlayerListItem.gameObject.name = strNameTemp;

            comBacknumberPlayerListItem.UpdateUI();
            pTarget.comBacknumberPlayerListItem.UpdateUI();
        }
        else
        {
            appLog.Log("등번호 선수단 스왑할 아이템 없음");
        }

        if (null != pTLU)
        {
            UISprite pCurTeamLineUpSortObjSprite = null;
            if (utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
                pCurTeamLineUpSortObjSprite = pTLU.GetComponent<SquadUI>().m_pCurTeamLineUpSortObjSprite;
            else
                pCurTeamLineUpSortObjSprite = pTLU.GetComponent<TacticsUI>().m_pCurTeamLineUpSortObjSprite;
            // A swap resets the sort control: the arrow sprite, rotation and scale return to their
            // default look, and the sort mode becomes eOriginal.
            if (null != pCurTeamLineUpSortObjSprite)//정렬 초기화
            {
                pCurTeamLineUpSortObjSprite.spriteName = "Ranking_aw-";
                pCurTeamLineUpSortObjSprite.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
                pCurTeamLineUpSortObjSprite.transform.localScale = new Vector3(12f, 2f, 1f);
                if (utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
                    pTLU.GetComponent<SquadUI>().m_pTeamLineUpSort.m_eTLUSO = TeamLineUpSort.eTeamLineUpSortOrder.eOriginal;
                else
                    pTLU.GetComponent<TacticsUI>().m_pTeamLineUpSort.m_eTLUSO = TeamLineUpSort.eTeamLineUpSortOrder.eOriginal;
            }
        }
    }
}
