/*
 * Draws one uniform entry, used both for the selected home and away slots and as the list cell
 * template. SetData with an entry stores it for GetData, draws it by index and, where badge
 * references exist, shows a Home or Away badge. OnDrop lets an item that has no badge take over
 * the entry of a dragged item.
 */
using UnityEngine;

using contentsBase;

public class TeamInfoMeUniformItem : MonoBehaviour {

    public UISprite UniformPartMain = null;
    public UISprite UniformPartSub_1 = null;
    public UISprite UniformPartSub_2 = null;

    public UISprite MatchIconPartMain = null;
    public UISprite MatchIconPartSub_1 = null;
    public UISprite MatchIconPartSub_2 = null;

    public UILabel UniformNameLabel = null;
    public GameObject SelectedObject = null;
    public UILabel SelectedTypeLabel = null;

    T_stTeam_Uni_Em m_stUniEmData = null;

    public T_stTeam_Uni_Em GetData()
    {
        return m_stUniEmData;
    }
    public void SetData(T_stTeam_Uni_Em stUniEmData)
    {
        m_stUniEmData = stUniEmData;

        SetData(stUniEmData.m_index_Uni_Em);

        // Items without badge references stop once drawing is done.
        if (null == SelectedObject || null == SelectedTypeLabel)
            return;

        bool bSelect = (eUni_Em_SelectType.eUni_Em_Select_Invalid != stUniEmData.m_eUni_Em_SelectType);
        if (bSelect)
        {
            // Home shows one key string. Every other non-Invalid type, such as Away, shows the
            // other.
            SelectedTypeLabel.text = (stUniEmData.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home) ?
                                "$KeyString:UI_TeamInformation_info_4" : "$KeyString:UI_TeamInformation_info_5";
        }
        else
        {
            SelectedTypeLabel.text = string.Empty;
        }

        SelectedObject.SetActive(bSelect);
    }

    public void SetData(ushort m_indexUniform)
    {
        hdUniform uniformData = UIDefineInfo.GetUniformData(m_indexUniform);
        // On an unknown index the method logs and returns, leaving the previous visuals in place.
        if (null == uniformData)
        {
            appLog.LogError("NOT UNIFORM DATA INDEX " + m_indexUniform);
            return;
        }

        // Only the main match icon is tinted, using the uniform palette entry named by the
        // uniform's match color index.
        hdColorUniform hdColor = (hdColorUniform)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_ColorPalette_Uniform, uniformData.m_nMatchColorIndex);

        MatchIconPartMain.color = UIDefineInfo.GetColorDataTable(hdColor.m_strColorMain);


        if(null != UniformNameLabel)
        {
            UniformNameLabel.text = uniformData.m_strUniformName;
        }
    }

    /// <summary>
    /// NGUI sends OnDrop to the object that a dragged object lands on, and the dragged object must
    /// carry a TeamInfoMeUniformItem.
    /// </summary>
    void OnDrop(GameObject go)
    {
        appLog.LogError(gameObject.name);

        if (null == SelectedObject)
        {
            SetData(go.GetComponent<TeamInfoMeUniformItem>().GetData());
        }
    }
    
}
