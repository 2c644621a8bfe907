/*
 * Controls four optional list menus at the bottom of the standings screen: view, group, rank and
 * player record. SetData shows or hides them for the current view type and sets the group and rank
 * labels from one-based stage and group indices. SetNoGame hides all four and sets m_IsNoGame;
 * nothing in this class clears it, so every later SetData call returns early. Each menu reference
 * is null-checked, so an unassigned menu is skipped.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

public class StandingBottomMenu : MonoBehaviour
{
    public UIListMenu comBottomMenu_View;
    public UIListMenu comBottomMenu_Group;
    public UIListMenu comBottomMenu_Rank;
    public UIListMenu comBottomMenu_PlayerRecord;

    /// <summary>
    /// Keeps the last non-None view type. Until one arrives it holds the enum default 0, which is
    /// TeamRecord.
    /// </summary>
    Standing.eStandingLeagueType m_eCurrentType;

    bool m_IsNoGame = false;
    /// <summary>
    /// Hides every menu and latches the no-game state for the lifetime of this component.
    /// </summary>
    public void SetNoGame()
    {
        if( null != this.comBottomMenu_View )
        {
            this.comBottomMenu_View.gameObject.SetActive(false);
        }
        if( null != this.comBottomMenu_Group )
        {
            this.comBottomMenu_Group.gameObject.SetActive(false);
        }
        if( null != this.comBottomMenu_Rank )
        {
            this.comBottomMenu_Rank.gameObject.SetActive(false);
        }
        if( null != this.comBottomMenu_PlayerRecord )
        {
            this.comBottomMenu_PlayerRecord.gameObject.SetActive(false);
        }

        m_IsNoGame = true;
    }

    //=========================


    public void SetData(Standing.eStandingLeagueType type, int nStageIndx, int nGroupIndx)
    {
        appLog.Log("nStageIndx : " + nStageIndx + "  nGroupIndx : " + nGroupIndx);

        // After SetNoGame the menus stay hidden no matter what SetData is passed.
        if(true == m_IsNoGame)
        {
            return;
        }

        // None (-1) leaves the previous view type in place, so callers can redraw without choosing
        // a tab.
        if(Standing.eStandingLeagueType.None != type)
            m_eCurrentType = type;

        switch(m_eCurrentType)
        {
            case Standing.eStandingLeagueType.TeamRecord:
                {
                    if( null != this.comBottomMenu_View )
                    {
                        this.comBottomMenu_View.gameObject.SetActive(true);
                    }

                    if( null != this.comBottomMenu_Group )
                    {
                        this.comBottomMenu_Group.gameObject.SetActive(true);
                        // Stage indices are one-based and label indices zero-based, so stage 1
                        // selects label 0.
                        comBottomMenu_Group.ChangeMainLabel(nStageIndx - 1);
                    }

                    if( null != this.comBottomMenu_Rank )
                    {
                        // A group index of 0 means no group is selected, and the rank list stays
                        // hidden.
                        if(0 < nGroupIndx)
                        {
                            // 챔피언스리그 조별 일경우에는 랭킹 보여준다.

                            if( 5 == nStageIndx )
                            {
                                this.comBottomMenu_Rank.gameObject.SetActive(true);
                            }
                            else
                            {
                                this.comBottomMenu_Rank.gameObject.SetActive(false);
                            }

                            this.comBottomMenu_Rank.ChangeMainLabel(nGroupIndx - 1);
                        }
                        else
                        {
                            this.comBottomMenu_Rank.gameObject.SetActive(false);
                        }
                    }

                    if( null != this.comBottomMenu_PlayerRecord )
                    {
                        this.comBottomMenu_PlayerRecord.gameObject.SetActive(false);
                    }
                }
            break;

            // Player record shows only the view and player record menus.
            case Standing.eStandingLeagueType.PlayerRecord:
                {
                    if( null != this.comBottomMenu_View )
                    {
                        this.comBottomMenu_View.gameObject.SetActive(true);
                    }

                    if( null != this.comBottomMenu_Group )
                    {
                        this.comBottomMenu_Group.gameObject.SetActive(false);
                    }

                    if( null != this.comBottomMenu_Rank )
                    {
                        this.comBottomMenu_Rank.gameObject.SetActive(false);
                    }

                    if( null != this.comBottomMenu_PlayerRecord )
                    {
                        this.comBottomMenu_PlayerRecord.gameObject.SetActive(true);
                    }
                }
            break;

            // Reward shows only the view menu; stage and group are ignored.
            case Standing.eStandingLeagueType.Reward:
                {
                    if( null != this.comBottomMenu_View )
                    {
                        this.comBottomMenu_View.gameObject.SetActive(true);
                    }

                    if( null != this.comBottomMenu_Group )
                    {
                        this.comBottomMenu_Group.gameObject.SetActive(false);
                    }

                    if( null != this.comBottomMenu_Rank )
                    {
                        this.comBottomMenu_Rank.gameObject.SetActive(false);
                    }

                    if( null != this.comBottomMenu_PlayerRecord )
                    {
                        this.comBottomMenu_PlayerRecord.gameObject.SetActive(false);
                    }
                }
            break;
        }
    }
}
