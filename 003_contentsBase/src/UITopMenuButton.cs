using UnityEngine;

/// <summary>
/// SetBasicButton adds this at runtime, and SetMenuCount fills both fields. NGUI sends OnClick.
/// </summary>
public class UITopMenuButton : MonoBehaviour 
{
    //! public variable
    public GameObject PageObject;
    public UITopMenu menuScript;
	//+ public variable
	
	//! function
    void OnClick()
    {
        //- menu_controller에 속한애들은 이런식으로 이벤트 호출
        menuScript.OnGoPage(PageObject);
    }
    //+ function
}
