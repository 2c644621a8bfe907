/*
 * Builds a region picker for scouting. Awake clones a template into a 3×5 grid of fifteen region
 * buttons, each filled with the region name from base data, an image name and the number of
 * players found there from scout data. The count label of the region with the most found players
 * is recoloured, and the template is then destroyed. Each button gets a reference back to this
 * popup. SelectLocalItem selects a button on the first click and confirms it on a second click on
 * the same button. Confirming parses the region index out of the button's name, sends it to the OK
 * target set in SetPopupType, and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using appCommon;
using appMgr;
using utilCommon;
using contentsBase;

public class UIPopupScoutLocaleSelect : UIPopupBaseType
{
	/// <summary>
	/// The grid is 3 columns by 5 rows, giving 15 buttons.
	/// </summary>
	const int m_con_iBtnWidth = 3;
	const int m_con_iBtnHeight = 5;
	const int m_con_iBtnCount = 15;

	public GameObject BasicItem;
	public GameObject ListGroupObject;

	public UISprite SelectSprite;
	public ScoutUILocalBtnItem m_pSelectedLocalBtnItem;
	public List<T_stScout_RegionInfo> listFoundPlayerCount = new List<T_stScout_RegionInfo>();

	protected override void Awake()
	{

		int iMaxFoundPlayerCount = 0;		//	최대 선수수
		GameObject maxRegion = null;		//	최대 선수수를 보유한 섹터

		appDataScout pPlayerScoutList = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
		for (int i = 0; i < m_con_iBtnCount; ++i)
		{


			GameObject obj = NGUITools.AddChild(ListGroupObject, BasicItem);
			// Column is i % 3 and row is i / 3. For example, i = 4 falls in column 1, row 1, which
			// places it at (361, -233).
			float fBtnWidth = 252 * (i % m_con_iBtnWidth);
			float fBtnHeight = 68 * (i / m_con_iBtnWidth);
			obj.transform.localPosition = new Vector3(109 + fBtnWidth, -165 - fBtnHeight, 0);

			// This switch fixes which region appears in each grid slot, reading left to right and
			// top to bottom.
			ushort iRegionIdx = 0;
			switch (i)
			{
				case 0: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_North_Europe; break;
				case 1: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_East_Asia; break;
				case 2: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_North_Amarican; break;
				case 3: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Westeren_Europe; break;
				case 4: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Southeast_Asia; break;
				case 5: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_South_America; break;
				case 6: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Central_Europe; break;
				case 7: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Central_Asia;  break;
				case 8: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Northern_Africa; break;
				case 9: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_East_Europe; break;
				case 10: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_West_Asia; break;
				case 11: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Center_Africa; break;
				case 12: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Southern_Europe; break;
				case 13: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_Oceania; break;
				case 14: iRegionIdx = (byte)REGION_INDEX.REGION_INDEX_South_Africa; break;
			}


			// The name carries the region index as two digits. SelectLocalItem parses it back, so
			// this format and that parse must stay in step.
			obj.name = string.Format("btn_Locale_{0:D2}", iRegionIdx);

			//해당 객체에 부모 타고 올라가면 Uipanel이 나타남. 그래서 Edit에서 나타나지 않음. 안나타나게 해줘야함.
			UIPanel panel = obj.GetComponent<UIPanel>();
			if (null != panel)
			{
				Destroy(panel);
			}


			theManagerBaseData managerBaseData = utilSingleTon<theManagerBaseData>.Instance;
			hdScoutRegion pRegionData = (hdScoutRegion)managerBaseData.GetBaseData(contentsBase.TTYPE.eData_Scout_Region, iRegionIdx);


			obj.GetComponent<ScoutUILocalBtnItem>().PopupScoutLocalSelectScript = this;
			int iFoundPlayerCount = 0;
			// A region missing from scout data keeps a count of 0 and is not added to
			// listFoundPlayerCount.
			if (pPlayerScoutList != null)
			{
				dataScoutRegion pScoutRegion;
				pPlayerScoutList.m_dicRegion.TryGetValue(iRegionIdx, out pScoutRegion);
				if (pScoutRegion != null)
				{
					iFoundPlayerCount = pScoutRegion.m_region.m_usFoundPlayerCount;
					listFoundPlayerCount.Add(pScoutRegion.m_region);

				}
			}
			// Uses <=, so ties go to the later button. With no scout data, every count is 0 and
			// the last button (i = 14) gets the highlight.
			if (iMaxFoundPlayerCount <= iFoundPlayerCount)
			{
				iMaxFoundPlayerCount = iFoundPlayerCount;
				maxRegion = obj;
			}
			obj.GetComponent<ScoutUILocalBtnItem>().SetData(iRegionIdx, pRegionData.m_strRegionName, GetStringLocalImageName(iRegionIdx), iFoundPlayerCount);
			obj.GetComponent<UIImageButton>().fInitTIme = 0;

		}

		if (null != maxRegion)
		{
			maxRegion.GetComponent<ScoutUILocalBtnItem>().PlayerCountLabel.color = new Color32(254, 197, 0, 255);
		}

		foreach(T_stScout_RegionInfo info in listFoundPlayerCount)
		{
			Debug.LogError("m_indexScoutRegion : " + info.m_indexScoutRegion + "   , m_usFoundPlayerCount : " + info.m_usFoundPlayerCount); 
		}

		// The template is destroyed after cloning so that it does not remain as a sixteenth
		// button.
		Destroy(BasicItem);
	}

	/// <summary>
	/// The OK target is the Scout UI if it is open, otherwise the ScoutList UI. If neither is
	/// found, OkayButtonEventObject is left as it was. The method invoked is OnLocaleSelect with
	/// the region index.
	/// </summary>
	public override void SetPopupType()
	{
		UIPanel panel = GetComponent<UIPanel>();
		if (null != panel)
		{
			Destroy(panel);
		}
		appLog.Log("UIPopupScoutLocaleSelect - SetPopupType()");
		m_pPopupBasic.m_PopupSize = new Vector2(796, 421);

		m_pPopupBasic.TitleText = "LOCAL LIST";

		m_pPopupBasic.SetPopup();
		GameObject pLobby = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Scout);
		if (pLobby != null)
		{
			m_pPopupBasic.OkayButtonEventObject = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Scout);
		}
		else
		{
			pLobby = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ScoutList);
			if (pLobby != null)
			{
				m_pPopupBasic.OkayButtonEventObject = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ScoutList);
			}
		}

		m_pPopupBasic.OkayButtonEventMethod = "OnLocaleSelect";

		m_pPopupBasic.LogoSprite.gameObject.SetActive(false);
		m_pPopupBasic.BottomSprite.gameObject.SetActive(false);
		appLog.Log(ListGroupObject);
		appLog.Log(BasicItem);
	}

	/// <summary>
	/// Maps a region index to its image name; any unlisted index yields an empty string.
	/// </summary>
	public string GetStringLocalImageName(ushort iRegionIdx)
	{
		switch (iRegionIdx)
		{
			case (ushort)REGION_INDEX.REGION_INDEX_East_Asia: return "EastAsia";
			case (ushort)REGION_INDEX.REGION_INDEX_West_Asia: return "WestAsia";
			case (ushort)REGION_INDEX.REGION_INDEX_South_America: return "SouthAmerica";
			case (ushort)REGION_INDEX.REGION_INDEX_North_Amarican: return "NorthAmerica";
			case (ushort)REGION_INDEX.REGION_INDEX_Oceania: return "Oceania";
			case (ushort)REGION_INDEX.REGION_INDEX_South_Africa: return "SouthAfrica";
			case (ushort)REGION_INDEX.REGION_INDEX_Center_Africa: return "CentralAfrica";
			case (ushort)REGION_INDEX.REGION_INDEX_Northern_Africa: return "NorthAfrica";
			case (ushort)REGION_INDEX.REGION_INDEX_East_Europe: return "EasternEurope";
			case (ushort)REGION_INDEX.REGION_INDEX_Westeren_Europe: return "WesternEurope";
			case (ushort)REGION_INDEX.REGION_INDEX_Southern_Europe: return "SouthernEurope";
			case (ushort)REGION_INDEX.REGION_INDEX_North_Europe: return "NorthEurope";
			case (ushort)REGION_INDEX.REGION_INDEX_Central_Europe: return "CentralEurope";
			case (ushort)REGION_INDEX.REGION_INDEX_Central_Asia: return "CentralAsia";
			case (ushort)REGION_INDEX.REGION_INDEX_Southeast_Asia: return "SoutheastAsia";
			default: return string.Empty;
		}
	}

	/// <summary>
	/// A first click on a button deselects the previous one, selects this one and moves
	/// SelectSprite onto it. A second click on the same button confirms the choice.
	/// </summary>
	void SelectLocalItem(GameObject go)
	{
		ScoutUILocalBtnItem pScoutUILocalBtnItem = go.GetComponent<ScoutUILocalBtnItem>();
		if (m_pSelectedLocalBtnItem == pScoutUILocalBtnItem)
		{
			m_pSelectedLocalBtnItem.OnSelect(false);
			m_pSelectedLocalBtnItem = null;
			SelectSprite.gameObject.SetActive(false);

			appLog.Log(go);

			// 버튼 Index 추출
			int iIndex = System.Convert.ToInt32((go.name.Substring("btn_Locale_".Length, go.name.Length - "btn_Locale_".Length)));
			m_pPopupBasic.OkayButtonEventObject.SendMessage(m_pPopupBasic.OkayButtonEventMethod, iIndex, SendMessageOptions.DontRequireReceiver);
			m_pPopupBasic.ClosePopupUI();
		}
		else
		{
			if (null != m_pSelectedLocalBtnItem) { m_pSelectedLocalBtnItem.OnSelect(false); }


			m_pSelectedLocalBtnItem = pScoutUILocalBtnItem;
			m_pSelectedLocalBtnItem.OnSelect(true);
			SelectSprite.transform.localPosition = m_pSelectedLocalBtnItem.transform.localPosition;
			SelectSprite.gameObject.SetActive(true);
		}

	}
}
