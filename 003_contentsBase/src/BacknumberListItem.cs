/*
 * Shows one row of a uniform-number list: a number, a player name and an icon, either from a
 * player record or, when no record is given, as a vacant slot with a dash and a dimmed icon.
 * SetData stores its inputs so UpdateUI can redraw the same row later. SelectOnOff adds or removes
 * a pulsing highlight on top of what SetData drew.
 */
using UnityEngine;
using contentsBase;

public class BacknumberListItem : MonoBehaviour
{
    public UISprite comIcon;
    public UILabel comBacknumber;
    public UILabel comName;
    public GameObject gobBG2;
    public GameObject gobSelectBG;

    /// <summary>
    /// Null marks the row as an unassigned number; SetData and SelectOnOff both check it to decide
    /// on the dimmed 0.3 icon alpha.
    /// </summary>
    public T_stPlayerInfo m_pPlayerInfo = null;
    public byte m_byNumber = 255;

    public void UpdateUI()
    {
        this.SetData(m_pPlayerInfo, m_byNumber);
    }

    /// <summary>
    /// byNumber is shown only when pPlayerInfo is null; a given player's own uniform number is used
    /// instead, and the default 255 stands for no number passed.
    /// </summary>
    public void SetData(T_stPlayerInfo pPlayerInfo, byte byNumber = 255)
    {
        m_pPlayerInfo =  pPlayerInfo;
        m_byNumber = byNumber;

        if (pPlayerInfo == null)
        {
            comBacknumber.text = byNumber.ToString();
            comName.text = "-";
            comIcon.alpha = 0.3f;

            // The object name is obj_ plus the number padded to four digits, e.g. 7 gives
            // obj_0007; a filled row builds its name the same way from the player's uniform
            // number.
            this.gameObject.name = string.Format("{0}{1}", "obj_", byNumber.ToString("0000"));

        }
        else
        {
            comBacknumber.text = pPlayerInfo.m_byUniformNumber.ToString();
            comName.text = pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
            comIcon.alpha = 1.0f;

            this.gameObject.name = string.Format("{0}{1}", "obj_", pPlayerInfo.m_byUniformNumber.ToString("0000"));
        }
    }

    public void SelectOnOff(bool IsOn)
    {
        if (IsOn)
        {
            gobBG2.SetActive(true);

            // The fade tween is reused if already present, otherwise added once, then set to
            // ping-pong alpha from 1 to 0 over 0.5 seconds.
            TweenAlpha tween = gobBG2.GetComponent<TweenAlpha>();
            if (null == tween)
            {
                tween = gobBG2.AddComponent<TweenAlpha>();
            }

            tween.style = UITweener.Style.PingPong;
            tween.method = UITweener.Method.EaseInOut;
            tween.from = 1.0f;
            tween.to = 0.0f;
            tween.duration = 0.5f;

            gobSelectBG.SetActive(true);

            comIcon.color = UIDefineInfo.GetUIColor(243f, 220f, 0f, -1f);
            comName.color = UIDefineInfo.GetUIColor(243f, 220f, 0f, -1f);
        }
        else
        {
            gobBG2.SetActive(false);
            TweenAlpha tween = gobBG2.GetComponent<TweenAlpha>();
            if (null != tween)
            {
                // Removing the tween component stops the pulse, and the next selection adds a new
                // one.
                DestroyImmediate(tween);
            }

            gobSelectBG.SetActive(false);

            comIcon.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);
            comName.color = UIDefineInfo.GetUIColor(255f, 255f, 255f, -1f);
            // After the colour reset, a vacant row gets its dimmed 0.3 alpha again so it matches
            // what SetData shows for it.
            if (m_pPlayerInfo == null)
                comIcon.alpha = 0.3f;
        }
    }
}
