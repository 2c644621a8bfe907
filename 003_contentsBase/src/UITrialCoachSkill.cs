/*
 * Trial-player variant of the coach skill panel, showing two skill slots with the percentage
 * effect of the coach placed in each, plus the advertisement selected in the trial UI with its
 * cost adjusted by the second slot's effect. Awake labels the slots and SetData fills the
 * advertisement and effect values. Clicks on a list entry or a slot update that slot, and the
 * labels are recomputed through SetEffectApply.
 */
using UnityEngine;
using System.Linq;
using utilCommon;
using appCommon;
using appMgr;
using contentsBase;

public class UITrialCoachSkill : UICoachSkillBasic
{

    public UILabel SkillEffectValue_00;
    public UILabel SkillEffectValue_01;

    /// <summary>
    /// 선택하고 있는 광고 카드
    /// </summary>
    public UISprite SelectADIcon;
    public UISprite SelectADColor;
    public UILabel SelectADTitle;
    public UILabel SelectADDescription;

    public UILabel SkillEffectStatic_00;
    public UILabel SkillEffectStatic_01;

    protected override void Awake()
    {
        m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_TrialPlayer;
        base.Awake();

        // Slots are labeled in m_DicItem's key order, the same order ToList gives in
        // CoachItemClicked and SetEffectApply, so indexes 0 and 1 match the _00 and _01 labels;
        // keys past the second get no label.
        var enumer = m_DicItem.Keys.GetEnumerator();
        int index = 0;

        while (enumer.MoveNext())
        {
            hdSkill pSkill = enumer.Current;

            switch (index++)
            {
                case 0:
                    SkillEffectStatic_00.text = pSkill.m_strSkillName;
                    break;
                case 1:
                    SkillEffectStatic_01.text = pSkill.m_strSkillName;
                    break;
            }
        }
    }

    /// <summary>
    /// 모든 스킬 아이템 생성 이후에 슬롯 부터 세팅한다
    /// </summary>
    public override void SetData()
    {
        base.SetData();
		// SelectedAdvertise first shows the full cost; SetEffectApply may then redraw it with slot
		// 1's effect.
		SelectedAdvertise();
        SetEffectApply();
    }

    protected override void FriendsListItemClicked(object obj)
    {
        appLog.LogError("FriendsListItemClicked()");
        GameObject gameObj = ( GameObject )obj;
        // Stores the clicked entry and passes its data to SetItemAdd in the base class.
        SelectFriendsListItem = gameObj.GetComponent<CoachFriendsListItem>();
        SetItemAdd(SelectFriendsListItem.m_pData);
    }

    protected override void FriendsListItemDeleteClicked()
    {
        appLog.LogError("FriendsListItemDeleteClicked()");
    }

    protected override void CoachItemClicked(object obj)
    {
        GameObject gameObj = ( GameObject )obj;
        appLog.LogError("CoachItemClicked(object obj) : " + gameObj);
        CoachFriendsListItem pCoachFriendsListItem = gameObj.GetComponent<CoachFriendsListItem>();

        // Finds the slot holding the clicked item and swaps it for a fresh copy of BasicItem at
        // the same position with no coach data, which empties the slot.
        var list = m_DicItem.Keys.ToList();

        for (ushort i = 0; i < list.Count; ++i)
        {
            hdSkill pTSkill = list[i];

            CoachFriendsListItem pFListItem;
            m_DicItem.TryGetValue(pTSkill, out pFListItem);

            if (pFListItem == pCoachFriendsListItem)
            {
                Vector3 vecLocalPosition = Vector3.zero;
                vecLocalPosition = pFListItem.transform.localPosition;
                Destroy(pFListItem.gameObject);

                GameObject newItem = NGUITools.AddChild(gameObject, BasicItem.gameObject);
                newItem.transform.parent = transform;
                newItem.SetActive(true);

                pFListItem = newItem.GetComponent<CoachFriendsListItem>();
                pFListItem.gobEventTarget = gameObject;
                newItem.transform.localPosition = vecLocalPosition;
                appLog.LogError("pSkill.GetIndex() : " + pTSkill.GetIndex());
                pFListItem.SetData(null, pTSkill.GetIndex(), null, ePlayerTrainigType.ePlayerTraining_Invalid, 1.0f, 58, 144f, -118);

                m_DicItem[pTSkill] = pFListItem;
                // With no data the slot's label becomes 0%, but SetEffectApply then skips the
                // advertisement for it, so emptying slot 1 redraws the advertisement at full cost
                // below.
                SetEffectApply();

                if (i == 1)
                    SelectedAdvertise();

                break;
            }
        }
    }

    /// <summary>
    /// For each of the first two slots, shows the effect at the coach's skill level as a
    /// percentage. A missing item or a third slot stops the loop; an empty slot shows 0% and moves
    /// on.
    /// </summary>
    protected override void SetEffectApply()
    {
        var list = m_DicItem.Keys.ToList();

        for (ushort i = 0; i < list.Count; ++i)
        {
            hdSkill pTSkill = list[i];

            CoachFriendsListItem pFListItem;
            m_DicItem.TryGetValue(pTSkill, out pFListItem);

            if (null == pFListItem)
                return;

            UILabel ApplyValue = null;

            switch (i)
            {
                case 0:
                    ApplyValue = SkillEffectValue_00;
                    break;
                case 1:
                    ApplyValue = SkillEffectValue_01;
                    break;
                default:
                    break;
            }

            if (null == ApplyValue)
                return;
            
			if (pFListItem.m_pData == null)
            {
                ApplyValue.text = "0%";
                continue;
            }

            //유저가 가지고 있는 능력치.
            foreach (CCoachSkillData pCoachSkillData in pFListItem.m_pData.m_listSkill)
            {
                if (pCoachSkillData.m_stSkillInfo.m_indexSkill == pTSkill.GetIndex())
                {
                    //이 처리는 스킬테이블의 레벨에 해당하는 이펙트 정보를 가져오는 처리.
                    var pListIBaseData = pTSkill.m_linkEffect.GetLinked();

                    foreach (hdEffect pelEffect in pListIBaseData)
                    {
                        if (pCoachSkillData.m_stSkillInfo.m_bySkillLevel == pelEffect.m_byEffectLevel)
                        {
                            appLog.LogError(pelEffect.m_fParam01);
                            // Shows the absolute value times 100 rounded by Convert.ToInt16, e.g.
                            // -0.15 gives 15%; only slot 1's value also adjusts the advertisement
                            // cost.
                            ApplyValue.text = string.Format("{0}%", Mathf.Abs(System.Convert.ToInt16(pelEffect.m_fParam01 * 100)));
                            if (i == 1)
                                SelectedAdvertise(pelEffect.m_fParam01);
                            break;
                        }
                    }

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Needs both coach data and a selected advertisement item in the trial UI, otherwise nothing
    /// changes. The cost is the ad's money times 1 plus the given value, e.g. 1000 with -0.15 gives
    /// 850, rounded to a whole number by Convert.ToInt64.
    /// </summary>
    void SelectedAdvertise(float _decreasecost = 0)
    {
        appDataCoach pCoachInfo = appDataMgr.Instance.m_pCoachData;
        if (null == pCoachInfo)
        {
            return;
        }

        if (null == pCoachInfo.m_pTrialUI.SelectAdItem)
        {
            return;
        }

        var pAdInfo = pCoachInfo.m_pTrialUI.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>();

        hdAdvertisement pAdData = pAdInfo.GetData();

        SelectADColor.color = TryoutUIRenewal_ADInfo.GetColor((byte)pAdData.GetIndex());
        SelectADIcon.spriteName = TryoutUIRenewal_ADInfo.GetADImage((byte)pAdData.GetIndex());
        Vector4 vecColor = TryoutUIRenewal_ADInfo.GetVecColor((byte)(pAdData.GetIndex() / 10));

        SelectADTitle.text = pAdData.m_stAdvertisement;
        var cost = (1 + _decreasecost) * pAdData.m_nMoney;
        SelectADDescription.text = string.Format("{0}\n\n[B2B2B2]Cost\n${1}", pAdData.m_strDesc, System.Convert.ToInt64(cost));
    }
}
