/*
 * Builds one text help entry under a given group: a star, a title, a description and a list of
 * localized main lines, stacked top to bottom. Either constructor fills the strings and calls
 * MakeItem, which adds the star, then the labels, then a delayed fade-in. Main lines that end in a
 * colon become inline titles, and the description lines after one are indented by its width until
 * the next title. When the language option is Arabic, the labels are right-aligned against the
 * applied screen width.
 */
using UnityEngine;


// Help > 설명형 항목들. 타이틀 / 설명 / 설명 부가설명 포함
public class S_HelpTextItem : S_HelpItem
{
    /// <summary>
    /// Title and description are shown as given, without localization.
    /// </summary>
    private string strTitle;
    private string strDescription;
    /// <summary>
    /// Localization keys for the main lines; MakeLabel treats null as an empty list.
    /// </summary>
    private string[] arr_strMainDescription;
    private GameObject ItemGroup;
    private GameObject ItemObject;
 
    // 생성자1
    public S_HelpTextItem(string strTitle,
                          string strDescription,
                          string[] arr_strMainDescription,
                          GameObject ItemGroup)
    {
        this.strTitle = strTitle;
        this.strDescription = strDescription;
        this.arr_strMainDescription = arr_strMainDescription;
        this.ItemGroup = ItemGroup;

        MakeItem();
    }


    /// <summary>
    /// Splits one array: element 0 is the title, 1 the description and the rest the main lines, so
    /// four entries give a title, a description and two main lines. Missing positions leave their
    /// fields null.
    /// </summary>
    public S_HelpTextItem( string[] arr_strMain, GameObject ItemGroup)
    {
        if(arr_strMain.Length > 0)
        {
            this.strTitle = arr_strMain[0];
        }   
     
        if(arr_strMain.Length > 1)
        {
            this.strDescription = arr_strMain[1];
        }
        
        if(arr_strMain.Length > 2)
        {
            string[] arrDescription = new string[ arr_strMain.Length - 2 ];
            for(int i = 0 ; i < arrDescription.Length; i++)
            {
                arrDescription[i] = arr_strMain[i + 2];
            }
            this.arr_strMainDescription = arrDescription;
        }
    
        this.ItemGroup = ItemGroup;
        MakeItem();
    }

    public GameObject GetItem()
    {
        return ItemObject;
    }

    void MakeItem()
    {
        // The container comes first because every widget is added beneath it.
        ItemObject = NGUITools.AddChild(ItemGroup);

        MakeStar();
        MakeLabel();
        AttachAnimation(ItemObject);
    }

    UISprite MakeStar()
    {
        UIAtlas uiAtlasHelp = UIDefineInfo.GetUIAtlas("Help");
        if(null == uiAtlasHelp)
        {
            return null;
        }
        UISprite sprStar = NGUITools.AddWidget<UISprite>(ItemObject);
        sprStar.type = UISprite.Type.Simple;
        sprStar.name = "spr_Star";
        sprStar.atlas = uiAtlasHelp;
        sprStar.spriteName = "tutorial_star";
        sprStar.MakePixelPerfect();
        sprStar.pivot = UIWidget.Pivot.TopLeft;
        sprStar.transform.localPosition = new Vector3(29f, -83f);
        return sprStar;
    }

    void MakeLabel()
    {
        // Arabic is detected by offsetting the language option by eData_String and comparing with
        // eData_String_Arabic, so language indexes must line up with the string table entries
        // starting at eData_String.
        bool bIsArabic = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_stOption.iOption_Language + (int)contentsBase.TTYPE.eData_String == (int)contentsBase.TTYPE.eData_String_Arabic;
        appLog.Log("bIsArabic : " + bIsArabic);
        Vector2 appliedSize = appConfig.GetAppliedScreen();
        UIFont uiFont = (UnityEngine.Resources.Load("DynamicFont/NanumGothicBold_R", typeof(UIFont))) as UIFont;
        if( uiFont == null )
            return;

        // 타이틀
        UILabel lblTitle = NGUITools.AddWidget<UILabel>(ItemObject);
        lblTitle.name = "lbl_Title";
        lblTitle.font = uiFont;
        lblTitle.text = strTitle;
        lblTitle.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.HELP_MENUAL_TITLE);
        lblTitle.pivot = UIWidget.Pivot.TopLeft;
        lblTitle.transform.localScale = new Vector3(24f, 24f, 1f);
        // Right-aligned x is the screen width minus a 60-unit margin minus the title width; a
        // width of 1280 and a 200-unit title give 1020.
        lblTitle.transform.localPosition = bIsArabic ? new Vector3(appliedSize.x - 60f - (lblTitle.relativeSize.x * lblTitle.transform.localScale.x), -91f) : new Vector3(60f, -91f);
        if (bIsArabic)
        {
            lblTitle.pivot = UIWidget.Pivot.TopRight;
        }

        // 상위 설명
        UILabel lblDescription = NGUITools.AddWidget<UILabel>(ItemObject);
        lblDescription.name = "lbl_Dsscription";
        lblDescription.font = uiFont;
        lblDescription.text = strDescription;
        lblDescription.color = ColorPalette.GetPalette(ColorPalette.E_ColorPalette.HELP_MENUAL_DESCRIPTION);
        lblDescription.pivot = UIWidget.Pivot.TopLeft;
        // Wraps 100 units short of the screen width.
        lblDescription.lineWidth = (int)appliedSize.x - 100;
        lblDescription.transform.localScale = new Vector3(22f, 22f, 1f);
        lblDescription.transform.localPosition = bIsArabic ? new Vector3(appliedSize.x - 60f - (lblDescription.relativeSize.x * lblDescription.transform.localScale.x), -120f) : new Vector3(60f, -120f);

        if (bIsArabic)
        {
            lblDescription.pivot = UIWidget.Pivot.TopRight;
        }

        int nCountMain = 0;
        // 설명하려는 문장들
        float fUsedHeight = -lblDescription.transform.localPosition.y + lblDescription.transform.localScale.y * lblDescription.relativeSize.y + 32f;
        UILabel lblLastTitle = null;
        foreach (string item in arr_strMainDescription ?? new string[0])
        {
            UILabel lblMainDescription = NGUITools.AddWidget<UILabel>(ItemObject);
            lblMainDescription.font = uiFont;
            bool isTitle;                     
            string splitKey = ":";
            // The ASCII colon is tried first, then the full-width colon.
            lblMainDescription.text = SetStringWordDescriptionColor(out isTitle, UIDefineInfo.GetStringLocalizing(item),splitKey);
            if(isTitle == false)
            {
                splitKey = "：";
                lblMainDescription.text = SetStringWordDescriptionColor(out isTitle, UIDefineInfo.GetStringLocalizing(item), splitKey);
            }
            string strLineText = lblMainDescription.text;
            int iSplitIndex = strLineText.IndexOf(splitKey);
            // A line counts as a title only if the separator is its last character after coloring;
            // a line with text after the separator has a color tag inserted after it and is
            // treated as a description.
            if (iSplitIndex != strLineText.Length - 1)
            {
                isTitle = false;
            }

            if (isTitle == true)
            {
                // The last title stays set across later items, so every following description is
                // indented by its width until another title replaces it.
                lblLastTitle = lblMainDescription;
            }
            // A title takes the number of the next description, so the two share it, e.g.
            // lbl_Main_01_Title then lbl_Main_01_Des.
            lblMainDescription.name = string.Format(isTitle ? "lbl_Main_{0:D2}_Title" : "lbl_Main_{0:D2}_Des", nCountMain + 1);
            if (!isTitle)
            {
                nCountMain++;
            }
            lblMainDescription.pivot = UIWidget.Pivot.TopLeft;
            lblMainDescription.transform.localScale = new Vector3(20f, 20f, 1f);
           
            // A description after a title sits to its right on the same row, offset by the title
            // width plus 8, since titles do not advance fUsedHeight.
            float fTitleOffset = isTitle == false && lblLastTitle != null ? (lblLastTitle.relativeSize.x * lblLastTitle.transform.localScale.x) + 8 : 0;
            lblMainDescription.transform.localPosition = new Vector3(60f + fTitleOffset, -fUsedHeight);
         
            // Sets the spacing on the shared font object, so every label using that font gets it.
            lblMainDescription.font.verticalSpacing = 4;   
            if (isTitle == false)
            {
                if (lblLastTitle != null)
                {
                    // The wrap width is narrowed by the title width so the indented text keeps the
                    // same right edge.
                    lblMainDescription.lineWidth = (int)(lblDescription.lineWidth - (lblLastTitle.relativeSize.x * lblLastTitle.transform.localScale.x));
                }
                else
                {
                    lblMainDescription.lineWidth = (int)appliedSize.x - 100;
                }
            }
            else
            {
                // A line width of 0 leaves titles unwrapped.
                lblMainDescription.lineWidth = 0;
            }

            if(isTitle == false)
            {
                // Each description advances the cursor by its height at scale 20 plus 8; a
                // three-line description adds 68.
                fUsedHeight += (lblMainDescription.relativeSize.y) * lblMainDescription.transform.localScale.y + 8;
            }

            // Arabic layout mirrors the row: descriptions pivot TopRight and anchor 8 units left
            // of the last title's x, or at the screen width minus 60, and titles move so they end
            // at that margin.
            if (bIsArabic)
            {
                if (isTitle == false)
                {
                    lblMainDescription.pivot = UIWidget.Pivot.TopRight;
                    if (lblLastTitle != null)
                    {
                        lblMainDescription.transform.localPosition = new Vector3(lblLastTitle.transform.localPosition.x - 8, lblMainDescription.transform.localPosition.y, lblMainDescription.transform.localPosition.z);
                    }
                    else
                    {
                        lblMainDescription.transform.localPosition = new Vector3(appliedSize.x - 60f, lblMainDescription.transform.localPosition.y, lblMainDescription.transform.localPosition.z);
                    }
                }
                else
                    lblMainDescription.transform.localPosition = new Vector3(appliedSize.x - 60f - (lblLastTitle.relativeSize.x * lblLastTitle.transform.localScale.x), lblMainDescription.transform.localPosition.y, lblMainDescription.transform.localPosition.z);
            }
           
        }
    }

    /// <summary>
    /// Adds NGUI color tags after trimming trailing whitespace. Text without the separator gets the
    /// description color and bTitle false; text with it gets the title color in front and, when
    /// more follows the separator, the description color right after it, with bTitle true.
    /// </summary>
    string SetStringWordDescriptionColor(out bool bTitle, string strText, string strSplt = " ")
    {
        string strColorText = strText;
        strColorText = strColorText.TrimEnd(); // 문장끝에 공백을 삭제한다.

        int nSplitPos = strColorText.IndexOf(strSplt);
        if (nSplitPos == -1)
        {
            bTitle = false;
            Vector3 v3FontColor = ColorPalette.GetVectorPalette (ColorPalette.E_ColorPalette.HELP_MENUAL_MAIN_DESCRIPTION);

            // Each tag is the palette components cast to int as two-digit hex, followed by a
            // space.
            strColorText = strColorText.Insert (0, string.Format("[{0:X2}{1:X2}{2:X2}] ", (int)v3FontColor.x, (int)v3FontColor.y, (int)v3FontColor.z));
            return strColorText;
        }
        else
        {
            bTitle = true;
            if (strColorText.Length - 1 != nSplitPos)
            {
                Vector3 v3FontColor = ColorPalette.GetVectorPalette(ColorPalette.E_ColorPalette.HELP_MENUAL_MAIN_DESCRIPTION);

                strColorText = strColorText.Insert(nSplitPos + 1, string.Format("[{0:X2}{1:X2}{2:X2}] ", (int)v3FontColor.x, (int)v3FontColor.y, (int)v3FontColor.z));
            }
        }

        Vector3 v3FontTitleColor = ColorPalette.GetVectorPalette (ColorPalette.E_ColorPalette.HELP_MENUAL_MAIN_TITLE);
        strColorText = strColorText.Insert(0, string.Format("[{0:X2}{1:X2}{2:X2}] ", (int)v3FontTitleColor.x, (int)v3FontTitleColor.y, (int)v3FontTitleColor.z));

        return strColorText;

    }

    /// <summary>
    /// 도움말 열기 애니메이션.
    /// </summary>
    void AttachAnimation(GameObject goTarget)
    {
        TweenAlpha.Begin(goTarget, 0f, 0f);

        TweenAlphaEx tween = goTarget.AddComponent<TweenAlphaEx>();
        tween.IsStartAlphaZero = false;
        tween.from = 0.0f;
        tween.to = 1.0f;
        tween.delay = 0.25f;
        tween.duration = 0.5f;
        tween.Reset();
        tween.Play(true);
    }
};
