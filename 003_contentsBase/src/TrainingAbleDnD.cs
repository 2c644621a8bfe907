/*
 * Lets a player in the trainable list be picked and dragged as an enlarged copy, and opens the
 * player detail panel when the player is clicked. Each frame, Update runs SetPickItem before the
 * base update. This means the scroll lock and the drag copy are set up before the base drag
 * handling runs.
 */
using UnityEngine;

public class TrainingAbleDnD : UIDragDrop
{
	public TrainingableList AbleList;
	public TrainingAbleDnD()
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
		
		// While the item is pressed, the list's scroll panel is off whenever the item is picked,
		// so moving the pointer drags the copy instead of scrolling. The panel turns back on once
		// m_bPick clears during a press.
		AbleList.GetComponent<UIDraggablePanel>().enabled = !m_bPick;
		
		// The null check limits each pick to a single drag copy.
		if( m_bPick == true && null == m_DragItem )
		{
			MakeDragItem();
		}
	}
	
	protected override void MakeDragItem()
	{
		base.MakeDragItem();
		
		// The copy's collider, click, panel-drag and drag-drop components are switched off so that
		// the copy does not answer input itself.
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
		
		// Enlarges the copy by a fifth: a local scale of 1 becomes 1.2.
		m_DragItem.transform.localScale *= 1.2f;		
	}
	
	public void OnClick()
	{
		contentsBase.T_stPlayerInfo infoPlayer = GetComponent<CreatePlayerUI>().m_pPlayerInfo;
		
		// Without player data on this item, no panel opens and the error is only logged.
		if( infoPlayer == null)
		{
			appLog.LogError("머니예");
			return;
		}
		
		GameObject PlayerInfo = (GameObject)appMgr.appResMgr.Instance.GetResource("pnl_PlayerInfo", "Prefabs" , appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		GameObject objPlayerInfo = NGUITools.AddChild(GameObject.Find("root_UI"), PlayerInfo);
		// The detail panel is created under the root_UI object and placed at x and y 0, z -300.
		objPlayerInfo.transform.localPosition = new Vector3(0,0,-300);
		objPlayerInfo.GetComponent<CreatePlayerInfoUI>().SetData(infoPlayer, true, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
		objPlayerInfo.SetActive(true);
	}
}
