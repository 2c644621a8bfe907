/*
 * Drags a player out of a training join row as an enlarged copy. While the item is picked, both
 * the row's own scroll panel and the outer training list panel are disabled. They are re-synced on
 * every change in press state, so dragging does not scroll either list.
 */
using UnityEngine;

public class TrainingJoinDnD : UIDragDrop {
		
	public appTraining.TrainingJoinListItem JoinListItem;

	public UIDraggablePanel TrainingList;

	public TrainingJoinDnD()
	{
		m_bUsePick = true;
	}
	
	protected override void OnDrag(Vector2 delta)
	{
		base.OnDrag(delta);
	}
	
	protected override void Update()
	{		
		SetPickItem();
		
		base.Update();
	}
	
	void SetPickItem()
	{
		if( m_bPushed == false ) return;
		
		JoinListItem.transform.parent.GetComponent<UIDraggablePanel>().enabled = !m_bPick;
		TrainingList.enabled = !m_bPick;
		
		// Only rows that hold a player, meaning a serial above zero, can be dragged, so ADD slots
		// stay in place.
		if( m_bPick == true && null == m_DragItem && JoinListItem.GetSerialPlayer() > 0 )
		{
			MakeDragItem();
		}
	}
	
	protected override void OnPress(bool IsPress)
	{		
		base.OnPress(IsPress);		
		
		JoinListItem.transform.parent.GetComponent<UIDraggablePanel>().enabled = !m_bPick;
		TrainingList.enabled = !m_bPick;	
	}
	
	protected override void MakeDragItem()
	{
		base.MakeDragItem();
		
		if( null != m_DragItem.GetComponent<BoxCollider>() )
		{
			m_DragItem.GetComponent<BoxCollider>().enabled = false;
		}
		
		// The player sub-object's collider is also turned off, because the check on the copy's own
		// collider does not cover it.
		m_DragItem.GetComponent<appTraining.TrainingJoinListItem>().PlayerObject.GetComponent<BoxCollider>().enabled = false;
		
		if( null != m_DragItem.GetComponent<UIDragPanelContents>() )
		{
			m_DragItem.GetComponent<UIDragPanelContents>().enabled = false;
		}
		
		if( null != m_DragItem.GetComponent<UIDragDrop>() )
		{
			m_DragItem.GetComponent<UIDragDrop>().enabled = false;
		}
		
		//드래그 할 경우 바는 사라지게 됨.
		m_DragItem.GetComponent<appTraining.TrainingJoinListItem>().barSprite.alpha = 0;
		
		m_DragItem.transform.localScale *= 1.2f;
	}
}
