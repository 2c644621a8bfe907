/*
 * Displays one uniform entry: its name, its textures, its dot pattern sprites and a home or away
 * tag. It also toggles a pulsing selection highlight. SetData stores the entry and fills the
 * visuals from the uniform record. SelectOnOff is called by the grid owner to show or hide the
 * highlight.
 */
using UnityEngine;
using utilCommon;
using dataCommon;
using contentsBase;

public class TeamInfoMeBaseUniformItem : MonoBehaviour
{
    public UILabel comName;
    public TextureFromBundle comUniform;
    public TextureFromBundle comUniform2;
    public UISprite comDot;
    public UISprite comDotPattern;
    public UISprite comBG2;
    public GameObject gobSelectBG;

    public UILabel comTagLabel;
    public GameObject gobTag;

    /// <summary>
    /// Stored before any lookup can fail, so the owner can still read the index from an item whose
    /// visuals were not filled.
    /// </summary>
    public T_stTeam_Uni_Em m_stUniEmData;

    public void SetData(T_stTeam_Uni_Em pData)
    {
        m_stUniEmData = pData;

        hdUniform phdData = UIDefineInfo.GetUniformData(m_stUniEmData.m_index_Uni_Em);

        // If no uniform record exists, the item stays active with its template visuals.
        if (null == phdData)
        {
            appLog.LogError("hdUniform이 없습니다.  m_index_Uni_Em: " + m_stUniEmData.m_index_Uni_Em);
            return;
        }

        comName.text = phdData.m_strUniformName;


        UIDefineInfo.SetUniform(phdData, ref comUniform, ref comUniform2);

        hdColorUniform phdColor = (hdColorUniform)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_ColorPalette_Uniform, phdData.m_nMatchColorIndex);


        // If there is no palette entry for the record's match colour index, the whole item is
        // hidden.
        if (null == phdColor)
        {
            appLog.LogError("hdColorUniform이 없습니다.  m_index_Uni_Em: " + phdData.m_nMatchColorIndex);
            gameObject.SetActive(false);
            return;
        }
        
        UIDefineInfo.SetUniformDotPatternSprites(m_stUniEmData.m_index_Uni_Em, comDot, comDotPattern);

        if (m_stUniEmData.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home)
        {
            gobTag.SetActive(true);
            comTagLabel.text = "$KeyString:UI_TeamInformation_info_4";
        }
        else if (m_stUniEmData.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Away)
        {           
            gobTag.SetActive(true);
            comTagLabel.text = "$KeyString:UI_TeamInformation_info_5";
        }
        else
        {
            gobTag.SetActive(false);
        }

        // New items start unhighlighted. Only SelectOnOff(true) shows the selection background.
        gobSelectBG.SetActive(false);
    }

    public void SelectOnOff(bool IsOn)
    {
        if (IsOn)
        {
            // Reuses the existing TweenAlpha or adds one. The settings make comBG2 fade from 1 to
            // 0 and back in a loop, 0.5 seconds each way.
            TweenAlpha tween = comBG2.GetComponent<TweenAlpha>();

            if (null == tween)
            {
                tween = comBG2.gameObject.AddComponent<TweenAlpha>();
                
            }

            tween.style = UITweener.Style.PingPong;
            tween.method = UITweener.Method.EaseInOut;
            tween.from = 1f;
            tween.to = 0f;
            tween.duration = 0.5f;

            gobSelectBG.SetActive(true);

        }
        else
        {
            TweenAlpha tween = comBG2.GetComponent<TweenAlpha>();

            if (null != tween)
            {
                // The tween is removed at once rather than at frame end, and then the alpha is
                // restored to fully opaque. The next SelectOnOff(true) adds a fresh tween.
                Object.DestroyImmediate(tween);
            }

            comBG2.alpha = 1f;


            gobSelectBG.SetActive(false);
        }
    }
}
