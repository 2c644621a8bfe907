using UnityEngine;

/// <summary>
/// Base help page. ShowPage does nothing here; subclasses replay their items' fade-in.
/// </summary>
public class UIHelpPage : MonoBehaviour {
    /// <summary>
    /// 도움말 항목.
    /// </summary>
    public S_HelpItem[] m_arrItem;
                        
    /// <summary>
    /// 도움말 노출.
    /// </summary>
    public virtual void ShowPage()
    {
    }
}
