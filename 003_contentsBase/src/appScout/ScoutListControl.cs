/*
 * Rebuilds a vertical list of region items from a template under GroupObject and resizes the
 * background to match. SetList destroys the old items, then clones BasicObject for each S_ScoutBtn
 * whose region index has data in appDataScout.m_dicRegion, and skips the rest.
 */
using UnityEngine;
using System.Collections.Generic;
using appScout;
using appMgr;
using appCommon;
using utilCommon;

namespace appScout
{
	public class ScoutListControl : MonoBehaviour
	{
		private const float m_confItemHeight = 43.0f;
		private const float m_confItemHeightSpace = 50.0f;
		private const float m_confListBGDefaultHeight = 28.0f;
		
		public GameObject BasicObject;
		public GameObject GroupObject;
		public UISprite BGSprite;
		
		public void SetList(E_ConinentType eConinetType, List<S_ScoutBtn> list)
		{
			// Clear Existing.
			for (int i = 0; i < GroupObject.transform.childCount; i++)
			{
				// Destroy is deferred to the end of the frame, so childCount stays stable during
				// this loop.
				UnityEngine.Object.Destroy(GroupObject.transform.GetChild(i).gameObject);
			}
			
			S_ScoutBtn[] arrList = list.ToArray();
			
			int iSpawnCount = 0;
			for (int i = 0; i < arrList.Length; i++)
			{
				appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
				dataScoutRegion regionData = null;
				scoutData.m_dicRegion.TryGetValue(arrList[i].iRegionStaticIdx, out regionData);
				if (regionData == null)
				{
					continue;
				}
				GameObject item = NGUITools.AddChild(GroupObject, BasicObject);
				// Y uses the source index i, not the spawn count, so a skipped region leaves a
				// 50-unit gap; i = 2 sits at -149.
				item.transform.localPosition = new Vector3(25.0f, -49.0f + -i * m_confItemHeightSpace, 0.0f);
				item.layer = BasicObject.layer;
				item.name = string.Format("item_{0:D2}", i + 1);
				
				if (eConinetType != E_ConinentType.All)
				{
					item.GetComponent<MapListItem>().SetData(arrList[i].iRegionStaticIdx);
				}
				
				item.SetActive(true);
				
				// Filter spawned item.
				iSpawnCount += 1;
			}
			
			// Adjust List BG.
			float fHeight = m_confItemHeight + m_confListBGDefaultHeight;
			// Background height is 43 + 28 = 71 for one item plus 50 for each extra item, so three
			// items give 171; zero items also give 71.
			if ((iSpawnCount - 1) > 0)
			{
				fHeight += ((iSpawnCount - 1) * m_confItemHeightSpace);
			}
			BGSprite.transform.localScale = new Vector3(BGSprite.transform.localScale.x, fHeight, BGSprite.transform.localScale.z);
			
			// Adjust List Y
			transform.localPosition = new Vector3(transform.localPosition.x, -200, transform.localPosition.z);
		}
	}
}
