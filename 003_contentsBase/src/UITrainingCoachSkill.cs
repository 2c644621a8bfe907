/*
 * Training-screen version of the coach skill panel. It keeps one CoachFriendsListItem per training
 * skill slot in m_DicTrainingSkillSlot and shows effect percentages and per-type join counts.
 * SetData runs the base setup, then attaches TrainingFriendDnD to every friend-list entry, then
 * fills the title and effect labels. SetItemAdd(null) rebuilds the five slot items from the skills
 * in m_DicItem, and CoachItemClicked swaps in new items for the slots a clicked coach covers.
 * After each change SetEffectApply redraws the effect widgets through SetStatsInfo.
 */
using System.Linq;
using UnityEngine;
using dataCommon;
using netCommon;
using appCommon;
using utilCommon;
using System.Collections;
using System.Collections.Generic;
using contentsBase;

public class UITrainingCoachSkill : UICoachSkillBasic 
{
    /// <summary>
    /// Drag group handed to every TrainingFriendDnD this class creates, on both slot items and
    /// friend-list entries.
    /// </summary>
    public GameObject DragPanel;

    /// <summary>
    /// Title labels filled by SetTitleInfo with a training type name and its join count.
    /// </summary>
    public UILabel TitleAtt;
    public UILabel TitleDef;
    public UILabel TitlePhy;
    public UILabel TitleMen;
    public UILabel TitleGK;

    /// <summary>
    /// Per-slot effect widgets. The group and label show when a slot holds coach data, and the icon
    /// shows when it does not.
    /// </summary>
    public GameObject EffectGroupAtt;
    public UILabel EffectLabelAtt;
    public UISprite EffectIconAtt;
    public GameObject EffectGroupDef;
    public UILabel EffectLabelDef;
    public UISprite EffectIconDef;
    public GameObject EffectGroupPhy;
    public UILabel EffectLabelPhy;
    public UISprite EffectIconPhy;
    public GameObject EffectGroupMen;
    public UILabel EffectLabelMen;
    public UISprite EffectIconMen;
    public GameObject EffectGroupGk;
    public UILabel EffectLabelGk;
    public UISprite EffectIconGk;

    /// <summary>
    /// Maps each training skill slot to the item currently displayed for it. This class only ever
    /// adds or replaces entries here.
    /// </summary>
    public Dictionary<eSkillSlot, CoachFriendsListItem> m_DicTrainingSkillSlot = new Dictionary<eSkillSlot, CoachFriendsListItem>();

    protected override void Awake()
    {
        // The training loading group is chosen before base.Awake runs, so the value is in place
        // during the base initialisation.
        m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Training;

        base.Awake();
    }

	// Use this for initialization
	private void Start () 
    {

	}
	
	// Update is called once per frame
	private void Update () 
    {

	}

    public override void SetData()
    {
        // Order matters here. The base setup runs first, then drag-drop goes onto whatever
        // children the friend grid holds at that point. Only after that are titles and effects
        // drawn from the current slot map.
        base.SetData();

        SetFriendListDragDrop();

        SetTitleInfo();
        SetEffectApply();
    }

    /// <summary>
    /// 최초의 스킬 정보 
    /// </summary>
    protected override void SetItemAdd(CCoachFriend pData)
    {
        // Only a null argument does anything: it rebuilds every slot item. A non-null coach is
        // ignored here.
        if (null == pData)
        {

            // Destroys the previous slot objects. Their dictionary entries stay until the loop
            // below overwrites them.
            for (int i = 0; i < m_DicTrainingSkillSlot.Keys.ToList().Count; i++)
            {
                CoachFriendsListItem coachFriendsListItem;

                m_DicTrainingSkillSlot.TryGetValue(m_DicTrainingSkillSlot.Keys.ToList()[i], out coachFriendsListItem);

                if (null != coachFriendsListItem)
                {
                    Destroy(coachFriendsListItem.gameObject);
                }
            }

            // Lays out five items in a row at y = -133 with x = 21 + 188 * (j - 1). So j = 1 gives
            // 21, j = 3 gives 397 and j = 5 gives 773.
            for (int j = 1; j <= 5; j++)
            {
                 GameObject item = NGUITools.AddChild(gameObject, BasicItem.gameObject);
                item.transform.parent           = transform;
                item.transform.localPosition    = new Vector3((21 + 188 * (j - 1)), -133);
                item.SetActive(true);
    
                CoachFriendsListItem pFriendsData = item.GetComponent<CoachFriendsListItem>();

                // Slot j is j - 1 steps after eSkillSlot_Training_Attack, so j = 1 is the attack
                // slot. The same j is cast to ePlayerTrainigType when the item is filled.
                eSkillSlot skillSlot = (eSkillSlot)((int)eSkillSlot.eSkillSlot_Training_Attack + (j - 1));

                TrainingFriendDnD trainingFriendDnD = item.AddComponent <TrainingFriendDnD>();

                trainingFriendDnD.DragGroupObject = DragPanel;
                trainingFriendDnD.TrainingCoachSkillScript = this;

                trainingFriendDnD.m_eSlotType = skillSlot;
               
                // Scans every skill key in m_DicItem for one whose slot list contains this slot.
                // The break only ends the slot-list loop, so every matching skill fills and
                // registers the item, and the last one scanned wins. An item with no matching
                // skill is still created but not stored in the map.
                IEnumerator e = m_DicItem.Keys.GetEnumerator();

                while (e.MoveNext())
                {
                    hdSkill hdData = (hdSkill)e.Current;

                    for (int k = 0; k < hdData.m_vecSlot.Length(); k++)
                    {
                        eSkillSlot tSkillSlot = (eSkillSlot)hdData.m_vecSlot[k];

                        if (skillSlot == tSkillSlot)
                        {
                            pFriendsData.SetData(null, hdData.GetIndex(), null, (ePlayerTrainigType)j, 1.0f,
                            50.0f, 119.0f, -93.0f);


                            m_DicTrainingSkillSlot[tSkillSlot] = pFriendsData;

                            break;
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// 
    /// 일반 스킬 정보
    /// </summary>
    /// <param name="obj"></param>
    protected override void CoachItemClicked(object obj)
    {
        // obj must be the clicked GameObject; the cast throws for any other type.
        GameObject gobKey = (GameObject)obj;

        appLog.LogError("CoachItemClicked(object obj) : " + gobKey);

        CoachFriendsListItem instFriendsItem = gobKey.GetComponent<CoachFriendsListItem>();

        // Looping over a copy of the keys lets the loop reassign m_DicTrainingSkillSlot entries
        // without disturbing the enumeration.
        List<eSkillSlot> skillTypeList = m_DicTrainingSkillSlot.Keys.ToList();

        for (ushort i = 0; i < skillTypeList.Count; i++)
        {
            eSkillSlot skillSlot = skillTypeList[i];

            CoachFriendsListItem coachFriendsListItem;

            m_DicTrainingSkillSlot.TryGetValue(skillSlot, out coachFriendsListItem);

            // A click on an item without coach data leaves every slot unchanged.
            if (null == instFriendsItem || null == instFriendsItem.m_pData)
                return;
                       

            // For each of the clicked coach's skills whose slot list includes this slot, the old
            // item is destroyed and a new one is built at the same local position. A later skill
            // covering the same slot rebuilds it again.
            foreach (var skillData in instFriendsItem.m_pData.m_listSkill)
            {
                for (int j = 0; j < skillData.m_phdSkill.m_vecSlot.Length(); j++)
                {
                    eSkillSlot compSkillSlot = (eSkillSlot)skillData.m_phdSkill.m_vecSlot[j];

                    if (skillSlot == compSkillSlot)
                    {
                        appLog.LogError(compSkillSlot);

                        Vector3 pos = Vector3.zero;

                        pos = coachFriendsListItem.transform.localPosition;

                        Destroy(coachFriendsListItem.gameObject);

                        GameObject item = NGUITools.AddChild(gameObject, BasicItem.gameObject);
                        item.transform.parent = transform;
                        item.SetActive(true);

                        coachFriendsListItem = item.GetComponent<CoachFriendsListItem>();

                        coachFriendsListItem.gobEventTarget = this.gameObject;


                        item.transform.localPosition = pos;

                        appLog.LogError("pSkill.GetIndex() : " + skillData.m_phdSkill.GetIndex());

                        // Reverses the mapping in SetItemAdd. A slot two steps past
                        // eSkillSlot_Training_Attack gives type 3, which is the value SetItemAdd
                        // passes for j = 3.
                        ePlayerTrainigType ePlayerType = (ePlayerTrainigType)((int)compSkillSlot - (int)eSkillSlot.eSkillSlot_Training_Attack + 1);

                        appLog.LogError(ePlayerType);
                        TrainingFriendDnD trainingFriendDnD = item.AddComponent<TrainingFriendDnD>();

                        trainingFriendDnD.DragGroupObject = DragPanel;
                        trainingFriendDnD.TrainingCoachSkillScript = this;
                        trainingFriendDnD.m_eSlotType = skillSlot;

                        coachFriendsListItem.SetData(null, skillData.m_phdSkill.GetIndex(), null, ePlayerType, 1.0f,
                        58.0f, 119.0f, -93.0f);

                        m_DicTrainingSkillSlot[skillSlot] = coachFriendsListItem;

                        // Redraws the effect labels right after each replacement so they follow
                        // the new coach's skill levels.
                        SetEffectApply();

                        break;
                    }
                }
            }
        }
    }

    protected override void FriendsListItemClicked(object obj)
    {
        base.FriendsListItemClicked(obj);
    }

    protected override void FriendsListItemDeleteClicked()
    {
        base.FriendsListItemDeleteClicked();
    }

    /// <summary>
    /// In this class the effect refresh is just SetStatsInfo.
    /// </summary>
    protected override void SetEffectApply()
    {
        SetStatsInfo();
    }

    #region Effect Set
    /// <summary>
    /// Walks every registered slot. An item without coach data hides that slot's effect group and
    /// shows its icon. An item with data shows the group, hides the icon and writes an effect
    /// percentage into the slot's label.
    /// </summary>
    public void SetStatsInfo()
    {
        List<eSkillSlot> skillTypeList = m_DicTrainingSkillSlot.Keys.ToList();

        for (ushort i = 0; i < skillTypeList.Count; i++)
        {

            CoachFriendsListItem coachFriendsListItem;
            eSkillSlot skillSlot = m_DicTrainingSkillSlot.Keys.ToList()[i];


            m_DicTrainingSkillSlot.TryGetValue(skillSlot, out coachFriendsListItem);

           

            UILabel pLabel = null;
            if (null == coachFriendsListItem.m_pData)
            {
                switch (skillSlot)
                {
                    case eSkillSlot.eSkillSlot_Training_Attack:
                        EffectGroupAtt.SetActive(false);
                        pLabel = EffectLabelAtt;
                        EffectIconAtt.gameObject.SetActive(true);
                        break;
                    case eSkillSlot.eSkillSlot_Training_Defence:
                        EffectGroupDef.SetActive(false);
                        pLabel = EffectLabelDef;
                        EffectIconDef.gameObject.SetActive(true);
                        break;
                    case eSkillSlot.eSkillSlot_Training_Physical:
                        EffectGroupPhy.SetActive(false);
                        pLabel = EffectLabelPhy;
                        EffectIconPhy.gameObject.SetActive(true);
                        break;
                    case eSkillSlot.eSkillSlot_Training_Mental:
                        EffectGroupMen.SetActive(false);
                        pLabel = EffectLabelMen;
                        EffectIconMen.gameObject.SetActive(true);
                        break;
                    case eSkillSlot.eSkillSlot_Training_GK:
                        EffectGroupGk.SetActive(false);
                        pLabel = EffectLabelGk;
                        EffectIconGk.gameObject.SetActive(true);
                        break;
                }
            }
            else
            {
                switch (skillSlot)
                {
                    case eSkillSlot.eSkillSlot_Training_Attack:
                        EffectGroupAtt.SetActive(true);
                        pLabel = EffectLabelAtt;
                        EffectIconAtt.gameObject.SetActive(false);
                        break;
                    case eSkillSlot.eSkillSlot_Training_Defence:
                        EffectGroupDef.SetActive(true);
                        pLabel = EffectLabelDef;
                        EffectIconDef.gameObject.SetActive(false);
                        break;
                    case eSkillSlot.eSkillSlot_Training_Physical:
                        EffectGroupPhy.SetActive(true);
                        pLabel = EffectLabelPhy;
                        EffectIconPhy.gameObject.SetActive(false);
                        break;
                    case eSkillSlot.eSkillSlot_Training_Mental:
                        EffectGroupMen.SetActive(true);
                        pLabel = EffectLabelMen;
                        EffectIconMen.gameObject.SetActive(false);
                        break;
                    case eSkillSlot.eSkillSlot_Training_GK:
                        EffectGroupGk.SetActive(true);
                        pLabel = EffectLabelGk;
                        EffectIconGk.gameObject.SetActive(false);
                        break;
                }


                // Finds the coach's skill for this slot, then the linked effect whose level equals
                // the skill's level. m_fParam01 is multiplied by 100, rounded to a short and shown
                // without its sign, so -0.2 becomes "20%". If no level matches, the label keeps
                // its earlier text.
                foreach (var skillData in coachFriendsListItem.m_pData.m_listSkill)
                {
                    for (int j = 0; j < skillData.m_phdSkill.m_vecSlot.Length(); j++)
                    {
                        eSkillSlot compSkillSlot = (eSkillSlot)skillData.m_phdSkill.m_vecSlot[j];

                        if (skillSlot == compSkillSlot)
                        {
                            List<IBaseData> HaveSkillEffectList = skillData.m_phdSkill.m_linkEffect.GetLinked();
                            foreach (hdEffect hdEffect in HaveSkillEffectList)
                            {
                                if (skillData.m_stSkillInfo.m_bySkillLevel == hdEffect.m_byEffectLevel)
                                {
                                    appLog.LogError(hdEffect.m_fParam01);

                                    pLabel.text = string.Format("{0}%", Mathf.Abs(System.Convert.ToInt16(hdEffect.m_fParam01 * 100)));

                                    break;
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each title reads "name / count", where count is the size of TrainingMgr's join list for that
    /// training type, for example "Attack / 3".
    /// </summary>
    private void SetTitleInfo()
    {
        TitleAtt.text = string.Format("{0} / {1}", "Attack", TrainingMgr.Instance.GetTrainingJoinList(ePlayerTrainigType.ePlayerTraining_Att).Count.ToString());
        TitleDef.text = string.Format("{0} / {1}", "Defence", TrainingMgr.Instance.GetTrainingJoinList(ePlayerTrainigType.ePlayerTraining_Def).Count.ToString());
        TitlePhy.text = string.Format("{0} / {1}", "Physic", TrainingMgr.Instance.GetTrainingJoinList(ePlayerTrainigType.ePlayerTraining_Phy).Count.ToString());
        TitleMen.text = string.Format("{0} / {1}", "Mental", TrainingMgr.Instance.GetTrainingJoinList(ePlayerTrainigType.ePlayerTraining_Men).Count.ToString());
        TitleGK.text = string.Format("{0} / {1}", "GK", TrainingMgr.Instance.GetTrainingJoinList(ePlayerTrainigType.ePlayerTraining_GK).Count.ToString());
    }
    #endregion

    #region DragDrop Friends Item
    /// <summary>
    /// Gives every current child of the friend grid a TrainingFriendDnD with the same drag group
    /// and back-reference as the slot items. Unlike slot items, these get no m_eSlotType here.
    /// </summary>
    private void SetFriendListDragDrop()
    {
        for (int i = 0; i < CoachFriendsUI.gobFriendsListGrid.transform.childCount; i++)
        {
            GameObject gobListItem = CoachFriendsUI.gobFriendsListGrid.transform.GetChild(i).gameObject;

            TrainingFriendDnD trainingFriendDnD = gobListItem.AddComponent<TrainingFriendDnD>();

            trainingFriendDnD.DragGroupObject   = DragPanel;

            trainingFriendDnD.TrainingCoachSkillScript = this;
        }
    }
    #endregion

}
