/*
 * Drives the personal tactics panel, which has nine slider rows, one per tactic attribute, and a
 * grid with one item per player from the player tactics table. SetData builds the rows and items
 * and shows gobBlock. ChangePersonalStrategyItemOn and Off track selected player serials in
 * m_listSelectedItems. A successful selection loads that player's values into the sliders and
 * hides gobBlock, and removing the last selection shows it again. Each row calls its
 * ChangeSliderValue method by name, and that method forwards to SetTactices, which writes the
 * value into the detail data of each selected player.
 */
using UnityEngine;
using System.Collections.Generic;
using appCommon;


public class PersonalStrategy : MonoBehaviour
{
    public GameObject gobSettingItemPanel;
    public GameObject gobPersonalStrategyItemGrid;
    public GameObject gobPersonalStrategyBasicItem;
    public GameObject gobBlock;

    /// <summary>
    /// Panel position captured in Awake so CreatePersonalStrategyType can spring the panel back to
    /// it on each rebuild.
    /// </summary>
    private Vector3 vSettingItemPanel_LocalPos;
   
    /// <summary>
    /// Slider rows in creation order; SetPlayerTacticsBar reads indices 0 to 8 as Dribble,
    /// LongShot, PassType, ThroughPass, Cross, Overlapping, Pressure, DefenceType, MarkingDistance.
    /// </summary>
    private List<StrategySettingItem> listComSettingItem = new List<StrategySettingItem>();
    /// <summary>
    /// Selected player serials; as a List it stores a serial twice if selected twice, and one Off
    /// call removes one copy.
    /// </summary>
    private List<long> m_listSelectedItems = new List<long>();

    void Awake()
    {
        vSettingItemPanel_LocalPos = gobSettingItemPanel.transform.localPosition;
    }

    /// <summary>
    /// Each call adds nine more rows to listComSettingItem and new items to the grid; gobBlock
    /// stays shown until a player is selected.
    /// </summary>
    public void SetData()
    {
        CreatePersonalStrategySettingItem();                           // 세팅바 만들기
        CreatePersonalStrategyType();
        gobBlock.SetActive(true);
    }

    private void CreatePersonalStrategySettingItem()
    {
        GameObject gobBasicItem = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_StrategySettingItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);

        // Row y positions are height + index * fRowHeight: 0, -81, -162 and so on, down to -648
        // for the ninth row.
        float height = -0f;
        short index = 0;
        float fRowHeight = -81f;


        // Each row registers a callback method name on this gameObject, so renaming a
        // ChangeSliderValue method cuts that row's link.
        StrategySettingItem comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_43", "$KeyString:UI_PlyerList_menu_51", "$KeyString:UI_PlyerList_menu_52", 50, gameObject,"ChangeSliderValue01");
        comSettingItem.transform.localPosition = new Vector3(0, height, 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_44", "$KeyString:UI_PlyerList_menu_51", "$KeyString:UI_PlyerList_menu_52", 50, gameObject, "ChangeSliderValue02");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_AddList_24", "$KeyString:UI_PlyerList_menu_53", "$KeyString:UI_PlyerList_menu_54", 50, gameObject, "ChangeSliderValue03");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_45", "$KeyString:UI_PlyerList_menu_51", "$KeyString:UI_PlyerList_menu_52", 50, gameObject, "ChangeSliderValue04");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_46", "$KeyString:UI_PlyerList_menu_51", "$KeyString:UI_PlyerList_menu_52", 50, gameObject, "ChangeSliderValue05");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_47", "$KeyString:UI_PlyerList_menu_51", "$KeyString:UI_PlyerList_menu_52", 50, gameObject, "ChangeSliderValue06");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        // The order of these calls fixes each attribute's index in listComSettingItem, which
        // SetPlayerTacticsBar and the numbered callbacks depend on.
        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_48", "$KeyString:UI_PlyerList_menu_55", "$KeyString:UI_PlyerList_menu_56", 50, gameObject, "ChangeSliderValue07");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_49", "$KeyString:UI_PlyerList_menu_57", "$KeyString:UI_PlyerList_menu_58", 50, gameObject, "ChangeSliderValue08");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);

        comSettingItem = UIDefineInfo.AddStrategySettingItem(gobBasicItem, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_50", "$KeyString:UI_PlyerList_menu_55", "$KeyString:UI_PlyerList_menu_56", 50, gameObject, "ChangeSliderValue09");
        comSettingItem.transform.localPosition = new Vector3(0, height + (index * fRowHeight), 0);

        index++;
        listComSettingItem.Add(comSettingItem);
    }

    private void CreatePersonalStrategyType()
    {
        // Springs the panel back to its Awake position with strength 13 before the grid is
        // refilled.
        SpringPanel.Begin(gobSettingItemPanel, vSettingItemPanel_LocalPos, 13.0f, null);

		appDataPlayer theDataHouse = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);

		if (null == theDataHouse)
		{
			appLog.LogError("개인 전술 데이터를 참조 실패");
			return;
		}

        foreach (contentsBase.T_stTacticsPlayer dt in theDataHouse.m_dicPlayerTactics.Values)
        {
            // Compares enum order: locations numerically after SUB_6 are skipped, so only those at
            // or before SUB_6 get an item.
            if ((int)contentsBase.eLocationPlayer.SUB_6 < (int)dt.m_eLocation)
                continue;

            // After the first run the template is hidden, so clones come out inactive and are
            // activated explicitly below.
            GameObject btPersonalStrategyItem = NGUITools.AddChild(gobPersonalStrategyItemGrid, gobPersonalStrategyBasicItem);
            // The item's name is derived from the player's location through SortItemByLineUp.
            btPersonalStrategyItem.name = UIDefineInfo.SortItemByLineUp(dt.m_eLocation);
            btPersonalStrategyItem.SetActive(true);

            PersonalStrategyItem scpPersonalStrategyItem = btPersonalStrategyItem.GetComponent<PersonalStrategyItem>();
            scpPersonalStrategyItem.SetData(dt.m_serialPlayer);
        }

        // Asks the UIGrid to lay out the new items on its next update; the template is hidden
        // afterwards so it does not show in the grid.
        gobPersonalStrategyItemGrid.GetComponent<UIGrid>().repositionNow = true;
        gobPersonalStrategyBasicItem.SetActive(false);
    }

    /// <summary>
    /// Needs the nine rows from SetData. Dividing the converted value by 100 reverses the times 100
    /// in SetTactices, so a converted 37 shows as 0.37 on the slider.
    /// </summary>
    public void SetPlayerTacticsBar(contentsBase.T_stTacticsPlayerDetail data)
    {
        listComSettingItem[0].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byDribble) / 100f;
        listComSettingItem[1].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byLongShot) / 100f;
        listComSettingItem[2].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byPassType) / 100f;
        listComSettingItem[3].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byThroughPass) / 100f;
        listComSettingItem[4].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byCross) / 100f;
        listComSettingItem[5].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byOverlapping) / 100f;
        listComSettingItem[6].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byPressure) / 100f;
        listComSettingItem[7].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byDefenceType) / 100f;
        listComSettingItem[8].comSlider.sliderValue = UIDefineInfo.ConvertToFloatTacticsValue(data.byMarkingDistance) / 100f;
    }

    /// <summary>
    /// Rebuilds only the grid items from the current table data; the slider rows are untouched.
    /// </summary>
    public void UpdateUI()
    {
        UIDefineInfo.ClearChild(gobPersonalStrategyItemGrid);
        CreatePersonalStrategyType();
    }

    /// <summary>
    /// val must be a boxed long, or the unboxing cast throws.
    /// </summary>
    public void ChangePersonalStrategyItemOn(object val)
    {
        appLog.Log("ChangePersonalStrategyItemOn : " + val);

        long serial = (long)val;

        // The serial is recorded before validation, so it stays selected even if its tactics entry
        // is missing.
        m_listSelectedItems.Add(serial);

        appDataPlayer theDataHouse = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);

        if (null == theDataHouse)
        {
            appLog.LogError("개인 전술 데이터를 참조 실패");
            return;
        }

        if (false == theDataHouse.m_dicPlayerTactics.ContainsKey(serial))
        {
            appLog.LogError("m_dicPlayerTactics에서 " + serial + " 타입(Key) 값을 찾을 수 없습니다.");
            return;
        }

        contentsBase.T_stTacticsPlayerDetail detail_data = theDataHouse.m_dicPlayerTactics[serial].m_stPlayerTacticsDetail;

        // The sliders show the most recently selected player's values, even when several are
        // selected.
        SetPlayerTacticsBar(detail_data);

        // Only a successful load hides gobBlock.
        gobBlock.SetActive(false);
    }

    public void ChangePersonalStrategyItemOff(object val)
    {
        appLog.Log("ChangePersonalStrategyItemOff : " + val);
        // Removes one occurrence; List.Remove ignores a serial that is not present.
        m_listSelectedItems.Remove((long)val);

        if (0 == m_listSelectedItems.Count)
        {
            gobBlock.SetActive(true);
        }
    }

    /// <summary>
    /// Slider callbacks invoked by the names registered in CreatePersonalStrategySettingItem; 01 to
    /// 09 follow the row order.
    /// </summary>
    void ChangeSliderValue01(object val)
    {
        appLog.Log("Dribble 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.Dribble, val);
    }

    void ChangeSliderValue02(object val)
    {
        appLog.Log("LongShot 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.LongShot, val);
    }

    void ChangeSliderValue03(object val)
    {
        appLog.Log("PassType 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.PassType, val);
    }

    void ChangeSliderValue04(object val)
    {
        appLog.Log("ThroughPass 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.ThroughPass, val);
    }

    void ChangeSliderValue05(object val)
    {
        appLog.Log("Cross 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.Cross, val);
    }

    void ChangeSliderValue06(object val)
    {
        appLog.Log("Overlapping 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.Overlapping, val);
    }

    void ChangeSliderValue07(object val)
    {
        appLog.Log("Pressure 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.Pressure, val);
    }

    void ChangeSliderValue08(object val)
    {
        appLog.Log("DefenceType 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.DefenceType, val);
    }

    void ChangeSliderValue09(object val)
    {
        appLog.Log("MarkingDistance 슬라이더의 변경 : " + val.ToString());
        SetTactices(UIDefineInfo.ePersonalStrategyType.MarkingDistance, val);
    }


    /// <summary>
    /// 전술 데이터 변경
    /// </summary>
    /// <param name="type">변경시킬 타입</param>
    /// <param name="val">슬라이드바의 값</param>
    void SetTactices(UIDefineInfo.ePersonalStrategyType type, object val)
    {
        // A slider value of exactly 0 is stored as 1; any other value is scaled by 100, so 0.37
        // becomes 37 and 1 becomes 100. val must be a boxed float.
        float fVal = (float)val == 0 ? 1 : (float)val * 100f;
        // Convert.ToByte rounds to the nearest integer and throws OverflowException outside 0 to
        // 255.
        byte byVal = System.Convert.ToByte(fVal);

        appLog.Log("선택된 아이템 수 : " + m_listSelectedItems.Count);

		// Applies the one attribute to every selected player; with nothing selected nothing is
		// written.
		foreach(long serial in m_listSelectedItems)
		{
			appDataPlayer theDataHouse = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
			
			if (null == theDataHouse)
			{
			    appLog.LogError("개인 전술 데이터를 참조 실패");
			    return;
			}
			
			// A missing serial stops the whole loop, so the selected players after it keep their
			// old value.
			if (false == theDataHouse.m_dicPlayerTactics.ContainsKey(serial))
			{
			    appLog.LogError("m_dicPlayerTactics에서 " + serial + " 타입(Key) 값을 찾을 수 없습니다.");
			    return;
			}
			
			contentsBase.T_stTacticsPlayerDetail detail_data = theDataHouse.m_dicPlayerTactics[serial].m_stPlayerTacticsDetail;
			
			// Only the field matching type is written; the other attributes keep their values.
			switch (type)
			{
			    case UIDefineInfo.ePersonalStrategyType.Dribble:
			        detail_data.byDribble = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.LongShot:
			        detail_data.byLongShot = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.PassType:
			        detail_data.byPassType = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.ThroughPass:
			        detail_data.byThroughPass = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.Cross:
			        detail_data.byCross = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.Overlapping:
			        detail_data.byOverlapping = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.Pressure:
			        detail_data.byPressure = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.DefenceType:
			        detail_data.byDefenceType = byVal;
			        break;
			
			    case UIDefineInfo.ePersonalStrategyType.MarkingDistance:
			        detail_data.byMarkingDistance = byVal;
			        break;
			
			    default:
			        appLog.LogError("ePersonalStrategyType에서 찾을 수 없습니다.");
			        return;
			}
		}
    }

}
