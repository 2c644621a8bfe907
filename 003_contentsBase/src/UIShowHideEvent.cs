/*
 * Moves a group between a shown and a hidden position with a SpringPosition tween on each click,
 * and updates an arrow to match. Start finds or adds the spring on ShowGroupObject and applies the
 * initial m_bShowMenu, so the group springs to its starting place.
 */
using UnityEngine;

public class UIShowHideEvent : MonoBehaviour
{
	public GameObject ShowGroupObject;

	public UISprite ArrowSprite;

	public string strArrowShowName;
	public string strArrowHideName;

	public Vector3 m_vecShowPosition;
	public Vector3 m_vecHidePosition;

	public bool m_bShowMenu;
	
	SpringPosition sp = null;
	
	void Start()
	{
		sp = ShowGroupObject.GetComponent<SpringPosition>();
		if(null == sp)
		{
			sp = ShowGroupObject.AddComponent<SpringPosition>();
		}

		OnShowEvent();
	}

	void OnClick()
	{
		m_bShowMenu = !m_bShowMenu;
		OnShowEvent();
	}
	
	void OnShowEvent()
	{
		if(false == m_bShowMenu)
		{
			sp.target = m_vecHidePosition;
		}
		else
		{
			sp.target = m_vecShowPosition;
		}

		sp.enabled = true;
		
		if(null == ArrowSprite)
		{		
			return;
		}

		// With either sprite name empty, the arrow is flipped instead of swapped. For example, a y
		// scale of 20 becomes scale -20 at y -20 when shown, and returns to scale 20 at y 0 when
		// hidden.
		if(0 == strArrowShowName.Length || 0 == strArrowHideName.Length)
		{
			float fOldYScale = Mathf.Abs(ArrowSprite.transform.localScale.y); 
			int nFlip = m_bShowMenu ? -1 : 1;

			ArrowSprite.transform.localPosition = new Vector3(ArrowSprite.transform.localPosition.x, m_bShowMenu ? (fOldYScale * nFlip) : 0, ArrowSprite.transform.localPosition.z);
			ArrowSprite.transform.localScale    = new Vector3(ArrowSprite.transform.localScale.x, fOldYScale * nFlip                   , ArrowSprite.transform.localScale.z);
		}
		else
		{
			ArrowSprite.spriteName = m_bShowMenu ? strArrowShowName : strArrowHideName;
		}
	}
}
