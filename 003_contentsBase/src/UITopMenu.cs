using UnityEngine;
using System;

/// <summary>
/// Lays the menu's buttons across a 960-unit width and places one page per button, 960 units apart,
/// under GroupObject. Choosing a page slides GroupObject onto it, and the button bar (MenuObject)
/// slides up out of view to hide.
/// </summary>
public class UITopMenu : MonoBehaviour
{
    //* public variable
    public string[] m_strMenuList;                  //- 버튼 리스트
    public Vector3 m_Position;                      //- UI 위치
    /// <summary>
    /// x,y are the minimum corner and z,w the width and height, as read by SetTouchArea.
    /// </summary>
    public Vector4 m_TouchArea;                     //- 버튼이 들어가는 영역
    public GameObject BasicButton;                  //- 처음에 사용될 버튼 오브젝트 ( 속성을 사용하기 위해 )
    public Color m_NormalButtonLabelColor;          //- 노멀 버튼의 라벨 색상
    public Color m_PressButtonLabelColor;          //- 토글 버튼의 라벨 색상
    public GameObject MenuObject;                   //- 버튼이 들어가는 오브젝트
    public GameObject GroupObject;                  //- 페이지가 들어가는 그룹오브젝트
    public GameObject[] ContentsList;               //- 각 페이지별 오브젝트들
    private bool m_bIsShow = false;                 //- 보여지는 상태인가
    /// <summary>
    /// OnGroupButtonEvent sets this at once, but it reaches m_bIsShow only through
    /// SetGroupButtonShow, so GetIsShow and the auto-hide in Update go by the committed state.
    /// </summary>
    private bool m_bIsCurShow = false;              //- 현재 버튼의 상황
    protected GameObject m_goCurPage = null;                // 바뀌기전 오블젝트
    private DateTime curTime;                               //- 현재 지정된 시간 저장용 

    /// <summary>
    /// Every OnGroupButtonEvent call overwrites this with its own argument.
    /// </summary>
    private int m_iEndSecond = 3;                           //- 버튼 그룹이 몇초 뒤에 사라지나

    private string m_strBtnNormalSpriteName;     //- 버튼 노멀
    private string m_strBtnPressSpriteName;      //- 토글 버튼

    protected bool m_initButtonGroupShow = true;

    public bool GetIsShow() { return m_bIsShow; }
    //+ public variable

    //* unity_function
    protected virtual void Start()
    {
        // OnGroupButtonEvent reads this SpringPosition, so it must exist before the call below.
        if (null == MenuObject.GetComponent<SpringPosition>())
        {
            MenuObject.AddComponent<SpringPosition>();

        }
        SetPosition(m_Position);
        SetTouchArea(m_TouchArea);
        // The sprite names are read before SetMenuCount copies BasicButton; SetButton later swaps
        // between them. Without a UIImageButton they stay null.
        if (null != BasicButton.GetComponent<UIImageButton>())
        {
            m_strBtnNormalSpriteName = BasicButton.GetComponent<UIImageButton>().normalSprite;
            m_strBtnPressSpriteName = BasicButton.GetComponent<UIImageButton>().pressedSprite;
        }
        SetMenuCount(m_strMenuList);
        // OnGoPage slides GroupObject with this component.
        GroupObject.AddComponent<SpringPosition>();

        OnGroupButtonEvent(false);

        // By now SetMenuCount has moved ContentsList[0] under Page_00. m_goCurPage is still null,
        // so SetPage returns early and the group slides straight to page 0.
        if (ContentsList.Length > 0)
            OnGoPage(ContentsList[0].transform.parent.gameObject);
    }
    void Update()
    {
        if (GetIsShow())
        {
            // Hides once m_iEndSecond seconds have passed since curTime. OnGroupButtonEvent and
            // OnGoPage both reset curTime, so changing page restarts the countdown.
            if (curTime.AddSeconds(m_iEndSecond).Ticks < DateTime.Now.Ticks)
            {
                OnGroupButtonEvent(false);

            }
        }
    }
    //+ unity_function


    //! Function
    //- 버튼 갯수 설정
    private void SetMenuCount(string[] strMenuList)
    {
        //- 버튼의 갯수를 받고 background 의 크기를 조정한다.
        int iMenuCount = strMenuList.Length;

        // (전체 길이/버튼갯수)
        int iButtonWidth = 960 / iMenuCount;

        // Must run before the loop, so that every copy inherits the resized collider, sprite,
        // label and the added UITopMenuButton. strMenuList needs at least one entry for the
        // division above. Example: 4 entries give 240-unit buttons at x 0, 240, 480, 720; with 7
        // entries, 960/7 gives 137 and the row is 959 wide.
        SetBasicButton(iButtonWidth);

        //- 안에 텍스쳐가 없는 빈 GameObject 생성. 나중에 페이지가 된다.
        GameObject goTempPage = new GameObject();

        //- 버튼 위치 조정
        for (int i = 0; i < strMenuList.Length; i++)
        {
            GameObject goButton = null;
            // Index 0 reuses the template itself rather than a copy.
            if (i == 0)
                goButton = BasicButton;

            else
            {
                GameObject goInstanceButton = NGUITools.AddChild(MenuObject, BasicButton);
                if (null != goInstanceButton.GetComponent<UIPanel>())
                {// 버튼이 패널을 가질경우 NGUI가 오류가 난다. 자동으로 생성되는 패널을 제거
                    Destroy(goInstanceButton.GetComponent<UIPanel>());
                    appLog.Log("null != goButton.GetComponent<UIPanel>()");
                }
                // NGUITools.AddChild gives the copy its parent's layer; this puts back
                // BasicButton's layer.
                goInstanceButton.layer = BasicButton.layer;
                goButton = goInstanceButton;
            }

            goButton.name = string.Format("Button_{0:D2}_{1}", i, strMenuList[i]);

            UILabel uiButtonLabel = goButton.transform.GetChild(1).GetComponent<UILabel>();

            goButton.transform.localPosition = new Vector3(iButtonWidth * i, goButton.transform.localPosition.y, goButton.transform.localPosition.z);

            if (null != uiButtonLabel)
            {
                uiButtonLabel.text = strMenuList[i];
            }

            //- 각 페이지 오브젝트 생성
            GameObject go = NGUITools.AddChild(GroupObject, goTempPage);
            go.transform.localScale = Vector3.one;
            go.layer = BasicButton.layer;
            // SetPage and OnShowPage parse the two digits at index 5 of this name, so the "Page_"
            // prefix must stay five characters. For example, "Page_03_Shop" yields "03". D2 keeps
            // this working only for indices 0 to 99.
            go.name = string.Format("Page_{0:D2}_{1}", i, strMenuList[i]);

            //- 페이지와 연결
            if (i < ContentsList.Length && null != ContentsList[i])
            {
                // Later code finds a content's page through transform.parent, so each content must
                // stay a direct child of its page.
                ContentsList[i].transform.parent = go.transform;
            }

            // OnGoPage moves GroupObject to the negative of this position to bring the page into
            // view.
            go.transform.localPosition = new Vector3(960 * i, 0, 0);

            //- 사용 버튼마다 해당 페이지를 참조시킨다.
            UITopMenuButton btn = goButton.GetComponent<UITopMenuButton>();
            // UITopMenuButton is present on every button because SetBasicButton added it to the
            // template before it was copied.
            btn.PageObject = go;
            btn.menuScript = this;
        }

        // This object only served as the template for the page copies.
        DestroyObject(goTempPage);
    }

    // basic_button 은 비활성화 된 sample_Object나 마찬가지이다.
    void SetBasicButton(float fWidth)
    {
        // basic_button 의 충돌박스 길이를 버튼 갯수에 따라 다르게 설정
        BoxCollider BC = BasicButton.GetComponent<BoxCollider>();
        // Centring the collider at half the width anchors each button at its left edge, matching
        // the x offsets in SetMenuCount.
        BC.center = new Vector3(fWidth / 2, BC.center.y, BC.center.z);
        BC.size = new Vector3(fWidth, BC.size.y, BC.size.z);
        // basic_button 의 스프라이트 길이를 버튼 갯수에 따라 다르게 설정
        UISprite spt = BasicButton.transform.GetChild(0).GetComponent<UISprite>();
        if (null != spt)
        {
            spt.transform.localScale = new Vector3(fWidth, spt.transform.localScale.y, spt.transform.localScale.z);
        }

        UILabel label = BasicButton.transform.GetChild(1).GetComponent<UILabel>();
        if (null != label)
        {
            label.transform.localPosition = new Vector3(fWidth / 2, label.transform.localPosition.y, label.transform.localPosition.z);
        }

        // 버튼 정보
        BasicButton.AddComponent<UITopMenuButton>();
    }

    //- 위치 설정
    private void SetPosition(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    //- 터치 영역 설정
    private void SetTouchArea(Vector4 touchArea)
    {
        // 처리 편의상 topmenu은 토글 bg를 통째로 쓴다, 영역은 bg영역만 설정
        BoxCollider bc = this.gameObject.GetComponent<BoxCollider>();
        if (null == bc)
        {
            bc = this.gameObject.AddComponent<BoxCollider>();
        }

        float fResizeX = 0; // 툴에서 꺼져있는 영역 체크후 지정
        float fResizeY = 0;

        // Example: (0, 0, 960, 80) gives a centre of (480, 40) and a size of (960, 80).
        bc.center = new Vector3((touchArea.x + touchArea.z / 2) + fResizeX, touchArea.y + touchArea.w / 2 + fResizeY);
        bc.size = new Vector3(touchArea.z, touchArea.w);
    }

    void OnClick()
    {
    }


    //-! button menu 이벤트
    public virtual void OnGroupButtonEvent(bool bIsShow = true, int iEndSecond = 3)
    {
        m_iEndSecond = iEndSecond;

        m_bIsCurShow = bIsShow;
        curTime = DateTime.Now;
        SpringPosition sp = MenuObject.GetComponent<SpringPosition>();

        if (bIsShow)
        {
            sp.target = new Vector3(0, 0, 0);
            sp.enabled = true;
        }
        else
        {//사라지도록 설정한다.
            // Slides the bar up by the collider height, so the hidden offset equals m_TouchArea.w.
            // m_bIsShow is not changed here.
            sp.target = new Vector3(0, this.gameObject.GetComponent<BoxCollider>().size.y, 0);

            sp.enabled = true;
        }
    }
    // 토글 버튼 지속
    public void SetGroupButtonShow()
    {
        m_bIsShow = m_bIsCurShow;
    }


    //-!로드 된 애들 처리
    //외부에서 버튼을 통해 페이지 이동을 처리한다.
    public virtual void OnGoPage(GameObject goPage)
    {
        appLog.LogError("OnGoPage(GameObject goPage )");
        if (m_goCurPage == goPage)
        {// 지금 들어온게 현재 페이지와 같다면 아무 일도 일어나지 않는다.
            return;
        }
        // SetPage compares against the old page, so it must run before m_goCurPage is replaced.
        SetPage(goPage);
        curTime = DateTime.Now;

        m_goCurPage = goPage;
        SetButton(goPage);

        // The group slides only if some content sits under goPage. The buttons are restyled either
        // way.
        foreach (GameObject goContent in ContentsList)
        {
            if (goContent.transform.parent.gameObject == goPage)
            {
                SpringPosition sp = GroupObject.GetComponent<SpringPosition>();
                sp.target = -goPage.transform.localPosition;
                sp.enabled = true;
                sp.eventReceiver = this.gameObject;
                // SpringPosition calls OnShowPage here when the slide ends.
                sp.callWhenFinished = "OnShowPage";
                break;
            }
        }
    }
    public void SetButton(GameObject goPage)
    {
        //!기존에 있던 버튼 리스트를 하나씩 차례로 갱신시킨다.
        for (int i = 0; i < MenuObject.transform.childCount; i++)
        {
            // Every child of MenuObject must carry both UITopMenuButton and UIImageButton.
            UITopMenuButton curBtn = MenuObject.transform.GetChild(i).GetComponent<UITopMenuButton>();

            UIImageButton uiimgBtn = MenuObject.transform.GetChild(i).GetComponent<UIImageButton>();

            appLog.Log(goPage);
            appLog.Log(curBtn);

            uiimgBtn.normalSprite = goPage == curBtn.PageObject ? m_strBtnPressSpriteName : m_strBtnNormalSpriteName;
            uiimgBtn.hoverSprite = goPage == curBtn.PageObject ? m_strBtnPressSpriteName : m_strBtnNormalSpriteName;
            uiimgBtn.pressedSprite = goPage == curBtn.PageObject ? m_strBtnPressSpriteName : m_strBtnNormalSpriteName;
            uiimgBtn.target.spriteName = goPage == curBtn.PageObject ? m_strBtnPressSpriteName : m_strBtnNormalSpriteName;

            uiimgBtn.GetComponentInChildren<UILabel>().color = (goPage == curBtn.PageObject ? m_PressButtonLabelColor : m_NormalButtonLabelColor);
        }
    }
    public virtual void SetPage(GameObject goPage)
    {
        // 바뀌기전 페이지가 
        if (null == m_goCurPage)
        {
            return;
        }
        appLog.LogError(goPage.name.Substring(5, 2));
        appLog.LogError(m_goCurPage.name.Substring(5, 2));
        //현재 페이지 번호와, 새로운 페이지 번호 차이 (5bt위의 것만 가지고 온다 )
        int newPageNumber = Convert.ToInt32(goPage.name.Substring(5, 2));
        int nowPageNumber = Convert.ToInt32(m_goCurPage.name.Substring(5, 2));

        // Turns on every page the slide passes over, so none shows empty while moving. Going from
        // 1 to 4 activates 2, 3 and 4; going from 4 to 1 activates 1, 2 and 3.
        if (nowPageNumber > newPageNumber)
        {
            foreach (GameObject obj in ContentsList)
            {
                int findPageNum = Convert.ToInt32(obj.transform.parent.name.Substring(5, 2));

                if ((newPageNumber <= findPageNum) && (findPageNum < nowPageNumber))
                {
                    obj.SetActive(true);
                }
            }
        }
        else
        {
            foreach (GameObject obj in ContentsList)
            {
                int findPageNum = Convert.ToInt32(obj.transform.parent.name.Substring(5, 2));

                if ((nowPageNumber < findPageNum) && (findPageNum <= newPageNumber))
                {
                    obj.SetActive(true);
                }
            }
        }
    }
    //-! 버튼 컨트롤러에서 호출 페이지 변경후 원래 바뀐곳의 값을 가운데로 맞추어준다.
    public virtual void OnShowPage()
    {
        if (null == m_goCurPage)
        {
            return;
        }
        int nowPageNumber = Convert.ToInt32(m_goCurPage.name.Substring(5, 2));

        // After the slide, only the content under the current page stays active.
        foreach (GameObject obj in ContentsList)
        {
            obj.SetActive(m_goCurPage == (obj.transform.parent.gameObject));
        }
    }

    public void OnInitButtonShow()
    {
        // Subclasses can clear this flag to keep the bar hidden.
        if (!m_initButtonGroupShow) return;

        OnGroupButtonEvent();
    }
}
