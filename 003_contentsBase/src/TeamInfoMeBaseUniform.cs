/*
 * Builds a grid of uniform items from the TeamInfoMe data table and keeps exactly one of them
 * highlighted through comSelectItem. SetData clears the grid, clones the template for each
 * uniform, fills m_dicUniformItem and then calls SetSelectItem. SetSelectItem highlights the
 * stored home or away uniform, chosen by the parent's m_nSelectUniform (0 for home, 1 for away).
 * UniformClicked receives a clicked item's GameObject and moves the highlight to it. It then
 * writes that item's index into the matching home or away slot of the data and asks the common
 * component to change the uniform.
 */
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;
using appMgr;
using dataCommon;
using netCommon;

public class TeamInfoMeBaseUniform : MonoBehaviour
{
    public UIPanel comPanel;
    public GameObject gobGrid;
    public GameObject gobBasicItem;
    /// <summary>
    /// Keyed by m_index_Uni_Em. If the data repeats an index, Add throws and the rebuild stops
    /// partway.
    /// </summary>
    public Dictionary<ushort, TeamInfoMeBaseUniformItem> m_dicUniformItem = new Dictionary<ushort, TeamInfoMeBaseUniformItem>();
    public TeamInfoMeBaseUniformItem comSelectItem;

    Vector3 m_vPanel_StartPos;

    /// <summary>
    /// Set to true only when SetData finishes. It stays false if the data table is missing.
    /// </summary>
    public bool IsSet = false;

    void Awake()
    {
        m_vPanel_StartPos = comPanel.transform.localPosition;
    }

    public void SetData()
    {
        // Springs the scroll panel back to the position captured in Awake, so each rebuild starts
        // from the first item.
        SpringPanel.Begin(comPanel.gameObject, m_vPanel_StartPos, 13f);

        // Old clones and lookups are cleared together, so the dictionary never points at destroyed
        // items.
        UIDefineInfo.ClearChild(gobGrid);
        m_dicUniformItem.Clear();

        appDataTeamInfoMe phdData = (appDataTeamInfoMe)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);

        if (null == phdData)
        {
            appLog.LogError("appDataTeamInfoMe 정보가 없습니다.");
            return;
        }

        // Home is named 0000 and away 0001. Every other item takes a counter that starts at 10 and
        // advances for every item, so home and away sort ahead of the rest. Example: with [Home,
        // X, Away, Y], X gets 0011 and Y gets 0013.
        int nIndex = 10;

        foreach (var item in phdData.m_dicUniform)
        {
            GameObject gob = NGUITools.AddChild(gobGrid, gobBasicItem);
            gob.SetActive(true);

            TeamInfoMeBaseUniformItem comItem = gob.GetComponent<TeamInfoMeBaseUniformItem>();
            comItem.SetData(item.Value);

            // Any select type other than these three keeps the default clone name.
            if (item.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Invalid)
            {
                gob.name = gobBasicItem.name + nIndex.ToString("0000");
            }
            else if (item.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home)
            {
                gob.name = gobBasicItem.name + "0000";
            }
            else if (item.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Away)
            {
                gob.name = gobBasicItem.name + "0001";
            }

            m_dicUniformItem.Add(item.Value.m_index_Uni_Em, comItem);

            ++nIndex;
        }

        // Runs after the dictionary is filled, because SetSelectItem finds the item to highlight
        // by dictionary lookup.
        SetSelectItem();

        UIGrid comGrid = gobGrid.GetComponent<UIGrid>();
        // The cell width follows the applied screen width. For example, x = 1280 gives (730.88 -
        // 34) * 0.322 + 11 ≈ 235.4.
        comGrid.cellWidth = (appConfig.GetAppliedScreen().x * 0.571f - 34) * 0.322f + 11f;
        comGrid.repositionNow = true;

        // The template is hidden once the clones exist, since it only serves as their source.
        gobBasicItem.SetActive(false);
        IsSet = true;
    }

    public void SetSelectItem()
    {
        appDataTeamInfoMe phdData = (appDataTeamInfoMe)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);

        if (null == phdData)
        {
            appLog.LogError("appDataTeamInfoMe 정보가 없습니다.");
            return;
        }

        // Any value other than 0 or 1 leaves the current highlight untouched.
        int nSelect = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe).GetComponent<TeamInfoMe>().comBase.comCommon.m_nSelectUniform;

        if (0 == nSelect)
        {
            TeamInfoMeBaseUniformItem comItem = null;
            // If the stored index has no item in the grid, the previous highlight remains.
            if (m_dicUniformItem.TryGetValue(phdData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome, out comItem))
            {
                if (null != comSelectItem)
                {
                    comSelectItem.SelectOnOff(false);
                }

                comSelectItem = comItem;
                comItem.SelectOnOff(true);
            }
        }
        else if (1 == nSelect)
        {
            TeamInfoMeBaseUniformItem comItem = null;
            if (m_dicUniformItem.TryGetValue(phdData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway, out comItem))
            {
                if (null != comSelectItem)
                {
                    comSelectItem.SelectOnOff(false);
                }

                comSelectItem = comItem;
                comItem.SelectOnOff(true);
            }
        }
    }

    void UniformClicked(GameObject val)
    {
        appLog.Log("UniformClicked!! : " + val);

        // Clicking the already highlighted item does nothing. This avoids restarting its tween and
        // sending the change again.
        if (val.GetComponent<TeamInfoMeBaseUniformItem>() == comSelectItem)
        {
            return;
        }

        if (null != comSelectItem)
        {
            comSelectItem.SelectOnOff(false);
        }

        // The highlight moves before the data lookup. If the data is missing, the new item appears
        // selected but nothing is saved.
        comSelectItem = val.GetComponent<TeamInfoMeBaseUniformItem>();
        comSelectItem.SelectOnOff(true);

        appDataTeamInfoMe phdData = (appDataTeamInfoMe)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);

        if (null == phdData)
        {
            appLog.LogError("appDataTeamInfoMe 정보가 없습니다.");
            return;
        }

        TeamInfoMe comTeamInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe).GetComponent<TeamInfoMe>();

        // The data slot is written first, then ChangeUiniform is called with true for home and
        // false for away. Other values leave the data unchanged.
        if (comTeamInfo.comBase.comCommon.m_nSelectUniform == 0)
        {
            phdData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome = comSelectItem.m_stUniEmData.m_index_Uni_Em;
            comTeamInfo.comBase.comCommon.ChangeUiniform(true, comSelectItem.m_stUniEmData.m_index_Uni_Em);
        }
        else if(comTeamInfo.comBase.comCommon.m_nSelectUniform == 1)
        {
            phdData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway = comSelectItem.m_stUniEmData.m_index_Uni_Em;
            comTeamInfo.GetComponent<TeamInfoMe>().comBase.comCommon.ChangeUiniform(false, comSelectItem.m_stUniEmData.m_index_Uni_Em);
        }
    }
}
