/*
 * Displays one bidder slot. SetCoachInfo switches between the user view and the empty placeholder,
 * then fills in name, level, flag, emblem, bid money and the "mine" mark, and starts downloading
 * an 88×88 photo. SetMe toggles only the mine mark.
 */
using UnityEngine;

public class WncBidCoachItem : MonoBehaviour
{
    public GameObject m_pUser;
    public GameObject m_pNotUser;
    public UILabel m_ulName;
    public UILabel m_ulLevel;
    public TextureFromBundle m_tfbNation;
    public TextureFromBundle m_tfbEmblem;
    public UILabel m_ulMoney;
    public UITexture m_utPhoto;
    public UISprite m_spPhoto;
    public GameObject m_pMineMark;

    public void SetCoachInfo(WncBidUserInfo pWncBidUserInfo)
    {
        appLog.Log(pWncBidUserInfo + " " + transform.localPosition);
        // For null input, only the placeholder is shown. The labels and textures in the hidden
        // user view keep their previous values.
        if (pWncBidUserInfo != null)
        {
            m_pUser.SetActive(true);
            m_pNotUser.SetActive(false);
            m_ulName.text = pWncBidUserInfo.m_szName;
            m_ulLevel.text = "Lv." + pWncBidUserInfo.m_nLevel;
            m_tfbNation.SetTextureRuntime(UIDefineInfo.GetNation(pWncBidUserInfo.m_nNation));
            m_tfbEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pWncBidUserInfo.m_nEmblem));
            // The photo download runs as a coroutine on this item, so it only continues while this
            // component stays active.
            StartCoroutine(UIDefineInfo.DownLoadTexture(m_spPhoto.gameObject, m_utPhoto, pWncBidUserInfo.m_szFacebookID, 88, 88));
	        m_ulMoney.text = pWncBidUserInfo.m_lBidMoney.ToString("N0");
            if (pWncBidUserInfo.m_flagMe == true)
            {
                m_pMineMark.SetActive(true);
            }
            else
            {
                m_pMineMark.SetActive(false);   
            }
        }
        else
        {
            m_pUser.SetActive(false);
            m_pNotUser.SetActive(true);
        }
    }

    /// <summary>
    /// Changes only the mine mark, leaving the rest of the slot as SetCoachInfo set it.
    /// </summary>
    public void SetMe(bool flagValue)
    {
        if (flagValue == true)
        {
            m_pMineMark.SetActive(true);
        }
        else
        {
            m_pMineMark.SetActive(false);   
        }
    }
}
