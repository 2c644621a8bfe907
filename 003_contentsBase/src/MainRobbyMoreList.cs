/*
 * Builds a grid of menu entries from position records. SetUXList sorts the records by m_byOrder,
 * clones the template once per record under gobList and hands each clone its record. UXPosition
 * then lays the clones out in rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainRobbyMoreList : MonoBehaviour
{
	private List<contentsBase.hdUXPosition_MainMore> listhdPosition = new List<contentsBase.hdUXPosition_MainMore>();

	public GameObject gobList;

	public GameObject gobBasicItem;

	public GameObject[] MenuList;

	public MainRobbyMoreList()
	{
	}

	public void SetUXList(List<contentsBase.hdUXPosition_MainMore> list)
	{
		this.listhdPosition.Clear();
		this.listhdPosition = list;
		this.listhdPosition.Sort((contentsBase.hdUXPosition_MainMore objA, contentsBase.hdUXPosition_MainMore objB) => {
			if (objA.m_byOrder < objB.m_byOrder)
			{
				return -1;
			}
			if (!(objA.m_byOrder > objB.m_byOrder))
			{
				return 0;
			}
			return 1;
		});
		this.MenuList = new GameObject[this.listhdPosition.Count];
		// The template is active only while cloning, so clones start active and the template
		// itself ends hidden.
		this.gobBasicItem.SetActive(true);
		for (int i = 0; i < this.listhdPosition.Count; i++)
		{
			this.MenuList[i] = NGUITools.AddChild(this.gobList, this.gobBasicItem);
			this.MenuList[i].name = string.Format("Item{0}", (i + 1).ToString("00"));
			this.MenuList[i].GetComponent<MainRobbyMoreItem>().SetData(this.listhdPosition[i]);
		}
		this.gobBasicItem.SetActive(false);
		this.UXPosition();
	}

	private void UXPosition()
	{
		// Needs at least one item, since the first size is read from MenuList[0].
		Vector3 vPrevPos = new Vector3(100f, -148f, 0f);
		Vector3 size = this.MenuList[0].GetComponent<BoxCollider>().size;
		for (int i = 0; i < this.MenuList.Length; i++)
		{
			float fPosX = 0f;
			if (i > 0)
			{
				vPrevPos = this.MenuList[i - 1].transform.localPosition;
				size = this.MenuList[i - 1].GetComponent<BoxCollider>().size;
			}
			// Rows start at indexes 6 and 12: x returns to item 0's x, and y drops by the previous
			// item's height plus 8. Other items sit 8 units right of the previous one.
			if (i == 6 || i == 12)
			{
				vPrevPos.x = this.MenuList[0].transform.localPosition.x;
				fPosX = this.MenuList[0].transform.localPosition.x;
				vPrevPos.y = vPrevPos.y - size.y - 8f;
			}
			else if (i == 0)
			{
				fPosX = vPrevPos.x;
			}
			else
			{
				fPosX = vPrevPos.x + size.x + 8f;
			}
			this.MenuList[i].transform.localPosition = new Vector3(fPosX, vPrevPos.y, 0f);
		}
	}
}
