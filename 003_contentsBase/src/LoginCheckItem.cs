/*
 * Displays one attendance row. SetData fills the sequence, icon, item name, count and name layout,
 * then shows the success mark for reached days and plays a stamp scale animation only on the
 * latest reached day.
 */
using UnityEngine;

public class LoginCheckItem : MonoBehaviour 
{
    public  UILabel             m_lblSeq        = null;
    public  TextureFromBundle   m_tfbItemIcon   = null;
    public  UILabel             m_lblItem       = null;
    public  GameObject          m_pSuccess;
    public  UILabel             m_lblCount      = null;

    public void SetData(string szSeq, string szItemSpriteName, string szItemname, string szCount, UIWidget.Pivot ePivot, int nLineWidth, bool flagSuccess, bool flagEffect)
    {
        m_lblSeq.text       = szSeq;
        m_tfbItemIcon.SetTextureRuntime(szItemSpriteName);
        m_lblItem.text      = szItemname;
        m_lblItem.pivot     = ePivot;
        m_lblItem.lineWidth = nLineWidth;
        m_lblCount.text     = szCount;

        OnSuccessEffect(flagSuccess, flagEffect);
    }

    private void OnSuccessEffect(bool flagSuccess, bool flagEffect)
    {
        m_pSuccess.SetActive(flagSuccess);

        if (flagSuccess && flagEffect)
        {
            // ScaleFrom starts the mark at 4 times its local scale and shrinks it back to its
            // current scale over half a second.
            iTween.ScaleFrom(m_pSuccess, iTween.Hash("x", 4, "y", 4, "time", 0.5, "isLocal", true));
        }
    }
}
