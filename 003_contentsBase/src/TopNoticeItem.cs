using UnityEngine;
using contentsBase;
using utilCommon;

/// <summary>
/// One line of the scrolling notice bar: an icon telling a notice from a tip, and the text
/// ("$KeyString:" keys are shown in the current language).
/// </summary>
public class TopNoticeItem : MonoBehaviour
{
	public UISprite						comIcon		= null;
	public UILabel						comLabel	= null;

	public TopNotice.eTopNoticeType		m_eType		= TopNotice.eTopNoticeType.Notice;
	public string						m_strText	= string.Empty;

	public void SetData(TopNotice.eTopNoticeType eType, string strText)
	{
		m_eType		= eType;
		m_strText	= (null == strText) ? string.Empty : strText;

		if (null == comLabel)
			comLabel = GetComponentInChildren<UILabel>();
		if (null == comIcon)
			comIcon = GetComponentInChildren<UISprite>();

		if (null != comLabel)
			comLabel.text = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(m_strText);

		if (null != comIcon)
			comIcon.spriteName = (TopNotice.eTopNoticeType.Notice == eType) ? "icon_notice" : "icon_tip";
	}
}
