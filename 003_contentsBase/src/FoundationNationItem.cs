/*
 * Draws one nation flag cell and forwards a click to FoundationUI. A nation whose m_byIsTeamCreate
 * is 1 is drawn at full color; any other value tints flag and label to half grey at half alpha. A
 * click is ignored only when the value is 0; otherwise it selects the nation by index and closes
 * the popup.
 */
using UnityEngine;

public class FoundationNationItem : MonoBehaviour
{
    public GameObject NationPopup;
    public TextureFromBundle NationFlagTextrue;
    public UILabel NationLabel;
    public FoundationUI foundationUI;

    contentsBase.hdNation m_nationData;

    public void SetData(contentsBase.hdNation nationData)
    {
        m_nationData = nationData;
        NationFlagTextrue.SetTextureRuntime(m_nationData.m_strFlagImg);
        NationLabel.text = nationData.m_strInitialUI;

       

        if (nationData.m_byIsTeamCreate == 1)
        {
            NationFlagTextrue.m_uiTexture.color = new Color(1f, 1f, 1f, 1f);
            NationLabel.color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            NationFlagTextrue.m_uiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            NationLabel.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        }
    }

    void OnClick()
    {
        if (m_nationData.m_byIsTeamCreate == 0)
        {
            return;
        }
        
        foundationUI.SetNationUI(m_nationData.GetIndex());
        NationPopup.SetActive(false);
    }    
}
