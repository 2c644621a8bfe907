/*
 * Replays the fade-in of each text item when the page is shown; every item must have a built
 * object carrying its tween.
 */
using UnityEngine;

public class UIHelpPageText : UIHelpPage {
    /// <summary>
    /// 페이지당 도움말 항목.
    /// </summary>
    public S_HelpTextItem[] m_arrItem;

    /// <summary>
    /// 도움말 노출.
    /// </summary>
    public override void ShowPage()
    {
        foreach(S_HelpTextItem item in m_arrItem)
        {
            GameObject goItem = item.GetItem();
            TweenAlphaEx tween = goItem.GetComponent<TweenAlphaEx>();
            tween.Reset();
            tween.Play(true);
        }
    }
};
