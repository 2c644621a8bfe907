/*
 * Builds the row of main lobby menu items. SetUXList sorts the hdUXPosition_Main entries by
 * m_byOrder, clones gobBasicItem under gobList for each one and passes each entry to the clone's
 * MainRobbyMainItem. UXPosition then places each clone. The template is active only while it is
 * being cloned.
 */
using System.Collections.Generic;
using UnityEngine;
public class MainRobbyMainBottomList : MonoBehaviour
{
    public GameObject gobList;
    public GameObject gobBasicItem;
    public GameObject[] MenuList;
    private List<contentsBase.hdUXPosition_Main> listhdPosition = new List<contentsBase.hdUXPosition_Main>();

    public void SetUXList(List<contentsBase.hdUXPosition_Main> list)
    {
        listhdPosition.Clear();

        // The caller's list is kept and sorted in place, so the caller sees the new order; the
        // Clear above empties the previously held list.
        listhdPosition = list;

        //정렬
        listhdPosition.Sort(delegate(contentsBase.hdUXPosition_Main objA, contentsBase.hdUXPosition_Main objB)
        {
            if (objA.m_byOrder < objB.m_byOrder) return -1;
            else if (objA.m_byOrder > objB.m_byOrder) return 1;
            return 0;
        });
        
        // MenuList index i matches sorted entry i, and UXPosition relies on that pairing.
        MenuList = new GameObject[listhdPosition.Count];
        gobBasicItem.SetActive(true);
        for (int int_i = 0; int_i < listhdPosition.Count; int_i++)
        {
            MenuList[int_i] = NGUITools.AddChild(gobList, gobBasicItem);
            // Names are 1-based and two-digit: Item01, Item02 and so on.
            MenuList[int_i].name = string.Format("Item{0}", (int_i+1).ToString("00"));
            MenuList[int_i].GetComponent<MainRobbyMainItem>().SetData(listhdPosition[int_i]);
            UXPosition(listhdPosition[int_i].m_byOrder, listhdPosition[int_i].m_byType);
        }
        gobBasicItem.SetActive(false);
    }

    /// <summary>
    /// Assumes m_byOrder values run 1, 2, 3 in step with the sorted indexes, since order n writes
    /// MenuList[n-1] and reads MenuList[n-2]. With fewer than two entries nothing is placed.
    /// Example: the first item at x 100 with a collider width of 200 puts the second at 100 + 200 +
    /// 8 = 308, all at y -424.
    /// </summary>
    void UXPosition(int iorder, int itype)
    {
        if (listhdPosition.Count <= 1)
        {
            appLog.LogError("Main Top의 갯수가 잘못된 값입니다. : " + listhdPosition.Count);
            return;
        }

        switch (iorder)
        {
            case 1:
                MenuList[iorder - 1].transform.localPosition = new Vector3(100f, -424f, 0);
                break;
            default:
                Vector3 posBase = MenuList[iorder - 2].transform.localPosition;
                Vector3 size = MenuList[iorder - 2].GetComponent<BoxCollider>().size;
                float fplus = posBase.x + size.x + 8;
                MenuList[iorder - 1].transform.localPosition = new Vector3(fplus, -424f, 0);
                break;
        }
    }
}
