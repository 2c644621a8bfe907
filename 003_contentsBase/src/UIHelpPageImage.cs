/*
 * Holds the image help items of one page and replays their fade-ins when shown; constructing a
 * page resets the shared item counter, so numbering and delays start again from 1.
 */
using UnityEngine;

public class S_HelpItem
{
}

public class UIHelpPageImage : UIHelpPage {
    /// <summary>
    /// 페이지당 도움말 항목.
    /// </summary>
    public S_HelpImageItem[] m_arrItem;
    
    public UIHelpPageImage()
    {
        S_HelpImageItem.sta_iItemCount = 0;
    }

    /// <summary>
    /// 도움말 노출.
    /// </summary>
    public override void ShowPage()
    {
        // Items never built, or lacking the tween, are skipped.
        foreach(S_HelpImageItem item in m_arrItem)
        {
            GameObject goItem = item.GetItem();
            if(null == goItem)
            {
                continue;
            }
            TweenAlphaEx tween = goItem.GetComponent<TweenAlphaEx>();
            if(null == tween)
            {
                continue;
            }
            tween.Reset();
            tween.Play(true);
        }
    }
};
