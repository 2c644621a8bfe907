/*
 * Base for popup variants, which override SetPopupType to configure the shared UIPopupBasic;
 * closing advances the tutorial step when the current sponsor is a tutorial sponsor.
 */
using UnityEngine;

public class UIPopupBaseType : MonoBehaviour
{
	public UIPopupBasic m_pPopupBasic = null;

	protected virtual void Awake()
	{
		
	}
	
	public virtual void SetPopupType()
	{
	}
	
	public virtual void ClosePopupUI()
	{
		appLog.Log("UIPopupBaseType - ClosePopupUI");
		
		if(utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}
}
