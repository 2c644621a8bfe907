/*
 * Search popup showing a title and an input hint. The search button passes the current input text
 * to a callback supplied by the caller, and the X button closes the popup. The no-result
 * description stays hidden until OnShowNoResult is called.
 */
using UnityEngine;

public class UIPopup_Search : UIPopupBasic
{
	public UIInput n_uiNationName;
	public GameObject m_pSearchBtn;
    public GameObject m_pXBtn;
    public UILabel m_ulDescription;

    public delegate void OnEvent(string szValue);
    public OnEvent OnSearchEvent;

    public override void SetPopup()
    {

    }
    public void SetData(string szTitle, string szInputDescription, OnEvent OnSearchEventFunc)
	{
		TitleLabel.text = szTitle;
		n_uiNationName.label.text = szInputDescription;
		OnSearchEvent = OnSearchEventFunc;
		AddButtonFunc();
        m_ulDescription.gameObject.SetActive(false);
    }
    public void SetDescription(string szValue)
    {
        m_ulDescription.text = szValue;
    }
    public void OnShowNoResult()
    {
        m_ulDescription.gameObject.SetActive(true);
    }
    
	private void AddButtonFunc()
    {
        // Assignment replaces any earlier onClick handler, so calling SetData again does not stack
        // handlers.
        UIEventListener.Get(m_pSearchBtn).onClick = OnClickButton;
        UIEventListener.Get(m_pXBtn).onClick = OnClickButton;
    }

	private void OnClickButton(GameObject pGO)
    {
		appLog.Log(pGO.name);
		if (pGO == m_pSearchBtn)
        {
			// The popup stays open after a search; closing it is left to the callback or the X
			// button.
			OnSearchEvent(n_uiNationName.text);
        }
        else if (pGO == m_pXBtn)
        {
			ClosePopupUI();
        }
    }
}
