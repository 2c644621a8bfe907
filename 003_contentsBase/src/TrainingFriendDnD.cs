/*
 * Handles drag and drop for coach friend items on the training skill screen. Items whose slot type
 * is invalid act as drag sources, and items bound to a skill slot act as drop targets. A drop is
 * accepted only when the dropped friend owns a skill that fits this slot, that friend is not
 * already in any slot, and the slot's training type has players. The slot's item is then destroyed
 * and rebuilt from the basic item with a new TrainingFriendDnD for the same slot. The rebuilt item
 * is stored back in m_DicTrainingSkillSlot and the stats are refreshed.
 */
using System;
using UnityEngine;
using contentsBase;
using appMgr;
using utilCommon;

public class TrainingFriendDnD : UIDragDrop
{
	public UITrainingCoachSkill	TrainingCoachSkillScript;
	/// <summary>
	/// eSkillSlot_Invalid marks a source item in the friend list; any other value marks a slot
	/// target.
	/// </summary>
	public eSkillSlot m_eSlotType;
	public TrainingFriendDnD()
	{
		m_bUsePick = true;
	}
	
	protected override void OnDrag(Vector2 delta)
	{
		base.OnDrag(delta);
	}
	
	protected override void OnDrop(GameObject friendGO)
	{		
		base.OnDrop(friendGO);
		
		// Source items ignore drops.
		if( m_eSlotType == eSkillSlot.eSkillSlot_Invalid )
			return;
		
		CoachFriendsListItem targetItemDrop = friendGO.GetComponent<CoachFriendsListItem>();
		CoachFriendsListItem thisItem = this.GetComponent<CoachFriendsListItem>();
		if( null == targetItemDrop || null == targetItemDrop.m_pData || null == thisItem )
			return;
		
		CoachFriendsListItem slotItem;
		// Fetched before the search because the rebuilt item reuses this item's local position.
		TrainingCoachSkillScript.m_DicTrainingSkillSlot.TryGetValue(m_eSlotType, out slotItem);
				
		//스킬이 장착하고 있는 스킬인지 확인.
		foreach( appCommon.CCoachSkillData pCard in targetItemDrop.m_pData.m_listSkill )
		{
			for( int i =0; i < pCard.m_phdSkill.m_vecSlot.Length() ; i ++ )
			{
				eSkillSlot eSlot = (eSkillSlot)((int)pCard.m_phdSkill.m_vecSlot[i]);
				if( m_eSlotType == eSlot )
				{
					// Scans every filled slot so that the same friend data cannot be equipped
					// twice.
					foreach( eSkillSlot eKey in TrainingCoachSkillScript.m_DicTrainingSkillSlot.Keys )
					{
						CoachFriendsListItem usedItem;
						TrainingCoachSkillScript.m_DicTrainingSkillSlot.TryGetValue(eKey, out usedItem);
						
						if( null == usedItem )
							continue;
						
						if( usedItem.m_pData == targetItemDrop.m_pData )
						{
							appMgr.appUIMgr.Instance.AttachPopupUI(null,string.Empty, "이미 사용중입니다.", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty );
							return;
						}
					}
					
					// Slot values from eSkillSlot_Training_Attack upward map in order onto
					// training types starting at value 1. The attack slot maps to type 1 and the
					// next slot to type 2.
					ePlayerTrainigType eTrainingType =  (ePlayerTrainigType)(m_eSlotType - eSkillSlot.eSkillSlot_Training_Attack + 1);
					
					if( 0 >= TrainingMgr.Instance.m_dicTraningType[eTrainingType].Count )
					{
						appMgr.appUIMgr.Instance.AttachPopupUI(null,string.Empty, "훈련에 참가중인 선수가 없습니다.", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty );
						return;
					}
					
					appLog.LogError(eSlot);
									
					Vector3 vcLocalPos = Vector3.zero;
					vcLocalPos = slotItem.transform.localPosition;
					
					// The slot item is replaced rather than updated: a fresh copy of BasicItem is
					// created under the skill panel and placed at the saved position.
					Destroy(slotItem.gameObject);
					
					GameObject GOSub = NGUITools.AddChild(TrainingCoachSkillScript.gameObject, TrainingCoachSkillScript.BasicItem.gameObject);
					GOSub.transform.parent = TrainingCoachSkillScript.transform;
					GOSub.SetActive(true);
					slotItem = GOSub.GetComponent<CoachFriendsListItem>();
					slotItem.gobEventTarget = TrainingCoachSkillScript.gameObject;
					GOSub.transform.localPosition = vcLocalPos;
					
					appLog.LogError("pSkill.GetIndex() : " + pCard.m_phdSkill.GetIndex());
					
					ePlayerTrainigType eTrainingTypeTemp = (ePlayerTrainigType)(eSlot - eSkillSlot.eSkillSlot_Training_Attack + 1);
					
					appLog.LogError(eTrainingTypeTemp);
					
					// The rebuilt item needs its own drop handler with the same slot type so that
					// later drops on this slot still work.
					TrainingFriendDnD drag = GOSub.AddComponent<TrainingFriendDnD>();
					drag.DragGroupObject = TrainingCoachSkillScript.DragPanel;
					drag.TrainingCoachSkillScript = TrainingCoachSkillScript;
					drag.m_eSlotType = m_eSlotType;
					
					slotItem.SetData(targetItemDrop.m_pData, pCard.m_phdSkill.GetIndex(), TrainingCoachSkillScript.gameObject, eTrainingTypeTemp, 1f, 58f, 119f, -93f);
					
					TrainingCoachSkillScript.m_DicTrainingSkillSlot[m_eSlotType] = slotItem;
					
					TrainingCoachSkillScript.SetStatsInfo();
					
					break;
				}
			}
		}
	}
	
	protected override void Update()
	{
		SetPickItem();
		
		base.Update();
	}
	
	void SetPickItem()
	{
		// Only source items, whose slot is invalid, build a drag copy; slot items never start a
		// drag.
		if( m_eSlotType != eSkillSlot.eSkillSlot_Invalid  ) return;
		
		if( m_bPushed == false ) return;
		
		if( m_bPick == true && null == m_DragItem )
		{
			MakeDragItem();
		}
	}
	
	protected override void MakeDragItem()
	{
		base.MakeDragItem();
		
		// The copy's collider, click and drag components are disabled so the copy does not take
		// input itself, and it is enlarged by 1.2.
		if( null != m_DragItem.GetComponent<BoxCollider>() )
		{
			m_DragItem.GetComponent<BoxCollider>().enabled = false;
		}
		
		if( null != m_DragItem.GetComponent<PlayerClickEvent>() )
		{
			m_DragItem.GetComponent<PlayerClickEvent>().enabled = false;
		}
		
		if( null != m_DragItem.GetComponent<UIDragPanelContents>() )
		{
			m_DragItem.GetComponent<UIDragPanelContents>().enabled = false;
		}
		
		if( null != m_DragItem.GetComponent<UIDragDrop>() )
		{
			m_DragItem.GetComponent<UIDragDrop>().enabled = false;
		}
		
		m_DragItem.transform.localScale *= 1.2f;		
	}
	
	public void OnClick()
	{
	}
}
