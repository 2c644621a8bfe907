using System;
using UnityEngine;

/// <summary>
/// The U idrag drop.
/// </summary>
public class UIDragDrop : MonoBehaviour
{
    /// <summary>
    /// The drag group object.
    /// </summary>
    public GameObject DragGroupObject;

    /// <summary>
    /// The m b pushed.
    /// </summary>
    protected bool m_bPushed;

    /// <summary>
    /// The m drag item.
    /// </summary>
    protected GameObject m_DragItem;

    /// <summary>
    /// The m b drag.
    /// </summary>
    protected bool m_bDrag;

    /// <summary>
    /// The m e hor direction.
    /// </summary>
    protected UIDragDrop.E_DragDirection m_eHorDirection;

    /// <summary>
    /// The m e ver direction.
    /// </summary>
    protected UIDragDrop.E_DragDirection m_eVerDirection;

    /// <summary>
    /// The m e apply direction.
    /// </summary>
    protected UIDragDrop.E_DragDirection m_eApplyDirection;

    /// <summary>
    /// The m b use pick.
    /// </summary>
    protected bool m_bUsePick;

    /// <summary>
    /// The m b pick.
    /// </summary>
    protected bool m_bPick;

    /// <summary>
    /// The m f pick time.
    /// </summary>
    private float m_fPickTime = 0.1f;

    /// <summary>
    /// The m time_ pick.
    /// </summary>
    protected DateTime m_Time_Pick;

    /// <summary>
    /// The drop event.
    /// </summary>
    public bool DropEvent;

    /// <summary>
    /// The E_ drag direction.
    /// </summary>
    public enum E_DragDirection
    {
       /// <summary>
       /// The none.
       /// </summary>
       NONE,

       /// <summary>
       /// The up.
       /// </summary>
       UP,

       /// <summary>
       /// The down.
       /// </summary>
       DOWN,

       /// <summary>
       /// The left.
       /// </summary>
       LEFT,

       /// <summary>
       /// The right.
       /// </summary>
       RIGHT
    }
    
    /// <summary>
    /// Gets the drag item.
    /// </summary>
    /// <returns>The drag item.</returns>
    public GameObject GetDragItem()
    {
        return this.m_DragItem;
    }
    
    /// <summary>
    /// Empty Unity hook; subclasses override Update instead.
    /// </summary>
    private void Start()
    {
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    protected virtual void Update()
    {
        // A pick happens once the press has been held 0.1 s without dragging.
        if (this.m_bUsePick)
        {
            if (this.m_bDrag)
            {
                return;
            }

            if (false == this.m_bPushed)
            {
                return; 
            }

            // Local wall-clock time is used, so a clock change can make the pick fire early or
            // late.
            if (this.m_Time_Pick.AddSeconds(this.m_fPickTime).Ticks < DateTime.Now.Ticks)
            {
                this.m_bPick = true;
            }
        }
    }

    /// <summary>
    /// Raises the drag event.
    /// </summary>
    /// <param name="delta">Delta.</param>
    protected virtual void OnDrag(Vector2 delta)
    {
        this.SetDirection(delta);

        if (false == m_bDrag)
        {
            this.m_bDrag = true;
            DropEvent = true;
        }

        if (null != this.m_DragItem)
        {
            // Delta is scaled from screen pixels to UI units. Example: with a 640-pixel screen
            // height, y scales by 1 and x by 1.0.
            this.m_DragItem.transform.localPosition = new Vector3(this.m_DragItem.transform.localPosition.x + delta.x * (960.0f / Screen.height / 1.5f), this.m_DragItem.transform.localPosition.y + delta.y * (640.0f / Screen.height), 0);
        }
    }

    /// <summary>
    /// Raises the drop event.
    /// </summary>
    /// <param name="go">Go.</param>
    protected virtual void OnDrop(GameObject go)
    {
        DropEvent = false;
    }

    /// <summary>
    /// Raises the press event.
    /// </summary>
    /// <param name="IsPress">If set to <c>true</c> is press.</param>
    protected virtual void OnPress(bool IsPress)
    {
        this.m_bPushed = IsPress;
        // The first clear direction is set again for each press.
        this.m_eApplyDirection = E_DragDirection.NONE;

        if (IsPress)
        {
            DropEvent = false;
        }

        // The drag copy is destroyed on release, whether or not a drop happened.
        if (!IsPress && (bool)this.m_DragItem)
        {
            UnityEngine.Object.DestroyObject(this.m_DragItem);
        }

        this.m_bDrag = false;

        // Every press and release restarts the pick timer.
        this.SetPick();
    }

    /// <summary>
    /// Makes the drag item.
    /// </summary>
    protected virtual void MakeDragItem() 
    {
        // The clone is made from this object, including this component.
        this.m_DragItem = NGUITools.AddChild(this.DragGroupObject, this.gameObject);
        this.m_DragItem.transform.position = this.transform.position;
        this.m_DragItem.layer = this.gameObject.layer;
        this.m_DragItem.name = string.Format("m_DragItem", new object[0]);
        this.m_DragItem.SetActive(true);
        // The copy is drawn at 75% alpha so it reads as a floating copy.
        UIDefineInfo.SetAllAlpha(this.m_DragItem.transform, 0.75f);
    }

    /// <summary>
    /// Sets the direction.
    /// </summary>
    /// <param name="delta">Delta.</param>
    private void SetDirection(Vector2 delta)
    {
        // The first movement that is purely horizontal or purely vertical fixes the applied
        // direction for this press; diagonal movement leaves it NONE.
        if (this.m_eApplyDirection == E_DragDirection.NONE)
        {
            if (delta.x != 0 && delta.y == 0)
            {
                this.m_eApplyDirection = delta.x < 0.0f ? E_DragDirection.LEFT : E_DragDirection.RIGHT;
            }
            else if (delta.x == 0 && delta.y != 0)
            {
                this.m_eApplyDirection = delta.y < 0.0f ? E_DragDirection.DOWN : E_DragDirection.UP;
            }
        }

        if (delta.x != 0)
        {
            this.m_eHorDirection = delta.x < 0.0f ? E_DragDirection.LEFT : E_DragDirection.RIGHT;
        }
        else
        {
            this.m_eHorDirection = E_DragDirection.NONE;
        }

        if (delta.y != 0)
        {
            this.m_eVerDirection = delta.y < 0.0f ? E_DragDirection.DOWN : E_DragDirection.UP;
        }
        else
        {
            this.m_eVerDirection = E_DragDirection.NONE;
        }
    }

    /// <summary>
    /// Sets the pick.
    /// </summary>
    private void SetPick()
    {
        if (!this.m_bUsePick)
        {
            return;
        }

        // The pick is cleared on both press and release.
        this.m_bPick = false;
        this.m_Time_Pick = DateTime.Now;
    }

}
