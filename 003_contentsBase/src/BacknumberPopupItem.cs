/*
 * Shows one cell of the number-picking popup and reports clicks on it. SetData stores the cell's
 * T_stPlayerUniformNumber and shows the number with either the holder's name or a free-number
 * look; OnClick sends that stored object to gobRecvEvent as a "BacknumberPopupItemClick" message.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using netCommon;

public class BacknumberPopupItem : MonoBehaviour
{
    public UILabel comNumber;
    public UISprite comNumberIcon;
    public UILabel comName;
    public UISprite comBG;
    public GameObject gobRecvEvent;

    T_stPlayerUniformNumber m_pPlayerUniformNumber;

    public void SetData(byte byNumber, T_stPlayerUniformNumber pPlayerUniformNumber, string strName, bool IsSelected)
    {
        m_pPlayerUniformNumber = pPlayerUniformNumber;

        comNumber.text = byNumber.ToString();

        // A serial of 0 marks a number nobody wears: yellow icon and "none" label instead of a
        // name.
        if (pPlayerUniformNumber.m_serialPlayer == 0)
        {            
            comNumberIcon.spriteName = "Number_T_yellow";
            comName.text = "none";
            comName.color = UIDefineInfo.GetUIColor(255, 210, 67); //선수정보창 : 이름 Color
        }
        else
        {
            comNumberIcon.spriteName = "Number_T_white";
            comName.text = strName;
            comName.color = UIDefineInfo.GetUIColor(255, 255, 255); //선수정보창 : 이름 Color

            // The highlight is set only in the occupied branch, so a free number is never tinted
            // even if IsSelected is true.
            if (IsSelected)
            {
                comBG.color = UIDefineInfo.GetUIColor(10, 95, 200);
            }
        }
    }

    void OnClick()
    {
        appLog.Log("m_byUniformNumber : " + m_pPlayerUniformNumber.m_byUniformNumber + ", m_serialPlayer : " + m_pPlayerUniformNumber.m_serialPlayer + "를 전송 했습니다.");
        // With no receiver assigned the click is only logged.
        if (null != gobRecvEvent)
        {
            gobRecvEvent.SendMessage("BacknumberPopupItemClick", m_pPlayerUniformNumber);
        }
    }

}
