/*
 * Tab handler for the league screen. On a page change it runs the base page logic. Then, if the
 * page's first child is active, it reads a two-digit league type from the page name and passes it
 * to the main league script.
 */
using netCommon;
using appCommon;
using utilCommon;
using dataCommon;
using contentsBase;

public class RenewalLeagueUITopMenu : UITopMenu
{
 public RenewalLeague m_pMainScript = null;

 public override void SetPage(UnityEngine.GameObject goPage) 
 {     
  appLog.Log("RenewalLeagueUITopMenu::SetPage()        " + goPage.name);
  base.SetPage(goPage);
  if(goPage.transform.GetChild(0).gameObject.activeSelf == false)
  {
   return;
  }

  // The type comes from characters 5 and 6 of the name, so "0" -based index 5–6 holding "02" gives
  // 2. A shorter or non-numeric name throws.
  int iType = System.Convert.ToInt32(goPage.name.Substring(5,2));  

  if(m_pMainScript != null)
  {
   m_pMainScript.SetLeagueType(iType);
  }
  else
  {
   appLog.Log("m_pMainScript = NULL...");
  }
 }
 
 public override void OnShowPage()
 {
  appLog.Log("RenewalLeagueRankingUITopMenu::OnShowPage()");
  base.OnShowPage();
 }
 
 public override void OnGroupButtonEvent(bool bIsShow, int iEndTime = 3)
 {
  base.OnGroupButtonEvent(bIsShow, iEndTime);
 }
 
 private void NaviBtnClicked(UnityEngine.GameObject go)
 {
  if(m_pMainScript != null)
  {
   // This calls only the base SetPage, so the main script's league type is not updated here.
   base.SetPage(go);
  }
  else
  {
   appLog.Log("m_pMainScript = NULL...");
  }
 }
}
