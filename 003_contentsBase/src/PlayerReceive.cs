/*
 * Applies the chosen team setup through FoundationUI, either the start-pack setting or the team
 * setting from the selected nation and formation. Each click, and each enable, starts a two-second
 * cooldown. The cooldown greys the button and its child widgets, turns off the collider and blocks
 * clicks through m_bIsOk, then restores white.
 */
using UnityEngine;
using System.Collections;

public class PlayerReceive : MonoBehaviour {
	public FoundationUI	foundationUI;
	/// <summary>
	/// Non-zero selects the start-pack path in OnClick.
	/// </summary>
	public int m_iStartPack; 
	
	private bool m_bIsOk = true;
	
	BoxCollider boxCol;
	UIImageButton imgBtn;
	void Awake () {
		boxCol = GetComponent<BoxCollider>();
		imgBtn = GetComponent<UIImageButton>();
	}
	
	void OnClick()
	{
		if(!m_bIsOk)
		{
			return;
		}
		
		appMgr.appUIMgr.Instance.RefreshUnloadUnused();
		
		StartCoroutine(PlayerChangeCoolTime());
		if(0 != m_iStartPack)
		{
			foundationUI.SetStartPackSetting();
		}
		else
		{
			foundationUI.SetTeamSetting(foundationUI.m_iNationIdx, foundationUI.m_iFormationIdx);
		}
			
	}
		
	void OnEnable()
	{
		appLog.Log("OnEnable()");
		// Started by string name, which is what lets StopCoroutine in OnDisable stop it by the
		// same name.
		StartCoroutine("PlayerChangeCoolTime");
	}
	
	void OnDisable()
	{
		appLog.Log("OnDisable()");
		StopCoroutine("PlayerChangeCoolTime");
	}

	IEnumerator PlayerChangeCoolTime()
	{
		m_bIsOk = false;
		
		if(null != boxCol)
		{
			boxCol.enabled = false;
		}
		
		if(null != imgBtn)
		{
			imgBtn.mColorNormal = Color.gray;
			imgBtn.mColorHover = Color.gray;
			imgBtn.mColorPressed = Color.gray;
			imgBtn.mColorDisabled = Color.gray;
			for(int i = 0; i < imgBtn.transform.childCount; i++)
			{
				UIWidget widget = imgBtn.transform.GetChild(i).GetComponent<UIWidget>();
				if(null != widget)
				{
					widget.color = Color.gray;
				}
			}
		}
		
		// If the object is disabled during this wait, the coroutine stops here and the restore
		// below does not run until OnEnable starts a new cooldown.
		yield return new WaitForSeconds(2f);

		m_bIsOk = true;
		
		if(null != boxCol)
		{
			boxCol.enabled = true;
		}
				
		if(null != imgBtn)
		{
			imgBtn.mColorNormal = Color.white;
			imgBtn.mColorHover = Color.white;
			imgBtn.mColorPressed = Color.white;
			imgBtn.mColorDisabled = Color.white;
			for(int i = 0; i < imgBtn.transform.childCount; i++)
			{
				UIWidget widget = imgBtn.transform.GetChild(i).GetComponent<UIWidget>();
				if(null != widget)
				{
					widget.color = Color.white;
				}
			}
		}
	}
	
	IEnumerator PlayerChangeCircle()
	{
		appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f);	
		yield return new WaitForSeconds(2f);
		
		appMgr.appNetMgr.Instance.OnHideNetworkLoading();
		OnClick();
	}
}
