/*
 * Holds one category of the ability comparison. SetData makes one hidden detail line per stat and
 * shows rounded-down averages, with the higher side highlighted. Each click toggles expansion: the
 * lines are shown or hidden, and the background and collider height switch between 53 and 228. The
 * PlayerCompareAbilityStats on gobRecvEvent is then told to restack all items.
 */
using UnityEngine;
using System.Collections.Generic;

// 선수 비교 능력치 아이템..
public class PlayerCompareAbilityStatsParent : MonoBehaviour 
{
	// 컴포넌트..
	public UILabel 				comLeftAver = null;

	public UILabel 				comRightAver = null;

	public UILabel 				comTitle = null;

	public GameObject 			gobBG = null;

	public GameObject 			gobBasicChildItem = null;
	/// <summary>
	/// Must carry a PlayerCompareAbilityStats, because OnDetail calls ResizeUI on it.
	/// </summary>
	public GameObject 			gobRecvEvent = null;

	public List<PlayerCompareAbilityStatsChild>	listComStatsChild = new List<PlayerCompareAbilityStatsChild>();

	/// <summary>
	/// Collapsed and expanded heights, used for the background's y scale and the collider size.
	/// </summary>
	private float				m_fMinY = 53;
	private float				m_fMaxY = 228;
	private bool				m_bExpanded		= false;

	public void SetData(string strTitle, List<string> listTitle, List<float> listLeftVal, List<float> listRightVal)
	{
		comTitle.text = strTitle;

		float	fLeftAver = 0;
		float	fRightAver = 0;

		// The titles list sets the loop count, so both value lists must be at least as long.
		for( int i=0; i < listTitle.Count; i++)
		{
			GameObject	gobItem	= NGUITools.AddChild(gameObject, gobBasicChildItem);

			Vector3	vPos = gobBasicChildItem.transform.localPosition;
			// Lines sit 30 units apart below the template. The first line (i = 0) gets the odd
			// background.
			vPos.y		-= 30 * i;
			gobItem.transform.localPosition	= vPos;

			PlayerCompareAbilityStatsChild		comStatsChild	= gobItem.GetComponent< PlayerCompareAbilityStatsChild >();
			comStatsChild.SetData((i+1)%2 ==1, listTitle[i], listLeftVal[i], listRightVal[i]);

			comStatsChild.gameObject.SetActive(false);




			listComStatsChild.Add(comStatsChild);

			fLeftAver 		+= listLeftVal[i];
			fRightAver 		+= listRightVal[i];
		}

		//ERROR 이때 기본 셋팅을 SetActive(false) 시키므로 자식에 OnEnable이 안해줌
		gobBasicChildItem.SetActive(false);

		// Averages are truncated, e.g. 70 to 75 sums to 435, and 435 / 6 = 72.5 is shown as 72.
		fLeftAver 		= (int)(fLeftAver / listLeftVal.Count);
		fRightAver 		= (int)(fRightAver / listRightVal.Count);

		comLeftAver.text	= fLeftAver.ToString();
		comRightAver.text	= fRightAver.ToString();
		
		//색 바꿔
		if(fLeftAver == fRightAver)
		{
			comRightAver.color = UIDefineInfo.TransStatusTitleColor(100);
			comLeftAver.color = UIDefineInfo.TransStatusTitleColor(100);
		}
		else if(fLeftAver < fRightAver)
		{
			comRightAver.color = UIDefineInfo.TransStatusTitleColor(100);
		}
		else
		{
			comLeftAver.color = UIDefineInfo.TransStatusTitleColor(100);
		}
	}
	
	void OnDetail(bool IsDetail)
	{
		if(IsDetail)
		{
			foreach( PlayerCompareAbilityStatsChild comStatsChild in listComStatsChild )
			{
				comStatsChild.gameObject.SetActive(true);
			}
			
			Vector3	vTempScale	= gobBG.transform.localScale;
			vTempScale.y 		= m_fMaxY;
			gobBG.transform.localScale = vTempScale;

			BoxCollider	comCollider	= gameObject.GetComponent< BoxCollider >();
			
			vTempScale			= comCollider.size;
			vTempScale.y 		= m_fMaxY;
			comCollider.size	= vTempScale;

			vTempScale			= comCollider.center;
			// Centre y is -height/2, so the collider's top edge stays put and it grows downward.
			vTempScale.y 		= comCollider.size.y / -2;
			comCollider.center	= vTempScale;
		}
		else
		{
			foreach( PlayerCompareAbilityStatsChild comStatsChild in listComStatsChild )
			{
				comStatsChild.gameObject.SetActive(false);
			}
			
			Vector3	vTempScale	= gobBG.transform.localScale;
			vTempScale.y 		= m_fMinY;
			gobBG.transform.localScale = vTempScale;

			BoxCollider	comCollider	= gameObject.GetComponent< BoxCollider >();
			
			vTempScale			= comCollider.size;
			vTempScale.y 		= m_fMinY;
			comCollider.size	= vTempScale;

			vTempScale			= comCollider.center;
			vTempScale.y 		= comCollider.size.y / -2;
			comCollider.center	= vTempScale;
		}

		// Re-stacks every item, because this item's height has just changed.
		gobRecvEvent.GetComponent<PlayerCompareAbilityStats>().ResizeUI();
	}
	
	void OnClick()
	{
		// m_bExpanded holds the expanded state; each click toggles it.
		m_bExpanded	= !m_bExpanded;
		OnDetail(m_bExpanded);
	}
}
