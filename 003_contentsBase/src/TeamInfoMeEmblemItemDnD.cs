/*
 * Gives a draggable emblem list entry pick-and-drag behaviour. Each frame, while the entry is
 * pressed, Update first runs SetPickItem and then the base update. SetPickItem stops the emblem
 * list from scrolling while the entry is picked. It also builds the drag copy once per pick.
 */
using UnityEngine;
using contentsBase;


public class TeamInfoMeEmblemItemDnD : UIDragDrop
{
    public GameObject EmblemList = null;

    public TeamInfoMeEmblemItemDnD()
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

    private void SetPickItem()
    {
        if (false == m_bPushed)
            return;

        // 드래그 컨텐츠 패널의 드래그를 막아준다.
        EmblemList.GetComponent<UIDraggablePanel>().enabled = !m_bPick;

        if (m_bPick && null == m_DragItem)
        {
            MakeDragItem();
        }
    }

    /// <summary>
    /// The drag copy has its collider and drag components turned off so it does not react like a
    /// list entry. It is then enlarged by 1.2, so a scale of 1 becomes 1.2.
    /// </summary>
    protected override void MakeDragItem()
    {
        base.MakeDragItem();

        if (null != m_DragItem.GetComponent<BoxCollider>())
        {
            m_DragItem.GetComponent<BoxCollider>().enabled = false;
        }

        if (null != m_DragItem.GetComponent<UIDragPanelContents>())
        {
            m_DragItem.GetComponent<UIDragPanelContents>().enabled = false;
        }

        if (null != m_DragItem.GetComponent<UIDragDrop>())
        {
            m_DragItem.GetComponent<UIDragDrop>().enabled = false;
        }

        m_DragItem.transform.localScale *= 1.2f;
    }

    public void OnClick()
    {
    }
}
