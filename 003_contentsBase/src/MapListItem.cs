/*
 * Fills one row of the region list with the region's name, current information value, found player
 * count and found percentage. The values come from base data and the cached scout region
 * dictionary. SetData must run before a click, because it stores the region index and decides
 * whether the region can still be scouted. A click then either shows the "nothing left" popup or
 * sends the usable-skill request for this region.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using contentsBase;
using netCommon;
using appMgr;

public class MapListItem : MonoBehaviour 
{
    //지역 뷰 리스트에 대한 스크립트.
    public UILabel LocalNameLabel;
    public UILabel InfoValueLabel;
    public UILabel FindPlayersLabel;
    public UILabel FindPlayersPercentLabel;
    public UISprite sprFindValue;

    /// <summary>
    /// Region index from SetData, sent as the focus region when the row is clicked.
    /// </summary>
    ushort m_regionGropIdx = 0;

    /// <summary>
    /// Starts true and is set false by SetData once every player in the region has been found.
    /// </summary>
    bool bFind = true;

    public void SetData(ushort regionGroupIdx)
    {
        m_regionGropIdx = regionGroupIdx;

        hdScoutRegion hdRegionData = (hdScoutRegion)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Scout_Region, regionGroupIdx);
        LocalNameLabel.text = hdRegionData.m_strRegionName;

        appDataScout scoutData = appDataMgr.Instance.m_pScoutData;
        appLog.LogError("scoutData.m_dicRegion.Count : " + scoutData.m_dicRegion.Count);

        appCommon.dataScoutRegion data;
        // If the key is missing, data keeps its default value after TryGetValue.
        scoutData.m_dicRegion.TryGetValue(regionGroupIdx, out data);

        InfoValueLabel.text = data.m_region.m_usCurrentInformation.ToString();
        // The percentage is found divided by total, times 100. For example, 3 of 8 gives 37.5,
        // shown as "(37.5%)". When both counts are 0, 0/0 yields NaN, which the next check
        // replaces with 0.
        float value = (((float)data.m_region.m_usFoundPlayerCount / data.m_region.m_usTotalPlayerCount)*100);

        if(value.ToString() == "NaN")
        {
            value = 0;
        }
        
        FindPlayersLabel.text = data.m_region.m_usFoundPlayerCount.ToString();
        FindPlayersPercentLabel.text = string.Format("({0}%)", value.ToString("0.##"));

        // The same ratio, from 0 to 1, drives the fill bar. 3 of 8 fills it to 0.375.
        float playerValue = (float)data.m_region.m_usFoundPlayerCount / data.m_region.m_usTotalPlayerCount;
        sprFindValue.fillAmount = playerValue;

        // Equal counts, including 0 of 0, mark the region as exhausted.
        bFind = !(data.m_region.m_usFoundPlayerCount == data.m_region.m_usTotalPlayerCount);

        appLog.LogError("m_bFind(MapListItem) : " + bFind);
    }

    void OnClick()
    {
        if (!bFind)
        {
            appUIMgr.Instance.AttachPopupUI(null, "Scout", "$KeyString:UI_ScoutFeedBack_8", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            return;
        }

        OnPacketCoachSkill();
    }

    /// <summary>
    /// Stores the focus region, then clears m_bCoachPrefabAdd, shows a 5 second loading indicator
    /// and asks the lobby for usable scout skills.
    /// </summary>
    void OnPacketCoachSkill()
    {
        appDataMgr.Instance.m_pScoutData.m_indexCurrentFocusRegion = m_regionGropIdx;
        appLog.LogError("m_iRegionStaticIdx : " + m_regionGropIdx);
        CPT_SKILL_UB_RQ_USABLE pCPT_SKILL_UB_RQ_USABLE = new CPT_SKILL_UB_RQ_USABLE();

        appDataMgr.Instance.m_pCoachData.m_bCoachPrefabAdd = false;

        pCPT_SKILL_UB_RQ_USABLE.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
        pCPT_SKILL_UB_RQ_USABLE.m_serialTeam = appDataMgr.Instance.m_pLoginData.m_serialTeam;
        pCPT_SKILL_UB_RQ_USABLE.m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Scout;

        appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        theAppMain.Instance.m_client.Send2Server(pCPT_SKILL_UB_RQ_USABLE,
                    SERVER_TYPE.SERVER_Lobby, 0);
    }
}
