/*
 * Subclasses UIEffect to hold four background, bar and tip UI references; its SetEffect override
 * is empty, so applying it changes nothing.
 */
using UnityEngine;

public class UIEffectLoadingLoad : UIEffect
{
    public GameObject gobBGTopSprite;

    public UISprite BGBottomSprite;

    public UIPanel LoadingBarPanel;

    public UIPanel TipPanel;

    protected override void SetEffect()
    {
    }
}
