using UnityEngine;

using appCommon;

/// <summary>
/// Fixed-size 640x380 confirm popup with an empty title and default positioning.
/// </summary>
public class UIPopupConfirm : UIPopupBaseType 
{
    public override void SetPopupType()
    {
        // uipanel 제거 해줌. uipopup으로 attach 될경우 uipopup에서 panel을 set해줄 땐 uipopup 오브젝트에 붙어있었다면,
        // 지금은 uipopupconfirm 오브젝트로 붙음.
        // 문제는 panel의 클리핑때문에 자식인 uipopupconfirm가 clip되어버려 보이지 않는다.
        // 우선은 여기서 제거.

        UIPanel panel = GetComponent<UIPanel>();
        // The UIPanel is removed because its clipping would hide this child object under the
        // popup.
        if (null != panel)
        {
            Object.Destroy(panel);
        }

        appLog.Log("UIPopupConfirm - SetPopupType()");

        m_pPopupBasic.m_IsUseCustomPosition = false;

        m_pPopupBasic.m_PopupSize = new Vector2(640, 380);
        m_pPopupBasic.TitleText = string.Empty;
        m_pPopupBasic.SetPopup();
    }

    /// <summary>
    /// Callback targets and method names invoked after close or okay, plus text and sound for the
    /// popup.
    /// </summary>
    public struct UIPopupData
    {
        public GameObject    CloseAfterObject;
        public string       CloseAfterMethod;

        public GameObject    OkayAfterObject;
        public string       OkayAfterMethod;

        public string       strTitle;
        public string       strDescription;
        public string       strButton;
        public appMgr.E_EffectSoundType eEffectSoundType;
    }
}
