/*
 * Places the scout map's region buttons for the selected continent and sets their found-player
 * counts and colours. S_ScoutBtn holds one button's layout. MakeButtonInfo fills a fixed table of
 * these per continent; SetButton reads it to clone BasicObject under GroupObject, and
 * ScoutAirplaneAnimator reads it for its flight arcs. Start must build the table before SetButton
 * and InitializeAirplanePath, since both index it. Counts come from appDataScout: region groups
 * for All, single regions for any other continent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using appScout;
using System;
using appCommon;
using appMgr;
using contentsBase;
using utilCommon;

namespace appScout
{
	/// <summary>
	/// Describes one map button: bar size, direction, position, region or region group index,
	/// button x and sort side. All of these go to ScoutRegionButton.SetData.
	/// </summary>
	public class S_ScoutBtn
	{
		public float fBarSize = 0;
		public bool bTopToBottom = true;
		/// <summary>
		/// Used both as the button's local position and, in the All list, as the end point of an
		/// airplane arc.
		/// </summary>
		public Vector2 vecPos = new Vector2(0,0);
		public ushort iRegionStaticIdx = 0;
		/// <summary>
		/// Left at -1 by every entry except two Europe entries (185 and 115).
		/// </summary>
		public float fButtonPositionX = -1;
		public bool bSortLeft = true;

		public S_ScoutBtn(float fBarSize, bool bTopToBottom, Vector2 vecPos, ushort iRegionStaticIdx, float fButtonPositionX, bool bSortLeft)
		{
			this.fBarSize = fBarSize;
			this.bTopToBottom = bTopToBottom;
			this.vecPos = vecPos;
			this.iRegionStaticIdx = iRegionStaticIdx;
			this.fButtonPositionX = fButtonPositionX;
			this.bSortLeft = bSortLeft;
		}
	
	}
	public class ScoutBtnControl : MonoBehaviour
	{
		public ScoutAirplaneAnimator m_scriptAirplaneAnimator = null;

		public GameObject BasicObject = null;
		public GameObject GroupObject = null;
		/// <summary>
		/// MakeButtonInfo fills this once with Add, so a second call would throw on the duplicate
		/// All key.
		/// </summary>
		public Dictionary<E_ConinentType, List<S_ScoutBtn>> m_dicButtonInfo = new Dictionary<E_ConinentType, List<S_ScoutBtn>>();
		public E_ConinentType m_CurConient = E_ConinentType.All;

		void Start()
		{
			MakeButtonInfo();
			SetButton(E_ConinentType.All);	// Set btn by base data.

			m_scriptAirplaneAnimator.InitializeAirplanePath();
			m_scriptAirplaneAnimator.ShowPath();
		}

		public void SetButton(E_ConinentType eConinentType)
		{
			m_CurConient = eConinentType;

			appDataScout pScoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			// Stores the continent's enum value plus one, cast to ushort, as the focused region
			// index.
			pScoutData.m_indexCurrentFocusRegion = (ushort)(GetCurrentRegionTabelIndex());
			appLog.Log("m_CurConient : " + m_CurConient);
			
			// clear child when root button enable.
			for (int i = 0; i < transform.childCount; i++)
			{
				// Destroy is deferred to the end of the frame, so indexing by i reaches every
				// existing child of this object.
				UnityEngine.Object.Destroy(transform.GetChild(i).gameObject);
			}

			// Throws KeyNotFoundException for a continent that MakeButtonInfo gave no table.
			List<S_ScoutBtn> listBtnInfo = m_dicButtonInfo[eConinentType];

			int iItemCount = 0;

			foreach (S_ScoutBtn item in listBtnInfo)
			{
				int iPlayerCount = 0;

				if (eConinentType == E_ConinentType.All)
				{
					// For All the index is a region group index; the count stays 0 when no group
					// matches.
					foreach (T_stScout_RegionGroupInfo regionGroup in pScoutData.GetRegionGroupInfo())
					{
						if (regionGroup.m_indexScoutRegionGroup == item.iRegionStaticIdx)
						{
							iPlayerCount = regionGroup.m_usFoundPlayerCount;
							break;
						}
					}
				}
				else
				{
					dataScoutRegion pRegion;
					pScoutData.m_dicRegion.TryGetValue(item.iRegionStaticIdx, out pRegion);
					if (pRegion != null)
					{
						appLog.Log("pScoutData.m_dicRegion.Count : " + pScoutData.m_dicRegion.Count);
						iPlayerCount = pRegion.m_region.m_usFoundPlayerCount;
					}
					else
					{
						// With no region data the entry gets no button at all and leaves
						// iItemCount unchanged.
						continue;
					}
				}
				
				// Create button.
				GameObject objItem = NGUITools.AddChild(GroupObject, BasicObject);
				objItem.transform.localPosition = new Vector3(item.vecPos.x, item.vecPos.y, BasicObject.transform.localPosition.z);
				objItem.layer = BasicObject.layer;
				// Takes the spawn order before the increment below, so the first button made gets
				// (E_ConinentType)0, the next 1, and so on.
				objItem.GetComponent<LocaleSelect>().coninentType = (E_ConinentType)iItemCount;
				objItem.GetComponent<LocaleSelect>().SetButton(1.0f, item.iRegionStaticIdx);
				objItem.GetComponent<ScoutRegionButton>().m_vPosition = item.vecPos;
				objItem.GetComponent<ScoutRegionButton>().m_bRegionGroup = eConinentType == E_ConinentType.All ? true : false;
				objItem.GetComponent<ScoutRegionButton>().SetData(item.iRegionStaticIdx, iPlayerCount, GetPlayerCountColor(eConinentType, iPlayerCount), item.bTopToBottom, item.fBarSize, item.fButtonPositionX, item.bSortLeft);

				objItem.name = string.Format("btn_{0:D2}", ++iItemCount);

				// Each new button fades in from alpha 0 to 1 over 0.5 s.
				TweenAlpha tweenAlpha = objItem.AddComponent<TweenAlpha>();
				tweenAlpha.from = 0.0f;
				tweenAlpha.to = 1.0f;
				tweenAlpha.duration = 0.5f;
				// Only buttons below the All level get the tween's event receiver set.
				if (eConinentType != E_ConinentType.All)
				{
					tweenAlpha.eventReceiver = objItem;
				}

				objItem.SetActive(true);
			}
		}

		/// <summary>
		/// gets the player count color.
		/// </summary>
		/// <returns>The player count color.</returns>
		/// <param name="eConinentType">E coninent type.</param>
		/// <param name="iPlayerCount">I player count.</param>
		Color GetPlayerCountColor(E_ConinentType eConinentType, int iPlayerCount)
		{
			// The maximum is taken over every region group for All, or otherwise over every region
			// in m_dicRegion, not only the current continent's. The colour is yellow when the
			// count equals that maximum and is non-zero, grey (165) when it is zero, and white
			// otherwise. Counts of 3, 7 and 0 give white, yellow and grey, and tied maxima are all
			// yellow.
			int iMaxPlayerCount = 0;
			appDataScout pScoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;

			if (eConinentType == E_ConinentType.All)
			{
				foreach(T_stScout_RegionGroupInfo region in pScoutData.GetRegionGroupInfo())
				{
					if (iMaxPlayerCount < region.m_usFoundPlayerCount)
					{
						iMaxPlayerCount = region.m_usFoundPlayerCount;
					}
				}
			} 
			else
			{
				List<dataScoutRegion> listRegion = pScoutData.m_dicRegion.Values.ToList<dataScoutRegion>();
				foreach (dataScoutRegion region in listRegion)
				{
					if (iMaxPlayerCount < region.m_region.m_usFoundPlayerCount)
					{
						iMaxPlayerCount = region.m_region.m_usFoundPlayerCount;
					}
				}
			}
			
			bool bMax = (iMaxPlayerCount == iPlayerCount) && (iPlayerCount != 0);
			
			Color colorPlayerCount = new Color(1, 1, 1, 1);
			
			if(bMax == false)
			{
				if (iPlayerCount == 0)
				{
					colorPlayerCount = UIDefineInfo.GetUIColor(165, 165, 165, -1.0f);
				}
				else
				{
					colorPlayerCount = UIDefineInfo.GetUIColor(255, 255, 255, -1.0f);
				}
			}
			else
			{
				colorPlayerCount = UIDefineInfo.GetUIColor(255, 255, 0, -1.0f);
			}
			
			return colorPlayerCount;
		}

		/// <summary>
		/// Makes the button info.
		/// </summary>
		void MakeButtonInfo()
		{
			#region All => to Region
			// The All list must keep this order, because ScoutAirplaneAnimator builds arc i from
			// entry i for each continent index below All, using seven bend angles. The trailing
			// comments give item names.
			List<S_ScoutBtn> GroupBtnInfo = new List<S_ScoutBtn>();
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(759, -290), 1, -1.0f, true));      // item_01
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(603, -253), 2, -1.0f, true));      // item_02 
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(267, -441), 3, -1.0f, true));      // item_03 
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(187, -218), 4, -1.0f, true));      // item_04 
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(837, -452), 5, -1.0f, true));      // item_07 => item_05
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(494, -371), 6, -1.0f, true));      // item_08 => item_06
			GroupBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(447, -203), 7, -1.0f, true));      // item_09 => item_07
			m_dicButtonInfo.Add(E_ConinentType.All, GroupBtnInfo);
			#endregion
			
			#region Africa => to Area
			List<S_ScoutBtn> AfricaBtnInfo = new List<S_ScoutBtn>();
			AfricaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(180, -184), 8, -1.0f, true));     // item_05 => item_01
			AfricaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(277, -311), 7, -1.0f, true));     // item_06 => item_02
			AfricaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(267, -481), 6, -1.0f, true));     // item_07 => item_03
			m_dicButtonInfo.Add(E_ConinentType.Africa, AfricaBtnInfo);
			#endregion
			
			#region Europe => to Area
			List<S_ScoutBtn> EuropeBtnInfo = new List<S_ScoutBtn>();
			EuropeBtnInfo.Add(new S_ScoutBtn(40, true, new Vector2(342, -259), 9, -1.0f, true));     // item_10 => item_01
			EuropeBtnInfo.Add(new S_ScoutBtn(51, true, new Vector2(128, -294), 10, -1.0f, true));    // item_11 => item_02
			EuropeBtnInfo.Add(new S_ScoutBtn(30, false, new Vector2(237, -309), 11, 185.0f, true));  // item_12 => item_03
			EuropeBtnInfo.Add(new S_ScoutBtn(40, true, new Vector2(197, -196), 12, -1.0f, true));    // item_01 => item_04
			EuropeBtnInfo.Add(new S_ScoutBtn(140, false, new Vector2(177, -261), 13, 115.0f, true)); // item_02 => item_05
			m_dicButtonInfo.Add(E_ConinentType.Europe, EuropeBtnInfo);
			#endregion
			
			#region MiddleEast => to Area
			List<S_ScoutBtn> MiddleEastBtnInfo = new List<S_ScoutBtn>();
			MiddleEastBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(207, -374), 2, -1.0f, true)); // item_01 => item_02
			MiddleEastBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(307, -239), 14, -1.0f, true));// item_02 => item_09
			m_dicButtonInfo.Add(E_ConinentType.MiddleEast, MiddleEastBtnInfo);
			#endregion
			
			#region SoutheastAsia => to Area
			List<S_ScoutBtn> SoutheastAsiaBtnInfo = new List<S_ScoutBtn>();
			SoutheastAsiaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(282, -249), 1, -1.0f, true));  // item_08 => item_01
			SoutheastAsiaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(187, -364), 15, -1.0f, true)); // item_09 => item_02
			m_dicButtonInfo.Add(E_ConinentType.SoutheastAsia, SoutheastAsiaBtnInfo);
			#endregion
			
			#region Oceania => to Area
			List<S_ScoutBtn> OceaniaBtnInfo = new List<S_ScoutBtn>();
			OceaniaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(258, -309), 5, -1.0f, true));    // item_07 => item_01
			m_dicButtonInfo.Add(E_ConinentType.Oceania, OceaniaBtnInfo);
			#endregion
			
			#region SouthAmerica => to Area
			List<S_ScoutBtn> SouthAmericaBtnInfo = new List<S_ScoutBtn>();
			SouthAmericaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(257, -289), 3, -1.0f, true)); // item_03 => item_01
			m_dicButtonInfo.Add(E_ConinentType.SouthAmerica, SouthAmericaBtnInfo);
			#endregion
			
			#region NorthAmerica => to Area
			List<S_ScoutBtn> NorthAmericaBtnInfo = new List<S_ScoutBtn>();
			// SouthAmerica and NorthAmerica share the position (257, -289) but have different
			// region indices.
			NorthAmericaBtnInfo.Add(new S_ScoutBtn(38, true, new Vector2(257, -289), 4, -1.0f, true)); // item_04 => item_01
			m_dicButtonInfo.Add(E_ConinentType.NorthAmerica, NorthAmericaBtnInfo);
			#endregion


		}

		/// <summary>
		/// get the id.
		/// 서버에 저장해둔 지역번호 반환.
		/// </summary>
		/// <returns>The current region tabel index.</returns>
		public int GetCurrentRegionTabelIndex()
		{
			// All를 0으로 두고서 해당 지역번호를 찾는다.
			return (int)(m_CurConient + 1);
		}
	}
}
