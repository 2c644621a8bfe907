using UnityEngine;

/// <summary>
/// ��ü����â
/// MenuIconClicked ��ɸ���
/// MidSubMenuPanel �̿�����Ŭ��
/// </summary>
public class MidMenuCall : MonoBehaviour
{
    public GameObject MidMenuPanel;

    /// <summary>
    /// �������̳İ� ��ȯ�Ѵ�.
    /// </summary>
    [HideInInspector]
    public bool isMidMenuAniDoing = false;

    /// <summary>
    /// The flag is only set here; MidMenu or another caller has to clear it before the menu can be
    /// called again.
    /// </summary>
    void OnClick()
    {
        if (isMidMenuAniDoing == false)
        {
            MidMenuPanel.GetComponent<MidMenu>().MenuCall();
            isMidMenuAniDoing = true;
        }
    }

}
