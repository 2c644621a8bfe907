/*
 * Builds and runs one tooltip instance. Awake closes any tooltip found by the shared name and then
 * takes that name, so a new tooltip replaces the old one. SetToolTipUI adds a background sized
 * from the measured label, plus the label, a sweeping light strip, an arrow, a collider and
 * clipping. It then offsets the whole tooltip by pivot. Deselecting or OnClick fades alpha to zero
 * over 0.25 s, after which OnDestoryToolTip destroys the tooltip and the highlight the caller
 * handed in. Presses are forwarded to the onSelect delegate when one is set.
 */
using UnityEngine;
using appMgr;

public partial class UIToolTipGUI : MonoBehaviour
{    
    public GameObject DestorySelectObject;
    public UIWidget.Pivot m_Pivot = UIWidget.Pivot.Top;
    public Vector3 m_vecPosition = Vector3.zero;
    public string m_strToolTipText = string.Empty;

    private GameObject eventReceiver;
    private OnSelected onSelect;
    /// <summary>
    /// Created in SetToolTipUI and stays null until then; UIToolTip moves it after clamping.
    /// </summary>
    public UISprite ArrowSprite;

    /// <summary>
    /// Width trimmed off the right side of the collider and clip area.
    /// </summary>
    const float m_confShadowBGWidth = 7f;
    /// <summary>
    /// Gap kept between the anchor and the box for side and bottom pivots.
    /// </summary>
    const float m_confArrowViewWidth = 10f;

    
    delegate void OnSelected(GameObject go);
       

    void Awake()
    {        
        // The lookup must run before the rename below, or it could find this object.
        // GameObject.Find only sees active objects, and the old tooltip is destroyed at once,
        // without a fade.
        GameObject tooltip = GameObject.Find("pfb_Tooltip");
        if (null != tooltip)
        {            
            UIToolTipGUI tooltipGUI = tooltip.GetComponent<UIToolTipGUI>();
            tooltipGUI.OnDestoryToolTip();
        }

        gameObject.name = "pfb_Tooltip";

        eventReceiver = gameObject;             
    }

    /// <summary>
    /// It returns before building anything when the text is empty, and partway through when the
    /// atlas or font is missing. The caller must set pivot and text first.
    /// </summary>
    public void SetToolTipUI(bool bUsePosition, float fMaxWidth)
    {      
        // Background Tooltip
        if (m_strToolTipText.Length <= 0)
            return;

        UIAtlas atlas = UIDefineInfo.GetUIAtlas("Common");
        if (null == atlas)
            return;

        UIAtlas.Sprite sp = atlas.GetSprite("tooltip_box02");

        UISprite spr = NGUITools.AddWidget<UISprite>(gameObject);
        // A sprite with no border (inner equals outer) is drawn Simple; otherwise it is Sliced, so
        // it stretches without warping corners.
        spr.type = (sp.inner == sp.outer) ? UISprite.Type.Simple : UISprite.Type.Sliced;
        spr.name = "sspr_BG";        
        spr.atlas = atlas;
        spr.spriteName = sp.name;
        spr.depth = 0;
        // A TopLeft pivot at the origin makes the background extend right and down, and the size
        // and pivot math below rely on that.
        spr.pivot = UIWidget.Pivot.TopLeft;
        spr.transform.localPosition = Vector3.zero;

        // Create Label
        UIFont selectFont = Resources.Load("DynamicFont/FontDefaultARIALUNI", typeof(UIFont)) as UIFont;
        if(selectFont==null)
        {
            appLog.LogWarning("selectFont == null");
            return;
        }

        UILabel descriptionLabel = NGUITools.AddWidget<UILabel>(this.gameObject);
        descriptionLabel.name = "lbl_Description";
        descriptionLabel.font = selectFont;
        descriptionLabel.pivot = UIWidget.Pivot.TopLeft;
        descriptionLabel.text = m_strToolTipText;
        descriptionLabel.transform.localScale = new Vector3(16f, 16f, 1);

        // Calc Label Size
        float fLabelX = 28f;
        // The pixel width is relativeSize times the 16 scale, plus 5 padding. If this exceeds the
        // max, lineWidth makes the label wrap and the width is measured again, e.g. 1200 against a
        // 960 max.
        float fLabelWidth = (descriptionLabel.relativeSize.x * descriptionLabel.transform.localScale.x) + 5f;
        if (fLabelWidth > fMaxWidth)
        {
            descriptionLabel.lineWidth = (int)fMaxWidth;
            fLabelWidth = (descriptionLabel.relativeSize.x * descriptionLabel.transform.localScale.x) + 5f;
        }

        // Switching to Top after measuring centres the label on the x set below.
        descriptionLabel.pivot = UIWidget.Pivot.Top;



        // Calc Size & Position
        float fBgWidth = fLabelX + fLabelWidth + 25f;
        // Width is 28 + label + 25. Height is 56 minus one line of scale plus the text height: one
        // line (relativeSize.y 1) gives 56, two give 72.
        float fBgHeight = 56f - descriptionLabel.transform.localScale.y + (descriptionLabel.relativeSize.y * descriptionLabel.transform.localScale.y);

        // The background is never narrower than the sprite's outer width.
        if (fBgWidth < sp.outer.width)
        {
            fBgWidth = sp.outer.width;
        }

        spr.transform.localScale = new Vector3(fBgWidth, fBgHeight, 1f);
        // The label is centred horizontally (less 4) and set 16 down; the z of -20 draws it in
        // front.
        descriptionLabel.transform.localPosition = new Vector3(spr.transform.localPosition.x - 4f + (fBgWidth / 2), spr.transform.localPosition.y - 16f, -20);



        // Light Effect
        sp = atlas.GetSprite("tooltip_box_light");

        UISprite lightSprite = NGUITools.AddWidget<UISprite>(this.gameObject);
        lightSprite.type = (sp.inner == sp.outer) ? UISprite.Type.Simple : UISprite.Type.Sliced;
        lightSprite.name = "spr_Light";
        lightSprite.atlas = atlas;
        lightSprite.spriteName = sp.name;
        lightSprite.pivot = UIWidget.Pivot.Top;
        lightSprite.transform.localPosition = Vector3.zero;
        lightSprite.depth = 2;
        // The light keeps its native size unless it is wider than the background, in which case it
        // becomes 75% of the background width.
        lightSprite.MakePixelPerfect();
        if(fBgWidth < lightSprite.transform.localScale.x)
        {
            lightSprite.transform.localScale =  new Vector3(fBgWidth * 0.75f, lightSprite.transform.localScale.y, lightSprite.transform.localScale.z);
        }
        lightSprite.transform.localPosition = new Vector3(fBgWidth / 2 - 3.5f, -2, 0);

        TweenPosition tp = lightSprite.gameObject.AddComponent<TweenPosition>();
        tp.duration = 1;
        tp.style = UITweener.Style.PingPong;

        // The tween ping-pongs over 1 s across half the leftover width on each side. A 200
        // background with an 80 light sweeps ±60.
        float fPosDiff = (spr.transform.localScale.x - lightSprite.transform.localScale.x) / 2f;
        tp.from = new Vector3(lightSprite.transform.localPosition.x - fPosDiff, lightSprite.transform.localPosition.y, lightSprite.transform.localPosition.z);
        tp.to = new Vector3(lightSprite.transform.localPosition.x + fPosDiff, lightSprite.transform.localPosition.y, lightSprite.transform.localPosition.z);
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "OnLightEffect";

        UISprite arrowSprite = NGUITools.AddWidget<UISprite>(this.gameObject);
        ArrowSprite = arrowSprite;
        arrowSprite.type = UISprite.Type.Simple;
        arrowSprite.atlas = atlas;
        arrowSprite.name = "spr_Arrow";
        arrowSprite.pivot = UIWidget.Pivot.TopLeft;
        Vector3 arrowCalcPos = new Vector3();
        // Sprite and position are filled through ref from the pivot and background size.
        SetStringArrowSprite(m_Pivot, fBgWidth, fBgHeight, ref arrowSprite, ref arrowCalcPos);
        arrowSprite.depth = 1;
        arrowSprite.transform.localPosition = new Vector3(arrowCalcPos.x, arrowCalcPos.y, arrowSprite.transform.localPosition.z);



        NGUITools.AddWidgetCollider(this.gameObject);


        UIPanel panel = transform.GetComponent<UIPanel>();
        BoxCollider boxCollider = transform.GetComponent<BoxCollider>();

        // The collider was fitted to all widgets. Moving the centre left by 3.5 and cutting the
        // width by 7 drops the right-hand strip from clicks and from clipping.
        boxCollider.center = new Vector3(boxCollider.center.x - m_confShadowBGWidth / 2, boxCollider.center.y, boxCollider.center.z);
        boxCollider.size = new Vector3(boxCollider.size.x - m_confShadowBGWidth, boxCollider.size.y, boxCollider.size.z);

        // The clip rectangle is the trimmed collider (centre x,y and size), so the sweeping light
        // is cut off at the box edges. The prefab must carry a UIPanel.
        panel.clipping = UIDrawCall.Clipping.AlphaClip;
        panel.clipRange = new Vector4(
                                y : boxCollider.center.y, 
                                z : boxCollider.size.x, 
                                w : boxCollider.size.y, 
                                x : boxCollider.center.x
                                );
                                
                                
        SetPivotPosition(m_Pivot, boxCollider.size.x, boxCollider.size.y);

        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onHover = this.OnItemHover;
        listener.onPress = OnItemPress;
        listener.parameter = gameObject.name;
    }

    /// <summary>
    /// Offsets are added to the current local position. Top pivots raise the box by its height,
    /// because it grows downward, and shift it 20 left. Left puts the box wholly left of the anchor
    /// plus the arrow gap, centred vertically. Right places it past the gap, and bottom pivots drop
    /// it by the gap.
    /// </summary>
    private void SetPivotPosition(UIWidget.Pivot pivot, float fBoxWidth, float fBoxHeight)
    {
        switch (pivot)
        {
            case UIWidget.Pivot.TopLeft:
            case UIWidget.Pivot.Top:
            case UIWidget.Pivot.TopRight:
                this.transform.localPosition = new Vector3(this.transform.localPosition.x - 20, this.transform.localPosition.y + fBoxHeight, this.transform.localPosition.z);
                break;

            case UIWidget.Pivot.Left:
                this.transform.localPosition = new Vector3(this.transform.localPosition.x - fBoxWidth - m_confArrowViewWidth, this.transform.localPosition.y + (fBoxHeight / 2), this.transform.localPosition.z);
                break;

            case UIWidget.Pivot.Center:
                this.transform.localPosition = new Vector3(this.transform.localPosition.x - (fBoxWidth / 2), this.transform.localPosition.y + (fBoxHeight), this.transform.localPosition.z);
                break;

            case UIWidget.Pivot.Right:
                this.transform.localPosition = new Vector3(this.transform.localPosition.x + m_confArrowViewWidth, this.transform.localPosition.y + (fBoxHeight / 2), this.transform.localPosition.z);
                break;

            case UIWidget.Pivot.BottomLeft:
            case UIWidget.Pivot.Bottom:
            case UIWidget.Pivot.BottomRight:
                this.transform.localPosition = new Vector3(this.transform.localPosition.x - 20, this.transform.localPosition.y - m_confArrowViewWidth, this.transform.localPosition.z);
                break;
        }
    }
    
    void OnSelectEvent()
    {
    }


    /// <summary>
    /// Reuses any existing TweenAlpha. Reset restarts it from 1, so repeated deselects restart the
    /// fade instead of stacking. The finish callback is found by method name.
    /// </summary>
    void OnSelect(bool isSelected)
    {
        appLog.Log("OnSelect(bool isSelected) : " + isSelected);

        if (false == isSelected)
        {
            TweenAlpha ta = this.gameObject.GetComponent<TweenAlpha>();
            if (null == ta)
            {
                ta = this.gameObject.AddComponent<TweenAlpha>();
            }

            ta.from = 1.0f;
            ta.to = 0.0f;
            ta.duration = 0.25f;
            ta.eventReceiver = gameObject;
            ta.callWhenFinished = "OnDestoryToolTip";
            ta.Reset();
            ta.enabled = true;
        }
    }

    /// <summary>
    /// The highlight object is destroyed here too, so it never outlives the tooltip.
    /// </summary>
    void OnDestoryToolTip()
    {
        if (null != DestorySelectObject)
        {
            Destroy(DestorySelectObject);
        }

        Destroy(gameObject);
    }

    /// <summary>
    /// Closing by click follows the same fade path as losing selection; UIToolTip also calls this.
    /// </summary>
    public void OnClick()
    {
        OnSelect(false);
    }

    void OnLightEffect(TweenPosition tp)
    {
        appLog.Log("핑퐁으로 바꾸자");
    }

    void OnItemHover(GameObject go, bool isOver)
    {
    }


    /// <summary>
    /// Only press-down selects; release is only logged.
    /// </summary>
    void OnItemPress(GameObject go, bool isPressed)
    {
        appLog.LogError(go.name + " " + isPressed);
        if (isPressed)
        {
            Select(go);
        }
    }

    /// <summary>
    /// Does nothing while no handler is assigned to onSelect.
    /// </summary>
    void Select(GameObject go)
    {
        if (onSelect != null)
        {
            onSelect(go);
        }
    }   
}
