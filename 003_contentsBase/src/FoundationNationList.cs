/*
 * Sets up a scrolling grid of nation flags that reuses cell objects through ReusableItemList.
 * Start clips the panel to a view of 7 by 5 cells of 96 by 86 and then calls SetData, which wires
 * the list to this object, its draggable panel and the nationItem template and registers this
 * class as the item setter. The list calls SetReusableItem per index: indexes past the end of
 * FoundationUI's nation list return false, and the others rename the cell and fill it from that
 * nation.
 */
using UnityEngine;

public class FoundationNationList : MonoReusableItemSetter
{
    /** @enum   E_UINationFlagCount
	 *  @brief  형식을 구분하고 있습니다.
	 */
    private enum E_UINationFlagCount
    {
        Horizontal = 7,

        Vertical = 5
    }

    private enum E_UINationFlagScale
    {
        Width = 96,

        Height = 86
    }

    public GameObject nationItem;
    public FoundationUI foundationUI;
    // Use this for initialization
    void Start()
    {
        UIPanel panel = GetComponent<UIPanel>();
        float fWidth = ((int)E_UINationFlagCount.Horizontal * (int)E_UINationFlagScale.Width);
        float fHeight = ((int)E_UINationFlagCount.Vertical * (int)E_UINationFlagScale.Height);

        Vector2 vecScreen = appConfig.GetAppliedScreen();

        // The clip view is 672 by 430, centered at x 361; its y is the template's y plus (640 -
        // 430) / 2 - 320, which is the template's y minus 215.
        panel.clipRange = new Vector4(361, -320 + nationItem.transform.localPosition.y + (640-fHeight)/2 ,fWidth, fHeight);
        SetData();
    }

    public override bool SetReusableItem(GameObject gob, int iIndex)
    {

        if (iIndex >= foundationUI.m_listNationInfo.Count)
        {
            return false;
        }

        gob.layer = nationItem.layer;
        gob.name = string.Format("flag_{0:D3}", iIndex);
        gob.GetComponent<FoundationNationItem>().SetData(foundationUI.m_listNationInfo[iIndex]);


        return true;
    }

    public void SetData()
    {
        ReusableItemList reusableItemList = this.gameObject.GetComponent<ReusableItemList>();
        if (null == reusableItemList)
        {
            reusableItemList = this.gameObject.AddComponent<ReusableItemList>();
        }

        reusableItemList.m_draggablePanel = this.gameObject.GetComponent<UIDraggablePanel>();
        reusableItemList.m_gobListRoot = this.gameObject;
        reusableItemList.m_gobBasicItem = nationItem;
        reusableItemList.m_Grid_CellSize = new Vector3((int)E_UINationFlagScale.Width, (int)E_UINationFlagScale.Height, 0.0f);		
        reusableItemList.m_Grid_Scroll = UIGrid.Arrangement.Vertical;
        reusableItemList.m_Grid_InitialPosition = nationItem.transform.localPosition;
        reusableItemList.m_MonoReusableItemSetter = this;
    }
}
