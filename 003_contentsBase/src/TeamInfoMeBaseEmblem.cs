/*
 * Builds the scrollable list of emblems the team owns and handles picking one. SetData springs the
 * panel back to the position saved in Awake, clears the grid and clones gobBasicItem once per
 * entry of the TeamInfoMe emblem dictionary. It then sizes and repositions the grid. EmblemClicked
 * moves the highlight, writes the picked index into TeamInfoMe and redraws the header through
 * ChangeEmblem. IsSet becomes true only after a full build.
 */
using UnityEngine;
using appMgr;
using utilCommon;
using netCommon;
using appCommon;
using System.Collections.Generic;
using contentsBase;

public class TeamInfoMeBaseEmblem : MonoBehaviour
{
    public UIPanel comPanel;
    public GameObject gobGrid;
    public GameObject gobBasicItem;
    public TeamInfoMeBaseEmblemItem comSelectItem;
    public bool IsSet = false;

    private Vector3 m_vPanel_StartPos;

    void Awake()
    {
        // Taken in Awake, before any SetData, so every rebuild can spring the panel back to this
        // start position.
        m_vPanel_StartPos = comPanel.transform.localPosition;
    }
    public void SetData()
    {
        SpringPanel.Begin(comPanel.gameObject, m_vPanel_StartPos, 13f);

        UIDefineInfo.ClearChild(gobGrid);

        appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
        if (null == pDataTeamInfoMe)
        {
            appLog.LogError("appDataTeamInfoMe 없습니다.");
            return;
        }
        
        // 배열 뒤에서 부터지정 위해 배열 시작번호 부터 설정
        int index = 10;
        // Entries marked Invalid are named with a four-digit counter that starts at 10, such as
        // Item0010 and Item0011. The Home entry is named Item0000. Entries of any other type keep
        // their cloned name. The counter advances for every entry, Home included.
        foreach (KeyValuePair<ushort, T_stTeam_Uni_Em> kvp in pDataTeamInfoMe.m_dicEmblem)
        {
            GameObject obj = NGUITools.AddChild(gobGrid, gobBasicItem);
            obj.SetActive(true);
            TeamInfoMeBaseEmblemItem com = obj.GetComponent<TeamInfoMeBaseEmblemItem>();
            com.SetData(kvp.Value);

			if(kvp.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Invalid)
			{
            	obj.name = gobBasicItem.name + index.ToString("0000");     // 오브젝트 이름 뒤에 배열번호 찍어준다.
            }
			else if(kvp.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home)
			{
				obj.name = gobBasicItem.name + "0000";
				// The Home entry becomes the current selection and starts its highlight.
				comSelectItem = obj.GetComponent<TeamInfoMeBaseEmblemItem>();
				comSelectItem.SelectOnOff(true);
			}

			index++;
        }

        // 첫생성 시 받아오는 이미지 크기에 따라 포지션이 다르므로 첫 그리드 강제 리포지션 
        UIGrid objGrid = gobGrid.GetComponent<UIGrid>();
        // Example: an applied screen width of 1280 gives (730.88 - 34) * 0.322 + 11, which is
        // about 235.4.
        objGrid.cellWidth = (appConfig.GetAppliedScreen().x * 0.571f - 34f) * 0.322f + 11f;
        objGrid.repositionNow = true;

        // The template is hidden after cloning. The clones stay visible because each was activated
        // when added.
        gobBasicItem.SetActive(false);

        IsSet = true;
    }

    /// <summary>
    /// val is the clicked item's game object, and clicking the current selection returns early.
    /// This method only changes local data and the header; it sends nothing.
    /// </summary>
    void EmblemClicked(GameObject val)
    {
        appLog.Log("EmblemClicked!! : " + val);
        if (val.GetComponent<TeamInfoMeBaseEmblemItem>() == comSelectItem)
        {
            return;
        }

        if (null != comSelectItem)
        {
            comSelectItem.SelectOnOff(false);
        }

        comSelectItem = val.GetComponent<TeamInfoMeBaseEmblemItem>();
        comSelectItem.SelectOnOff(true);

        appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
        if (null == pDataTeamInfoMe)
        {
            appLog.LogError("appDataTeamInfoMe 없습니다.");
            return;
        }

        // Only the emblem index in the local TeamInfoMe data changes here.
        pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexEmblem = comSelectItem.m_stUniEmData.m_index_Uni_Em;

        utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe).GetComponent<TeamInfoMe>().comBase.comCommon.ChangeEmblem(comSelectItem.m_stUniEmData.m_index_Uni_Em);
    }
}
