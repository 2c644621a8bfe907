/*
 * When clicked, opens a tooltip prefab under the root UI, places it against this object by pivot,
 * and lets UIToolTipGUI build its visuals. It can also lay a tinted highlight sprite over this
 * object. It then shifts the tooltip sideways to keep it on screen, moving the arrow the opposite
 * way. Awake caches this object's scaled collider size, which the offset math in
 * GetToolTipLocalPosition reads. Losing selection closes the most recent tooltip through its
 * OnClick.
 */
using UnityEngine;

using appMgr;
using utilCommon;

public class UIToolTip : MonoBehaviour
{
    public UIWidget.Pivot m_Pivot = UIWidget.Pivot.Top;
    public Vector3 m_vecPosition = Vector3.zero;

    public string m_strToolTipText = "Enter ToolTip Text!!";

    public bool m_bShowObjectBG = true;

    public bool m_bUsePosition = false;
    public bool m_bUseZPosition = false;
    public float m_fZPosition = 0;
    public float m_fMaxwidth = 0;

    private BoxCollider m_boxCol;
    private float fTargetWidth;
    private float fTargetHeight;
    private GameObject selectGO;
    private UIToolTipGUI TooltipUI;


    /// <summary>
    /// A BoxCollider is needed both to receive NGUI events and to supply the size; one is added if
    /// absent. Target size is collider size times local scale, e.g. 100×40 at scale 2×1 gives
    /// 200×40. It is cached once here, so later scale or collider changes are not picked up.
    /// </summary>
    void Awake()
    {
        m_boxCol = GetComponent<BoxCollider>();
        if (null == m_boxCol)
        {
            m_boxCol = NGUITools.AddWidgetCollider(gameObject);
        }

        // A max width of 0 means "not set" and falls back to the virtual screen width; it caps the
        // label width before wrapping.
        if (m_fMaxwidth == 0)
            m_fMaxwidth = appConfig.GetVirtualScreen().x;
       
        fTargetWidth    = m_boxCol.size.x * gameObject.transform.localScale.x;
        fTargetHeight   = m_boxCol.size.y * gameObject.transform.localScale.y;        
    }

    /// <summary>
    /// Only the last tooltip opened by this component is tracked, and deselecting starts its
    /// fade-out.
    /// </summary>
    void OnSelect(bool isSelected)
    {
        if(false == isSelected && null != TooltipUI)
        {
            TooltipUI.OnClick();
        }
    }

    /// <summary>
    /// The tooltip option check applies only outside the develop version; in that build tooltips
    /// always open.
    /// </summary>
    void OnClick()
    {
        if (false == utilSingleTon<appDataMgr>.Instance.m_bDevelopVersion)
        {
            if (false == utilSingleTon<appDataMgr>.Instance.m_stOption.bOption_ToolTip)
            {
                appLog.LogWarning("appDataMgr.Instance.m_stOption.bOption_ToolTip OFF");
                return;
            }           
        }

        GameObject rootUI = utilSingleTon<appUIMgr>.Instance.m_goRootUI;
        if (null == rootUI)
            return;

        GameObject prefab_Tooltip = (GameObject)Resources.Load("prefabs/pfb_ToolTip");        
        
        // Instantiating runs UIToolTipGUI.Awake, which destroys any tooltip already named
        // pfb_Tooltip, so at most one stays open.
        GameObject toolTip = NGUITools.AddChild(rootUI, prefab_Tooltip);
        UIToolTipGUI toolTipUI = toolTip.GetComponent<UIToolTipGUI>();
        TooltipUI = toolTipUI;

        toolTipUI.m_Pivot = m_Pivot;
        toolTipUI.m_strToolTipText = m_strToolTipText;
        // Fixed mode: the configured vector becomes the tooltip's local position, and the
        // tooltip's own offset field is zeroed.
        if(m_bUsePosition)
        {
            toolTipUI.transform.localPosition = m_vecPosition;
            toolTipUI.m_vecPosition = Vector3.zero;
        }
        else
        {
            // Anchored mode: start at this object's world position, then apply the pivot offset.
            // With a Center widget 200×40 and pivot Top, the offset is (0,-20), so the tooltip
            // moves 20 up to the widget's top-centre.
            toolTipUI.transform.position = this.gameObject.transform.position;
            Vector3 diff = GetToolTipLocalPosition(m_Pivot);
            toolTipUI.transform.localPosition = new Vector3(toolTipUI.transform.localPosition.x - diff.x, toolTipUI.transform.localPosition.y - diff.y, toolTipUI.transform.localPosition.z);            
        }
        // The Z override runs after both branches, so it wins over whatever Z either branch
        // produced.
        if (m_bUseZPosition)
        {
            toolTipUI.transform.localPosition = new Vector3(toolTipUI.transform.localPosition.x, toolTipUI.transform.localPosition.y, m_fZPosition);         
        }
        // This must come after positioning, because SetToolTipUI shifts the tooltip relative to
        // its current local position.
        toolTipUI.SetToolTipUI(m_bUsePosition, m_fMaxwidth);
        if (true == m_bShowObjectBG)
        {
            UIAtlas atlas = UIDefineInfo.GetUIAtlas("Common");

            // A missing atlas returns here, which also skips the screen clamping below.
            if (null == atlas)
                return;

            // Only one highlight per component is kept; a previous one is destroyed before a new
            // one is made.
            if (null != selectGO)
                Destroy(selectGO);
            selectGO = new GameObject("obj_Select");
            selectGO.name = "obj_SelectBG";
            selectGO.layer = this.gameObject.layer;
            GameObject sp_select = NGUITools.AddChild(selectGO);
            sp_select.name = "sspr_SelectBG";
            UISprite spr = sp_select.AddComponent<UISprite>();

            spr.atlas = atlas;
            spr.type = UISprite.Type.Sliced;
            spr.spriteName = "simple_color";

            // 강제로 Pivot을 바꿔서 위치를 잡아야 하는 버튼들이 많음.. text까지 바꾸면 다른곳 다 안맞음..
            UIWidget widget = transform.GetComponent<UIWidget>();
            if(widget)
            {
                // Using the widget's pivot makes the highlight rectangle grow from the same corner
                // or edge as the widget itself.
                spr.pivot = widget.pivot;
            }

            spr.color = UIDefineInfo.GetUIColor(255f, 211f, 15f, 25.5f);
            
            spr.transform.localScale = new Vector3(fTargetWidth, fTargetHeight);
            selectGO.transform.parent = transform;
            selectGO.transform.localPosition = Vector3.zero;
            selectGO.transform.localScale = Vector3.one;
            // Dividing out this object's scale cancels it for the child. At scale 2 the holder
            // gets 0.5, so a 200-wide sprite spans 200 in the parent's space.
            selectGO.transform.localScale = new Vector3(selectGO.transform.localScale.x / gameObject.transform.localScale.x, selectGO.transform.localScale.y / gameObject.transform.localScale.y, selectGO.transform.localScale.z);

            // Ownership passes to the tooltip, which destroys the highlight when it closes.
            toolTipUI.DestorySelectObject = selectGO;
        }

        BoxCollider boxCol = toolTip.GetComponent<BoxCollider>();
        // Right edge overflow check. A 300-wide tooltip at x 900 on a 1024 screen overflows by
        // 176. It moves left 176, and the arrow moves right 176 so it still points at the same
        // spot.
        float fTargetX = boxCol.size.x + toolTip.transform.localPosition.x;
        float fScreenX = appConfig.GetAppliedScreen().x;
        if (fTargetX > fScreenX)
        {
            float fGapValue = fTargetX - fScreenX;
            toolTip.transform.localPosition = new Vector3(toolTip.transform.localPosition.x - fGapValue, toolTip.transform.localPosition.y, toolTip.transform.localPosition.z);
            toolTipUI.ArrowSprite.transform.localPosition = new Vector3(toolTipUI.ArrowSprite.transform.localPosition.x + fGapValue, toolTipUI.ArrowSprite.transform.localPosition.y, toolTipUI.ArrowSprite.transform.localPosition.z);            
        }

        // Left edge clamp: at x = -30 the tooltip moves to 0 and the arrow shifts by -30 to stay
        // on target.
        if (toolTip.transform.localPosition.x < 0f)
        {
            float fGapValue = toolTip.transform.localPosition.x;
            toolTip.transform.localPosition = new Vector3(toolTip.transform.localPosition.x - fGapValue, toolTip.transform.localPosition.y, toolTip.transform.localPosition.z);
            toolTipUI.ArrowSprite.transform.localPosition = new Vector3(toolTipUI.ArrowSprite.transform.localPosition.x + fGapValue, toolTipUI.ArrowSprite.transform.localPosition.y, toolTipUI.ArrowSprite.transform.localPosition.z);                        
        }        
    }

    /// <summary>
    /// The first switch gives the distance from the widget's top-left corner to its pivot, with y
    /// measured downward. The second subtracts the same distance for the requested pivot. The
    /// result is the offset from this object's origin to the requested anchor. Y is negated because
    /// NGUI's y axis points up. With no UIWidget the first step stays 0, as for a TopLeft origin.
    /// </summary>
    Vector3 GetToolTipLocalPosition(UIWidget.Pivot pivot)
    {
        appLog.Log(fTargetWidth + " " + fTargetHeight);
   
        float fX = 0;
        float fY = 0;

        UIWidget widget = transform.GetComponent<UIWidget>();
        if (null != widget)
        {
            switch (widget.pivot)
            {
                case UIWidget.Pivot.TopLeft:        fX = 0;                     fY = 0;                         break;
                case UIWidget.Pivot.Top:            fX = fTargetWidth / 2;      fY = 0;                         break;
                case UIWidget.Pivot.TopRight:       fX = fTargetWidth;          fY = 0;                         break;
                case UIWidget.Pivot.Left:           fX = 0;                     fY = fTargetHeight / 2;         break;
                case UIWidget.Pivot.Center:         fX = fTargetWidth / 2;      fY = fTargetHeight / 2;         break;
                case UIWidget.Pivot.Right:          fX = fTargetWidth;          fY = fTargetHeight / 2;         break;
                case UIWidget.Pivot.BottomLeft:     fX = 0;                     fY = fTargetHeight;             break;
                case UIWidget.Pivot.Bottom:         fX = fTargetWidth / 2;      fY = fTargetHeight;             break;
                case UIWidget.Pivot.BottomRight:    fX = fTargetWidth;          fY = fTargetHeight;             break;
            }
        }

        switch(pivot)
        {
            case UIWidget.Pivot.TopLeft:        break;
            case UIWidget.Pivot.Top:            fX -= fTargetWidth / 2;     break;
            case UIWidget.Pivot.TopRight:       fX -= fTargetWidth;         break;
            case UIWidget.Pivot.Left:           fY -= fTargetHeight / 2;    break;
            case UIWidget.Pivot.Center:         fX -= fTargetWidth / 2; fY -= fTargetHeight / 2;    break;
            case UIWidget.Pivot.Right:          fX -= fTargetWidth; fY -= fTargetHeight / 2;        break;
            case UIWidget.Pivot.BottomLeft:     fY -= fTargetHeight;        break;
            case UIWidget.Pivot.Bottom:         fX -= fTargetWidth / 2;     fY -= fTargetHeight;    break;
            case UIWidget.Pivot.BottomRight:    fX -= fTargetWidth;         fY -= fTargetHeight;    break;
        }
        appLog.Log("Last Position : " + fX + " " + (-fY));
        return new Vector3(fX , -fY);
    }
}
