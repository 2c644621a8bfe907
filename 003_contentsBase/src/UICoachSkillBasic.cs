using UnityEngine;
using System.Collections.Generic;
using dataCommon;
using utilCommon;
using appCommon;
using contentsBase;

/// <summary>
/// Base of the coach-skill panels of scout, trial and training: one slot per manager skill of the
/// panel's group (m_eLoadingGroup, set by the derived panel before base.Awake), laid out from the
/// slot template (BasicItem), and the list of coaches (CoachFriendsUI). Tapping a coach puts him in
/// the slots of his skills (SetItemAdd); tapping a filled slot empties it (CoachItemClicked).
/// After any change the derived panel shows the effect of the coaches in place (SetEffectApply).
/// </summary>
public class UICoachSkillBasic : MonoBehaviour
{
	public CoachFriendsListItem							BasicItem				= null;
	public CoachFriends									CoachFriendsUI			= null;

	public Vector3										m_vSlotStart			= new Vector3(21.0f, -133.0f, 0.0f);
	public float										m_fSlotSpace			= 188.0f;

	public Dictionary<hdSkill, CoachFriendsListItem>	m_DicItem				= new Dictionary<hdSkill, CoachFriendsListItem>();

	protected eSkillLoadingGroup						m_eLoadingGroup			= eSkillLoadingGroup.eSkillLoadingGroup_Invalid;
	protected CoachFriendsListItem						SelectFriendsListItem	= null;

	protected virtual void Awake()
	{
		m_DicItem.Clear();
		if (null == BasicItem)
			return;

		BasicItem.gameObject.SetActive(false);

		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Skill);
		if (null == link)
			return;

		int nSlot = 0;
		foreach (IBaseData data in link.GetLinked())
		{
			hdSkill pSkill = data as hdSkill;
			if (null == pSkill || pSkill.m_eLoadingGroup != (ushort)m_eLoadingGroup)
				continue;

			m_DicItem[pSkill] = MakeSlot(pSkill, new Vector3(m_vSlotStart.x + m_fSlotSpace * nSlot, m_vSlotStart.y, m_vSlotStart.z));
			++nSlot;
		}
	}

	/// <summary>
	/// 빈 슬롯 하나.
	/// </summary>
	protected CoachFriendsListItem MakeSlot(hdSkill pSkill, Vector3 vPosition)
	{
		GameObject gobItem = NGUITools.AddChild(gameObject, BasicItem.gameObject);
		gobItem.SetActive(true);
		gobItem.transform.localPosition = vPosition;

		CoachFriendsListItem comItem = gobItem.GetComponent<CoachFriendsListItem>();
		comItem.gobEventTarget = gameObject;
		comItem.strItemClicked = "CoachItemClicked";
		comItem.SetData(null, pSkill.GetIndex(), null);
		return comItem;
	}

	/// <summary>
	/// 코치 목록과 효과 표시.
	/// </summary>
	public virtual void SetData()
	{
		if (null != CoachFriendsUI)
			CoachFriendsUI.SetData(gameObject);

		SetEffectApply();
	}

	protected virtual void FriendsListItemClicked(object obj)
	{
		GameObject gobItem = obj as GameObject;
		if (null == gobItem)
			return;

		SelectFriendsListItem = gobItem.GetComponent<CoachFriendsListItem>();
		if (null != SelectFriendsListItem)
			SetItemAdd(SelectFriendsListItem.m_pData);
	}

	protected virtual void FriendsListItemDeleteClicked()
	{
		SelectFriendsListItem = null;
	}

	/// <summary>
	/// 채워진 슬롯을 비운다.
	/// </summary>
	protected virtual void CoachItemClicked(object obj)
	{
		GameObject gobItem = obj as GameObject;
		if (null == gobItem)
			return;

		CoachFriendsListItem comClicked = gobItem.GetComponent<CoachFriendsListItem>();
		foreach (KeyValuePair<hdSkill, CoachFriendsListItem> kv in m_DicItem)
		{
			if (kv.Value != comClicked)
				continue;

			kv.Value.m_pData = null;
			kv.Value.SetData(null, kv.Key.GetIndex(), null);
			break;
		}
		SetEffectApply();
	}

	/// <summary>
	/// 코치를 그 코치의 스킬 슬롯에 넣는다.
	/// </summary>
	protected virtual void SetItemAdd(CCoachFriend pData)
	{
		if (null == pData)
			return;

		foreach (CCoachSkillData pSkillData in pData.m_listSkill)
		{
			if (null == pSkillData || null == pSkillData.m_stSkillInfo)
				continue;

			foreach (KeyValuePair<hdSkill, CoachFriendsListItem> kv in m_DicItem)
			{
				if (kv.Key.GetIndex() != pSkillData.m_stSkillInfo.m_indexSkill)
					continue;

				kv.Value.SetData(pData, kv.Key.GetIndex(), gameObject);
				kv.Value.strItemClicked = "CoachItemClicked";
			}
		}
		SetEffectApply();
	}

	/// <summary>
	/// 슬롯의 코치가 주는 효과 표시.
	/// </summary>
	protected virtual void SetEffectApply()
	{
	}
}
