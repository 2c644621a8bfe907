/// <summary>
/// Switches the mailbox scene's list when a top-menu page is set, choosing the list type from a
/// number in the page name.
/// </summary>
public class MailTopMenu : UITopMenu  
{
	public MailBoxScene m_pScript = null;

	public override void SetPage(UnityEngine.GameObject goPage)  
	{
		
		appLog.Log("MailTopMenu::SetPage()        " + goPage.name);

		base.SetPage(goPage);
		if (!goPage.transform.GetChild(0).gameObject.activeSelf)
			return;
		
		// Characters 5 and 6 of the name, such as "03", parse to list type 3; shorter or
		// non-numeric names throw.
		int idx = System.Convert.ToInt32(goPage.name.Substring(5, 2));
		appLog.Log("idx : " + idx);

		m_pScript.SetList(( MailBoxScene.LISTTYPE )idx);
	}
	
	public override void OnShowPage()  
	{
		appLog.Log(("MailTopMenu::OnShowPage()"));

		base.OnShowPage();
	}

	public override void OnGroupButtonEvent(bool bIsShow, int iEndTime = 3)
	{
		base.OnGroupButtonEvent(bIsShow, iEndTime);
	}
}
