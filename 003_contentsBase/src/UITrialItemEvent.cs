/*
 * Tracks whether an NGUI drag happened between presses; OnDrag sets the flag and every OnPress
 * call clears it, with no other effect.
 */
using UnityEngine;

using utilCommon;
using appMgr;

public class UITrialItemEvent : MonoBehaviour
{
    public GameObject DetailAdInfoItem;

    private bool bIsDrag = false;
    private void OnPress(bool IsPress)
    {
        if (false == IsPress && false == bIsDrag)
        {
            bIsDrag = false;
            return;
        }
       

        else
        {
            bIsDrag = false;
        }
    }

    private void OnDrag(Vector2 delta)
    {
        bIsDrag = true;
    }

    private void OnDrop(GameObject go)
    {
        
    }
}
