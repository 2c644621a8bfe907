/*
 * A drop-down list control. Clicking the owner opens a panel with one button per entry in strList;
 * clicking again, losing selection or picking an item fades the panel out and destroys it.
 * MakeList builds the group under this object's parent, adds a sized background through
 * MakeListBack, clones BasicItem (built by MakeBasicItem when unset) for each string and stacks
 * the clones downward. Each clone reports presses to OnItemPress, which copies the item's text to
 * this object's label and strSelect and closes the list. On press-down it also forwards the item
 * through Select. m_bMakeShow tracks whether a list is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class UIListMenu : MonoBehaviour
{
    delegate void OnSelected(GameObject go);

    // 리스트 메뉴 버튼
    public GameObject BasicItem = null;
	// 메인 텍스트
    public UILabel comMainLabel = null;
	// 리스트 배경 이미지
	public string BasicNormalName;
    public string BasicPressName;
    public UIAtlas BasicSpriteAtlas = null;
    public UIFont BasicFont = null;
    public float BasicFontSize;
	/// <summary>
	/// Width (x) and height (y) of each list button; y also drives item spacing and the background
	/// height.
	/// </summary>
	public Vector2 BasicScale;
	// 리스트 배경,  계산시 겹치는 부분만 빼준다.
	public string BackgroudName;
	public UIAtlas BGAtlas = null;
    /// <summary>
    /// Padding around the items: x is the left offset and extra width, y the extra width on the
    /// right, z the gap above the first item, and w the gap below the last.
    /// </summary>
    public Vector4 BGpadding;

    // Y 축만 계산함
    public float m_fBetweenSize;
    /// <summary>
    /// Bottom places the opened list under this control by its collider height; any other value
    /// lifts the list above it by the full list height.
    /// </summary>
    public UIWidget.Pivot m_Pivot = UIWidget.Pivot.Top;

    // 선택 이벤트를 보낼 함수...
    public string functionName = "OnSelectChange";

    public List<string> strList;

	UICheckButtonEvt[] arrCheckBtn;

    // 이벤트를 받을 객체... 이벤트를 발생하면 functionname으로 이 객체의 함수가 호출된다.
    public GameObject eventReceiver;

    OnSelected onSelect;
    /// <summary>
    /// True while a list counts as open; OnClick uses it to choose between building a list and
    /// fading one out.
    /// </summary>
    protected bool m_bMakeShow = false;
    /// <summary>
    /// Root of the opened list. After Destroy, Unity's overloaded equality makes it compare equal
    /// to null, which lets MakeList build a new one.
    /// </summary>
    protected GameObject objListGroup = null;
    UICheckButtonList CheckList;
    /// <summary>
    /// Text of the current choice; MakeList checks each item whose string matches it.
    /// </summary>
    public string strSelect;

    public static bool m_bDetailLog = false;

    /// <summary>
    /// Adds the check-list component that MakeList and SetSelect use; a list opened before Start
    /// runs would have no CheckList.
    /// </summary>
    void Start()
    {
		CheckList = gameObject.AddComponent<UICheckButtonList>();
    }

    /// <summary>
    /// Losing selection closes an open list the same way a second click does: a 1-to-0 alpha tween
    /// calls OnDestroyListGroup by name when it finishes.
    /// </summary>
    void OnSelect(bool isSelected)
	{
        if ( m_bDetailLog ) { Debug.Log(string.Format("UIListMenu.OnSelect : isSelected {0}", isSelected)); }

        if (!isSelected)
        {
            if (null == objListGroup) { return; }
            TweenAlpha TA = objListGroup.GetComponent<TweenAlpha>();
            TA.from = 1.0f;
            TA.to = 0.0f;
            TA.eventReceiver = gameObject;
            TA.callWhenFinished = "OnDestroyListGroup";
            TA.Reset();
            TA.enabled = true;
            m_bMakeShow = false;
        }
    }

    /// <summary>
    /// Toggles the list. When closed, it calls MakeList, and a false result (group already present,
    /// or strList empty) keeps the state closed. When open, it starts the fade-out; the group
    /// object stays alive until the tween finishes.
    /// </summary>
    protected virtual void OnClick()
    {
        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.OnClick : m_bMakeShow BEFORE {0}", m_bMakeShow)); }
        if (!m_bMakeShow)
        {
            m_bMakeShow = MakeList();
        }
        else
        {
            if (null == objListGroup) { return; }
            TweenAlpha TA = objListGroup.GetComponent<TweenAlpha>();
            TA.from = 1.0f;
            TA.to = 0.0f;
            TA.eventReceiver = gameObject;
            TA.callWhenFinished = "OnDestroyListGroup";
            TA.Reset();
            TA.enabled = true;
            m_bMakeShow = false;
        }

        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.OnClick : m_bMakeShow, AFTER {0}", m_bMakeShow)); }
    }

    /// <summary>
    /// Runs as the fade-out callback; it leaves objListGroup set and relies on the destroyed object
    /// testing equal to null.
    /// </summary>
    void OnDestroyListGroup()
    {
        if (null != objListGroup)
        {
            Destroy(objListGroup);
        }
    }

    /// <summary>
    /// Returns false without building anything when a group still exists or strList is empty.
    /// </summary>
    bool MakeList()
    {
        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.MakeList")); }
        if (null != objListGroup)
        {
            return false;
        }

        if (strList.Count <= 0)
            return false;

        objListGroup = new GameObject();

        objListGroup.name = string.Format("list_{0}_Group", gameObject.name);
        objListGroup.transform.parent = gameObject.transform.parent;
        objListGroup.layer = gameObject.transform.parent.gameObject.layer;
        objListGroup.transform.localScale = Vector3.one;

        // A separate UIPanel plus a TweenAlpha from 0 to 1 over 0.1 seconds gives the list its
        // fade-in; the tween is enabled only at the end, after all children exist.
        objListGroup.AddComponent<UIPanel>();
        TweenAlpha TA = objListGroup.AddComponent<TweenAlpha>();
        TA.Reset();
        TA.from = 0f;
        TA.to = 1f;
        TA.duration = 0.1f;
        TA.eventReceiver = null;
        TA.callWhenFinished = string.Empty;

        if (null == BasicItem) { MakeBasicItem(); }

        MakeListBack();

        int nIndex = 0;

        int nNum = strList.Count - 1;

        if (nNum < 0)
        {
            nNum = 0;
        }

        // Full padded list height, used to lift the group above this control. For example, 3 items
        // of height 40 with a gap of 5 and top and bottom padding of 10 give 10 + 120 + 10 + 10 =
        // 150.
        float BGsize = BGpadding.z + BasicScale.y * (strList.Count) + m_fBetweenSize * nNum + BGpadding.w;

        CheckList.CheckButton = new UICheckButtonEvt[strList.Count];

        foreach (string str in strList)
        {
            GameObject listItem = NGUITools.AddChild(objListGroup, BasicItem);
            listItem.layer = BasicItem.layer;

			// Items stack downward from the top padding; with the same numbers, item 0 sits at y
			// -10, item 1 at -55 and item 2 at -100.
			listItem.transform.localPosition = new Vector3 (BGpadding.x, -BGpadding.z - nIndex *(BasicScale.y + m_fBetweenSize));

            UICheckButtonEvt Evt = listItem.AddComponent<UICheckButtonEvt>();

			Evt.sprite = listItem.GetComponent<UIImageButton> ().target;
			listItem.GetComponent<UIImageButton> ().mColorHover = new Color (1, 1, 1, 0.75f);
			Evt.m_NormalSprite = BasicNormalName;
            Evt.m_PressSprite = BasicPressName;
			Evt.checkList = CheckList;
			// Each item's index matches its slot in CheckList.CheckButton, which SetSelect relies
			// on.
			CheckList.CheckButton [nIndex] = Evt;

            listItem.name = string.Format("list_item_{0:D2}", nIndex++);

            // 이벤트 리스너 설정합니다...
            UIEventListener cpListener = UIEventListener.Get(listItem);
            cpListener.onHover = OnItemHover;
            cpListener.onPress = OnItemPress;
            cpListener.parameter = str;

            listItem.SetActive(true);

            // Label Auto Sizing
            UILabel hLabel = listItem.GetComponentInChildren<UILabel>();
            if (null != hLabel)
            {
                hLabel.text = str;
                // Entry text wraps at a width of 165 and shows at most two lines.
                hLabel.maxLineCount = 2;
                hLabel.lineWidth = 165;
            }
        }

        // Every entry equal to strSelect gets SetSelect, so with duplicate strings the later
        // matches are selected too.
        for (int i = 0; i < strList.Count; i++)
        {
            if(strSelect == strList[i])
            {
                SetSelect(i);
            }
        }

        // The Bottom case needs a BoxCollider on this object and drops the list by its height;
        // otherwise the list is raised by BGsize. The z of -100 is the same in both cases.
        if (m_Pivot == UIWidget.Pivot.Bottom)
        {
            BoxCollider BasceBox = transform.GetComponent<BoxCollider>();

            objListGroup.transform.localPosition = new Vector3(transform.localPosition.x,
                transform.localPosition.y - BasceBox.size.y,
                -100f);
        }
        else
        {
            objListGroup.transform.localPosition = new Vector3(transform.localPosition.x,
                transform.localPosition.y + BGsize,
                -100f);
        }

        TA.enabled = true;

        return true;
    }

    /// <summary>
    /// Ignores indexes at or past the end of strList, but does not check for negative ones.
    /// Otherwise it records the string and calls that button's OnClick so the check list marks it.
    /// </summary>
    void SetSelect(int idx)
    {
        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.SetSelect({0})", idx)); }

        if (idx >= strList.Count)
            return;

        strSelect = strList[idx];

        CheckList.CheckButton[idx].OnClick();
    }

    void OnItemHover(GameObject go, bool isOver)
    {

    }

    //
    // 리스트 버튼중 하나 눌럿으면 보내줍니다.
    //
    void OnItemPress(GameObject go, bool isPressed)
    {
        // Runs on both press and release. Each time, the matching child's label text becomes the
        // main label and strSelect, and OnClick is called. On press the list starts fading out. On
        // release OnClick reaches MakeList, which returns false if the fading group still exists.
        // Only the press-down half goes on to Select.
        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.OnItemPress : [{0}], isPressed {1}", go.name, isPressed)); }
        for (int i = 0; i < objListGroup.transform.childCount; i++)
        {
            if (go == objListGroup.transform.GetChild(i).gameObject)
            {
                UILabel label = objListGroup.transform.GetChild(i).GetComponentInChildren<UILabel>();
                UILabel ThisUIListLabel = transform.GetComponentInChildren<UILabel>();
                ThisUIListLabel.text = label.text;
                strSelect = label.text;
                OnClick();

                break;
            }
        }

        if (isPressed) { Select(go); }
    }

    /// <summary>
    /// Notifies the delegate if it is set. Then, unless functionName is empty, it sends that
    /// message with the item to eventReceiver, or to this object when none is assigned;
    /// DontRequireReceiver means a missing handler is not an error.
    /// </summary>
    void Select(GameObject go)
    {
        if (onSelect != null)
        {
            onSelect(go);
        }

        if (functionName.Length <= 0)
            return;

        GameObject recv = null;
        if (eventReceiver == null) { recv = gameObject; }
        else { recv = eventReceiver; }

        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.Select : SendMessage({0}, {1}) To {2}", functionName, go.name, recv.name)); }

        recv.SendMessage(functionName, go, SendMessageOptions.DontRequireReceiver);
    }

	/// <summary>
	/// Places the background sprite at the group's origin with a TopLeft pivot, sizes it to the
	/// padded item area and gives it a collider. It is Sliced when the atlas sprite's inner and
	/// outer rects differ, and Simple otherwise.
	/// </summary>
	protected virtual UISprite MakeListBack()
	{
		UIAtlas.Sprite asp = BGAtlas.GetSprite(BackgroudName);

        UISprite bg = NGUITools.AddWidget<UISprite>(objListGroup);
        bg.type = (asp.inner == asp.outer) ? UISprite.Type.Simple : UISprite.Type.Sliced;
        bg.name = "ListBG";
        bg.atlas = BGAtlas;
        bg.spriteName = BackgroudName;

        int nNum = strList.Count - 1;
        if (nNum < 0)
        {
            nNum = 0;
        }
		// Item area only: the heights of all items plus one gap between each pair; the padding is
		// added on the next line.
		float BGHeight = (BasicScale.y  * (strList.Count) + m_fBetweenSize * nNum);
		bg.transform.localScale = new Vector3(BGpadding.x + BasicScale.x + BGpadding.y, BGpadding.z + BGHeight + BGpadding.w, 1f);
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.transform.localPosition = Vector3.zero;

        NGUITools.AddWidgetCollider(bg.gameObject);
        return bg;
    }

    /// <summary>
    /// Builds a hidden template button when none was assigned. It has a TopLeft background of
    /// BasicScale, an optional centred label scaled by BasicFontSize, a collider shifted to cover
    /// the area below its top-left origin, an image button that swaps the normal and press sprites,
    /// and a click sound. MakeList activates each clone.
    /// </summary>
    void MakeBasicItem()
    {
        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.MakeBasicItem : ")); }

        BasicItem = NGUITools.AddChild(BasicItem);

        BasicItem.name = string.Format("list_{0}_Basic", gameObject.name);
        BasicItem.layer = gameObject.transform.parent.gameObject.layer;
        BasicItem.transform.parent = gameObject.transform.parent;
        BasicItem.transform.localPosition = Vector3.zero;
        BasicItem.transform.localScale = Vector3.one;

        UIAtlas.Sprite asp = BasicSpriteAtlas.GetSprite(BasicNormalName);

        UISprite bg = NGUITools.AddWidget<UISprite>(BasicItem);
        bg.type = (asp.inner == asp.outer) ? UISprite.Type.Simple : UISprite.Type.Sliced;
        bg.name = "Background";
        bg.atlas = BasicSpriteAtlas;
        bg.spriteName = BasicNormalName;
        bg.transform.localScale = new Vector3(BasicScale.x, BasicScale.y, 1f);
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.transform.localPosition = Vector3.zero;
        bg.MakePixelPerfect();

        if (BasicFont != null)
        {
            UILabel lbl = NGUITools.AddWidget<UILabel>(BasicItem);
            lbl.font = BasicFont;
            lbl.text = BasicItem.name;
            lbl.MakePixelPerfect();
            lbl.transform.localPosition = new Vector3(BasicScale.x/2, -BasicScale.y/2, -20f);
            lbl.transform.localScale = new Vector3(BasicFontSize, BasicFontSize, 1f);
        }

        NGUITools.AddWidgetCollider(BasicItem);

        UIImageButton ib = BasicItem.AddComponent<UIImageButton>();
        ib.target = bg;
        ib.normalSprite = BasicNormalName;
        ib.hoverSprite = BasicPressName;
        ib.pressedSprite = BasicPressName;

        BoxCollider bc = BasicItem.GetComponent<UnityEngine.BoxCollider>();
        bc.center = new Vector3(BasicScale.x / 2, -BasicScale.y / 2, -1f);
        bc.size = new Vector3(BasicScale.x, -BasicScale.y, 1f);

        BasicItem.AddComponent<UIButtonSound>();

        BasicItem.SetActive(false);
    }

	/// <summary>
	/// Sets the choice and comMainLabel straight from an index, without opening the list or sending
	/// any event. A missing label or an index outside strList logs an error and changes nothing.
	/// </summary>
	public void ChangeMainLabel(int index)
	{
		if(null == comMainLabel || index < 0 || index >= strList.Count)
		{
			appLog.LogError("index가 배열 범위 밖입니다.");
			return;
		}

        strSelect = strList[index];
        comMainLabel.text = strSelect;

        if (m_bDetailLog) { Debug.Log(string.Format("UIListMenu.Select : ChangeMainLabel({0}) ==> {1}", index, strSelect)); }
    }
}
