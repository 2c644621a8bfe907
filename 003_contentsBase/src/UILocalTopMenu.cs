/*
 * A top-menu variant that switches the app's text language to match the chosen page, then marks
 * every label for redraw and closes the button group.
 */
using System;
using UnityEngine;

public class UILocalTopMenu : UITopMenu
{
    /// <summary>
    /// Forces the button group to start hidden once the base setup has run.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        m_initButtonGroupShow = false;
    }

    public override void SetPage(GameObject goPage)
    {
        // Reads the two characters at index 5 of the page name as a number; for example, page_02
        // gives 2 and selects Chinese. Numbers other than 0 to 3 leave English. A name that is too
        // short, or not numeric at that spot, throws.
        int nType = Convert.ToInt32(goPage.name.Substring(5, 2));

        contentsBase.TTYPE eDataType = contentsBase.TTYPE.eData_String_English;
        switch (nType) {
            case 0 : eDataType = contentsBase.TTYPE.eData_String_Korean; break;
            case 1 : eDataType = contentsBase.TTYPE.eData_String_English; break;
            case 2 : eDataType = contentsBase.TTYPE.eData_String_Chinese; break;
            case 3 : eDataType = contentsBase.TTYPE.eData_String_Spanish; break;
        }
        utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.SetLocale((int)eDataType);

        //  글자 갱신
        GameObject[] GObjects = Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[];
        for (int i = 0; i < GObjects.Length; ++i)
        {
            UILabel Label = GObjects[i].GetComponent<UILabel>();
            if (null != Label)
            {
                Label.MarkAsChanged();
            }
        }

        OnGroupButtonEvent(false, 3);
    }

    public override void OnGoPage(GameObject goPage)
    {
        base.OnGoPage(goPage);
    }
}
