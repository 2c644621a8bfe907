/*
 * Draws one emblem cell and its selected state. SetData looks up the emblem by index, fills its
 * name and texture, shows a tag on the Home entry and starts unselected. SelectOnOff pulses comBG2
 * and shows gobSelectBG while the cell is chosen.
 */
using UnityEngine;
using appMgr;
using contentsBase;
using appCommon;

public class TeamInfoMeBaseEmblemItem : MonoBehaviour
{
    public UILabel comName;
    public TextureFromBundle comEmblem;

    public UISprite comBG2;
    public GameObject gobSelectBG;
    public UILabel comTagLabel;
    public GameObject gobTag;

    public T_stTeam_Uni_Em m_stUniEmData;

    public void SetData(T_stTeam_Uni_Em pData)
    {

        // The entry is stored before the lookup, so it is kept even when the emblem data is
        // missing.
        m_stUniEmData = pData;

        hdEmblem hdData = UIDefineInfo.GetEmblemData(m_stUniEmData.m_index_Uni_Em);
        if (null == hdData)
        {
            appLog.LogError("hdEmblem을 찾을 수 없습니다.  m_index_Uni_Em: " + m_stUniEmData.m_index_Uni_Em);
            // On a missing emblem, the tag and select background keep whatever state they had.
            return;
        }
        comName.text = hdData.m_strEmblemName;
        comEmblem.SetTextureRuntime(hdData.m_strImg);

        if( m_stUniEmData.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home )
        {
            gobTag.SetActive(true);
            comTagLabel.text = "$KeyString:UI_TeamInformation_info_13";
        }
        else
        {
            gobTag.SetActive(false);
        }

        gobSelectBG.SetActive(false);
    }

    public void SelectOnOff(bool IsOn)
    {
        if( IsOn == true)
        {
			// An existing tween is reused, so repeated selection does not stack components. Each
			// time it is reset to a 0.5 s ping-pong from 1 to 0.
			TweenAlpha ta = comBG2.GetComponent<TweenAlpha>();
			if(null == ta)
			{
            	ta = comBG2.gameObject.AddComponent<TweenAlpha>();
            }
            ta.style = UITweener.Style.PingPong;
            ta.method = UITweener.Method.EaseInOut;
            ta.from = 1;
            ta.to = 0;
            ta.duration = 0.5f;
            gobSelectBG.SetActive(true);
        }
        else
        {
			TweenAlpha ta = comBG2.GetComponent<TweenAlpha>();
            if( null != ta )
            {
                // DestroyImmediate removes the tween at once, so it cannot write alpha again after
                // the reset to 1 below.
                DestroyImmediate(ta);
            }
            comBG2.alpha = 1;
            gobSelectBG.SetActive(false);
        }
    }

}
