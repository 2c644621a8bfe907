using UnityEngine;

public class UITopMenuShowButton : MonoBehaviour 
{
    //! public variable
    public UITopMenu TopMenu;

    //+ public variable
	
	//! function
    void OnClick()
    {
        //- menu_controller에 속한애들은 이런식으로 이벤트 호출
        TopMenu.OnGroupButtonEvent(!TopMenu.GetIsShow());
    }
    //+ function
}
