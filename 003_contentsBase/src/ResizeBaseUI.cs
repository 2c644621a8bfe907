/*
 * Shared state and bookends for the resize components. InitResize stores a base size in
 * m_vRootWidth. A subclass's Start then sets each target axis to base * vPer + vDelta. EndResize
 * then enables the resize components on chained objects and notifies a receiver. Subclasses must
 * call InitResize before reading m_vRootWidth.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResizeBaseUI : MonoBehaviour
{
    public GameObject       gobRoot;
    public GameObject[]     arrGobTarget;
    public Vector2          vPer;
    public Vector2          vDelta;

    public List<GameObject> arrGobNextResizeObjects;

    public GameObject       gobRecvEvent;
    public string           strMethodName = string.Empty;

    protected Vector2       m_vRootWidth;



    protected virtual void InitResize()
    {
        // With no root, the base is the applied screen size. With a root, it is the root's
        // localScale x and y, not its pixel size.
        if( null == gobRoot )
        {
            m_vRootWidth = new Vector2( appConfig.GetAppliedScreen().x, appConfig.GetAppliedScreen().y );
        }
        else
        {
            m_vRootWidth = new Vector2( gobRoot.transform.localScale.x, gobRoot.transform.localScale.y );
        }
    }

    protected virtual void EndResize()
    {
        // The subclasses do their work in Start, so enabling a disabled resizer here lets its
        // Start run later, after this one has finished. arrGobNextResizeObjects must not be null.
        foreach (GameObject item in arrGobNextResizeObjects)
        {            
            foreach (ResizeBaseUI obUi in item.GetComponents<ResizeBaseUI>() )
            {
                obUi.enabled = true;
            }
        }


        // strMethodName only gates the call here; the message sent to the receiver is always
        // SetData.
        if ( null != gobRecvEvent && string.Empty != strMethodName )
        {
            gobRecvEvent.SendMessage( "SetData" );
        }

    }
}
