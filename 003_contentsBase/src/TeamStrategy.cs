/*
 * Builds a team-tactics screen with six sliders and eight strategy choices, and keeps them in step
 * with the tactics stored in the player table. SetData takes the tactics record and creates the
 * sliders first and the choices second, because creating the choices selects the saved strategy
 * and pushes its values into the sliders. Picking a preset copies its base-data values into the
 * record and moves the sliders. Moving a slider writes a byte back into the record and ticks
 * choice 0, the slot the User case stores as the tactics index. Both lists are indexed by
 * position, so item order must match field and enum order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using netCommon;
using appCommon;
using appMgr;
using contentsBase;
using utilCommon;

public class TeamStrategy : MonoBehaviour
{
	public GameObject gobSettingItemPanel;
	public GameObject gobStrategyTypeItemPanel;
	/// <summary>
	/// Template for the strategy choices. It is cloned eight times and then destroyed inside
	/// CreateTeamStrategyType, so that method can build the list only once.
	/// </summary>
	public GameObject gobStrategyTypeBasicItem;

	public GameObject m_pItemBGOfHelp;

	/// <summary>
	/// Tactics record from the player table; slider and strategy changes are written to its
	/// m_stTacticsTeamDetail fields and m_indexTactics.
	/// </summary>
	private T_stTacticsTeam m_pTacticsTeam;

	/// <summary>
	/// Slider items in creation order: 0 tempo, 1 width, 2 pass direction, 3 defence line, 4 waste
	/// time, 5 offside trap. UpdateTeamStrategySetting relies on this order.
	/// </summary>
	private List<StrategySettingItem> listComSettingItem = new List<StrategySettingItem>();
	/// <summary>
	/// Strategy choices whose list index equals the cast enum value; SetTeamStrategyType uses that
	/// index to find the checkbox to tick.
	/// </summary>
	private List<TeamStrategyTypeItem> listComTypeItem = new List<TeamStrategyTypeItem> ();

	#region Base
	public void SetData()
	{
		appDataPlayer dataPlayer = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0) as appDataPlayer;
		// If player data is missing, no items are created and m_pTacticsTeam keeps its default.
		if (dataPlayer == null) { appLog.LogError("appDataPlayer가 가져올수 없습니다."); return; }
		m_pTacticsTeam = dataPlayer.TacticsTeam;

		// The sliders must exist first, because CreateTeamStrategyType ends by calling
		// SetTeamStrategyType, which writes to listComSettingItem[0] through [5].
		CreateTeamStrategySettingItem ();
		CreateTeamStrategyType ();
	}

	private void CreateTeamStrategySettingItem()
	{
		GameObject pfbStrategySetting = utilSingleTon<appResMgr>.Instance.GetResource("obj_StrategySettingItem", "Prefabs", 
			appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct) as GameObject;

		float fStartY = 0;
		short indexOffSet = 0;
		// Each slider sits 81 units below the previous one, giving y = 0, -81, -162, -243, -324
		// and -405 for the six items.
		float itemOffSetY = -81;

		StrategySettingItem comStrategySetting;

		// Each slider gets its two end labels, the current byte value, and the name of the
		// ChangeSliderValue method on this object that matches it by position.
		comStrategySetting = UIDefineInfo.AddStrategySettingItem (pfbStrategySetting, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_28",
			"$KeyString:UI_PlyerList_menu_61", "$KeyString:UI_PlyerList_menu_62", m_pTacticsTeam.m_stTacticsTeamDetail.byTempo, 
			gameObject, "ChangeSliderValue01");
		comStrategySetting.transform.localPosition = new Vector3 (0, fStartY, 0);
		++indexOffSet;
		listComSettingItem.Add (comStrategySetting);

		comStrategySetting = UIDefineInfo.AddStrategySettingItem (pfbStrategySetting, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_29",
			"$KeyString:UI_PlyerList_menu_63", "$KeyString:UI_PlyerList_menu_64", m_pTacticsTeam.m_stTacticsTeamDetail.byWidth, 
			gameObject, "ChangeSliderValue02");
		comStrategySetting.transform.localPosition = new Vector3 (0, fStartY + (indexOffSet) * itemOffSetY, 0);
		++indexOffSet;
		listComSettingItem.Add (comStrategySetting);

		comStrategySetting = UIDefineInfo.AddStrategySettingItem (pfbStrategySetting, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_30",
			"$KeyString:UI_PlyerList_menu_65", "$KeyString:UI_PlyerList_menu_66", m_pTacticsTeam.m_stTacticsTeamDetail.byPassDirection, 
			gameObject, "ChangeSliderValue03");
		comStrategySetting.transform.localPosition = new Vector3 (0, fStartY + (indexOffSet) * itemOffSetY, 0);
		++indexOffSet;
		listComSettingItem.Add (comStrategySetting);

		comStrategySetting = UIDefineInfo.AddStrategySettingItem (pfbStrategySetting, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_31",
			"$KeyString:UI_PlyerList_menu_55", "$KeyString:UI_PlyerList_menu_67", m_pTacticsTeam.m_stTacticsTeamDetail.byDefenceLine, 
			gameObject, "ChangeSliderValue04");
		comStrategySetting.transform.localPosition = new Vector3 (0, fStartY + (indexOffSet) * itemOffSetY, 0);
		++indexOffSet;
		listComSettingItem.Add (comStrategySetting);

		comStrategySetting = UIDefineInfo.AddStrategySettingItem (pfbStrategySetting, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_32",
			"$KeyString:UI_PlyerList_menu_53", "$KeyString:UI_PlyerList_menu_54", m_pTacticsTeam.m_stTacticsTeamDetail.byWasteTime, 
			gameObject, "ChangeSliderValue05");
		comStrategySetting.transform.localPosition = new Vector3 (0, fStartY + (indexOffSet) * itemOffSetY, 0);
		++indexOffSet;
		listComSettingItem.Add (comStrategySetting);

		comStrategySetting = UIDefineInfo.AddStrategySettingItem (pfbStrategySetting, gobSettingItemPanel, "$KeyString:UI_PlyerList_menu_33",
			"$KeyString:UI_PlyerList_menu_51", "$KeyString:UI_PlyerList_menu_52", m_pTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap, 
			gameObject, "ChangeSliderValue06");
		comStrategySetting.transform.localPosition = new Vector3 (0, fStartY + (indexOffSet) * itemOffSetY, 0);
		++indexOffSet;
		listComSettingItem.Add (comStrategySetting);
	}
	private void CreateTeamStrategyType()
	{
		float fStartY = -10;
		short indexShortTypeOffSet = 0;
		// Choices are spaced 66 units apart starting at -10: the k-th item (k from 0) sits at -10
		// - 66k, which puts the eighth at -472.
		float fOffSetY = -66;

		GameObject StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		TeamStrategyTypeItem comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();

		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY, 0);
		// The running index 0 to 7 is cast straight to the enum, so the enum values must run in
		// the same order as these labels.
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_35";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_36";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_37";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_38";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_39";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_40";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_41";
		listComTypeItem.Add (comStrategyTypeItem);

		StrategyTypeItem = NGUITools.AddChild (gobStrategyTypeItemPanel, gobStrategyTypeBasicItem);
		comStrategyTypeItem = StrategyTypeItem.GetComponent<TeamStrategyTypeItem> ();
		StrategyTypeItem.transform.localPosition = new Vector3 (0, fStartY + indexShortTypeOffSet * fOffSetY, 0);
		comStrategyTypeItem.TeamStrategyType = (UIDefineInfo.eTeamStrategyType)indexShortTypeOffSet;
		++indexShortTypeOffSet;
		comStrategyTypeItem.GetComponentInChildren<UILabel> ().text = "$KeyString:UI_PlyerList_menu_42";
		listComTypeItem.Add (comStrategyTypeItem);
		
		// Ticks the saved choice; m_indexTactics must be below 8, or the list index throws.
		listComTypeItem [m_pTacticsTeam.m_indexTactics].GetComponent<UICheckbox> ().isChecked = true;
		// The template is destroyed only after all eight clones exist. DestroyImmediate removes it
		// in this frame rather than at the end of the frame.
		DestroyImmediate (gobStrategyTypeBasicItem);

		// Reapplies the saved strategy so the sliders show its values. For a preset this also
		// reloads the preset's base values over the stored detail.
		SetTeamStrategyType ((UIDefineInfo.eTeamStrategyType)m_pTacticsTeam.m_indexTactics);
	}

	private void SetTeamStrategyType(UIDefineInfo.eTeamStrategyType type)
	{
		appLog.Log ("SetTeamStrategyType : " + type);
		// The type's checkbox is ticked before its values are applied, so (int)type must be a
		// valid list index from 0 to 7.
		listComTypeItem [(int)type].GetComponent<UICheckbox> ().isChecked = true; 
		switch (type)
		{
		case UIDefineInfo.eTeamStrategyType.User:
			// User keeps the current detail values and only records index 0, so the sliders are
			// refreshed without change.
			m_pTacticsTeam.m_indexTactics = 0;
			break;
		case UIDefineInfo.eTeamStrategyType.ExtreamDefense:
		case UIDefineInfo.eTeamStrategyType.Defense:
		case UIDefineInfo.eTeamStrategyType.CounterAttack:
		case UIDefineInfo.eTeamStrategyType.Normal:
		case UIDefineInfo.eTeamStrategyType.Domination:
		case UIDefineInfo.eTeamStrategyType.Attack:
		case UIDefineInfo.eTeamStrategyType.ExtreamAttack:
			// Presets store their enum value as the tactics index and read base data keyed by the
			// same number; for example, a preset with value 3 reads table entry 3.
			m_pTacticsTeam.m_indexTactics = (ushort)type;
			hdTactcis_Team baseData = utilSingleTon<theManagerBaseData>.Instance.GetBaseData (TTYPE.eData_Tactics_Team, Convert.ToUInt16(type)) as hdTactcis_Team;
			// A missing base-data entry returns before UpdateTeamStrategySetting. By then
			// m_indexTactics has already changed, but the sliders keep their old positions.
			if (baseData == null) { appLog.LogError("hdCompetiton을 찾을 수 없습니다."); return; }
			m_pTacticsTeam.m_stTacticsTeamDetail.byTempo = baseData.m_byTempo;
			m_pTacticsTeam.m_stTacticsTeamDetail.byWidth = baseData.m_byWidth;
			// Pass direction is not read from base data; every preset sets it to the fixed value
			// 50.
			m_pTacticsTeam.m_stTacticsTeamDetail.byPassDirection = 50;
			m_pTacticsTeam.m_stTacticsTeamDetail.byDefenceLine = baseData.m_byDefenceLine;
			m_pTacticsTeam.m_stTacticsTeamDetail.byWasteTime = baseData.m_byWasteTime;
			m_pTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap = baseData.m_byOffsideTrap;
			break;
		default:
			// An unknown type logs and returns without moving the sliders.
			appLog.LogError("TeamStrategy::SetSetting() 예외발생");
			return;
		}
		UpdateTeamStrategySetting ();
	}

	private void UpdateTeamStrategySetting()
	{
		// Each stored byte goes through ConvertToFloatTacticsValue and is divided by 100 for the
		// slider. If the conversion yields 50, the slider sits at 0.5.
		listComSettingItem[0].comSlider.sliderValue = 
			UIDefineInfo.ConvertToFloatTacticsValue(m_pTacticsTeam.m_stTacticsTeamDetail.byTempo)/100;
		listComSettingItem[1].comSlider.sliderValue = 
			UIDefineInfo.ConvertToFloatTacticsValue(m_pTacticsTeam.m_stTacticsTeamDetail.byWidth)/100;
		listComSettingItem[2].comSlider.sliderValue = 
			UIDefineInfo.ConvertToFloatTacticsValue(m_pTacticsTeam.m_stTacticsTeamDetail.byPassDirection)/100;
		listComSettingItem[3].comSlider.sliderValue = 
			UIDefineInfo.ConvertToFloatTacticsValue(m_pTacticsTeam.m_stTacticsTeamDetail.byDefenceLine)/100;
		listComSettingItem[4].comSlider.sliderValue = 
			UIDefineInfo.ConvertToFloatTacticsValue(m_pTacticsTeam.m_stTacticsTeamDetail.byWasteTime)/100;
		listComSettingItem[5].comSlider.sliderValue = 
			UIDefineInfo.ConvertToFloatTacticsValue(m_pTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap)/100;
	}


	#endregion

	#region 콜백
	private void ChangeTeamStrategyType(object val)
	{
		// val must be a boxed int; any other boxed type makes the unboxing cast throw.
		SetTeamStrategyType ((UIDefineInfo.eTeamStrategyType)(int)val);
	}
	/// <summary>
	/// val must be a boxed float. A slider value of exactly 0 becomes 1, and any other value is
	/// scaled by 100: 0.5 gives 50, and 0.734 gives 73.4, which Convert.ToByte rounds to 73.
	/// </summary>
	private void ChangeSliderValue01(object val)
	{
		// 0 일때 1
		float fvalue = ((float)val == 0) ? 1 : (float)val * 100.0f;

		// Convert.ToByte rounds to the nearest whole number and throws OverflowException outside 0
		// to 255. An unchanged value returns here and leaves the current choice ticked.
		if (m_pTacticsTeam.m_stTacticsTeamDetail.byTempo == Convert.ToByte (fvalue))
			return;

		m_pTacticsTeam.m_stTacticsTeamDetail.byTempo = Convert.ToByte(fvalue);
		// Any real change marks the tactics as custom by ticking choice 0, the slot the User case
		// stores as index 0.
		listComTypeItem[0].GetComponent<UICheckbox>().isChecked = true;
	}
	/// <summary>
	/// Same rule as ChangeSliderValue01, applied to byWidth.
	/// </summary>
	private void ChangeSliderValue02(object val)
	{
		float fvalue = ((float)val == 0) ? 1 : (float)val * 100.0f;

		if (m_pTacticsTeam.m_stTacticsTeamDetail.byWidth == Convert.ToByte (fvalue))
			return;

		m_pTacticsTeam.m_stTacticsTeamDetail.byWidth = Convert.ToByte(fvalue);
		listComTypeItem[0].GetComponent<UICheckbox>().isChecked = true;
	}
	/// <summary>
	/// Same rule for byPassDirection; once the slider is moved, its value replaces the fixed 50
	/// that a preset sets here.
	/// </summary>
	private void ChangeSliderValue03(object val)
	{
		float fvalue = ((float)val == 0) ? 1 : (float)val * 100.0f;

		if (m_pTacticsTeam.m_stTacticsTeamDetail.byPassDirection == Convert.ToByte (fvalue))
			return;
		
		m_pTacticsTeam.m_stTacticsTeamDetail.byPassDirection = Convert.ToByte(fvalue);
		listComTypeItem[0].GetComponent<UICheckbox>().isChecked = true;
	}
	/// <summary>
	/// Same rule for byDefenceLine.
	/// </summary>
	private void ChangeSliderValue04(object val)
	{
		float fvalue = ((float)val == 0) ? 1 : (float)val * 100.0f;

		if (m_pTacticsTeam.m_stTacticsTeamDetail.byDefenceLine == Convert.ToByte (fvalue))
			return;
		
		m_pTacticsTeam.m_stTacticsTeamDetail.byDefenceLine = Convert.ToByte(fvalue);
		listComTypeItem[0].GetComponent<UICheckbox>().isChecked = true;
	}
	/// <summary>
	/// Same rule for byWasteTime.
	/// </summary>
	private void ChangeSliderValue05(object val)
	{
		float fvalue = ((float)val == 0) ? 1 : (float)val * 100.0f;

		if (m_pTacticsTeam.m_stTacticsTeamDetail.byWasteTime == Convert.ToByte (fvalue))
			return;
		
		m_pTacticsTeam.m_stTacticsTeamDetail.byWasteTime = Convert.ToByte(fvalue);
		listComTypeItem[0].GetComponent<UICheckbox>().isChecked = true;
	}
	/// <summary>
	/// Same rule for byOffsideTrap, the last slider at list index 5.
	/// </summary>
	private void ChangeSliderValue06(object val)
	{
		float fvalue = ((float)val == 0) ? 1 : (float)val * 100.0f;

		if (m_pTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap == Convert.ToByte (fvalue))
			return;
		
		m_pTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap = Convert.ToByte(fvalue);
		listComTypeItem[0].GetComponent<UICheckbox>().isChecked = true;
	}

	#endregion
}
