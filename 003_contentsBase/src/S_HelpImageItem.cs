/*
 * Builds one tutorial callout on an NGUI layer. It copies a named scene object into a new panel
 * under the given group, frames the copy with a box sprite, and adds an arrow, a localized label
 * and a star beside the label. The constructor stores every setting and then calls MakeItem, which
 * runs MakeBG, SetArrowDefaultPositon, MakeArrow (through SetArrow), MakeText and MakeStar in that
 * order, each placing its widget from positions worked out by an earlier step. The static
 * sta_iItemCount is shared by all instances: it numbers each panel, stacks it along z and staggers
 * its fade-in, and UIHelpPageImage resets it to zero.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each instance owns one panel object, reachable through GetItem or ITEM, and it stays null when
/// the named target is not found.
/// </summary>
public class S_HelpImageItem : S_HelpItem
{
    //============================================================================
    //#1 지시 대상
    // 타입 : GameObject / 위치대상의 이름을 통하거나 혹은 멀리있는 위치를 참조를 얻기 위해서.
    // UICamera.lastHit.collider.gameObject.name
    public string m_strTargetName;
    //#2 지시 위치
    // 좌상단(0~100 / 0~100) float형으로.
    public Vector3 m_vecArrowPosition;
    //#3 지시 설명
    // 언어키 문자.
    public string m_strKeyString;
    //#4 지시 방향
    // NGUI UIWidget.Pivot
    private UIWidget.Pivot m_arrowDirection;
    //#0
    static public int sta_iItemCount = 0;
    //#9
    private GameObject m_ItemGroup;
    //#10
    private bool m_bTight;
    //#11
    private eTextPivot m_eTextPivot;
    //#12
    private UISprite m_sprOriginalYellowLineBG;
    //#13
    private GameObject m_pDirectHelpObj;

    //#14
    // 설명할 때 글자영역 크기
    private int m_nDescriptionWidth;

    //#15
    // 영수증 정보로 만들어질 때, 혹은 따로 셋업 된 것이 있을 경우.
    private bool m_flagAlreadyText;

    //#16
    // 화살표 추가 위치.
    private Vector3 m_vArrowPos;

    //#17
    // Box 종류
    private eBoxType m_eBoxType;

    /// <summary>
    /// Root panel of this callout, created in MakeItem; every sprite and label of the callout is
    /// added beneath it, and the copied target is its first child.
    /// </summary>
    private GameObject ItemObject;
	
    /// <summary>
    /// Set by MakeText and read by AddText; while it is null AddText does nothing.
    /// </summary>
    public UILabel m_lblDescription;

    // 생성자1
    public S_HelpImageItem ( string strTargetName,
                  Vector3 vecArrowPosition,
                  string  strKeyString,
                  UIWidget.Pivot arrowDirection,
                  GameObject ItemGroup,
                  bool bTight = true,
                  eTextPivot textPivot = eTextPivot.None,
                  float fTextPosZ = 0,
                  float fObjPosZ = 0,
                  GameObject pDirectHelpObj = null,
                  int nLabelWidth = 0,
                  Vector3 vArrowPos = default(Vector3),
                  eBoxType boxtype = eBoxType.Type_1 )
    {
        m_strTargetName = strTargetName;
        m_vecArrowPosition = vecArrowPosition;
        m_strKeyString = strKeyString;
        m_arrowDirection = arrowDirection;
        m_ItemGroup = ItemGroup;
        m_bTight = bTight;

        // None makes the text pivot follow the arrow direction; the cast is by underlying integer,
        // so it depends on eTextPivot listing positions in the same order as UIWidget.Pivot.
        if( eTextPivot.None == textPivot )
        {
            m_eTextPivot = (eTextPivot)arrowDirection;
        }
        else
        {
            m_eTextPivot = textPivot;
        }
        m_pDirectHelpObj = pDirectHelpObj;
        m_nDescriptionWidth = nLabelWidth;
        m_vArrowPos = vArrowPos;
        m_eBoxType = boxtype;

        // Runs last because MakeItem and its helpers read the fields assigned above.
        MakeItem(fTextPosZ, fObjPosZ);
    }

    public GameObject GetItem()
    {
        return ItemObject;
    }

    public GameObject ITEM
    {
        set { ItemObject = value; }
        get{ return ItemObject; }
    }

    /// <summary>
    /// Multiplies a scale component by component with the scale of go's parent, e.g. (1,1,1) under
    /// a parent of (2,0.5,1) gives (2,0.5,1).
    /// </summary>
    Vector3 GetParentScale(GameObject go, Vector3 vecChildSacle)
    {
        return new Vector3(go.transform.parent.localScale.x * vecChildSacle.x,
                           go.transform.parent.localScale.y * vecChildSacle.y,
                           go.transform.parent.localScale.z * vecChildSacle.z);
    }
   /// <summary>
   /// Walks up from go and folds parent scales into vecScale, so a copy placed directly under the
   /// new panel can keep the original's on-screen size. A parent's scale is applied only when the
   /// current object has no UIWidget, and the walk stops at an object with no parent or whose
   /// parent is named root_UI, whose scale is left out.
   /// </summary>
   void GetTotalParentScale(GameObject go, ref Vector3 vecScale)
   {
       if (null == go || null == go.transform.parent)
       {
           return;
       }

       if (go.transform.parent.name == "root_UI")
       {
           appLog.Log(go.transform.parent.name + " - 왔네염");
            return;
       }

       UIWidget widget = go.GetComponent<UIWidget>();
       if (null == widget)
       {
           vecScale = GetParentScale(go, vecScale);
       }
       // The recursion goes on whatever the widget check gave, so only the two stop conditions end
       // the walk.
       GetTotalParentScale(go.transform.parent.gameObject, ref vecScale);

   }


/*
1. 기존 만들어진 것(이미지 그룹을 복제)
-이미지를 복제할때 위치는 기존 벤더 UI에 따라서 다를 수 있다.
2. 노란 선 배경
3. 화살표
4. 텍스트
*/
    void MakeItem(float fTextPosZ, float fObjPosZ)
    {
        // A non-null name that matches no object ends the build with ItemObject still null, so
        // GetItem returns null and UIHelpPageImage skips this item.
        GameObject goTarget = GameObject.Find(m_strTargetName);
        if(null == goTarget)
        {
            if(null != m_strTargetName)
            {        
                return;
            }
        }

        ItemObject = NGUITools.AddChild(m_ItemGroup);
        ItemObject.AddComponent<UIPanel>();
        // The counter is pre-incremented, so the first item is pnl_Item_01; the third gets z = -3
        // * 5 = -15, so each later panel sits 5 units further along negative z and waits 0.25 s
        // longer in AttachAnimation.
        ItemObject.name = string.Format("pnl_Item_{0:D2}", ++sta_iItemCount);
        ItemObject.transform.localPosition = new Vector3(0.0f, 0.0f, -sta_iItemCount * 5.0f);

        m_sprOriginalYellowLineBG = null;
        Vector3 v3FixPos = Vector3.zero;
        // Without a target object no copy, box or arrow is made, and the label is placed from a
        // zero v3FixPos.
        if(null != goTarget)
        {
            Vector3 vGoScale = goTarget.transform.localScale;
            // Starts from the target's own scale and multiplies in the ancestor scales up to
            // root_UI.
            GetTotalParentScale(goTarget, ref vGoScale);

            // Instantiates a copy of the target under the panel; as the panel's first child it is
            // what MakeBG frames.
            GameObject goTargetClone = NGUITools.AddChild(ItemObject, goTarget);
            goTargetClone.transform.localScale = vGoScale;
            // World position is matched first, then the local z is replaced by the original's
            // local z plus fObjPosZ while the matched local x and y are kept.
            goTargetClone.transform.position = goTarget.transform.position;
            goTargetClone.transform.localPosition = new Vector3(goTargetClone.transform.localPosition.x, goTargetClone.transform.localPosition.y, goTarget.transform.localPosition.z + fObjPosZ);
            

            // Colliders are gathered before MakeBG so the copy's own BoxCollider can give the box
            // its bounds, and they are destroyed only afterwards.
            BoxCollider[] arrColliderTarget = goTargetClone.GetComponentsInChildren<BoxCollider>();
            BoxCollider targetCollider = goTargetClone.GetComponent<BoxCollider>();

            m_sprOriginalYellowLineBG = MakeBG(goTargetClone.transform.localScale, m_bTight, targetCollider);
            if(m_sprOriginalYellowLineBG != null)
            {
                v3FixPos = SetArrowDefaultPositon(m_sprOriginalYellowLineBG.transform.localScale, m_arrowDirection);
                // The edge offset is shifted by the box's local x and y and takes the box's z;
                // e.g. a 112x52 box at (10,20,0) with TopLeft gives (10,-6,0).
                v3FixPos = new Vector3(v3FixPos.x + m_sprOriginalYellowLineBG.transform.localPosition.x, v3FixPos.y + m_sprOriginalYellowLineBG.transform.localPosition.y, m_sprOriginalYellowLineBG.transform.localPosition.z);
            }

            // The copy keeps no BoxCollider anywhere in its hierarchy, so it cannot take NGUI
            // touch events.
            for(int i = 0 ; i < arrColliderTarget.Length ; i++)
            {
                GameObject.Destroy(arrColliderTarget[i]);
            }

            // AutoRelocator components are stripped from every level of the copy as well.
            AutoRelocator[] arrAutoRelocatorTarget = goTargetClone.GetComponentsInChildren<AutoRelocator>();
            for(int i = 0 ; i < arrAutoRelocatorTarget.Length ; i++)
            {
                GameObject.Destroy(arrAutoRelocatorTarget[i]);
            }

            // Arrow and text are skipped when a help object was passed in or text was already set
            // up.
            if( m_pDirectHelpObj == null && !m_flagAlreadyText )
                MakeArrow(m_bTight, m_arrowDirection, v3FixPos);

        }

        if( m_pDirectHelpObj == null && !m_flagAlreadyText )
        {
            UILabel lblDescription = MakeText(m_bTight, m_arrowDirection, v3FixPos, fTextPosZ);
            m_lblDescription = lblDescription;
            // lineWidth is set before MakeStar so the label size it measures already uses this
            // width; the pivot is overwritten only afterwards, so the star was placed from the
            // pivot MakeText chose.
            m_lblDescription.lineWidth = m_nDescriptionWidth;
            MakeStar(m_bTight, m_arrowDirection, lblDescription);
            lblDescription.pivot = (UIWidget.Pivot)m_eTextPivot;
        }

        // Runs even when no target was copied, so every built panel starts transparent and fades
        // in.
        AttachAnimation(ItemObject);
    }

    /// <summary>
    /// Returns the frame sprite: with no help object it builds one sized to the copied target,
    /// otherwise it returns the first UISprite under m_pDirectHelpObj, which may be null. The size
    /// comes from the target's BoxCollider when one is passed, else from its widget bounds.
    /// </summary>
    UISprite MakeBG (Vector3 veTargetScale, bool bTight, BoxCollider boxCol = null )
    {
        if( m_pDirectHelpObj == null )
        {
            // The copied target must already be the panel's first child; with no children there is
            // nothing to frame.
            if(0 >= ItemObject.transform.childCount)
            {
                return null;
            }

            GameObject goItem = ItemObject.transform.GetChild(0).gameObject;
            int depth = NGUITools.CalculateNextDepth(goItem);

            Bounds bodyBox;
            {
                bodyBox = new Bounds();
                if (null != boxCol)
                {
                    bodyBox.center = boxCol.center;
                    bodyBox.size = boxCol.size;
                }
                else
                {
                    bodyBox = NGUIMath.CalculateRelativeWidgetBounds(goItem.transform);
                }
            }

            UIAtlas uiAtlasCommon = UIDefineInfo.GetUIAtlas("Common");
            if(null == uiAtlasCommon)
            {
                return null;
            }

            UISprite sprBG = NGUITools.AddWidget<UISprite>(ItemObject);
            appLog.LogError("m_eBoxType : " + m_eBoxType);
            UIAtlas.Sprite tutorialBox;
            switch (m_eBoxType)
            {
                case eBoxType.Type_1:
                    tutorialBox = uiAtlasCommon.GetSprite("tutorial_box");
                    break;

                case eBoxType.Type_2:
                    tutorialBox = uiAtlasCommon.GetSprite("tutorial_box02");
                    // Type_2 also pulses the frame: the added TweenAlpha ping-pongs its alpha
                    // between 1 and 0.
                    sprBG.gameObject.AddComponent<TweenAlpha>();
                    sprBG.gameObject.GetComponent<TweenAlpha>().from = 1f;
                    sprBG.gameObject.GetComponent<TweenAlpha>().to = 0f;
                    sprBG.gameObject.GetComponent<TweenAlpha>().style = UITweener.Style.PingPong;                    
                    break;
                default:
                    tutorialBox = uiAtlasCommon.GetSprite("tutorial_box");
                    break;
            }

            // A sprite whose inner rectangle equals its outer one has no border and is drawn
            // Simple; otherwise Sliced keeps the corners unstretched when the box is scaled.
            sprBG.type = (tutorialBox.inner == tutorialBox.outer) ? UISprite.Type.Simple : UISprite.Type.Sliced;

            sprBG.name = "sspr_BG";
            sprBG.atlas = uiAtlasCommon;
            sprBG.spriteName = tutorialBox.name;
            sprBG.depth = 100;
            // Only x and y of this position carry over, because the next assignment sets z to 0
            // and drops the depth-based offset.
            sprBG.transform.localPosition = bodyBox.center + (Vector3.back * (depth * 0.25f));

            float fOffsetScale = 0f;
            if( !bTight )
            {
                fOffsetScale = 10f;
            }
            // Box size is the bounds size times the copy's scale plus a 12-unit margin, 10 more
            // when not tight; a 100x40 collider at scale 1 gives 112x52 tight or 122x62 loose.
            sprBG.transform.localScale = new Vector3((goItem.transform.localScale.x * bodyBox.size.x) + 12f + fOffsetScale, (goItem.transform.localScale.y * bodyBox.size.y) + 12f + fOffsetScale, 1f);
            // When the target scale is below 1 the box moves left by (1 - scale.x) times half its
            // width and up by (1 - scale.y) times half its height; at scale 1 there is no shift.
            sprBG.transform.localPosition = new Vector3(sprBG.transform.localPosition.x + goItem.transform.localPosition.x - ((1f - veTargetScale.x) * sprBG.transform.localScale.x / 2f),
                                                        sprBG.transform.localPosition.y + goItem.transform.localPosition.y + ((1f - veTargetScale.y) * sprBG.transform.localScale.y / 2f),
                                                        0);
            return sprBG;
        }

        appLog.Log("m_pDirectHelpObj.GetComponentInChildren<UISprite>() : " + m_pDirectHelpObj.GetComponentInChildren<UISprite>());

        return m_pDirectHelpObj.GetComponentInChildren<UISprite>();
    }

    /// <summary>
    /// Center means no arrow; otherwise a pixel-perfect sprite, small when tight and big when not,
    /// is added to the panel and then turned and placed by SetArrow.
    /// </summary>
    UISprite MakeArrow(bool bTight, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition)
    {
        if(arrowDirection == UIWidget.Pivot.Center)
        {
            return null;
        }

        UIAtlas uiAtlasCommon = UIDefineInfo.GetUIAtlas("Common");
        if(null == uiAtlasCommon)
        {
            return null;
        }

        UISprite sprArrow = NGUITools.AddWidget<UISprite>(ItemObject);
        sprArrow.type = UISprite.Type.Simple;
        sprArrow.name = "spr_Arrow";
        sprArrow.atlas = uiAtlasCommon;
        sprArrow.spriteName = bTight ? "tutorial_aw_s" : "tutorial_aw_big";
        sprArrow.MakePixelPerfect();
        SetArrow(ref sprArrow, arrowDirection, vecArrowPosition);
        
        return sprArrow;
    }

    /// <summary>
    /// Each direction picks a rotation and a small nudge from the box edge point; Rotate receives
    /// (0, xRotate, yRotate), so xRotate turns about y and yRotate about z. Top, Bottom and any
    /// other direction fall to the default, which turns like TopLeft with no nudge.
    /// </summary>
    void SetArrow(ref UISprite sprArrow, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition)
    {
        float xRotate = 0f;
        float yRotate = 0f;
        float xPos = 0f;
        float yPos = 0f;
        switch(arrowDirection)
        {
        case UIWidget.Pivot.TopLeft:
            {
                // 우하단
                xRotate = 180f;
                yRotate = 290f;
                xPos = 11f;
                yPos = -17f;
            }
            break;

        case UIWidget.Pivot.TopRight:
            {
                // 좌하단
                yRotate = 290f;
                xPos = -11f;
                yPos = -17f;
            }
            break;

        case UIWidget.Pivot.Left:
            {
                xPos = 10f;
                yPos = -18f;
            }
            break;

        case UIWidget.Pivot.Right:
            {
                xRotate = 180f;
                xPos = -12f;
                yPos = -18f;
            }
            break;

        case UIWidget.Pivot.BottomLeft:
            {
                yRotate = 110f;
                xPos = 13f;
                yPos = 17f;
            }
            break;

        case UIWidget.Pivot.BottomRight:
            {
                xRotate = 180f;
                yRotate = 110f;
                xPos = -12f;
                yPos = 17f;
            }
            break;

        default:
            {
                xRotate = 180f;
                yRotate = 290f;
            }
            break;
        }
        sprArrow.transform.Rotate(new Vector3(0f, xRotate, yRotate));

        // The sum is edge point plus nudge plus m_vecArrowPosition plus m_vArrowPos, with the y
        // sum taking m_vArrowPos.z; e.g. edge (56,0), Left nudge (10,-18) and both extra vectors
        // zero give (66,-18).
        sprArrow.transform.localPosition = new Vector3(vecArrowPosition.x + xPos + m_vecArrowPosition.x + m_vArrowPos.x,
                                                       vecArrowPosition.y + yPos + m_vecArrowPosition.y + m_vArrowPos.z,
                                                       vecArrowPosition.z);
    }

    /// <summary>
    /// Returns null when the dynamic font is missing from Resources; otherwise adds an 18-unit
    /// label showing the localized text of m_strKeyString.
    /// </summary>
    UILabel MakeText(bool bTight, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition, float fTextPosZ)
    {
        UIFont uiFont = (UnityEngine.Resources.Load("DynamicFont/NanumGothicBold_R", typeof(UIFont))) as UIFont;
        if( uiFont == null )
            return null;

        UILabel lblDescription = NGUITools.AddWidget<UILabel>(ItemObject);
        lblDescription.name = "lbl_Dsscription";
        lblDescription.font = uiFont;
        lblDescription.text = UIDefineInfo.GetStringLocalizing(m_strKeyString);
    
        lblDescription.transform.localScale = new Vector3(18f, 18f, 1f);
        m_lblDescription = lblDescription;

        switch(arrowDirection)
        {
        // Directions on the right side get a TopRight pivot, so the text extends to the left of
        // its anchor point.
        case UIWidget.Pivot.TopRight:
        case UIWidget.Pivot.Right:
        case UIWidget.Pivot.BottomRight:
            {
                lblDescription.pivot = UIWidget.Pivot.TopRight;
            }
            break;

        case UIWidget.Pivot.Center:
            {
                lblDescription.pivot = UIWidget.Pivot.Center;
                // This writes to the font object Resources.Load returned, so the spacing of 9 (18
                // / 2) reaches every label using that font; S_HelpTextItem sets the same field to
                // 4.
                lblDescription.font.verticalSpacing = (int)(lblDescription.transform.localScale.y / 2f);
            }
            break;

        default:
            {
                lblDescription.pivot = UIWidget.Pivot.TopLeft;
            }
            break;
        }

        // These offsets move the label away from the arrow tip; Top, Bottom and Center keep zero
        // and sit on the base point.
        float xPos = 0f;
        float yPos = 0f;
        switch(arrowDirection)
        {
        case UIWidget.Pivot.TopLeft:
            {
                xPos = 52f;
                yPos = -58f;
            }
            break;

        case UIWidget.Pivot.TopRight:
            {
                xPos = -25f;
                yPos = -56f;
            }
            break;

        case UIWidget.Pivot.Left:
            {
                xPos = 68f;
                yPos = -39f;
            }
            break;

        case UIWidget.Pivot.Right:
            {
                xPos = -48f;
                yPos = -41f;
            }
            break;

        case UIWidget.Pivot.BottomLeft:
            {
                xPos = 50f;
                yPos = 66f;
            }
            break;

        case UIWidget.Pivot.BottomRight:
            {
                xPos = -28f;
                yPos = 66f;
            }
            break;
        }

        // z is 20 less than the base z plus fTextPosZ, e.g. base 0 and fTextPosZ 5 give -15.
        lblDescription.transform.localPosition = new Vector3( vecArrowPosition.x + xPos + m_vecArrowPosition.x,
                                                              vecArrowPosition.y + yPos + m_vecArrowPosition.y,
                                                              vecArrowPosition.z + -20f + fTextPosZ);
        return lblDescription;
    }

    /// <summary>
    /// Appends a new line to the built label; the newline and the value go through the localizing
    /// lookup together.
    /// </summary>
    public void AddText( string szValue )
    {
        if(m_lblDescription != null )
        {
            m_lblDescription.text += UIDefineInfo.GetStringLocalizing( "\n" + szValue );
        }
    }

    /// <summary>
    /// Returns the edge midpoint of a box of the given size, relative to its center: TopLeft and
    /// TopRight give (0, -h/2), Left (w/2, 0), Right (-w/2, 0), BottomLeft and BottomRight (0,
    /// h/2), e.g. a 112x52 box with Left gives (56, 0); other directions give zero.
    /// </summary>
    Vector2 SetArrowDefaultPositon(Vector3 sprBGScale, UIWidget.Pivot arrowDirection)
    {
        float xPos = 0f;
        float yPos = 0f;
        switch(arrowDirection)
        {
            case UIWidget.Pivot.TopLeft:
            {
                // 우하단
                yPos = -sprBGScale.y / 2f;
            }
            break;

            case UIWidget.Pivot.TopRight:
            {
                // 좌하단
                yPos = -sprBGScale.y / 2f;
            }
            break;

            case UIWidget.Pivot.Left:
            {
                xPos = sprBGScale.x / 2f;
            }
            break;

            case UIWidget.Pivot.Right:
            {
                xPos = -sprBGScale.x / 2f;
            }
            break;

            case UIWidget.Pivot.BottomLeft:
            {
                yPos = sprBGScale.y / 2f;
            }
            break;

            case UIWidget.Pivot.BottomRight:
            {
                yPos = sprBGScale.y / 2f;
            }
            break;
        }
        return new Vector2(xPos, yPos);
    }

    /// <summary>
    /// Puts the star 15 units left of where the label's text begins and 5 units down. For the
    /// right-side directions, whose label MakeText pivots at TopRight, the label width (scale x
    /// times relativeSize x) is subtracted too, so scale 18 and relative width 10 put the star at
    /// label x - 195; Center subtracts half the width and keeps the label's y.
    /// </summary>
    UISprite MakeStar(bool bTight, UIWidget.Pivot arrowDirection, UILabel lblDescription)
    {

        UIAtlas uiAtlasCommon = UIDefineInfo.GetUIAtlas("Common");
        if(null == uiAtlasCommon)
        {
            return null;
        }

        UISprite sprStar = NGUITools.AddWidget<UISprite>(ItemObject);
        sprStar.type = UISprite.Type.Simple;
        sprStar.name = "spr_Star";
        sprStar.atlas = uiAtlasCommon;
        sprStar.spriteName = "tutorial_star";
        sprStar.MakePixelPerfect();

        float x = 0f;
        float y = 0f;
        switch(arrowDirection)
        {
        case UIWidget.Pivot.TopLeft:
            {
                x = -15f;
                y = -5f;
            }
            break;

        case UIWidget.Pivot.TopRight:
            {
                x = -(lblDescription.transform.localScale.x * lblDescription.relativeSize.x) - 15f;
                y = -5f;
            }
            break;

        case UIWidget.Pivot.Left:
            {
                x = -15f;
                y = -5f;
            }
            break;

        case UIWidget.Pivot.Right:
            {
                x = -(lblDescription.transform.localScale.x * lblDescription.relativeSize.x) - 15f;
                y = -5f;
            }
            break;

        case UIWidget.Pivot.BottomLeft:
            {
                x = -15f;
                y = -5f;
            }
            break;

        case UIWidget.Pivot.BottomRight:
            {
                x = -(lblDescription.transform.localScale.x * lblDescription.relativeSize.x) - 15f;
                y = -5f;
            }
            break;

        case UIWidget.Pivot.Center:
            {
                x = -(lblDescription.transform.localScale.x * lblDescription.relativeSize.x / 2f) - 15f;
            }
            break;

        default:
            {
                x = -15f;
                y = -5f;
            }
            break;
        }

        sprStar.transform.localPosition = new Vector3 (lblDescription.transform.localPosition.x + x,
                                                       lblDescription.transform.localPosition.y + y,
                                                       lblDescription.transform.localPosition.z);
        return sprStar;
    }

    /// <summary>
    /// 도움말 열기 애니메이션.
    /// </summary>
    void AttachAnimation(GameObject goTarget)
    {
        // Alpha drops to 0 at once before the fade tween is added, so the panel stays invisible
        // during the delay.
        TweenAlpha.Begin(goTarget, 0f, 0f);

        TweenAlphaEx tween = goTarget.AddComponent<TweenAlphaEx>();
        tween.IsStartAlphaZero = false;
        tween.from = 0.0f;
        tween.to = 1.0f;
        // The delay grows with the shared counter: the second panel waits 0.5 s, then fades in
        // over 0.5 s.
        tween.delay = 0.25f * sta_iItemCount;
        tween.duration = 0.5f;
        tween.Reset();
        tween.Play(true);
    }

    /// <summary>
    /// Chooses the frame sprite in MakeBG; Type_2 also makes the frame pulse.
    /// </summary>
    public enum eBoxType
    {
        Type_1,
        Type_2
    }

    /// <summary>
    /// Label pivot; None defers to the arrow direction, and the other members are cast straight to
    /// UIWidget.Pivot.
    /// </summary>
    public enum eTextPivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
        None
    };
};
