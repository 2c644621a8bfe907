/*
 * Fills the top bar's team emblem and offers a help icon. The help type is static, so every
 * instance shares it. Start can hide the icon when no help type is set.
 */
using UnityEngine;

using appMgr;
using appCommon;
using utilCommon;


public class UITopStateIcon : MonoBehaviour 
{
    public static eUIHelpType m_eBeforeUIHelpType = eUIHelpType.None;

    public UISprite HelpIconSprite = null;
    public UISprite MatchOnSprite = null;
    public TextureFromBundle TeamEmblemSprite = null;
    
    static private eUIHelpType m_sta_eUIHelpType = eUIHelpType.None;
    /// <summary>
    /// Every assignment is logged, and the value is shared by all instances.
    /// </summary>
    static public eUIHelpType UIHelpType
    {
        get
        {
            return m_sta_eUIHelpType;
        }
        set
        {
            appLog.Log("            UIHelpType : " + value);
            m_sta_eUIHelpType = value;
        }
    }    
	
    /// <summary>
    /// Without an emblem sprite or team data, Start returns early and skips the hide check below.
    /// </summary>
    void Start()
    {
        if (null == TeamEmblemSprite)
            return;
        appDataTeamBasic teamData = (appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);

        if (teamData == null || teamData.m_stTeamBasic == null)
            return;

        TeamEmblemSprite.SetTextureRuntime(UIDefineInfo.GetEmblemImage(teamData.m_stTeamBasic.m_indexEmblem));

        if(m_sta_eUIHelpType == eUIHelpType.None)
        {
            this.gameObject.SetActive(false);
        }
    } 

    /// <summary>
    /// Opens help for whatever help type is currently set statically.
    /// </summary>
    void OnHelpIconClick()
    {
        appLog.Log("OnHelpIconClick() : " + m_sta_eUIHelpType);

        utilSingleTon<appUIMgr>.Instance.ShowHelp(m_sta_eUIHelpType, null, null, null);
    }    
}
