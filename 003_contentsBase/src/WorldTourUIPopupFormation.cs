/*
 * Fills the formation popup from the team info packet stored on WorldTourDataMgr. SetData lays out
 * one small player card per positioned player, placing it at the anchor matching the player's
 * position value. Cards from an earlier call are reused when their count already equals the number
 * of starters. It then takes the first team in the packet that is not the logged-in team and shows
 * its truncated category averages. Next it finds the tactics for the selected tour team's deck
 * number and writes the tactics name and a formation string built from the collected positions.
 * The close button returns to the team info popup.
 */
using contentsBase;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;

public class WorldTourUIPopupFormation : MonoBehaviour
{
    /// <summary>
    /// Anchor objects indexed by eLocationPlayer value; GetFormationUIPosition reads their local
    /// positions.
    /// </summary>
    public GameObject[] DummuyPosition;
    public GameObject ListGroup;
    public GameObject CloseButton;
    public UILabel AtkAbilityValueLabel;
    public UILabel DefAbilityValueLabel;
    public UILabel PhyAbilityValueLabel;
    public UILabel MenAbilityValueLabel;
    public UILabel GKAbilityValueLabel;
    public UILabel FormationLabel;
    public UILabel TacticsNameLabel;

    public void SetData()
    {
        UIEventListener.Get(CloseButton).onClick = OnClickCloseButton;

        int iIdx = 0;

        // childsize check
        bool bPlayerCountMax = ListGroup.transform.childCount == appMatch.MatchDefine.con_iStarterPlayers;
        if (false == bPlayerCountMax && 0 < ListGroup.transform.childCount)
        {
            for (int i = 0; i < ListGroup.transform.childCount; i++)
            {
                Destroy(ListGroup.transform.GetChild(i).gameObject);
            }
        }

        List<eLocationPlayer> aPlayerLocationArray = new List<eLocationPlayer>();
        for (int i = 0; i < utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecPlayerCardInfo.Length(); i++)
        {
            T_stPlayerCardInfo PlayerInfo = (T_stPlayerCardInfo)utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecPlayerCardInfo[i];
            appLog.Log(UIDefineInfo.GetStringLocalizing(PlayerInfo.m_stPlayerInfoBasic.m_strPlayerName) + " " + PlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer);
            // Players with no position are skipped and use no card slot.
            if (PlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE)
            {
                continue;
            }

            // Only positions below LOC_END get a card and join the formation list.
            if ((int)PlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer < (int)eLocationPlayer.LOC_END) // 감독제외
            {
                aPlayerLocationArray.Add(PlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer);

                GameObject objChild = null;
                if (false == bPlayerCountMax)
                {
                    // A new card is made from the prefab and loses any UIPanel. It is scaled to
                    // 85%, set to z -1 and named obj_Card_ plus a two-digit index.
                    objChild = (GameObject)Resources.Load("prefabs/obj_PlayerInfoSmall");
                    objChild = Instantiate(objChild) as GameObject;

                    if (null != objChild.GetComponent<UIPanel>())
                    {
                        Destroy(objChild.GetComponent<UIPanel>());
                    }

                    objChild.transform.parent = this.ListGroup.transform;
                    objChild.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
                    objChild.transform.localPosition = new Vector3(objChild.transform.localPosition.x, objChild.transform.localPosition.y, -1f);
                    Collider collider = objChild.GetComponent<Collider>();
                    string strObjectName = string.Format("obj_Card_{0:D2}", iIdx);
                    objChild.name = strObjectName;
                }
                else
                {
                    // Reuse mode takes the iIdx-th existing child, so the packet's positioned
                    // players map onto the cards in order.
                    objChild = ListGroup.transform.GetChild(iIdx).gameObject;
                }
                objChild.GetComponent<PlayerInfoSmall>().SetData(PlayerInfo);
                objChild.GetComponent<PlayerInfoSmall>().SetFlagPacket(true);
                // Layout follows the position value, not the card's order in the group.
                objChild.transform.localPosition = GetFormationUIPosition(PlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer);
                iIdx++;
            }
        }

        T_stTeamInfoDetail enemyTeamInfo = null;
        // The first team whose serial differs from the logged-in team's is taken as the other
        // team. Without one, the stat, tactics and formation labels keep their previous text.
        for (int i = 0; i < utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail.Length(); i++)
        {
            T_stTeamInfoDetail teamInfo = (T_stTeamInfoDetail)utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail[i];
            if (teamInfo.m_stTeamInfoBasic.m_serialTeam != utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam)
            {
                enemyTeamInfo = teamInfo;
                break;
            }
        }

        if (null == enemyTeamInfo)
        {
            return;
        }

        // Averages are cast to int, so 72.9 shows as 72.
        AtkAbilityValueLabel.text = ((int)enemyTeamInfo.m_stPlayerAvgCategory.m_fAttAvg).ToString();
        DefAbilityValueLabel.text = ((int)enemyTeamInfo.m_stPlayerAvgCategory.m_fDefAvg).ToString();
        PhyAbilityValueLabel.text = ((int)enemyTeamInfo.m_stPlayerAvgCategory.m_fPhyAvg).ToString();
        MenAbilityValueLabel.text = ((int)enemyTeamInfo.m_stPlayerAvgCategory.m_fMenAvg).ToString();
        GKAbilityValueLabel.text = ((int)enemyTeamInfo.m_stPlayerAvgCategory.m_fGkAvg).ToString();

        ushort usTourLevel = (ushort)utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType;
        ushort usLeagueIndex = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex;
        ushort usTeamIndex = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex;
        // The tour team selected in the shared WorldTourUI supplies the deck number used to find
        // its formation row.
        hdSingleTourTeam hdTeam = utilSingleTon<WorldTourDataMgr>.Instance.GetLeagueTeam(usTourLevel, usLeagueIndex, usTeamIndex);

        hdTactcis_Formation hdFormation = null;
        var tacticsData = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Tactics_Formation);
        // The first formation row whose deck number matches is used. With none, the tactics and
        // formation labels are left as they were.
        foreach (hdTactcis_Formation data in tacticsData.GetLinked())
        {
            if (data.m_nPlayerDeckNum == hdTeam.m_nPlayerDeckNum)
            {
                hdFormation = data;
                break;
            }
        }

        if (null == hdFormation)
        {
            return;
        }

        hdTactcis_Team hdTactics = (hdTactcis_Team)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Tactics_Team, hdFormation.m_indexTactics);
        if (null == hdTactics)
        {
            return;
        }

        TacticsNameLabel.text = hdTactics.m_strName;

        // Built from the positions gathered above, in packet order.
        FormationLabel.text = UIDefineInfo.GetStringFormation(aPlayerLocationArray.ToArray());
    }

    public Vector3 GetFormationUIPosition(eLocationPlayer eLocation)
    {
        int iPosition = (int)eLocation;
        // Positions beyond the anchor array are placed at local (0, 0, 0).
        if (iPosition >= this.DummuyPosition.Length)
        {
            return Vector3.zero;
        }
        
        return this.DummuyPosition[iPosition].transform.localPosition;
    }

    private void OnClickCloseButton(GameObject go)
    {
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMap(WorldTourUI.MapType.PopupTeamInfo);
    }
}
