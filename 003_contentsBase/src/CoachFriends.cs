/*
 * Fills a grid with coach-friend rows and item rows by cloning gobBasicItem under
 * gobFriendsListGrid. It then destroys the template and asks the UIGrid to reposition. Friend rows
 * are left out when the world nations cup flag is set. On an Injury coach screen, friends whose
 * injury skill is below the selected player's injury level are filtered out. Item rows come from
 * inventory: three items for the Training group, otherwise one item for the current loading group,
 * built with zero amount when the inventory has none.
 */
using UnityEngine;

public class CoachFriends : MonoBehaviour
{
	public GameObject gobFriendsListGrid;
	public GameObject gobBasicItem;
	public GameObject gobEventTarget;
	public UILabel lblNoFriend;

    public UILabel lblWorldNationsCup;

    public void SetData(GameObject gobRecv)
	{
        // Kept so that each created row can be given it as its event receiver.
        gobEventTarget = gobRecv;

		appCommon.appDataCoach pDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
	
        // ������ ȣ��Ŀ��Ǿ��� ��� �׵θ��� ȿ������ ��������
        if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup == true)
        {
            lblNoFriend.gameObject.SetActive(false);
            lblWorldNationsCup.gameObject.SetActive(true);
        }
        else
        {
            if (lblWorldNationsCup != null)
                lblWorldNationsCup.gameObject.SetActive(false);

            if (null == pDataCoach)
            {
                appLog.LogError("appDataCoach ������ �����ϴ�.");
                return;
            }

            // The empty-list notice is held back for the Training group, whose rows come from the
            // inventory items added below.
            if (pDataCoach.m_listCoachFriend.Count == 0 && pDataCoach.m_eLoadingGroup != contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Training)
            {
                lblNoFriend.gameObject.SetActive(true);
            }
            else
            {
                lblNoFriend.gameObject.SetActive(false);
            }


            for (int i = 0; i < pDataCoach.m_listCoachFriend.Count; i++)
            {
                // �ֽ��� �ǳ�� Ī�ൿ��(Ư���ɷ�) �ر� ���Ȼ��º��� ���ų� ���� ò�￡�� ��� ���� ���� ����Ʈ���� �������� ����
                GameObject gobCoach = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);
                if (null != gobCoach && gobCoach.GetComponent<Coach>().CoachType == Coach.eCoachType.Injury)
                {
                    ushort indexProtoInjury = 0;
                    GameObject gobDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo);
                    // ����Ʈ�󿡼�
                    if (null != gobDetailInfo)
                    {
                        DetailInfo pDetailInfo = gobDetailInfo.GetComponent<DetailInfo>();
                        indexProtoInjury = pDetailInfo.m_pPlayerInfo.m_indexProtoInjury;
                    }
                    else
                    {
                        GameObject gobLineup = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
                        // �����󿡼�
                        if (null != gobLineup)
                        {
                            SquadUI pLineup = gobLineup.GetComponent<SquadUI>();
                            indexProtoInjury = pLineup.m_comSelectPlayer.m_pPlayerInfo.m_indexProtoInjury;
                        }
                        else
                        {
                            GameObject gobTraining = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Training);
                            // Ʈ���̴׿��� ȸ����
                            if (null != gobTraining)
                            {
                                RenewalTrainingUI pTraining = gobTraining.GetComponent<RenewalTrainingUI>();
                                indexProtoInjury = pTraining.m_pTraining.m_pTrainingItemForRecovery.m_tPlayerInfo.m_indexProtoInjury;
                            }
                            // �����󿡼� �ս�����
                            if (null == gobTraining)
                            {
                                GameObject gobTactics = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Tactics);
                                if (null != gobTactics)
                                {
                                    TacticsUI pTactics = gobTactics.GetComponent<TacticsUI>();
                                    indexProtoInjury = pTactics.m_comSelectPlayer.m_pPlayerInfo.m_indexProtoInjury;
                                }
                            }
                        }
                    }
                    // GetInjuryLv turns the injury index into the level that the skill levels
                    // below are compared against.
                    byte playerInjuryLv = pDataCoach.GetInjuryLv(indexProtoInjury); // �����Ȼ���

                    // ��ų�� �����л��°� ����Ʈ�� ���ų� �����Ͻ� ��ų����Ʈ���� �������� ����
                    bool bSkillCoversInjury = true;
                    foreach (appCommon.CCoachSkillData skillData in pDataCoach.m_listCoachFriend[i].m_listSkill)
                    {
                        if (skillData.m_phdSkill.m_eLoadingGroup == (ushort)contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Injury &&
                            skillData.m_stSkillInfo.m_bySkillLevel < playerInjuryLv)
                        {
                            bSkillCoversInjury = false;
                            break;
                        }
                    }
                    if (!bSkillCoversInjury)
                    {
                        appLog.Log("�ѱ�!");
                        continue;
                    }
                }

                // The index i is the position in m_listCoachFriend, so skipped friends leave gaps
                // in the indices passed to the rows.
                GameObject gobData = NGUITools.AddChild(gobFriendsListGrid, gobBasicItem);
                gobData.GetComponent<CoachFriendsListItem>().SetData(pDataCoach.m_listCoachFriend[i], i, gobEventTarget, contentsBase.ePlayerTrainigType.ePlayerTraining_Invalid, 0.9f, 0f, 0f, 0f);
            }
        }

        appCommon.appDataInven pDataInven = (appCommon.appDataInven)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Inven, 0);

        if (null == pDataInven)
        {
            appLog.LogError("appDataInven ������ �����ϴ�.");
            return;
        }

        // Training builds rows for items 600, 700 and 800 (600 + 100 * i for i = 0..2) and passes
        // i as the row index.
        if (pDataCoach.m_eLoadingGroup == contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Training)
        {
            for (int i = 0; i < 3; i++)
            {
                appLog.LogWarning("pDataCoach.m_eLoadingGroup : " + pDataCoach.m_eLoadingGroup);
                appCommon.MyItemListInfo pMyItemListInfo = pDataInven.GetMyItemDataType(600 + 100 * i);
                appLog.Log("pMyItemListInfo : " + pMyItemListInfo);
                if (null == pMyItemListInfo)
                {
                    // An item the inventory lacks is built with zero amount, the current loading
                    // group and its base data from the item table, so its row can still be shown.
                    pMyItemListInfo = new appCommon.MyItemListInfo();
                    pMyItemListInfo.m_tItem = new contentsBase.T_stItem();
                    pMyItemListInfo.m_tItem.m_indexItem = System.Convert.ToUInt16(600 + 100 * i);
                    pMyItemListInfo.m_tItem.m_usAmounts = 0;
                    pMyItemListInfo.m_eLoadingGroup = pDataCoach.m_eLoadingGroup;

                    if (pMyItemListInfo.m_tItem.m_indexItem != 0)
                        pMyItemListInfo.m_hdItem = (contentsBase.hdItem)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Item, pMyItemListInfo.m_tItem.m_indexItem);

                    appLog.Log("pMyItemListInfo.m_hdItem : " + pMyItemListInfo.m_hdItem);
                    appLog.Log("pMyItemListInfo.m_tItem : " + pMyItemListInfo.m_tItem);
                    appLog.Log("pMyItemListInfo.m_hdItem.m_indexItem : " + pMyItemListInfo.m_tItem.m_indexItem);
                    appLog.Log("pMyItemListInfo.m_tItem.m_usAmounts : " + pMyItemListInfo.m_tItem.m_usAmounts);
                }
                if (pMyItemListInfo.m_tItem.m_indexItem != 0)
                {
                    GameObject gobItem = NGUITools.AddChild(gobFriendsListGrid, gobBasicItem);
                    gobItem.GetComponent<CoachFriendsListItem>().SetData(pMyItemListInfo, i, gobEventTarget);
                }
            }
        }
        else
        {

            appLog.LogWarning("pDataCoach.m_eLoadingGroup : " + pDataCoach.m_eLoadingGroup);
            // Outside Training, the item is looked up by the loading group value instead of by an
            // item index.
            appCommon.MyItemListInfo pMyItemListInfo = pDataInven.GetMyItemDataType(pDataCoach.m_eLoadingGroup);
            appLog.Log("pMyItemListInfo : " + pMyItemListInfo);

            if (null == pMyItemListInfo)
            {
                pMyItemListInfo = new appCommon.MyItemListInfo();
                pMyItemListInfo.m_tItem = new contentsBase.T_stItem();
                pMyItemListInfo.m_tItem.m_indexItem = GetIndexItemFormLoadingGroup(pDataCoach.m_eLoadingGroup);
                pMyItemListInfo.m_tItem.m_usAmounts = 0;
                pMyItemListInfo.m_eLoadingGroup = pDataCoach.m_eLoadingGroup;

                // A zero index from the mapping skips the base-data lookup; Recharter is the only
                // group that still gets a row in that case.
                if (pMyItemListInfo.m_tItem.m_indexItem != 0)
                {
                    pMyItemListInfo.m_hdItem = (contentsBase.hdItem)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Item, pMyItemListInfo.m_tItem.m_indexItem);
                }
                else if (pDataCoach.m_eLoadingGroup == contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Recharter)
                {
					// ��ó����-��ó��å(500 ~ ) <= ������ ������ ��쿡�� null
                }

                appLog.Log("pMyItemListInfo.m_hdItem : " + pMyItemListInfo.m_hdItem);
                appLog.Log("pMyItemListInfo.m_tItem : " + pMyItemListInfo.m_tItem);
                appLog.Log("pMyItemListInfo.m_hdItem.m_indexItem : " + pMyItemListInfo.m_tItem.m_indexItem);
                appLog.Log("pMyItemListInfo.m_tItem.m_usAmounts : " + pMyItemListInfo.m_tItem.m_usAmounts);
            }
            // A row is made when an item index is known, and for Recharter even with index 0. Any
            // other group with index 0 gets no item row, and both branches pass 1 as the row
            // index.
            if (pMyItemListInfo.m_tItem.m_indexItem != 0)
            {
                GameObject gobItem = NGUITools.AddChild(gobFriendsListGrid, gobBasicItem);
                gobItem.GetComponent<CoachFriendsListItem>().SetData(pMyItemListInfo, 1, gobEventTarget);
            }
            else if (pDataCoach.m_eLoadingGroup == contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Recharter)
            {
                GameObject gobItem = NGUITools.AddChild(gobFriendsListGrid, gobBasicItem);
                gobItem.GetComponent<CoachFriendsListItem>().SetData(pMyItemListInfo, 1, gobEventTarget);
            }
        }

        // The template is destroyed only after all clones are made. repositionNow has UIGrid lay
        // out the new children.
        Destroy(gobBasicItem);
        gobFriendsListGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Maps a loading group to its default item index: Injury gives 100, Stamina 200 and
    /// Satisfaction 300. Any other group gives 0, which SetData treats as having no item.
    /// </summary>
    private ushort GetIndexItemFormLoadingGroup(contentsBase.eSkillLoadingGroup type)
    {
        switch (type)
        {
            case contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Injury:
                return 100;
            case contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Stamina:
                return 200;
            case contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction:
                return 300;
        }

        return 0;
    }
}
