/*
 * Builds a 3 by 6 grid of player slots under this object from a prefab, then shows small player
 * cards only for the parent's players who match a given team color. SetData builds the grid on its
 * first call, then runs Clear, then calls AddPlayer for each matching player. Clear and AddPlayer
 * share m_iAddingIndex, so slots fill in order from the first one after each clear. The static
 * IsPlayerSatisfyTeamColor overloads do the matching on year, nation, club and continent.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using appMgr;
using contentsBase;
using utilCommon;
public class TeamColorPlayerList : MonoBehaviour
{
#region variables
    const string m_strItemPrefix = "obj_item";
    const string m_strPlayerCardPrefabName = "obj_PlayerInfoSmall";

    public GameObject                   m_objPrefab;

    List<GameObject>                    m_ListObjPlayerItem = new List<GameObject>();

    bool                                m_bInitialized;
    List<T_stPlayerInfo>                m_listPlayer18;

    TeamLineUpTeamColor                 m_parent;
#endregion variables

#region creation
    void InitializeUI()
    {
        // The parent must carry TeamLineUpTeamColor. The player list is taken from it as a
        // reference, so later changes to the parent's list show up in the next SetData.
        m_parent = transform.parent.gameObject.GetComponent<TeamLineUpTeamColor>();
        m_listPlayer18 = m_parent.m_listPlayer18;

        // Hides the template so that only its clones are visible.
        m_objPrefab.SetActive(false);

        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                // Columns are 99 apart and rows 106 apart. For example, i=1 and j=2 gives (213,
                // -117).
                Vector3 vecPos = new Vector3(15 + j * 99, -11 - i * 106, 0);

                GameObject objPlayer = NGUITools.AddChild(gameObject, m_objPrefab);
                objPlayer.transform.localPosition = vecPos;
                objPlayer.transform.localScale = m_objPrefab.transform.localScale;
                // Uses the list count before Add, so the slots are named obj_item0 to obj_item17
                // in row order.
                objPlayer.name = m_strItemPrefix + m_ListObjPlayerItem.Count;
                objPlayer.SetActive(true);
                // The card inside each slot stays hidden until AddPlayer fills it.
                objPlayer.transform.FindChild(m_strPlayerCardPrefabName).gameObject.SetActive(false);
                m_ListObjPlayerItem.Add(objPlayer);
            }            
        }

        m_iAddingIndex = 0;
        m_bInitialized = true;
    }

    public void Clear()
    {
        m_iAddingIndex = 0;

        foreach (var item in m_ListObjPlayerItem)
        {
            Transform playerCard = item.transform.FindChild(m_strPlayerCardPrefabName);
            if (playerCard)
            {
                playerCard.gameObject.SetActive(false);
            }
        }
    }
#endregion creation

#region player card
    int m_iAddingIndex;

    void AddPlayer(T_stPlayerInfo player)
    {
        // There are 18 slots. A 19th matching player is logged and dropped.
        if (m_iAddingIndex >= m_ListObjPlayerItem.Count)
        {
            appLog.LogError("ERROR: 적용리스트가 너무 많아서 정돈못한다.");
            return;            
        }

        // The post-increment moves to the next slot, so successive calls fill the slots in grid
        // order.
        GameObject objPlayerCard = m_ListObjPlayerItem[m_iAddingIndex++].transform.FindChild(m_strPlayerCardPrefabName).gameObject;
        PlayerInfoSmall playerInfoSmall = objPlayerCard.GetComponent<PlayerInfoSmall>();
		playerInfoSmall.SetData(player, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);

        objPlayerCard.SetActive(true);
    }

    void OnClickPlayerCard(GameObject objPlayerCard)
    {
        T_stPlayerInfo pPlayerInfo = objPlayerCard.GetComponent<PlayerInfoSmall>().m_pPlayerInfo;

        appMgr.appUIMgr mgrUI = utilCommon.utilSingleTon<appMgr.appUIMgr >.Instance;
        GameObject objSquad = mgrUI.GetUI(eUIType.TeamLineUp);
        SquadUI squadUI = objSquad.GetComponent<SquadUI>();

        // Passes this object as the last argument alongside the clicked card's player data.
        squadUI.SetPlayerInfo(pPlayerInfo, new Vector3(0f, 0f, -300f), true, gameObject);
    }
#endregion player card
    public void SetData(TeamColorSortable dataTeamColorSortable)
    {
        if (!m_bInitialized)
        {
            InitializeUI();
        }

        // Runs before the null check, so a null sort entry leaves every card hidden.
        Clear();

        if (dataTeamColorSortable == null)
        {
            return;            
        }

        foreach (T_stPlayerInfo player in m_listPlayer18)
        {
            if (IsPlayerSatisfyTeamColor(dataTeamColorSortable.m_dataTeamColor, player))
            {
                AddPlayer(player);                
            }
        }        
    }

    public static bool IsPlayerSatisfyTeamColor(ushort indexTeamColor, T_stPlayerInfo player)
    {
        hdTeamColor hdTeamColor = (hdTeamColor)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_TeamColor, indexTeamColor);
        return IsPlayerSatisfyTeamColor(hdTeamColor, player);
    }

    public static bool IsPlayerSatisfyTeamColor(hdTeamColor dataTeamColor, T_stPlayerInfo player)
    {
        // A year of 0 means any year is accepted.
        if (dataTeamColor.m_wYear != 0 && dataTeamColor.m_wYear != player.m_wYear)
        {
            return false;
        }

        // When the link returns no nation, this filter is skipped. The same holds for the club and
        // continent checks below.
        hdNation linkNation = (hdNation)dataTeamColor.m_linkNation.GetFirstData();
        if (linkNation != null && linkNation.GetIndex() != player.m_nProtoNation)
        {
            return false;
        }

        hdNationClub linkClub = (hdNationClub)dataTeamColor.m_linkClub.GetFirstData();
        if (linkClub != null && linkClub.GetIndex() != player.m_nProtoClub)
        {
            return false;
        }

        hdScoutRegionGroup linkContinent = (hdScoutRegionGroup)dataTeamColor.m_linkScoutRegionGroup.GetFirstData();
        // The player's continent is worked out from their nation, whether or not a continent
        // filter is set.
        ushort indexNationContinent = TeamColorCategory.GetContinentFromNation((ushort)player.m_nProtoNation);
        if (linkContinent != null && linkContinent.GetIndex() != indexNationContinent)
        {
            return false;
        }

        // Reached only when every filter that is set has matched.
        return true;
    }
}
