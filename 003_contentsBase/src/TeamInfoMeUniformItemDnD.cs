/*
 * Gives a draggable uniform list entry pick-and-drag behaviour. Each frame, while the entry is
 * pressed, Update runs SetPickItem before the base update. SetPickItem freezes scrolling of
 * UniformList while the entry is picked and builds the drag copy once.
 */
using UnityEngine;
using contentsBase;


public class TeamInfoMeUniformItemDnD : UIDragDrop
{
    public GameObject UniformList = null;

    public TeamInfoMeUniformItemDnD()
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
        UniformList.GetComponent<UIDraggablePanel>().enabled = !m_bPick;

        if (m_bPick && null == m_DragItem)
        {
            MakeDragItem();
        }
    }

    /// <summary>
    /// Turns off the drag copy's collider and its PlayerClickEvent, UIDragPanelContents and
    /// UIDragDrop components, so the floating copy cannot be clicked or dragged as a list entry. It
    /// then scales the copy up by 1.2, so 0.5 becomes 0.6.
    /// </summary>
    protected override void MakeDragItem()
    {
        base.MakeDragItem();

        if (null != m_DragItem.GetComponent<BoxCollider>())
        {
            m_DragItem.GetComponent<BoxCollider>().enabled = false;
        }

        if (null != m_DragItem.GetComponent<PlayerClickEvent>())
        {
            m_DragItem.GetComponent<PlayerClickEvent>().enabled = false;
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
}
