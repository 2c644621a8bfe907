/*
 * Records the first child's local position and scale when the object starts, so the object needs
 * at least one child.
 */
using UnityEngine;

public class UIScrollEvent : MonoBehaviour
{
    
    private Vector3 m_vSelectPosition;
    private Vector3 m_vSelectScale;
    
    // default override method.
    
    void Start()
    {
        m_vSelectPosition = gameObject.transform.GetChild(0).localPosition;
        m_vSelectScale = gameObject.transform.GetChild(0).localScale;
    }
}
